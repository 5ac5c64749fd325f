using System;
using Selrelix.SOLLALIO.EmbeddedORB.Communication;

namespace Selrelix.SOLLALIO.GUI.ConnectionEstablisher.Model
{
	/// <summary>
	/// Opens and closes the link of the connection establisher and reports it by events.
	/// </summary>
	public interface IConnectionEstablisherModel
	{
		event EventHandler ConnectionEstablished;
		event EventHandler ConnectionFailed;
		event EventHandler ConnectionClosed;
		string ConnectionInfo { get; }
		ORB_Communication ConnectedOrbCommObj { get; }
		void Connect(String[] commandLineString);
		void Disconnect();
	}
}

namespace Selrelix.SOLLALIO.GUI.ConnectionEstablisher.Controller
{
	public interface IConnectionEstablisherController
	{
		void Connect();
		void SetChannel(string name, int selectionIndex);
		ORB_Communication CommunicationInterface { get; }
	}
}
