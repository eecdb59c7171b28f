/*
 * Starts a password-protected server on port 25000, or joins one on this machine.
 */
using UnityEngine;

public class InitNetwork : MonoBehaviour {

	void LaunchServer()
	{
		UnityEngine.Network.incomingPassword = "king";
		// NAT punchthrough is requested only without a public address.
		bool useNat = !UnityEngine.Network.HavePublicAddress();
		UnityEngine.Network.InitializeServer(16, 25000, useNat);
		Debug.Log("CGello");
	}	
	void OnFailedToConnect(NetworkConnectionError error)
	{
		Debug.Log("Could not connect to server: " + error);
	}

	void ConnectToServer()
	{
		UnityEngine.Network.Connect("127.0.0.1", 25000, "king");
	}
}
