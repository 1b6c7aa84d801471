namespace CybeRa.UIBlocks.Configuration.EYE02
{
    partial class UC_RFEdit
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.BT_Edit = new DevExpress.XtraEditors.SimpleButton();
            this.BT_Delete = new DevExpress.XtraEditors.SimpleButton();
            this.L_Type = new DevExpress.XtraEditors.LabelControl();
            this.LC_Id = new DevExpress.XtraEditors.LabelControl();
            this.TB_Name = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TB_Name.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panelControl1.Controls.Add(this.BT_Edit);
            this.panelControl1.Controls.Add(this.BT_Delete);
            this.panelControl1.Controls.Add(this.L_Type);
            this.panelControl1.Controls.Add(this.LC_Id);
            this.panelControl1.Controls.Add(this.TB_Name);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(489, 31);
            this.panelControl1.TabIndex = 4;
            // 
            // BT_Edit
            // 
            this.BT_Edit.Location = new System.Drawing.Point(328, 4);
            this.BT_Edit.Name = "BT_Edit";
            this.BT_Edit.Size = new System.Drawing.Size(75, 23);
            this.BT_Edit.TabIndex = 13;
            this.BT_Edit.Text = "BT_Edit";
            this.BT_Edit.Click += new System.EventHandler(this.BT_Edit_Click);
            // 
            // BT_Delete
            // 
            this.BT_Delete.Location = new System.Drawing.Point(409, 4);
            this.BT_Delete.Name = "BT_Delete";
            this.BT_Delete.Size = new System.Drawing.Size(75, 23);
            this.BT_Delete.TabIndex = 12;
            this.BT_Delete.Text = "BT_Delete";
            this.BT_Delete.Click += new System.EventHandler(this.BT_Delete_Click);
            // 
            // L_Type
            // 
            this.L_Type.Location = new System.Drawing.Point(91, 9);
            this.L_Type.Name = "L_Type";
            this.L_Type.Size = new System.Drawing.Size(35, 13);
            this.L_Type.TabIndex = 11;
            this.L_Type.Text = "L_Type";
            // 
            // LC_Id
            // 
            this.LC_Id.Location = new System.Drawing.Point(7, 9);
            this.LC_Id.Name = "LC_Id";
            this.LC_Id.Size = new System.Drawing.Size(28, 13);
            this.LC_Id.TabIndex = 0;
            this.LC_Id.Text = "LC_Id";
            // 
            // TB_Name
            // 
            this.TB_Name.Location = new System.Drawing.Point(186, 6);
            this.TB_Name.Name = "TB_Name";
            this.TB_Name.Size = new System.Drawing.Size(130, 20);
            this.TB_Name.TabIndex = 10;
            this.TB_Name.EditValueChanged += new System.EventHandler(this.valueChanged);
            // 
            // UC_RFEdit
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl1);
            this.LookAndFeel.SkinName = "Blue";
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "UC_DetectorEdit";
            this.Size = new System.Drawing.Size(489, 31);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TB_Name.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl LC_Id;
        private DevExpress.XtraEditors.TextEdit TB_Name;
        private DevExpress.XtraEditors.LabelControl L_Type;
        private DevExpress.XtraEditors.SimpleButton BT_Edit;
        private DevExpress.XtraEditors.SimpleButton BT_Delete;
    }
}
