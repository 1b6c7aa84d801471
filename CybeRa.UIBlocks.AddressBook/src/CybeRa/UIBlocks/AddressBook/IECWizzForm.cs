/*
 * Drives an eleven-page address-book wizard: the user chooses import or export, then a vCard file,
 * a CSV file or a device, then a path or devices, and CSV import adds pages for delimiter,
 * encloser, header and field mapping. Routing lives mostly in the SelectedPageChanging handler,
 * which rewrites the target page by index offsets. SelectedPageChanged starts the work on page 9,
 * and SetGUI events from FAddressBook or FMultiAddressBook unlock and advance that page. The
 * fields _ieOperation, _ieDevice, pathName, CSVConfig and selectedDevices carry state between
 * pages, and InitFormTexts must rerun when the first two change. Subscriptions made in the
 * constructor are undone in FormClosing.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using SolriTor.File;
using CybeRa.UIBlocks;
using DevExpress.XtraWizard;


namespace CybeRa.UIBlocks.AddressBook
{
    /// <summary>
    /// Main dialog for import/export.
    /// </summary>
    /// \ingroup Blocks_Group_3
    public partial class IECWizzForm : XtraForm
    {
        /// <summary>
        /// Interval of parameters of the addressbook in the configurationmanager
        /// </summary>
        protected internal const string CONST_ADDRESBOOK_GROUP_NAME = "ADDRESSBOOK";

        /// <summary>
        /// Name of the default import/export path parameter
        /// </summary>
        protected internal const string CONST_ADDRESBOOKSYNC_PARAM_DEFAULTEIPATH = "DEFAULTEIPPATH";

        /// <summary>
        /// Delegate for the function, on which asynch import and synchrinizationm returns the results
        /// </summary>
        /// <param name="e"></param>
        public delegate void SetGUICallback(SetGUIEventArgs e);

        /// <summary>
        /// Wizzard type
        /// </summary>
        internal enum IEDevice
        {

            /// <summary>
            /// Import/Export to VCF file
            /// </summary>
            vCard = 0,
            /// <summary>
            /// Import/Export to/from CSV file
            /// </summary>
            CSV = 1,
            /// <summary>
            /// Import/Export to/from device
            /// </summary>
            Device = 2
        }

        /// <summary>
        /// BCK op.
        /// </summary>
        internal enum IEOperation
        {
            /// <summary>
            /// Import
            /// </summary>
            Import = 0,
            /// <summary>
            /// Export
            /// </summary>
            Export = 1
        }

        /// <summary>
        /// Current direction. It changes only when navigation reaches page 1, which reads actionRG
        /// and refreshes the texts if the value differs.
        /// </summary>
        private IECWizzForm.IEOperation _ieOperation = IECWizzForm.IEOperation.Import;
        /// <summary>
        /// Current source or destination kind, set when navigation reaches page 2 from
        /// STGroup.SelectedIndex (0 vCard, 1 CSV, 2 Device). That is the index order of the radio
        /// items, not their EditValue values, which the designer sets to 1, 2 and 0.
        /// </summary>
        private IECWizzForm.IEDevice _ieDevice = IECWizzForm.IEDevice.vCard;
        /// <summary>
        /// interface of the IFs on Extern blocks like ConfigManager etc.
        /// </summary>
        public IFs ExternBlocks;
        /// <summary>
        /// Address book form whose progress, import and export methods do the work. It is assigned
        /// only through AddressBookForm and is dereferenced on pages 2 and 9, so it must be set
        /// before the wizard reaches them.
        /// </summary>
        private IFAddressBook _FAddressBook;
        /// <summary>
        /// Devices shown in the page-3 grid. The list is rebuilt on each forward move onto page 2
        /// while Device is chosen.
        /// </summary>
        private List<sDevice> devices;
        /// <summary>
        /// Devices the user picked. It is filled when navigation targets page 9, read by
        /// SelectedPageChanged to import or export per device, and exposed through SelectedDevices.
        /// </summary>
        private List<sDevice> selectedDevices = new List<sDevice>();
        /// <summary>
        /// Backing delegate for the static SetGUI event. Being static, it is shared by every
        /// instance of the form.
        /// </summary>
        private static SetGUIHandler _setGUI;
        /// <summary>
        /// When true, Load and any return to page 0 disable the Import choice and the Device
        /// destination, leaving file export as the only path.
        /// </summary>
        private bool _exportFileOnly = false;

        /// <summary>
        /// Device radio item captured in Load, so it can be removed from STGroup for export and
        /// added back when the user returns to page 0.
        /// </summary>
        private RadioGroupItem deviceRGI;
        /// <summary>
        /// Path taken from fileEdit on pages 4 and 9. existsPathFile may rewrite a bare file name
        /// into the Personal folder, and export then uses the rewritten value.
        /// </summary>
        private string pathName = string.Empty;
        /// <summary>
        /// Folder opened in Explorer when the form closes. After an export it is derived from
        /// pathName, as the file's directory or as the directory itself.
        /// </summary>
        private string ExportPath = string.Empty;
        /// <summary>
        /// Mirrors the completion-page check box and decides whether FormClosing starts Explorer.
        /// </summary>
        private bool _openExportDir = false;

        #region CSV Import vars
        /// <summary>
        /// 
        /// </summary>
        protected JTImportCSV importCSVEng = new JTImportCSV();

        /// <summary>
        /// 
        /// </summary>
        protected CSVConfiguration CSVConfig = new CSVConfiguration();

        #region LastAssign
        /// <summary>
        /// Semicolon-joined CSV header texts from the last import, for example "Name;Phone".
        /// AssignFields compares it with the current file's headers to decide whether to restore
        /// the saved mapping.
        /// </summary>
        private string _LastCSVHeader = String.Empty;
        /// <summary>
        /// 
        /// </summary>
        public string LastCSVHeader
        {
            set { _LastCSVHeader = value; }
            get { return _LastCSVHeader; }
        }

        /// <summary>
        /// Comma-joined combo indexes for the eight address-book fields in a fixed order (first
        /// name, last name, company, home, work, mobile, note, ringtone), with -1 for a field left
        /// unassigned.
        /// </summary>
        private string _LastCSVAssign = String.Empty;
        /// <summary>
        /// 
        /// </summary>
        public string LastCSVAssign
        {
            set { _LastCSVAssign = value; }
            get { return _LastCSVAssign; }
        }
        #endregion

        #endregion //CSV Import vars

        #region Events
        /// <summary>
        /// 
        /// </summary>
        public static event SetGUIHandler SetGUI
        {
            // MethodImplOptions.Synchronized on a static accessor locks on the type, so concurrent
            // add and remove calls cannot lose an update to the shared delegate.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                _setGUI += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                _setGUI -= value;
            }
        }
        #endregion

        #region Properties
        ///<summary>
        /// Addressbook form of current device
        ///</summary>
        public IFAddressBook AddressBookForm
        {
            get { return _FAddressBook; }
            set { _FAddressBook = value; }
        }

        ///<summary>
        ///The selected devices
        ///</summary>
        ///<value>List of selected devices</value>
        public List<sDevice> SelectedDevices
        {
            // Returns the live list rather than a copy, so callers see later additions and clears.
            get { return selectedDevices; }
        }

        /// <summary>
        /// IECWizzForm is opened only for Export of data to File
        /// Used in ContactsForm - ExportToFile, SyncAll, SyncSelected functions
        /// </summary>
        public bool ExportFileOnly
        {
            get { return _exportFileOnly; }
            // Must be set before the form loads, because Load applies the restriction.
            set { _exportFileOnly = value; }
        }

        /// <summary>
        /// Open exortation to End dialog. Used in ExportToFile, SyncAll, SyncSelected functions
        /// </summary>
        public bool OpenExportDir
        {
            // Read-only to callers. It is set by the completion-page logic and by the check box
            // handler.
            get { return _openExportDir; }
        }
        #endregion

        #region Constructor
        ///<summary>
        /// Constructor
        ///</summary>
        public IECWizzForm()
        {
            // The controls must exist before anything below, or InitFormTexts, touches them.
            InitializeComponent();
            importCSVEng.TextEng = cAddressBookUIBlock.textManager.TextEngine;

            // Language changes rerun InitFormTexts, so the captions follow the active text
            // manager.
            cAddressBookUIBlock.textManager.OnChanged += new System.EventHandler(OnLanguageChanged);

            // These are static events on the FAddressBook and FMultiAddressBook types. The static
            // delegate keeps this form reachable until FormClosing removes the same handlers, so
            // each subscription here must keep its matching removal there.
            FAddressBook.SetGUI += new SetGUIHandler(FAddressBook_SetGUI);
            FAddressBook.IEOperation += new IEOperationHandler(FAddressBook_IEOperation);
            FMultiAddressBook.SetGUI += new SetGUIHandler(FMultiAddressBook_SetGUI);
            FMultiAddressBook.IEOperation += new IEOperationHandler(FMultiAddressBook_IEOperation);
        }
        #endregion
        #region Event Handlers
        #region Initializations and localization

        /// <summary>
        /// Runs before the form is shown. The device item must be captured here, while STGroup
        /// still holds all three items, because export navigation on page 1 may later remove it.
        /// </summary>
        private void IECWizzForm_Load(object sender, EventArgs e)
        {
            deviceRGI = ((RadioGroup)csvDataPreview2.Pages[1].Controls["STGroup"]).Properties.Items[2];
            InitFormTexts();
            // The same restriction is applied again when navigation targets page 0, because that
            // path re-enables the Device item.
            if (_exportFileOnly == true)
            {
                ((RadioGroup)csvDataPreview2.Pages[0].Controls["actionRG"]).Properties.Items[0].Enabled = false;
                // Index 1 is Export, so on reaching page 1 _ieOperation switches to Export.
                actionRG.SelectedIndex = 1;
                ((RadioGroup)csvDataPreview2.Pages[1].Controls["STGroup"]).Properties.Items[2].Enabled = false;
            }
        }

        /// <summary>
        /// Fills every caption through the text manager and addresses pages by their position in
        /// the Pages collection. That position is the navigation order and differs from the
        /// designer names: Pages[4] is wizardPage9 and Pages[9] is wizardPage4. Several texts
        /// depend on _ieOperation and _ieDevice, so callers rerun this method after either changes.
        /// Reordering Pages in the designer would misdirect every index here.
        /// </summary>
        private void InitFormTexts()
        {
            this.Text = cAddressBookUIBlock.textManager.GetText("JT_AB0601"/*"Import/Export Wizard"*/);

            // wizz control
            csvDataPreview2.PreviousText = cAddressBookUIBlock.textManager.GetText("JT_AB0607"/*"<Previous"*/);
            csvDataPreview2.NextText = cAddressBookUIBlock.textManager.GetText("JT_AB0608"/*"Next>"*/);
            csvDataPreview2.CancelText = cAddressBookUIBlock.textManager.GetText("JT_AB0609"/*"Cancel"*/);
            // FinishText is also the text GetNextButton searches for, and CustomizeCommandButtons
            // gives the cancel button the same key on the last page.
            csvDataPreview2.FinishText = cAddressBookUIBlock.textManager.GetText("JT_AB0610"/*"Finish"*/);

            //wizzpg 0
            csvDataPreview2.Pages[0].Text = cAddressBookUIBlock.textManager.GetText("JT_AB0602"/*"Import/Export Project"*/);
            ((WelcomeWizardPage)csvDataPreview2.Pages[0]).IntroductionText = cAddressBookUIBlock.textManager.GetText("JT_AB0603"/*"Choose an action to perform"*/);
            ((WelcomeWizardPage)csvDataPreview2.Pages[0]).ProceedText = cAddressBookUIBlock.textManager.GetText("JT_AB0604"/*"Click Next to continue or Cancel to discard changes"*/);
            ((RadioGroup)csvDataPreview2.Pages[0].Controls["actionRG"]).Properties.Items[0].Description = cAddressBookUIBlock.textManager.GetText("JT_AB0605"/*"Import Data from Device to Zalvedor Suite"*/);
            ((RadioGroup)csvDataPreview2.Pages[0].Controls["actionRG"]).Properties.Items[1].Description = cAddressBookUIBlock.textManager.GetText("JT_AB0606"/*"Export selected Contacts from Zalvedor Suite to Device"*/);

            //wizzpg 1
            csvDataPreview2.Pages[1].Text = cAddressBookUIBlock.textManager.GetText((_ieOperation == IEOperation.Import) ? "JT_AB0611" /*"Select Source of Data"*/ : "JT_AB0612" /*"Select Destination of Data"*/);
            ((WizardPage)csvDataPreview2.Pages[1]).DescriptionText = cAddressBookUIBlock.textManager.GetText((_ieOperation == IEOperation.Import) ? "JT_AB0613" /*"Identify Source of Data"*/ : "JT_AB0614" /*"Identify Destination of Data"*/);
            // Import versus export selects one of two text keys for each page-1 caption.
            csvDataPreview2.Pages[1].Controls["label"].Text = cAddressBookUIBlock.textManager.GetText((_ieOperation == IEOperation.Import) ? "JT_AB0615" /*"Select the Source of data :"*/ : "JT_AB0616" /*"Select the Destination for data :"*/);
            ((RadioGroup)csvDataPreview2.Pages[1].Controls["STGroup"]).Properties.Items[0].Description = cAddressBookUIBlock.textManager.GetText("JT_AB0617"/*"Vcard file (*.vcf)"*/);
            ((RadioGroup)csvDataPreview2.Pages[1].Controls["STGroup"]).Properties.Items[1].Description = cAddressBookUIBlock.textManager.GetText("JT_AB0618"/*"CSV(Comma separated Values) file default export is Microsoft Outlook (*.CSV)"*/);
            // The Device item is removed from STGroup during export navigation, so index 2 may not
            // exist when this runs.
            if (((RadioGroup)csvDataPreview2.Pages[1].Controls["STGroup"]).Properties.Items.Count > 2)
                ((RadioGroup)csvDataPreview2.Pages[1].Controls["STGroup"]).Properties.Items[2].Description = cAddressBookUIBlock.textManager.GetText("JT_AB0619"/*"Device"*/);

            //wizzpg 2
            csvDataPreview2.Pages[2].Text = cAddressBookUIBlock.textManager.GetText((_ieOperation == IEOperation.Import) ? "JT_AB0620" /*"Select File or Directory"*/ : "JT_AB0621" /*"Select File for Export"*/);
            ((WizardPage)csvDataPreview2.Pages[2]).DescriptionText = cAddressBookUIBlock.textManager.GetText((_ieOperation == IEOperation.Import) ? "JT_AB0622" /*"The file location on your device"*/ : (_ieDevice == CybeRa.UIBlocks.AddressBook.IECWizzForm.IEDevice.CSV) ? "JT_AB0623" /*"Type the name of a CSV file.c*/ : "JT_AB0624" /*"Select the Directory of data files"*/);
            // Import, or CSV export, asks for a file name. vCard export asks for a directory,
            // which matches the folder dialog used by fileBut_Click.
            csvDataPreview2.Pages[2].Controls["filenameLbl"].Text = cAddressBookUIBlock.textManager.GetText((_ieOperation == IEOperation.Import || _ieDevice == CybeRa.UIBlocks.AddressBook.IECWizzForm.IEDevice.CSV) ? "JT_AB0625"/*"File name :"*/ : "JT_AB0626" /*"Directory :"*/);
            csvDataPreview2.Pages[2].Controls["fileBut"].Text = cAddressBookUIBlock.textManager.GetText("JT_AB0637"/*"..."*/);

            //wizzpg 3
            csvDataPreview2.Pages[3].Text = cAddressBookUIBlock.textManager.GetText((_ieOperation == IEOperation.Import) ? "JT_AB0627"/*"Select Contacts to Import"*/ : "JT_AB0628" /*"Select Contacts to Export"*/);
            ((WizardPage)csvDataPreview2.Pages[3]).DescriptionText = cAddressBookUIBlock.textManager.GetText((_ieOperation == IEOperation.Import) ? "JT_AB0629" /*"You can select one or more contacts"*/ : (_ieDevice == CybeRa.UIBlocks.AddressBook.IECWizzForm.IEDevice.CSV) ? "JT_AB0623" /*"Type the name of a CSV file."*/ : "JT_AB0630" /*"You can select one or more contacts"*/);
            // Columns are looked up by field name, so these lines do not depend on column order.
            this.gridView1.Columns["SerialNumber"].Caption = cAddressBookUIBlock.TextEng.GetText("JT_AB0404"/*"Serial number"*/);
            this.gridView1.Columns["DeviceName"].Caption = cAddressBookUIBlock.TextEng.GetText("JT_AB0405"/*"Device name"*/);
            this.gridView1.Columns["DeviceState"].Caption = cAddressBookUIBlock.TextEng.GetText("JT_AB0406"/*"Device state"*/);

            #region CSVconfigPages
            //page 4
            ((CSVFilePreview)csvDataPreview2.Pages[4].Controls["csvDataFilePreview"]).PreviewLabel =
            ((CSVFilePreview)csvDataPreview2.Pages[5].Controls["csvDataFilePreview1"]).PreviewLabel =
            ((CSVFilePreview)csvDataPreview2.Pages[6].Controls["csvDataFilePreview2"]).PreviewLabel =
            ((CSVFilePreview)csvDataPreview2.Pages[7].Controls["csvDataFilePreview3"]).PreviewLabel =
            ((CSVFilePreview)csvDataPreview2.Pages[8].Controls["csvDataFilePreviewFinal"]).PreviewLabel = cAddressBookUIBlock.textManager.GetText("FL0105"/*"Preview of 5 first row of file"*/);
            // Pages 4 to 8 form the CSV import path. Each has its own preview control, and all of
            // them receive the same preview label.
            csvDataPreview2.Pages[4].Text = cAddressBookUIBlock.textManager.GetText("FL0101"/*"Content Preview"*/);
            ((WizardPage)csvDataPreview2.Pages[4]).DescriptionText = cAddressBookUIBlock.textManager.GetText("FL0107"/*"Wizard detected following settings of the CSV file"*/);
            ((LabelControl)csvDataPreview2.Pages[4].Controls["labelControl10"]).Text = cAddressBookUIBlock.textManager.GetText("FL0102"/*"Are these settings correct?"*/);
            ((RadioGroup)csvDataPreview2.Pages[4].Controls["CSVPreviewGroup"]).Properties.Items[0].Description = cAddressBookUIBlock.textManager.GetText("FL0103"/*"Yes, these settings are correct."*/);
            ((RadioGroup)csvDataPreview2.Pages[4].Controls["CSVPreviewGroup"]).Properties.Items[1].Description = cAddressBookUIBlock.textManager.GetText("FL0104"/*"No, I would like to configure settings myself"*/);

            //page 5
            this.csvDataPreview2.Pages[5].Text = cAddressBookUIBlock.textManager.GetText("FL0201"/*"Delimiters"*/);
            ((WizardPage)this.csvDataPreview2.Pages[5]).DescriptionText = cAddressBookUIBlock.textManager.GetText("FL0106"/*"Wizard attempts to detect settings by looking at file"*/);
            ((LabelControl)csvDataPreview2.Pages[5].Controls["labelControl11"]).Text = cAddressBookUIBlock.textManager.GetText("FL0202"/*"What is this file's delimiter?"*/);
            ((RadioGroup)csvDataPreview2.Pages[5].Controls["delimiterRG"]).Properties.Items[0].Description = cAddressBookUIBlock.textManager.GetText("FL0203"/*"Comma delimited"*/);
            ((RadioGroup)csvDataPreview2.Pages[5].Controls["delimiterRG"]).Properties.Items[1].Description = cAddressBookUIBlock.textManager.GetText("FL0204"/*"Semicolon delimited"*/);
            ((RadioGroup)csvDataPreview2.Pages[5].Controls["delimiterRG"]).Properties.Items[3].Description = cAddressBookUIBlock.textManager.GetText("FL0205"/*"Special"*/);

            //page 6
            this.csvDataPreview2.Pages[6].Text = cAddressBookUIBlock.textManager.GetText("FL0301"/*"Text Encloser"*/);
            ((WizardPage)this.csvDataPreview2.Pages[6]).DescriptionText = cAddressBookUIBlock.textManager.GetText("FL0106"/*"Wizard attempts to detect settings by looking at file"*/);
            ((LabelControl)csvDataPreview2.Pages[6].Controls["labelControl12"]).Text = cAddressBookUIBlock.textManager.GetText("FL0302"/*"What is this file's Encloser type?"*/);
            ((RadioGroup)csvDataPreview2.Pages[6].Controls["encloserRG"]).Properties.Items[0].Description = cAddressBookUIBlock.textManager.GetText("FL0303"/*"No Encloser"*/);
            ((RadioGroup)csvDataPreview2.Pages[6].Controls["encloserRG"]).Properties.Items[1].Description = cAddressBookUIBlock.textManager.GetText("FL0304"/*"Doublequote (\") encloser "*/);

            //page 7
            this.csvDataPreview2.Pages[7].Text = cAddressBookUIBlock.textManager.GetText("FL0401"/*"Row Header"*/);
            ((WizardPage)this.csvDataPreview2.Pages[7]).DescriptionText = cAddressBookUIBlock.textManager.GetText("FL0106"/*"Wizard attempts to detect settings by looking at file"*/);
            ((LabelControl)csvDataPreview2.Pages[7].Controls["labelControl1"]).Text = cAddressBookUIBlock.textManager.GetText("FL0402"/*"Does the first line contain part names?"*/);
            ((RadioGroup)csvDataPreview2.Pages[7].Controls["headerRG"]).Properties.Items[0].Description = cAddressBookUIBlock.textManager.GetText("FL0403"/*"Yes, use the first line as header"*/);
            ((RadioGroup)csvDataPreview2.Pages[7].Controls["headerRG"]).Properties.Items[1].Description = cAddressBookUIBlock.textManager.GetText("FL0404"/*"No, data start on the first line"*/);

            //page 8
            this.csvDataPreview2.Pages[8].Text = cAddressBookUIBlock.textManager.GetText("FL0501"/*"Assign fields"*/);
            ((WizardPage)this.csvDataPreview2.Pages[8]).DescriptionText = cAddressBookUIBlock.textManager.GetText("FL0513"/*"Assign fields to the data, then click next to preview this data."*/);
            ((LabelControl)csvDataPreview2.Pages[8].Controls["labelControl13"]).Text = cAddressBookUIBlock.textManager.GetText("FL0514"/*"Addressbook fields we mapped"*/);
            ((LabelControl)csvDataPreview2.Pages[8].Controls["labelControl14"]).Text = cAddressBookUIBlock.textManager.GetText("FL0511"/*"Addressbook fields"*/);
            ((LabelControl)csvDataPreview2.Pages[8].Controls["labelControl2"]).Text = cAddressBookUIBlock.textManager.GetText("FL0504"/*"Field DisplayName"*/);
            ((LabelControl)csvDataPreview2.Pages[8].Controls["labelControl3"]).Text = cAddressBookUIBlock.textManager.GetText("FL0505"/*"Field SureName"*/);
            ((LabelControl)csvDataPreview2.Pages[8].Controls["labelControl4"]).Text = cAddressBookUIBlock.textManager.GetText("FL0506"/*"Field Company"*/);
            ((LabelControl)csvDataPreview2.Pages[8].Controls["labelControl5"]).Text = cAddressBookUIBlock.textManager.GetText("FL0507"/*"Field Home"*/);
            ((LabelControl)csvDataPreview2.Pages[8].Controls["labelControl6"]).Text = cAddressBookUIBlock.textManager.GetText("FL0508"/*"Field Work"*/);
            ((LabelControl)csvDataPreview2.Pages[8].Controls["labelControl7"]).Text = cAddressBookUIBlock.textManager.GetText("FL0509"/*"Field Mobile"*/);
            ((LabelControl)csvDataPreview2.Pages[8].Controls["labelControl8"]).Text = cAddressBookUIBlock.textManager.GetText("FL0510"/*"Field Notes"*/);
            ((LabelControl)csvDataPreview2.Pages[8].Controls["labelControl9"]).Text = cAddressBookUIBlock.textManager.GetText("FL0503"/*"Field Ringtone Name"*/);

            //Page 9 - Preview
            csvDataPreview2.Pages[9].Text = cAddressBookUIBlock.textManager.GetText((_ieOperation == IEOperation.Import) ? "JT_AB0631" /*"Import Wizard - fields assignment preview"*/ : "JT_AB0632" /*"Export Wizard - fields assignment preview"*/);
            ((WizardPage)csvDataPreview2.Pages[9]).DescriptionText = cAddressBookUIBlock.textManager.GetText("JT_AB0633" /*"Preview of Source of Data"*/);
            #endregion
            
            // wizzpg 10 - Complete Wizze
            ((CheckEdit)csvDataPreview2.Pages[10].Controls["OpenExpDirChEdit"]).Visible = (_ieOperation == IEOperation.Export) ? true : false;
            ((CheckEdit)csvDataPreview2.Pages[10].Controls["OpenExpDirChEdit"]).Text = cAddressBookUIBlock.textManager.GetText("JT_AB0638");
            // The completion-page captions are not final: SetGUIs overwrites FinishText with a
            // message from the worker when one is supplied.
            csvDataPreview2.Pages[10].Text = cAddressBookUIBlock.textManager.GetText("JT_AB0634"/*"Completing Wizard Successfully"*/);
            ((CompletionWizardPage)csvDataPreview2.Pages[10]).FinishText = cAddressBookUIBlock.textManager.GetText("JT_AB0635"/*"You have successfully completed Wizard."*/);
            ((CompletionWizardPage)csvDataPreview2.Pages[10]).ProceedText = cAddressBookUIBlock.textManager.GetText("JT_AB0636"/*"Click Finish to close Wizard."*/);
        }

        /// <summary>
        /// Subscribed in the constructor and removed in FormClosing.
        /// </summary>
        private void OnLanguageChanged(object sender, EventArgs e)
        {
            InitFormTexts();
        }
        #endregion

        #region Control Wizzard Event Handlers
        /// <summary>
        /// Central router. e.Page is the page about to be shown, and each branch either prepares
        /// that page or replaces e.Page to skip pages. The branches are separate ifs tested in
        /// ascending page order. When a branch redirects to a later page, that page's branch also
        /// runs in the same call (2→3, 3→9, 4→9, 5→8). A redirect to an earlier page, such as 7→4
        /// or 2→1, does not rerun the earlier branch.
        /// </summary>
        private void IEWizardCtrl_SelectedPageChanging(object sender, WizardPageChangingEventArgs e)
        {
            // Entering page 0, usually by going back. The Device item that export may have removed
            // is restored and re-enabled, then the file-export-only restriction is applied again.
            if (e.Page == csvDataPreview2.Pages[0]) // Select import/export (0)
            {
                // Fewer than three items means the Device item was removed. Appending it puts it
                // back at index 2.
                if (((RadioGroup)csvDataPreview2.Pages[1].Controls["STGroup"]).Properties.Items.Count < 3)
                    ((RadioGroup)csvDataPreview2.Pages[1].Controls["STGroup"]).Properties.Items.Add(deviceRGI);
                ((RadioGroup)csvDataPreview2.Pages[1].Controls["STGroup"]).Properties.Items[2].Enabled = true;
                if (_exportFileOnly == true)
                {
                    ((RadioGroup)csvDataPreview2.Pages[0].Controls["actionRG"]).Properties.Items[0].Enabled = false;
                    actionRG.SelectedIndex = 1;
                    ((RadioGroup)csvDataPreview2.Pages[1].Controls["STGroup"]).Properties.Items[2].Enabled = false;
                }
            }
                       
            // Entering page 1: read the chosen action. For export, the Device choice is removed
            // from STGroup.
            if (e.Page == csvDataPreview2.Pages[1]) //Select type (1)
            {
                int actionSel = actionRG.SelectedIndex;
                // Starts from the current value, so an actionRG index other than 0 or 1 keeps it.
                IECWizzForm.IEOperation lActionSel = _ieOperation;
                switch (actionRG.SelectedIndex)
                {
                    case (0):
                        {
                            lActionSel = IECWizzForm.IEOperation.Import;
                            break;
                            
                        }
                    case (1):
                        {
                            lActionSel = IECWizzForm.IEOperation.Export;
                            int delDevInd = -1;
                            // GetItemIndexByValue(0) finds the Device item by its EditValue,
                            // wherever it sits.
                            delDevInd = ((RadioGroup)csvDataPreview2.Pages[1].Controls["STGroup"]).Properties.Items.GetItemIndexByValue(0);
                            // The count guard stops a second visit from removing a vCard or CSV
                            // item: once Device is gone, the count is 2.
                            if (((RadioGroup)csvDataPreview2.Pages[1].Controls["STGroup"]).Properties.Items.Count > 2)
                                ((RadioGroup)csvDataPreview2.Pages[1].Controls["STGroup"]).Properties.Items.RemoveAt(delDevInd);
                            break;
                        }
                }

                // Texts are refreshed only when the operation actually changes.
                if (_ieOperation != lActionSel)
                {
                    _ieOperation = lActionSel;
                    InitFormTexts(); // some of the texts depervce upon the Operation  (import/export)
                }
            }
            // Entering page 2: derive _ieDevice from STGroup. Then either prepare the device grid
            // and redirect, or enable Next only for a non-empty file name.
            if (e.Page == csvDataPreview2.Pages[2]) //(2) -> file selection
            {
                IECWizzForm.IEDevice lDeviceSel = _ieDevice;
                // Uses the selected index, not EditValue: index 0 is vCard, 1 is CSV and 2 is
                // Device, in the radio order set by the designer.
                switch (STGroup.SelectedIndex)
                {
                    case (0):
                        {
                            lDeviceSel = CybeRa.UIBlocks.AddressBook.IECWizzForm.IEDevice.vCard;
                            break;
                        }
                    case (1):
                        {
                            lDeviceSel = CybeRa.UIBlocks.AddressBook.IECWizzForm.IEDevice.CSV;
                            break;
                        }
                    case (2):
                        {
                            lDeviceSel = CybeRa.UIBlocks.AddressBook.IECWizzForm.IEDevice.Device;
                            break;
                        }
                }

                if (this._ieDevice != lDeviceSel)
                {
                    this._ieDevice = lDeviceSel;
                    this.InitFormTexts(); // some of the texts depervce upon the Operation  (import/export)
                }

                // Devices skip the file page entirely, and e.Page is replaced below.
                if (this._ieDevice == CybeRa.UIBlocks.AddressBook.IECWizzForm.IEDevice.Device)
                {
                    // The list is rebuilt only on forward moves, so going back leaves the grid as
                    // it was.
                    if (e.Direction == DevExpress.XtraWizard.Direction.Forward)
                    {
                        devices = new List<sDevice>();
                        foreach (iDevice d in ExternBlocks._deviceManager.DeviceList)
                        {
                            // Devices with a null or empty serial number are left out.
                            if ((d.SerialNumber != null ? d.SerialNumber : string.Empty) != string.Empty)
                            {
                                if (_ieOperation == IEOperation.Import)
                                {
                                    // For import, the device whose serial matches
                                    // ExternBlocks._device is excluded.
                                    if (d.SerialNumber != ExternBlocks._device.SerialNumber)
                                    {
                                        sDevice newD = new sDevice(d.SerialNumber, d.Type, d.ShortDescription, d.LineState);
                                        devices.Add(newD);
                                    }
                                }
                                else
                                {
                                    sDevice newD = new sDevice(d.SerialNumber, d.Type, d.ShortDescription, d.LineState);
                                    // For export, only an online device whose serial equals the
                                    // address book's current device ID is listed.
                                    if (newD.DeviceState == eLineState.ONLINE && newD.SerialNumber == _FAddressBook.CurrentDeviceID)
                                        devices.Add(newD);
                                }
                            }
                        }

                        // The grid is bound directly to the list, replacing the designer's binding
                        // to dsDevicesBindingSource. PopulateColumns then builds columns from the
                        // fields of sDevice.
                        gridControl1.DataSource = devices;
                        gridView1.PopulateColumns();
                    }
                    // Export forward adds 7, jumping from page 2 straight to page 9 and skipping
                    // the grid. Backward subtracts 1 and lands on page 1. selectedDevices is
                    // emptied before the jump.
                    if (_ieOperation == IEOperation.Export)
                    {
                        int delta =
                            e.Direction == DevExpress.XtraWizard.Direction.Forward ? 7 : -1;
                        int newPageIndex = delta + csvDataPreview2.Pages.IndexOf(e.Page);
                        selectedDevices.Clear();
                        e.Page = csvDataPreview2.Pages[newPageIndex];
                    }
                    else
                    {                        
                        // Import forward goes to page 3, the device grid. Backward goes to page 1.
                        int delta =
                            e.Direction == DevExpress.XtraWizard.Direction.Forward ? 1 : -1;
                        int newPageIndex = delta + csvDataPreview2.Pages.IndexOf(e.Page);
                        e.Page = csvDataPreview2.Pages[newPageIndex];
                    }
                    if (e.Direction == DevExpress.XtraWizard.Direction.Forward)
                    {
                        // Next on the new page starts enabled only if a grid row is already
                        // selected. gridView1_FocusedRowChanged keeps it current afterwards.
                        e.Page.AllowNext = (gridView1.SelectedRowsCount > 0) ? true : false;
                    }
                }
                else
                    if (e.Direction == DevExpress.XtraWizard.Direction.Forward)
                {
                    // For files, Next on page 2 is enabled only when a path is present.
                    // fileEdit_EditValueChanged keeps this current while the user types.
                    e.Page.AllowNext = (((TextEdit)csvDataPreview2.Pages[2].Controls["fileEdit"]).Text == string.Empty) ? false : true;
                }
            }
            // Entering page 3, reached forward from page 2 for files, or from the device branch
            // above.
            if (e.Page == csvDataPreview2.Pages[3]) //(3) -> Selection of Contacts
            {
                // Parsed as index 0 || (index 1 && Export). So vCard in either direction, or CSV
                // export, skips the grid and the CSV pages.
                if (STGroup.SelectedIndex == 0 || STGroup.SelectedIndex == 1 && _ieOperation == IEOperation.Export)
                //VCF file or CSV export = Wizzard is skipping Pages 4-8
                {
                    // Forward adds 6, going from page 3 to page 9, whose branch below then runs in
                    // this same call. Backward adds 0 and leaves page 3 as the target.
                    int delta =
                        e.Direction == DevExpress.XtraWizard.Direction.Forward ? 5+1 : -0;
                    int newPageIndex = delta + csvDataPreview2.Pages.IndexOf(e.Page);
                    e.Page = csvDataPreview2.Pages[newPageIndex];
                    e.Page.AllowBack = false;
                }
                else if (STGroup.SelectedIndex == 1)
                {
                    // CSV import: forward moves to page 4, the content preview, and backward to
                    // page 2. Back is allowed on the target page.
                    int delta =
                        e.Direction == DevExpress.XtraWizard.Direction.Forward ? 1 : -1;
                    int newPageIndex = delta + csvDataPreview2.Pages.IndexOf(e.Page);
                    e.Page = csvDataPreview2.Pages[newPageIndex];
                    e.Page.AllowBack = true;
                }
            }
            // Entering page 4. For CSV, the path is validated and a first preview is shown with
            // the comma delimiter. For Device, the wizard jumps ahead.
            if (e.Page == csvDataPreview2.Pages[4]) //(4) -> Contetn Preview
            {
                if (STGroup.SelectedIndex == 1)
                {
                    Trace.WriteLine("Zacina wizard pro import CSV souboru. Tady?");
                    // Read again here because the user may have changed the path since page 2.
                    pathName = fileEdit.Text;
                    bool ExistsPF = false;
                    try
                    {
                        // Any exception from the path checks is treated as a missing path instead
                        // of escaping the navigation event.
                        ExistsPF = existsPathFile();
                    }
                    catch (Exception)
                    {
                        ExistsPF = false;
                    }

                    if (!ExistsPF)
                    {
                        // Cancelling keeps the wizard on the current page.
                        e.Cancel = true;
                        XtraMessageBox.Show(this, cAddressBookUIBlock.textManager.GetText("JT_AB9014" /*"Wrong path or file name - try again."*/), cAddressBookUIBlock.textManager.GetText("JT_AB9000"/*"Warning"*/), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        // existsPathFile checks only the directory, so the file itself is checked
                        // here.
                        bool exists = File.Exists(pathName);
                        if (!exists)
                        {
                            e.Cancel = true;
                            XtraMessageBox.Show(this, cAddressBookUIBlock.textManager.GetText("JT_AB9015" /*"Path doesn't exist - try again."*/), cAddressBookUIBlock.textManager.GetText("JT_AB9000"/*"Warning"*/), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        else
                        {
                            // pathName may by now hold the Personal-folder form of a bare name,
                            // and that is the path handed to the CSV configuration.
                            CSVConfig.FileName = pathName;
                            // Forces comma for the first preview. If the user chooses to
                            // configure, SetDelimiter shows this value on page 5.
                            CSVConfig.Delimiter = SolriTor.File.CSVDelimiterType.CSVComma; // default Comma delimiter for the first preview

                            ((CSVFilePreview)csvDataPreview2.Pages[4].Controls["csvDataFilePreview"]).GetData = new GetPreviewDataEx(importCSVEng.GetPreviewData);
                            ((CSVFilePreview)csvDataPreview2.Pages[4].Controls["csvDataFilePreview"]).CSVConfig = CSVConfig;
                            ((CSVFilePreview)csvDataPreview2.Pages[4].Controls["csvDataFilePreview"]).DisplayPreview(7);
                            // Index 0 means "correct", so by default the page-5 branch skips
                            // straight to field assignment.
                            CSVPreviewGroup.SelectedIndex = 0;
                        }
                    }
                }
                // Forward adds 5, going from page 4 to page 9. Backward leaves page 4.
                if (STGroup.SelectedIndex == 2) //Sync with device = skip pages 4-8 / cause should NOT display them
                {
                    int delta =
                        e.Direction == DevExpress.XtraWizard.Direction.Forward ? 5 : -0;
                    int newPageIndex = delta + csvDataPreview2.Pages.IndexOf(e.Page);
                    e.Page = csvDataPreview2.Pages[newPageIndex];
                    e.Page.AllowBack = false;
                }
            }
            // Entering page 5, the delimiter page.
            if (e.Page == csvDataPreview2.Pages[5]) //(5) -> Set CSV Structure - Delimiters
            {
                // If the settings were accepted, forward adds 3, so page 5 becomes page 8 and the
                // page-8 branch fills the field mapping in this same call. Backward adds 0.
                if (CSVPreviewGroup.SelectedIndex == 0) //Preselection is accepted
                {
                    int delta =
                        e.Direction == DevExpress.XtraWizard.Direction.Forward ? 3 : -0;
                    int newPageIndex = delta + csvDataPreview2.Pages.IndexOf(e.Page);
                    e.Page = csvDataPreview2.Pages[newPageIndex];
                }
                else
                {
                    ((CSVFilePreview)csvDataPreview2.Pages[5].Controls["csvDataFilePreview1"]).GetData = new GetPreviewDataEx(importCSVEng.GetPreviewData);
                    ((CSVFilePreview)csvDataPreview2.Pages[5].Controls["csvDataFilePreview1"]).CSVConfig = CSVConfig;
                    ((CSVFilePreview)csvDataPreview2.Pages[5].Controls["csvDataFilePreview1"]).DisplayPreview(2);
                    // Moves the radio selection to match CSVConfig after the preview has been
                    // bound.
                    SetDelimiter();
                }
            }
            if (e.Page == csvDataPreview2.Pages[6]) //(6) -> Set CSV Structure - Encloser
            {
                ((CSVFilePreview)csvDataPreview2.Pages[6].Controls["csvDataFilePreview2"]).GetData = new GetPreviewDataEx(importCSVEng.GetPreviewData);
                ((CSVFilePreview)csvDataPreview2.Pages[6].Controls["csvDataFilePreview2"]).CSVConfig = CSVConfig;
                ((CSVFilePreview)csvDataPreview2.Pages[6].Controls["csvDataFilePreview2"]).DisplayPreview(2);
                // Shows the current encloser in encloserRG. Values it does not map leave the
                // selection as it was.
                SetEncloser();
            }
            if (e.Page == csvDataPreview2.Pages[7]) //(7) -> Set CSV Structure - Header
            {
                ((CSVFilePreview)csvDataPreview2.Pages[7].Controls["csvDataFilePreview3"]).GetData = new GetPreviewDataEx(importCSVEng.GetPreviewData);
                // Sets headerRG from CSVConfig.FirstLineHeader before the preview is drawn.
                SetHeader();
                ((CSVFilePreview)csvDataPreview2.Pages[7].Controls["csvDataFilePreview3"]).CSVConfig = CSVConfig;
                ((CSVFilePreview)csvDataPreview2.Pages[7].Controls["csvDataFilePreview3"]).DisplayPreview(2);

                // Going back from page 8 lands on page 4, by subtracting 3. The page-4 branch sits
                // earlier in this method, so it does not run again in this call.
                if (e.Direction == DevExpress.XtraWizard.Direction.Backward) // & Setting CSV Structure - Delimiters
                {
                    int newPageIndex = csvDataPreview2.Pages.IndexOf(e.Page) - 3;
                    e.Page = csvDataPreview2.Pages[newPageIndex];
                }
            }
            // Entering page 8: fill the mapping combos from the CSV headers, and restore a saved
            // mapping when the headers match.
            if (e.Page == csvDataPreview2.Pages[8]) //(8) -> Assign values to the headers
            {
                ((CSVFilePreview)csvDataPreview2.Pages[8].Controls["csvDataFilePreviewFinal"]).GetData = new GetPreviewDataEx(importCSVEng.GetPreviewData);
                // The combos are filled from importCSVEng.HeaderTexts before this page's preview
                // is bound.
                AssignFields();
                ((CSVFilePreview)csvDataPreview2.Pages[8].Controls["csvDataFilePreviewFinal"]).CSVConfig = CSVConfig;
                ((CSVFilePreview)csvDataPreview2.Pages[8].Controls["csvDataFilePreviewFinal"]).DisplayPreview(2);
            }
            // Entering page 9, the progress page. The path is checked again and the selected
            // devices are collected. The work itself starts in SelectedPageChanged.
            if (e.Page == csvDataPreview2.Pages[9])  //(9) -> Complete pages
            {
                #region Neither VCF nor Local device - FILE - not exxistence check

                pathName = fileEdit.Text;
                // Unlike page 4, this call is not wrapped in a try, so an exception from the path
                // checks propagates out of the handler.
                bool doesPertExist = existsPathFile();
                if (!doesPertExist)
                {
                    e.Cancel = true;
                    XtraMessageBox.Show(this, cAddressBookUIBlock.textManager.GetText("JT_AB9014" /*"Wrong path or file name - try again."*/), cAddressBookUIBlock.textManager.GetText("JT_AB9000"/*"Warning"*/), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    // Only file imports require the file to exist. Exports and device operations
                    // are not checked for an existing file.
                    if (_ieOperation == IEOperation.Import && (_ieDevice != IECWizzForm.IEDevice.Device))
                    {
                        bool exists = File.Exists(pathName);
                        if (!exists)
                        {
                            e.Cancel = true;
                            XtraMessageBox.Show(this, cAddressBookUIBlock.textManager.GetText("JT_AB9015" /*"Path doesn't exist - try again."*/), cAddressBookUIBlock.textManager.GetText("JT_AB9000"/*"Warning"*/), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }

                    // This runs even after the cancel just above. Rows are appended without
                    // clearing first, so selectedDevices is emptied only when no row is selected,
                    // or when device export cleared it on page 2.
                    if (gridView1.SelectedRowsCount > 0)
                    {
                        // GetSelectedRows returns row handles, and GetRow maps each one back to
                        // the sDevice bound on page 2.
                        int[] rowHandles = gridView1.GetSelectedRows();
                        for (int i = 0; i < gridView1.SelectedRowsCount; i++)
                        {
                            int rowHandle = rowHandles[i];
                            sDevice f = (sDevice)gridView1.GetRow(rowHandle);
                            selectedDevices.Add(f);
                        }
                    }
                    else
                    {
                        selectedDevices.Clear();
                    }
                    // The designer also disables Back, Cancel and Next on this page. SetGUIs later
                    // enables Next to let the wizard move on.
                    e.Page.AllowBack = false;
                }
                #endregion
            }
            // Entering page 10. For export, the open-folder box is ticked and the flag is set
            // together.
            if (e.Page == csvDataPreview2.Pages[10])
            {
                // The chained assignment sets Checked to true and copies true into _openExportDir.
                if (_ieOperation == IEOperation.Export)
                    _openExportDir = OpenExpDirChEdit.Checked = true;

                // Moves focus to the button whose text matches FinishText.
                SetFocusOnNext();
            }
        }

        /// <summary>
        /// Returns the first child of the wizard control whose text equals FinishText, or null if
        /// there is none. On page 10 the cancel button carries the JT_AB0610 text, the same key
        /// used for FinishText, so it can match.
        /// </summary>
        private Control GetNextButton()
        {
            foreach(Control c in csvDataPreview2.Controls)
            {
                if (c.Text == csvDataPreview2.FinishText)
                    return c;
            }
            return null;
        }

        /// <summary>
        /// Returns whether focus was set. The result is false when no matching control exists or
        /// when Focus fails.
        /// </summary>
        private bool SetFocusOnNext()
        {
            bool result = false;
            Control c = GetNextButton();
            if (c != null)
            {
                result = c.Focus();
            }
            return result;
        }

        /// <summary>
        /// Computes the directory of pathName for the chosen operation and kind, checks that it
        /// exists, and stores it as the default import/export path in the config manager. For a
        /// bare file name with no directory part, pathName is rewritten under the Personal folder,
        /// so "a.csv" becomes Personal\a.csv and callers see the changed pathName. Device always
        /// yields true and leaves the config untouched.
        /// </summary>
        private bool existsPathFile()
        {
            bool existsPF;
            string directoryPath = string.Empty;
            // Personal is the user's documents folder.
            string def = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            // Import checks the directory part of the chosen file, for vCard and CSV alike.
            if (_ieOperation == IEOperation.Import)
            {
                switch (_ieDevice)
                {
                    case CybeRa.UIBlocks.AddressBook.IECWizzForm.IEDevice.vCard:
                        // GetDirectoryName returns an empty string for a bare name and null for a
                        // root such as C:\. A null result is not rewritten, so
                        // Directory.Exists(null) later returns false.
                        directoryPath = Path.GetDirectoryName(pathName);
                        if (directoryPath == String.Empty)
                        {
                            pathName = Path.Combine(def, pathName);
                            directoryPath = Path.GetDirectoryName(pathName);
                        }
                        break;
                    case CybeRa.UIBlocks.AddressBook.IECWizzForm.IEDevice.CSV:
                        directoryPath = Path.GetDirectoryName(pathName);
                        if (directoryPath == String.Empty)
                        {
                            pathName = Path.Combine(def, pathName);
                            directoryPath = Path.GetDirectoryName(pathName);
                        }
                        break;
                    case CybeRa.UIBlocks.AddressBook.IECWizzForm.IEDevice.Device:
                        break;
                }
            }
            else
            {
                // Export differs from import only for vCard, where pathName is itself a directory.
                switch (_ieDevice)
                {
                    case CybeRa.UIBlocks.AddressBook.IECWizzForm.IEDevice.vCard:
                        // The vCard export path comes from the folder dialog, so it is checked as
                        // it stands.
                        directoryPath = pathName;
                        break;
                    case CybeRa.UIBlocks.AddressBook.IECWizzForm.IEDevice.CSV:
                        directoryPath = Path.GetDirectoryName(pathName);
                        if (directoryPath == String.Empty)
                        {
                            pathName = Path.Combine(def, pathName);
                            directoryPath = Path.GetDirectoryName(pathName);
                        }
                        break;
                    case CybeRa.UIBlocks.AddressBook.IECWizzForm.IEDevice.Device:
                        break;
                }
            }
            // Only the file kinds touch the file system.
            if (_ieDevice == IEDevice.CSV || _ieDevice == IEDevice.vCard)
            {
                existsPF = Directory.Exists(directoryPath);
                // Stored whether or not the directory exists. fileBut_Click reads it back as the
                // dialogs' starting folder.
                ExternBlocks._configManager.SetParameter(CONST_ADDRESBOOK_GROUP_NAME, CONST_ADDRESBOOKSYNC_PARAM_DEFAULTEIPATH, directoryPath);
            }
            else
                existsPF = true;

            return existsPF;
        }

        /// <summary>
        /// Runs after the page is shown. On page 9 it starts the import or export: file imports run
        /// on worker threads, while device operations and file export are called directly on the UI
        /// thread. Page 9 stays locked until a SetGUI event reaches SetGUIs through
        /// SetGUIThreadSafe and advances to page 10.
        /// </summary>
        private void IEWizardCtrl_SelectedPageChanged(object sender, WizardPageChangedEventArgs e)
        {
            if (e.Page == csvDataPreview2.Pages[9]) // Complete pages - before it should not be need to do something more
            {
                if (_ieOperation == IEOperation.Import)
                {
                    switch (_ieDevice)
                    {
                        case IEDevice.vCard:
                            {
                                _FAddressBook.StartProgressBar();
                                FAddressBook.sFileParams fParams = new FAddressBook.sFileParams();
                                fParams.FileFormat = GetFileFormat(_ieDevice);
                                fParams.FileName = fileEdit.Text;
                                // The thread receives fParams through Start. It is not joined
                                // here, and its completion is reported only through SetGUI events.
                                Thread threadProc = new Thread(_FAddressBook.ReadAddressBookFromFileInThread);
                                threadProc.Start(fParams);
                                break;
                            }
                        case IEDevice.CSV:
                            {
                                // Rebuilds the header signature exactly as AssignFields does:
                                // texts joined by ';' with the trailing separator removed, so
                                // headers Name and Phone give "Name;Phone". HeaderTexts must hold
                                // at least one entry, because removing from an empty string
                                // throws.
                                string headerTextsFull = string.Empty;
                                ArrayList headerSelectedItems = new ArrayList();
                                foreach (string htext in importCSVEng.HeaderTexts)
                                {
                                    headerTextsFull += htext + ';';
                                }
                                headerTextsFull = headerTextsFull.Remove(headerTextsFull.Length - 1);
                                LastCSVHeader = headerTextsFull;
                                // The same variable is reused to build the assignment string.
                                headerTextsFull = string.Empty;
                                headerSelectedItems.Clear();
                                // The order of these eight adds defines the saved format and must
                                // match the switch in AssignFields.
                                headerSelectedItems.Add(firstNameCB.SelectedIndex);
                                headerSelectedItems.Add(lastNameCB.SelectedIndex);
                                headerSelectedItems.Add(companyNameCB.SelectedIndex);
                                headerSelectedItems.Add(phoneHomeCB.SelectedIndex);
                                headerSelectedItems.Add(phoneWorkCB.SelectedIndex);
                                headerSelectedItems.Add(phoneMobileCB.SelectedIndex);
                                headerSelectedItems.Add(noteCB.SelectedIndex);
                                headerSelectedItems.Add(ringToneCB.SelectedIndex);
                                foreach (int num in headerSelectedItems)
                                {
                                    headerTextsFull += num.ToString() + ',';
                                }
                                // For example, mapping only first and last name to columns 0 and 1
                                // gives "0,1,-1,-1,-1,-1,-1,-1", because an unselected combo
                                // reports -1.
                                headerTextsFull = headerTextsFull.Remove(headerTextsFull.Length - 1);
                                LastCSVAssign = headerTextsFull;
                                // Written to the application settings, so a later visit to page 8
                                // can restore the mapping.
                                CybeRa.UIBlocks.AddressBook.Properties.Settings.Default.LastCSVHeader = LastCSVHeader;
                                CybeRa.UIBlocks.AddressBook.Properties.Settings.Default.LastCSVAssign = LastCSVAssign;

                                _FAddressBook.StartProgressBar();
                                FAddressBook.sCSVFileParams fParams = new FAddressBook.sCSVFileParams();
                                fParams.FileFormat = GetFileFormat(_ieDevice);
                                fParams.FileName = fileEdit.Text;
                                // The worker receives the mapping strings, the CSV configuration
                                // and this form as WndOwner.
                                fParams.LastCSVAssign = LastCSVAssign;
                                fParams.LastCSVHeader = LastCSVHeader;
                                fParams.CSVConfig = CSVConfig;
                                fParams.WndOwner = this;
                                Thread threadProc = new Thread(_FAddressBook.ImportContactsFromCSVFileInThread);
                                threadProc.Start(fParams);
                                break;
                            }
                        // Each selected device is imported in turn, directly on the UI thread.
                        case IEDevice.Device:
                            Trace.WriteLine("*** SelectedDevices List:");
                            foreach (sDevice d in selectedDevices)
                            {
                                Trace.WriteLine(d.ToString());
                                _FAddressBook.ImportContacts(d);
                            }
                            break;
                    }
                }
                else
                {
                    switch (_ieDevice)
                    {
                        case IEDevice.vCard:
                        case IEDevice.CSV:
                            {
                                // Export writes the contacts currently selected in the address
                                // book form, not rows from the device grid.
                                List<JTAddressBookItem> selContacts = _FAddressBook.GetSelectedContactList();
                                // pathName here is the value set on page 9, possibly rewritten
                                // into the Personal folder by existsPathFile.
                                _FAddressBook.ExportPB2File(pathName, GetFileFormat(_ieDevice), selContacts);
                                // After export, a file path gives its directory, falling back to
                                // pathName when that directory is empty. A directory path is used
                                // directly. If neither exists, ExportPath keeps its earlier value.
                                bool isFile = File.Exists(pathName);
                                bool isDir = Directory.Exists(pathName);
                                if (isFile == true)
                                {
                                    ExportPath = Path.GetDirectoryName(pathName);
                                    if(ExportPath == string.Empty)
                                        ExportPath = pathName;
                                }
                                if (isDir == true)
                                    ExportPath = pathName;
                                break;
                            }
                        case IEDevice.Device:
                            {
                                foreach (sDevice d in selectedDevices)
                                {
                                    Trace.WriteLine(d.ToString());
                                    _FAddressBook.ExportContacts(d);
                                }
                                break;
                            }
                    }
                }
            }
            // Arriving on page 10 moves focus, as the changing handler also does.
            if (e.Page == csvDataPreview2.Pages[10])
            {
                SetFocusOnNext();
            }
        }

        /// <summary>
        /// Opens the dialog that fits the operation and kind, starting in the stored default path,
        /// and copies the choice into fileEdit, which raises fileEdit_EditValueChanged. Cancelling
        /// a dialog leaves fileEdit unchanged.
        /// </summary>
        private void fileBut_Click(object sender, EventArgs e)
        {
            string settedDefDirPath = ExternBlocks._configManager.GetParameter(CONST_ADDRESBOOK_GROUP_NAME, CONST_ADDRESBOOKSYNC_PARAM_DEFAULTEIPATH) as string;
            if (_ieOperation == IEOperation.Import)
            {
                switch (_ieDevice)
                {
                    case IEDevice.vCard:
                        {
                            openFileDialog1.Filter = cAddressBookUIBlock.textManager.GetText("JT_AB9003"/*"VCard files (*.vcf)|*.vcf"*/);
                            break;
                        }
                    // Any kind other than vCard, including Device, gets the CSV filter.
                    default: // IEDevice.CSV
                        {
                            openFileDialog1.Filter = cAddressBookUIBlock.textManager.GetText("JT_AB9004"/*"Comma separated Values (*.csv)|*.csv"*/);
                            break;
                        }
                }
                // Clears the designer's placeholder file name.
                openFileDialog1.FileName = string.Empty;
                openFileDialog1.InitialDirectory = settedDefDirPath;
                if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
                {
                    fileEdit.Text = openFileDialog1.FileName;
                }
            }
            else //IECWizzForm.IEOperation.Export
            {
                // CSV export picks a file to write. Any other export kind picks an output
                // directory.
                if (_ieDevice == IEDevice.CSV)
                {
                    saveFileDialog1.Filter = cAddressBookUIBlock.textManager.GetText("JT_AB9004"/*"Comma separated Values (*.csv)|*.csv);*/);
                    saveFileDialog1.InitialDirectory = settedDefDirPath;
                    if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                    {
                        fileEdit.Text = saveFileDialog1.FileName;
                    }
                }
                else //_ieDevice == IECWizzForm.IEDevice.vCard
                {
                    folderBrowserDialog1.Description = cAddressBookUIBlock.TextEng.GetText("JT_AB9005"/*"Select Output Directory"*/);
                    folderBrowserDialog1.SelectedPath = settedDefDirPath;
                    if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                    {
                        fileEdit.Text = folderBrowserDialog1.SelectedPath;
                    }
                }
            }
        }

        /// <summary>
        /// Keeps Next on page 2 in step with the text box: an empty path disables it.
        /// </summary>
        private void fileEdit_EditValueChanged(object sender, EventArgs e)
        {
            csvDataPreview2.Pages[2].AllowNext = (((TextEdit)csvDataPreview2.Pages[2].Controls["fileEdit"]).Text == string.Empty) ? false : true;
        }

        private void gridView1_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            csvDataPreview2.Pages[3].AllowNext = (gridView1.SelectedRowsCount > 0) ? true : false;
        }

        /// <summary>
        /// Recomputes whether Next is enabled on page 3 from the selected row count whenever the
        /// focused row changes.
        /// </summary>
        private void gridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            csvDataPreview2.Pages[3].AllowNext = (gridView1.SelectedRowsCount > 0) ? true : false;
        }

        /// <summary>
        /// Device, and any other value, maps to FileFormat.Default.
        /// </summary>
        private FileFormat GetFileFormat(IECWizzForm.IEDevice anIEDevice)
        {
            FileFormat result;
            switch (anIEDevice)
            {
                case (IEDevice.vCard):
                    {
                        result = FileFormat.vCard;
                        break;
                    }
                case (IEDevice.CSV):
                    {
                        result = FileFormat.CSV;
                        break;
                    }
                default:
                    {
                        result = FileFormat.Default;
                        break;
                    }
            }
            return result;
        }

        /// <summary>
        /// Handler for the static FAddressBook.SetGUI event, which may be raised off the UI thread.
        /// It copies BlockGUI into the static FAddressBook.BlockGUI and then marshals the update to
        /// the UI thread.
        /// </summary>
        private void FAddressBook_SetGUI(object sender, SetGUIEventArgs e)
        {
            FAddressBook.BlockGUI = e.BlockGUI;
            SetGUIThreadSafe(e);
        }

        /// <summary>
        /// Same as FAddressBook_SetGUI, but for the multi address book's static event.
        /// </summary>
        private void FMultiAddressBook_SetGUI(object sender, SetGUIEventArgs e)
        {
            FMultiAddressBook.BlockGUI = e.BlockGUI;
            Trace.WriteLine("FMultiAddressBook_SetGUI v IECWizzForm se nastavuje.");
            SetGUIThreadSafe(e);
        }

        /// <summary>
        /// Implements cross-thread call for event handling function - sets parameters of the visible part of the form
        /// </summary>
        /// <param name="e"> s</param>
        public void SetGUIThreadSafe(SetGUIEventArgs e)
        {
            // Invoke blocks the calling thread until SetGUIThreadSafe runs again on the UI thread,
            // where InvokeRequired is false and SetGUIs is called. Invoke needs the form's window
            // handle to exist.
            if (this.InvokeRequired)
            {
                SetGUICallback d = new SetGUICallback(SetGUIThreadSafe);
                this.Invoke(d, new object[] { e });
            }
            else
            {
                SetGUIs(e);
            }
        }

        /// <summary>
        /// Only an unblock event acts. It hides the marquee, optionally puts the worker's message
        /// into the completion page's FinishText, enables Next on the current page and advances one
        /// page, normally from page 9 to 10. An event with BlockGUI true only writes a trace.
        /// </summary>
        private void SetGUIs(SetGUIEventArgs e)
        {
            Trace.WriteLine(string.Format("*** SetGUIs - e.BlockGUI = {0}", e.BlockGUI.ToString()));
            if (e.BlockGUI == false)
            {
                marqueeProgressBarControl1.Visible = false;
                if (e.Msg.UseMsg)
                {
                    ((CompletionWizardPage)csvDataPreview2.Pages[10]).FinishText = e.Msg.MsgText;
                }
                csvDataPreview2.SelectedPage.AllowNext = true;
                csvDataPreview2.SetNextPage();
            }
        }

        /// <summary>
        /// Only traces the end of an operation and changes no state.
        /// </summary>
        private void FAddressBook_IEOperation(object sender, EventArgs e)
        {
            Trace.WriteLine("Zachycen konec operace.");
        }

        private void FMultiAddressBook_IEOperation(object sender, EventArgs e)
        {
            Trace.WriteLine("Zachycen konec operace.");
        }
        #endregion
        #region IECWizzForm Event Handlers
        /// <summary>
        /// Adjusts the buttons per page. On page 9, Cancel and Back are hidden and Next is shown,
        /// but Next stays disabled until SetGUIs enables it. On page 10, Back and Finish are hidden
        /// and Cancel is shown with the Finish caption, so the wizard is closed through the cancel
        /// button.
        /// </summary>
        private void IEWizardCtrl_CustomizeCommandButtons(object sender, CustomizeCommandButtonsEventArgs e)
        {
            if (e.Page == csvDataPreview2.Pages[9])
            {
                //vypnuti a zapnuti standartnich tlacitek pro Import
                e.CancelButton.Visible = false;
                e.PrevButton.Visible = false;
                e.NextButton.Visible = true;
            }
            if (e.Page == csvDataPreview2.Pages[10])
            {
                //vypnuti a zapnuti standartnich tlacitek na posledni strance
                e.CancelButton.Visible = true;
                e.PrevButton.Visible = false;
                e.FinishButton.Visible = false;
                // This replaces CancelText until InitFormTexts runs again. It is also why
                // GetNextButton, searching by FinishText, can find the cancel button.
                csvDataPreview2.CancelText = cAddressBookUIBlock.textManager.GetText("JT_AB0610"/*"Finish"*/);
            }
        }
        #endregion

        #region CSV Import Wizz Event Handlers

        /// <summary>
        /// When the user changes the delimiter, CSVConfig is updated, rebound to the preview, and
        /// two rows are redrawn.
        /// </summary>
        private void delimiterRG_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectDelimiter();
            ((CSVFilePreview)csvDataPreview2.Pages[5].Controls["csvDataFilePreview1"]).CSVConfig = CSVConfig;
            ((CSVFilePreview)csvDataPreview2.Pages[5].Controls["csvDataFilePreview1"]).DisplayPreview(2);
        }
        private void encloserRG_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectEncloser();
            ((CSVFilePreview)csvDataPreview2.Pages[6].Controls["csvDataFilePreview2"]).CSVConfig = CSVConfig;
            ((CSVFilePreview)csvDataPreview2.Pages[6].Controls["csvDataFilePreview2"]).DisplayPreview(2);
        }
        private void headerRG_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectHeader();
            ((CSVFilePreview)csvDataPreview2.Pages[7].Controls["csvDataFilePreview3"]).CSVConfig = CSVConfig;
            ((CSVFilePreview)csvDataPreview2.Pages[7].Controls["csvDataFilePreview3"]).DisplayPreview(2);
        }

        /// <summary>
        /// Maps the radio index to a delimiter type: 0 comma, 1 semicolon, 2 tab, 3 special using
        /// DelimCharBox's text. The text box is enabled and editable only for special. Any other
        /// index, such as -1, leaves the delimiter to be determined and does not touch the box.
        /// </summary>
        private void SelectDelimiter()
        {
            switch (delimiterRG.SelectedIndex)
            {
                case 0:
                    {
                        CSVConfig.Delimiter = SolriTor.File.CSVDelimiterType.CSVComma;
                        DelimCharBox.Enabled = false;
                        DelimCharBox.Properties.ReadOnly = true;
                        break;
                    }
                case 1:
                    {
                        CSVConfig.Delimiter = SolriTor.File.CSVDelimiterType.CSVSemicolon;
                        DelimCharBox.Enabled = false;
                        DelimCharBox.Properties.ReadOnly = true;
                        break;
                    }
                case 2:
                    {
                        CSVConfig.Delimiter = SolriTor.File.CSVDelimiterType.CSVTab;
                        DelimCharBox.Enabled = false;
                        DelimCharBox.Properties.ReadOnly = true;
                        break;
                    }
                case 3:
                    {
                        CSVConfig.Delimiter = SolriTor.File.CSVDelimiterType.CSVSpecial;
                        CSVConfig.SpecialDelimiter = DelimCharBox.Text;
                        DelimCharBox.Enabled = true;
                        DelimCharBox.Properties.ReadOnly = false;
                        break;
                    }
                default:
                    {
                        CSVConfig.Delimiter = SolriTor.File.CSVDelimiterType.CSVToBeDetermined;
                        break;
                    }
            }
        }
        /// <summary>
        /// Only a non-empty text becomes the special delimiter, so clearing the box keeps the
        /// previous one. The preview is redrawn with the new character.
        /// </summary>
        private void DelimCharBox_EditValueChanged(object sender, EventArgs e)
        {
            string CustomDelimiter = DelimCharBox.Text;
            if (CustomDelimiter != string.Empty)
            {
                CSVConfig.SpecialDelimiter = CustomDelimiter;
                ((CSVFilePreview)csvDataPreview2.Pages[5].Controls["csvDataFilePreview1"]).DisplayPreview(2);
            }
        }

        /// <summary>
        /// Inverse of SelectDelimiter: shows CSVConfig.Delimiter in the radio group and copies a
        /// special delimiter into DelimCharBox. A delimiter still to be determined leaves the
        /// current selection.
        /// </summary>
        private void SetDelimiter()
        {
            switch (CSVConfig.Delimiter)
            {
                case SolriTor.File.CSVDelimiterType.CSVComma:
                    {
                        delimiterRG.SelectedIndex = 0;
                        break;
                    }
                case SolriTor.File.CSVDelimiterType.CSVSemicolon:
                    {
                        delimiterRG.SelectedIndex = 1;
                        break;
                    }
                case SolriTor.File.CSVDelimiterType.CSVTab:
                    {
                        delimiterRG.SelectedIndex = 2;
                        break;
                    }
                case SolriTor.File.CSVDelimiterType.CSVSpecial:
                    {
                        delimiterRG.SelectedIndex = 3;
                        DelimCharBox.Text = CSVConfig.SpecialDelimiter;
                        break;
                    }
                case SolriTor.File.CSVDelimiterType.CSVToBeDetermined:
                    {
                        break;
                    }
            }
            delimiterRG.Refresh();
        }
        /// <summary>
        /// This maps the encloser in CSVConfig to a radio index. No encloser selects 0 and double
        /// quote selects 1. Single quote, or one still to be determined, leaves the selection
        /// unchanged.
        /// </summary>
        private void SetEncloser()
        {
            switch (CSVConfig.Encloser)
            {
                case SolriTor.File.CSVEncloseType.CSVDoubleQuote:
                    {
                        encloserRG.SelectedIndex = 1;
                        break;
                    }
                case SolriTor.File.CSVEncloseType.CSVSingleQuote:
                    {
                        break;
                    }
                case SolriTor.File.CSVEncloseType.CSVNoEncloser:
                    {
                        encloserRG.SelectedIndex = 0;
                        break;
                    }
                case SolriTor.File.CSVEncloseType.CSVToBeDetermined:
                    {
                        break;
                    }
            }
            encloserRG.Refresh();
        }
        /// <summary>
        /// FirstLineHeader true selects index 0 (Yes), and false selects index 1 (No).
        /// </summary>
        private void SetHeader()
        {
            headerRG.SelectedIndex = CSVConfig.FirstLineHeader ? 0 : 1;
        }

        /// <summary>
        /// Index 0 gives no encloser and 1 gives a double quote. Any other index, such as -1
        /// with nothing selected, leaves the encloser to be determined.
        /// </summary>
        private void SelectEncloser()
        {
            switch (encloserRG.SelectedIndex)
            {
                case 0:
                    {
                        CSVConfig.Encloser = SolriTor.File.CSVEncloseType.CSVNoEncloser;
                        break;
                    }
                case 1:
                    {
                        CSVConfig.Encloser = SolriTor.File.CSVEncloseType.CSVDoubleQuote;
                        break;
                    }
                default:
                    {
                        CSVConfig.Encloser = SolriTor.File.CSVEncloseType.CSVToBeDetermined;
                        break;
                    }
            }
        }
        /// <summary>
        /// Index 0 means the first line is a header. Index 1, or no selection (-1), means it is
        /// data.
        /// </summary>
        private void SelectHeader()
        {
            CSVConfig.FirstLineHeader = (headerRG.SelectedIndex == 0) ? true : false;
        }
        /// <summary>
        /// Fills the eight mapping combos with the current CSV headers, so each combo index equals
        /// a column index. If the saved header signature equals the current one, it parses the
        /// saved index list and reselects each combo. With different headers the combos are left
        /// unselected.
        /// </summary>
        private void AssignFields()
        {
            // Reloaded from the application settings each time page 8 is entered, overwriting the
            // in-memory values.
            LastCSVHeader = CybeRa.UIBlocks.AddressBook.Properties.Settings.Default.LastCSVHeader;
            LastCSVAssign = CybeRa.UIBlocks.AddressBook.Properties.Settings.Default.LastCSVAssign;

            string[] headers = importCSVEng.HeaderTexts;
            ((ComboBoxEdit)csvDataPreview2.Pages[8].Controls["firstNameCB"]).Properties.Items.Clear();
            ((ComboBoxEdit)csvDataPreview2.Pages[8].Controls["lastNameCB"]).Properties.Items.Clear();
            ((ComboBoxEdit)csvDataPreview2.Pages[8].Controls["companyNameCB"]).Properties.Items.Clear();
            ((ComboBoxEdit)csvDataPreview2.Pages[8].Controls["phoneHomeCB"]).Properties.Items.Clear();
            ((ComboBoxEdit)csvDataPreview2.Pages[8].Controls["phoneWorkCB"]).Properties.Items.Clear();
            ((ComboBoxEdit)csvDataPreview2.Pages[8].Controls["phoneMobileCB"]).Properties.Items.Clear();
            ((ComboBoxEdit)csvDataPreview2.Pages[8].Controls["noteCB"]).Properties.Items.Clear();
            ((ComboBoxEdit)csvDataPreview2.Pages[8].Controls["ringToneCB"]).Properties.Items.Clear();
            // Items are added in HeaderTexts order, so item i is column i in every combo.
            foreach (string htext in importCSVEng.HeaderTexts)
            {
                ((ComboBoxEdit)csvDataPreview2.Pages[8].Controls["firstNameCB"]).Properties.Items.Add(htext);
                ((ComboBoxEdit)csvDataPreview2.Pages[8].Controls["lastNameCB"]).Properties.Items.Add(htext);
                ((ComboBoxEdit)csvDataPreview2.Pages[8].Controls["companyNameCB"]).Properties.Items.Add(htext);
                ((ComboBoxEdit)csvDataPreview2.Pages[8].Controls["phoneHomeCB"]).Properties.Items.Add(htext);
                ((ComboBoxEdit)csvDataPreview2.Pages[8].Controls["phoneWorkCB"]).Properties.Items.Add(htext);
                ((ComboBoxEdit)csvDataPreview2.Pages[8].Controls["phoneMobileCB"]).Properties.Items.Add(htext);
                ((ComboBoxEdit)csvDataPreview2.Pages[8].Controls["noteCB"]).Properties.Items.Add(htext);
                ((ComboBoxEdit)csvDataPreview2.Pages[8].Controls["ringToneCB"]).Properties.Items.Add(htext);
            }
            ((ComboBoxEdit)csvDataPreview2.Pages[8].Controls["firstNameCB"]).Refresh();
            string headerTextsFull = string.Empty;
            ArrayList headerSelectedItems = new ArrayList();
            foreach (string htext in headers)
            {
                headerTextsFull += htext + ';';
            }
            // Same signature format as the one built on page 9. An empty header list makes Remove
            // throw here.
            headerTextsFull = headerTextsFull.Remove(headerTextsFull.Length - 1);
            // An exact, case-sensitive match of the whole header line is required.
            if (_LastCSVHeader == headerTextsFull)
            {
                string tempText = _LastCSVAssign;
                headerSelectedItems = new ArrayList();
                int index;
                // Splits on commas by hand. For "0,1,-1" it takes 0 and leaves "1,-1", takes 1 and
                // leaves "-1", then finds no comma, takes -1 and stops because index is -1.
                // int.Parse throws on any piece that is not a number, such as an empty string.
                do
                {
                    index = tempText.IndexOf(',');
                    string intString = (index > -1) ? tempText.Substring(0, index) : tempText;
                    // With no comma left, Substring(index + 1) is Substring(0), which keeps the
                    // text unchanged. The loop then ends on the index test instead.
                    if (tempText.Length > 0)
                        tempText = tempText.Substring(index + 1);
                    headerSelectedItems.Add(int.Parse(intString));
                }
                while (tempText.Length > 0 && index > -1);

                // Position i maps to the fixed field order used when saving. Entries past the
                // eighth are ignored.
                for (int i = 0; i < headerSelectedItems.Count; i++)
                {
                    switch (i)
                    {
                        case 0: ((ComboBoxEdit)csvDataPreview2.Pages[8].Controls["firstNameCB"]).SelectedIndex = (int)headerSelectedItems[i];
                            break;
                        case 1: ((ComboBoxEdit)csvDataPreview2.Pages[8].Controls["lastNameCB"]).SelectedIndex = (int)headerSelectedItems[i];
                            break;
                        case 2: ((ComboBoxEdit)csvDataPreview2.Pages[8].Controls["companyNameCB"]).SelectedIndex = (int)headerSelectedItems[i];
                            break;
                        case 3: ((ComboBoxEdit)csvDataPreview2.Pages[8].Controls["phoneHomeCB"]).SelectedIndex = (int)headerSelectedItems[i];
                            break;
                        case 4: ((ComboBoxEdit)csvDataPreview2.Pages[8].Controls["phoneWorkCB"]).SelectedIndex = (int)headerSelectedItems[i];
                            break;
                        case 5: ((ComboBoxEdit)csvDataPreview2.Pages[8].Controls["phoneMobileCB"]).SelectedIndex = (int)headerSelectedItems[i];
                            break;
                        case 6: ((ComboBoxEdit)csvDataPreview2.Pages[8].Controls["noteCB"]).SelectedIndex = (int)headerSelectedItems[i];
                            break;
                        case 7: ((ComboBoxEdit)csvDataPreview2.Pages[8].Controls["ringToneCB"]).SelectedIndex = (int)headerSelectedItems[i];
                            break;
                        default:
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// When Next is clicked on pages 5 to 7, CSVConfig is taken back from that page's preview
        /// control, so later pages and the import use the preview's configuration object.
        /// </summary>
        private void csvDataPreview2_NextClick(object sender, WizardCommandButtonClickEventArgs e)
        {
            if (e.Page == csvDataPreview2.Pages[5])
                CSVConfig = ((CSVFilePreview)csvDataPreview2.Pages[5].Controls["csvDataFilePreview1"]).CSVConfig;
            if (e.Page == csvDataPreview2.Pages[6])
                CSVConfig = ((CSVFilePreview)csvDataPreview2.Pages[6].Controls["csvDataFilePreview2"]).CSVConfig;
            if (e.Page == csvDataPreview2.Pages[7])
                CSVConfig = ((CSVFilePreview)csvDataPreview2.Pages[7].Controls["csvDataFilePreview3"]).CSVConfig;
        }

        /// <summary>
        /// Removes the handlers added in the constructor. Delegates compare equal by target and
        /// method, so the new instances remove the originals. If the open-folder flag is set,
        /// Explorer is started with ExportPath, which stays empty unless an export set it.
        /// </summary>
        private void IECWizzForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            cAddressBookUIBlock.textManager.OnChanged -= new System.EventHandler(OnLanguageChanged);
            FAddressBook.SetGUI -= new SetGUIHandler(FAddressBook_SetGUI);
            FAddressBook.IEOperation -= new IEOperationHandler(FAddressBook_IEOperation);
            FMultiAddressBook.SetGUI -= new SetGUIHandler(FMultiAddressBook_SetGUI);
            FMultiAddressBook.IEOperation -= new IEOperationHandler(FMultiAddressBook_IEOperation);
            if (_openExportDir == true)
                Process.Start("explorer",ExportPath);
        }

        #endregion
        #endregion

        #region Private and protected methods
        /// <summary>
        /// Keeps the flag in step with the check box whenever it changes.
        /// </summary>
        private void OpenExpDirChEdit_CheckedChanged(object sender, EventArgs e)
        {
            _openExportDir = OpenExpDirChEdit.Checked;
        }

        #region CSV Import private and protected methods
        protected bool CSVImportWizPage1()
        {
            bool result = false;
            return result;
        }
        #endregion //CSV Import private and protected methods
        #endregion
    }
}
