namespace UpdateTool.Forms
{
    partial class FFinish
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
            this.GB_Result = new System.Windows.Forms.GroupBox();
            this.L_ErrorDescription1 = new System.Windows.Forms.Label();
            this.BT_NextDevice = new System.Windows.Forms.Button();
            this.BT_Finish = new System.Windows.Forms.Button();
            this.L_Result = new System.Windows.Forms.Label();
            this.L_ErrorDescription = new System.Windows.Forms.Label();
            this.GB_Result.SuspendLayout();
            this.SuspendLayout();
            // 
            // GB_Result
            // 
            this.GB_Result.Controls.Add(this.L_ErrorDescription);
            this.GB_Result.Controls.Add(this.L_ErrorDescription1);
            this.GB_Result.Controls.Add(this.BT_NextDevice);
            this.GB_Result.Controls.Add(this.BT_Finish);
            this.GB_Result.Controls.Add(this.L_Result);
            this.GB_Result.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GB_Result.Location = new System.Drawing.Point(0, 0);
            this.GB_Result.Name = "GB_Result";
            this.GB_Result.Size = new System.Drawing.Size(384, 253);
            this.GB_Result.TabIndex = 18;
            this.GB_Result.TabStop = false;
            // 
            // L_ErrorDescription1
            // 
            this.L_ErrorDescription1.Dock = System.Windows.Forms.DockStyle.Top;
            this.L_ErrorDescription1.Location = new System.Drawing.Point(3, 42);
            this.L_ErrorDescription1.Name = "L_ErrorDescription1";
            this.L_ErrorDescription1.Size = new System.Drawing.Size(378, 115);
            this.L_ErrorDescription1.TabIndex = 14;
            this.L_ErrorDescription1.Text = "L_ErrorDescription1";
            // 
            // BT_NextDevice
            // 
            this.BT_NextDevice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_NextDevice.Location = new System.Drawing.Point(192, 224);
            this.BT_NextDevice.Name = "BT_NextDevice";
            this.BT_NextDevice.Size = new System.Drawing.Size(92, 23);
            this.BT_NextDevice.TabIndex = 12;
            this.BT_NextDevice.Text = "BT_NextDevice";
            this.BT_NextDevice.Click += new System.EventHandler(this.BT_NextDevice_Click);
            // 
            // BT_Finish
            // 
            this.BT_Finish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_Finish.Location = new System.Drawing.Point(290, 224);
            this.BT_Finish.Name = "BT_Finish";
            this.BT_Finish.Size = new System.Drawing.Size(88, 23);
            this.BT_Finish.TabIndex = 10;
            this.BT_Finish.Text = "BT_Finish";
            this.BT_Finish.Click += new System.EventHandler(this.BT_Finish_Click);
            // 
            // L_Result
            // 
            this.L_Result.Dock = System.Windows.Forms.DockStyle.Top;
            this.L_Result.Location = new System.Drawing.Point(3, 16);
            this.L_Result.Name = "L_Result";
            this.L_Result.Size = new System.Drawing.Size(378, 26);
            this.L_Result.TabIndex = 6;
            this.L_Result.Text = "L_Result";
            // 
            // L_ErrorDescription
            // 
            this.L_ErrorDescription.Dock = System.Windows.Forms.DockStyle.Top;
            this.L_ErrorDescription.Location = new System.Drawing.Point(3, 157);
            this.L_ErrorDescription.Name = "L_ErrorDescription";
            this.L_ErrorDescription.Size = new System.Drawing.Size(378, 44);
            this.L_ErrorDescription.TabIndex = 15;
            this.L_ErrorDescription.Text = "L_ErrorDescription";
            // 
            // FFinish
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(384, 296);
            this.Controls.Add(this.GB_Result);
            this.Name = "FFinish";
            this.Controls.SetChildIndex(this.GB_Result, 0);
            this.GB_Result.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox GB_Result;
        private System.Windows.Forms.Button BT_Finish;
        private System.Windows.Forms.Label L_Result;
        private System.Windows.Forms.Button BT_NextDevice;
        private System.Windows.Forms.Label L_ErrorDescription1;
        private System.Windows.Forms.Label L_ErrorDescription;
    }
}
