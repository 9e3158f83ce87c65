/*
 * Tells the other clients over Photon that this client reached a sync point for a named game type
 * and records that locally.
 */
using UnityEngine;

/// <summary>
/// The Op flags are public statics for other code; sync only sets the Me ones.
/// </summary>
public class syncme_cl : Photon.MonoBehaviour {
	public static bool isMeSync_bl = false;
	public static bool isOpSync_bl = false;
	public static bool isMeReactSync_bl = false;
	public static bool isOpReactSync_bl = false;
	public static bool isMeVarSync_bl = false;
	public static bool isOpVarSync_bl = false;
	public static bool isMeDateSync_bl = false;
	public static bool isOpDateSync_bl = false;
	public static bool isMeQubeSync_bl = false;
	public static bool isOpQubeSync_bl = false;
	

	/// <summary>
	/// Each known name sends checkSync_RPC with the name to all other clients and sets its Me flag;
	/// "memory" uses isMeSync_bl, and any other name does nothing.
	/// </summary>
	public void sync(string typeOfGame_str){
		if(typeOfGame_str == "reaction"){			
			photonView.RPC("checkSync_RPC", PhotonTargets.Others, typeOfGame_str);
			isMeReactSync_bl = true;
		}
		
		if(typeOfGame_str == "memory"){
			photonView.RPC("checkSync_RPC", PhotonTargets.Others, typeOfGame_str);
			isMeSync_bl = true;                       
		}

		if(typeOfGame_str == "var"){
			photonView.RPC("checkSync_RPC", PhotonTargets.Others, typeOfGame_str);
			isMeVarSync_bl = true;
		}
		
		if(typeOfGame_str == "date"){
			photonView.RPC("checkSync_RPC", PhotonTargets.Others, typeOfGame_str);
			isMeDateSync_bl = true;
		}
		
		if(typeOfGame_str == "qube"){
			photonView.RPC("checkSync_RPC", PhotonTargets.Others, typeOfGame_str);
			isMeQubeSync_bl = true;
		}
	}
}
