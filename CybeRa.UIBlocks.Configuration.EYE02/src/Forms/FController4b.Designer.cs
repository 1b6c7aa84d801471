namespace CybeRa.UIBlocks.Configuration.EYE02.Forms
{
    partial class FController4b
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
            if(disposing && (components != null))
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
            this.GC_RemoteController = new DevExpress.XtraEditors.GroupControl();
            this.CE_EnableTestAndConfig = new DevExpress.XtraEditors.CheckEdit();
            this.BT_OK = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.GC_RemoteController)).BeginInit();
            this.GC_RemoteController.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CE_EnableTestAndConfig.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // GC_RemoteController
            // 
            this.GC_RemoteController.Controls.Add(this.CE_EnableTestAndConfig);
            this.GC_RemoteController.Location = new System.Drawing.Point(12, 12);
            this.GC_RemoteController.Name = "GC_RemoteController";
            this.GC_RemoteController.Size = new System.Drawing.Size(314, 103);
            this.GC_RemoteController.TabIndex = 0;
            this.GC_RemoteController.Text = "GC_RemoteController";
            // 
            // CE_EnableTestAndConfig
            // 
            this.CE_EnableTestAndConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CE_EnableTestAndConfig.Location = new System.Drawing.Point(5, 25);
            this.CE_EnableTestAndConfig.Name = "CE_EnableTestAndConfig";
            this.CE_EnableTestAndConfig.Properties.AutoHeight = false;
            this.CE_EnableTestAndConfig.Properties.Caption = "CE_EnableTestAndConfig";
            this.CE_EnableTestAndConfig.Size = new System.Drawing.Size(304, 73);
            this.CE_EnableTestAndConfig.TabIndex = 0;
            // 
            // BT_OK
            // 
            this.BT_OK.Location = new System.Drawing.Point(251, 121);
            this.BT_OK.Name = "BT_OK";
            this.BT_OK.Size = new System.Drawing.Size(75, 23);
            this.BT_OK.TabIndex = 1;
            this.BT_OK.Text = " ";
            this.BT_OK.Click += new System.EventHandler(this.BT_OK_Click);
            // 
            // FController4b
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(338, 153);
            this.Controls.Add(this.BT_OK);
            this.Controls.Add(this.GC_RemoteController);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FController4b";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FController";
            ((System.ComponentModel.ISupportInitialize)(this.GC_RemoteController)).EndInit();
            this.GC_RemoteController.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CE_EnableTestAndConfig.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.GroupControl GC_RemoteController;
        private DevExpress.XtraEditors.SimpleButton BT_OK;
        private DevExpress.XtraEditors.CheckEdit CE_EnableTestAndConfig;
    }
}
