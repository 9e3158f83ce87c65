using UnityEngine;

public class thestore : MonoBehaviour {
	public static string byeHappend_str;
	public static string buyIsOkTxt_str;
	public static string troubleBuyTxt_str;

	public void startMe_func() {
	}

	public void startPersSettings_func() {
	}
}
