using System.Windows.Forms;
using Selrelix.SOLLALIO.GUI.CommChannels.Model;
using Selrelix.SOLLALIO.GUI.View.CommChannels;

namespace Selrelix.SOLLALIO.GUI.View.CommChannels
{
	/// <summary>
	/// The view of one communication channel, shown by the connection establisher.
	/// </summary>
	public interface IUiOrbCommChannel
	{
		UserControl GetUserControl();
		string ChannelName { get; }
	}
}

namespace Selrelix.SOLLALIO.GUI.CommChannels.Controller
{
	/// <summary>
	/// A communication channel the connection establisher finds by reflection and creates without arguments.
	/// </summary>
	public interface ICommChannelControler
	{
		IUiOrbCommChannel UiOrbCommChannel { get; }
		IOrbCommChanModel OrbCommChannelModel { get; }
	}
}

namespace Selrelix.SOLLALIO.GUI.CommChannels.Controller.TcpIp
{
	public interface ITcpIpUiControler : ICommChannelControler
	{
		void SetIpAddress(string ipAddress);
		void SetPort(string port);
		void SetUdp(bool udp);
	}
}

namespace Selrelix.SOLLALIO.GUI.CommChannels.Controller.SerialPort
{
	public interface ISerialPortUiController : ICommChannelControler
	{
		void SetSerialPortName(string portName, int selectionIndex);
		void SetBautrate(int bautrate, int selectionIndex);
	}
}

namespace Selrelix.SOLLALIO.GUI.CommChannels.Model
{
	/// <summary>
	/// A channel's settings; CreateSetupString gives the command line arguments of its link.
	/// </summary>
	public interface IOrbCommChanModel
	{
		string[] CreateSetupString();
	}

	public interface ITcpIpModel
	{
		string IpAddress { get; set; }
		string Port { get; set; }
		bool Udp { get; set; }
	}

	public interface ISerialConfigModel
	{
	}

	public interface IUsbConfigModel
	{
	}
}
