/*
 * Describes a USB channel: it lists attached devices and the configured baud rates, keeps the
 * device index and rate the view selects, and builds the argument array from those two values.
 */
using System.Collections.Generic;
using System.Linq;
using Selrelix.SOLLALIO.EmbeddedORB.Communication.USB;
using Selrelix.SOLLALIO.EmbeddedORB.Communication.Defaults;

namespace Selrelix.SOLLALIO.GUI.CommChannels.Model
{
  /// <summary>
  /// Model class represents the raw data and functions for usb communication channel
  /// </summary>
  class UsbConfigModel : IUsbConfigModel, IOrbCommChanModel
  {
    #region Public Properties
    
    public string[] AvailableDeviceNames
    {
      get
      {
        List<string> availableDeviceNames = new List<string>();
        // Enumerates the devices on every read, in the order of the list the "-usb" factory takes
        // its index from. Each entry reads "Name [UniqueNumber]".
        foreach (SerialPortUSB_Info info in SerialPortUSB.listAvailableDevices())
        {
          availableDeviceNames.Add(info.ToString());
        }
        return availableDeviceNames.ToArray();
      }
    }

    public int[] AvailableBautrates
    {
      get
      {
        List<int> availableBautrates = new List<int>();
        foreach (string availableBautrate in CommunicationSettings.Default.SerialPortBautrates)
        {
          // int.Parse throws FormatException if a configured rate is not plain integer text.
          availableBautrates.Add(int.Parse(availableBautrate));
        }
        return availableBautrates.ToArray();
      }
    }

    /// <summary>
    /// Returns the configured rate texts unparsed and in configured order, so positions match
    /// AvailableBautrates.
    /// </summary>
    public string[] AvailableBautratesAsString
    {
      get
      {
        List<string> availableBautratesAsString = new List<string>();
        foreach (string availableBautrate in CommunicationSettings.Default.SerialPortBautrates)
        {
          availableBautratesAsString.Add(availableBautrate);
        }
        return availableBautratesAsString.ToArray();
      }
    }
    
    /// <summary>
    /// Stored as given; CreateSetupString uses only SelectedDeviceIndex, not this name.
    /// </summary>
    public string SelectedDeviceName
    {
      get { return _selectedUsbDeviceName; }
      set { _selectedUsbDeviceName = value; }
    }

    /// <summary>
    /// Holds -1 when the view has no device to select.
    /// </summary>
    public int SelectedDeviceIndex { get; set; }
    
    public int SelectedBautrate { get; set; }

    #endregion

    #region Private Fields

    private string _selectedUsbDeviceName = string.Empty;
    
    #endregion

    #region Public Interface IUsbConfigModel Members

    public string[] CreateSetupString()
    {
      // Device index 2 at 115200 baud gives { "", "-usb", "2", "115200" }; with no device the
      // index is sent as "-1".
      return new string[]{string.Empty, "-usb", SelectedDeviceIndex.ToString(), SelectedBautrate.ToString()};
    }
    
    #endregion
  }
}
