using System;
using System.Windows.Forms;
using Selrelix.SOLLALIO.GUI.CommChannels.Controller.SerialPort;
using Selrelix.SOLLALIO.GUI.View.CommChannels;

namespace Selrelix.SOLLALIO.GUI.CommChannels.View
{
    public class SerialConfigView : UserControl, IUiOrbCommChannel {
        private readonly ISerialPortUiController _uiController;

        public SerialConfigView(ISerialPortUiController pOSerialPortUiUiController) {
            _uiController = pOSerialPortUiUiController;
            InitializeComponent();
        }

        public UserControl GetUserControl() {
            return this;
        }

        public string ChannelName { get { return "Serial Port"; }}

        private void guiCB_SerialSelectPort_SelectedIndexChanged(object sender, EventArgs e) {
            if (guiCB_SerialSelectPort.SelectedItem == null) {
                return;
            }
            _uiController.SetSerialPortName(guiCB_SerialSelectPort.SelectedItem.ToString(), guiCB_SerialSelectPort.SelectedIndex);
        }

        private void guiCB_SerialSelectBaudrate_SelectedIndexChanged(object sender, EventArgs e) {
            if (guiCB_SerialSelectBaudrate.SelectedItem == null) {
                return;
            }
            _uiController.SetBautrate(Int32.Parse(guiCB_SerialSelectBaudrate.SelectedItem.ToString()), guiCB_SerialSelectBaudrate.SelectedIndex);
        }

        public void PopulateSerialPortNames(string[] portNames) {
            guiCB_SerialSelectPort.Items.AddRange(portNames);
        }

        public void PopulateBautrates(string[] bautRates) {
            guiCB_SerialSelectBaudrate.Items.AddRange(bautRates);
        }

        public void SetSerialPortNamesSelectedIndex(int index) {
            if (guiCB_SerialSelectPort.Items.Count == 0) {
                guiCB_SerialSelectPort.SelectedIndex = -1;
                _uiController.SetSerialPortName("", -1);
                return;
            }else if (guiCB_SerialSelectPort.Items.Count >= 1) {
                // A saved index past the end of today's list falls back to the first port.
                if (index >= guiCB_SerialSelectPort.Items.Count) index = 0;
                guiCB_SerialSelectPort.SelectedIndex = index;
            }
            if (index > -1) {
                _uiController.SetSerialPortName(guiCB_SerialSelectPort.SelectedItem.ToString(), index);
            }
            else {
                _uiController.SetSerialPortName("", index);
            }
        }

        public void SetBautrateSelectedIndex(int index) {
            if (guiCB_SerialSelectBaudrate.Items.Count >= 1) {
                if (index >= guiCB_SerialSelectBaudrate.Items.Count) index = 0;
                guiCB_SerialSelectBaudrate.SelectedIndex = index;
            }

            if (guiCB_SerialSelectBaudrate.Items.Count == 0) {
                guiCB_SerialSelectBaudrate.SelectedIndex = -1;
                _uiController.SetBautrate(0, -1);
            }
            else if (index > -1) {
                _uiController.SetBautrate(Int32.Parse(guiCB_SerialSelectBaudrate.SelectedItem.ToString()), index);
            }
            else {
                _uiController.SetBautrate(Int32.Parse("0"), index);
            }
        }

        public void SerialPortNamesCbEnabled(bool enable) {
            guiCB_SerialSelectPort.Enabled =  enable;
        }

        public void SerialPortBaudratesCbEnabled(bool enable) {
            guiCB_SerialSelectBaudrate.Enabled = enable;
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent() {
            this.guiL_SerialBaudrate = new System.Windows.Forms.Label();
            this.guiL_SerialPort = new System.Windows.Forms.Label();
            this.guiCB_SerialSelectBaudrate = new System.Windows.Forms.ComboBox();
            this.guiCB_SerialSelectPort = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // guiL_SerialBaudrate
            // 
            this.guiL_SerialBaudrate.AutoSize = true;
            this.guiL_SerialBaudrate.Location = new System.Drawing.Point(93, 115);
            this.guiL_SerialBaudrate.Name = "guiL_SerialBaudrate";
            this.guiL_SerialBaudrate.Size = new System.Drawing.Size(53, 13);
            this.guiL_SerialBaudrate.TabIndex = 14;
            this.guiL_SerialBaudrate.Text = "Baudrate:";
            // 
            // guiL_SerialPort
            // 
            this.guiL_SerialPort.AutoSize = true;
            this.guiL_SerialPort.Location = new System.Drawing.Point(117, 88);
            this.guiL_SerialPort.Name = "guiL_SerialPort";
            this.guiL_SerialPort.Size = new System.Drawing.Size(29, 13);
            this.guiL_SerialPort.TabIndex = 13;
            this.guiL_SerialPort.Text = "Port:";
            // 
            // guiCB_SerialSelectBaudrate
            // 
            this.guiCB_SerialSelectBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.guiCB_SerialSelectBaudrate.FormattingEnabled = true;
            this.guiCB_SerialSelectBaudrate.Location = new System.Drawing.Point(152, 112);
            this.guiCB_SerialSelectBaudrate.Name = "guiCB_SerialSelectBaudrate";
            this.guiCB_SerialSelectBaudrate.Size = new System.Drawing.Size(285, 21);
            this.guiCB_SerialSelectBaudrate.TabIndex = 12;
            this.guiCB_SerialSelectBaudrate.SelectedIndexChanged += new System.EventHandler(this.guiCB_SerialSelectBaudrate_SelectedIndexChanged);
            // 
            // guiCB_SerialSelectPort
            // 
            this.guiCB_SerialSelectPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.guiCB_SerialSelectPort.FormattingEnabled = true;
            this.guiCB_SerialSelectPort.Location = new System.Drawing.Point(152, 85);
            this.guiCB_SerialSelectPort.Name = "guiCB_SerialSelectPort";
            this.guiCB_SerialSelectPort.Size = new System.Drawing.Size(285, 21);
            this.guiCB_SerialSelectPort.Sorted = true;
            this.guiCB_SerialSelectPort.TabIndex = 10;
            this.guiCB_SerialSelectPort.SelectedIndexChanged += new System.EventHandler(this.guiCB_SerialSelectPort_SelectedIndexChanged);
            // 
            // SerialConfigView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.guiL_SerialBaudrate);
            this.Controls.Add(this.guiL_SerialPort);
            this.Controls.Add(this.guiCB_SerialSelectBaudrate);
            this.Controls.Add(this.guiCB_SerialSelectPort);
            this.Name = "SerialConfigUi";
            this.Size = new System.Drawing.Size(530, 256);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label guiL_SerialBaudrate;
        private System.Windows.Forms.Label guiL_SerialPort;
        private System.Windows.Forms.ComboBox guiCB_SerialSelectBaudrate;
        private System.Windows.Forms.ComboBox guiCB_SerialSelectPort;
    }
}
