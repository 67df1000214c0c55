// Stand-in for the engine's networking.
namespace UnityEngine
{
	public enum RPCMode { Server, Others, All }
	public enum NetworkDisconnection { LostConnection, Disconnected }
	public enum NetworkConnectionError { ConnectionFailed }

	[System.AttributeUsage(System.AttributeTargets.Method)]
	public class RPCAttribute : System.Attribute
	{
	}

	public struct NetworkPlayer
	{
		internal int number;
		public string ipAddress;
		public int port;

		public override string ToString()
		{
			return number.ToString();
		}

		public static bool operator ==(NetworkPlayer a, NetworkPlayer b)
		{
			return a.number == b.number;
		}

		public static bool operator !=(NetworkPlayer a, NetworkPlayer b)
		{
			return a.number != b.number;
		}

		public override bool Equals(object other)
		{
			return other is NetworkPlayer player && player == this;
		}

		public override int GetHashCode()
		{
			return number;
		}
	}

	public class NetworkView : Behaviour
	{
		public void RPC(string name, RPCMode mode, params object[] args)
		{
		}
	}

	public static class Network
	{
		public static bool useNat;
		public static bool isMessageQueueRunning = true;
		public static bool isServer { get; private set; }
		public static bool isClient { get; private set; }
		public static NetworkPlayer player { get; private set; }
		public static NetworkPlayer[] connections { get { return new NetworkPlayer[0]; } }

		public static void InitializeServer(int connections, int listenPort) { }
		public static void Connect(string IP, int remotePort) { }
		public static void Disconnect() { }
		public static void CloseConnection(NetworkPlayer target, bool sendDisconnectionNotification) { }
		public static void SetSendingEnabled(int group, bool enabled) { }
		public static void SetLevelPrefix(int prefix) { }
		public static void RemoveRPCs(NetworkPlayer player) { }
		public static void RemoveRPCsInGroup(int group) { }
		public static void DestroyPlayerObjects(NetworkPlayer player) { }
		internal static void Dispatch() { }
	}
}
