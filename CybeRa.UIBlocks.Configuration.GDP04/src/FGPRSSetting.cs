/*
 * A modal DevExpress dialog for editing a modem's GPRS internet connection: the APN, user name and
 * password, plus the desktop-shortcut and silent-connect options. The constructor loads any saved
 * connection through cNetworkConnection. Load then reads an embedded preset table, filters it by
 * the network code and preselects a preset. Saved values, when present, override the preset text
 * afterwards. Test writes a temporary connection entry, dials it and removes it. OK and Apply save
 * the permanent entry, and every close writes the "show this dialog" flag back to the
 * configuration.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;

using SOLRITOR.Utils;
using SOLRITOR.Devices.Configuration;

using DevExpress.Data;
using DevExpress.Utils;
using CybeRa.UIBlocks.Interfaces.Configuration;


namespace CybeRa.UIBlocks.Configuration.GDP04
{
    ///<summary>
    ///    Establishes the GPRS configuration.
    ///</summary>
    public class FGPRSSetting : DevExpress.XtraEditors.XtraForm
    {
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox GB_ParameterSet;
        private System.Windows.Forms.Label L_Provider;
        private System.Windows.Forms.GroupBox GB_GPRSSetting;
        private System.Windows.Forms.TextBox TB_Password;
        private System.Windows.Forms.Label L_Password;
        private System.Windows.Forms.TextBox TB_Name;
        private System.Windows.Forms.Label L_Name;
        private System.Windows.Forms.TextBox TB_APN;
        private System.Windows.Forms.Label L_APN;
        private System.Windows.Forms.Label L_Top;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Result of LoadInternetConnection. It decides whether initialize uses the saved checkbox
        /// states and whether Load overwrites the preselected preset with the saved texts.
        /// </summary>
        private bool GPRSSettingExists;
        private GroupBox GB_OtherSettings;
        private CheckBox CB_ConnectSilently;
        private SimpleButton BT_Apply;
        private CheckBox CB_DoNotShowAgain;
        private CheckBox CB_CreateDesktopShortcut;
        /// <summary>
        /// Configuration store for the MODEM_CONFIG_SHOW flag. It is read in initialize and written
        /// on every close.
        /// </summary>
        private iConfigurationAPP config;
        private Label L_ProviderValue;
        private LookUpEdit LUE_ParameterSet;
        private Label L_ParameterSet;
        private SimpleButton BT_OK;
        /// <summary>
        /// Network code that selects which presets are offered. Load turns null into an empty
        /// string before filtering on it.
        /// </summary>
        private System.String hni;
        /// <summary>
        /// Set in Load from the operator column of the first preset in the filtered view.
        /// </summary>
        private System.String operatorName;
        private SimpleButton BT_TestConnection;
        /// <summary>
        /// Filtered, rownumber-sorted view of the preset table. It is created in Load and shared by
        /// the lookup data source, the display-text handler and the selection handler, so those
        /// handlers depend on Load having run.
        /// </summary>
        private DataView inetParams;
        /// <summary>
        /// Provides load, save, delete, connect and disconnect of the internet connection, and
        /// restores the modem APN after a test.
        /// </summary>
        private cNetworkConnection networkConnection;

        /// <summary>
        /// Values read from the saved connection in the constructor. Load copies them into the text
        /// boxes when a saved connection exists.
        /// </summary>
        string _apn;
        string _name;
        string _password;

        /// <summary>
        /// Saved checkbox states. They are only consumed by initialize.
        /// </summary>
        bool _shortCut;
        private SimpleButton BT_Cancel;
        bool _silent;
        /// <summary>
        /// Class constructor
        /// </summary>
        public FGPRSSetting(iConfigurationAPP _config, cNetworkConnection _networkConnection, String _hni)
        {
            hni = _hni;
            networkConnection = _networkConnection;
            config = _config;
            // The saved values are kept in fields as well as passed on. _apn is reused after a
            // connection test to restore the modem's APN.
            GPRSSettingExists = networkConnection.LoadInternetConnection(out _apn, out _name, out _password, out _shortCut, out _silent);
            initialize(GPRSSettingExists, _apn, _name, _password, _shortCut, _silent);
        }

        /// <summary>
        /// Called only from the constructor. It builds the controls, applies localized captions and
        /// sets the option checkboxes. The text boxes are filled later in Load, from the saved
        /// connection if one exists, otherwise by the preset selection.
        /// </summary>
        private void initialize(bool _alreadyExist, string _apn, string _name, string _password, bool _shortCut, bool _silent)
        {
            // Must run first, because every control referenced below is created here.
            InitializeComponent();

            // The configuration stores "show", while the checkbox means "do not show", so the
            // value is inverted here and again when the form closes.
            CB_DoNotShowAgain.Checked = !(Boolean)config.GetParameter("MODEM_CONFIG", "MODEM_CONFIG_SHOW");

            this.Text = "CybeRa";

            // The localized text is a format string. The port name is inserted into its first
            // placeholder.
            L_Top.Text = String.Format(cInterfaces.Instance.GetText("GS0001"), cInterfaces.Instance.PortInfo.Name);
            GB_ParameterSet.Text = cInterfaces.Instance.GetText("GS0016");

            L_Provider.Text = cInterfaces.Instance.GetText("GS0004");
            L_ParameterSet.Text = cInterfaces.Instance.GetText("GS0017");

            GB_GPRSSetting.Text = cInterfaces.Instance.GetText("GS0018");
            L_APN.Text = cInterfaces.Instance.GetText("GS0006");
            L_Name.Text = cInterfaces.Instance.GetText("GS0007");
            L_Password.Text = cInterfaces.Instance.GetText("GS0008");

            BT_Apply.Text = cInterfaces.Instance.GetText("GS0009");
            BT_OK.Text = cInterfaces.Instance.GetText("GS0019");
            BT_Cancel.Text = cInterfaces.Instance.GetText("GS0020");
            BT_TestConnection.Text = cInterfaces.Instance.GetText("GS0021");

            GB_OtherSettings.Text = cInterfaces.Instance.GetText("GS0013");
            CB_ConnectSilently.Text = cInterfaces.Instance.GetText("GS0014");
            CB_CreateDesktopShortcut.Text = cInterfaces.Instance.GetText("GS0015");
            CB_DoNotShowAgain.Text = cInterfaces.Instance.GetText("JT_CFG_GSET_DONOTSHOWAGAIN");

            // Without a saved connection, both options default to checked.
            if (_alreadyExist)
            {
                // Restores the saved option states exactly as they were stored.
                CB_CreateDesktopShortcut.Checked = _shortCut;
                CB_ConnectSilently.Checked = _silent;
            }
            else
            {
                // Defaults for a first-time setup, when nothing has been saved yet.
                CB_CreateDesktopShortcut.Checked = true;
                CB_ConnectSilently.Checked = true;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here. The controls added to the form are
            // released by base.Dispose.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FGPRSSetting));
            this.panel1 = new System.Windows.Forms.Panel();
            this.BT_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.BT_OK = new DevExpress.XtraEditors.SimpleButton();
            this.CB_DoNotShowAgain = new System.Windows.Forms.CheckBox();
            this.BT_Apply = new DevExpress.XtraEditors.SimpleButton();
            this.GB_OtherSettings = new System.Windows.Forms.GroupBox();
            this.CB_ConnectSilently = new System.Windows.Forms.CheckBox();
            this.CB_CreateDesktopShortcut = new System.Windows.Forms.CheckBox();
            this.L_Top = new System.Windows.Forms.Label();
            this.GB_GPRSSetting = new System.Windows.Forms.GroupBox();
            this.BT_TestConnection = new DevExpress.XtraEditors.SimpleButton();
            this.TB_Password = new System.Windows.Forms.TextBox();
            this.L_Password = new System.Windows.Forms.Label();
            this.TB_Name = new System.Windows.Forms.TextBox();
            this.L_Name = new System.Windows.Forms.Label();
            this.TB_APN = new System.Windows.Forms.TextBox();
            this.L_APN = new System.Windows.Forms.Label();
            this.GB_ParameterSet = new System.Windows.Forms.GroupBox();
            this.LUE_ParameterSet = new DevExpress.XtraEditors.LookUpEdit();
            this.L_ParameterSet = new System.Windows.Forms.Label();
            this.L_ProviderValue = new System.Windows.Forms.Label();
            this.L_Provider = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.GB_OtherSettings.SuspendLayout();
            this.GB_GPRSSetting.SuspendLayout();
            this.GB_ParameterSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LUE_ParameterSet.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.BT_Cancel);
            this.panel1.Controls.Add(this.BT_OK);
            this.panel1.Controls.Add(this.CB_DoNotShowAgain);
            this.panel1.Controls.Add(this.BT_Apply);
            this.panel1.Controls.Add(this.GB_OtherSettings);
            this.panel1.Controls.Add(this.L_Top);
            this.panel1.Controls.Add(this.GB_GPRSSetting);
            this.panel1.Controls.Add(this.GB_ParameterSet);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(567, 388);
            this.panel1.TabIndex = 12;
            // 
            // BT_Cancel
            // 
            this.BT_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_Cancel.Location = new System.Drawing.Point(346, 353);
            this.BT_Cancel.Name = "BT_Cancel";
            this.BT_Cancel.Size = new System.Drawing.Size(100, 23);
            this.BT_Cancel.TabIndex = 20;
            this.BT_Cancel.Text = "BT_Cancel";
            this.BT_Cancel.Click += new System.EventHandler(this.BT_Cancel_Click);
            // 
            // BT_OK
            // 
            this.BT_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_OK.Location = new System.Drawing.Point(235, 353);
            this.BT_OK.Name = "BT_OK";
            this.BT_OK.Size = new System.Drawing.Size(100, 23);
            this.BT_OK.TabIndex = 19;
            this.BT_OK.Text = "BT_OK";
            this.BT_OK.Click += new System.EventHandler(this.BT_OK_Click);
            // 
            // CB_DoNotShowAgain
            // 
            this.CB_DoNotShowAgain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CB_DoNotShowAgain.AutoSize = true;
            this.CB_DoNotShowAgain.Location = new System.Drawing.Point(16, 353);
            this.CB_DoNotShowAgain.Name = "CB_DoNotShowAgain";
            this.CB_DoNotShowAgain.Size = new System.Drawing.Size(128, 17);
            this.CB_DoNotShowAgain.TabIndex = 18;
            this.CB_DoNotShowAgain.Text = "CB_DoNotShowAgain";
            this.CB_DoNotShowAgain.UseVisualStyleBackColor = true;
            // 
            // BT_Apply
            // 
            this.BT_Apply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_Apply.Location = new System.Drawing.Point(457, 353);
            this.BT_Apply.Name = "BT_Apply";
            this.BT_Apply.Size = new System.Drawing.Size(100, 23);
            this.BT_Apply.TabIndex = 17;
            this.BT_Apply.Text = "BT_Apply";
            this.BT_Apply.Click += new System.EventHandler(this.BT_Apply_Click);
            // 
            // GB_OtherSettings
            // 
            this.GB_OtherSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.GB_OtherSettings.Controls.Add(this.CB_ConnectSilently);
            this.GB_OtherSettings.Controls.Add(this.CB_CreateDesktopShortcut);
            this.GB_OtherSettings.Location = new System.Drawing.Point(16, 249);
            this.GB_OtherSettings.Name = "GB_OtherSettings";
            this.GB_OtherSettings.Size = new System.Drawing.Size(539, 92);
            this.GB_OtherSettings.TabIndex = 16;
            this.GB_OtherSettings.TabStop = false;
            this.GB_OtherSettings.Text = "GB_OtherSettings";
            // 
            // CB_ConnectSilently
            // 
            this.CB_ConnectSilently.AutoSize = true;
            this.CB_ConnectSilently.Location = new System.Drawing.Point(19, 52);
            this.CB_ConnectSilently.Name = "CB_ConnectSilently";
            this.CB_ConnectSilently.Size = new System.Drawing.Size(119, 17);
            this.CB_ConnectSilently.TabIndex = 1;
            this.CB_ConnectSilently.Text = "CB_ConnectSilently";
            this.CB_ConnectSilently.UseVisualStyleBackColor = true;
            // 
            // CB_CreateDesktopShortcut
            // 
            this.CB_CreateDesktopShortcut.AutoSize = true;
            this.CB_CreateDesktopShortcut.Location = new System.Drawing.Point(19, 27);
            this.CB_CreateDesktopShortcut.Name = "CB_CreateDesktopShortcut";
            this.CB_CreateDesktopShortcut.Size = new System.Drawing.Size(158, 17);
            this.CB_CreateDesktopShortcut.TabIndex = 0;
            this.CB_CreateDesktopShortcut.Text = "CB_CreateDesktopShortcut";
            this.CB_CreateDesktopShortcut.UseVisualStyleBackColor = true;
            // 
            // L_Top
            // 
            this.L_Top.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.L_Top.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.L_Top.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.L_Top.Location = new System.Drawing.Point(3, 0);
            this.L_Top.Name = "L_Top";
            this.L_Top.Size = new System.Drawing.Size(564, 25);
            this.L_Top.TabIndex = 15;
            this.L_Top.Text = "L_Top";
            this.L_Top.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // GB_GPRSSetting
            // 
            this.GB_GPRSSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GB_GPRSSetting.Controls.Add(this.BT_TestConnection);
            this.GB_GPRSSetting.Controls.Add(this.TB_Password);
            this.GB_GPRSSetting.Controls.Add(this.L_Password);
            this.GB_GPRSSetting.Controls.Add(this.TB_Name);
            this.GB_GPRSSetting.Controls.Add(this.L_Name);
            this.GB_GPRSSetting.Controls.Add(this.TB_APN);
            this.GB_GPRSSetting.Controls.Add(this.L_APN);
            this.GB_GPRSSetting.Location = new System.Drawing.Point(16, 130);
            this.GB_GPRSSetting.Name = "GB_GPRSSetting";
            this.GB_GPRSSetting.Size = new System.Drawing.Size(539, 112);
            this.GB_GPRSSetting.TabIndex = 13;
            this.GB_GPRSSetting.TabStop = false;
            this.GB_GPRSSetting.Text = "GB_GPRSSetting";
            // 
            // BT_TestConnection
            // 
            this.BT_TestConnection.Location = new System.Drawing.Point(261, 76);
            this.BT_TestConnection.Name = "BT_TestConnection";
            this.BT_TestConnection.Size = new System.Drawing.Size(111, 23);
            this.BT_TestConnection.TabIndex = 16;
            this.BT_TestConnection.Text = "Test connection";
            this.BT_TestConnection.Click += new System.EventHandler(this.BT_TestConnection_Click);
            // 
            // TB_Password
            // 
            this.TB_Password.Location = new System.Drawing.Point(120, 78);
            this.TB_Password.MaxLength = 60;
            this.TB_Password.Name = "TB_Password";
            this.TB_Password.Size = new System.Drawing.Size(88, 21);
            this.TB_Password.TabIndex = 15;
            // 
            // L_Password
            // 
            this.L_Password.Location = new System.Drawing.Point(16, 78);
            this.L_Password.Name = "L_Password";
            this.L_Password.Size = new System.Drawing.Size(96, 24);
            this.L_Password.TabIndex = 14;
            this.L_Password.Text = "L_Password";
            // 
            // TB_Name
            // 
            this.TB_Name.Location = new System.Drawing.Point(120, 52);
            this.TB_Name.MaxLength = 60;
            this.TB_Name.Name = "TB_Name";
            this.TB_Name.Size = new System.Drawing.Size(88, 21);
            this.TB_Name.TabIndex = 13;
            // 
            // L_Name
            // 
            this.L_Name.Location = new System.Drawing.Point(16, 52);
            this.L_Name.Name = "L_Name";
            this.L_Name.Size = new System.Drawing.Size(96, 24);
            this.L_Name.TabIndex = 12;
            this.L_Name.Text = "L_Name";
            // 
            // TB_APN
            // 
            this.TB_APN.Location = new System.Drawing.Point(120, 26);
            this.TB_APN.MaxLength = 100;
            this.TB_APN.Name = "TB_APN";
            this.TB_APN.Size = new System.Drawing.Size(128, 21);
            this.TB_APN.TabIndex = 11;
            // 
            // L_APN
            // 
            this.L_APN.Location = new System.Drawing.Point(16, 27);
            this.L_APN.Name = "L_APN";
            this.L_APN.Size = new System.Drawing.Size(96, 17);
            this.L_APN.TabIndex = 10;
            this.L_APN.Text = "L_APN";
            // 
            // GB_ParameterSet
            // 
            this.GB_ParameterSet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GB_ParameterSet.Controls.Add(this.LUE_ParameterSet);
            this.GB_ParameterSet.Controls.Add(this.L_ParameterSet);
            this.GB_ParameterSet.Controls.Add(this.L_ProviderValue);
            this.GB_ParameterSet.Controls.Add(this.L_Provider);
            this.GB_ParameterSet.Location = new System.Drawing.Point(16, 32);
            this.GB_ParameterSet.Name = "GB_ParameterSet";
            this.GB_ParameterSet.Size = new System.Drawing.Size(539, 86);
            this.GB_ParameterSet.TabIndex = 12;
            this.GB_ParameterSet.TabStop = false;
            this.GB_ParameterSet.Text = "GB_ParameterSet";
            // 
            // LUE_ParameterSet
            // 
            this.LUE_ParameterSet.Location = new System.Drawing.Point(112, 42);
            this.LUE_ParameterSet.Name = "LUE_ParameterSet";
            this.LUE_ParameterSet.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.LUE_ParameterSet.Size = new System.Drawing.Size(421, 20);
            this.LUE_ParameterSet.TabIndex = 10;
            this.LUE_ParameterSet.EditValueChanged += new System.EventHandler(this.LUE_ParameterSet_EditValueChanged);
            this.LUE_ParameterSet.GetNotInListValue += new DevExpress.XtraEditors.Controls.GetNotInListValueEventHandler(this.LUE_ParameterSet_GetNotInListValue);
            // 
            // L_ParameterSet
            // 
            this.L_ParameterSet.Location = new System.Drawing.Point(16, 45);
            this.L_ParameterSet.Name = "L_ParameterSet";
            this.L_ParameterSet.Size = new System.Drawing.Size(84, 17);
            this.L_ParameterSet.TabIndex = 9;
            this.L_ParameterSet.Text = "L_ParameterSet";
            // 
            // L_ProviderValue
            // 
            this.L_ProviderValue.Location = new System.Drawing.Point(109, 19);
            this.L_ProviderValue.Name = "L_ProviderValue";
            this.L_ProviderValue.Size = new System.Drawing.Size(249, 18);
            this.L_ProviderValue.TabIndex = 8;
            this.L_ProviderValue.Text = "L_ProviderValue";
            // 
            // L_Provider
            // 
            this.L_Provider.Location = new System.Drawing.Point(16, 19);
            this.L_Provider.Name = "L_Provider";
            this.L_Provider.Size = new System.Drawing.Size(87, 18);
            this.L_Provider.TabIndex = 7;
            this.L_Provider.Text = "L_Provider";
            // 
            // FGPRSSetting
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(567, 388);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FGPRSSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FGPRSSetting";
            this.Load += new System.EventHandler(this.FGPRSSetting_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FGPRSSetting_FormClosing);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.GB_OtherSettings.ResumeLayout(false);
            this.GB_OtherSettings.PerformLayout();
            this.GB_GPRSSetting.ResumeLayout(false);
            this.GB_GPRSSetting.PerformLayout();
            this.GB_ParameterSet.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LUE_ParameterSet.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Builds the preset list when the form is first shown. It reads the embedded schema and
        /// data, narrows the rows to the current network code, binds them to the lookup and
        /// preselects the first preset. Saved values are applied last, so they take precedence over
        /// the preset.
        /// </summary>
        private void FGPRSSetting_Load(object sender, System.EventArgs e)
        {
            //Read GPRS parameters from XML file
            Assembly assembly = Assembly.GetExecutingAssembly();
            // Both resources are embedded in this assembly under these exact names. The schema
            // must be read first so the XML loads with typed columns.
            Stream streamInetParamsXml = assembly.GetManifestResourceStream("CybeRa.UIBlocks.Configuration.GDP04.ModemConfiguration.InternetParameters.xml");
            Stream streamInetParamsXsl = assembly.GetManifestResourceStream("CybeRa.UIBlocks.Configuration.GDP04.ModemConfiguration.InternetParameters.xsl");

            // The preset rows are read from the first table of this DataSet.
            DataSet ds = new DataSet();
            ds.ReadXmlSchema(streamInetParamsXsl);
            ds.ReadXml(streamInetParamsXml, XmlReadMode.ReadSchema);

            // An empty preset table is treated as a broken resource. The dialog closes with No
            // before any filtering is done.
            if (ds.Tables[0].Rows.Count == 0)
            {
                // Closing here still raises FormClosing, so the do-not-show flag is saved even on
                // this path.
                XtraMessageBox.Show("Error: internet parameters not found", "Cybera Configuration GDP04", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.No;
                this.Close();
                return;
            }

            // A missing network code is treated as empty so the string operations below can run.
            if (hni == null)
            {
                hni = "";
            }
            
            // The view wraps only the first table. Filtering and sorting change what the lookup
            // shows without altering the DataSet.
            inetParams = new DataView(ds.Tables[0]);
            // Try the exact network code first. Quotes are doubled so the value stays a valid
            // RowFilter string literal.
            inetParams.RowFilter = "hni = '" + hni.Replace("'", "''") + "'";
            if (inetParams.Count == 0)
            {
                // If there is no exact match, a six-digit code falls back to its first five
                // characters (e.g. "123456" becomes "12345"). Any other length filters on hni =
                // '', which only matches rows stored with an empty code.
                inetParams.RowFilter = "hni = '" + (hni.Length == 6 ? hni.Substring(0, 5).Replace("'", "''") : "") + "'";
            }
            // Sorting by rownumber makes inetParams[0] the lowest-numbered preset, and that preset
            // is preselected below.
            inetParams.Sort = "rownumber";

            // ValueMember makes the lookup's EditValue the preset's rownumber, which the selection
            // handler compares as a long.
            LUE_ParameterSet.Properties.DataSource = inetParams;
            LUE_ParameterSet.Properties.ValueMember = "rownumber";
            // radekdat is not read from the columns set up below. Its text is built per row in
            // LUE_ParameterSet_GetNotInListValue.
            LUE_ParameterSet.Properties.DisplayMember = "radekdat";
            
            DevExpress.XtraEditors.Controls.LookUpColumnInfoCollection c = LUE_ParameterSet.Properties.Columns;
            // Four drop-down columns: the rownumber, then the APN, user and password. Their
            // captions reuse the same localized texts as the labels of the edit boxes.
            c.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("rownumber", 6, cInterfaces.Instance.GetText("GS0022")));
            c.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("inet_apn_name", 30, cInterfaces.Instance.GetText("GS0006")));
            c.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("inet_apn_user", 30, cInterfaces.Instance.GetText("GS0007")));
            c.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("inet_apn_pass", 30, cInterfaces.Instance.GetText("GS0008")));

            // Count can still be zero after the fallback filter. In that case the preset group is
            // hidden and the boxes stay empty unless a saved connection fills them.
            if (inetParams.Count > 0)
            {
                operatorName = inetParams[0]["operator"].ToString();
                L_ProviderValue.Text = inetParams[0]["operator"].ToString();
                // Setting EditValue raises EditValueChanged, which fills the APN, user and
                // password boxes from this preset. The cast requires the schema to type rownumber
                // as Int64.
                LUE_ParameterSet.EditValue = (long)inetParams[0]["rownumber"];
            }
            else
                GB_ParameterSet.Visible = false;

            // Runs after the preselection above has filled the boxes. Saved values therefore
            // replace the preset's values, while the lookup still shows the first preset.
            if (GPRSSettingExists)
            {
                TB_APN.Text = _apn;
                TB_Name.Text = _name;
                TB_Password.Text = _password;
            }
        }

        /// <summary>
        /// Returns the current text of the box, so after closing it reflects whatever the user last
        /// typed or selected.
        /// </summary>
        public String GPRS_APN
        {
            get
            {
                // Nothing is trimmed or validated here. The caller gets exactly what the box
                // holds, including an empty string.
                return TB_APN.Text;
            }
        }

        public String GPRS_Name
        {
            get
            {
                // Same rule as GPRS_APN: the raw text of the name box.
                return TB_Name.Text;
            }
        }

        public String GPRS_Password
        {
            get
            {
                // Same rule as GPRS_APN: the raw text of the password box.
                return TB_Password.Text;
            }
        }

        /// <summary>
        /// Reads the checkbox state directly. It is the same value passed to
        /// SaveInternetConnection.
        /// </summary>
        public bool CreateShortCut
        {
            get
            {
                return CB_CreateDesktopShortcut.Checked;
            }
        }

        public bool ConnectSilently
        {
            get
            {
                // The current silent-connect checkbox state, the same value that Save passes to
                // the connection.
                return CB_ConnectSilently.Checked;
            }
        }

        private void FGPRSSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, including Cancel and the error close during Load. The checkbox
            // state is therefore always written back, inverted to the stored "show" meaning.
            config.SetParameter("MODEM_CONFIG", "MODEM_CONFIG_SHOW", !CB_DoNotShowAgain.Checked);
        }

        /// <summary>
        /// Supplies computed values for the display field radekdat, which has no matching column in
        /// the preset data. Requests for any other field are left untouched.
        /// </summary>
        private void LUE_ParameterSet_GetNotInListValue(object sender, DevExpress.XtraEditors.Controls.GetNotInListValueEventArgs e)
        {
            if (e.FieldName == "radekdat")
            {
                // RecordIndex is used as a position in inetParams, the same filtered and sorted
                // view that is bound as the data source.
                DataRowView drv = inetParams[e.RecordIndex];
                // Supplies the text for the "radekdat" display column from the row's fields.
                // Padding to fixed widths lines the fields up, e.g. rownumber 3 becomes "3"
                // followed by five spaces.
                e.Value = ((long)drv["rownumber"]).ToString().TrimStart().PadRight(6) + " " +
                          drv["inet_apn_name"].ToString().PadRight(32) + " " +
                          drv["inet_apn_user"].ToString().PadRight(39) + " " +
                          drv["inet_apn_pass"].ToString().PadRight(28);
            }
        }

        /// <summary>
        /// Fires both when Load preselects a preset and when the user picks one, so a user
        /// selection overwrites anything typed in the three boxes.
        /// </summary>
        private void LUE_ParameterSet_EditValueChanged(object sender, System.EventArgs e)
        {
            // Finds the preset whose rownumber equals the selected value and copies its fields
            // into the text boxes. Stops at the first match.
            foreach (DataRowView drv in inetParams)
            {
                long rn = (long)drv["rownumber"];
                // The selected value is re-read on each pass. The cast assumes a rownumber value
                // has been selected.
                long rns = (long)LUE_ParameterSet.EditValue;
                if (rn == rns)
                {
                    TB_APN.Text = drv["inet_apn_name"].ToString();
                    TB_Name.Text = drv["inet_apn_user"].ToString();
                    TB_Password.Text = drv["inet_apn_pass"].ToString();
                    break;
                }
            }
        }

        /// <summary>
        /// Validates the APN, then dials once using a temporary connection entry built from the
        /// current box values. The permanent entry written by OK and Apply is not saved here.
        /// </summary>
        private void BT_TestConnection_Click(object sender, System.EventArgs e)
        {
            if (TB_APN.Text == "")
            {
                XtraMessageBox.Show(L_APN.Text + " must be entered.", "Internet connection test", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The wait cursor is reset on every exit below: before each message box and again in
            // finally.
            this.Cursor = Cursors.WaitCursor;

            // Removes any existing connection before the temporary one is written. The final true
            // argument on these calls marks the test variant.
            networkConnection.DeleteInternetConnection(true);

            try
            {
                // If saving fails there is nothing to dial, so the test is abandoned before any
                // connect attempt.
                if (!networkConnection.SaveInternetConnection(TB_APN.Text, TB_Name.Text, TB_Password.Text, CB_CreateDesktopShortcut.Checked, CB_ConnectSilently.Checked, true))
                {
                    this.Cursor = Cursors.Default;

                    XtraMessageBox.Show("Unable to save internet configuration, test didn't run", "Internet connection test", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Connects once with the temporary entry, then disconnects and deletes it. This
                // leaves no test connection behind, whatever the result.
                bool connected = networkConnection.ConnectToInternet(true);
                // Disconnect runs even after a failed connect, so no partial session is left open.
                networkConnection.DisconnectFromInternet();
                networkConnection.DeleteInternetConnection(true);
                // Puts back the modem APN that was loaded when the dialog opened. The finally
                // block repeats this, so an exception during the test also restores it.
                networkConnection.SaveModemAPN(_apn);
                // The outcome is only shown to the user. It is not stored or returned.
                if (connected)
                {
                    this.Cursor = Cursors.Default;

                    XtraMessageBox.Show("Test successful", "Internet connection test", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    this.Cursor = Cursors.Default;

                    XtraMessageBox.Show("Test failed", "Internet connection test", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            finally
            {
                networkConnection.SaveModemAPN(_apn);
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Saves the permanent connection entry (last argument false) and closes the dialog with
        /// OK. The caller can then read the result through the public properties.
        /// </summary>
        private void BT_OK_Click(object sender, System.EventArgs e)
        {
            // An empty APN is rejected before anything is saved or tested. The same check guards
            // Test and Apply.
            if (TB_APN.Text == "")
            {
                XtraMessageBox.Show(L_APN.Text + " must be entered.", "Internet connection test", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The dialog closes with OK only after the save succeeds. On failure it stays open so
            // the user can correct the values.
            if (!networkConnection.SaveInternetConnection(TB_APN.Text, TB_Name.Text, TB_Password.Text, CB_CreateDesktopShortcut.Checked, CB_ConnectSilently.Checked, false))
            {
                XtraMessageBox.Show("Error while saving current internet configuration", "Internet connection test", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Setting the result before Close lets the caller that shows the dialog see OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Same save as OK, but the dialog stays open afterwards.
        /// </summary>
        private void BT_Apply_Click(object sender, System.EventArgs e)
        {
            if (TB_APN.Text == "")
            {
                XtraMessageBox.Show(L_APN.Text + " must be entered.", "Internet connection test", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Apply saves without closing. A failed save only shows a message.
            if (!networkConnection.SaveInternetConnection(TB_APN.Text, TB_Name.Text, TB_Password.Text, CB_CreateDesktopShortcut.Checked, CB_ConnectSilently.Checked, false))
            {
                XtraMessageBox.Show("Error while saving current internet configuration", "Internet connection test", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Closes without saving the connection. FormClosing still runs, so the do-not-show choice
        /// is stored even on Cancel.
        /// </summary>
        private void BT_Cancel_Click(object sender, System.EventArgs e)
        {
            // Cancel is the result the caller sees. Nothing written by an earlier Apply is undone.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
