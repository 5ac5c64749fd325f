using Selrelix.SOLLALIO.GUI.View.CommChannels;

namespace Selrelix.SOLLALIO.GUI.CommChannels.Controller.Usb
{
  /// <summary>
  /// Interface for Usb Configuration User Control
  /// </summary>
  public interface IUsbUiControler
  {
    #region Public Methods

    /// <summary>
    /// selectionIndex is -1 when no device is selected, and portName is then empty.
    /// </summary>
    void SetUsbDevice(string portName, int selectionIndex);
    void SetBautrate(int bautrate, int selectionIndex);

    #endregion
  }
}
