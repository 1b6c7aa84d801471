namespace CybeRa.UIBlocks.AddressBook
{
    partial class IECWizzForm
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
            this.components = new System.ComponentModel.Container();
            this.csvDataPreview2 = new DevExpress.XtraWizard.WizardControl();
            this.wizardPage1 = new DevExpress.XtraWizard.WizardPage();
            this.label = new DevExpress.XtraEditors.LabelControl();
            this.STGroup = new DevExpress.XtraEditors.RadioGroup();
            this.completionWizardPage1 = new DevExpress.XtraWizard.CompletionWizardPage();
            this.OpenExpDirChEdit = new DevExpress.XtraEditors.CheckEdit();
            this.wizardPage2 = new DevExpress.XtraWizard.WizardPage();
            this.filenameLbl = new DevExpress.XtraEditors.LabelControl();
            this.fileEdit = new DevExpress.XtraEditors.TextEdit();
            this.fileBut = new DevExpress.XtraEditors.SimpleButton();
            this.wizardPage3 = new DevExpress.XtraWizard.WizardPage();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.dsDevicesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dsDevices = new CybeRa.UIBlocks.AddressBook.dsDevices();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDeviceState = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDeviceName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSerialNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.wizardPage4 = new DevExpress.XtraWizard.WizardPage();
            this.progressBarControl1 = new DevExpress.XtraEditors.ProgressBarControl();
            this.marqueeProgressBarControl1 = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.wizardPage5 = new DevExpress.XtraWizard.WizardPage();
            this.ringToneCB = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.firstNameCB = new DevExpress.XtraEditors.ComboBoxEdit();
            this.phoneWorkCB = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.lastNameCB = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.phoneMobileCB = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.phoneHomeCB = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.noteCB = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.companyNameCB = new DevExpress.XtraEditors.ComboBoxEdit();
            this.csvDataFilePreviewFinal = new CSVFilePreview();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.wizardPage6 = new DevExpress.XtraWizard.WizardPage();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.headerRG = new DevExpress.XtraEditors.RadioGroup();
            this.csvDataFilePreview3 = new CSVFilePreview();
            this.wizardPage7 = new DevExpress.XtraWizard.WizardPage();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.encloserRG = new DevExpress.XtraEditors.RadioGroup();
            this.csvDataFilePreview2 = new CSVFilePreview();
            this.wizardPage8 = new DevExpress.XtraWizard.WizardPage();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.DelimCharBox = new DevExpress.XtraEditors.TextEdit();
            this.delimiterRG = new DevExpress.XtraEditors.RadioGroup();
            this.csvDataFilePreview1 = new CSVFilePreview();
            this.wizardPage9 = new DevExpress.XtraWizard.WizardPage();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.CSVPreviewGroup = new DevExpress.XtraEditors.RadioGroup();
            this.csvDataFilePreview = new CSVFilePreview();
            this.welcomeWizardPage1 = new DevExpress.XtraWizard.WelcomeWizardPage();
            this.actionRG = new DevExpress.XtraEditors.RadioGroup();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.csvDataPreview2)).BeginInit();
            this.csvDataPreview2.SuspendLayout();
            this.wizardPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.STGroup.Properties)).BeginInit();
            this.completionWizardPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OpenExpDirChEdit.Properties)).BeginInit();
            this.wizardPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fileEdit.Properties)).BeginInit();
            this.wizardPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsDevicesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsDevices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.wizardPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).BeginInit();
            this.wizardPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ringToneCB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.firstNameCB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.phoneWorkCB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lastNameCB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.phoneMobileCB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.phoneHomeCB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.noteCB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.companyNameCB.Properties)).BeginInit();
            this.wizardPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.headerRG.Properties)).BeginInit();
            this.wizardPage7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.encloserRG.Properties)).BeginInit();
            this.wizardPage8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DelimCharBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.delimiterRG.Properties)).BeginInit();
            this.wizardPage9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CSVPreviewGroup.Properties)).BeginInit();
            this.welcomeWizardPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.actionRG.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // csvDataPreview2
            // 
            this.csvDataPreview2.Controls.Add(this.wizardPage1);
            this.csvDataPreview2.Controls.Add(this.completionWizardPage1);
            this.csvDataPreview2.Controls.Add(this.wizardPage2);
            this.csvDataPreview2.Controls.Add(this.wizardPage3);
            this.csvDataPreview2.Controls.Add(this.wizardPage4);
            this.csvDataPreview2.Controls.Add(this.wizardPage5);
            this.csvDataPreview2.Controls.Add(this.wizardPage6);
            this.csvDataPreview2.Controls.Add(this.wizardPage7);
            this.csvDataPreview2.Controls.Add(this.wizardPage8);
            this.csvDataPreview2.Controls.Add(this.wizardPage9);
            this.csvDataPreview2.Controls.Add(this.welcomeWizardPage1);
            this.csvDataPreview2.Image = global::CybeRa.UIBlocks.AddressBook.Properties.Resources.JTNadpis;
            this.csvDataPreview2.ImageWidth = 124;
            this.csvDataPreview2.Name = "csvDataPreview2";
            this.csvDataPreview2.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.welcomeWizardPage1,
            this.wizardPage1,
            this.wizardPage2,
            this.wizardPage3,
            this.wizardPage9,
            this.wizardPage8,
            this.wizardPage7,
            this.wizardPage6,
            this.wizardPage5,
            this.wizardPage4,
            this.completionWizardPage1});
            this.csvDataPreview2.CustomizeCommandButtons += new DevExpress.XtraWizard.WizardCustomizeCommandButtonsEventHandler(this.IEWizardCtrl_CustomizeCommandButtons);
            this.csvDataPreview2.SelectedPageChanging += new DevExpress.XtraWizard.WizardPageChangingEventHandler(this.IEWizardCtrl_SelectedPageChanging);
            this.csvDataPreview2.SelectedPageChanged += new DevExpress.XtraWizard.WizardPageChangedEventHandler(this.IEWizardCtrl_SelectedPageChanged);
            this.csvDataPreview2.NextClick += new DevExpress.XtraWizard.WizardCommandButtonClickEventHandler(this.csvDataPreview2_NextClick);
            // 
            // wizardPage1
            // 
            this.wizardPage1.Controls.Add(this.label);
            this.wizardPage1.Controls.Add(this.STGroup);
            this.wizardPage1.DescriptionText = "Select source";
            this.wizardPage1.Name = "wizardPage1";
            this.wizardPage1.Size = new System.Drawing.Size(512, 347);
            this.wizardPage1.Text = "Import data";
            // 
            // label
            // 
            this.label.Location = new System.Drawing.Point(148, 78);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(33, 13);
            this.label.TabIndex = 1;
            this.label.Text = "Source";
            // 
            // STGroup
            // 
            this.STGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.STGroup.AutoSizeInLayoutControl = true;
            this.STGroup.EditValue = 1;
            this.STGroup.Location = new System.Drawing.Point(148, 97);
            this.STGroup.Name = "STGroup";
            this.STGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "vCard file"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "CSV (Comma separated Values) file"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Device")});
            this.STGroup.Size = new System.Drawing.Size(209, 139);
            this.STGroup.TabIndex = 0;
            // 
            // completionWizardPage1
            // 
            this.completionWizardPage1.Controls.Add(this.OpenExpDirChEdit);
            this.completionWizardPage1.Name = "completionWizardPage1";
            this.completionWizardPage1.Size = new System.Drawing.Size(388, 359);
            // 
            // OpenExpDirChEdit
            // 
            this.OpenExpDirChEdit.AutoSizeInLayoutControl = true;
            this.OpenExpDirChEdit.EditValue = true;
            this.OpenExpDirChEdit.Location = new System.Drawing.Point(3, 62);
            this.OpenExpDirChEdit.Name = "OpenExpDirChEdit";
            this.OpenExpDirChEdit.Properties.Caption = "checkEdit1";
            this.OpenExpDirChEdit.Size = new System.Drawing.Size(382, 19);
            this.OpenExpDirChEdit.TabIndex = 0;
            this.OpenExpDirChEdit.CheckedChanged += new System.EventHandler(this.OpenExpDirChEdit_CheckedChanged);
            // 
            // wizardPage2
            // 
            this.wizardPage2.Controls.Add(this.filenameLbl);
            this.wizardPage2.Controls.Add(this.fileEdit);
            this.wizardPage2.Controls.Add(this.fileBut);
            this.wizardPage2.DescriptionText = "Select file";
            this.wizardPage2.Name = "wizardPage2";
            this.wizardPage2.Size = new System.Drawing.Size(512, 347);
            this.wizardPage2.Text = "Import data from file";
            // 
            // filenameLbl
            // 
            this.filenameLbl.Location = new System.Drawing.Point(20, 132);
            this.filenameLbl.Name = "filenameLbl";
            this.filenameLbl.Size = new System.Drawing.Size(63, 13);
            this.filenameLbl.TabIndex = 2;
            this.filenameLbl.Text = "labelControl1";
            // 
            // fileEdit
            // 
            this.fileEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fileEdit.Location = new System.Drawing.Point(20, 151);
            this.fileEdit.Name = "fileEdit";
            this.fileEdit.Size = new System.Drawing.Size(380, 20);
            this.fileEdit.TabIndex = 1;
            this.fileEdit.EditValueChanged += new System.EventHandler(this.fileEdit_EditValueChanged);
            // 
            // fileBut
            // 
            this.fileBut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.fileBut.Location = new System.Drawing.Point(414, 148);
            this.fileBut.Name = "fileBut";
            this.fileBut.Size = new System.Drawing.Size(81, 23);
            this.fileBut.TabIndex = 0;
            this.fileBut.Text = "...";
            this.fileBut.Click += new System.EventHandler(this.fileBut_Click);
            // 
            // wizardPage3
            // 
            this.wizardPage3.Controls.Add(this.gridControl1);
            this.wizardPage3.DescriptionText = "Select device";
            this.wizardPage3.Name = "wizardPage3";
            this.wizardPage3.Size = new System.Drawing.Size(512, 347);
            this.wizardPage3.Text = "Import data from device";
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.dsDevicesBindingSource;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(512, 347);
            this.gridControl1.TabIndex = 3;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // dsDevicesBindingSource
            // 
            this.dsDevicesBindingSource.DataSource = this.dsDevices;
            this.dsDevicesBindingSource.Position = 0;
            // 
            // dsDevices
            // 
            this.dsDevices.DataSetName = "dsDevices";
            this.dsDevices.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDeviceState,
            this.colDeviceName,
            this.colSerialNumber});
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colDeviceState, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView1_FocusedRowChanged);
            // 
            // colDeviceState
            // 
            this.colDeviceState.AppearanceCell.Options.UseTextOptions = true;
            this.colDeviceState.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDeviceState.Caption = "Device State";
            this.colDeviceState.FieldName = "DeviceState";
            this.colDeviceState.Name = "colDeviceState";
            this.colDeviceState.OptionsColumn.AllowEdit = false;
            this.colDeviceState.OptionsColumn.ReadOnly = true;
            this.colDeviceState.Visible = true;
            this.colDeviceState.VisibleIndex = 2;
            // 
            // colDeviceName
            // 
            this.colDeviceName.Caption = "Device Name";
            this.colDeviceName.FieldName = "DeviceName";
            this.colDeviceName.Name = "colDeviceName";
            this.colDeviceName.OptionsColumn.AllowEdit = false;
            this.colDeviceName.OptionsColumn.ReadOnly = true;
            this.colDeviceName.OptionsFilter.AllowAutoFilter = false;
            this.colDeviceName.OptionsFilter.AllowFilter = false;
            this.colDeviceName.Visible = true;
            this.colDeviceName.VisibleIndex = 0;
            // 
            // colSerialNumber
            // 
            this.colSerialNumber.Caption = "Serial Number";
            this.colSerialNumber.FieldName = "SerialNumber";
            this.colSerialNumber.Name = "colSerialNumber";
            this.colSerialNumber.OptionsColumn.AllowEdit = false;
            this.colSerialNumber.OptionsColumn.ReadOnly = true;
            this.colSerialNumber.OptionsFilter.AllowAutoFilter = false;
            this.colSerialNumber.OptionsFilter.AllowFilter = false;
            this.colSerialNumber.OptionsFilter.ImmediateUpdateAutoFilter = false;
            this.colSerialNumber.Visible = true;
            this.colSerialNumber.VisibleIndex = 1;
            // 
            // wizardPage4
            // 
            this.wizardPage4.AllowBack = false;
            this.wizardPage4.AllowCancel = false;
            this.wizardPage4.AllowNext = false;
            this.wizardPage4.Controls.Add(this.progressBarControl1);
            this.wizardPage4.Controls.Add(this.marqueeProgressBarControl1);
            this.wizardPage4.Name = "wizardPage4";
            this.wizardPage4.Size = new System.Drawing.Size(512, 347);
            // 
            // progressBarControl1
            // 
            this.progressBarControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBarControl1.Location = new System.Drawing.Point(63, 159);
            this.progressBarControl1.Name = "progressBarControl1";
            this.progressBarControl1.Size = new System.Drawing.Size(386, 18);
            this.progressBarControl1.TabIndex = 1;
            this.progressBarControl1.Visible = false;
            // 
            // marqueeProgressBarControl1
            // 
            this.marqueeProgressBarControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.marqueeProgressBarControl1.EditValue = 0;
            this.marqueeProgressBarControl1.Location = new System.Drawing.Point(63, 135);
            this.marqueeProgressBarControl1.Name = "marqueeProgressBarControl1";
            this.marqueeProgressBarControl1.Properties.MarqueeAnimationSpeed = 40;
            this.marqueeProgressBarControl1.Properties.ProgressAnimationMode = DevExpress.Utils.Drawing.ProgressAnimationMode.Cycle;
            this.marqueeProgressBarControl1.Properties.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Solid;
            this.marqueeProgressBarControl1.Size = new System.Drawing.Size(386, 18);
            this.marqueeProgressBarControl1.TabIndex = 0;
            // 
            // wizardPage5
            // 
            this.wizardPage5.Controls.Add(this.ringToneCB);
            this.wizardPage5.Controls.Add(this.labelControl2);
            this.wizardPage5.Controls.Add(this.firstNameCB);
            this.wizardPage5.Controls.Add(this.phoneWorkCB);
            this.wizardPage5.Controls.Add(this.labelControl14);
            this.wizardPage5.Controls.Add(this.lastNameCB);
            this.wizardPage5.Controls.Add(this.labelControl3);
            this.wizardPage5.Controls.Add(this.phoneMobileCB);
            this.wizardPage5.Controls.Add(this.labelControl13);
            this.wizardPage5.Controls.Add(this.phoneHomeCB);
            this.wizardPage5.Controls.Add(this.labelControl9);
            this.wizardPage5.Controls.Add(this.noteCB);
            this.wizardPage5.Controls.Add(this.labelControl4);
            this.wizardPage5.Controls.Add(this.companyNameCB);
            this.wizardPage5.Controls.Add(this.csvDataFilePreviewFinal);
            this.wizardPage5.Controls.Add(this.labelControl8);
            this.wizardPage5.Controls.Add(this.labelControl5);
            this.wizardPage5.Controls.Add(this.labelControl7);
            this.wizardPage5.Controls.Add(this.labelControl6);
            this.wizardPage5.Name = "wizardPage5";
            this.wizardPage5.Size = new System.Drawing.Size(512, 347);
            // 
            // ringToneCB
            // 
            this.ringToneCB.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ringToneCB.Location = new System.Drawing.Point(256, 211);
            this.ringToneCB.Name = "ringToneCB";
            this.ringToneCB.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ringToneCB.Properties.DropDownRows = 10;
            this.ringToneCB.Size = new System.Drawing.Size(140, 20);
            this.ringToneCB.TabIndex = 9;
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelControl2.Location = new System.Drawing.Point(117, 32);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(63, 13);
            this.labelControl2.TabIndex = 10;
            this.labelControl2.Text = "labelControl2";
            // 
            // firstNameCB
            // 
            this.firstNameCB.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.firstNameCB.Location = new System.Drawing.Point(256, 29);
            this.firstNameCB.Name = "firstNameCB";
            this.firstNameCB.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.firstNameCB.Properties.DropDownRows = 10;
            this.firstNameCB.Properties.Items.AddRange(new object[] {
            "AAAA",
            "BBBB",
            "CCCC"});
            this.firstNameCB.Size = new System.Drawing.Size(140, 20);
            this.firstNameCB.TabIndex = 2;
            // 
            // phoneWorkCB
            // 
            this.phoneWorkCB.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.phoneWorkCB.Location = new System.Drawing.Point(256, 133);
            this.phoneWorkCB.Name = "phoneWorkCB";
            this.phoneWorkCB.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.phoneWorkCB.Properties.DropDownRows = 10;
            this.phoneWorkCB.Size = new System.Drawing.Size(140, 20);
            this.phoneWorkCB.TabIndex = 6;
            // 
            // labelControl14
            // 
            this.labelControl14.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelControl14.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl14.Appearance.Options.UseFont = true;
            this.labelControl14.Location = new System.Drawing.Point(256, 3);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(82, 13);
            this.labelControl14.TabIndex = 19;
            this.labelControl14.Text = "labelControl14";
            // 
            // lastNameCB
            // 
            this.lastNameCB.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lastNameCB.Location = new System.Drawing.Point(256, 55);
            this.lastNameCB.Name = "lastNameCB";
            this.lastNameCB.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lastNameCB.Properties.DropDownRows = 10;
            this.lastNameCB.Size = new System.Drawing.Size(140, 20);
            this.lastNameCB.TabIndex = 3;
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelControl3.Location = new System.Drawing.Point(117, 58);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(63, 13);
            this.labelControl3.TabIndex = 11;
            this.labelControl3.Text = "labelControl3";
            // 
            // phoneMobileCB
            // 
            this.phoneMobileCB.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.phoneMobileCB.Location = new System.Drawing.Point(256, 159);
            this.phoneMobileCB.Name = "phoneMobileCB";
            this.phoneMobileCB.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.phoneMobileCB.Properties.DropDownRows = 10;
            this.phoneMobileCB.Size = new System.Drawing.Size(140, 20);
            this.phoneMobileCB.TabIndex = 7;
            // 
            // labelControl13
            // 
            this.labelControl13.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelControl13.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl13.Appearance.Options.UseFont = true;
            this.labelControl13.LineLocation = DevExpress.XtraEditors.LineLocation.Center;
            this.labelControl13.Location = new System.Drawing.Point(117, 2);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(82, 13);
            this.labelControl13.TabIndex = 18;
            this.labelControl13.Text = "labelControl13";
            // 
            // phoneHomeCB
            // 
            this.phoneHomeCB.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.phoneHomeCB.Location = new System.Drawing.Point(256, 107);
            this.phoneHomeCB.Name = "phoneHomeCB";
            this.phoneHomeCB.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.phoneHomeCB.Properties.DropDownRows = 10;
            this.phoneHomeCB.Size = new System.Drawing.Size(140, 20);
            this.phoneHomeCB.TabIndex = 5;
            // 
            // labelControl9
            // 
            this.labelControl9.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelControl9.Location = new System.Drawing.Point(117, 214);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(63, 13);
            this.labelControl9.TabIndex = 17;
            this.labelControl9.Text = "labelControl9";
            // 
            // noteCB
            // 
            this.noteCB.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.noteCB.Location = new System.Drawing.Point(256, 185);
            this.noteCB.Name = "noteCB";
            this.noteCB.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.noteCB.Properties.DropDownRows = 10;
            this.noteCB.Size = new System.Drawing.Size(140, 20);
            this.noteCB.TabIndex = 8;
            // 
            // labelControl4
            // 
            this.labelControl4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelControl4.Location = new System.Drawing.Point(117, 84);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(63, 13);
            this.labelControl4.TabIndex = 12;
            this.labelControl4.Text = "labelControl4";
            // 
            // companyNameCB
            // 
            this.companyNameCB.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.companyNameCB.Location = new System.Drawing.Point(256, 81);
            this.companyNameCB.Name = "companyNameCB";
            this.companyNameCB.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.companyNameCB.Properties.DropDownRows = 10;
            this.companyNameCB.Size = new System.Drawing.Size(140, 20);
            this.companyNameCB.TabIndex = 4;
            // 
            // csvDataFilePreviewFinal
            // 
            this.csvDataFilePreviewFinal.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.csvDataFilePreviewFinal.CSVConfig = null;
            this.csvDataFilePreviewFinal.Location = new System.Drawing.Point(0, 232);
            this.csvDataFilePreviewFinal.Name = "csvDataFilePreviewFinal";
            this.csvDataFilePreviewFinal.PreviewLabel = "labelControl1";
            this.csvDataFilePreviewFinal.Size = new System.Drawing.Size(512, 115);
            this.csvDataFilePreviewFinal.TabIndex = 0;
            // 
            // labelControl8
            // 
            this.labelControl8.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelControl8.Location = new System.Drawing.Point(117, 188);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(63, 13);
            this.labelControl8.TabIndex = 16;
            this.labelControl8.Text = "labelControl8";
            // 
            // labelControl5
            // 
            this.labelControl5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelControl5.Location = new System.Drawing.Point(117, 110);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(63, 13);
            this.labelControl5.TabIndex = 13;
            this.labelControl5.Text = "labelControl5";
            // 
            // labelControl7
            // 
            this.labelControl7.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelControl7.Location = new System.Drawing.Point(117, 162);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(63, 13);
            this.labelControl7.TabIndex = 15;
            this.labelControl7.Text = "labelControl7";
            // 
            // labelControl6
            // 
            this.labelControl6.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelControl6.Location = new System.Drawing.Point(117, 136);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(63, 13);
            this.labelControl6.TabIndex = 14;
            this.labelControl6.Text = "labelControl6";
            // 
            // wizardPage6
            // 
            this.wizardPage6.Controls.Add(this.labelControl1);
            this.wizardPage6.Controls.Add(this.headerRG);
            this.wizardPage6.Controls.Add(this.csvDataFilePreview3);
            this.wizardPage6.Name = "wizardPage6";
            this.wizardPage6.Size = new System.Drawing.Size(512, 347);
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelControl1.Location = new System.Drawing.Point(192, 80);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(129, 13);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "Use the first line as header";
            // 
            // headerRG
            // 
            this.headerRG.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.headerRG.Location = new System.Drawing.Point(216, 110);
            this.headerRG.Name = "headerRG";
            this.headerRG.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "Yes"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "No")});
            this.headerRG.Size = new System.Drawing.Size(81, 74);
            this.headerRG.TabIndex = 1;
            this.headerRG.SelectedIndexChanged += new System.EventHandler(this.headerRG_SelectedIndexChanged);
            // 
            // csvDataFilePreview3
            // 
            this.csvDataFilePreview3.CSVConfig = null;
            this.csvDataFilePreview3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.csvDataFilePreview3.Location = new System.Drawing.Point(0, 225);
            this.csvDataFilePreview3.Name = "csvDataFilePreview3";
            this.csvDataFilePreview3.PreviewLabel = "labelControl1";
            this.csvDataFilePreview3.Size = new System.Drawing.Size(512, 122);
            this.csvDataFilePreview3.TabIndex = 0;
            // 
            // wizardPage7
            // 
            this.wizardPage7.Controls.Add(this.labelControl12);
            this.wizardPage7.Controls.Add(this.encloserRG);
            this.wizardPage7.Controls.Add(this.csvDataFilePreview2);
            this.wizardPage7.Name = "wizardPage7";
            this.wizardPage7.Size = new System.Drawing.Size(512, 347);
            // 
            // labelControl12
            // 
            this.labelControl12.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl12.Location = new System.Drawing.Point(222, 80);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(69, 13);
            this.labelControl12.TabIndex = 2;
            this.labelControl12.Text = "labelControl12";
            // 
            // encloserRG
            // 
            this.encloserRG.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.encloserRG.Location = new System.Drawing.Point(198, 110);
            this.encloserRG.Name = "encloserRG";
            this.encloserRG.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "Nothing"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "Doublequote (\")")});
            this.encloserRG.Size = new System.Drawing.Size(116, 75);
            this.encloserRG.TabIndex = 1;
            this.encloserRG.SelectedIndexChanged += new System.EventHandler(this.encloserRG_SelectedIndexChanged);
            // 
            // csvDataFilePreview2
            // 
            this.csvDataFilePreview2.CSVConfig = null;
            this.csvDataFilePreview2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.csvDataFilePreview2.Location = new System.Drawing.Point(0, 225);
            this.csvDataFilePreview2.Name = "csvDataFilePreview2";
            this.csvDataFilePreview2.PreviewLabel = "labelControl1";
            this.csvDataFilePreview2.Size = new System.Drawing.Size(512, 122);
            this.csvDataFilePreview2.TabIndex = 0;
            // 
            // wizardPage8
            // 
            this.wizardPage8.Controls.Add(this.labelControl11);
            this.wizardPage8.Controls.Add(this.DelimCharBox);
            this.wizardPage8.Controls.Add(this.delimiterRG);
            this.wizardPage8.Controls.Add(this.csvDataFilePreview1);
            this.wizardPage8.Name = "wizardPage8";
            this.wizardPage8.Size = new System.Drawing.Size(512, 347);
            // 
            // labelControl11
            // 
            this.labelControl11.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelControl11.Location = new System.Drawing.Point(222, 36);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(69, 13);
            this.labelControl11.TabIndex = 3;
            this.labelControl11.Text = "labelControl11";
            // 
            // DelimCharBox
            // 
            this.DelimCharBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.DelimCharBox.Enabled = false;
            this.DelimCharBox.Location = new System.Drawing.Point(213, 164);
            this.DelimCharBox.Name = "DelimCharBox";
            this.DelimCharBox.Size = new System.Drawing.Size(31, 20);
            this.DelimCharBox.TabIndex = 2;
            this.DelimCharBox.EditValueChanged += new System.EventHandler(this.DelimCharBox_EditValueChanged);
            // 
            // delimiterRG
            // 
            this.delimiterRG.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.delimiterRG.Location = new System.Drawing.Point(138, 64);
            this.delimiterRG.Name = "delimiterRG";
            this.delimiterRG.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "Comma (,)"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "Semicolon (;)"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "TAB "),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "Special ")});
            this.delimiterRG.Size = new System.Drawing.Size(226, 131);
            this.delimiterRG.TabIndex = 1;
            this.delimiterRG.SelectedIndexChanged += new System.EventHandler(this.delimiterRG_SelectedIndexChanged);
            // 
            // csvDataFilePreview1
            // 
            this.csvDataFilePreview1.CSVConfig = null;
            this.csvDataFilePreview1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.csvDataFilePreview1.Location = new System.Drawing.Point(0, 225);
            this.csvDataFilePreview1.Name = "csvDataFilePreview1";
            this.csvDataFilePreview1.PreviewLabel = "labelControl1";
            this.csvDataFilePreview1.Size = new System.Drawing.Size(512, 122);
            this.csvDataFilePreview1.TabIndex = 0;
            // 
            // wizardPage9
            // 
            this.wizardPage9.Controls.Add(this.labelControl10);
            this.wizardPage9.Controls.Add(this.CSVPreviewGroup);
            this.wizardPage9.Controls.Add(this.csvDataFilePreview);
            this.wizardPage9.Name = "wizardPage9";
            this.wizardPage9.Size = new System.Drawing.Size(512, 347);
            // 
            // labelControl10
            // 
            this.labelControl10.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelControl10.Location = new System.Drawing.Point(222, 260);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(69, 13);
            this.labelControl10.TabIndex = 2;
            this.labelControl10.Text = "labelControl10";
            // 
            // CSVPreviewGroup
            // 
            this.CSVPreviewGroup.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.CSVPreviewGroup.Location = new System.Drawing.Point(181, 288);
            this.CSVPreviewGroup.Name = "CSVPreviewGroup";
            this.CSVPreviewGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "Correct"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "Configure")});
            this.CSVPreviewGroup.Size = new System.Drawing.Size(150, 27);
            this.CSVPreviewGroup.TabIndex = 1;
            // 
            // csvDataFilePreview
            // 
            this.csvDataFilePreview.CSVConfig = null;
            this.csvDataFilePreview.Dock = System.Windows.Forms.DockStyle.Top;
            this.csvDataFilePreview.Location = new System.Drawing.Point(0, 0);
            this.csvDataFilePreview.Name = "csvDataFilePreview";
            this.csvDataFilePreview.PreviewLabel = "labelControl1";
            this.csvDataFilePreview.Size = new System.Drawing.Size(512, 233);
            this.csvDataFilePreview.TabIndex = 0;
            // 
            // welcomeWizardPage1
            // 
            this.welcomeWizardPage1.Controls.Add(this.actionRG);
            this.welcomeWizardPage1.IntroductionText = "Choose an action to perform";
            this.welcomeWizardPage1.Name = "welcomeWizardPage1";
            this.welcomeWizardPage1.Size = new System.Drawing.Size(388, 336);
            this.welcomeWizardPage1.Text = "Welcome to the import and export wizard";
            // 
            // actionRG
            // 
            this.actionRG.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.actionRG.EditValue = 0;
            this.actionRG.Location = new System.Drawing.Point(88, 115);
            this.actionRG.Name = "actionRG";
            this.actionRG.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Import data"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Export data")});
            this.actionRG.Size = new System.Drawing.Size(213, 113);
            this.actionRG.TabIndex = 0;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // IECWizzForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(544, 492);
            this.Controls.Add(this.csvDataPreview2);
            this.MinimumSize = new System.Drawing.Size(552, 526);
            this.Name = "IECWizzForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import and Export Wizard";
            this.Load += new System.EventHandler(this.IECWizzForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.IECWizzForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.csvDataPreview2)).EndInit();
            this.csvDataPreview2.ResumeLayout(false);
            this.wizardPage1.ResumeLayout(false);
            this.wizardPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.STGroup.Properties)).EndInit();
            this.completionWizardPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.OpenExpDirChEdit.Properties)).EndInit();
            this.wizardPage2.ResumeLayout(false);
            this.wizardPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fileEdit.Properties)).EndInit();
            this.wizardPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsDevicesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsDevices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.wizardPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).EndInit();
            this.wizardPage5.ResumeLayout(false);
            this.wizardPage5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ringToneCB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.firstNameCB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.phoneWorkCB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lastNameCB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.phoneMobileCB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.phoneHomeCB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.noteCB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.companyNameCB.Properties)).EndInit();
            this.wizardPage6.ResumeLayout(false);
            this.wizardPage6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.headerRG.Properties)).EndInit();
            this.wizardPage7.ResumeLayout(false);
            this.wizardPage7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.encloserRG.Properties)).EndInit();
            this.wizardPage8.ResumeLayout(false);
            this.wizardPage8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DelimCharBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.delimiterRG.Properties)).EndInit();
            this.wizardPage9.ResumeLayout(false);
            this.wizardPage9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CSVPreviewGroup.Properties)).EndInit();
            this.welcomeWizardPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.actionRG.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraWizard.WizardControl csvDataPreview2;
        private DevExpress.XtraWizard.WelcomeWizardPage welcomeWizardPage1;
        private DevExpress.XtraWizard.WizardPage wizardPage1;
        private DevExpress.XtraWizard.CompletionWizardPage completionWizardPage1;
        private DevExpress.XtraEditors.RadioGroup actionRG;
        private DevExpress.XtraEditors.RadioGroup STGroup;
        private DevExpress.XtraEditors.LabelControl label;
        private DevExpress.XtraWizard.WizardPage wizardPage2;
        private DevExpress.XtraWizard.WizardPage wizardPage3;
        private DevExpress.XtraEditors.TextEdit fileEdit;
        private DevExpress.XtraEditors.SimpleButton fileBut;
        private DevExpress.XtraWizard.WizardPage wizardPage4;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl1;
        private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgressBarControl1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colDeviceState;
        private DevExpress.XtraGrid.Columns.GridColumn colDeviceName;
        private DevExpress.XtraGrid.Columns.GridColumn colSerialNumber;
        private DevExpress.XtraEditors.LabelControl filenameLbl;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.BindingSource dsDevicesBindingSource;
        private dsDevices dsDevices;
        private DevExpress.XtraWizard.WizardPage wizardPage5;
        private DevExpress.XtraWizard.WizardPage wizardPage6;
        private DevExpress.XtraWizard.WizardPage wizardPage7;
        private DevExpress.XtraWizard.WizardPage wizardPage8;
        private DevExpress.XtraWizard.WizardPage wizardPage9;
        private CSVFilePreview csvDataFilePreview;
        private DevExpress.XtraEditors.RadioGroup CSVPreviewGroup;
        private CSVFilePreview csvDataFilePreview1;
        private CSVFilePreview csvDataFilePreviewFinal;
        private CSVFilePreview csvDataFilePreview3;
        private CSVFilePreview csvDataFilePreview2;
        private DevExpress.XtraEditors.RadioGroup delimiterRG;
        private DevExpress.XtraEditors.TextEdit DelimCharBox;
        private DevExpress.XtraEditors.RadioGroup encloserRG;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.RadioGroup headerRG;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.ComboBoxEdit ringToneCB;
        private DevExpress.XtraEditors.ComboBoxEdit firstNameCB;
        private DevExpress.XtraEditors.ComboBoxEdit phoneWorkCB;
        private DevExpress.XtraEditors.ComboBoxEdit lastNameCB;
        private DevExpress.XtraEditors.ComboBoxEdit phoneMobileCB;
        private DevExpress.XtraEditors.ComboBoxEdit phoneHomeCB;
        private DevExpress.XtraEditors.ComboBoxEdit noteCB;
        private DevExpress.XtraEditors.ComboBoxEdit companyNameCB;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        /// <summary>
        /// Check box on the completion page to open the export directory
        /// </summary>
        public DevExpress.XtraEditors.CheckEdit OpenExpDirChEdit;
    }
}
