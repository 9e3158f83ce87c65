using UnityEngine;

/// <summary>
/// This component holds only empty Start and Update methods.
/// </summary>
public class sendQuest_scr : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
