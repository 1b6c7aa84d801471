namespace UpdateTool.Forms
{
    partial class FLoadingFirmware
    {
        private System.ComponentModel.IContainer components = null;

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
            this.GB_LoadingFirmware = new System.Windows.Forms.GroupBox();
            this.L_LoadingFirmwareBootloaderDriver = new System.Windows.Forms.Label();
            this.PB_Progress = new System.Windows.Forms.PictureBox();
            this.L_LoadingFirmwareDescription = new System.Windows.Forms.Label();
            this.L_Percentage = new System.Windows.Forms.Label();
            this.L_FirmwareName = new System.Windows.Forms.Label();
            this.PB_Status = new System.Windows.Forms.ProgressBar();
            this.L_LoadingFirmware = new System.Windows.Forms.Label();
            this.T_LoadingFirmware = new System.Timers.Timer();
            this.BT_Cancel = new System.Windows.Forms.Button();
            this.GB_LoadingFirmware.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Progress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.T_LoadingFirmware)).BeginInit();
            this.SuspendLayout();
            // 
            // GB_LoadingFirmware
            // 
            this.GB_LoadingFirmware.Controls.Add(this.BT_Cancel);
            this.GB_LoadingFirmware.Controls.Add(this.L_LoadingFirmwareBootloaderDriver);
            this.GB_LoadingFirmware.Controls.Add(this.PB_Progress);
            this.GB_LoadingFirmware.Controls.Add(this.L_LoadingFirmwareDescription);
            this.GB_LoadingFirmware.Controls.Add(this.L_Percentage);
            this.GB_LoadingFirmware.Controls.Add(this.L_FirmwareName);
            this.GB_LoadingFirmware.Controls.Add(this.PB_Status);
            this.GB_LoadingFirmware.Controls.Add(this.L_LoadingFirmware);
            this.GB_LoadingFirmware.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GB_LoadingFirmware.Location = new System.Drawing.Point(0, 0);
            this.GB_LoadingFirmware.Name = "GB_LoadingFirmware";
            this.GB_LoadingFirmware.Size = new System.Drawing.Size(384, 253);
            this.GB_LoadingFirmware.TabIndex = 18;
            this.GB_LoadingFirmware.TabStop = false;
            this.GB_LoadingFirmware.Text = "GB_LoadingFirmware";
            // 
            // L_LoadingFirmwareBootloaderDriver
            // 
            this.L_LoadingFirmwareBootloaderDriver.Dock = System.Windows.Forms.DockStyle.Top;
            this.L_LoadingFirmwareBootloaderDriver.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.L_LoadingFirmwareBootloaderDriver.ForeColor = System.Drawing.Color.Red;
            this.L_LoadingFirmwareBootloaderDriver.Location = new System.Drawing.Point(3, 77);
            this.L_LoadingFirmwareBootloaderDriver.Name = "L_LoadingFirmwareBootloaderDriver";
            this.L_LoadingFirmwareBootloaderDriver.Size = new System.Drawing.Size(378, 30);
            this.L_LoadingFirmwareBootloaderDriver.TabIndex = 15;
            this.L_LoadingFirmwareBootloaderDriver.Text = "L_LoadingFirmwareBootloaderDriver";
            // 
            // PB_Progress
            // 
            this.PB_Progress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.PB_Progress.Image = global::UpdateTool.Forms.Properties.Resources.gauga;
            this.PB_Progress.Location = new System.Drawing.Point(12, 133);
            this.PB_Progress.Name = "PB_Progress";
            this.PB_Progress.Size = new System.Drawing.Size(360, 24);
            this.PB_Progress.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PB_Progress.TabIndex = 14;
            this.PB_Progress.TabStop = false;
            // 
            // L_LoadingFirmwareDescription
            // 
            this.L_LoadingFirmwareDescription.Dock = System.Windows.Forms.DockStyle.Top;
            this.L_LoadingFirmwareDescription.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.L_LoadingFirmwareDescription.Location = new System.Drawing.Point(3, 47);
            this.L_LoadingFirmwareDescription.Name = "L_LoadingFirmwareDescription";
            this.L_LoadingFirmwareDescription.Size = new System.Drawing.Size(378, 30);
            this.L_LoadingFirmwareDescription.TabIndex = 13;
            this.L_LoadingFirmwareDescription.Text = "L_LoadingFirmwareDescription";
            // 
            // L_Percentage
            // 
            this.L_Percentage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.L_Percentage.Location = new System.Drawing.Point(3, 107);
            this.L_Percentage.Name = "L_Percentage";
            this.L_Percentage.Size = new System.Drawing.Size(378, 22);
            this.L_Percentage.TabIndex = 12;
            this.L_Percentage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // L_FirmwareName
            // 
            this.L_FirmwareName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.L_FirmwareName.Location = new System.Drawing.Point(9, 160);
            this.L_FirmwareName.Name = "L_FirmwareName";
            this.L_FirmwareName.Size = new System.Drawing.Size(363, 23);
            this.L_FirmwareName.TabIndex = 8;
            this.L_FirmwareName.Text = "L_FirmwareName";
            this.L_FirmwareName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PB_Status
            // 
            this.PB_Status.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.PB_Status.Location = new System.Drawing.Point(12, 133);
            this.PB_Status.Name = "PB_Status";
            this.PB_Status.Size = new System.Drawing.Size(360, 23);
            this.PB_Status.Step = 1;
            this.PB_Status.TabIndex = 7;
            // 
            // L_LoadingFirmware
            // 
            this.L_LoadingFirmware.Dock = System.Windows.Forms.DockStyle.Top;
            this.L_LoadingFirmware.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.L_LoadingFirmware.Location = new System.Drawing.Point(3, 16);
            this.L_LoadingFirmware.Name = "L_LoadingFirmware";
            this.L_LoadingFirmware.Size = new System.Drawing.Size(378, 31);
            this.L_LoadingFirmware.TabIndex = 6;
            this.L_LoadingFirmware.Text = "L_LoadingFirmware";
            // 
            // T_LoadingFirmware
            // 
            this.T_LoadingFirmware.Interval = 200D;
            this.T_LoadingFirmware.SynchronizingObject = this;
            // 
            // BT_Cancel
            // 
            this.BT_Cancel.Location = new System.Drawing.Point(13, 219);
            this.BT_Cancel.Name = "BT_Cancel";
            this.BT_Cancel.Size = new System.Drawing.Size(75, 23);
            this.BT_Cancel.TabIndex = 16;
            this.BT_Cancel.Text = "Cancel";
            this.BT_Cancel.UseVisualStyleBackColor = true;
            this.BT_Cancel.Click += new System.EventHandler(this.BT_Cancel_Click);
            // 
            // FLoadingFirmware
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(384, 296);
            this.ControlBox = false;
            this.Controls.Add(this.GB_LoadingFirmware);
            this.MinimumSize = new System.Drawing.Size(392, 323);
            this.Name = "FLoadingFirmware";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FLoadingFirmware_FormClosing);
            this.Controls.SetChildIndex(this.GB_LoadingFirmware, 0);
            this.GB_LoadingFirmware.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PB_Progress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.T_LoadingFirmware)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox GB_LoadingFirmware;
        private System.Windows.Forms.ProgressBar PB_Status;
        private System.Windows.Forms.Label L_LoadingFirmware;
        private System.Timers.Timer T_LoadingFirmware;
        private System.Windows.Forms.Label L_FirmwareName;
        private System.Windows.Forms.Label L_Percentage;
        private System.Windows.Forms.Label L_LoadingFirmwareDescription;
        private System.Windows.Forms.PictureBox PB_Progress;
        private System.Windows.Forms.Label L_LoadingFirmwareBootloaderDriver;
        private System.Windows.Forms.Button BT_Cancel;
    }
}
