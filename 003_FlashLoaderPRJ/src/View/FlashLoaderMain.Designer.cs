namespace FlashLoader_PRJ.View
{
	partial class FlashLoaderMain
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FlashLoaderMain));
			this.guiTSC_MainContainer = new System.Windows.Forms.ToolStripContainer();
			this.guiSS_StatusStrip = new System.Windows.Forms.StatusStrip();
			this.guiTSL_DeviceInfo = new System.Windows.Forms.ToolStripStatusLabel();
			this.guiTSL_Mode = new System.Windows.Forms.ToolStripStatusLabel();
			this.guiTSL_ConnectionInfo = new System.Windows.Forms.ToolStripStatusLabel();
			this.guiLB_Messages = new FlashLoader_PRJ.Util.EventMonitor.EventMonitorListBox();
			this.guiPB_MainProgress = new System.Windows.Forms.ProgressBar();
			this.guiP_FlashMode = new System.Windows.Forms.Panel();
			this.guiB_WriteApplicationExtFlash = new System.Windows.Forms.Button();
			this.guiL_ApplicationInformation = new System.Windows.Forms.Label();
			this.guiB_StartApplication = new System.Windows.Forms.Button();
			this.guiB_EraseApplication = new System.Windows.Forms.Button();
			this.guiB_WriteApplication = new System.Windows.Forms.Button();
			this.guiL_DeviceId = new System.Windows.Forms.Label();
			this.guiP_CancelMode = new System.Windows.Forms.Panel();
			this.guiB_Cancel = new System.Windows.Forms.Button();
			this.guiP_SystemMode = new System.Windows.Forms.Panel();
			this.guiB_StartBootLoader = new System.Windows.Forms.Button();
			this.guiTS_Connection = new System.Windows.Forms.ToolStrip();
			this.guiTSB_OpenConnection = new System.Windows.Forms.ToolStripButton();
			this.guiTSSB_SettingsMenu = new System.Windows.Forms.ToolStripSplitButton();
			this.guiTSMI_Timeout = new System.Windows.Forms.ToolStripMenuItem();
			this.guiTSTB_Timeout = new System.Windows.Forms.ToolStripTextBox();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.guiTSMI_CommSync = new System.Windows.Forms.ToolStripMenuItem();
			this.guiTSTB_CommSync = new System.Windows.Forms.ToolStripTextBox();
			this.guiTSMI_CommLatency = new System.Windows.Forms.ToolStripMenuItem();
			this.guiTSTB_CommLatency = new System.Windows.Forms.ToolStripTextBox();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.guiTSTB_Address = new System.Windows.Forms.ToolStripTextBox();
			this.guiTSTB_LocationPrefix = new System.Windows.Forms.ToolStripTextBox();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.guiTSB_DetectDevice = new System.Windows.Forms.ToolStripButton();
			this.guiTSB_ForceFlash = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.guiTSB_DeviceTypes = new System.Windows.Forms.ToolStripButton();
			this.guiTSB_DeviceId = new System.Windows.Forms.ToolStripButton();
			this.guiIL_MainformImages = new System.Windows.Forms.ImageList(this.components);
			this.guiTSC_MainContainer.BottomToolStripPanel.SuspendLayout();
			this.guiTSC_MainContainer.ContentPanel.SuspendLayout();
			this.guiTSC_MainContainer.TopToolStripPanel.SuspendLayout();
			this.guiTSC_MainContainer.SuspendLayout();
			this.guiSS_StatusStrip.SuspendLayout();
			this.guiP_FlashMode.SuspendLayout();
			this.guiP_CancelMode.SuspendLayout();
			this.guiP_SystemMode.SuspendLayout();
			this.guiTS_Connection.SuspendLayout();
			this.SuspendLayout();
			// 
			// guiTSC_MainContainer
			// 
			// 
			// guiTSC_MainContainer.BottomToolStripPanel
			// 
			this.guiTSC_MainContainer.BottomToolStripPanel.Controls.Add(this.guiSS_StatusStrip);
			// 
			// guiTSC_MainContainer.ContentPanel
			// 
			this.guiTSC_MainContainer.ContentPanel.Controls.Add(this.guiLB_Messages);
			this.guiTSC_MainContainer.ContentPanel.Controls.Add(this.guiPB_MainProgress);
			this.guiTSC_MainContainer.ContentPanel.Controls.Add(this.guiP_FlashMode);
			this.guiTSC_MainContainer.ContentPanel.Controls.Add(this.guiP_CancelMode);
			this.guiTSC_MainContainer.ContentPanel.Controls.Add(this.guiP_SystemMode);
			this.guiTSC_MainContainer.ContentPanel.Margin = new System.Windows.Forms.Padding(2);
			this.guiTSC_MainContainer.ContentPanel.Size = new System.Drawing.Size(609, 245);
			this.guiTSC_MainContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.guiTSC_MainContainer.LeftToolStripPanelVisible = false;
			this.guiTSC_MainContainer.Location = new System.Drawing.Point(0, 0);
			this.guiTSC_MainContainer.Margin = new System.Windows.Forms.Padding(2);
			this.guiTSC_MainContainer.Name = "guiTSC_MainContainer";
			this.guiTSC_MainContainer.RightToolStripPanelVisible = false;
			this.guiTSC_MainContainer.Size = new System.Drawing.Size(609, 292);
			this.guiTSC_MainContainer.TabIndex = 2;
			this.guiTSC_MainContainer.Text = "toolStripContainer1";
			// 
			// guiTSC_MainContainer.TopToolStripPanel
			// 
			this.guiTSC_MainContainer.TopToolStripPanel.Controls.Add(this.guiTS_Connection);
			this.guiTSC_MainContainer.TopToolStripPanel.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			// 
			// guiSS_StatusStrip
			// 
			this.guiSS_StatusStrip.Dock = System.Windows.Forms.DockStyle.None;
			this.guiSS_StatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.guiTSL_DeviceInfo,
			this.guiTSL_Mode,
			this.guiTSL_ConnectionInfo});
			this.guiSS_StatusStrip.Location = new System.Drawing.Point(0, 0);
			this.guiSS_StatusStrip.Name = "guiSS_StatusStrip";
			this.guiSS_StatusStrip.Size = new System.Drawing.Size(609, 22);
			this.guiSS_StatusStrip.SizingGrip = false;
			this.guiSS_StatusStrip.TabIndex = 1;
			this.guiSS_StatusStrip.Text = "statusStrip1";
			// 
			// guiTSL_DeviceInfo
			// 
			this.guiTSL_DeviceInfo.AutoSize = false;
			this.guiTSL_DeviceInfo.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.guiTSL_DeviceInfo.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.guiTSL_DeviceInfo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.guiTSL_DeviceInfo.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.guiTSL_DeviceInfo.Name = "guiTSL_DeviceInfo";
			this.guiTSL_DeviceInfo.Size = new System.Drawing.Size(250, 17);
			this.guiTSL_DeviceInfo.Text = "device";
			// 
			// guiTSL_Mode
			// 
			this.guiTSL_Mode.AutoSize = false;
			this.guiTSL_Mode.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.guiTSL_Mode.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.guiTSL_Mode.Name = "guiTSL_Mode";
			this.guiTSL_Mode.Size = new System.Drawing.Size(150, 17);
			this.guiTSL_Mode.Text = "mode";
			// 
			// guiTSL_ConnectionInfo
			// 
			this.guiTSL_ConnectionInfo.AutoSize = false;
			this.guiTSL_ConnectionInfo.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.guiTSL_ConnectionInfo.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.guiTSL_ConnectionInfo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.guiTSL_ConnectionInfo.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.guiTSL_ConnectionInfo.Name = "guiTSL_ConnectionInfo";
			this.guiTSL_ConnectionInfo.Size = new System.Drawing.Size(210, 17);
			this.guiTSL_ConnectionInfo.Text = "connection";
			// 
			// guiLB_Messages
			// 
			this.guiLB_Messages.EventNumber = 20;
			this.guiLB_Messages.FormattingEnabled = true;
			this.guiLB_Messages.Location = new System.Drawing.Point(18, 137);
			this.guiLB_Messages.Name = "guiLB_Messages";
			this.guiLB_Messages.Size = new System.Drawing.Size(571, 95);
			this.guiLB_Messages.TabIndex = 11;
			// 
			// guiPB_MainProgress
			// 
			this.guiPB_MainProgress.Location = new System.Drawing.Point(18, 102);
			this.guiPB_MainProgress.Name = "guiPB_MainProgress";
			this.guiPB_MainProgress.Size = new System.Drawing.Size(571, 29);
			this.guiPB_MainProgress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.guiPB_MainProgress.TabIndex = 1;
			// 
			// guiP_FlashMode
			// 
			this.guiP_FlashMode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.guiP_FlashMode.Controls.Add(this.guiB_WriteApplicationExtFlash);
			this.guiP_FlashMode.Controls.Add(this.guiL_ApplicationInformation);
			this.guiP_FlashMode.Controls.Add(this.guiB_StartApplication);
			this.guiP_FlashMode.Controls.Add(this.guiB_EraseApplication);
			this.guiP_FlashMode.Controls.Add(this.guiB_WriteApplication);
			this.guiP_FlashMode.Controls.Add(this.guiL_DeviceId);
			this.guiP_FlashMode.Location = new System.Drawing.Point(18, 10);
			this.guiP_FlashMode.Name = "guiP_FlashMode";
			this.guiP_FlashMode.Size = new System.Drawing.Size(571, 86);
			this.guiP_FlashMode.TabIndex = 7;
			// 
			// guiB_WriteApplicationExtFlash
			// 
			this.guiB_WriteApplicationExtFlash.Image = ((System.Drawing.Image)(resources.GetObject("guiB_WriteApplicationExtFlash.Image")));
			this.guiB_WriteApplicationExtFlash.Location = new System.Drawing.Point(256, 7);
			this.guiB_WriteApplicationExtFlash.Name = "guiB_WriteApplicationExtFlash";
			this.guiB_WriteApplicationExtFlash.Size = new System.Drawing.Size(110, 68);
			this.guiB_WriteApplicationExtFlash.TabIndex = 7;
			this.guiB_WriteApplicationExtFlash.Text = "&Restore Application from backup";
			this.guiB_WriteApplicationExtFlash.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.guiB_WriteApplicationExtFlash.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.guiB_WriteApplicationExtFlash.UseVisualStyleBackColor = true;
			this.guiB_WriteApplicationExtFlash.Click += new System.EventHandler(this.guiB_WriteApplicationExtFlash_Click);
			// 
			// guiL_ApplicationInformation
			// 
			this.guiL_ApplicationInformation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.guiL_ApplicationInformation.AutoEllipsis = true;
			this.guiL_ApplicationInformation.Location = new System.Drawing.Point(374, 38);
			this.guiL_ApplicationInformation.Name = "guiL_ApplicationInformation";
			this.guiL_ApplicationInformation.Size = new System.Drawing.Size(182, 20);
			this.guiL_ApplicationInformation.TabIndex = 6;
			this.guiL_ApplicationInformation.Text = "Application:";
			// 
			// guiB_StartApplication
			// 
			this.guiB_StartApplication.Image = ((System.Drawing.Image)(resources.GetObject("guiB_StartApplication.Image")));
			this.guiB_StartApplication.Location = new System.Drawing.Point(374, 7);
			this.guiB_StartApplication.Name = "guiB_StartApplication";
			this.guiB_StartApplication.Size = new System.Drawing.Size(185, 28);
			this.guiB_StartApplication.TabIndex = 5;
			this.guiB_StartApplication.Text = "Start &Application";
			this.guiB_StartApplication.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.guiB_StartApplication.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.guiB_StartApplication.UseVisualStyleBackColor = true;
			this.guiB_StartApplication.Click += new System.EventHandler(this.guiB_StartApplication_Click);
			// 
			// guiB_EraseApplication
			// 
			this.guiB_EraseApplication.Image = ((System.Drawing.Image)(resources.GetObject("guiB_EraseApplication.Image")));
			this.guiB_EraseApplication.Location = new System.Drawing.Point(10, 7);
			this.guiB_EraseApplication.Name = "guiB_EraseApplication";
			this.guiB_EraseApplication.Size = new System.Drawing.Size(115, 70);
			this.guiB_EraseApplication.TabIndex = 0;
			this.guiB_EraseApplication.Text = "&Erase Application";
			this.guiB_EraseApplication.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.guiB_EraseApplication.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.guiB_EraseApplication.UseVisualStyleBackColor = true;
			this.guiB_EraseApplication.Click += new System.EventHandler(this.guiB_EraseApplication_Click);
			// 
			// guiB_WriteApplication
			// 
			this.guiB_WriteApplication.ForeColor = System.Drawing.SystemColors.ControlText;
			this.guiB_WriteApplication.Image = ((System.Drawing.Image)(resources.GetObject("guiB_WriteApplication.Image")));
			this.guiB_WriteApplication.Location = new System.Drawing.Point(131, 7);
			this.guiB_WriteApplication.Name = "guiB_WriteApplication";
			this.guiB_WriteApplication.Size = new System.Drawing.Size(120, 70);
			this.guiB_WriteApplication.TabIndex = 0;
			this.guiB_WriteApplication.Text = "&Write Application from disk";
			this.guiB_WriteApplication.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.guiB_WriteApplication.UseVisualStyleBackColor = true;
			this.guiB_WriteApplication.Click += new System.EventHandler(this.guiB_WriteApplication_Click);
			// 
			// guiL_DeviceId
			// 
			this.guiL_DeviceId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.guiL_DeviceId.AutoEllipsis = true;
			this.guiL_DeviceId.Location = new System.Drawing.Point(374, 60);
			this.guiL_DeviceId.Name = "guiL_DeviceId";
			this.guiL_DeviceId.Size = new System.Drawing.Size(182, 17);
			this.guiL_DeviceId.TabIndex = 6;
			this.guiL_DeviceId.Text = "Device Id:";
			this.guiL_DeviceId.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// guiP_CancelMode
			// 
			this.guiP_CancelMode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.guiP_CancelMode.Controls.Add(this.guiB_Cancel);
			this.guiP_CancelMode.Location = new System.Drawing.Point(18, 10);
			this.guiP_CancelMode.Name = "guiP_CancelMode";
			this.guiP_CancelMode.Size = new System.Drawing.Size(571, 86);
			this.guiP_CancelMode.TabIndex = 10;
			// 
			// guiB_Cancel
			// 
			this.guiB_Cancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.guiB_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("guiB_Cancel.Image")));
			this.guiB_Cancel.Location = new System.Drawing.Point(374, 53);
			this.guiB_Cancel.Name = "guiB_Cancel";
			this.guiB_Cancel.Size = new System.Drawing.Size(190, 28);
			this.guiB_Cancel.TabIndex = 0;
			this.guiB_Cancel.Text = " Cancel";
			this.guiB_Cancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.guiB_Cancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.guiB_Cancel.UseVisualStyleBackColor = true;
			this.guiB_Cancel.Click += new System.EventHandler(this.guiB_Cancel_Click);
			// 
			// guiP_SystemMode
			// 
			this.guiP_SystemMode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.guiP_SystemMode.Controls.Add(this.guiB_StartBootLoader);
			this.guiP_SystemMode.Location = new System.Drawing.Point(18, 10);
			this.guiP_SystemMode.Name = "guiP_SystemMode";
			this.guiP_SystemMode.Size = new System.Drawing.Size(571, 86);
			this.guiP_SystemMode.TabIndex = 9;
			// 
			// guiB_StartBootLoader
			// 
			this.guiB_StartBootLoader.Image = ((System.Drawing.Image)(resources.GetObject("guiB_StartBootLoader.Image")));
			this.guiB_StartBootLoader.Location = new System.Drawing.Point(10, 7);
			this.guiB_StartBootLoader.Name = "guiB_StartBootLoader";
			this.guiB_StartBootLoader.Size = new System.Drawing.Size(130, 70);
			this.guiB_StartBootLoader.TabIndex = 8;
			this.guiB_StartBootLoader.Text = "Start &BootLoader";
			this.guiB_StartBootLoader.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.guiB_StartBootLoader.UseVisualStyleBackColor = true;
			this.guiB_StartBootLoader.Click += new System.EventHandler(this.guiB_StartBootLoader_Click);
			// 
			// guiTS_Connection
			// 
			this.guiTS_Connection.Dock = System.Windows.Forms.DockStyle.None;
			this.guiTS_Connection.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.guiTSB_OpenConnection,
			this.guiTSSB_SettingsMenu,
			this.toolStripSeparator1,
			this.guiTSTB_Address,
			this.guiTSTB_LocationPrefix,
			this.toolStripSeparator4,
			this.guiTSB_DetectDevice,
			this.guiTSB_ForceFlash,
			this.toolStripSeparator2,
			this.guiTSB_DeviceTypes,
			this.guiTSB_DeviceId});
			this.guiTS_Connection.Location = new System.Drawing.Point(3, 0);
			this.guiTS_Connection.Name = "guiTS_Connection";
			this.guiTS_Connection.Size = new System.Drawing.Size(311, 25);
			this.guiTS_Connection.TabIndex = 0;
			// 
			// guiTSB_OpenConnection
			// 
			this.guiTSB_OpenConnection.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.guiTSB_OpenConnection.Image = ((System.Drawing.Image)(resources.GetObject("guiTSB_OpenConnection.Image")));
			this.guiTSB_OpenConnection.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.guiTSB_OpenConnection.Name = "guiTSB_OpenConnection";
			this.guiTSB_OpenConnection.Size = new System.Drawing.Size(23, 22);
			this.guiTSB_OpenConnection.Text = "Open Connection";
			this.guiTSB_OpenConnection.Click += new System.EventHandler(this.guiTSB_OpenConnection_Click);
			// 
			// guiTSSB_SettingsMenu
			// 
			this.guiTSSB_SettingsMenu.BackColor = System.Drawing.Color.WhiteSmoke;
			this.guiTSSB_SettingsMenu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.guiTSSB_SettingsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.guiTSMI_Timeout,
			this.guiTSTB_Timeout,
			this.toolStripSeparator5,
			this.toolStripSeparator3,
			this.guiTSMI_CommSync,
			this.guiTSTB_CommSync,
			this.guiTSMI_CommLatency,
			this.guiTSTB_CommLatency});
			this.guiTSSB_SettingsMenu.Enabled = false;
			this.guiTSSB_SettingsMenu.Image = ((System.Drawing.Image)(resources.GetObject("guiTSSB_SettingsMenu.Image")));
			this.guiTSSB_SettingsMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.guiTSSB_SettingsMenu.Name = "guiTSSB_SettingsMenu";
			this.guiTSSB_SettingsMenu.Size = new System.Drawing.Size(32, 22);
			this.guiTSSB_SettingsMenu.Text = "Settings";
			this.guiTSSB_SettingsMenu.ToolTipText = "Comm. Settings";
			this.guiTSSB_SettingsMenu.ButtonClick += new System.EventHandler(this.guiTSSB_SettingsMenu_ButtonClick);
			this.guiTSSB_SettingsMenu.DropDownClosed += new System.EventHandler(this.guiTSSB_SettingsMenu_DropDownClosed);
			this.guiTSSB_SettingsMenu.DropDownOpening += new System.EventHandler(this.guiTSSB_SettingsMenu_DropDownOpening);
			// 
			// guiTSMI_Timeout
			// 
			this.guiTSMI_Timeout.Enabled = false;
			this.guiTSMI_Timeout.Name = "guiTSMI_Timeout";
			this.guiTSMI_Timeout.Size = new System.Drawing.Size(214, 22);
			this.guiTSMI_Timeout.Text = "Timeout [ms]:";
			// 
			// guiTSTB_Timeout
			// 
			this.guiTSTB_Timeout.BackColor = System.Drawing.Color.WhiteSmoke;
			this.guiTSTB_Timeout.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.guiTSTB_Timeout.Name = "guiTSTB_Timeout";
			this.guiTSTB_Timeout.Size = new System.Drawing.Size(100, 23);
			this.guiTSTB_Timeout.Leave += new System.EventHandler(this.guiTSTB_Timeout_Validated);
			this.guiTSTB_Timeout.KeyDown += new System.Windows.Forms.KeyEventHandler(this.guiTSTB_Timeout_KeyDown);
			this.guiTSTB_Timeout.Validated += new System.EventHandler(this.guiTSTB_Timeout_Validated);
			this.guiTSTB_Timeout.VisibleChanged += new System.EventHandler(this.guiTSTB_Timeout_Validated);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(211, 6);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(211, 6);
			// 
			// guiTSMI_CommSync
			// 
			this.guiTSMI_CommSync.Enabled = false;
			this.guiTSMI_CommSync.Name = "guiTSMI_CommSync";
			this.guiTSMI_CommSync.Size = new System.Drawing.Size(214, 22);
			this.guiTSMI_CommSync.Text = "Comm Synchronization:";
			// 
			// guiTSTB_CommSync
			// 
			this.guiTSTB_CommSync.BackColor = System.Drawing.Color.WhiteSmoke;
			this.guiTSTB_CommSync.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.guiTSTB_CommSync.Name = "guiTSTB_CommSync";
			this.guiTSTB_CommSync.Size = new System.Drawing.Size(100, 23);
			this.guiTSTB_CommSync.KeyDown += new System.Windows.Forms.KeyEventHandler(this.guiTSTB_CommSync_KeyDown);
			this.guiTSTB_CommSync.Validated += new System.EventHandler(this.guiTSTB_CommSync_Validated);
			this.guiTSTB_CommSync.VisibleChanged += new System.EventHandler(this.guiTSTB_CommSync_Validated);
			// 
			// guiTSMI_CommLatency
			// 
			this.guiTSMI_CommLatency.Enabled = false;
			this.guiTSMI_CommLatency.Name = "guiTSMI_CommLatency";
			this.guiTSMI_CommLatency.Size = new System.Drawing.Size(214, 22);
			this.guiTSMI_CommLatency.Text = "Comm Latency Time [ms]:";
			// 
			// guiTSTB_CommLatency
			// 
			this.guiTSTB_CommLatency.BackColor = System.Drawing.Color.WhiteSmoke;
			this.guiTSTB_CommLatency.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.guiTSTB_CommLatency.Name = "guiTSTB_CommLatency";
			this.guiTSTB_CommLatency.Size = new System.Drawing.Size(100, 23);
			this.guiTSTB_CommLatency.KeyDown += new System.Windows.Forms.KeyEventHandler(this.guiTSTB_CommLatency_KeyDown);
			this.guiTSTB_CommLatency.Validated += new System.EventHandler(this.guiTSTB_CommLatency_Validated);
			this.guiTSTB_CommLatency.VisibleChanged += new System.EventHandler(this.guiTSTB_CommLatency_Validated);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// guiTSTB_Address
			// 
			this.guiTSTB_Address.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.guiTSTB_Address.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.guiTSTB_Address.Name = "guiTSTB_Address";
			this.guiTSTB_Address.Size = new System.Drawing.Size(80, 25);
			this.guiTSTB_Address.Text = "0xFFFFFFFF";
			this.guiTSTB_Address.ToolTipText = "Remote Address";
			this.guiTSTB_Address.TextChanged += new System.EventHandler(this.guiTSTB_Address_TextChanged);
			// 
			// guiTSTB_LocationPrefix
			// 
			this.guiTSTB_LocationPrefix.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.guiTSTB_LocationPrefix.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.guiTSTB_LocationPrefix.Name = "guiTSTB_LocationPrefix";
			this.guiTSTB_LocationPrefix.Size = new System.Drawing.Size(50, 25);
			this.guiTSTB_LocationPrefix.TextBox.MinimumSize = new System.Drawing.Size(40, 0);
			this.guiTSTB_LocationPrefix.ToolTipText = "Location Prefix";
			this.guiTSTB_LocationPrefix.TextChanged += new System.EventHandler(this.guiTSTB_LocationPrefix_TextChanged);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
			// 
			// guiTSB_DetectDevice
			// 
			this.guiTSB_DetectDevice.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.guiTSB_DetectDevice.Image = ((System.Drawing.Image)(resources.GetObject("guiTSB_DetectDevice.Image")));
			this.guiTSB_DetectDevice.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.guiTSB_DetectDevice.Name = "guiTSB_DetectDevice";
			this.guiTSB_DetectDevice.Size = new System.Drawing.Size(23, 22);
			this.guiTSB_DetectDevice.Text = "Detect Device";
			this.guiTSB_DetectDevice.Click += new System.EventHandler(this.guiTSB_DetectDevice_Click);
			// 
			// guiTSB_ForceFlash
			// 
			this.guiTSB_ForceFlash.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.guiTSB_ForceFlash.Image = ((System.Drawing.Image)(resources.GetObject("guiTSB_ForceFlash.Image")));
			this.guiTSB_ForceFlash.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.guiTSB_ForceFlash.Name = "guiTSB_ForceFlash";
			this.guiTSB_ForceFlash.Size = new System.Drawing.Size(23, 22);
			this.guiTSB_ForceFlash.Text = "Force Flash";
			this.guiTSB_ForceFlash.ToolTipText = "Force BootLoader";
			this.guiTSB_ForceFlash.Click += new System.EventHandler(this.guiTSB_ForceFlash_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// guiTSB_DeviceTypes
			// 
			this.guiTSB_DeviceTypes.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.guiTSB_DeviceTypes.Image = ((System.Drawing.Image)(resources.GetObject("guiTSB_DeviceTypes.Image")));
			this.guiTSB_DeviceTypes.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.guiTSB_DeviceTypes.Name = "guiTSB_DeviceTypes";
			this.guiTSB_DeviceTypes.Size = new System.Drawing.Size(23, 22);
			this.guiTSB_DeviceTypes.Text = "Device Types";
			this.guiTSB_DeviceTypes.Click += new System.EventHandler(this.guiTSB_DeviceTypes_Click);
			// 
			// guiTSB_DeviceId
			// 
			this.guiTSB_DeviceId.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.guiTSB_DeviceId.Image = ((System.Drawing.Image)(resources.GetObject("guiTSB_DeviceId.Image")));
			this.guiTSB_DeviceId.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.guiTSB_DeviceId.Name = "guiTSB_DeviceId";
			this.guiTSB_DeviceId.Size = new System.Drawing.Size(23, 22);
			this.guiTSB_DeviceId.Text = "Device Id";
			this.guiTSB_DeviceId.Click += new System.EventHandler(this.guiTSB_DeviceId_Click);
			// 
			// guiIL_MainformImages
			// 
			this.guiIL_MainformImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("guiIL_MainformImages.ImageStream")));
			this.guiIL_MainformImages.TransparentColor = System.Drawing.Color.Transparent;
			this.guiIL_MainformImages.Images.SetKeyName(0, "Connection.ico");
			this.guiIL_MainformImages.Images.SetKeyName(1, "noConnection.ico");
			this.guiIL_MainformImages.Images.SetKeyName(2, "ConnectionOK.ico");
			this.guiIL_MainformImages.Images.SetKeyName(3, "ConnectionWarning.ico");
			this.guiIL_MainformImages.Images.SetKeyName(4, "ConnectionError.ico");
			// 
			// FlashLoaderMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(609, 292);
			this.Controls.Add(this.guiTSC_MainContainer);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(2);
			this.MaximizeBox = false;
			this.Name = "FlashLoaderMain";
			this.Text = "Flash Loader";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.guiTSC_MainContainer.BottomToolStripPanel.ResumeLayout(false);
			this.guiTSC_MainContainer.BottomToolStripPanel.PerformLayout();
			this.guiTSC_MainContainer.ContentPanel.ResumeLayout(false);
			this.guiTSC_MainContainer.TopToolStripPanel.ResumeLayout(false);
			this.guiTSC_MainContainer.TopToolStripPanel.PerformLayout();
			this.guiTSC_MainContainer.ResumeLayout(false);
			this.guiTSC_MainContainer.PerformLayout();
			this.guiSS_StatusStrip.ResumeLayout(false);
			this.guiSS_StatusStrip.PerformLayout();
			this.guiP_FlashMode.ResumeLayout(false);
			this.guiP_CancelMode.ResumeLayout(false);
			this.guiP_SystemMode.ResumeLayout(false);
			this.guiTS_Connection.ResumeLayout(false);
			this.guiTS_Connection.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.ToolStripContainer guiTSC_MainContainer;
		private System.Windows.Forms.StatusStrip guiSS_StatusStrip;
		private System.Windows.Forms.ToolStripStatusLabel guiTSL_ConnectionInfo;
		private System.Windows.Forms.ToolStripStatusLabel guiTSL_Mode;
		private System.Windows.Forms.ImageList guiIL_MainformImages;
		private System.Windows.Forms.Button guiB_WriteApplication;
		private System.Windows.Forms.Button guiB_EraseApplication;
		private System.Windows.Forms.ProgressBar guiPB_MainProgress;
		private System.Windows.Forms.Button guiB_StartApplication;
		private System.Windows.Forms.Button guiB_StartBootLoader;
		private System.Windows.Forms.Panel guiP_FlashMode;
		private System.Windows.Forms.ToolStrip guiTS_Connection;
		private System.Windows.Forms.ToolStripButton guiTSB_OpenConnection;
		private System.Windows.Forms.ToolStripButton guiTSB_DetectDevice;
		private System.Windows.Forms.ToolStripButton guiTSB_ForceFlash;
		private System.Windows.Forms.ToolStripButton guiTSB_DeviceId;
		private System.Windows.Forms.Label guiL_DeviceId;
		private System.Windows.Forms.ToolStripStatusLabel guiTSL_DeviceInfo;
		private System.Windows.Forms.Label guiL_ApplicationInformation;
		private System.Windows.Forms.Panel guiP_SystemMode;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripTextBox guiTSTB_Address;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripTextBox guiTSTB_LocationPrefix;
		private System.Windows.Forms.ToolStripButton guiTSB_DeviceTypes;
		private System.Windows.Forms.Panel guiP_CancelMode;
		private System.Windows.Forms.Button guiB_Cancel;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private FlashLoader_PRJ.Util.EventMonitor.EventMonitorListBox guiLB_Messages;
		private System.Windows.Forms.ToolStripSplitButton guiTSSB_SettingsMenu;
		private System.Windows.Forms.ToolStripMenuItem guiTSMI_Timeout;
		private System.Windows.Forms.ToolStripTextBox guiTSTB_Timeout;
		private System.Windows.Forms.ToolStripMenuItem guiTSMI_CommLatency;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem guiTSMI_CommSync;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripTextBox guiTSTB_CommSync;
		private System.Windows.Forms.ToolStripTextBox guiTSTB_CommLatency;
		private System.Windows.Forms.Button guiB_WriteApplicationExtFlash;
	}
}
