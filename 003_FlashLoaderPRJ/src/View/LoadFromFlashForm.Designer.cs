namespace FlashLoader_PRJ.View
{
   partial class LoadFromFlashForm
   {
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support.
      /// </summary>
      private void InitializeComponent()
      {
         this.SelectedAppComboBox = new System.Windows.Forms.ComboBox();
         this.AvailableApplicationLabel = new System.Windows.Forms.Label();
         this.LoadToDeviceButton = new System.Windows.Forms.Button();
         this.FlashCancelButton = new System.Windows.Forms.Button();
         this.SelectedApplicationLabel = new System.Windows.Forms.Label();
         this.AppSelectedTextBox = new System.Windows.Forms.TextBox();
         this.SuspendLayout();
         // 
         // SelectedAppComboBox
         // 
         this.SelectedAppComboBox.FormattingEnabled = true;
         this.SelectedAppComboBox.Location = new System.Drawing.Point(123, 14);
         this.SelectedAppComboBox.Name = "SelectedAppComboBox";
         this.SelectedAppComboBox.Size = new System.Drawing.Size(182, 21);
         this.SelectedAppComboBox.TabIndex = 0;
         this.SelectedAppComboBox.Text = "Please Refresh...";
         // 
         // AvailableApplicationLabel
         // 
         this.AvailableApplicationLabel.AutoSize = true;
         this.AvailableApplicationLabel.Cursor = System.Windows.Forms.Cursors.Default;
         this.AvailableApplicationLabel.Location = new System.Drawing.Point(12, 17);
         this.AvailableApplicationLabel.Name = "AvailableApplicationLabel";
         this.AvailableApplicationLabel.Size = new System.Drawing.Size(105, 13);
         this.AvailableApplicationLabel.TabIndex = 1;
         this.AvailableApplicationLabel.Text = "Available Application";
         // 
         // LoadToDeviceButton
         // 
         this.LoadToDeviceButton.Enabled = false;
         this.LoadToDeviceButton.Location = new System.Drawing.Point(8, 94);
         this.LoadToDeviceButton.Name = "LoadToDeviceButton";
         this.LoadToDeviceButton.Size = new System.Drawing.Size(108, 23);
         this.LoadToDeviceButton.TabIndex = 3;
         this.LoadToDeviceButton.Text = "Load to Device";
         this.LoadToDeviceButton.UseVisualStyleBackColor = true;
         this.LoadToDeviceButton.Click += new System.EventHandler(this.LoadToDeviceButton_Click);
         // 
         // FlashCancelButton
         // 
         this.FlashCancelButton.Location = new System.Drawing.Point(230, 94);
         this.FlashCancelButton.Name = "FlashCancelButton";
         this.FlashCancelButton.Size = new System.Drawing.Size(75, 23);
         this.FlashCancelButton.TabIndex = 4;
         this.FlashCancelButton.Text = "Cancel";
         this.FlashCancelButton.UseVisualStyleBackColor = true;
         this.FlashCancelButton.Click += new System.EventHandler(this.FlashCancelButton_Click);
         // 
         // SelectedApplicationLabel
         // 
         this.SelectedApplicationLabel.AutoSize = true;
         this.SelectedApplicationLabel.Location = new System.Drawing.Point(12, 59);
         this.SelectedApplicationLabel.Name = "SelectedApplicationLabel";
         this.SelectedApplicationLabel.Size = new System.Drawing.Size(104, 13);
         this.SelectedApplicationLabel.TabIndex = 7;
         this.SelectedApplicationLabel.Text = "Selected Application";
         // 
         // AppSelectedTextBox
         // 
         this.AppSelectedTextBox.Cursor = System.Windows.Forms.Cursors.Default;
         this.AppSelectedTextBox.Location = new System.Drawing.Point(123, 56);
         this.AppSelectedTextBox.Name = "AppSelectedTextBox";
         this.AppSelectedTextBox.ReadOnly = true;
         this.AppSelectedTextBox.ShortcutsEnabled = false;
         this.AppSelectedTextBox.Size = new System.Drawing.Size(182, 20);
         this.AppSelectedTextBox.TabIndex = 8;
         // 
         // LoadFromFlashForm
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(328, 136);
         this.Controls.Add(this.AppSelectedTextBox);
         this.Controls.Add(this.SelectedApplicationLabel);
         this.Controls.Add(this.FlashCancelButton);
         this.Controls.Add(this.LoadToDeviceButton);
         this.Controls.Add(this.AvailableApplicationLabel);
         this.Controls.Add(this.SelectedAppComboBox);
         this.Name = "LoadFromFlashForm";
         this.Text = "Select Application";
         this.Load += new System.EventHandler(this.LoadFromFlashForm_Load);
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      #endregion

      private System.Windows.Forms.ComboBox SelectedAppComboBox;
      private System.Windows.Forms.Label AvailableApplicationLabel;
      private System.Windows.Forms.Button LoadToDeviceButton;
      private System.Windows.Forms.Button FlashCancelButton;
      private System.Windows.Forms.Label SelectedApplicationLabel;
      private System.Windows.Forms.TextBox AppSelectedTextBox;
   }
}
