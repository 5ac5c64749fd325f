/*
 * Holds TCP/IP channel settings as text, checks each new address or port as it is set and reports
 * the outcome through a validation event, then builds the channel's argument array.
 */
using System;
using System.Net;

namespace Selrelix.SOLLALIO.GUI.CommChannels.Model
{
  public class ValidationEventArgs : EventArgs
  {
    public ValidationEventArgs(bool valid)
    {
      ValueValid = valid;
    }

    public bool ValueValid { get; set; }
  }


  class TcpIpModel : ITcpIpModel, IOrbCommChanModel
  {
    #region Private Fields

    private string _ipAddress = IPAddress.Loopback.ToString();
    private string _port = "4945";

    #endregion

    #region Properties

    private bool _udp { get; set; }

    public event EventHandler<ValidationEventArgs> IpAddressValidationChecked;
    public event EventHandler<ValidationEventArgs> PortValidationChecked;

    #endregion

    #region Private Methods

    private void FirePortValidation(bool valid)
    {
      // With no subscribers the event is null and nothing is raised; the IP address method below
      // works the same way.
      if (PortValidationChecked != null)
      {
        var args = new ValidationEventArgs(valid);
        PortValidationChecked(this, args);
      }
    }

    private void FireIpAddressValidation(bool valid)
    {
      if (IpAddressValidationChecked != null)
      {
        var args = new ValidationEventArgs(valid);
        IpAddressValidationChecked(this, args);
      }
    }
    
    #endregion

    #region Public Interface ITcpIpModel Members

    public string IpAddress
    {
      get { return _ipAddress; }
      set
      {
        // TryParse overwrites this value through its out parameter whether it succeeds or not.
        IPAddress ipAddress = new IPAddress(IPAddress.Loopback.GetAddressBytes());
        // Text that does not parse, null included, leaves the stored address unchanged and raises
        // the event with false; parsed text is stored in normalized form, e.g. 0:0:0:0:0:0:0:1
        // becomes ::1.
        if (IPAddress.TryParse(value, out ipAddress))
        {
          _ipAddress = ipAddress.ToString();
          FireIpAddressValidation(valid: true);
        }
        else
        {
          FireIpAddressValidation(valid: false);
        }
      }
    }

    public string Port
    {
      get { return _port; }
      set
      {
        int port;
        // Any integer text counts as valid and is stored normalized, e.g. 0042 becomes 42;
        // anything else keeps the old port.
        if (int.TryParse(value, out port))
        {
          _port = port.ToString();
          FirePortValidation(valid: true);
        }
        else
        {
          FirePortValidation(valid: false);
        }
      }
    }

    public bool Udp
    {
      get { return _udp; }
      set { _udp = value; }
    }
    
    #endregion

    #region Public Interface ITcpIpModel Members


    public string[] CreateSetupString()
    {
      if (Udp)
      {
        return new string[] { string.Empty, "-tcp", IpAddress, Port, "UDP" };
      }
      else
      {
        return new string[] { string.Empty, "-tcp", IpAddress, Port };
      }
    }

    #endregion
  }
}
