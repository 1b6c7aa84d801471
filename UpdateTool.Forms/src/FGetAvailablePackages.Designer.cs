namespace UpdateTool.Forms
{
    partial class FGetAvailablePackages
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FGetAvailablePackages));
            this.P_Main = new System.Windows.Forms.Panel();
            this.L_Description = new System.Windows.Forms.Label();
            this.PB_ProgressBar = new System.Windows.Forms.PictureBox();
            this.P_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_ProgressBar)).BeginInit();
            this.SuspendLayout();
            // 
            // P_Main
            // 
            this.P_Main.BackColor = System.Drawing.Color.Gray;
            this.P_Main.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.P_Main.Controls.Add(this.L_Description);
            this.P_Main.Controls.Add(this.PB_ProgressBar);
            this.P_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P_Main.Location = new System.Drawing.Point(0, 0);
            this.P_Main.Name = "P_Main";
            this.P_Main.Size = new System.Drawing.Size(353, 89);
            this.P_Main.TabIndex = 0;
            // 
            // L_Description
            // 
            this.L_Description.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.L_Description.ForeColor = System.Drawing.SystemColors.WindowText;
            this.L_Description.Location = new System.Drawing.Point(11, 4);
            this.L_Description.Name = "L_Description";
            this.L_Description.Size = new System.Drawing.Size(329, 47);
            this.L_Description.TabIndex = 15;
            this.L_Description.Text = "building device update configuration...";
            this.L_Description.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PB_ProgressBar
            // 
            this.PB_ProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PB_ProgressBar.Image = ((System.Drawing.Image)(resources.GetObject("PB_ProgressBar.Image")));
            this.PB_ProgressBar.Location = new System.Drawing.Point(11, 54);
            this.PB_ProgressBar.Name = "PB_ProgressBar";
            this.PB_ProgressBar.Size = new System.Drawing.Size(329, 22);
            this.PB_ProgressBar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PB_ProgressBar.TabIndex = 14;
            this.PB_ProgressBar.TabStop = false;
            // 
            // FGetAvailablePackages
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(353, 89);
            this.Controls.Add(this.P_Main);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FGetAvailablePackages";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Communication to update.solritor.example";
            this.Shown += new System.EventHandler(this.FGetAvailablePackages_Shown);
            this.P_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PB_ProgressBar)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
