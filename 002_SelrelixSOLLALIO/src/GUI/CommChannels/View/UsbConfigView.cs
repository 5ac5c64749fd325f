/*
 * Shows device and baud-rate drop-downs for a USB channel and passes every selection, whether the
 * user's or one set in code, to the IUsbUiControler given at construction. The lists must be
 * filled with the Populate methods before the Set...SelectedIndex methods run, because those
 * methods decide by item count. Both drop-downs are DropDownList style, so only listed entries can
 * be chosen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Selrelix.SOLLALIO.EmbeddedORB.Communication;
using Selrelix.SOLLALIO.GUI.View.CommChannels;
using Selrelix.SOLLALIO.GUI.CommChannels.Controller.Usb;

namespace Selrelix.SOLLALIO.GUI.CommChannels.View
{
  /// <summary>
  /// User control for configuration of usb communication channel
  /// </summary>
  public partial class UsbConfigView : UserControl, IUiOrbCommChannel
  {
    #region Constructor

    public UsbConfigView(IUsbUiControler controler)
    {
      _controler = controler;
      InitializeComponent();
    }
    
    #endregion

    #region View Interface IUiOrbCommChannel Members

    public UserControl GetUserControl()
    {
      return this;
    }

    public string ChannelName
    {
      get { return "USB"; }
    }
    #endregion

    #region Populating methods

    public void PopulateUsbDeviceNames(string[] portNames)
    {
      // Appends to any existing items; nothing clears the list first.
      guiCB_UsbSelectDevice.Items.AddRange(portNames);
    }

    // Populate Bautrates ---------------------------------------------------------
    public void PopulateBautrates(string[] bautRates)
    {
      guiCB_UsbSelectBaudrate.Items.AddRange(bautRates);
    }

    #endregion

    #region Selected Index Changed Methods

    /// <summary>
    /// An empty list sends an empty name and -1. A saved index past the end falls back to 0, e.g.
    /// saved 3 with two devices selects the first. Changing SelectedIndex also raises the change
    /// handler, so the controller can hear the same choice twice; the direct call reaches it even
    /// when the index is unchanged.
    /// </summary>
    public void SetUsbDeviceNamesSelectedIndex(int index)
    {
      if (guiCB_UsbSelectDevice.Items.Count == 0)
      {
        guiCB_UsbSelectDevice.SelectedIndex = -1;
        _controler.SetUsbDevice(string.Empty, -1);
        return;
      }
      if (index >= guiCB_UsbSelectDevice.Items.Count)
      {
        index = 0;
      }
      if (guiCB_UsbSelectDevice.Items.Count >= 1)
      {
        guiCB_UsbSelectDevice.SelectedIndex = index;
      }
      if (index > -1)
      {
        _controler.SetUsbDevice(guiCB_UsbSelectDevice.SelectedItem.ToString(), index);
      }
      else
      {
        _controler.SetUsbDevice(string.Empty, index);
      }
    }

    // Select a bautrate -------------------------------------------
    public void SetBautrateSelectedIndex(int index)
    {
      if (guiCB_UsbSelectBaudrate.Items.Count >= 1)
      {
        // A saved index past the end of today's list falls back to the first rate.
        if (index >= guiCB_UsbSelectBaudrate.Items.Count) index = 0;
        guiCB_UsbSelectBaudrate.SelectedIndex = index;

      }
      // The rate text is parsed back to an int; an empty list sends 0 and -1.
      if (guiCB_UsbSelectBaudrate.Items.Count == 0)
      {
        guiCB_UsbSelectBaudrate.SelectedIndex = -1;
        _controler.SetBautrate(0, -1);
      }
      else if (index > -1)
      {
        _controler.SetBautrate(int.Parse(guiCB_UsbSelectBaudrate.SelectedItem.ToString()), index);

      }
      else
      {
        _controler.SetBautrate(int.Parse("0"), index);
      }
    }
    #endregion

    public void UsbDeviceNamesCbEnabled(bool enable)
    {
      guiCB_UsbSelectDevice.Enabled = enable;
    }
    
    public void UsbDeviceBaudratesCbEnabled(bool enable)
    {
      guiCB_UsbSelectBaudrate.Enabled = enable;
    }

    private void guiCB_UsbSelectDevice_SelectedIndexChanged(object sender, EventArgs e)
    {
      // SelectedItem is null when the selection is cleared to -1, so an empty name is sent.
      _controler.SetUsbDevice(guiCB_UsbSelectDevice.SelectedItem == null ? string.Empty : guiCB_UsbSelectDevice.SelectedItem.ToString(), guiCB_UsbSelectDevice.SelectedIndex);
    }

    private void guiCB_UsbSelectBaudrate_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Rates are handled the same way: a cleared selection sends 0.
      _controler.SetBautrate(guiCB_UsbSelectBaudrate.SelectedItem == null ? 0 : int.Parse(guiCB_UsbSelectBaudrate.SelectedItem.ToString()), guiCB_UsbSelectBaudrate.SelectedIndex);
    }

    #region Fields

    private readonly IUsbUiControler _controler;

    #endregion
  }
}
