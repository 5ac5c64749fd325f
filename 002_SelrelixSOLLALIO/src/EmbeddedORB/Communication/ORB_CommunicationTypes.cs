using System.Collections.Generic;
using System.Net.Sockets;
using System;
using Selrelix.SOLLALIO.EmbeddedORB.EIOP;

namespace Selrelix.SOLLALIO.EmbeddedORB.Communication
{
	/// <summary>
	/// A link that carries EIOP packets. Callers lock on it for a request/response pair.
	/// </summary>
	public interface ORB_Communication
	{
		int ReadTimeout { get; set; }
		int WriteTimeout { get; set; }
		bool isOpen();
		void close();
		EIOP_DataPacket receive(int timeout);
		void send(EIOP_DataPacket eiopPacket);
		void resetReceptionHandler(bool forceReset);
	}

	/// <summary>
	/// A link that sends Synchronization sync bytes (0xFF) before each frame.
	/// </summary>
	public interface ORB_CommunicationSync
	{
		int Synchronization { get; set; }

		public static class Synch_Type
		{
			/// <summary>One sync byte before each frame.</summary>
			public const int SYNCH = 1;
		}
	}

	/// <summary>
	/// A link that keeps LatencyTime milliseconds between the end of the last frame and the next send.
	/// </summary>
	public interface ORB_CommunicationLatency
	{
		int LatencyTime { get; set; }
	}

	/// <summary>
	/// Base of the communication exceptions.
	/// </summary>
	[Serializable]
	public abstract class AbstractORBCommunicationException : Exception
	{
		protected AbstractORBCommunicationException() { }
		protected AbstractORBCommunicationException(string message) : base(message) { }
		protected AbstractORBCommunicationException(string message, Exception inner) : base(message, inner) { }
		protected AbstractORBCommunicationException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
	}
}

namespace Selrelix.SOLLALIO.EmbeddedORB.Communication.Factory.CommandLineOrbCommFactory
{
	/// <summary>
	/// One kind of link on the command line: args[1] is the switch; returns null when the arguments are not its own.
	/// </summary>
	public interface IComdLineOrbFactory
	{
		List<string> Options { get; }
		ORB_Communication ParseAndCreateOrbComm(string[] parseArgs, ref string createInfoRef);
	}
}

namespace Selrelix.SOLLALIO.EmbeddedORB.Communication.Sockets
{
	/// <summary>
	/// Accepts TCP clients up to MaxNbrOfConnections.
	/// </summary>
	public interface ITcpConnectionServer
	{
		event EventHandler<ConnectionChangedEventArgs> TcpConnectionEstablished;
		event EventHandler<ConnectionChangedEventArgs> TcpConnectionDisconnected;
		event EventHandler TcpConnectionServerWorkModeChanged;
		int MaxNbrOfConnections { get; }
		bool IsListening { get; }
		int NbrOfConnections { get; }
		void StartListening();
		void StopListening();
		void RemoveTcpClient(TcpClient tcpClient);
		void Close();
	}

	/// <summary>
	/// A server-side link serving several TCP clients.
	/// </summary>
	public interface IOrbCommMultiSocket
	{
		int MaxPendingRequests { get; set; }
		int PendingRequests { get; }
		ITcpConnectionServer TcpConnectionServer { get; }
		void Close();
	}
}
