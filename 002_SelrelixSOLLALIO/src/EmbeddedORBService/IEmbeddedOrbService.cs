using System;

namespace Selrelix.SOLLALIO.EmbeddedORBService
{
	/// <summary>
	/// A server-side ORB service as the TcpCommunicationSummary window shows and controls it;
	/// implemented by the window's caller.
	/// </summary>
	public interface IEmbeddedOrbService
	{
		event EventHandler<ServiceStateChangedEventArgs> ServiceStateChanged;
		bool IsActive();
		TimeSpan UpTime { get; }
		void Start();
		void Stop();
	}

	public enum ServiceStateChangeReasonType
	{
		ServiceStarted,
		ServiceStopped
	}

	public class ServiceStateChangedEventArgs : EventArgs
	{
		public ServiceStateChangedEventArgs(ServiceStateChangeReasonType changeReason)
		{
			ChangeReason = changeReason;
		}

		public ServiceStateChangeReasonType ChangeReason { get; private set; }
	}
}
