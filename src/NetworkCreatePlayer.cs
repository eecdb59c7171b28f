using UnityEngine;

public class NetworkCreatePlayer : MonoBehaviour {
	
	public GameObject playerObject; //Member variables
	
	public Transform createObject;

	/// <summary>
	/// Runs on the client after connecting; group 0 is the default network group.
	/// </summary>
	void OnConnectedToServer() 
	{
		UnityEngine.Network.Instantiate(playerObject, createObject.position, Quaternion.identity, 0); //Instantiate a new object
	}
}
