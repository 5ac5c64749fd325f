/*
 * Wires a serial config view to its model and keeps the user's last choices. The constructor fills
 * the view's bautrate and port lists from the model and reselects the saved indexes; each Set
 * method stores the value in the model and saves the selection index to user settings at once. The
 * view receives this controller in its constructor so that it can call back.
 */
using Selrelix.SOLLALIO.GUI.CommChannels.Model;
using Selrelix.SOLLALIO.GUI.CommChannels.View;
using Selrelix.SOLLALIO.GUI.View.CommChannels;

namespace Selrelix.SOLLALIO.GUI.CommChannels.Controller.SerialPort
{
    public class SerialPortUiController : ISerialPortUiController
    {
        private readonly SerialConfigView _view;
        private readonly SerialConfigModel _serialConfigModel;

        public SerialPortUiController()
        {
            _serialConfigModel = new SerialConfigModel();
            _view = new SerialConfigView(this);

            _view.PopulateBautrates(_serialConfigModel.AvailableBautratesAsString);
            _view.SetBautrateSelectedIndex(SerialPortUiControllerSettings.Default.SelectedBautrateIndex);
            var ports = _serialConfigModel.AvailablePortnames;
            _view.PopulateSerialPortNames(ports);
            // With no ports the list is disabled and the selection cleared with -1, instead of
            // applying a saved index that has no item.
            if (ports.Length == 0)
            {
                _view.SerialPortNamesCbEnabled(false);
                _view.SetSerialPortNamesSelectedIndex(-1);
            }
            else
            {
                _view.SetSerialPortNamesSelectedIndex(SerialPortUiControllerSettings.Default.SelectedPortNameIndex);
            }
        }

        public void SetSerialPortName(string portName, int selectionIndex)
        {
            _serialConfigModel.SelectedPortname = portName;
            // Only the index is saved, so the next start reselects by position in the port list
            // found then.
            SerialPortUiControllerSettings.Default.SelectedPortNameIndex = selectionIndex;
            SerialPortUiControllerSettings.Default.Save();
        }


        public void SetBautrate(int bautrate, int selectionIndex)
        {
            _serialConfigModel.SelectedBautrate = bautrate;
            SerialPortUiControllerSettings.Default.SelectedBautrateIndex = selectionIndex;
            SerialPortUiControllerSettings.Default.Save();
        }

        //IUiOrbCommChannel Members
        public IUiOrbCommChannel UiOrbCommChannel
        {
            get { return _view; }
        }

        public IOrbCommChanModel OrbCommChannelModel
        {
            get { return _serialConfigModel; }
        }
    }
}
