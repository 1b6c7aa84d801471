#pragma warning disable 1591

namespace CybeRa.UIBlocks.Configuration.EYE02
{
    
    partial class UC_Email
    {
        private System.ComponentModel.IContainer components = null;

        #region Designer generated code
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.TB_Email = new DevExpress.XtraEditors.TextEdit();
            this.CB_ReportLevel = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.TB_Email.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CB_ReportLevel.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // TB_Email
            // 
            this.TB_Email.Location = new System.Drawing.Point(3, 3);
            this.TB_Email.Name = "TB_Email";
            this.TB_Email.Size = new System.Drawing.Size(248, 20);
            this.TB_Email.TabIndex = 0;
            this.TB_Email.EditValueChanged += new System.EventHandler(this.TB_Email_EditValueChanged);
            // 
            // CB_ReportLevel
            // 
            this.CB_ReportLevel.Location = new System.Drawing.Point(257, 3);
            this.CB_ReportLevel.Name = "CB_ReportLevel";
            this.CB_ReportLevel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CB_ReportLevel.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.CB_ReportLevel.Size = new System.Drawing.Size(108, 20);
            this.CB_ReportLevel.TabIndex = 127;
            this.CB_ReportLevel.EditValueChanged += new System.EventHandler(this.parameterChangedEventHandler);
            // 
            // UC_Email
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.CB_ReportLevel);
            this.Controls.Add(this.TB_Email);
            this.Name = "UC_Email";
            this.Size = new System.Drawing.Size(373, 26);
            ((System.ComponentModel.ISupportInitialize)(this.TB_Email.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CB_ReportLevel.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private DevExpress.XtraEditors.TextEdit TB_Email;
        private DevExpress.XtraEditors.ComboBoxEdit CB_ReportLevel;

    }
}
