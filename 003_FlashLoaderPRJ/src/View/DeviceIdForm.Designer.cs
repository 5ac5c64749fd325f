namespace FlashLoader_PRJ.View
{
   partial class DeviceIdForm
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceIdForm));
         this.guiTB_Autorisation = new System.Windows.Forms.TextBox();
         this.guiTB_NewDeviceId = new System.Windows.Forms.TextBox();
         this.label1 = new System.Windows.Forms.Label();
         this.label2 = new System.Windows.Forms.Label();
         this.guiB_OK = new System.Windows.Forms.Button();
         this.guiTB_OldDeviceId = new System.Windows.Forms.TextBox();
         this.label3 = new System.Windows.Forms.Label();
         this.SuspendLayout();
         // 
         // guiTB_Autorisation
         // 
         this.guiTB_Autorisation.Location = new System.Drawing.Point(50, 65);
         this.guiTB_Autorisation.Name = "guiTB_Autorisation";
         this.guiTB_Autorisation.Size = new System.Drawing.Size(162, 20);
         this.guiTB_Autorisation.TabIndex = 5;
         this.guiTB_Autorisation.UseSystemPasswordChar = true;
         this.guiTB_Autorisation.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.guiTB_Autorisation_KeyPress);
         // 
         // guiTB_NewDeviceId
         // 
         this.guiTB_NewDeviceId.Location = new System.Drawing.Point(50, 39);
         this.guiTB_NewDeviceId.Name = "guiTB_NewDeviceId";
         this.guiTB_NewDeviceId.Size = new System.Drawing.Size(162, 20);
         this.guiTB_NewDeviceId.TabIndex = 4;
         this.guiTB_NewDeviceId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.guiTB_NewDeviceId_KeyPress);
         // 
         // label1
         // 
         this.label1.AutoSize = true;
         this.label1.Location = new System.Drawing.Point(10, 42);
         this.label1.Name = "label1";
         this.label1.Size = new System.Drawing.Size(29, 13);
         this.label1.TabIndex = 6;
         this.label1.Text = "New";
         // 
         // label2
         // 
         this.label2.AutoSize = true;
         this.label2.Location = new System.Drawing.Point(10, 68);
         this.label2.Name = "label2";
         this.label2.Size = new System.Drawing.Size(33, 13);
         this.label2.TabIndex = 7;
         this.label2.Text = "PWD";
         // 
         // guiB_OK
         // 
         this.guiB_OK.Location = new System.Drawing.Point(83, 91);
         this.guiB_OK.Name = "guiB_OK";
         this.guiB_OK.Size = new System.Drawing.Size(75, 23);
         this.guiB_OK.TabIndex = 8;
         this.guiB_OK.Text = "OK";
         this.guiB_OK.UseVisualStyleBackColor = true;
         this.guiB_OK.Click += new System.EventHandler(this.guiB_OK_Click);
         // 
         // guiTB_OldDeviceId
         // 
         this.guiTB_OldDeviceId.Enabled = false;
         this.guiTB_OldDeviceId.Location = new System.Drawing.Point(50, 13);
         this.guiTB_OldDeviceId.Name = "guiTB_OldDeviceId";
         this.guiTB_OldDeviceId.ReadOnly = true;
         this.guiTB_OldDeviceId.Size = new System.Drawing.Size(162, 20);
         this.guiTB_OldDeviceId.TabIndex = 4;
         this.guiTB_OldDeviceId.Text = "0";
         // 
         // label3
         // 
         this.label3.AutoSize = true;
         this.label3.Location = new System.Drawing.Point(10, 16);
         this.label3.Name = "label3";
         this.label3.Size = new System.Drawing.Size(23, 13);
         this.label3.TabIndex = 6;
         this.label3.Text = "Old";
         // 
         // DeviceIdForm
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(231, 123);
         this.Controls.Add(this.guiB_OK);
         this.Controls.Add(this.label2);
         this.Controls.Add(this.label3);
         this.Controls.Add(this.label1);
         this.Controls.Add(this.guiTB_Autorisation);
         this.Controls.Add(this.guiTB_OldDeviceId);
         this.Controls.Add(this.guiTB_NewDeviceId);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.Name = "DeviceIdForm";
         this.Text = "Device Id";
         this.Load += new System.EventHandler(this.DeviceIdForm_Load);
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      #endregion

      private System.Windows.Forms.TextBox guiTB_Autorisation;
      private System.Windows.Forms.TextBox guiTB_NewDeviceId;
      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.Label label2;
      private System.Windows.Forms.Button guiB_OK;
      private System.Windows.Forms.TextBox guiTB_OldDeviceId;
      private System.Windows.Forms.Label label3;
   }
}
