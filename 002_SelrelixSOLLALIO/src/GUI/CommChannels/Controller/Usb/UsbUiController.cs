using Selrelix.SOLLALIO.GUI.CommChannels.View;
using Selrelix.SOLLALIO.GUI.CommChannels.Model;
using Selrelix.SOLLALIO.GUI.View.CommChannels;

namespace Selrelix.SOLLALIO.GUI.CommChannels.Controller.Usb
{
  #region USB Interface

  /// <summary>
  /// Controller/Presenter for Controller's _view and _model
  /// </summary>
  public class UsbUiController : IUsbUiControler, ICommChannelControler
  {
    #region Constructor

    public UsbUiController()
    {
      // The model must exist before the view is filled, because the view's selection setters call
      // back into SetUsbDevice and SetBautrate, which write to it.
      _model = new UsbConfigModel();
      _view = new UsbConfigView(this);


      //--Populate baudrate settings
      _view.PopulateBautrates(_model.AvailableBautratesAsString);
      _view.SetBautrateSelectedIndex(UsbUiControllerSettings.Default.SelectedBautrateIndex);
      // ----

      //--Populate usb device name settings-------------------------------------
      string[] DeviceNames = _model.AvailableDeviceNames;
      _view.PopulateUsbDeviceNames(DeviceNames);
      // With no devices the combo box is disabled and the selection is reported as -1 with an
      // empty name.
      if (DeviceNames.Length == 0)
      {
        _view.UsbDeviceNamesCbEnabled(false);
        _view.SetUsbDeviceNamesSelectedIndex(-1);
      }
      else
      {
        _view.SetUsbDeviceNamesSelectedIndex(UsbUiControllerSettings.Default.SelectedPortNameIndex);
      }
      //--------------------------------------------------------------------------
    }
    
    #endregion

    #region Public Interface IUsbSettings Members
    /// <summary>
    /// Set the usb device name
    /// </summary>
    /// <param name="usbDeviceName">Usb device name to set</param>
    /// <param name="selectionIndex">the index position of managed ComboBox</param>
    public void SetUsbDevice(string usbDeviceName, int selectionIndex)
    {
      _model.SelectedDeviceName = usbDeviceName;
      _model.SelectedDeviceIndex = selectionIndex;
      // Saves the user settings on every call, including the calls made while the constructor
      // restores the selection.
      UsbUiControllerSettings.Default.SelectedPortNameIndex = selectionIndex;
      UsbUiControllerSettings.Default.Save();
    }

    /// <summary>
    /// Set the baudrate of the selected port for _view/model communication
    /// </summary>
    /// <param name="bautrate">bautrate to set</param>
    /// <param name="selectionIndex">the index position of managed ComboBox</param>
    public void SetBautrate(int bautrate, int selectionIndex)
    {
      _model.SelectedBautrate = bautrate;
      // Only the index is saved. The rate is read back from the list text on the next start.
      UsbUiControllerSettings.Default.SelectedBautrateIndex = selectionIndex;
      UsbUiControllerSettings.Default.Save();
    }

    #endregion

    #region Public Interface ICommChannelControler Members

    public IUiOrbCommChannel UiOrbCommChannel
    {
      get { return _view; }
    }

    public IOrbCommChanModel OrbCommChannelModel
    {
      get { return _model; }
    }

    #endregion

    #region Fields
    //-- Control related objects --
    private readonly UsbConfigView _view;
    private readonly UsbConfigModel _model; 
    #endregion
  }

  #endregion
}
