namespace UpdateTool.Forms
{
    partial class FDetails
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
            this.LB_OUT = new System.Windows.Forms.ListBox();
            this.BT_Copy = new System.Windows.Forms.Button();
            this.BT_Close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LB_OUT
            // 
            this.LB_OUT.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.LB_OUT.BackColor = System.Drawing.SystemColors.Window;
            this.LB_OUT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LB_OUT.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LB_OUT.FormattingEnabled = true;
            this.LB_OUT.ItemHeight = 14;
            this.LB_OUT.Location = new System.Drawing.Point(12, 2);
            this.LB_OUT.Name = "LB_OUT";
            this.LB_OUT.Size = new System.Drawing.Size(299, 212);
            this.LB_OUT.TabIndex = 0;
            // 
            // BT_Copy
            // 
            this.BT_Copy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BT_Copy.Location = new System.Drawing.Point(12, 228);
            this.BT_Copy.Name = "BT_Copy";
            this.BT_Copy.Size = new System.Drawing.Size(127, 23);
            this.BT_Copy.TabIndex = 1;
            this.BT_Copy.Text = "Copy to clipboard";
            this.BT_Copy.UseVisualStyleBackColor = true;
            this.BT_Copy.Click += new System.EventHandler(this.TB_Copy_Click);
            // 
            // BT_Close
            // 
            this.BT_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_Close.Location = new System.Drawing.Point(236, 228);
            this.BT_Close.Name = "BT_Close";
            this.BT_Close.Size = new System.Drawing.Size(75, 23);
            this.BT_Close.TabIndex = 2;
            this.BT_Close.Text = "Close";
            this.BT_Close.UseVisualStyleBackColor = true;
            this.BT_Close.Click += new System.EventHandler(this.button2_Click);
            // 
            // FDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(323, 276);
            this.Controls.Add(this.BT_Close);
            this.Controls.Add(this.BT_Copy);
            this.Controls.Add(this.LB_OUT);
            this.MinimumSize = new System.Drawing.Size(331, 303);
            this.Name = "FDetails";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FDetails_FormClosed);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ListBox LB_OUT;
        private System.Windows.Forms.Button BT_Copy;
        private System.Windows.Forms.Button BT_Close;
    }
}
