// Stand-in for the Unity engine (UnityEngine): legacy networking, plain. A server listens on this machine's port;
// a client tries a TCP connection; the events reach every script in the next frame. An RPC runs on this peer when
// its mode includes it; what goes to the others has no peer here.
using System;
using System.Collections;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;

namespace UnityEngine
{
	public enum RPCMode { Server, Others, OthersBuffered, All, AllBuffered }
	public enum NetworkConnectionError { NoError = 0, CreateSocketOrThreadFailure = -1, ConnectionFailed = 15, TooManyConnectedPlayers = 18 }

	public static class Network
	{
		static TcpListener server;
		static TcpClient client;

		public static bool isServer
		{
			get { return server != null; }
		}

		public static bool isClient
		{
			get { return client != null; }
		}

		public static NetworkConnectionError InitializeServer(int connections, int listenPort, bool useNat)
		{
			try
			{
				server = new TcpListener(IPAddress.Loopback, listenPort);
				server.Start(connections);
			}
			catch (SocketException)
			{
				server = null;
				return NetworkConnectionError.CreateSocketOrThreadFailure;
			}
			Host.pending.Add(() => Host.BroadcastAll("OnServerInitialized"));
			return NetworkConnectionError.NoError;
		}

		public static NetworkConnectionError Connect(string ip, int remotePort)
		{
			TcpClient c = new TcpClient();
			try
			{
				if (string.IsNullOrEmpty(ip))
					throw new ArgumentException("no address to connect to");	// Unity refuses an empty target
				c.Connect(ip, remotePort);
			}
			catch (Exception)
			{
				c.Dispose();
				Host.pending.Add(() => Host.BroadcastAll("OnFailedToConnect", NetworkConnectionError.ConnectionFailed));
				return NetworkConnectionError.NoError;
			}
			client = c;
			Host.pending.Add(() => Host.BroadcastAll("OnConnectedToServer"));
			return NetworkConnectionError.NoError;
		}

		public static void Disconnect()
		{
			if (server != null)
				server.Stop();
			if (client != null)
				client.Dispose();
			server = null;
			client = null;
		}
	}

	public sealed class NetworkView : Behaviour
	{
		public void RPC(string name, RPCMode mode, params object[] args)
		{
			if (mode != RPCMode.All && mode != RPCMode.AllBuffered && !(mode == RPCMode.Server && Network.isServer))
				return;
			foreach (Component c in gameObject.components.ToArray())
				if (c is MonoBehaviour && c.Alive)
				{
					MethodInfo m = Host.Method(c.GetType(), name, args.Length);
					if (m != null && m.IsDefined(typeof(RPC), true))
						Host.Call(c, name, args);
				}
		}
	}
}
