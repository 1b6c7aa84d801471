namespace CybeRa.UIBlocks.Configuration.EYE02
{
    partial class UC_Phone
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.TB_Description = new DevExpress.XtraEditors.TextEdit();
            this.TB_PhoneNumber = new DevExpress.XtraEditors.TextEdit();
            this.CB_SMS = new CybeRa.Components.ComboBoxEdit.CheckBoxEdit();
            this.CB_MMS = new CybeRa.Components.ComboBoxEdit.CheckBoxEdit();
            this.CB_ReportLevel = new DevExpress.XtraEditors.ComboBoxEdit();
            this.CB_Call = new CybeRa.Components.ComboBoxEdit.CheckBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.TB_Description.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TB_PhoneNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CB_SMS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CB_MMS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CB_ReportLevel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CB_Call.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // TB_Description
            // 
            this.TB_Description.Location = new System.Drawing.Point(124, 3);
            this.TB_Description.Name = "TB_Description";
            this.TB_Description.Properties.MaxLength = 50;
            this.TB_Description.Size = new System.Drawing.Size(126, 20);
            this.TB_Description.TabIndex = 1;
            this.TB_Description.EditValueChanged += new System.EventHandler(this.TB_Description_EditValueChanged);
            this.TB_Description.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.TB_Description_EditValueChanging);
            this.TB_Description.TextChanged += new System.EventHandler(this.parameterChangedEventHandler);
            // 
            // TB_PhoneNumber
            // 
            this.TB_PhoneNumber.Location = new System.Drawing.Point(3, 3);
            this.TB_PhoneNumber.Name = "TB_PhoneNumber";
            this.TB_PhoneNumber.Properties.MaxLength = 50;
            this.TB_PhoneNumber.Size = new System.Drawing.Size(117, 20);
            this.TB_PhoneNumber.TabIndex = 0;
            this.TB_PhoneNumber.EditValueChanged += new System.EventHandler(this.TB_PhoneNumber_EditValueChanged);
            this.TB_PhoneNumber.TextChanged += new System.EventHandler(this.parameterChangedEventHandler);
            // 
            // CB_SMS
            // 
            this.CB_SMS.Location = new System.Drawing.Point(397, 4);
            this.CB_SMS.Name = "CB_SMS";
            this.CB_SMS.Properties.Caption = "";
            this.CB_SMS.Size = new System.Drawing.Size(20, 19);
            this.CB_SMS.TabIndex = 4;
            this.CB_SMS.EditValueChanged += new System.EventHandler(this.parameterChangedEventHandler);
            // 
            // CB_MMS
            // 
            this.CB_MMS.Location = new System.Drawing.Point(422, 4);
            this.CB_MMS.Name = "CB_MMS";
            this.CB_MMS.Properties.Caption = "";
            this.CB_MMS.Size = new System.Drawing.Size(20, 19);
            this.CB_MMS.TabIndex = 5;
            this.CB_MMS.Visible = false;
            this.CB_MMS.EditValueChanged += new System.EventHandler(this.parameterChangedEventHandler);
            // 
            // CB_ReportLevel
            // 
            this.CB_ReportLevel.Location = new System.Drawing.Point(257, 3);
            this.CB_ReportLevel.Name = "CB_ReportLevel";
            this.CB_ReportLevel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CB_ReportLevel.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.CB_ReportLevel.Size = new System.Drawing.Size(108, 20);
            this.CB_ReportLevel.TabIndex = 2;
            this.CB_ReportLevel.EditValueChanged += new System.EventHandler(this.parameterChangedEventHandler);
            // 
            // CB_Call
            // 
            this.CB_Call.Location = new System.Drawing.Point(371, 4);
            this.CB_Call.Name = "CB_Call";
            this.CB_Call.Properties.Caption = "";
            this.CB_Call.Size = new System.Drawing.Size(20, 19);
            this.CB_Call.TabIndex = 3;
            this.CB_Call.EditValueChanged += new System.EventHandler(this.parameterChangedEventHandler);
            // 
            // UC_Phone
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.CB_ReportLevel);
            this.Controls.Add(this.CB_MMS);
            this.Controls.Add(this.CB_SMS);
            this.Controls.Add(this.CB_Call);
            this.Controls.Add(this.TB_PhoneNumber);
            this.Controls.Add(this.TB_Description);
            this.Name = "UC_Phone";
            this.Size = new System.Drawing.Size(450, 27);
            ((System.ComponentModel.ISupportInitialize)(this.TB_Description.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TB_PhoneNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CB_SMS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CB_MMS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CB_ReportLevel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CB_Call.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.TextEdit TB_Description;
        private DevExpress.XtraEditors.TextEdit TB_PhoneNumber;
        private CybeRa.Components.ComboBoxEdit.CheckBoxEdit CB_Call;
        private CybeRa.Components.ComboBoxEdit.CheckBoxEdit CB_SMS;
        private CybeRa.Components.ComboBoxEdit.CheckBoxEdit CB_MMS;
        private DevExpress.XtraEditors.ComboBoxEdit CB_ReportLevel;
    }
}
