namespace Selrelix.SOLLALIO.GUI.ConnectionWindow
{
    partial class ConnectionWindow
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectionWindow));
            this.guiTC_ConnectionModes = new System.Windows.Forms.TabControl();
            this.guiTP_Serial = new System.Windows.Forms.TabPage();
            this.guiL_Parity = new System.Windows.Forms.Label();
            this.guiCB_SerialSelectParity = new System.Windows.Forms.ComboBox();
            this.guiL_SerialBaudrate = new System.Windows.Forms.Label();
            this.guiL_SerialPort = new System.Windows.Forms.Label();
            this.guiCB_SerialSelectBaudrate = new System.Windows.Forms.ComboBox();
            this.guiB_SerialConnect = new System.Windows.Forms.Button();
            this.guiCB_SerialSelectPort = new System.Windows.Forms.ComboBox();
            this.guiTP_USB = new System.Windows.Forms.TabPage();
            this.guiL_UsbSelectParity = new System.Windows.Forms.Label();
            this.guiCB_UsbSelectParity = new System.Windows.Forms.ComboBox();
            this.guiL_UsbBaudrate = new System.Windows.Forms.Label();
            this.guiL_UsbDevice = new System.Windows.Forms.Label();
            this.guiCB_UsbSelectBaudrate = new System.Windows.Forms.ComboBox();
            this.guiB_UsbConnect = new System.Windows.Forms.Button();
            this.guiCB_UsbSelectDevice = new System.Windows.Forms.ComboBox();
            this.guiTP_TCP_IP = new System.Windows.Forms.TabPage();
            this.guiCB_UDP = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.guiTB_Port = new System.Windows.Forms.TextBox();
            this.guiTB_IP_Address = new System.Windows.Forms.TextBox();
            this.guiB_ConnectTCP = new System.Windows.Forms.Button();
            this.guiTC_ConnectionModes.SuspendLayout();
            this.guiTP_Serial.SuspendLayout();
            this.guiTP_USB.SuspendLayout();
            this.guiTP_TCP_IP.SuspendLayout();
            this.SuspendLayout();
            // 
            // guiTC_ConnectionModes
            // 
            this.guiTC_ConnectionModes.Controls.Add(this.guiTP_Serial);
            this.guiTC_ConnectionModes.Controls.Add(this.guiTP_USB);
            this.guiTC_ConnectionModes.Controls.Add(this.guiTP_TCP_IP);
            this.guiTC_ConnectionModes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.guiTC_ConnectionModes.Font = new System.Drawing.Font("Seg Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.guiTC_ConnectionModes.HotTrack = true;
            this.guiTC_ConnectionModes.Location = new System.Drawing.Point(0, 0);
            this.guiTC_ConnectionModes.Name = "guiTC_ConnectionModes";
            this.guiTC_ConnectionModes.Padding = new System.Drawing.Point(50, 5);
            this.guiTC_ConnectionModes.SelectedIndex = 0;
            this.guiTC_ConnectionModes.Size = new System.Drawing.Size(411, 202);
            this.guiTC_ConnectionModes.TabIndex = 0;
            // 
            // guiTP_Serial
            // 
            this.guiTP_Serial.Controls.Add(this.guiL_Parity);
            this.guiTP_Serial.Controls.Add(this.guiCB_SerialSelectParity);
            this.guiTP_Serial.Controls.Add(this.guiL_SerialBaudrate);
            this.guiTP_Serial.Controls.Add(this.guiL_SerialPort);
            this.guiTP_Serial.Controls.Add(this.guiCB_SerialSelectBaudrate);
            this.guiTP_Serial.Controls.Add(this.guiB_SerialConnect);
            this.guiTP_Serial.Controls.Add(this.guiCB_SerialSelectPort);
            this.guiTP_Serial.Location = new System.Drawing.Point(4, 26);
            this.guiTP_Serial.Name = "guiTP_Serial";
            this.guiTP_Serial.Padding = new System.Windows.Forms.Padding(3);
            this.guiTP_Serial.Size = new System.Drawing.Size(403, 172);
            this.guiTP_Serial.TabIndex = 0;
            this.guiTP_Serial.Text = "Serial";
            this.guiTP_Serial.UseVisualStyleBackColor = true;
            // 
            // guiL_Parity
            // 
            this.guiL_Parity.AutoSize = true;
            this.guiL_Parity.Location = new System.Drawing.Point(46, 82);
            this.guiL_Parity.Name = "guiL_Parity";
            this.guiL_Parity.Size = new System.Drawing.Size(36, 13);
            this.guiL_Parity.TabIndex = 11;
            this.guiL_Parity.Text = "Parity:";
            // 
            // guiCB_SerialSelectParity
            // 
            this.guiCB_SerialSelectParity.BackColor = System.Drawing.SystemColors.ControlLight;
            this.guiCB_SerialSelectParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.guiCB_SerialSelectParity.FormattingEnabled = true;
            this.guiCB_SerialSelectParity.Location = new System.Drawing.Point(88, 79);
            this.guiCB_SerialSelectParity.Name = "guiCB_SerialSelectParity";
            this.guiCB_SerialSelectParity.Size = new System.Drawing.Size(285, 21);
            this.guiCB_SerialSelectParity.TabIndex = 10;
            // 
            // guiL_SerialBaudrate
            // 
            this.guiL_SerialBaudrate.AutoSize = true;
            this.guiL_SerialBaudrate.Location = new System.Drawing.Point(29, 55);
            this.guiL_SerialBaudrate.Name = "guiL_SerialBaudrate";
            this.guiL_SerialBaudrate.Size = new System.Drawing.Size(53, 13);
            this.guiL_SerialBaudrate.TabIndex = 9;
            this.guiL_SerialBaudrate.Text = "Baudrate:";
            // 
            // guiL_SerialPort
            // 
            this.guiL_SerialPort.AutoSize = true;
            this.guiL_SerialPort.Location = new System.Drawing.Point(53, 28);
            this.guiL_SerialPort.Name = "guiL_SerialPort";
            this.guiL_SerialPort.Size = new System.Drawing.Size(29, 13);
            this.guiL_SerialPort.TabIndex = 8;
            this.guiL_SerialPort.Text = "Port:";
            // 
            // guiCB_SerialSelectBaudrate
            // 
            this.guiCB_SerialSelectBaudrate.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.guiCB_SerialSelectBaudrate.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.guiCB_SerialSelectBaudrate.BackColor = System.Drawing.SystemColors.ControlLight;
            this.guiCB_SerialSelectBaudrate.FormattingEnabled = true;
            this.guiCB_SerialSelectBaudrate.Location = new System.Drawing.Point(88, 52);
            this.guiCB_SerialSelectBaudrate.Name = "guiCB_SerialSelectBaudrate";
            this.guiCB_SerialSelectBaudrate.Size = new System.Drawing.Size(285, 21);
            this.guiCB_SerialSelectBaudrate.TabIndex = 7;
            // 
            // guiB_SerialConnect
            // 
            this.guiB_SerialConnect.Location = new System.Drawing.Point(141, 113);
            this.guiB_SerialConnect.Name = "guiB_SerialConnect";
            this.guiB_SerialConnect.Size = new System.Drawing.Size(120, 23);
            this.guiB_SerialConnect.TabIndex = 6;
            this.guiB_SerialConnect.Text = "Connect";
            this.guiB_SerialConnect.UseVisualStyleBackColor = false;
            this.guiB_SerialConnect.Click += new System.EventHandler(this.guiB_SerialConnect_Click);
            // 
            // guiCB_SerialSelectPort
            // 
            this.guiCB_SerialSelectPort.BackColor = System.Drawing.SystemColors.ControlLight;
            this.guiCB_SerialSelectPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.guiCB_SerialSelectPort.FormattingEnabled = true;
            this.guiCB_SerialSelectPort.Location = new System.Drawing.Point(88, 25);
            this.guiCB_SerialSelectPort.Name = "guiCB_SerialSelectPort";
            this.guiCB_SerialSelectPort.Size = new System.Drawing.Size(285, 21);
            this.guiCB_SerialSelectPort.Sorted = true;
            this.guiCB_SerialSelectPort.TabIndex = 5;
            // 
            // guiTP_USB
            // 
            this.guiTP_USB.Controls.Add(this.guiL_UsbSelectParity);
            this.guiTP_USB.Controls.Add(this.guiCB_UsbSelectParity);
            this.guiTP_USB.Controls.Add(this.guiL_UsbBaudrate);
            this.guiTP_USB.Controls.Add(this.guiL_UsbDevice);
            this.guiTP_USB.Controls.Add(this.guiCB_UsbSelectBaudrate);
            this.guiTP_USB.Controls.Add(this.guiB_UsbConnect);
            this.guiTP_USB.Controls.Add(this.guiCB_UsbSelectDevice);
            this.guiTP_USB.Location = new System.Drawing.Point(4, 26);
            this.guiTP_USB.Name = "guiTP_USB";
            this.guiTP_USB.Padding = new System.Windows.Forms.Padding(3);
            this.guiTP_USB.Size = new System.Drawing.Size(403, 172);
            this.guiTP_USB.TabIndex = 1;
            this.guiTP_USB.Text = "USB";
            this.guiTP_USB.UseVisualStyleBackColor = true;
            // 
            // guiL_UsbSelectParity
            // 
            this.guiL_UsbSelectParity.AutoSize = true;
            this.guiL_UsbSelectParity.Location = new System.Drawing.Point(46, 82);
            this.guiL_UsbSelectParity.Name = "guiL_UsbSelectParity";
            this.guiL_UsbSelectParity.Size = new System.Drawing.Size(36, 13);
            this.guiL_UsbSelectParity.TabIndex = 13;
            this.guiL_UsbSelectParity.Text = "Parity:";
            // 
            // guiCB_UsbSelectParity
            // 
            this.guiCB_UsbSelectParity.BackColor = System.Drawing.SystemColors.ControlLight;
            this.guiCB_UsbSelectParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.guiCB_UsbSelectParity.FormattingEnabled = true;
            this.guiCB_UsbSelectParity.Location = new System.Drawing.Point(88, 79);
            this.guiCB_UsbSelectParity.Name = "guiCB_UsbSelectParity";
            this.guiCB_UsbSelectParity.Size = new System.Drawing.Size(285, 21);
            this.guiCB_UsbSelectParity.TabIndex = 12;
            // 
            // guiL_UsbBaudrate
            // 
            this.guiL_UsbBaudrate.AutoSize = true;
            this.guiL_UsbBaudrate.Location = new System.Drawing.Point(29, 55);
            this.guiL_UsbBaudrate.Name = "guiL_UsbBaudrate";
            this.guiL_UsbBaudrate.Size = new System.Drawing.Size(53, 13);
            this.guiL_UsbBaudrate.TabIndex = 9;
            this.guiL_UsbBaudrate.Text = "Baudrate:";
            // 
            // guiL_UsbDevice
            // 
            this.guiL_UsbDevice.AutoSize = true;
            this.guiL_UsbDevice.Location = new System.Drawing.Point(38, 28);
            this.guiL_UsbDevice.Name = "guiL_UsbDevice";
            this.guiL_UsbDevice.Size = new System.Drawing.Size(44, 13);
            this.guiL_UsbDevice.TabIndex = 8;
            this.guiL_UsbDevice.Text = "Device:";
            // 
            // guiCB_UsbSelectBaudrate
            // 
            this.guiCB_UsbSelectBaudrate.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.guiCB_UsbSelectBaudrate.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.guiCB_UsbSelectBaudrate.BackColor = System.Drawing.SystemColors.ControlLight;
            this.guiCB_UsbSelectBaudrate.FormattingEnabled = true;
            this.guiCB_UsbSelectBaudrate.Location = new System.Drawing.Point(88, 52);
            this.guiCB_UsbSelectBaudrate.Name = "guiCB_UsbSelectBaudrate";
            this.guiCB_UsbSelectBaudrate.Size = new System.Drawing.Size(285, 21);
            this.guiCB_UsbSelectBaudrate.TabIndex = 7;
            // 
            // guiB_UsbConnect
            // 
            this.guiB_UsbConnect.Location = new System.Drawing.Point(141, 113);
            this.guiB_UsbConnect.Name = "guiB_UsbConnect";
            this.guiB_UsbConnect.Size = new System.Drawing.Size(120, 23);
            this.guiB_UsbConnect.TabIndex = 6;
            this.guiB_UsbConnect.Text = "Connect";
            this.guiB_UsbConnect.UseVisualStyleBackColor = false;
            this.guiB_UsbConnect.Click += new System.EventHandler(this.guiB_UsbConnect_Click);
            // 
            // guiCB_UsbSelectDevice
            // 
            this.guiCB_UsbSelectDevice.BackColor = System.Drawing.SystemColors.ControlLight;
            this.guiCB_UsbSelectDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.guiCB_UsbSelectDevice.FormattingEnabled = true;
            this.guiCB_UsbSelectDevice.Location = new System.Drawing.Point(88, 25);
            this.guiCB_UsbSelectDevice.Name = "guiCB_UsbSelectDevice";
            this.guiCB_UsbSelectDevice.Size = new System.Drawing.Size(285, 21);
            this.guiCB_UsbSelectDevice.TabIndex = 5;
            // 
            // guiTP_TCP_IP
            // 
            this.guiTP_TCP_IP.Controls.Add(this.guiCB_UDP);
            this.guiTP_TCP_IP.Controls.Add(this.label3);
            this.guiTP_TCP_IP.Controls.Add(this.label1);
            this.guiTP_TCP_IP.Controls.Add(this.guiTB_Port);
            this.guiTP_TCP_IP.Controls.Add(this.guiTB_IP_Address);
            this.guiTP_TCP_IP.Controls.Add(this.guiB_ConnectTCP);
            this.guiTP_TCP_IP.Location = new System.Drawing.Point(4, 26);
            this.guiTP_TCP_IP.Name = "guiTP_TCP_IP";
            this.guiTP_TCP_IP.Padding = new System.Windows.Forms.Padding(3);
            this.guiTP_TCP_IP.Size = new System.Drawing.Size(403, 172);
            this.guiTP_TCP_IP.TabIndex = 2;
            this.guiTP_TCP_IP.Text = "TCP / IP";
            this.guiTP_TCP_IP.UseVisualStyleBackColor = true;
            // 
            // guiCB_UDP
            // 
            this.guiCB_UDP.AutoSize = true;
            this.guiCB_UDP.Checked = true;
            this.guiCB_UDP.CheckState = System.Windows.Forms.CheckState.Checked;
            this.guiCB_UDP.Location = new System.Drawing.Point(307, 68);
            this.guiCB_UDP.Name = "guiCB_UDP";
            this.guiCB_UDP.Size = new System.Drawing.Size(49, 17);
            this.guiCB_UDP.TabIndex = 10;
            this.guiCB_UDP.Text = "UDP";
            this.guiCB_UDP.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(145, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(26, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Port";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(113, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "IP Address";
            // 
            // guiTB_Port
            // 
            this.guiTB_Port.Location = new System.Drawing.Point(173, 66);
            this.guiTB_Port.Name = "guiTB_Port";
            this.guiTB_Port.Size = new System.Drawing.Size(128, 20);
            this.guiTB_Port.TabIndex = 8;
            this.guiTB_Port.Text = "4945";
            // 
            // guiTB_IP_Address
            // 
            this.guiTB_IP_Address.Location = new System.Drawing.Point(173, 40);
            this.guiTB_IP_Address.Name = "guiTB_IP_Address";
            this.guiTB_IP_Address.Size = new System.Drawing.Size(128, 20);
            this.guiTB_IP_Address.TabIndex = 8;
            this.guiTB_IP_Address.Text = "127.0.0.1";
            // 
            // guiB_ConnectTCP
            // 
            this.guiB_ConnectTCP.Location = new System.Drawing.Point(141, 113);
            this.guiB_ConnectTCP.Name = "guiB_ConnectTCP";
            this.guiB_ConnectTCP.Size = new System.Drawing.Size(120, 23);
            this.guiB_ConnectTCP.TabIndex = 7;
            this.guiB_ConnectTCP.Text = "Connect";
            this.guiB_ConnectTCP.UseVisualStyleBackColor = false;
            this.guiB_ConnectTCP.Click += new System.EventHandler(this.guiB_ConnectTCP_Click);
            // 
            // ConnectionWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(411, 202);
            this.Controls.Add(this.guiTC_ConnectionModes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ConnectionWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Connection";
            this.Load += new System.EventHandler(this.ConnectionWindow_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ConnectionWindow_FormClosed);
            this.guiTC_ConnectionModes.ResumeLayout(false);
            this.guiTP_Serial.ResumeLayout(false);
            this.guiTP_Serial.PerformLayout();
            this.guiTP_USB.ResumeLayout(false);
            this.guiTP_USB.PerformLayout();
            this.guiTP_TCP_IP.ResumeLayout(false);
            this.guiTP_TCP_IP.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl guiTC_ConnectionModes;
        private System.Windows.Forms.TabPage guiTP_Serial;
        private System.Windows.Forms.Label guiL_SerialBaudrate;
        private System.Windows.Forms.Label guiL_SerialPort;
        private System.Windows.Forms.ComboBox guiCB_SerialSelectBaudrate;
        private System.Windows.Forms.Button guiB_SerialConnect;
        private System.Windows.Forms.ComboBox guiCB_SerialSelectPort;
        private System.Windows.Forms.TabPage guiTP_USB;
        private System.Windows.Forms.Label guiL_UsbBaudrate;
        private System.Windows.Forms.Label guiL_UsbDevice;
        private System.Windows.Forms.ComboBox guiCB_UsbSelectBaudrate;
        private System.Windows.Forms.Button guiB_UsbConnect;
        private System.Windows.Forms.ComboBox guiCB_UsbSelectDevice;
        private System.Windows.Forms.TabPage guiTP_TCP_IP;
        private System.Windows.Forms.Button guiB_ConnectTCP;
        private System.Windows.Forms.TextBox guiTB_Port;
        private System.Windows.Forms.TextBox guiTB_IP_Address;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox guiCB_UDP;
        private System.Windows.Forms.Label guiL_Parity;
        private System.Windows.Forms.ComboBox guiCB_SerialSelectParity;
        private System.Windows.Forms.Label guiL_UsbSelectParity;
        private System.Windows.Forms.ComboBox guiCB_UsbSelectParity;
    }
}
