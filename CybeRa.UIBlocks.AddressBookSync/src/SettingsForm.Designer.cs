namespace CybeRa.UIBlocks.AddressBookSync
{
    partial class SettingsForm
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
            this.OkBut = new DevExpress.XtraEditors.SimpleButton();
            this.CancelBut = new DevExpress.XtraEditors.SimpleButton();
            this.FolderBut = new DevExpress.XtraEditors.SimpleButton();
            this.useAutoSyncCh = new DevExpress.XtraEditors.CheckEdit();
            this.folderNameText = new DevExpress.XtraEditors.TextEdit();
            this.timePeriodLB = new DevExpress.XtraEditors.ListBoxControl();
            this.folderLbl = new DevExpress.XtraEditors.LabelControl();
            this.usePeriodLbl = new DevExpress.XtraEditors.LabelControl();
            this.periodTimeLbl = new DevExpress.XtraEditors.LabelControl();
            this.conflictSyncPriorityLbl = new DevExpress.XtraEditors.LabelControl();
            this.changesLimitLbl1 = new DevExpress.XtraEditors.LabelControl();
            this.conflictSyncPriorityCBE = new DevExpress.XtraEditors.ComboBoxEdit();
            this.changesLimitSEdit = new DevExpress.XtraEditors.SpinEdit();
            this.changesLimitLbl2 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.useAutoSyncCh.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.folderNameText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timePeriodLB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.conflictSyncPriorityCBE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.changesLimitSEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // OkBut
            // 
            this.OkBut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OkBut.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkBut.Location = new System.Drawing.Point(446, 306);
            this.OkBut.Name = "OkBut";
            this.OkBut.Size = new System.Drawing.Size(75, 23);
            this.OkBut.TabIndex = 0;
            this.OkBut.Text = "&Ok";
            this.OkBut.Click += new System.EventHandler(this.OkBut_Click);
            // 
            // CancelBut
            // 
            this.CancelBut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CancelBut.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBut.Location = new System.Drawing.Point(355, 306);
            this.CancelBut.Name = "CancelBut";
            this.CancelBut.Size = new System.Drawing.Size(75, 23);
            this.CancelBut.TabIndex = 1;
            this.CancelBut.Text = "&Cancel";
            // 
            // FolderBut
            // 
            this.FolderBut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FolderBut.Location = new System.Drawing.Point(423, 30);
            this.FolderBut.Name = "FolderBut";
            this.FolderBut.Size = new System.Drawing.Size(75, 23);
            this.FolderBut.TabIndex = 2;
            this.FolderBut.Text = "Folder";
            this.FolderBut.Click += new System.EventHandler(this.FolderBut_Click);
            // 
            // useAutoSyncCh
            // 
            this.useAutoSyncCh.Location = new System.Drawing.Point(240, 71);
            this.useAutoSyncCh.Name = "useAutoSyncCh";
            this.useAutoSyncCh.Properties.Caption = "";
            this.useAutoSyncCh.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.useAutoSyncCh.Size = new System.Drawing.Size(29, 19);
            this.useAutoSyncCh.TabIndex = 3;
            this.useAutoSyncCh.CheckedChanged += new System.EventHandler(this.useAutoSyncCh_CheckedChanged);
            // 
            // folderNameText
            // 
            this.folderNameText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.folderNameText.Location = new System.Drawing.Point(240, 33);
            this.folderNameText.Name = "folderNameText";
            this.folderNameText.Properties.ReadOnly = true;
            this.folderNameText.Size = new System.Drawing.Size(177, 20);
            this.folderNameText.TabIndex = 4;
            // 
            // timePeriodLB
            // 
            this.timePeriodLB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.timePeriodLB.Location = new System.Drawing.Point(240, 108);
            this.timePeriodLB.Name = "timePeriodLB";
            this.timePeriodLB.Size = new System.Drawing.Size(177, 100);
            this.timePeriodLB.TabIndex = 5;
            // 
            // folderLbl
            // 
            this.folderLbl.Location = new System.Drawing.Point(12, 36);
            this.folderLbl.Name = "folderLbl";
            this.folderLbl.Size = new System.Drawing.Size(63, 13);
            this.folderLbl.TabIndex = 6;
            this.folderLbl.Text = "labelControl1";
            // 
            // usePeriodLbl
            // 
            this.usePeriodLbl.Location = new System.Drawing.Point(12, 72);
            this.usePeriodLbl.Name = "usePeriodLbl";
            this.usePeriodLbl.Size = new System.Drawing.Size(63, 13);
            this.usePeriodLbl.TabIndex = 7;
            this.usePeriodLbl.Text = "labelControl1";
            // 
            // periodTimeLbl
            // 
            this.periodTimeLbl.Location = new System.Drawing.Point(12, 108);
            this.periodTimeLbl.Name = "periodTimeLbl";
            this.periodTimeLbl.Size = new System.Drawing.Size(63, 13);
            this.periodTimeLbl.TabIndex = 8;
            this.periodTimeLbl.Text = "labelControl2";
            // 
            // conflictSyncPriorityLbl
            // 
            this.conflictSyncPriorityLbl.Location = new System.Drawing.Point(12, 229);
            this.conflictSyncPriorityLbl.Name = "conflictSyncPriorityLbl";
            this.conflictSyncPriorityLbl.Size = new System.Drawing.Size(63, 13);
            this.conflictSyncPriorityLbl.TabIndex = 9;
            this.conflictSyncPriorityLbl.Text = "labelControl1";
            // 
            // changesLimitLbl1
            // 
            this.changesLimitLbl1.Location = new System.Drawing.Point(12, 267);
            this.changesLimitLbl1.Name = "changesLimitLbl1";
            this.changesLimitLbl1.Size = new System.Drawing.Size(63, 13);
            this.changesLimitLbl1.TabIndex = 10;
            this.changesLimitLbl1.Text = "labelControl2";
            // 
            // conflictSyncPriorityCBE
            // 
            this.conflictSyncPriorityCBE.Location = new System.Drawing.Point(240, 226);
            this.conflictSyncPriorityCBE.Name = "conflictSyncPriorityCBE";
            this.conflictSyncPriorityCBE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.conflictSyncPriorityCBE.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.conflictSyncPriorityCBE.Size = new System.Drawing.Size(177, 20);
            this.conflictSyncPriorityCBE.TabIndex = 11;
            // 
            // changesLimitSEdit
            // 
            this.changesLimitSEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.changesLimitSEdit.Location = new System.Drawing.Point(240, 264);
            this.changesLimitSEdit.Name = "changesLimitSEdit";
            this.changesLimitSEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.changesLimitSEdit.Properties.Mask.BeepOnError = true;
            this.changesLimitSEdit.Properties.Mask.EditMask = "\\d{1,3}";
            this.changesLimitSEdit.Properties.Mask.IgnoreMaskBlank = false;
            this.changesLimitSEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.changesLimitSEdit.Properties.Mask.ShowPlaceHolders = false;
            this.changesLimitSEdit.Properties.MaxLength = 3;
            this.changesLimitSEdit.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.changesLimitSEdit.Size = new System.Drawing.Size(78, 20);
            this.changesLimitSEdit.TabIndex = 12;
            // 
            // changesLimitLbl2
            // 
            this.changesLimitLbl2.Location = new System.Drawing.Point(324, 267);
            this.changesLimitLbl2.Name = "changesLimitLbl2";
            this.changesLimitLbl2.Size = new System.Drawing.Size(63, 13);
            this.changesLimitLbl2.TabIndex = 13;
            this.changesLimitLbl2.Text = "labelControl1";
            // 
            // SettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelBut;
            this.ClientSize = new System.Drawing.Size(533, 341);
            this.Controls.Add(this.changesLimitLbl2);
            this.Controls.Add(this.changesLimitSEdit);
            this.Controls.Add(this.conflictSyncPriorityCBE);
            this.Controls.Add(this.changesLimitLbl1);
            this.Controls.Add(this.conflictSyncPriorityLbl);
            this.Controls.Add(this.periodTimeLbl);
            this.Controls.Add(this.usePeriodLbl);
            this.Controls.Add(this.folderLbl);
            this.Controls.Add(this.timePeriodLB);
            this.Controls.Add(this.folderNameText);
            this.Controls.Add(this.useAutoSyncCh);
            this.Controls.Add(this.FolderBut);
            this.Controls.Add(this.CancelBut);
            this.Controls.Add(this.OkBut);
            this.Name = "SettingsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SettingsForm";
            this.Load += new System.EventHandler(this.SettingsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.useAutoSyncCh.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.folderNameText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timePeriodLB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.conflictSyncPriorityCBE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.changesLimitSEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton OkBut;
        private DevExpress.XtraEditors.SimpleButton CancelBut;
        private DevExpress.XtraEditors.SimpleButton FolderBut;
        private DevExpress.XtraEditors.CheckEdit useAutoSyncCh;
        private DevExpress.XtraEditors.TextEdit folderNameText;
        private DevExpress.XtraEditors.ListBoxControl timePeriodLB;
        private DevExpress.XtraEditors.LabelControl folderLbl;
        private DevExpress.XtraEditors.LabelControl usePeriodLbl;
        private DevExpress.XtraEditors.LabelControl periodTimeLbl;
        private DevExpress.XtraEditors.LabelControl conflictSyncPriorityLbl;
        private DevExpress.XtraEditors.LabelControl changesLimitLbl1;
        private DevExpress.XtraEditors.ComboBoxEdit conflictSyncPriorityCBE;
        private DevExpress.XtraEditors.SpinEdit changesLimitSEdit;
        private DevExpress.XtraEditors.LabelControl changesLimitLbl2;
    }
}
