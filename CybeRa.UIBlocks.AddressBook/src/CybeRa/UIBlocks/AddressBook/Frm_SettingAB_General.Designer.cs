namespace CybeRa.UIBlocks.AddressBook
{
    partial class Frm_SettingAB_General
    {
        /// <summary>
        /// Vyžaduje se proměnná návrháře.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Uvolněte všechny používané prostředky.
        /// </summary>
        /// <param name="disposing">hodnota true, když by se měl spravovaný prostředek odstranit; jinak false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kód generovaný pomocí Návrháře komponent

        /// <summary>
        /// Metoda vyžadovaná pro podporu Návrháře - neupravovat
        /// obsah této metody v editoru kódu.
        /// </summary>
        private void InitializeComponent()
        {
            this.xtraTabNamingOption = new DevExpress.XtraTab.XtraTabPage();
            this.jT_RadioGroup1 = new CybeRa.UIBlocks.JT_RadioGroup();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.jT_RadioGroup1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraTabNamingOption
            // 
            this.xtraTabNamingOption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabNamingOption.Location = new System.Drawing.Point(0, 0);
            this.xtraTabNamingOption.Margin = new System.Windows.Forms.Padding(5);
            this.xtraTabNamingOption.Name = "xtraTabNamingOption";
            this.xtraTabNamingOption.Size = new System.Drawing.Size(515, 284);
            this.xtraTabNamingOption.Text = "JT_AB0502";
            // 
            // jT_RadioGroup1
            // 
            this.jT_RadioGroup1.AutoValidation = false;
            this.jT_RadioGroup1.CbxItems.Enum = null;
            this.jT_RadioGroup1.GetValueMethodName = "";
            this.jT_RadioGroup1.Location = new System.Drawing.Point(131, 17);
            this.jT_RadioGroup1.Name = "jT_RadioGroup1";
            this.jT_RadioGroup1.Properties.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.jT_RadioGroup1.Properties.Appearance.Options.UseFont = true;
            this.jT_RadioGroup1.SelectedValue = null;
            this.jT_RadioGroup1.SettingsMember = "FormatedNameOrder";
            this.jT_RadioGroup1.SettingsModule = "ABTool";
            this.jT_RadioGroup1.SettingsModuleType = CybeRa.UIBlocks.Interfaces.Configuration.ConfigSettingsModuleTypeEnum.Plugin;
            this.jT_RadioGroup1.SetValueKeyNameMethodName = "";
            this.jT_RadioGroup1.Size = new System.Drawing.Size(160, 72);
            this.jT_RadioGroup1.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(12, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(113, 20);
            this.label1.TabIndex = 2;
            this.label1.Text = "JT_AB0501";
            // 
            // Frm_SettingAB_General
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(515, 284);
            this.Controls.Add(this.jT_RadioGroup1);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "Frm_SettingAB_General";
            this.NullString = "[Nothing]";
            ((System.ComponentModel.ISupportInitialize)(this.jT_RadioGroup1.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public DevExpress.XtraTab.XtraTabPage xtraTabNamingOption;
        private CybeRa.UIBlocks.JT_RadioGroup jT_RadioGroup1;
        public DevExpress.XtraEditors.LabelControl label1;

    }
}
