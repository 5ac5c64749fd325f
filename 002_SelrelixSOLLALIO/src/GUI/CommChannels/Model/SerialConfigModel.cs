/*
 * Describes a serial channel: it lists the machine's port names and the configured baud rates,
 * holds the chosen port and rate, and turns them into the argument array that starts a serial
 * channel.
 */
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using Selrelix.SOLLALIO.EmbeddedORB.Communication.Defaults;

namespace Selrelix.SOLLALIO.GUI.CommChannels.Model
{
  /// <summary>
  /// Model class represents the raw data and functions for serial communication channel
  /// </summary>
  class SerialConfigModel : ISerialConfigModel, IOrbCommChanModel
  {
    #region Public Properties

    public string[] AvailablePortnames
    {
      // Asks the system afresh on each read, so the list can change between reads and its order is
      // not guaranteed.
      get { return SerialPort.GetPortNames(); }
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
    
    public string SelectedPortname
    {
      get { return _selectedPortName; }
      set { _selectedPortName = value; }
    }
    
    public int SelectedBautrate { get; set; }

    #endregion

      #region Public Interface ISerialConfigModel Members

      public string[] CreateSetupString()
      {
        // With port COM3 and rate 9600 this gives { "", "-serial", "COM3", "9600" }; unset values
        // give an empty port and "0".
        return new string[] { string.Empty, "-serial", SelectedPortname, SelectedBautrate.ToString() };
      }

      #endregion
    
    #region Private Fields

    private string _selectedPortName = string.Empty;
    
    #endregion
  }
}
