/*
 * Wraps the designer-built SPI settings panel as an ORB channel page: it hands out itself as the
 * control and reports a fixed channel name; no code here fills or reads its inputs.
 */
using System;
using System.Windows.Forms;
using Selrelix.SOLLALIO.EmbeddedORB.Communication;
using Selrelix.SOLLALIO.EmbeddedORB.Communication.Hardware.Viperboard;
using Selrelix.SOLLALIO.GUI.View.CommChannels;

namespace Selrelix.SOLLALIO.GUI.CommChannels.View
{
  public partial class SpiConfigUi : UserControl, IUiOrbCommChannel
  {
    public SpiConfigUi()
    {
      InitializeComponent();
    }

    private void button1_Click(object sender, EventArgs e)
    {
    }

    #region View Interface IUiOrbCommChannel Members

    public UserControl GetUserControl()
    {
      return this;
    }

    public string ChannelName
    {
      get { return "SPI ORB Channel"; }
    }

    #endregion
  }
}
