namespace CybeRa.UIBlocks.Configuration.EYE02
{
    partial class UC_RFEditNew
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.BT_Configure = new DevExpress.XtraEditors.SimpleButton();
            this.BT_Delete = new DevExpress.XtraEditors.SimpleButton();
            this.L_Type = new DevExpress.XtraEditors.LabelControl();
            this.TB_Name = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TB_Name.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panelControl1.Controls.Add(this.BT_Configure);
            this.panelControl1.Controls.Add(this.BT_Delete);
            this.panelControl1.Controls.Add(this.L_Type);
            this.panelControl1.Controls.Add(this.TB_Name);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(475, 31);
            this.panelControl1.TabIndex = 4;
            // 
            // BT_Configure
            // 
            this.BT_Configure.Location = new System.Drawing.Point(357, 5);
            this.BT_Configure.Name = "BT_Configure";
            this.BT_Configure.Size = new System.Drawing.Size(104, 23);
            this.BT_Configure.TabIndex = 13;
            this.BT_Configure.Text = "TB_Configure";
            this.BT_Configure.Click += new System.EventHandler(this.BT_Configure_Click);
            // 
            // BT_Delete
            // 
            this.BT_Delete.Location = new System.Drawing.Point(245, 5);
            this.BT_Delete.Name = "BT_Delete";
            this.BT_Delete.Size = new System.Drawing.Size(104, 23);
            this.BT_Delete.TabIndex = 12;
            this.BT_Delete.Text = "BT_Delete";
            this.BT_Delete.Click += new System.EventHandler(this.BT_Delete_Click);
            // 
            // L_Type
            // 
            this.L_Type.Location = new System.Drawing.Point(5, 8);
            this.L_Type.Name = "L_Type";
            this.L_Type.Size = new System.Drawing.Size(35, 13);
            this.L_Type.TabIndex = 11;
            this.L_Type.Text = "L_Type";
            // 
            // TB_Name
            // 
            this.TB_Name.Location = new System.Drawing.Point(100, 6);
            this.TB_Name.Name = "TB_Name";
            this.TB_Name.Size = new System.Drawing.Size(130, 20);
            this.TB_Name.TabIndex = 10;
            this.TB_Name.EditValueChanged += new System.EventHandler(this.TB_Name_EditValueChanged);
            this.TB_Name.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.TB_Name_EditValueChanging);
            // 
            // UC_RFEditNew
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl1);
            this.LookAndFeel.SkinName = "Blue";
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "UC_RFEditNew";
            this.Size = new System.Drawing.Size(475, 31);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TB_Name.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.TextEdit TB_Name;
        private DevExpress.XtraEditors.LabelControl L_Type;
        private DevExpress.XtraEditors.SimpleButton BT_Delete;
        private DevExpress.XtraEditors.SimpleButton BT_Configure;
    }
}
