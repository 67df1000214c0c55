// Stand-in for the engine's networking, over TCP between game processes on this machine or a LAN.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
	public enum RPCMode { Server, Others, All }
	public enum NetworkDisconnection { LostConnection, Disconnected }
	public enum NetworkConnectionError { ConnectionFailed }

	[AttributeUsage(AttributeTargets.Method)]
	public class RPCAttribute : Attribute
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
		// to the server (Server), every other player (Others, relayed by the server), or those and here too (All)
		public void RPC(string name, RPCMode mode, params object[] args)
		{
			if (!(Network.isServer && mode == RPCMode.Server))
				Network.Send("rpc " + name + " " + mode + string.Concat(args.Select(a => " " + Network.Write(a))), null);
			if (mode == RPCMode.All || (Network.isServer && mode == RPCMode.Server))
				Network.Call(name, args);
		}
	}

	// Players meet over TCP, a line a message; what arrives is queued on the socket threads and handed
	// on by the frame loop. Nothing is buffered or instantiated over the network, so nothing is removed.
	public static class Network
	{
		internal class Peer
		{
			public NetworkPlayer player;
			public TcpClient socket;
			public StreamReader reader;
			public StreamWriter writer;
			public bool closed;
		}

		public static bool useNat;
		public static bool isMessageQueueRunning = true;
		public static bool isServer { get; private set; }
		public static bool isClient { get; private set; }
		public static NetworkPlayer player { get; private set; }
		public static NetworkPlayer[] connections { get { return peers.Select(p => p.player).ToArray(); } }

		static List<Peer> peers = new List<Peer>();
		static ConcurrentQueue<Action> queue = new ConcurrentQueue<Action>();
		static TcpListener listener;
		static bool sending = true;
		static List<Action> held = new List<Action>();
		internal static int levelPrefix;

		public static void InitializeServer(int connections, int listenPort)
		{
			listener = new TcpListener(IPAddress.Any, listenPort);
			listener.Start();
			isServer = true;
			player = new NetworkPlayer { ipAddress = LocalAddress(), port = listenPort };
			queue.Enqueue(() => Engine.SendToAll("OnServerInitialized"));
			TcpListener listening = listener;
			int next = 1;
			Background(() =>
			{
				while (true)
				{
					Peer peer = Open(listening.AcceptTcpClient(), next++);
					peer.writer.WriteLine("player " + peer.player.number + " " + peer.player.ipAddress + " " + peer.player.port);
					queue.Enqueue(() =>
					{
						peers.Add(peer);
						Engine.SendToAll("OnPlayerConnected", peer.player);
					});
					Listen(peer);
				}
			});
		}

		public static void Connect(string IP, int remotePort)
		{
			Background(() =>
			{
				try
				{
					if (IP == "")
						throw new SocketException((int)SocketError.HostNotFound);
					Peer server = Open(new TcpClient(IP, remotePort), 0);
					string[] me = server.reader.ReadLine().Split(' ');
					queue.Enqueue(() =>
					{
						player = new NetworkPlayer { number = int.Parse(me[1]), ipAddress = me[2], port = int.Parse(me[3]) };
						isClient = true;
						peers.Add(server);
						Engine.SendToAll("OnConnectedToServer");
					});
					Listen(server);
				}
				catch (Exception)
				{
					queue.Enqueue(() => Engine.SendToAll("OnFailedToConnect", NetworkConnectionError.ConnectionFailed));
				}
			});
		}

		public static void Disconnect()
		{
			listener?.Stop();
			listener = null;
			foreach (Peer peer in peers)
			{
				peer.closed = true;
				peer.socket.Close();
			}
			peers.Clear();
			queue.Enqueue(() =>
			{
				Engine.SendToAll("OnDisconnectedFromServer", NetworkDisconnection.Disconnected);
				isServer = false;
				isClient = false;
			});
		}

		// its socket closes, and OnPlayerDisconnected follows
		public static void CloseConnection(NetworkPlayer target, bool sendDisconnectionNotification)
		{
			peers.Find(p => p.player == target)?.socket.Close();
		}

		public static void SetSendingEnabled(int group, bool enabled)
		{
			sending = enabled;
			if (!enabled)
				return;
			List<Action> send = held;
			held = new List<Action>();
			send.ForEach(s => s());
		}

		public static void SetLevelPrefix(int prefix)
		{
			levelPrefix = prefix;
		}

		public static void RemoveRPCs(NetworkPlayer player)
		{
		}

		public static void RemoveRPCsInGroup(int group)
		{
		}

		public static void DestroyPlayerObjects(NetworkPlayer player)
		{
		}

		// the frame loop hands on what arrived, while the queue runs
		internal static void Dispatch()
		{
			while (isMessageQueueRunning && queue.TryDequeue(out Action message))
				message();
		}

		// to every peer but one: on a client, the server is its only peer
		internal static void Send(string line, Peer except)
		{
			if (!sending)
				held.Add(() => Send(line, except));
			else
				foreach (Peer peer in peers.Where(p => p != except))
					try
					{
						peer.writer.WriteLine(line);
					}
					catch (Exception e) when (e is IOException || e is ObjectDisposedException)
					{
						// a closed socket: its reader thread tells of it
					}
		}

		// the [RPC] method of that name on the scripts of the scene's network views
		internal static void Call(string name, object[] args)
		{
			foreach (MonoBehaviour script in Engine.Scripts().Where(s => s.networkView != null))
				if (Engine.Method(script, name)?.GetCustomAttribute<RPCAttribute>() != null)
					Engine.Call(script, name, args);
		}

		internal static string Write(object arg)
		{
			if (arg is string text)
				return "s" + Uri.EscapeDataString(text);
			if (arg is bool flag)
				return flag ? "b1" : "b0";
			if (arg is NetworkPlayer p)
				return "p" + p.number;
			return "i" + arg;
		}

		static object Read(string arg)
		{
			string value = arg.Substring(1);
			if (arg[0] == 's')
				return Uri.UnescapeDataString(value);
			if (arg[0] == 'b')
				return value == "1";
			if (arg[0] == 'i')
				return int.Parse(value);
			int number = int.Parse(value);
			foreach (NetworkPlayer p in connections)
				if (p.number == number)
					return p;
			return number == player.number ? player : new NetworkPlayer { number = number };
		}

		// on the main thread: a message from a peer; the server calls it and passes on what is not for it alone
		static void Receive(Peer from, string line)
		{
			if (from.closed)
				return;
			string[] words = line.Split(' ');
			if (isServer && words[2] != RPCMode.Server.ToString())
				Send(line, from);
			Call(words[1], words.Skip(3).Select(Read).ToArray());
		}

		// on the main thread: a socket that closed by itself
		static void Lost(Peer peer)
		{
			if (peer.closed)
				return;
			peers.Remove(peer);
			if (isServer)
				Engine.SendToAll("OnPlayerDisconnected", peer.player);
			else
			{
				isClient = false;
				Engine.SendToAll("OnDisconnectedFromServer", NetworkDisconnection.LostConnection);
			}
		}

		static Peer Open(TcpClient socket, int number)
		{
			IPEndPoint remote = (IPEndPoint)socket.Client.RemoteEndPoint;
			return new Peer
			{
				player = new NetworkPlayer { number = number, ipAddress = remote.Address.MapToIPv4().ToString(), port = remote.Port },
				socket = socket,
				reader = new StreamReader(socket.GetStream()),
				writer = new StreamWriter(socket.GetStream()) { AutoFlush = true }
			};
		}

		static void Listen(Peer peer)
		{
			Background(() =>
			{
				try
				{
					for (string line; (line = peer.reader.ReadLine()) != null;)
					{
						string message = line;
						queue.Enqueue(() => Receive(peer, message));
					}
				}
				finally
				{
					queue.Enqueue(() => Lost(peer));
				}
			});
		}

		// a thread of its own, ending quietly when its socket is closed
		static void Background(Action work)
		{
			new Thread(() =>
			{
				try
				{
					work();
				}
				catch (Exception)
				{
				}
			}) { IsBackground = true }.Start();
		}

		// the address that other machines of the LAN reach this one at
		static string LocalAddress()
		{
			IPAddress address = NetworkInterface.GetAllNetworkInterfaces()
				.Where(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
				.SelectMany(n => n.GetIPProperties().UnicastAddresses).Select(a => a.Address)
				.FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork);
			return (address ?? IPAddress.Loopback).ToString();
		}
	}
}
