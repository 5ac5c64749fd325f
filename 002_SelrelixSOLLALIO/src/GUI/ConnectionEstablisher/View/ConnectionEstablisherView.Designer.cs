using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Selrelix.SOLLALIO.GUI.ConnectionEstablisher.Controller;
using Selrelix.SOLLALIO.GUI.ConnectionEstablisher.Model;

using Selrelix.SOLLALIO.GUI.View.CommChannels;

/*
 * ####################################################################################################################
 * 
 * GENERAL DESCRIPTION and COMMENTS:
 * 
 * This is the view part for the connection establishment window 
 * 
 * The controller searches in the executing assembly for implementations of the Selrelix.SOLLALIO.GUI.CommChannels.Controller.ICommChannelControler interface. 
 * All found implementations will be instantiated and the drop down item for the channel selection view is filled with the "ChannelName" which is delivered by
 * the instantiated implementation of the ICommChannelControler.
 * 
 * To add a new communication channel selection which is accesible by this view simply implemented the required MVC like structure of the to be added 
 * communication channel provider. 
 * This means that a controller has to implement the ICommChannelControler interface.
 * The channel selection view has to implement the Selrelix.SOLLALIO.GUI.View.CommChannels.IUiOrbCommChannel interface.
 * 
 * ####################################################################################################################
 */

namespace Selrelix.SOLLALIO.GUI.ConnectionEstablisher.View {
    public class ConnectionEstablisherView : Form {
        private readonly IConnectionEstablisherController _controler;
        private readonly IConnectionEstablisherModel _model;


        /// <summary>
        /// Creates the view for the given controller and model.
        /// </summary>
        /// <param name="controler"></param>
        /// <param name="model"></param>
        public ConnectionEstablisherView(IConnectionEstablisherController controler, IConnectionEstablisherModel model) {
            InitializeComponent();
            
            _controler = controler;
            _model = model;
        }

        public void UpdateConnectionInfo(String info, System.Drawing.Color backColor) {
            guiTLSTRP_LB_EstablishedConnectionInfo.BackColor = backColor;
            guiTLSTRP_LB_EstablishedConnectionInfo.Text = info;
        }

        /// <summary>
        /// adds all retrieved Uis of supported communication channels to the drop down box on the view.
        /// This communication channel views can be de called with the _controler.SetChannel("Channel String", CB_Index) method!
        /// 
        /// </summary>
        /// <param name="availableChannelNames"></param>
        public void SetAvailabeleChannelNames(String[] availableChannelNames) {
            gui_CB_ConnectionChannel.Items.Clear();
            gui_CB_ConnectionChannel.Items.AddRange(availableChannelNames);
            gui_CB_ConnectionChannel.SelectedIndex = 0;
        }

        public void SetChannelSpecificControl(IUiOrbCommChannel uiOrbCommChannel) {
            if (splitContainer1.Panel2.Controls.Count > 0 ) {
                splitContainer1.Panel2.Controls.Clear();
            }

            splitContainer1.Panel2.Controls.Add(uiOrbCommChannel.GetUserControl());
        }

        private void gui_BT_Connect_Click(object sender, EventArgs e) {
            _controler.Connect();
        }

        private void gui_CB_ConnectionChannel_SelectedIndexChanged(object sender, EventArgs e) {
            _controler.SetChannel( gui_CB_ConnectionChannel.SelectedItem.ToString(), gui_CB_ConnectionChannel.SelectedIndex);
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.gui_CB_ConnectionChannel = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.gui_BT_Connect = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.guiTLSTRP_LB_EstablishedConnection = new System.Windows.Forms.ToolStripStatusLabel();
            this.guiTLSTRP_LB_EstablishedConnectionInfo = new System.Windows.Forms.ToolStripStatusLabel();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gui_CB_ConnectionChannel
            // 
            this.gui_CB_ConnectionChannel.FormattingEnabled = true;
            this.gui_CB_ConnectionChannel.Location = new System.Drawing.Point(39, 28);
            this.gui_CB_ConnectionChannel.Name = "gui_CB_ConnectionChannel";
            this.gui_CB_ConnectionChannel.Size = new System.Drawing.Size(165, 21);
            this.gui_CB_ConnectionChannel.TabIndex = 0;
            this.gui_CB_ConnectionChannel.SelectedIndexChanged += new System.EventHandler(this.gui_CB_ConnectionChannel_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(36, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(102, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Connection channel";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.splitContainer1.Panel1.Controls.Add(this.gui_BT_Connect);
            this.splitContainer1.Panel1.Controls.Add(this.gui_CB_ConnectionChannel);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Size = new System.Drawing.Size(514, 312);
            this.splitContainer1.SplitterDistance = 64;
            this.splitContainer1.TabIndex = 2;
            // 
            // gui_BT_Connect
            // 
            this.gui_BT_Connect.Location = new System.Drawing.Point(332, 20);
            this.gui_BT_Connect.Name = "gui_BT_Connect";
            this.gui_BT_Connect.Size = new System.Drawing.Size(126, 29);
            this.gui_BT_Connect.TabIndex = 2;
            this.gui_BT_Connect.Text = "connect";
            this.gui_BT_Connect.UseVisualStyleBackColor = true;
            this.gui_BT_Connect.Click += new System.EventHandler(this.gui_BT_Connect_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.guiTLSTRP_LB_EstablishedConnection,
            this.guiTLSTRP_LB_EstablishedConnectionInfo});
            this.statusStrip1.Location = new System.Drawing.Point(0, 290);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(514, 22);
            this.statusStrip1.TabIndex = 3;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // guiTLSTRP_LB_EstablishedConnection
            // 
            this.guiTLSTRP_LB_EstablishedConnection.Name = "guiTLSTRP_LB_EstablishedConnection";
            this.guiTLSTRP_LB_EstablishedConnection.Size = new System.Drawing.Size(132, 17);
            this.guiTLSTRP_LB_EstablishedConnection.Text = "established connection:";
            // 
            // guiTLSTRP_LB_EstablishedConnectionInfo
            // 
            this.guiTLSTRP_LB_EstablishedConnectionInfo.BackColor = System.Drawing.Color.LightGreen;
            this.guiTLSTRP_LB_EstablishedConnectionInfo.Name = "guiTLSTRP_LB_EstablishedConnectionInfo";
            this.guiTLSTRP_LB_EstablishedConnectionInfo.Size = new System.Drawing.Size(100, 17);
            this.guiTLSTRP_LB_EstablishedConnectionInfo.Text = "Default Lable.Text";
            // 
            // ConnectionEstablisherView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(514, 312);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.splitContainer1);
            this.Name = "ConnectionEstablisherView";
            this.ShowIcon = false;
            this.Text = "Connection";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ComboBox gui_CB_ConnectionChannel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Button gui_BT_Connect;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel guiTLSTRP_LB_EstablishedConnection;
        private System.Windows.Forms.ToolStripStatusLabel guiTLSTRP_LB_EstablishedConnectionInfo;
    }
}
