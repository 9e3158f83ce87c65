using UnityEngine;

public class entermenu_scr : MonoBehaviour {
	public static AdService admob = new AdService();
}
