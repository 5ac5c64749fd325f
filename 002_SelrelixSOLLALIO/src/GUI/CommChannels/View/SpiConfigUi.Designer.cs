namespace Selrelix.SOLLALIO.GUI.CommChannels.View
{
  partial class SpiConfigUi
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

    #region Vom Komponenten-Designer generierter Code

    /// <summary> 
    /// Erforderliche Methode für die Designerunterstützung.
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
      this.button2 = new System.Windows.Forms.Button();
      this.guiCHKBX_ERROR_ActiveLow = new System.Windows.Forms.CheckBox();
      this.guiCHKBX_Busy_ActiveLow = new System.Windows.Forms.CheckBox();
      this.guiCHKBX_RESET_ActiveLow = new System.Windows.Forms.CheckBox();
      this.guiCHKBX_CS_ActiveLow = new System.Windows.Forms.CheckBox();
      this.guiCB_SpiSlaveResetPortViperBoard = new System.Windows.Forms.ComboBox();
      this.guiCB_SpiSlaveCSPortViperBoard = new System.Windows.Forms.ComboBox();
      this.guiCB_SpiSlaveErrorPortViperBoard = new System.Windows.Forms.ComboBox();
      this.guiCB_SpiSlaveBusyPortViperBoard = new System.Windows.Forms.ComboBox();
      this.guiCB_SpiSlaveErrorPinViperBoard = new System.Windows.Forms.ComboBox();
      this.guiCB_SpiSlaveBusyPinViperBoard = new System.Windows.Forms.ComboBox();
      this.label9 = new System.Windows.Forms.Label();
      this.guiCB_SpiSlaveResetPinViperBoard = new System.Windows.Forms.ComboBox();
      this.guiCB_SpiSlaveCSPinViperBoard = new System.Windows.Forms.ComboBox();
      this.label10 = new System.Windows.Forms.Label();
      this.label7 = new System.Windows.Forms.Label();
      this.label6 = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.label8 = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.guiCB_SpiHWSelection = new System.Windows.Forms.ComboBox();
      this.guiCB_SpiFrequencyViperBoard = new System.Windows.Forms.ComboBox();
      this.guiCB_SpiModeViperBoard = new System.Windows.Forms.ComboBox();
      this.label2 = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // button2
      // 
      this.button2.Location = new System.Drawing.Point(0, 0);
      this.button2.Name = "button2";
      this.button2.Size = new System.Drawing.Size(75, 23);
      this.button2.TabIndex = 0;
      this.button2.Text = "button2";
      this.button2.UseVisualStyleBackColor = true;
      // 
      // guiCHKBX_ERROR_ActiveLow
      // 
      this.guiCHKBX_ERROR_ActiveLow.AutoSize = true;
      this.guiCHKBX_ERROR_ActiveLow.Location = new System.Drawing.Point(302, 210);
      this.guiCHKBX_ERROR_ActiveLow.Name = "guiCHKBX_ERROR_ActiveLow";
      this.guiCHKBX_ERROR_ActiveLow.Size = new System.Drawing.Size(83, 17);
      this.guiCHKBX_ERROR_ActiveLow.TabIndex = 33;
      this.guiCHKBX_ERROR_ActiveLow.Text = "active LOW";
      this.guiCHKBX_ERROR_ActiveLow.UseVisualStyleBackColor = true;
      // 
      // guiCHKBX_Busy_ActiveLow
      // 
      this.guiCHKBX_Busy_ActiveLow.AutoSize = true;
      this.guiCHKBX_Busy_ActiveLow.Location = new System.Drawing.Point(302, 156);
      this.guiCHKBX_Busy_ActiveLow.Name = "guiCHKBX_Busy_ActiveLow";
      this.guiCHKBX_Busy_ActiveLow.Size = new System.Drawing.Size(83, 17);
      this.guiCHKBX_Busy_ActiveLow.TabIndex = 32;
      this.guiCHKBX_Busy_ActiveLow.Text = "active LOW";
      this.guiCHKBX_Busy_ActiveLow.UseVisualStyleBackColor = true;
      // 
      // guiCHKBX_RESET_ActiveLow
      // 
      this.guiCHKBX_RESET_ActiveLow.AutoSize = true;
      this.guiCHKBX_RESET_ActiveLow.Location = new System.Drawing.Point(302, 98);
      this.guiCHKBX_RESET_ActiveLow.Name = "guiCHKBX_RESET_ActiveLow";
      this.guiCHKBX_RESET_ActiveLow.Size = new System.Drawing.Size(83, 17);
      this.guiCHKBX_RESET_ActiveLow.TabIndex = 31;
      this.guiCHKBX_RESET_ActiveLow.Text = "active LOW";
      this.guiCHKBX_RESET_ActiveLow.UseVisualStyleBackColor = true;
      // 
      // guiCHKBX_CS_ActiveLow
      // 
      this.guiCHKBX_CS_ActiveLow.AutoSize = true;
      this.guiCHKBX_CS_ActiveLow.Location = new System.Drawing.Point(302, 45);
      this.guiCHKBX_CS_ActiveLow.Name = "guiCHKBX_CS_ActiveLow";
      this.guiCHKBX_CS_ActiveLow.Size = new System.Drawing.Size(83, 17);
      this.guiCHKBX_CS_ActiveLow.TabIndex = 30;
      this.guiCHKBX_CS_ActiveLow.Text = "active LOW";
      this.guiCHKBX_CS_ActiveLow.UseVisualStyleBackColor = true;
      // 
      // guiCB_SpiSlaveResetPortViperBoard
      // 
      this.guiCB_SpiSlaveResetPortViperBoard.FormattingEnabled = true;
      this.guiCB_SpiSlaveResetPortViperBoard.Location = new System.Drawing.Point(391, 77);
      this.guiCB_SpiSlaveResetPortViperBoard.Name = "guiCB_SpiSlaveResetPortViperBoard";
      this.guiCB_SpiSlaveResetPortViperBoard.Size = new System.Drawing.Size(121, 21);
      this.guiCB_SpiSlaveResetPortViperBoard.TabIndex = 29;
      // 
      // guiCB_SpiSlaveCSPortViperBoard
      // 
      this.guiCB_SpiSlaveCSPortViperBoard.FormattingEnabled = true;
      this.guiCB_SpiSlaveCSPortViperBoard.Location = new System.Drawing.Point(391, 24);
      this.guiCB_SpiSlaveCSPortViperBoard.Name = "guiCB_SpiSlaveCSPortViperBoard";
      this.guiCB_SpiSlaveCSPortViperBoard.Size = new System.Drawing.Size(121, 21);
      this.guiCB_SpiSlaveCSPortViperBoard.TabIndex = 28;
      // 
      // guiCB_SpiSlaveErrorPortViperBoard
      // 
      this.guiCB_SpiSlaveErrorPortViperBoard.FormattingEnabled = true;
      this.guiCB_SpiSlaveErrorPortViperBoard.Location = new System.Drawing.Point(391, 189);
      this.guiCB_SpiSlaveErrorPortViperBoard.Name = "guiCB_SpiSlaveErrorPortViperBoard";
      this.guiCB_SpiSlaveErrorPortViperBoard.Size = new System.Drawing.Size(121, 21);
      this.guiCB_SpiSlaveErrorPortViperBoard.TabIndex = 27;
      // 
      // guiCB_SpiSlaveBusyPortViperBoard
      // 
      this.guiCB_SpiSlaveBusyPortViperBoard.FormattingEnabled = true;
      this.guiCB_SpiSlaveBusyPortViperBoard.Location = new System.Drawing.Point(391, 135);
      this.guiCB_SpiSlaveBusyPortViperBoard.Name = "guiCB_SpiSlaveBusyPortViperBoard";
      this.guiCB_SpiSlaveBusyPortViperBoard.Size = new System.Drawing.Size(121, 21);
      this.guiCB_SpiSlaveBusyPortViperBoard.TabIndex = 26;
      // 
      // guiCB_SpiSlaveErrorPinViperBoard
      // 
      this.guiCB_SpiSlaveErrorPinViperBoard.FormattingEnabled = true;
      this.guiCB_SpiSlaveErrorPinViperBoard.Location = new System.Drawing.Point(391, 216);
      this.guiCB_SpiSlaveErrorPinViperBoard.Name = "guiCB_SpiSlaveErrorPinViperBoard";
      this.guiCB_SpiSlaveErrorPinViperBoard.Size = new System.Drawing.Size(121, 21);
      this.guiCB_SpiSlaveErrorPinViperBoard.TabIndex = 25;
      // 
      // guiCB_SpiSlaveBusyPinViperBoard
      // 
      this.guiCB_SpiSlaveBusyPinViperBoard.FormattingEnabled = true;
      this.guiCB_SpiSlaveBusyPinViperBoard.Location = new System.Drawing.Point(391, 162);
      this.guiCB_SpiSlaveBusyPinViperBoard.Name = "guiCB_SpiSlaveBusyPinViperBoard";
      this.guiCB_SpiSlaveBusyPinViperBoard.Size = new System.Drawing.Size(121, 21);
      this.guiCB_SpiSlaveBusyPinViperBoard.TabIndex = 24;
      // 
      // label9
      // 
      this.label9.AutoSize = true;
      this.label9.Location = new System.Drawing.Point(318, 194);
      this.label9.Name = "label9";
      this.label9.Size = new System.Drawing.Size(74, 13);
      this.label9.TabIndex = 21;
      this.label9.Text = "slave ERROR";
      // 
      // guiCB_SpiSlaveResetPinViperBoard
      // 
      this.guiCB_SpiSlaveResetPinViperBoard.FormattingEnabled = true;
      this.guiCB_SpiSlaveResetPinViperBoard.Location = new System.Drawing.Point(391, 104);
      this.guiCB_SpiSlaveResetPinViperBoard.Name = "guiCB_SpiSlaveResetPinViperBoard";
      this.guiCB_SpiSlaveResetPinViperBoard.Size = new System.Drawing.Size(121, 21);
      this.guiCB_SpiSlaveResetPinViperBoard.TabIndex = 22;
      // 
      // guiCB_SpiSlaveCSPinViperBoard
      // 
      this.guiCB_SpiSlaveCSPinViperBoard.FormattingEnabled = true;
      this.guiCB_SpiSlaveCSPinViperBoard.Location = new System.Drawing.Point(391, 51);
      this.guiCB_SpiSlaveCSPinViperBoard.Name = "guiCB_SpiSlaveCSPinViperBoard";
      this.guiCB_SpiSlaveCSPinViperBoard.Size = new System.Drawing.Size(121, 21);
      this.guiCB_SpiSlaveCSPinViperBoard.TabIndex = 23;
      // 
      // label10
      // 
      this.label10.AutoSize = true;
      this.label10.Location = new System.Drawing.Point(296, 82);
      this.label10.Name = "label10";
      this.label10.Size = new System.Drawing.Size(71, 13);
      this.label10.TabIndex = 20;
      this.label10.Text = "slave RESET";
      // 
      // label7
      // 
      this.label7.AutoSize = true;
      this.label7.Location = new System.Drawing.Point(318, 140);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(64, 13);
      this.label7.TabIndex = 19;
      this.label7.Text = "slave BUSY";
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Location = new System.Drawing.Point(296, 29);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(86, 13);
      this.label6.TabIndex = 18;
      this.label6.Text = "slave ChipSelect";
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(20, 66);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(73, 13);
      this.label5.TabIndex = 16;
      this.label5.Text = "SPI Hardware";
      // 
      // label8
      // 
      this.label8.AutoSize = true;
      this.label8.Location = new System.Drawing.Point(20, 144);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(77, 13);
      this.label8.TabIndex = 15;
      this.label8.Text = "SPI Frequency";
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(20, 107);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(54, 13);
      this.label4.TabIndex = 14;
      this.label4.Text = "SPI Mode";
      // 
      // guiCB_SpiHWSelection
      // 
      this.guiCB_SpiHWSelection.FormattingEnabled = true;
      this.guiCB_SpiHWSelection.Location = new System.Drawing.Point(99, 63);
      this.guiCB_SpiHWSelection.Name = "guiCB_SpiHWSelection";
      this.guiCB_SpiHWSelection.Size = new System.Drawing.Size(191, 21);
      this.guiCB_SpiHWSelection.TabIndex = 12;
      // 
      // guiCB_SpiFrequencyViperBoard
      // 
      this.guiCB_SpiFrequencyViperBoard.FormattingEnabled = true;
      this.guiCB_SpiFrequencyViperBoard.Location = new System.Drawing.Point(99, 141);
      this.guiCB_SpiFrequencyViperBoard.Name = "guiCB_SpiFrequencyViperBoard";
      this.guiCB_SpiFrequencyViperBoard.Size = new System.Drawing.Size(191, 21);
      this.guiCB_SpiFrequencyViperBoard.TabIndex = 11;
      // 
      // guiCB_SpiModeViperBoard
      // 
      this.guiCB_SpiModeViperBoard.FormattingEnabled = true;
      this.guiCB_SpiModeViperBoard.Location = new System.Drawing.Point(99, 104);
      this.guiCB_SpiModeViperBoard.Name = "guiCB_SpiModeViperBoard";
      this.guiCB_SpiModeViperBoard.Size = new System.Drawing.Size(191, 21);
      this.guiCB_SpiModeViperBoard.TabIndex = 13;
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(20, 24);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(128, 13);
      this.label2.TabIndex = 10;
      this.label2.Text = "Serial Peripheral Interface";
      // 
      // SpiUserControl
      // 
      this.Controls.Add(this.guiCHKBX_ERROR_ActiveLow);
      this.Controls.Add(this.guiCHKBX_Busy_ActiveLow);
      this.Controls.Add(this.guiCHKBX_RESET_ActiveLow);
      this.Controls.Add(this.guiCHKBX_CS_ActiveLow);
      this.Controls.Add(this.guiCB_SpiSlaveResetPortViperBoard);
      this.Controls.Add(this.guiCB_SpiSlaveCSPortViperBoard);
      this.Controls.Add(this.guiCB_SpiSlaveErrorPortViperBoard);
      this.Controls.Add(this.guiCB_SpiSlaveBusyPortViperBoard);
      this.Controls.Add(this.guiCB_SpiSlaveErrorPinViperBoard);
      this.Controls.Add(this.guiCB_SpiSlaveBusyPinViperBoard);
      this.Controls.Add(this.label9);
      this.Controls.Add(this.guiCB_SpiSlaveResetPinViperBoard);
      this.Controls.Add(this.guiCB_SpiSlaveCSPinViperBoard);
      this.Controls.Add(this.label10);
      this.Controls.Add(this.label7);
      this.Controls.Add(this.label6);
      this.Controls.Add(this.label5);
      this.Controls.Add(this.label8);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.guiCB_SpiHWSelection);
      this.Controls.Add(this.guiCB_SpiFrequencyViperBoard);
      this.Controls.Add(this.guiCB_SpiModeViperBoard);
      this.Controls.Add(this.label2);
      this.Name = "SpiUserControl";
      this.Size = new System.Drawing.Size(530, 256);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Button button2;
    private System.Windows.Forms.CheckBox guiCHKBX_ERROR_ActiveLow;
    private System.Windows.Forms.CheckBox guiCHKBX_Busy_ActiveLow;
    private System.Windows.Forms.CheckBox guiCHKBX_RESET_ActiveLow;
    private System.Windows.Forms.CheckBox guiCHKBX_CS_ActiveLow;
    private System.Windows.Forms.ComboBox guiCB_SpiSlaveResetPortViperBoard;
    private System.Windows.Forms.ComboBox guiCB_SpiSlaveCSPortViperBoard;
    private System.Windows.Forms.ComboBox guiCB_SpiSlaveErrorPortViperBoard;
    private System.Windows.Forms.ComboBox guiCB_SpiSlaveBusyPortViperBoard;
    private System.Windows.Forms.ComboBox guiCB_SpiSlaveErrorPinViperBoard;
    private System.Windows.Forms.ComboBox guiCB_SpiSlaveBusyPinViperBoard;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.ComboBox guiCB_SpiSlaveResetPinViperBoard;
    private System.Windows.Forms.ComboBox guiCB_SpiSlaveCSPinViperBoard;
    private System.Windows.Forms.Label label10;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.ComboBox guiCB_SpiHWSelection;
    private System.Windows.Forms.ComboBox guiCB_SpiFrequencyViperBoard;
    private System.Windows.Forms.ComboBox guiCB_SpiModeViperBoard;
    private System.Windows.Forms.Label label2;
  }
}
