namespace UpdateTool.Forms
{
    partial class FSoftwareConfiguration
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
            this.GB_Main = new System.Windows.Forms.GroupBox();
            this.PC_AvailablePackagesList = new DevExpress.XtraEditors.PanelControl();
            this.LB_TextDescription = new System.Windows.Forms.ListBox();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.BT_BrowsePackageList = new System.Windows.Forms.Button();
            this.splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
            this.DGV_Languages = new System.Windows.Forms.DataGridView();
            this.DGC_CheckBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.DGC_Image = new System.Windows.Forms.DataGridViewImageColumn();
            this.C_ISO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGC_Language = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGC_Editable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGC_Index = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGC_Package = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.P_AvailableLanguages = new System.Windows.Forms.Panel();
            this.L_AvalilablePackageList = new System.Windows.Forms.Label();
            this.PC_AvailablePackage = new DevExpress.XtraEditors.PanelControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.L_AvailablePackages = new System.Windows.Forms.Label();
            this.LB_PackageDescription = new System.Windows.Forms.ListBox();
            this.P_AvalilableSoftware = new System.Windows.Forms.Panel();
            this.BT_BrowsePackages = new System.Windows.Forms.Button();
            this.CB_Packages = new System.Windows.Forms.ComboBox();
            this.P_Buttons = new System.Windows.Forms.Panel();
            this.BT_OK = new System.Windows.Forms.Button();
            this.OFD_AddFirmware = new System.Windows.Forms.OpenFileDialog();
            this.GB_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PC_AvailablePackagesList)).BeginInit();
            this.PC_AvailablePackagesList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_Languages)).BeginInit();
            this.P_AvailableLanguages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PC_AvailablePackage)).BeginInit();
            this.PC_AvailablePackage.SuspendLayout();
            this.panel1.SuspendLayout();
            this.P_Buttons.SuspendLayout();
            this.SuspendLayout();
            // 
            // GB_Main
            // 
            this.GB_Main.Controls.Add(this.PC_AvailablePackagesList);
            this.GB_Main.Controls.Add(this.PC_AvailablePackage);
            this.GB_Main.Controls.Add(this.P_Buttons);
            this.GB_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GB_Main.Location = new System.Drawing.Point(0, 0);
            this.GB_Main.Name = "GB_Main";
            this.GB_Main.Size = new System.Drawing.Size(824, 584);
            this.GB_Main.TabIndex = 47;
            this.GB_Main.TabStop = false;
            // 
            // PC_AvailablePackagesList
            // 
            this.PC_AvailablePackagesList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PC_AvailablePackagesList.Controls.Add(this.LB_TextDescription);
            this.PC_AvailablePackagesList.Controls.Add(this.panelControl1);
            this.PC_AvailablePackagesList.Controls.Add(this.splitterControl1);
            this.PC_AvailablePackagesList.Controls.Add(this.DGV_Languages);
            this.PC_AvailablePackagesList.Controls.Add(this.P_AvailableLanguages);
            this.PC_AvailablePackagesList.Location = new System.Drawing.Point(11, 376);
            this.PC_AvailablePackagesList.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.PC_AvailablePackagesList.LookAndFeel.UseDefaultLookAndFeel = false;
            this.PC_AvailablePackagesList.Name = "PC_AvailablePackagesList";
            this.PC_AvailablePackagesList.Size = new System.Drawing.Size(625, 329);
            this.PC_AvailablePackagesList.TabIndex = 57;
            // 
            // LB_TextDescription
            // 
            this.LB_TextDescription.BackColor = System.Drawing.SystemColors.Control;
            this.LB_TextDescription.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.LB_TextDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LB_TextDescription.FormattingEnabled = true;
            this.LB_TextDescription.Location = new System.Drawing.Point(0, 271);
            this.LB_TextDescription.Name = "LB_TextDescription";
            this.LB_TextDescription.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.LB_TextDescription.Size = new System.Drawing.Size(625, 52);
            this.LB_TextDescription.TabIndex = 39;
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.BT_BrowsePackageList);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 245);
            this.panelControl1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.panelControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(625, 26);
            this.panelControl1.TabIndex = 40;
            // 
            // BT_BrowsePackageList
            // 
            this.BT_BrowsePackageList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_BrowsePackageList.Location = new System.Drawing.Point(476, 3);
            this.BT_BrowsePackageList.Name = "BT_BrowsePackageList";
            this.BT_BrowsePackageList.Size = new System.Drawing.Size(150, 21);
            this.BT_BrowsePackageList.TabIndex = 58;
            this.BT_BrowsePackageList.Text = "BT_BrowsePackageList";
            this.BT_BrowsePackageList.UseVisualStyleBackColor = true;
            this.BT_BrowsePackageList.Click += new System.EventHandler(this.BT_BrowsePackages_Click);
            // 
            // splitterControl1
            // 
            this.splitterControl1.Appearance.BackColor = System.Drawing.Color.DimGray;
            this.splitterControl1.Appearance.Options.UseBackColor = true;
            this.splitterControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitterControl1.Location = new System.Drawing.Point(0, 241);
            this.splitterControl1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.splitterControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.splitterControl1.Name = "splitterControl1";
            this.splitterControl1.Size = new System.Drawing.Size(625, 4);
            this.splitterControl1.TabIndex = 42;
            this.splitterControl1.TabStop = false;
            // 
            // DGV_Languages
            // 
            this.DGV_Languages.AllowUserToAddRows = false;
            this.DGV_Languages.AllowUserToDeleteRows = false;
            this.DGV_Languages.AllowUserToResizeRows = false;
            this.DGV_Languages.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DGV_Languages.BackgroundColor = System.Drawing.SystemColors.Window;
            this.DGV_Languages.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGV_Languages.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DGC_CheckBox,
            this.DGC_Image,
            this.C_ISO,
            this.DGC_Language,
            this.DGC_Editable,
            this.DGC_Index,
            this.DGC_Package});
            this.DGV_Languages.Dock = System.Windows.Forms.DockStyle.Top;
            this.DGV_Languages.Location = new System.Drawing.Point(0, 24);
            this.DGV_Languages.MultiSelect = false;
            this.DGV_Languages.Name = "DGV_Languages";
            this.DGV_Languages.RowHeadersVisible = false;
            this.DGV_Languages.Size = new System.Drawing.Size(625, 217);
            this.DGV_Languages.TabIndex = 38;
            this.DGV_Languages.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.DGV_Languages_CellBeginEdit);
            this.DGV_Languages.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.DGV_Languages_CellPainting);
            this.DGV_Languages.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGV_Languages_CellClick);
            this.DGV_Languages.SelectionChanged += new System.EventHandler(this.DGV_Languages_SelectionChanged);
            // 
            // DGC_CheckBox
            // 
            this.DGC_CheckBox.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.DGC_CheckBox.DataPropertyName = "Checked";
            this.DGC_CheckBox.FillWeight = 20.30457F;
            this.DGC_CheckBox.HeaderText = "Load";
            this.DGC_CheckBox.MinimumWidth = 20;
            this.DGC_CheckBox.Name = "DGC_CheckBox";
            this.DGC_CheckBox.Width = 37;
            // 
            // DGC_Image
            // 
            this.DGC_Image.DataPropertyName = "Image";
            this.DGC_Image.FillWeight = 16F;
            this.DGC_Image.HeaderText = "";
            this.DGC_Image.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.DGC_Image.MinimumWidth = 16;
            this.DGC_Image.Name = "DGC_Image";
            this.DGC_Image.ReadOnly = true;
            this.DGC_Image.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // C_ISO
            // 
            this.C_ISO.DataPropertyName = "ISO";
            this.C_ISO.FillWeight = 20F;
            this.C_ISO.HeaderText = "ISO";
            this.C_ISO.MinimumWidth = 20;
            this.C_ISO.Name = "C_ISO";
            this.C_ISO.ReadOnly = true;
            this.C_ISO.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DGC_Language
            // 
            this.DGC_Language.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.DGC_Language.DataPropertyName = "Language";
            this.DGC_Language.FillWeight = 200F;
            this.DGC_Language.HeaderText = "Name";
            this.DGC_Language.MinimumWidth = 200;
            this.DGC_Language.Name = "DGC_Language";
            this.DGC_Language.ReadOnly = true;
            this.DGC_Language.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.DGC_Language.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DGC_Editable
            // 
            this.DGC_Editable.DataPropertyName = "Editable";
            this.DGC_Editable.HeaderText = "Editable";
            this.DGC_Editable.Name = "DGC_Editable";
            this.DGC_Editable.Visible = false;
            // 
            // DGC_Index
            // 
            this.DGC_Index.DataPropertyName = "Index";
            this.DGC_Index.HeaderText = "Index";
            this.DGC_Index.Name = "DGC_Index";
            this.DGC_Index.ReadOnly = true;
            this.DGC_Index.Visible = false;
            // 
            // DGC_Package
            // 
            this.DGC_Package.DataPropertyName = "Package";
            this.DGC_Package.HeaderText = "Package";
            this.DGC_Package.Name = "DGC_Package";
            this.DGC_Package.ReadOnly = true;
            this.DGC_Package.Visible = false;
            // 
            // P_AvailableLanguages
            // 
            this.P_AvailableLanguages.BackColor = System.Drawing.Color.Gray;
            this.P_AvailableLanguages.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.P_AvailableLanguages.Controls.Add(this.L_AvalilablePackageList);
            this.P_AvailableLanguages.Dock = System.Windows.Forms.DockStyle.Top;
            this.P_AvailableLanguages.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.P_AvailableLanguages.Location = new System.Drawing.Point(0, 0);
            this.P_AvailableLanguages.Name = "P_AvailableLanguages";
            this.P_AvailableLanguages.Size = new System.Drawing.Size(625, 24);
            this.P_AvailableLanguages.TabIndex = 37;
            // 
            // L_AvalilablePackageList
            // 
            this.L_AvalilablePackageList.Location = new System.Drawing.Point(3, 5);
            this.L_AvalilablePackageList.Name = "L_AvalilablePackageList";
            this.L_AvalilablePackageList.Size = new System.Drawing.Size(325, 17);
            this.L_AvalilablePackageList.TabIndex = 29;
            this.L_AvalilablePackageList.Text = "L_AvalilablePackagesList";
            // 
            // PC_AvailablePackage
            // 
            this.PC_AvailablePackage.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PC_AvailablePackage.Controls.Add(this.panel1);
            this.PC_AvailablePackage.Controls.Add(this.LB_PackageDescription);
            this.PC_AvailablePackage.Controls.Add(this.P_AvalilableSoftware);
            this.PC_AvailablePackage.Controls.Add(this.BT_BrowsePackages);
            this.PC_AvailablePackage.Controls.Add(this.CB_Packages);
            this.PC_AvailablePackage.Location = new System.Drawing.Point(12, 32);
            this.PC_AvailablePackage.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.PC_AvailablePackage.LookAndFeel.UseDefaultLookAndFeel = false;
            this.PC_AvailablePackage.Name = "PC_AvailablePackage";
            this.PC_AvailablePackage.Size = new System.Drawing.Size(628, 338);
            this.PC_AvailablePackage.TabIndex = 56;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.L_AvailablePackages);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(628, 24);
            this.panel1.TabIndex = 61;
            // 
            // L_AvailablePackages
            // 
            this.L_AvailablePackages.BackColor = System.Drawing.Color.Gray;
            this.L_AvailablePackages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.L_AvailablePackages.Location = new System.Drawing.Point(0, 0);
            this.L_AvailablePackages.Name = "L_AvailablePackages";
            this.L_AvailablePackages.Size = new System.Drawing.Size(626, 22);
            this.L_AvailablePackages.TabIndex = 60;
            this.L_AvailablePackages.Text = "L_AvailablePackages";
            this.L_AvailablePackages.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LB_PackageDescription
            // 
            this.LB_PackageDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LB_PackageDescription.BackColor = System.Drawing.SystemColors.Control;
            this.LB_PackageDescription.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.LB_PackageDescription.FormattingEnabled = true;
            this.LB_PackageDescription.Location = new System.Drawing.Point(0, 63);
            this.LB_PackageDescription.Name = "LB_PackageDescription";
            this.LB_PackageDescription.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.LB_PackageDescription.Size = new System.Drawing.Size(629, 260);
            this.LB_PackageDescription.TabIndex = 59;
            // 
            // P_AvalilableSoftware
            // 
            this.P_AvalilableSoftware.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.P_AvalilableSoftware.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.P_AvalilableSoftware.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.P_AvalilableSoftware.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.P_AvalilableSoftware.Location = new System.Drawing.Point(-42, -68);
            this.P_AvalilableSoftware.Name = "P_AvalilableSoftware";
            this.P_AvalilableSoftware.Size = new System.Drawing.Size(713, 24);
            this.P_AvalilableSoftware.TabIndex = 58;
            // 
            // BT_BrowsePackages
            // 
            this.BT_BrowsePackages.Location = new System.Drawing.Point(409, 33);
            this.BT_BrowsePackages.Name = "BT_BrowsePackages";
            this.BT_BrowsePackages.Size = new System.Drawing.Size(128, 21);
            this.BT_BrowsePackages.TabIndex = 57;
            this.BT_BrowsePackages.Text = "BT_BrowsePackages";
            this.BT_BrowsePackages.UseVisualStyleBackColor = true;
            this.BT_BrowsePackages.Click += new System.EventHandler(this.BT_BrowsePackages_Click);
            // 
            // CB_Packages
            // 
            this.CB_Packages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_Packages.Location = new System.Drawing.Point(5, 33);
            this.CB_Packages.Name = "CB_Packages";
            this.CB_Packages.Size = new System.Drawing.Size(398, 21);
            this.CB_Packages.TabIndex = 56;
            this.CB_Packages.SelectedIndexChanged += new System.EventHandler(this.CB_Firmware_SelectedIndexChanged);
            // 
            // P_Buttons
            // 
            this.P_Buttons.Controls.Add(this.BT_OK);
            this.P_Buttons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.P_Buttons.Location = new System.Drawing.Point(3, 537);
            this.P_Buttons.Name = "P_Buttons";
            this.P_Buttons.Size = new System.Drawing.Size(818, 44);
            this.P_Buttons.TabIndex = 50;
            // 
            // BT_OK
            // 
            this.BT_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_OK.Location = new System.Drawing.Point(734, 11);
            this.BT_OK.Name = "BT_OK";
            this.BT_OK.Size = new System.Drawing.Size(75, 23);
            this.BT_OK.TabIndex = 1;
            this.BT_OK.Text = "OK";
            this.BT_OK.UseVisualStyleBackColor = true;
            this.BT_OK.Click += new System.EventHandler(this.BT_OK_Click);
            // 
            // OFD_AddFirmware
            // 
            this.OFD_AddFirmware.Filter = "Firmware files (*.dat)|*.dat";
            // 
            // FSoftwareConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(824, 627);
            this.Controls.Add(this.GB_Main);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MinimumSize = new System.Drawing.Size(506, 399);
            this.Name = "FSoftwareConfiguration";
            this.Shown += new System.EventHandler(this.FSoftwareConfiguration_Shown);
            this.Controls.SetChildIndex(this.GB_Main, 0);
            this.GB_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PC_AvailablePackagesList)).EndInit();
            this.PC_AvailablePackagesList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGV_Languages)).EndInit();
            this.P_AvailableLanguages.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PC_AvailablePackage)).EndInit();
            this.PC_AvailablePackage.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.P_Buttons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox GB_Main;
        private System.Windows.Forms.Panel P_Buttons;
        private System.Windows.Forms.Button BT_OK;
        private System.Windows.Forms.OpenFileDialog OFD_AddFirmware;
        private DevExpress.XtraEditors.PanelControl PC_AvailablePackage;
        private System.Windows.Forms.ListBox LB_PackageDescription;
        private System.Windows.Forms.Panel P_AvalilableSoftware;
        private System.Windows.Forms.Button BT_BrowsePackages;
        private System.Windows.Forms.ComboBox CB_Packages;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label L_AvailablePackages;
        private DevExpress.XtraEditors.PanelControl PC_AvailablePackagesList;
        private System.Windows.Forms.ListBox LB_TextDescription;
        private System.Windows.Forms.DataGridView DGV_Languages;
        private System.Windows.Forms.Panel P_AvailableLanguages;
        private System.Windows.Forms.Label L_AvalilablePackageList;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private System.Windows.Forms.Button BT_BrowsePackageList;
        private DevExpress.XtraEditors.SplitterControl splitterControl1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn DGC_CheckBox;
        private System.Windows.Forms.DataGridViewImageColumn DGC_Image;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_ISO;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGC_Language;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGC_Editable;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGC_Index;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGC_Package;
    }
}
