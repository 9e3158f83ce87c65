using UnityEngine;

/// <summary>
/// Photon behaviour that currently has empty Start and Update hooks.
/// </summary>
public class logicgame_cl : Photon.MonoBehaviour {
	void Start () {
    
    }//Start
	
	void Update () {
	
	}//Update
}//class logicgame_cl
