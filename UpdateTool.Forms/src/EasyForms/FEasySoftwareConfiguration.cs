/*
 * Lets the user choose the packages of one package type, either one package from a combo box or
 * several languages or audio menus from a checkbox grid, and lets them import a package from a
 * local file. The selection is kept in cDataStore.Instance.SelectedPackages[typeToShow], which the
 * combo handler, the grid edit and click handlers, the import and the OK handler all rewrite. The
 * constructor records the package selected at open, the Shown event builds the view that fits the
 * type, and the user's edits then update the stored selection. For list types, each checkbox
 * change is checked against a memory limit taken from IdentificatorsLevel2 before it is stored. OK
 * works out PackageChanged and closes the dialog.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.IO;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using System.Windows.Forms;

using UpdateTool.Forms;
using UpdateTool.Forms.Properties;

using UpdateTool.Library;
using UpdateTool.PackageObjectLibrary;

using SOLRITOR.Communication.OBEX;
using System.Collections.Generic;

namespace UpdateTool.Forms.EasyForms
{
    /// <summary>
    /// Software configuration form.
    /// </summary>
    public class FEasySoftwareConfiguration : DevExpress.XtraEditors.XtraForm
    {
        #region Constructor, destructor and form initializer

        /// <summary>
        /// typeToShow fixes the package type this dialog edits for its whole life. Every data store
        /// lookup in the constructor and in the handlers is keyed by it.
        /// </summary>
        public FEasySoftwareConfiguration(ePackageType _typeToShow)
        {
            InitializeComponent();

            // This must be set before the lookup below, which indexes SelectedPackages by
            // typeToShow.
            typeToShow = _typeToShow;

            //Size (needed for rows in list boxes).
            this.Size = new System.Drawing.Size(640, 500);

            // PackageChanged starts false. Later it is set only by BT_OK_Click and by
            // generateSelectedPackagesList.
            this.PackageChanged = false;

            // If nothing is selected at open, oldPackageFile stays null, and BT_OK_Click reads
            // that as having had no package at open.
            if (cDataStore.Instance.SelectedPackages[typeToShow].Count > 0)
            {
                // The first selected package is kept so BT_OK_Click can tell whether the
                // single-package choice changed.
                oldPackageFile = cDataStore.Instance.SelectedPackages[typeToShow][0];
            }
        }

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
            // base.Dispose also disposes the child controls that InitializeComponent added to the
            // form.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FEasySoftwareConfiguration));
            this.PC_AvailablePackagesList = new DevExpress.XtraEditors.PanelControl();
            this.LB_TextDescription = new DevExpress.XtraEditors.ListBoxControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.BT_BrowsePackageList = new DevExpress.XtraEditors.SimpleButton();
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
            this.LB_PackageDescription = new DevExpress.XtraEditors.ListBoxControl();
            this.P_AvalilableSoftware = new System.Windows.Forms.Panel();
            this.BT_BrowsePackages = new DevExpress.XtraEditors.SimpleButton();
            this.CB_Packages = new DevExpress.XtraEditors.ComboBoxEdit();
            this.P_Buttons = new System.Windows.Forms.Panel();
            this.BT_OK = new DevExpress.XtraEditors.SimpleButton();
            this.OFD_AddFirmware = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.PC_AvailablePackagesList)).BeginInit();
            this.PC_AvailablePackagesList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LB_TextDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_Languages)).BeginInit();
            this.P_AvailableLanguages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PC_AvailablePackage)).BeginInit();
            this.PC_AvailablePackage.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LB_PackageDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CB_Packages.Properties)).BeginInit();
            this.P_Buttons.SuspendLayout();
            this.SuspendLayout();
            // 
            // PC_AvailablePackagesList
            // 
            this.PC_AvailablePackagesList.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.PC_AvailablePackagesList.Appearance.Options.UseBackColor = true;
            this.PC_AvailablePackagesList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PC_AvailablePackagesList.Controls.Add(this.LB_TextDescription);
            this.PC_AvailablePackagesList.Controls.Add(this.panelControl1);
            this.PC_AvailablePackagesList.Controls.Add(this.splitterControl1);
            this.PC_AvailablePackagesList.Controls.Add(this.DGV_Languages);
            this.PC_AvailablePackagesList.Controls.Add(this.P_AvailableLanguages);
            this.PC_AvailablePackagesList.Location = new System.Drawing.Point(12, 12);
            this.PC_AvailablePackagesList.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.PC_AvailablePackagesList.LookAndFeel.UseDefaultLookAndFeel = false;
            this.PC_AvailablePackagesList.Name = "PC_AvailablePackagesList";
            this.PC_AvailablePackagesList.Size = new System.Drawing.Size(632, 332);
            this.PC_AvailablePackagesList.TabIndex = 57;
            // 
            // LB_TextDescription
            // 
            this.LB_TextDescription.Appearance.BackColor = System.Drawing.Color.White;
            this.LB_TextDescription.Appearance.Options.UseBackColor = true;
            this.LB_TextDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LB_TextDescription.Location = new System.Drawing.Point(0, 271);
            this.LB_TextDescription.Name = "LB_TextDescription";
            this.LB_TextDescription.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.LB_TextDescription.Size = new System.Drawing.Size(632, 61);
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
            this.panelControl1.Size = new System.Drawing.Size(632, 26);
            this.panelControl1.TabIndex = 40;
            // 
            // BT_BrowsePackageList
            // 
            this.BT_BrowsePackageList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_BrowsePackageList.Location = new System.Drawing.Point(477, 3);
            this.BT_BrowsePackageList.Name = "BT_BrowsePackageList";
            this.BT_BrowsePackageList.Size = new System.Drawing.Size(150, 21);
            this.BT_BrowsePackageList.TabIndex = 58;
            this.BT_BrowsePackageList.Text = "BT_BrowsePackageList";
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
            this.splitterControl1.Size = new System.Drawing.Size(632, 4);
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
            this.DGV_Languages.Size = new System.Drawing.Size(632, 217);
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
            this.DGC_CheckBox.Width = 36;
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
            this.P_AvailableLanguages.BackColor = System.Drawing.Color.Transparent;
            this.P_AvailableLanguages.Controls.Add(this.L_AvalilablePackageList);
            this.P_AvailableLanguages.Dock = System.Windows.Forms.DockStyle.Top;
            this.P_AvailableLanguages.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.P_AvailableLanguages.ForeColor = System.Drawing.Color.Black;
            this.P_AvailableLanguages.Location = new System.Drawing.Point(0, 0);
            this.P_AvailableLanguages.Name = "P_AvailableLanguages";
            this.P_AvailableLanguages.Size = new System.Drawing.Size(632, 24);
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
            this.PC_AvailablePackage.Location = new System.Drawing.Point(12, 350);
            this.PC_AvailablePackage.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.PC_AvailablePackage.LookAndFeel.UseDefaultLookAndFeel = false;
            this.PC_AvailablePackage.Name = "PC_AvailablePackage";
            this.PC_AvailablePackage.Size = new System.Drawing.Size(628, 227);
            this.PC_AvailablePackage.TabIndex = 56;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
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
            this.L_AvailablePackages.BackColor = System.Drawing.Color.Transparent;
            this.L_AvailablePackages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.L_AvailablePackages.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.L_AvailablePackages.ForeColor = System.Drawing.Color.Black;
            this.L_AvailablePackages.Location = new System.Drawing.Point(0, 0);
            this.L_AvailablePackages.Name = "L_AvailablePackages";
            this.L_AvailablePackages.Size = new System.Drawing.Size(628, 24);
            this.L_AvailablePackages.TabIndex = 60;
            this.L_AvailablePackages.Text = "L_AvailablePackages";
            this.L_AvailablePackages.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LB_PackageDescription
            // 
            this.LB_PackageDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.LB_PackageDescription.Location = new System.Drawing.Point(3, 63);
            this.LB_PackageDescription.Name = "LB_PackageDescription";
            this.LB_PackageDescription.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.LB_PackageDescription.Size = new System.Drawing.Size(624, 149);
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
            this.BT_BrowsePackages.Click += new System.EventHandler(this.BT_BrowsePackages_Click);
            // 
            // CB_Packages
            // 
            this.CB_Packages.Location = new System.Drawing.Point(5, 33);
            this.CB_Packages.Name = "CB_Packages";
            this.CB_Packages.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CB_Packages.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.CB_Packages.Size = new System.Drawing.Size(398, 20);
            this.CB_Packages.TabIndex = 56;
            this.CB_Packages.SelectedIndexChanged += new System.EventHandler(this.CB_Firmware_SelectedIndexChanged);
            // 
            // P_Buttons
            // 
            this.P_Buttons.Controls.Add(this.BT_OK);
            this.P_Buttons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.P_Buttons.Location = new System.Drawing.Point(0, 583);
            this.P_Buttons.Name = "P_Buttons";
            this.P_Buttons.Size = new System.Drawing.Size(824, 44);
            this.P_Buttons.TabIndex = 50;
            // 
            // BT_OK
            // 
            this.BT_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_OK.Location = new System.Drawing.Point(719, 12);
            this.BT_OK.Name = "BT_OK";
            this.BT_OK.Size = new System.Drawing.Size(93, 23);
            this.BT_OK.TabIndex = 1;
            this.BT_OK.Text = "OK";
            this.BT_OK.Click += new System.EventHandler(this.BT_OK_Click);
            // 
            // OFD_AddFirmware
            // 
            this.OFD_AddFirmware.Filter = "Firmware files (*.dat)|*.dat";
            // 
            // FEasySoftwareConfiguration
            // 
            this.ClientSize = new System.Drawing.Size(824, 627);
            this.Controls.Add(this.PC_AvailablePackagesList);
            this.Controls.Add(this.PC_AvailablePackage);
            this.Controls.Add(this.P_Buttons);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MinimumSize = new System.Drawing.Size(506, 399);
            this.Name = "FEasySoftwareConfiguration";
            this.ShowInTaskbar = false;
            this.Shown += new System.EventHandler(this.FSoftwareConfiguration_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.PC_AvailablePackagesList)).EndInit();
            this.PC_AvailablePackagesList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LB_TextDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGV_Languages)).EndInit();
            this.P_AvailableLanguages.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PC_AvailablePackage)).EndInit();
            this.PC_AvailablePackage.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LB_PackageDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CB_Packages.Properties)).EndInit();
            this.P_Buttons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #endregion Constructor, destructor and form initializer

        #region Methods

        /// <summary>
        /// Fills the form.
        /// </summary>
        private void fillForm()
        {
            // fillForm runs on Shown and again after every combo change and every local import. It
            // therefore sets every text and rebuilds the visible panel from the data store each
            // time.
            this.Text = "UpdateTool";

            // Both panel headers share one text, because only one of the two panels is visible at
            // a time.
            L_AvailablePackages.Text = L_AvalilablePackageList.Text 
                = cResourceReader.Instance.GetText("JT_UT_AVAILABLEPACKAGES");

            // BT_OK
            this.BT_OK.Text = cResourceReader.Instance.GetText("UT0214");
            // Both browse buttons share one text and are wired to the same handler,
            // BT_BrowsePackages_Click.
            BT_BrowsePackages.Text = BT_BrowsePackageList.Text
                = cResourceReader.Instance.GetText("UT0215");

            // The type picks the view. SkinMenu and LanguageXXXIndividual get the multi-select
            // grid, and every other type, for example Monitor or MonitorApplication, gets the
            // single-choice combo.
            switch (typeToShow)
            {
                case ePackageType.SkinMenu:
                    PC_AvailablePackage.Visible = false;
                    PC_AvailablePackagesList.Visible = true;

                    // Only the panel for the current type is visible, and it fills the form.
                    PC_AvailablePackagesList.Dock = DockStyle.Fill;

                    fillAviableAudioMenuList();
                    break;

                case ePackageType.LanguageXXXIndividual:
                    PC_AvailablePackage.Visible = false;
                    PC_AvailablePackagesList.Visible = true;

                    PC_AvailablePackagesList.Dock = DockStyle.Fill;

                    fillAviableLanguageList();
                    break;

                default:
                    PC_AvailablePackage.Visible = true;
                    PC_AvailablePackagesList.Visible = false;

                    PC_AvailablePackage.Dock = DockStyle.Fill;

                    fillAviablePackage();
                    break;
            }
        }

        /// <summary>
        /// Fills the combo box with the available packages.
        /// </summary>
        private void fillAviablePackage()
        {
            // The combo is cleared first because fillForm runs many times. Without the clear,
            // entries would pile up on each refill.
            CB_Packages.Properties.Items.Clear();

            if (cDataStore.Instance.SuitablePackages[typeToShow].Count > 0)
            {
                for (int x = 0; x < cDataStore.Instance.SuitablePackages[typeToShow].Count; x++)
                {
                    // Each item added is the cPackageFile object itself, so later code can test an
                    // item with "is cPackageFile" to tell a package from the trailing text entry.
                    CB_Packages.Properties.Items.Add(cDataStore.Instance.SuitablePackages[typeToShow][x]);
                }
            }

            // A text entry is always appended last. It acts as the "no package" choice and is not
            // a cPackageFile.
            CB_Packages.Properties.Items.Add(cResourceReader.Instance.GetText("UT0213"));

            if (cDataStore.Instance.SelectedPackages[typeToShow].Count > 0)
            {
                cPackageFile PF;

                // Example: the items are [A, B, text] and the stored first package has B's
                // FileName, so the loop sets SelectedIndex to 1. The text entry fails the type
                // test and is skipped.
                for (int x = 0; x < CB_Packages.Properties.Items.Count; x++)
                {
                    if (CB_Packages.Properties.Items[x] is cPackageFile)
                    {
                        PF = CB_Packages.Properties.Items[x] as cPackageFile;

                        // Matching is by FileName, not by reference, because the stored package
                        // and the combo item may be different objects.
                        if (PF.FileName == cDataStore.Instance.SelectedPackages[typeToShow][0].FileName)
                        {
                            // Setting SelectedIndex raises CB_Firmware_SelectedIndexChanged. That
                            // handler returns at once because this item already has the stored
                            // FileName.
                            CB_Packages.SelectedIndex = x;
                            break;
                        }
                    }
                }
            }
            else
            {
                // With nothing selected, the trailing "no package" entry is preselected.
                CB_Packages.SelectedIndex = CB_Packages.Properties.Items.Count - 1;
            }

            // If the stored selection matches no listed package, the first item is chosen instead
            // of leaving the combo empty.
            if (CB_Packages.SelectedIndex  == -1 && CB_Packages.Properties.Items.Count != 0)
            {
                // If item 0 is a package, this selection makes CB_Firmware_SelectedIndexChanged
                // replace the stored package with item 0 and call fillForm again from inside this
                // method.
                CB_Packages.SelectedIndex = 0;
            }

            // Only a package has a description. When the text entry is selected, the description
            // box is left as the combo handler left it.
            if (CB_Packages.SelectedItem != null && CB_Packages.SelectedItem is cPackageFile)
            {
                loadDescription(CB_Packages.SelectedItem as cPackageFile, LB_PackageDescription);
            }
        }

        /// <summary>
        /// Fills a list of available audio menu packages.
        /// </summary>
        private void fillAviableAudioMenuList()
        {
            // The audio menu grid is built only for SkinMenu, which is the only type for which
            // fillForm calls this method.
            if (typeToShow != ePackageType.SkinMenu)
            {
                return;
            }

            // The column names must equal the DataPropertyName values of the designer grid columns
            // (Checked, Image, ISO, Language, Editable, Index, Package) so that data binding fills
            // the right column.
            DataTable languages = new DataTable("languages");

            languages.Columns.Add("Checked", typeof(bool));
            languages.Columns.Add("Image", typeof(Image));
            languages.Columns.Add("ISO", typeof(string));
            languages.Columns.Add("Language", typeof(string));
            languages.Columns.Add("Editable", typeof(bool));
            languages.Columns.Add("Index", typeof(int));
            languages.Columns.Add("Package", typeof(object));

            // Index grows for every row, so the (ISO, Index) key stays unique even when two
            // packages share an ISO.
            languages.PrimaryKey = new DataColumn[2] { languages.Columns["ISO"], languages.Columns["Index"] };

            // The rows below follow the order of SuitablePackages after this sort. The grid is
            // sorted again by ISO once it is bound.
            cDataStore.Instance.SuitablePackages[typeToShow].Sort();

            // Available audio menu list
            int rowIndex = 0;

            // Each suitable audio menu package becomes one editable row. Its Package cell holds
            // the cPackageFile.
            foreach (cPackageFile file in cDataStore.Instance.SuitablePackages[typeToShow])
            {
                bool exist = false;

                // exist becomes true if any selected package has the same FileName. Without a
                // break the result is the same, and duplicates in the selection do no harm.
                foreach (cPackageFile sp in cDataStore.Instance.SelectedPackages[typeToShow])
                {
                    if (sp.FileName == file.FileName)
                    {
                        exist = true;
                    }
                }

                // A package without an ISO identificator gets an empty ISO. It then never matches
                // a device menu.
                string ISO = file.Identificators[eIdentId.IDENT_ISO_DESCRIPTION] == null ? "" : (file.Identificators[eIdentId.IDENT_ISO_DESCRIPTION] as cIdent).Value;

                // The empty placeholder image keeps the Image cell non-null for packages that
                // match no device menu.
                Image image = Forms.Properties.Resources.empty_16x16;

                // A null AudioMenuList means no device menus are known. No row then gets the
                // accept icon, and no device-only rows are added below.
                if (cDataStore.Instance.AudioMenuList != null)
                {
                    foreach (cAudioMenu item in cDataStore.Instance.AudioMenuList)
                    {
                        if (item.ISO == ISO)
                        {
                            // The accept icon marks a package whose ISO and version both match a
                            // menu already on the device.
                            if (item.Version == file.Identificators.GetVersion(ePackageType.SkinMenu))
                            {
                                image = Forms.Properties.Resources.accept;
                            }
                        }
                    }
                }

                // The arguments must follow the column order added above: Checked, Image, ISO,
                // Language, Editable, Index, Package.
                languages.Rows.Add
                    (
                        exist,
                        image,
                        ISO,
                        file.Text,
                        true,
                        rowIndex,
                        file
                    );

                // rowIndex is shared with the device menu loop below, so the Index column keeps
                // counting across both kinds of row.
                rowIndex++;
            }

            // Device menus with no matching suitable package are added as non-editable rows. Their
            // Package cell holds the cAudioMenu itself.
            if (cDataStore.Instance.AudioMenuList != null)
            {
                // Each menu on the device is checked against every suitable package.
                foreach (cAudioMenu item in cDataStore.Instance.AudioMenuList)
                {
                    bool exist = false;

                    // A match needs both the same ISO and the same version. A device menu whose
                    // ISO matches a package of another version still gets its own row.
                    foreach (cPackageFile file in cDataStore.Instance.SuitablePackages[typeToShow])
                    {
                        string ISO = file.Identificators[eIdentId.IDENT_ISO_DESCRIPTION] == null ? "" :
                             (file.Identificators[eIdentId.IDENT_ISO_DESCRIPTION] as cIdent).Value;

                        if (item.ISO == ISO && item.Version == file.Identificators.GetVersion(ePackageType.SkinMenu))
                        {
                            exist = true;
                            break;
                        }
                    }

                    // Menus with ISO "XXX", in any case, are never listed.
                    if (!exist && item.ISO.ToUpper() != "XXX")
                    {
                        // This temporary package only feeds CheckMarjorVersion. The grid row
                        // stores the cAudioMenu item, not this object.
                        cPackageFile file = new cPackageFile();

                        file.Text = item.Version;
                        file.Identificators.Add(new cIdentNew(eIdentId.IDENT_ISO_DESCRIPTION, item.ISO, "", "", eIdentStatus.STATUS_NEW));
                        // The version string is formatted from the menu's ISO and version. For
                        // example, ISO "EN" with version "2.0" gives "3.EN,2.0,0,0".
                        file.Identificators.Add(new cIdentNew(eIdentId.IDENT_ZIP_HW_SW_VERSIONS, string.Format("3.{0},{1},0,0", item.ISO, item.Version), "", "", eIdentStatus.STATUS_NEW));

                        // A device menu is shown only if it passes the major version check against
                        // IdentificatorsLevel2.
                        if (cDataStore.Instance.IdentificatorsLevel2.CheckMarjorVersion(file.Identificators, ePackageType.SkinMenu))
                        {
                            // The device-only row is unchecked, shows the accept icon, shows the
                            // menu version in the Language column and has Editable set to false.
                            // CellPainting then greys it and locks its checkbox.
                            languages.Rows.Add
                            (
                                false,
                                Resources.accept,
                                item.ISO,
                                item.Version,
                                false,
                                rowIndex,
                                item
                            );

                            rowIndex++;
                        }
                    }
                }
            }

            // Assigning the DataSource replaces whatever table was bound by an earlier fillForm.
            DGV_Languages.DataSource = languages;
            // Column 2 is ISO, so device-only rows are placed among the package rows by ISO rather
            // than left at the end.
            DGV_Languages.Sort(DGV_Languages.Columns[2], System.ComponentModel.ListSortDirection.Ascending);

            // Clearing the selection leaves no row highlighted. The SelectionChanged handler then
            // empties the description box.
            DGV_Languages.ClearSelection();
            DGV_Languages.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // Headers are matched by DataPropertyName rather than by position, so this loop does
            // not depend on column order.
            foreach (DataGridViewColumn c in DGV_Languages.Columns)
            {
                switch (c.DataPropertyName)
                {
                    case "Checked":
                        c.HeaderText = cResourceReader.Instance.TextEngine.GetText("UT0204");
                        break;
                    case "ISO":
                        c.HeaderText = cResourceReader.Instance.TextEngine.GetText("UT0205");
                        break;
                    case "Language":
                        c.HeaderText = "";
                        break;
                }
            }
        }

        /// <summary>
        /// Fills a list of available languages.
        /// </summary>
        private void fillAviableLanguageList()
        {
            // The language grid is built only for LanguageXXXIndividual, which is the only type
            // for which fillForm calls this method.
            if (typeToShow != ePackageType.LanguageXXXIndividual)
            {
                return;
            }

            DataTable languages = new DataTable("languages");

            languages.Columns.Add("Checked", typeof(bool));
            languages.Columns.Add("Image", typeof(Image));
            languages.Columns.Add("ISO", typeof(string));
            languages.Columns.Add("Language", typeof(string));
            languages.Columns.Add("Editable", typeof(bool));
            languages.Columns.Add("Index", typeof(int));
            languages.Columns.Add("Package", typeof(object));

            languages.PrimaryKey = new DataColumn[2] { languages.Columns["ISO"], languages.Columns["Index"] };


            // fixedPackagesCount must match the number of leading fixed rows. Painting, editing
            // and selection all skip that many rows.
            fixedPackagesCount = 0;
            // rowIndex numbers the fixed row, if any, and the package rows in one sequence for the
            // Index key column.
            int rowIndex = 0;

            // When a monitor application is selected, the fixed row shows only the device ISO.
            // Otherwise it lists the flash-resident languages.
            if (cDataStore.Instance.SelectedPackages[ePackageType.MonitorApplication].Count > 0)
            {
                // If the device ISO identificator is missing, no fixed row is added and
                // fixedPackagesCount stays 0.
                if (cDataStore.Instance.IdentificatorsLevel2[eIdentId.IDENT_DEVICE_ISO] != null)
                {
                    string ISO = (cDataStore.Instance.IdentificatorsLevel2[eIdentId.IDENT_DEVICE_ISO] as cIdent).Value;
                    fixedPackagesCount++;

                    // The fixed row is unchecked and not editable. Its Package cell holds the ISO
                    // string, which is why generateSelectedPackagesList starts after the fixed
                    // rows.
                    languages.Rows.Add
                        (
                            false,
                            Resources.accept,
                            ISO,
                            cResourceReader.Instance.GetText("UT0203"),
                            false,
                            rowIndex,
                            ISO
                        );

                    rowIndex++;
                }
            }
            else
            {
                // A null Languages collection adds no fixed row, and fixedPackagesCount stays 0.
                if (cDataStore.Instance.Languages != null)
                {
                    string ISO = "";
                    foreach (cVLang lang in cDataStore.Instance.Languages)
                    {
                        if (lang.Location == eLangMemoryLocation.LANG_FLASH)
                        {
                            // Flash languages are joined with commas: ISOs "A" and "B" give "A,B".
                            if (ISO.Length != 0)
                            {
                                ISO += "," + lang.ISO;
                            }
                            else
                            {
                                ISO += lang.ISO;
                            }
                        }
                    }
                    // The fixed row is added even when no language is in flash, in which case its
                    // ISO is empty.
                    fixedPackagesCount++;

                    languages.Rows.Add
                        (
                            false,
                            Resources.accept,
                            ISO,
                            cResourceReader.Instance.GetText("UT0203"),
                            false,
                            rowIndex,
                            ISO
                        );

                    rowIndex++;
                }
            }

            // Aviable language list
            cDataStore.Instance.SuitablePackages[typeToShow].Sort();

            // Language rows take their ISO from IDENT_DEVICE_ISO, while audio menu rows use
            // IDENT_ISO_DESCRIPTION.
            foreach (cPackageFile file in cDataStore.Instance.SuitablePackages[typeToShow])
            {
                bool exist = false;

                foreach (cPackageFile sp in cDataStore.Instance.SelectedPackages[typeToShow])
                {
                    if (sp.FileName == file.FileName)
                    {
                        exist = true;
                    }
                }

                string ISO = file.Identificators[eIdentId.IDENT_DEVICE_ISO] == null ? "" : (file.Identificators[eIdentId.IDENT_DEVICE_ISO] as cIdent).Value;

                // Language rows carry no image. The Image column is hidden below.
                Image image = null;

                languages.Rows.Add
                    (
                        exist,
                        image,
                        ISO,
                        file.Text,
                        true,
                        rowIndex,
                        file
                    );

                rowIndex++;
            }

            // Unlike the audio menu grid, this table is not sorted after binding. This keeps the
            // fixed row first, where fixedPackagesCount expects it.
            DGV_Languages.DataSource = languages;

            DGV_Languages.ClearSelection();
            DGV_Languages.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            foreach (DataGridViewColumn c in DGV_Languages.Columns)
            {
                switch (c.DataPropertyName)
                {
                    case "Checked":
                        c.HeaderText = cResourceReader.Instance.TextEngine.GetText("UT0204");
                        break;
                    case "ISO":
                        c.HeaderText = cResourceReader.Instance.TextEngine.GetText("UT0205");
                        break;
                    case "Image":
                        c.Visible = false;
                        break;
                    case "Language":
                        c.HeaderText = "";
                        break;
                }
            }
        }

        /// <summary>
        /// Localy refreshes the package list.
        /// </summary>
        private void refreshAvailablePackages(bool _automatically, ePackageType _packageType2ExcludeFromAutomatic)
        {
            // The modal dialog runs the package refresh. Its Result is read only after it closes.
            FGetAvailablePackages frm = new FGetAvailablePackages(_automatically, _packageType2ExcludeFromAutomatic);
            frm.ShowDialog(this);

            // Only a failed refresh is reported. Any other result returns silently.
            if (frm.Result == eGetAvalablePackagesResult.Fail)
            {
                MessageBox.Show
                (
                    this,
                    cResourceReader.Instance.GetText("UT0207"),
                    "UpdateTool",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk,
                    MessageBoxDefaultButton.Button1
                );
            }
        }

        #endregion Methods

        #region Events

        /// <summary>
        /// On OK, list types rebuild the stored selection from the grid. Single-package types only
        /// compare the current selection with the one captured by the constructor.
        /// </summary>
        private void BT_OK_Click(object sender, EventArgs e)
        {
            switch (typeToShow)
            {
                case ePackageType.LanguageXXXIndividual:
                case ePackageType.SkinMenu:
                    // List types rebuild the stored selection from the grid so it matches the
                    // checkboxes exactly.
                    cDataStore.Instance.SelectedPackages[typeToShow] = generateSelectedPackagesList(-1);
                    break;

                default:
                    // oldPackageFile is null when nothing was selected when the dialog was
                    // constructed.
                    if (oldPackageFile == null)
                    {
                        // With no package at open, any selection now counts as a change.
                        PackageChanged = (cDataStore.Instance.SelectedPackages[typeToShow].Count == 0) ? false : true;
                    }
                    else if (cDataStore.Instance.SelectedPackages[typeToShow].Count == 0)
                    {
                        // A package existed at open and none is selected now, so the choice
                        // changed.
                        PackageChanged = true;
                    }
                    else
                    {
                        // This is a reference comparison with the package captured at
                        // construction, not a FileName comparison.
                        PackageChanged = (oldPackageFile == cDataStore.Instance.SelectedPackages[typeToShow][0]) ? false : true;
                    }
                    break;
            }

            // Setting DialogResult ends a modal dialog, and the Close call ends the form in both
            // modal and modeless use.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #region Check Events
        /// <summary>
        /// Generates a list of selected packages.
        /// </summary>
        private cPackageFileList generateSelectedPackagesList(int _currentlyChangingValue)
        {
            // A new list is built on each call, so callers can either store it or throw it away
            // after a failed size check.
            cPackageFileList packages = new cPackageFileList();

            // The loop starts after the fixed rows at the top of the language list. Their Package
            // cell holds a string, and they must never reach the selection.
            for (int x = fixedPackagesCount; x < DGV_Languages.Rows.Count; x++)
            {
                // Cell 0 is the Checked column. Its value is never null, because every row is
                // added with an explicit bool.
                DataGridViewCheckBoxCell cell = DGV_Languages.Rows[x].Cells[0] as DataGridViewCheckBoxCell;

                // Only the row named by _currentlyChangingValue is read inverted. CellBeginEdit
                // runs before the checkbox flips, so a false value there means the row is being
                // checked. Passing -1 matches no row, and every row is read as it stands.
                if (x == _currentlyChangingValue)
                {
                    // Example: the rows are [fixed, A unchecked, B checked], fixedPackagesCount is
                    // 1 and _currentlyChangingValue is 1. A is read inverted and added, B is added
                    // normally, and the result is [A, B]. If A were checked, it would be left out
                    // as being unchecked.
                    if ((bool)cell.Value == false)
                    {
                        // Only cPackageFile rows are collected. Audio menu rows that exist only on
                        // the device carry a cAudioMenu, so they never enter the returned list
                        // even if checked.
                        if (DGV_Languages.Rows[x].Cells[6].Value is cPackageFile)
                        {
                            packages.Add(DGV_Languages.Rows[x].Cells[6].Value as cPackageFile);
                        }

                        // PackageChanged is set whenever any package row ends up checked, not only
                        // when the selection differs from the one the dialog opened with.
                        this.PackageChanged = true;
                    }
                }
                else if ((bool)cell.Value == true)
                {
                    if (DGV_Languages.Rows[x].Cells[6].Value is cPackageFile)
                    {
                        packages.Add(DGV_Languages.Rows[x].Cells[6].Value as cPackageFile);
                    }

                    this.PackageChanged = true;
                }
            }

            // The returned list holds only packages and never contains the fixed row or a
            // device-only row.
            return packages;
        }
        #endregion Check Events

        #region Load description
        /// <summary>
        /// Loads a description into Available Packages.
        /// </summary>
        /// <param name="_packageFile">Package.</param>
        private void loadDescription(cPackageFile _packageFile, ListBoxControl _listBox)
        {
            // _packageFile must not be null. The combo handler passes only cPackageFile items, and
            // the grid passes only editable rows, which always hold a package.
            _listBox.Items.Clear();

            if (_packageFile.Description != null)
            {
                // Splitting only on '\n' leaves any '\r' at the end of each line. A null
                // description leaves the list empty.
                string[] lines = _packageFile.Description.Split('\n');

                foreach (string line in lines)
                {
                    _listBox.Items.Add(line);
                }
            }
        }

        /// <summary>
        /// Firmware changed.
        /// </summary>
        private void CB_Firmware_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A package item is handled in the branch below, and the trailing text entry is
            // handled in the else branch.
            if (CB_Packages.SelectedItem is cPackageFile)
            {
                // fillForm below resets the combo selection, which raises this event again. This
                // early return turns that repeat into a no-op instead of an endless refill.
                if ((cDataStore.Instance.SelectedPackages[typeToShow].Count > 0)
                    && (cDataStore.Instance.SelectedPackages[typeToShow][0].FileName == (CB_Packages.SelectedItem as cPackageFile).FileName))
                {
                    return;
                }

                // The description is loaded before the stored selection is replaced, and fillForm
                // below rebuilds the combo from that new selection.
                loadDescription(CB_Packages.SelectedItem as cPackageFile, LB_PackageDescription);

                // A single-package type keeps exactly one selected package. The list is cleared
                // before the new one is added.
                cDataStore.Instance.SelectedPackages[typeToShow].Clear();
                cDataStore.Instance.SelectedPackages[typeToShow].Add(CB_Packages.SelectedItem as cPackageFile);
            }
            else
            {
                // The trailing text entry stands for "no package". Choosing it clears both the
                // description and the selection.
                LB_PackageDescription.Items.Clear();

                if (cDataStore.Instance.SelectedPackages[typeToShow].Count == 0)
                {
                    // Nothing was selected, so nothing changes, and the refill is skipped.
                    return;
                }

                cDataStore.Instance.SelectedPackages[typeToShow].Clear();
            }

            // The refill selects the matching entry again, which raises this handler once more.
            // That repeat returns early, as described above.
            fillForm();
        }

        #endregion Load description

        #region Show event
        /// <summary>
        /// Runs once when the form first appears.
        /// </summary>
        private void FSoftwareConfiguration_Shown(object sender, EventArgs e)
        {
            // The form is filled on Shown, not in the constructor, so dialogs opened during
            // filling have a visible owner.
            fillForm();
        }
        #endregion Show event

        #region Name, description
        /// <summary>
        /// Selection changed - name, description loading.
        /// </summary>
        private void DGV_Languages_SelectionChanged(object sender, EventArgs e)
        {
            // An empty selection happens after ClearSelection in the fill methods and below. The
            // description box is emptied to match.
            if (DGV_Languages.SelectedRows == null || DGV_Languages.SelectedRows.Count == 0)
            {
                LB_TextDescription.Items.Clear();
                return;
            }

            // Non-editable rows cannot be selected, so their Package cell is never passed to
            // loadDescription as a package.
            if (!(bool)DGV_Languages.SelectedRows[0].Cells[4].Value)
            {
                // ClearSelection raises this event again. That second call takes the
                // empty-selection branch above and clears the description box.
                DGV_Languages.ClearSelection();
                return;
            }

            // Cell 6 is the Package column. For editable rows it holds the cPackageFile whose
            // description is shown.
            loadDescription(DGV_Languages.SelectedRows[0].Cells[6].Value as cPackageFile, LB_TextDescription);
        }
        #endregion Name, description

        #region Data selection
        /// <summary>
        /// Loads a new package from a local file.
        /// </summary>
        private void loadNewLocalFile(ePackageType _type)
        {
            String error;

            // The dialog's filter limits the choice to .dat files.
            if (OFD_AddFirmware.ShowDialog(this) == DialogResult.OK)
            {
                if (OFD_AddFirmware.CheckFileExists)
                {
                    cPackageFile newFirmware;

                    try
                    {
                        // A file that fails to deserialize, or that deserializes to something
                        // other than a cPackageFile, ends with the same message. In the second
                        // case the "as" cast returns null.
                        newFirmware = cPackageSerializer.Deserialize(OFD_AddFirmware.FileName, typeof(cPackageFile)) as cPackageFile;
                    }
                    catch (Exception)
                    {
                        MessageBox.Show
                            (
                                this,
                                cResourceReader.Instance.GetText("UT0208"),
                                "UpdateTool"
                            );
                        return;
                    }

                    // Control of the loaded package.

                    if (newFirmware == null)
                    {
                        MessageBox.Show
                            (
                                this,
                                cResourceReader.Instance.GetText("UT0208"),
                                "UpdateTool"
                            );
                        return;
                    }

                    // A package of a different type than the one this dialog edits is rejected
                    // before any hardware check.
                    if (newFirmware.Type != typeToShow)
                    {
                        MessageBox.Show
                            (
                                this,
                                string.Format(cResourceReader.Instance.GetText("JT_UT_FileTypeError"), this.typeToShow.ToString(), newFirmware.Type.ToString()),
                                "UpdateTool"
                            );
                        return;
                    }

                    // Hardware identificators control.
                    cIdentificators iDD = null;

                    // The identificators checked against are the most specific set available.
                    // Monitor packages use only the hardware set. Application packages fall back
                    // from level 1 to hardware. Others fall back from level 2 to level 1 to
                    // hardware.
                    switch (newFirmware.Type)
                    {
                        case ePackageType.Monitor:
                            iDD = cDataStore.Instance.HwIdentificators;
                            break;

                        case ePackageType.MonitorApplication:
                            if (cDataStore.Instance.IdentificatorsLevel1 != null)
                            {
                                iDD = cDataStore.Instance.IdentificatorsLevel1;
                            }
                            else
                            {
                                iDD = cDataStore.Instance.HwIdentificators;
                            }
                            break;

                        default:
                            if (cDataStore.Instance.IdentificatorsLevel2 != null)
                            {
                                iDD = cDataStore.Instance.IdentificatorsLevel2;
                            }
                            else if (cDataStore.Instance.IdentificatorsLevel1 != null)
                            {
                                iDD = cDataStore.Instance.IdentificatorsLevel1;
                            }
                            else
                            {
                                iDD = cDataStore.Instance.HwIdentificators;
                            }
                            break;

                    }

                    // The error text from CheckIdentificators is appended to the message, so the
                    // user sees which check failed.
                    if (!newFirmware.Identificators.CheckIdentificators(iDD, out error))
                    {
                        MessageBox.Show
                          (
                              this,
                              cResourceReader.Instance.GetText("UT0209") + error,
                              "UpdateTool"
                          );
                        return;
                    }

                    // FileNameAndPath records the path the user chose, not the copy made in the
                    // data directory below.
                    newFirmware.FileNameAndPath = OFD_AddFirmware.FileName;

                    // Copying the file to the working directory.
                    string firmwareDir = cFirmware.DATA_PATH(
                        System.Windows.Forms.Application.LocalUserAppDataPath + "\\..\\");

                    try
                    {
                        // The data directory is created on first use. CreateDirectory also creates
                        // any missing parent folders.
                        DirectoryInfo info = new DirectoryInfo(firmwareDir);

                        if (!info.Exists)
                        {
                            // Creation the data directory.
                            System.IO.Directory.CreateDirectory(firmwareDir);
                        }

                        // The copy keeps the source file's name and drops its folder.
                        FileInfo fileInfo = new FileInfo(OFD_AddFirmware.FileName);
                        // An existing file of the same name in the data directory is overwritten.
                        System.IO.File.Copy(OFD_AddFirmware.FileName,
                            firmwareDir + fileInfo.Name, true);
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();

                        // Any failure to create the directory or copy the file stops the import
                        // before the data store is changed.
                        MessageBox.Show
                          (
                              this,
                              cResourceReader.Instance.GetText("UT0210"),
                              "UpdateTool"
                          );
                        return;
                    }

                    // Importing.
                    bool packageExist = false;

                    // A local package with the same FileName is replaced in place rather than
                    // duplicated.
                    for (int x = 0; x < cDataStore.Instance.LocalPackages.Count; x++)
                    {
                        // There is no break, so every local package with this FileName is
                        // replaced.
                        if (cDataStore.Instance.LocalPackages[x].FileName == newFirmware.FileName)
                        {
                            cDataStore.Instance.LocalPackages[x] = newFirmware;
                            packageExist = true;
                        }
                    }

                    if (!packageExist)
                    {
                        // A package whose FileName is new is appended to LocalPackages.
                        cDataStore.Instance.LocalPackages.Add(newFirmware);
                    }

                    // Single-package types replace the selection. List types append the imported
                    // package without a memory check.
                    switch (typeToShow)
                    {
                        // The switch has no default, so for any other type the stored selection is
                        // left as it was.
                        case ePackageType.Monitor:
                        case ePackageType.MonitorApplication:
                            cDataStore.Instance.SelectedPackages[typeToShow].Clear();
                            cDataStore.Instance.SelectedPackages[typeToShow].Add(newFirmware);
                            break;
                        case ePackageType.LanguageXXXIndividual:
                        case ePackageType.SkinMenu:
                            cDataStore.Instance.SelectedPackages[typeToShow].Add(newFirmware);
                            break;
                    }

                    // The list is refreshed without re-fetching this package type, and then the
                    // form is rebuilt so the imported package appears.
                    refreshAvailablePackages(false, typeToShow);

                    fillForm();
                }
            }
        }
        #endregion Data selection

        /// <summary>
        /// Styling is applied per cell as it is painted. A fixed or non-editable row therefore gets
        /// its checkbox locked the first time that cell is drawn.
        /// </summary>
        private void DGV_Languages_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Editable package rows keep the default look. The RowIndex test is checked first so
            // that header cells (RowIndex -1) never index Rows[-1] when fixedPackagesCount is 0 or
            // more.
            if (e.RowIndex >= fixedPackagesCount
               && (bool)DGV_Languages.Rows[e.RowIndex].Cells[4].Value == true)
            {
                return;
            }

            if (e.RowIndex > -1)
            {
                // Fixed rows and device-only audio menu rows are greyed out, and their checkbox is
                // made read-only so they cannot be toggled.
                e.CellStyle.BackColor = SystemColors.Control;

                // Only the checkbox cell, column 0, is made read-only. The other columns keep
                // their own settings from the designer.
                if (e.ColumnIndex == 0)
                {
                    DataGridViewCheckBoxCell cell = DGV_Languages.Rows[e.RowIndex].Cells[e.ColumnIndex] as DataGridViewCheckBoxCell;

                    cell.ReadOnly = true;
                }
            }
        }

        /// <summary>
        /// Runs after a checkbox click. It checks the new total against the memory limit and either
        /// stores the new selection or rolls back the clicked box.
        /// </summary>
        private void DGV_Languages_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks outside the checkbox column and clicks on the header row, where RowIndex is
            // -1, do nothing.
            if ((e.ColumnIndex != 0) || (e.RowIndex < 0))
            {
                return;
            }

            int address = 0;
            int size = 0;
            int sizeOut = 0;

            // The pending checkbox edit is committed first. The selection is then rebuilt with -1
            // so it reflects the new state.
            DGV_Languages.CommitEdit(DataGridViewDataErrorContexts.Commit);
            // The second out argument fills address, which is the value the total is compared with
            // below.
            cDataStore.Instance.IdentificatorsLevel2.GetExternalMemoryAddressAndSize(typeToShow, out size, out address);

            // Unlike CellBeginEdit, this total counts only the checked packages and adds nothing
            // for device-only audio menus.
            cPackageFileList secondPackages = this.generateSelectedPackagesList(-1);

            foreach (cPackageFile item in secondPackages)
            {
                // Language packages are sized from their memory blocks. All other types are sized
                // from their identificators.
                if (item.Type == ePackageType.LanguageXXXIndividual)
                {
                    foreach (cMemory memory in item.MemoryArray)
                    {
                        sizeOut += memory.Size;
                    }
                    continue;
                }
                // For non-language packages the size comes from GetMemorySize for the package's
                // own Type.
                int tempSize = item.Identificators.GetMemorySize(item.Type);
                sizeOut += tempSize;
            }

            // If the new total does not fit, the clicked box is forced back to false. The stored
            // selection is then left as it was.
            if (address < sizeOut)
            {
                DataGridViewCheckBoxCell cell = DGV_Languages.Rows[e.RowIndex].Cells[0] as DataGridViewCheckBoxCell;
                // Writing false to the bound cell also writes false to the underlying DataTable
                // row.
                cell.Value = false;

                MessageBox.Show
                    (
                        this,
                        cResourceReader.Instance.GetText("UT0212"),
                        "UpdateTool"
                    );
                return;
            }
            else
            {
                // When the total fits, the grid's checked packages become the stored selection.
                cDataStore.Instance.SelectedPackages[typeToShow] = secondPackages;
            }
        }

        /// <summary>
        /// Runs before a cell enters edit mode. For checkbox cells this is before the value flips,
        /// so setting Cancel blocks the toggle.
        /// </summary>
        private void DGV_Languages_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Only the checkbox column is size-checked. Edits in other columns go ahead unchecked.
            if (e.ColumnIndex != 0)
            {
                return;
            }

            // Language packages are sized by adding up the Size of every block in their
            // MemoryArray.
            if (typeToShow == ePackageType.LanguageXXXIndividual)
            {
                int address = 0;
                int size = 0;
                int sizeOut = 0;

                // The second out argument fills address, which serves as the limit in the
                // comparison below.
                cDataStore.Instance.IdentificatorsLevel2.GetExternalMemoryAddressAndSize(typeToShow, out size, out address);

                // The row being toggled still holds its old value here, so passing its index
                // counts it as checked when it is about to become checked. Cancelling the edit
                // keeps the old state.
                cPackageFileList selectedPackages = this.generateSelectedPackagesList(e.RowIndex);

                foreach (cPackageFile item in selectedPackages)
                {
                    foreach (cMemory memory in item.MemoryArray)
                    {
                        sizeOut += memory.Size;
                    }
                }

                // The selection total is compared against the value returned in address, not in
                // size. The edit is refused when the total exceeds it.
                if (address < sizeOut)
                {
                    e.Cancel = true;

                    MessageBox.Show
                        (
                            this,
                            cResourceReader.Instance.GetText("UT0212"),
                            "UpdateTool"
                        );
                    return;
                }
                else
                {
                    cDataStore.Instance.SelectedPackages[typeToShow] = selectedPackages;
                }
            }

            // Audio menu packages are sized from their identificators, and device menus still in
            // use add their MemSize.
            if (typeToShow == ePackageType.SkinMenu)
            {
                int address = 0;
                int size = 0;
                // address is int and sizeOut is uint, so the comparison below is done in long. A
                // negative address is never read as a large unsigned value.
                uint sizeOut = 0;

                cDataStore.Instance.IdentificatorsLevel2.GetExternalMemoryAddressAndSize(typeToShow, out size, out address);

                cPackageFileList selectedPackages = this.generateSelectedPackagesList(e.RowIndex);

                foreach (cPackageFile item in selectedPackages)
                {
                    // GetMemorySize can return a negative value here. It is clamped to 0 so the
                    // cast to uint cannot wrap to a huge total.
                    sizeOut += (uint)(item.Identificators.GetMemorySize(ePackageType.SkinMenu) < 0 ? 0 : item.Identificators.GetMemorySize(ePackageType.SkinMenu));
                }

                if (cDataStore.Instance.AudioMenuList != null)
                {
                    // Audio menus already on the device still occupy memory. Each one whose ISO
                    // matches no selected package is added to the total. It is counted only if it
                    // passes the same major version check used when the list was built.
                    foreach (cAudioMenu item in cDataStore.Instance.AudioMenuList)
                    {
                        bool exist = false;

                        // This comparison is exact. The list builder compares the upper-cased ISO
                        // instead, so a lower-case "xxx" would be counted here.
                        if (item.ISO != "XXX")
                        {
                            // A device menu is skipped when any selected package has the same ISO,
                            // whatever its version, so that ISO's size is counted only once,
                            // through the package.
                            foreach (cPackageFile file in selectedPackages)
                            {
                                string ISO = file.Identificators[eIdentId.IDENT_ISO_DESCRIPTION] == null ? "" :
                                     (file.Identificators[eIdentId.IDENT_ISO_DESCRIPTION] as cIdent).Value;

                                if (ISO == item.ISO)
                                {
                                    exist = true;
                                }
                            }

                            if (!exist)
                            {
                                cPackageFile file = new cPackageFile();

                                file.Text = item.Version;
                                file.Identificators.Add(new cIdentNew(eIdentId.IDENT_ISO_DESCRIPTION, item.ISO, "", "", eIdentStatus.STATUS_NEW));
                                // A temporary package is built only so CheckMarjorVersion can test
                                // the device menu. It is never added to any list.
                                file.Identificators.Add(new cIdentNew(eIdentId.IDENT_ZIP_HW_SW_VERSIONS, string.Format("3.{0},{1},0,0", item.ISO, item.Version), "", "", eIdentStatus.STATUS_NEW));

                                if (cDataStore.Instance.IdentificatorsLevel2.CheckMarjorVersion(file.Identificators, ePackageType.SkinMenu))
                                {
                                    // Only device menus that no selected package covers and that
                                    // pass the major version check add their own MemSize.
                                    sizeOut += item.MemSize;
                                }
                            }
                        }
                    }
                }

                if (address < sizeOut)
                {
                    e.Cancel = true;

                    MessageBox.Show
                        (
                            this,
                            cResourceReader.Instance.GetText("UT0212"),
                            "UpdateTool"
                        );
                    return;
                }
                else
                {
                    // Storing here means the selection is already updated before CellClick
                    // recomputes it from the committed grid.
                    cDataStore.Instance.SelectedPackages[typeToShow] = selectedPackages;
                }
            }
        }

        /// <summary>
        /// Both browse buttons share this handler. It imports a package of the dialog's own type.
        /// </summary>
        private void BT_BrowsePackages_Click(object sender, EventArgs e)
        {
            loadNewLocalFile(typeToShow);
        }

        #endregion Events

        #region Atributes
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel P_Buttons;
        private DevExpress.XtraEditors.SimpleButton BT_OK;
        private System.Windows.Forms.OpenFileDialog OFD_AddFirmware;
        private DevExpress.XtraEditors.PanelControl PC_AvailablePackage;
        private DevExpress.XtraEditors.ListBoxControl LB_PackageDescription;
        private System.Windows.Forms.Panel P_AvalilableSoftware;
        private DevExpress.XtraEditors.SimpleButton BT_BrowsePackages;
        private DevExpress.XtraEditors.ComboBoxEdit CB_Packages;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label L_AvailablePackages;
        private DevExpress.XtraEditors.PanelControl PC_AvailablePackagesList;
        private DevExpress.XtraEditors.ListBoxControl LB_TextDescription;
        private System.Windows.Forms.DataGridView DGV_Languages;
        private System.Windows.Forms.Panel P_AvailableLanguages;
        private System.Windows.Forms.Label L_AvalilablePackageList;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton BT_BrowsePackageList;
        private DevExpress.XtraEditors.SplitterControl splitterControl1;
        /// <summary>
        /// The seven grid columns are ordered Checked, Image, ISO, Language, Editable, Index,
        /// Package. The handlers read cells 0, 4 and 6 and sort by column 2 by position, so this
        /// order must be kept.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn DGC_CheckBox;
        private System.Windows.Forms.DataGridViewImageColumn DGC_Image;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_ISO;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGC_Language;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGC_Editable;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGC_Index;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGC_Package;

        /// <summary>
        /// typeToShow is set once in the constructor and selects both the view and the data store
        /// lists.
        /// </summary>
        private ePackageType typeToShow;
        /// <summary>
        /// oldPackageFile is the first selected package at construction, or null if there was none.
        /// BT_OK_Click compares it by reference.
        /// </summary>
        private cPackageFile oldPackageFile;
        /// <summary>
        /// fixedPackagesCount is the number of non-package rows at the top of the language grid.
        /// Only fillAviableLanguageList sets it, so it stays 0 for the audio menu grid.
        /// </summary>
        int fixedPackagesCount;
        /// <summary>
        /// PackageChanged is set by BT_OK_Click for single-package types and by
        /// generateSelectedPackagesList whenever a package row ends up checked.
        /// </summary>
        public bool PackageChanged;
        #endregion Atributes
    }
}
