/*
 * Settings dialog that edits the DevSyncParameters object assigned through Dsp, which must be set
 * before the form loads. On load it fills labels and lists through InitFormTexts and copies the
 * folder name, auto-sync flag and change limit from _dsp. It then looks up a phone-book interface
 * for the default e-mail client and, if that interface initializes, activates the stored folder
 * and shows its name. The folder button and the load step write folder fields to _dsp directly,
 * while the OK button writes period, auto-sync, change limit and conflict priority. A language
 * change rebuilds all texts and lists while the form is open.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CybeRa.UIBlocks;
using System.Diagnostics;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using LangSupport;
using SOLRITOR.AddressBooks;

namespace CybeRa.UIBlocks.AddressBookSync
{
    public partial class SettingsForm : XtraForm
    {
        /// <summary>
        /// Read on load and changed in place by the load step, the folder button and OK, so the
        /// caller sees the edits through the same object.
        /// </summary>
        private DevSyncParameters _dsp;
        public DevSyncParameters Dsp
        {
            get { return _dsp; }
            set { _dsp = value; }
        }
        iDevice _device;
        public iDevice Device
        {
            get { return _device; }
            set { _device = value; }
        }

        /// <summary>
        /// List-box entry that pairs display text with a period value; ToString returns Text, so
        /// the list box shows the text while value (seconds, per the "2 hour" note on 7200) is kept
        /// for OK.
        /// </summary>
        private class periodData
        {
            public int value;
            public string Text = string.Empty;

            public periodData() 
            { 
                Text = string.Empty;
                value = 0;
            }


            public periodData(string aText, int aValue)
            {
                Text = aText;
                value = aValue;
            }

            public override string ToString()
            {
                return Text;
            }
        }; //EOC

        /// <summary>
        /// Combo entry that pairs display text with a SyncPriority, defaulting to AskUser; ToString
        /// supplies the shown text.
        /// </summary>
        private class conflictPriority
        {
            public string Text = string.Empty;
            public SyncPriority priority = SyncPriority.AskUser;

            public conflictPriority()
            {
                Text = string.Empty;
                priority = SyncPriority.AskUser;
            }
                        

            public conflictPriority(string aText, SyncPriority aValue)
            {
                Text = aText;
                priority = aValue;
            }

            public override string ToString()
            {
                return Text;
            }
        }

        string EMailClient;
        /// <summary>
        /// Null when the client name has no wrapper or when lookup threw.
        /// </summary>
        iPhoneBookInterface aPhoneBook_Outlook;
        /// <summary>
        /// Becomes true only after Initialize returns 0, and it gates every interface call in
        /// getTextForValue.
        /// </summary>
        bool pbiInit;

        public SettingsForm()
        {
            aPhoneBook_Outlook = null;
            pbiInit = false;
            InitializeComponent();
            // The handler is added to a shared text manager while the form is open, and
            // InitFormTexts rebuilds the lists from _dsp.
            cAddressBookSyncUIBlock.textManager.OnChanged += new EventHandler(OnLanguageChanged);
            this.FormClosed += delegate { cAddressBookSyncUIBlock.textManager.OnChanged -= new EventHandler(OnLanguageChanged); };
        }

        private void SettingsForm_Load(object sender, EventArgs e)
        {
            // Removing before adding leaves exactly one subscription, since delegate removal
            // matches on target and method, so a second add cannot double the rebuilds.
            cAddressBookSyncUIBlock.textManager.OnChanged -= new EventHandler(OnLanguageChanged);
            cAddressBookSyncUIBlock.textManager.OnChanged += new EventHandler(OnLanguageChanged);
            InitFormTexts();

            // These values show at once; the folder text is replaced below if the interface
            // initializes.
            folderNameText.Text = _dsp.FolderName;
            useAutoSyncCh.EditValue = _dsp.AutoSync;
            changesLimitSEdit.Value = _dsp.ChangesLimit;

            // Any exception from client detection or wrapper creation is traced and leaves the
            // interface null, so the form still opens without folder lookup.
            try
            {
                EMailClient = AddressBookSyncEng.GetDefaultEMailClient();
                aPhoneBook_Outlook = GetPBInterface(EMailClient);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(string.Format("Exception in SettingsForm_Load = {0}", ex.Message));
                aPhoneBook_Outlook = null;
            }

            if (aPhoneBook_Outlook != null)
            {
                // Only a zero result counts as success.
                if (0 == aPhoneBook_Outlook.Initialize())
                {
                    pbiInit = true;
                    string ft = string.Empty;
                    // Activates the stored FolderID and takes the active folder's name, then the
                    // ID the interface reports as active replaces the stored one.
                    this.getTextForValue(_device, _dsp.FolderID, out ft);
                    _dsp.FolderName = ft;
                    _dsp.FolderID = aPhoneBook_Outlook.GetActiveFolderId();
                    folderNameText.Text = _dsp.FolderName;
                }
            }
        }
   
        /// <summary>
        /// Runs on load and on each language change; rebuilds both lists in the current language
        /// and reselects the entries matching _dsp.
        /// </summary>
        private void InitFormTexts()
        {
            folderLbl.Text = cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0312");
            usePeriodLbl.Text = cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0301");
            periodTimeLbl.Text = cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0302");
            FolderBut.Text = cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0311");
            CancelBut.Text = cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0314");
            OkBut.Text = cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0313");
            Text = cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0315");
            conflictSyncPriorityLbl.Text = cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0316");
            changesLimitLbl1.Text = cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0320");
            changesLimitLbl2.Text = cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0321");

            // Clearing first keeps a language change from appending six more entries to the
            // existing ones.
            timePeriodLB.Items.Clear();
            periodData pdata = new periodData(cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0303"), 300);
            timePeriodLB.Items.Add(pdata);
            pdata = new periodData(cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0304"), 600);
            timePeriodLB.Items.Add(pdata);
            pdata = new periodData(cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0305"), 900);
            timePeriodLB.Items.Add(pdata);
            pdata = new periodData(cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0306"), 1800);
            timePeriodLB.Items.Add(pdata);
            pdata = new periodData(cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0307"), 3600);
            timePeriodLB.Items.Add(pdata);
            pdata = new periodData(cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0308"), 7200); // 2 hour
            timePeriodLB.Items.Add(pdata);
            timePeriodLB.Update();

            // Matching is on the numeric value; a PeriodLength outside 300, 600, 900, 1800, 3600,
            // 7200 leaves nothing selected, and OK then keeps the old PeriodLength.
            foreach (periodData pd in timePeriodLB.Items)
            {
                if (pd.value == _dsp.PeriodLength)
                {
                    timePeriodLB.SelectedItem = pd;
                    break;
                }
            }


            /// init conflictPriority combobox
            
            conflictSyncPriorityCBE.Properties.Items.Clear();
            {
                // Entries go in the order Computer, Phone, AskUser; if _dsp.ConflictPriority
                // matches none, the combo stays unselected.
                conflictPriority pdata1 = new conflictPriority(cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0317"), SyncPriority.Computer);
                conflictSyncPriorityCBE.Properties.Items.Add(pdata1);
                pdata1 = new conflictPriority(cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0318"), SyncPriority.Phone);
                conflictSyncPriorityCBE.Properties.Items.Add(pdata1);
                pdata1 = new conflictPriority(cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0319"), SyncPriority.AskUser);
                conflictSyncPriorityCBE.Properties.Items.Add(pdata1);
                conflictSyncPriorityCBE.Update();

                foreach (conflictPriority pd in conflictSyncPriorityCBE.Properties.Items)
                {
                    if (pd.priority == _dsp.ConflictPriority)
                    {
                        conflictSyncPriorityCBE.SelectedItem = pd;
                        break;
                    }
                }
            }
        }

        private void OnLanguageChanged(object sender, EventArgs e)
        {
            InitFormTexts();
        }

        private void FolderBut_Click(object sender, EventArgs e)
        {
            string szText = string.Empty;
            // The default client is read again on each click, so a change since load is picked up
            // here.
            EMailClient = AddressBookSyncEng.GetDefaultEMailClient();

            if (JTPhoneBookSyncProvider.JTPhoneBookOutlookDataStore.IsEMailClientSupported(EMailClient))
            {
                // The selector starts from the current FolderID, and its result is stored straight
                // into _dsp before OK is pressed.
                _dsp.FolderID =  JTPhoneBookSyncProvider.JTPhoneBookOutlookDataStore.SelectFolder(Dsp.FolderID);
                // Yields an empty name when the interface never initialized on load.
                getTextForValue(_device, _dsp.FolderID, out szText);
                _dsp.FolderName = szText;
                folderNameText.Text = szText;
            }
            else
            {
                // The "Undefined" client name gets its own warning text; both texts are format
                // strings filled with the client name and a second text.
                if (EMailClient == "Undefined")
                {
                    MessageBox.Show(this, String.Format(cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS9020"),
                        EMailClient, cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS9017")),
                        cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS9000"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    MessageBox.Show(this, String.Format(cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS9016"),
                        EMailClient, cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS9017")),
                        cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS9000"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// OK carries DialogResult.OK, so this handler writes back before the dialog closes; Cancel
        /// skips it, but folder changes already made to _dsp remain.
        /// </summary>
        private void OkBut_Click(object sender, EventArgs e)
        {
            periodData pdata = timePeriodLB.SelectedItem as periodData;
            if (pdata != null)
                _dsp.PeriodLength = (int)pdata.value;

            _dsp.AutoSync = this.useAutoSyncCh.Checked;

            // The spin editor is capped at 1000 by its designer settings, and the decimal is cast
            // to int.
            _dsp.ChangesLimit = (int)changesLimitSEdit.Value;

            conflictPriority cdata = conflictSyncPriorityCBE.SelectedItem as conflictPriority;
            _dsp.ConflictPriority = cdata.priority;
        }

        /// <summary>
        /// Activates the folder with the given ID and returns its name.
        /// </summary>
        /// <param name="_device">In : a iDevice object</param>
        /// <param name="_ID">In : a folder id string</param>
        /// <param name="_text">Out : the name of the active folder</param>
        /// <returns>true when the folder could be activated</returns>
        private bool getTextForValue(iDevice _device, string _ID, out string _text)
        {
            _text = string.Empty;
            bool bReturn = false;
            
            string szID = _ID;

            // Without a successful Initialize it returns false and empty text without touching the
            // interface.
            if (pbiInit)
            {
                bReturn = aPhoneBook_Outlook.SetActiveFolder(szID);
                _text = aPhoneBook_Outlook.GetActiveFolderName();
            }
            return bReturn;
        }

        /// <summary>
        /// Maps the client name to a wrapper: Outlook Express and Windows Mail share one, and any
        /// other name returns null, which the load step treats as no interface.
        /// </summary>
        private iPhoneBookInterface GetPBInterface(string anEMailClient)
        {
            Trace.WriteLine("anEMailClient is " + anEMailClient);
            iPhoneBookInterface aPhoneBook = null;

            switch (anEMailClient)
            {
                case "Microsoft Outlook":
                    aPhoneBook = new SOLRITOR.AddressBooks.MSOutlook.cRedemptionWrapper();
                    break;
                case "Outlook Express":
                case "Windows Mail":
                    aPhoneBook = new SOLRITOR.AddressBooks.OutlookExpress.cNKTWABWrapper();
                    break;
                case "Windows Live Mail":
                    aPhoneBook = new SOLRITOR.AddressBooks.VistaContacts.cVistaContactsWrapper();
                    break;
                default:
                    break;
            }
            return aPhoneBook;
        }

        private void useAutoSyncCh_CheckedChanged(object sender, EventArgs e)
        {
            // Only traces the current folder fields; the checkbox value is read on OK.
            Trace.WriteLine(string.Format("_dsp.FolderName = {0}, _dsp.FolderID = {1}", _dsp.FolderName, _dsp.FolderID));
        }
    }
}
