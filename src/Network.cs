/*
 * Lets a player host a game registered with Unity's master server under GameName, or fetch and
 * join the hosts listed there. Refresh requests the host list, and Update polls it each frame
 * until it comes back non-empty. The result fills hostData, which OnGUI turns into join buttons.
 * The whole menu is drawn only while this instance is neither client nor server.
 */
using UnityEngine;

public class Network : MonoBehaviour {
	public string GameName = "32682_KingOfTheHill";
	private bool refreshServer = false;
	private HostData[] hostData;

	private float serverButtonX;
	private float serverButtonY;
	private float serverButtonW;
	private float serverButtonH;

	void Start()
	{
		// All four button values, including the vertical offset, are fractions of Screen.width, so
		// the layout scales with width.
		serverButtonX = Screen.width * 0.05f;// making the button on top left of the screen
		serverButtonY = Screen.width * 0.05f;
		serverButtonW = Screen.width * 0.9f;
		serverButtonH = Screen.width * 0.1f;
	}
	void initServer()
	{
		UnityEngine.Network.InitializeServer(32, 25006, !UnityEngine.Network.HavePublicAddress());// max 32 connections
		MasterServer.RegisterHost(GameName, "King Of The Hill", "Control the center");
	}
	void OnServerInitialized()
	{
		Debug.Log("Connected to Server");
	}
	void OnMasterServerEvent(MasterServerEvent masterServerEvent)
	{
		if (masterServerEvent == MasterServerEvent.RegistrationSucceeded)
		{
			Debug.Log("Registered Server");
		}
	}
	void refreshHostListServers()
	{
		MasterServer.RequestHostList(GameName);
		refreshServer = true;
	}
	void Update()
	{
		if (refreshServer)
		{
			// Polling stops once at least one host is found; an empty list keeps polling on later
			// frames.
			if ((hostData = MasterServer.PollHostList()).Length > 0)
			{
				refreshServer = false;
				Debug.Log(MasterServer.PollHostList().Length);
			}
		}
	}

	void OnGUI()
	{
		if (!UnityEngine.Network.isClient && !UnityEngine.Network.isServer)// this will allow me to get rid of the start server button once it is started
		{
			if (GUI.Button(new Rect(serverButtonX, serverButtonY, serverButtonW, serverButtonH), "Start Server"))// if start server button is pressed then
			{
				Debug.Log("Connecting to Server");
				initServer();
			}
			if (GUI.Button(new Rect(serverButtonX, serverButtonY * 8, serverButtonW, serverButtonH), "Refresh"))
			{
				Debug.Log("Refreshing Hosts");
				refreshHostListServers();
			}
			if (hostData != null)
			{
				for (int i = 0; i < hostData.Length; i++)
				{
					if (GUI.Button(new Rect(serverButtonX, serverButtonY * 4, serverButtonW, serverButtonH), hostData[i].gameName))
						UnityEngine.Network.Connect(hostData[i]);
				}
			}
		}
	}
}
