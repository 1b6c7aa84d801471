namespace UpdateTool.Forms
{
    partial class FInitialization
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.GB_DeviceIdentification = new System.Windows.Forms.GroupBox();
            this.PB_2 = new System.Windows.Forms.ProgressBar();
            this.PB_1 = new System.Windows.Forms.ProgressBar();
            this.BT_Cancel1 = new System.Windows.Forms.Button();
            this.L_Info = new System.Windows.Forms.Label();
            this.GB_DeviceIdentification.SuspendLayout();
            this.SuspendLayout();
            // 
            // GB_DeviceIdentification
            // 
            this.GB_DeviceIdentification.Controls.Add(this.PB_2);
            this.GB_DeviceIdentification.Controls.Add(this.PB_1);
            this.GB_DeviceIdentification.Controls.Add(this.BT_Cancel1);
            this.GB_DeviceIdentification.Controls.Add(this.L_Info);
            this.GB_DeviceIdentification.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GB_DeviceIdentification.Location = new System.Drawing.Point(0, 0);
            this.GB_DeviceIdentification.Margin = new System.Windows.Forms.Padding(2);
            this.GB_DeviceIdentification.Name = "GB_DeviceIdentification";
            this.GB_DeviceIdentification.Padding = new System.Windows.Forms.Padding(2);
            this.GB_DeviceIdentification.Size = new System.Drawing.Size(405, 252);
            this.GB_DeviceIdentification.TabIndex = 19;
            this.GB_DeviceIdentification.TabStop = false;
            this.GB_DeviceIdentification.Text = "Initialization";
            // 
            // PB_2
            // 
            this.PB_2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PB_2.Location = new System.Drawing.Point(21, 138);
            this.PB_2.Name = "PB_2";
            this.PB_2.Size = new System.Drawing.Size(360, 11);
            this.PB_2.Step = 1;
            this.PB_2.TabIndex = 11;
            // 
            // PB_1
            // 
            this.PB_1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PB_1.Location = new System.Drawing.Point(21, 109);
            this.PB_1.Name = "PB_1";
            this.PB_1.Size = new System.Drawing.Size(360, 23);
            this.PB_1.Step = 1;
            this.PB_1.TabIndex = 10;
            // 
            // BT_Cancel1
            // 
            this.BT_Cancel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BT_Cancel1.Location = new System.Drawing.Point(5, 225);
            this.BT_Cancel1.Margin = new System.Windows.Forms.Padding(2);
            this.BT_Cancel1.Name = "BT_Cancel1";
            this.BT_Cancel1.Size = new System.Drawing.Size(80, 22);
            this.BT_Cancel1.TabIndex = 9;
            this.BT_Cancel1.Text = "Cancel";
            this.BT_Cancel1.Click += new System.EventHandler(this.BT_Cancel1_Click);
            // 
            // L_Info
            // 
            this.L_Info.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.L_Info.Location = new System.Drawing.Point(21, 86);
            this.L_Info.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.L_Info.Name = "L_Info";
            this.L_Info.Size = new System.Drawing.Size(360, 20);
            this.L_Info.TabIndex = 6;
            this.L_Info.Text = "L_Info";
            this.L_Info.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FInitialization
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(405, 295);
            this.Controls.Add(this.GB_DeviceIdentification);
            this.Name = "FInitialization";
            this.Shown += new System.EventHandler(this.FGetIdentificators_Shown);
            this.Controls.SetChildIndex(this.GB_DeviceIdentification, 0);
            this.GB_DeviceIdentification.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox GB_DeviceIdentification;
        private System.Windows.Forms.Button BT_Cancel1;
        private System.Windows.Forms.Label L_Info;
        private System.Windows.Forms.ProgressBar PB_2;
        private System.Windows.Forms.ProgressBar PB_1;

    }
}
