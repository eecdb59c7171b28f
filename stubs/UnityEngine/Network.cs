// The engine's stand-in, not the engine: networking on this machine's loopback, and a master server
// that is a folder in the temp folder, where copies of the game on this machine read each other's
// hosts. Only the members the game's scripts call.
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace UnityEngine
{
	public enum NetworkConnectionError { NoError, ConnectionFailed }

	public enum MasterServerEvent { RegistrationSucceeded }

	public class HostData
	{
		public string gameName;
		public string comment;
		public string[] ip;
		public int port;
	}

	public static class Network
	{
		public static string incomingPassword = "";
		public static bool isServer, isClient;
		internal static int port;
		static TcpListener listener;
		static TcpClient connection;

		public static bool HavePublicAddress() => false;

		public static NetworkConnectionError InitializeServer(int connections, int listenPort, bool useNat)
		{
			listener = new TcpListener(IPAddress.Loopback, listenPort);
			listener.Start(connections);
			port = listenPort;
			isServer = true;
			Engine.SendAll("OnServerInitialized");
			return NetworkConnectionError.NoError;
		}

		/// <summary>The stand-in checks no password.</summary>
		public static NetworkConnectionError Connect(string IP, int remotePort, string password = "")
		{
			connection = new TcpClient();
			try
			{
				connection.Connect(IP, remotePort);
			}
			catch (SocketException)
			{
				Engine.SendAll("OnFailedToConnect", NetworkConnectionError.ConnectionFailed);
				return NetworkConnectionError.ConnectionFailed;
			}
			isClient = true;
			Engine.SendAll("OnConnectedToServer");
			return NetworkConnectionError.NoError;
		}

		public static NetworkConnectionError Connect(HostData hostData) => Connect(hostData.ip[0], hostData.port);

		public static Object Instantiate(Object prefab, Vector3 position, Quaternion rotation, int group) =>
			Object.Instantiate(prefab, position, rotation);
	}

	/// <summary>Each game type is a folder; each host a file named by its port: name, comment, address.</summary>
	public static class MasterServer
	{
		static HostData[] hosts = new HostData[0];

		static string Folder(string gameTypeName) => Path.Combine(Path.GetTempPath(), "MasterServer", gameTypeName);

		public static void RegisterHost(string gameTypeName, string gameName, string comment)
		{
			Directory.CreateDirectory(Folder(gameTypeName));
			File.WriteAllLines(Path.Combine(Folder(gameTypeName), Network.port.ToString()), new[] { gameName, comment, IPAddress.Loopback.ToString() });
			Engine.SendAll("OnMasterServerEvent", MasterServerEvent.RegistrationSucceeded);
		}

		public static void RequestHostList(string gameTypeName)
		{
			string folder = Folder(gameTypeName);
			hosts = !Directory.Exists(folder) ? new HostData[0] : Directory.GetFiles(folder).Select(file =>
			{
				string[] lines = File.ReadAllLines(file);
				return new HostData { gameName = lines[0], comment = lines[1], ip = new[] { lines[2] }, port = int.Parse(Path.GetFileName(file)) };
			}).ToArray();
		}

		public static HostData[] PollHostList() => hosts;
	}
}
