namespace FlashLoader_PRJ.View
{
    partial class DeviceTypesForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceTypesForm));
            this.guiTB_Autorisation = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.guiB_OK = new System.Windows.Forms.Button();
            this.guiTB_AppTypes_0 = new System.Windows.Forms.TextBox();
            this.guiTB_AppTypes_1 = new System.Windows.Forms.TextBox();
            this.guiTB_AppTypes_2 = new System.Windows.Forms.TextBox();
            this.guiTB_AppTypes_3 = new System.Windows.Forms.TextBox();
            this.guiTB_AppTypes_4 = new System.Windows.Forms.TextBox();
            this.guiTB_AppTypes_5 = new System.Windows.Forms.TextBox();
            this.guiTB_AppTypes_6 = new System.Windows.Forms.TextBox();
            this.guiTB_AppTypes_7 = new System.Windows.Forms.TextBox();
            this.guiTB_AppTypes_8 = new System.Windows.Forms.TextBox();
            this.guiTB_AppTypes_9 = new System.Windows.Forms.TextBox();
            this.guiB_Reset = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // guiTB_Autorisation
            // 
            this.guiTB_Autorisation.Location = new System.Drawing.Point(58, 78);
            this.guiTB_Autorisation.Name = "guiTB_Autorisation";
            this.guiTB_Autorisation.Size = new System.Drawing.Size(167, 20);
            this.guiTB_Autorisation.TabIndex = 12;
            this.guiTB_Autorisation.UseSystemPasswordChar = true;
            this.guiTB_Autorisation.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.guiTB_Autorisation_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 81);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(33, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "PWD";
            // 
            // guiB_OK
            // 
            this.guiB_OK.Location = new System.Drawing.Point(102, 105);
            this.guiB_OK.Name = "guiB_OK";
            this.guiB_OK.Size = new System.Drawing.Size(123, 23);
            this.guiB_OK.TabIndex = 13;
            this.guiB_OK.Text = "OK";
            this.guiB_OK.UseVisualStyleBackColor = true;
            this.guiB_OK.Click += new System.EventHandler(this.guiB_OK_Click);
            // 
            // guiTB_AppTypes_0
            // 
            this.guiTB_AppTypes_0.BackColor = System.Drawing.SystemColors.Window;
            this.guiTB_AppTypes_0.Location = new System.Drawing.Point(16, 16);
            this.guiTB_AppTypes_0.MaxLength = 4;
            this.guiTB_AppTypes_0.Name = "guiTB_AppTypes_0";
            this.guiTB_AppTypes_0.Size = new System.Drawing.Size(37, 20);
            this.guiTB_AppTypes_0.TabIndex = 0;
            this.guiTB_AppTypes_0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // guiTB_AppTypes_1
            // 
            this.guiTB_AppTypes_1.BackColor = System.Drawing.SystemColors.Window;
            this.guiTB_AppTypes_1.Location = new System.Drawing.Point(59, 16);
            this.guiTB_AppTypes_1.MaxLength = 4;
            this.guiTB_AppTypes_1.Name = "guiTB_AppTypes_1";
            this.guiTB_AppTypes_1.Size = new System.Drawing.Size(37, 20);
            this.guiTB_AppTypes_1.TabIndex = 1;
            this.guiTB_AppTypes_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // guiTB_AppTypes_2
            // 
            this.guiTB_AppTypes_2.BackColor = System.Drawing.SystemColors.Window;
            this.guiTB_AppTypes_2.Location = new System.Drawing.Point(102, 16);
            this.guiTB_AppTypes_2.MaxLength = 4;
            this.guiTB_AppTypes_2.Name = "guiTB_AppTypes_2";
            this.guiTB_AppTypes_2.Size = new System.Drawing.Size(37, 20);
            this.guiTB_AppTypes_2.TabIndex = 2;
            this.guiTB_AppTypes_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // guiTB_AppTypes_3
            // 
            this.guiTB_AppTypes_3.BackColor = System.Drawing.SystemColors.Window;
            this.guiTB_AppTypes_3.Location = new System.Drawing.Point(145, 16);
            this.guiTB_AppTypes_3.MaxLength = 4;
            this.guiTB_AppTypes_3.Name = "guiTB_AppTypes_3";
            this.guiTB_AppTypes_3.Size = new System.Drawing.Size(37, 20);
            this.guiTB_AppTypes_3.TabIndex = 3;
            this.guiTB_AppTypes_3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // guiTB_AppTypes_4
            // 
            this.guiTB_AppTypes_4.BackColor = System.Drawing.SystemColors.Window;
            this.guiTB_AppTypes_4.Location = new System.Drawing.Point(188, 16);
            this.guiTB_AppTypes_4.MaxLength = 4;
            this.guiTB_AppTypes_4.Name = "guiTB_AppTypes_4";
            this.guiTB_AppTypes_4.Size = new System.Drawing.Size(37, 20);
            this.guiTB_AppTypes_4.TabIndex = 4;
            this.guiTB_AppTypes_4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // guiTB_AppTypes_5
            // 
            this.guiTB_AppTypes_5.BackColor = System.Drawing.SystemColors.Window;
            this.guiTB_AppTypes_5.Location = new System.Drawing.Point(16, 42);
            this.guiTB_AppTypes_5.MaxLength = 4;
            this.guiTB_AppTypes_5.Name = "guiTB_AppTypes_5";
            this.guiTB_AppTypes_5.Size = new System.Drawing.Size(37, 20);
            this.guiTB_AppTypes_5.TabIndex = 5;
            this.guiTB_AppTypes_5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // guiTB_AppTypes_6
            // 
            this.guiTB_AppTypes_6.BackColor = System.Drawing.SystemColors.Window;
            this.guiTB_AppTypes_6.Location = new System.Drawing.Point(58, 42);
            this.guiTB_AppTypes_6.MaxLength = 4;
            this.guiTB_AppTypes_6.Name = "guiTB_AppTypes_6";
            this.guiTB_AppTypes_6.Size = new System.Drawing.Size(37, 20);
            this.guiTB_AppTypes_6.TabIndex = 6;
            this.guiTB_AppTypes_6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // guiTB_AppTypes_7
            // 
            this.guiTB_AppTypes_7.BackColor = System.Drawing.SystemColors.Window;
            this.guiTB_AppTypes_7.Location = new System.Drawing.Point(102, 43);
            this.guiTB_AppTypes_7.MaxLength = 4;
            this.guiTB_AppTypes_7.Name = "guiTB_AppTypes_7";
            this.guiTB_AppTypes_7.Size = new System.Drawing.Size(37, 20);
            this.guiTB_AppTypes_7.TabIndex = 7;
            this.guiTB_AppTypes_7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // guiTB_AppTypes_8
            // 
            this.guiTB_AppTypes_8.BackColor = System.Drawing.SystemColors.Window;
            this.guiTB_AppTypes_8.Location = new System.Drawing.Point(145, 43);
            this.guiTB_AppTypes_8.MaxLength = 4;
            this.guiTB_AppTypes_8.Name = "guiTB_AppTypes_8";
            this.guiTB_AppTypes_8.Size = new System.Drawing.Size(37, 20);
            this.guiTB_AppTypes_8.TabIndex = 8;
            this.guiTB_AppTypes_8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // guiTB_AppTypes_9
            // 
            this.guiTB_AppTypes_9.BackColor = System.Drawing.SystemColors.Window;
            this.guiTB_AppTypes_9.Location = new System.Drawing.Point(188, 43);
            this.guiTB_AppTypes_9.MaxLength = 4;
            this.guiTB_AppTypes_9.Name = "guiTB_AppTypes_9";
            this.guiTB_AppTypes_9.Size = new System.Drawing.Size(37, 20);
            this.guiTB_AppTypes_9.TabIndex = 9;
            this.guiTB_AppTypes_9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // guiB_Reset
            // 
            this.guiB_Reset.Location = new System.Drawing.Point(16, 105);
            this.guiB_Reset.Name = "guiB_Reset";
            this.guiB_Reset.Size = new System.Drawing.Size(80, 23);
            this.guiB_Reset.TabIndex = 14;
            this.guiB_Reset.Text = "Reset";
            this.guiB_Reset.UseVisualStyleBackColor = true;
            this.guiB_Reset.Click += new System.EventHandler(this.guiB_Reset_Click);
            // 
            // DeviceTypesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(242, 140);
            this.Controls.Add(this.guiB_Reset);
            this.Controls.Add(this.guiTB_AppTypes_9);
            this.Controls.Add(this.guiTB_AppTypes_8);
            this.Controls.Add(this.guiTB_AppTypes_7);
            this.Controls.Add(this.guiTB_AppTypes_6);
            this.Controls.Add(this.guiTB_AppTypes_5);
            this.Controls.Add(this.guiTB_AppTypes_4);
            this.Controls.Add(this.guiTB_AppTypes_3);
            this.Controls.Add(this.guiTB_AppTypes_2);
            this.Controls.Add(this.guiTB_AppTypes_1);
            this.Controls.Add(this.guiB_OK);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.guiTB_Autorisation);
            this.Controls.Add(this.guiTB_AppTypes_0);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DeviceTypesForm";
            this.Text = "Device Types";
            this.Load += new System.EventHandler(this.DeviceTypesForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox guiTB_Autorisation;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button guiB_OK;
        private System.Windows.Forms.TextBox guiTB_AppTypes_0;
        private System.Windows.Forms.TextBox guiTB_AppTypes_1;
        private System.Windows.Forms.TextBox guiTB_AppTypes_2;
        private System.Windows.Forms.TextBox guiTB_AppTypes_3;
        private System.Windows.Forms.TextBox guiTB_AppTypes_4;
        private System.Windows.Forms.TextBox guiTB_AppTypes_5;
        private System.Windows.Forms.TextBox guiTB_AppTypes_6;
        private System.Windows.Forms.TextBox guiTB_AppTypes_7;
        private System.Windows.Forms.TextBox guiTB_AppTypes_8;
        private System.Windows.Forms.TextBox guiTB_AppTypes_9;
        private System.Windows.Forms.Button guiB_Reset;
    }
}
