/*
 * Connects a TCP/IP config view to a TcpIpModel. The constructor loads the saved address, port and
 * UDP flag into the model, refreshes the view, subscribes to the model's validation events and
 * shows the view. A valid address or port is saved to user settings and its field reset to the
 * window colour; an invalid one turns the field red and is not saved. The UDP flag is saved on
 * every change without validation.
 */
using System.Drawing;
using Selrelix.SOLLALIO.GUI.CommChannels.Model;
using Selrelix.SOLLALIO.GUI.View.CommChannels;

namespace Selrelix.SOLLALIO.GUI.CommChannels.Controller.TcpIp
{
    internal class TcpIpUiController : ITcpIpUiControler
    {
        private readonly TCP_IpConfigView _view;
        private readonly TcpIpModel _model;

        public TcpIpUiController()
        {
            _model = new TcpIpModel();
            _view = new TCP_IpConfigView(this, _model);

            // Runs before BindModelEvents, so any validation the model raises for these values
            // reaches no handler and nothing is recoloured or saved again at startup.
            SetIpAddress(TcpIpUiControllerSettings.Default.IpAddress);
            SetPort(TcpIpUiControllerSettings.Default.Port);
            SetUdp(TcpIpUiControllerSettings.Default.UdpChecked);
            _view.UpdateAllModelData();

            // Both fields start in the normal colour even if a saved value would fail validation,
            // because no handler has run yet.
            _view.SetIpAddressBackgColor(SystemColors.Window);
            _view.SetIpPortBackgColor(SystemColors.Window);

            BindModelEvents();

            _view.Show();
        }

        /// <summary>
        /// Runs only when the garbage collector finalizes the controller; the handlers are detached
        /// then, not when the view closes.
        /// </summary>
        ~TcpIpUiController()
        {
            ReleaseModelEvents();
        }

        private void BindModelEvents()
        {
            _model.IpAddressValidationChecked += a_oModel_IpAddressValidationChecked;
            _model.PortValidationChecked += a_oModel_PortValidationChecked;
        }

        private void ReleaseModelEvents()
        {
            _model.IpAddressValidationChecked -= a_oModel_IpAddressValidationChecked;
            _model.PortValidationChecked -= a_oModel_PortValidationChecked;
        }

        private void a_oModel_PortValidationChecked(object sender, ValidationEventArgs e)
        {
            if (e.ValueValid)
            {
                _view.SetIpPortBackgColor(SystemColors.Window);
                // Saves the value the model holds, not anything from the event arguments.
                TcpIpUiControllerSettings.Default.Port = _model.Port;
                TcpIpUiControllerSettings.Default.Save();

            }
            else
            {
                _view.SetIpPortBackgColor(Color.Red);
            }
        }

        private void a_oModel_IpAddressValidationChecked(object sender, ValidationEventArgs e)
        {
            if (e.ValueValid)
            {
                _view.SetIpAddressBackgColor(SystemColors.Window);
                TcpIpUiControllerSettings.Default.IpAddress = _model.IpAddress;
                TcpIpUiControllerSettings.Default.Save();
            }
            else
            {
                _view.SetIpAddressBackgColor(Color.Red);
            }
        }


        //IUiOrbCommChannel Members
        public IUiOrbCommChannel UiOrbCommChannel
        {
            get { return _view; }
        }

        public IOrbCommChanModel OrbCommChannelModel
        {
            get { return _model; }
        }

        //dynamically getting form Members
        public void SetIpAddress(string ipAddress)
        {
            // Nothing is saved here; address and port are saved only in the validation handlers
            // when their value is valid.
            _model.IpAddress = ipAddress;
        }

        public void SetPort(string port)
        {
            _model.Port = port;
        }

        public void SetUdp(bool udp)
        {
            // Saved straight away, with no validation step, unlike address and port.
            _model.Udp = udp;
            TcpIpUiControllerSettings.Default.UdpChecked = _model.Udp;
            TcpIpUiControllerSettings.Default.Save();
        }


    }
}
