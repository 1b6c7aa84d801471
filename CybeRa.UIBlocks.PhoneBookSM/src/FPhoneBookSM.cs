namespace CybeRa.UIBlocks.PhoneBookSM {
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraBars;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid;
    using DevExpress.XtraEditors.Repository;
    using CybeRa.UIBlocks.TextManager;
    using SOLRITOR.Communication;
    using SOLRITOR.Communication.OBEX;
    using CybeRa.UIBlocks.Interfaces;
    using CybeRa.UIBlocks.Interfaces.Configuration;
    using SOLRITOR.AddressBooks;
    using CybeRa.UIBlocks.AddressBook;
    using CybeRa.UIBlocks.Interfaces.DeviceManager;

    /// <summary>
    /// Class represents users interface form. This form displays sim card phone book
    /// using specific object from <see cref="T:CybeRa.UIBlocks.PhoneBookSM.cPhoneBookSM"/> class
    /// which is launched in the <see cref="T:CybeRa.UIBlocks.PhoneBookSM.cPhoneBookSM"/> class.
    /// As init parameters are used all external blocks from <see cref="T:CybeRa.UIBlocks.IFs" />.
    /// </summary>
    public partial class FPhoneBookSM : cCybeRaUserControl {        
        #region Constants
        /// <summary>
        /// These are the configuration group and key that hold the full-name order used when
        /// copying to the address book.
        /// </summary>
        private const string CONST_ADDRESBOOK_GROUP_NAME = "ADDRESSBOOK";
        private const string CONST_ADDRESBOOK_PARAM_FULLNAMEORDER = "FULLNAMEORDER";
        #endregion

        #region Delegates
        private delegate void dNoParam();
        private delegate void dOneBoolParam(bool _value);
        private delegate void dOneParam(string _string);
        #endregion

        #region Variables
        private cPhoneBookSM phoneBookSM;
        private iTextManager textManager;
        private iAddressBookInterface addressBook;
        private iCallManager callManager;
        private iDeviceManagerInterface deviceManager;
        private iDevice device;
        private iConfigurationAPP configManager;
        private IFs ExternBlocks;
        private Cursor cur;
        private bool activeForm = true;
        #endregion

        #region Initialization
        /// <summary>
        /// Initializes a new instance of the <see cref="FPhoneBookSM"/> class.
        /// </summary>
        /// <param name="_phoneBookSM">Instance of the <see cref="cPhoneBookSM"/> class
        /// which contains reference to countact list.</param>
        /// <param name="_Blocks">Reference to all external blocks <see cref="IFs"/>.</param>
        public FPhoneBookSM(cPhoneBookSM _phoneBookSM, IFs _Blocks) {
            InitializeComponent();
            phoneBookSM = _phoneBookSM;
            this.textManager = _Blocks._textManager;
            this.addressBook = _Blocks._dbAddressBook;
            this.deviceManager = _Blocks._deviceManager;
            this.callManager = _Blocks._callManager;
            this.device = _Blocks._device;
            this.configManager = _Blocks._configManager;
            this.ExternBlocks = _Blocks;

            //// Event for error after read from SIM acitivated
            phoneBookSM.EventInfoError += new EventHandlerInfoError(phoneBookSM_EventHandlerSimError);
            //// Event nice read from SIM is over
            phoneBookSM.EventDataCorrect += new EventHandler(phoneBookSM_EventDataCorrect);
            // Line-state changes arrive from the device, and the handler re-reads the status and
            // rebuilds the form state, so loading follows the line going online or offline.
            device.DeviceLineStateChanged += new dDeviceLineStateChanged(deviceManager_DeviceLineStateChanged);

           
            textManager.OnChanged += new EventHandler(textManager_OnChanged);
            this.ComponentTexts();
            // The device status must be pushed before any RefreshForm call, because FormSimStatus
            // decides from it whether the SIM can be read.
            phoneBookSM.SetDeviceStatus(this.device.LineState.ToString());
       }
        #endregion
        #region Private functions

        /// <summary>
        /// This runs again on every language change through textManager.OnChanged.
        /// </summary>
        private void ComponentTexts()
        {
            this.Text = textManager.GetText("JT_SPB_SM_fmTitle");
            this.gridCol_luid.Caption = textManager.GetText("JT_SPB_Position");
            this.gridCol_phoneNumber.Caption = textManager.GetText("JT_SPB_PhoneNumber");
            this.gridCol_formattedName.Caption = textManager.GetText("JT_SPB_Name");
            this.rbPG_SIM.Text = textManager.GetText("JT_SPB_Others");
            this.rbPG_Record.Text = textManager.GetText("JT_SPB_Record");
            this.bt_New.Caption = textManager.GetText("JT_SPB_btNew");
            this.bt_Edit.Caption = textManager.GetText("JT_SPB_btEdit");
            this.bt_Delete.Caption = textManager.GetText("JT_SPB_btDelete");
            this.bt_Load.Caption = textManager.GetText("JT_SPB_btLoad");
            this.bt_Dial.Caption = textManager.GetText("JT_SPB_btDial");
            this.DialStripMenuItem.Text = textManager.GetText("JT_SPB_btDial");
            this.addStripMenuItem.Text = textManager.GetText("JT_SPB_cmAddToAB");
            this.newStripMenuItem.Text = textManager.GetText("JT_SPB_btNew");
            this.editStripMenuItem.Text = textManager.GetText("JT_SPB_btEdit");
            this.deleteStripMenuItem.Text = textManager.GetText("JT_SPB_btDelete");
            this.ViewPageGroup.Text = textManager.GetText("JT_AB0146");
            this.ContactButItem.Caption = textManager.GetText("JT_AB0147");
            this.SyncButItem.Caption = textManager.GetText("JT_AB0148");
            this.SIMButItem.Caption = textManager.GetText("JT_AB0149");
            this.FDNButItem.Caption = textManager.GetText("JT_AB0150");
        }

        // If is read by SM error displayed.
        private bool IfDataLoaded() {
            if (!phoneBookSM.DataLoaded) {
                string _information = textManager.GetText("JT_SPB_Message02");
                MessageBox.Show(_information);
                return false;
            }
            return true;
        }

        // Buttons disable/enabled.
        private void SetButtons(bool _tf) {
            // Load-complete and error events can be raised off the UI thread, so control updates
            // are marshalled with Invoke before any button is touched.
            if (InvokeRequired) {
                this.Invoke(new dOneBoolParam(SetButtons), new object[] { _tf });
            } else {
                this.bt_Load.Enabled = _tf;
                this.bt_New.Enabled = _tf;
                this.bt_Edit.Enabled = _tf;
                this.bt_Delete.Enabled = _tf;
                this.bt_Dial.Enabled = _tf;
            }
        }

        // Read from SIM do its run.
        private void LoadingSIM() {
            if (InvokeRequired) {
                this.Invoke(new dNoParam(LoadingSIM));
                return;
            }
            // Loading starts only when FormSimStatus reports ONLINE. In every other state the
            // buttons are simply left disabled.
            if (phoneBookSM.FormSimStatus(activeForm) == eFormSimStatus.ONLINE) {
                SetButtons(false);

                // ProgressBar set to beginning.
                reposPrgBar.Stopped = false;
                // Mouse set to clepsydra.
                cur = Cursor;   // Last.	
                this.Cursor = Cursors.WaitCursor;

                // DataCorrect is reset and the grid is unbound before the fill starts, so the
                // stale table is not shown while rows are refilled. EventDataCorrect2 binds it
                // again.
                this.phoneBookSM.DataCorrect = false;
                gridControl.DataSource = null;
                // This returns before the data is read, and the result comes back through
                // EventDataCorrect or EventInfoError.
                phoneBookSM.StartFillData();
            } else {
                SetButtons(false);
            }
        }

        // Read from SIM is correct.
        private void EventDataCorrect2() {
            if (InvokeRequired) {
                this.Invoke(new dNoParam(EventDataCorrect2));
            } else {
                // Data load to table.
                gridControl.DataSource = phoneBookSM.PhoneBookSM;
                // ProgressBar set to end.
                reposPrgBar.Stopped = true;
                // Mouse set to backward cursor.
                this.Cursor = cur;
                SetButtons(true);
            }
        }

        public void RefreshForm() {
            // All buttons are disabled first and re-enabled only in the ONLINE case, so every
            // other status leaves them off.
            SetButtons(false);
            switch (phoneBookSM.FormSimStatus(activeForm))
            {
                case eFormSimStatus.ONLINE:
                    SetButtons(true);
                    // A phone book that is already loaded is not read again when the form is shown
                    // once more.
                    if (!phoneBookSM.DataLoaded)
                    {
                        LoadingSIM();
                    }
                    break;
                // A locked SIM shows the lock message, which is built from two texts joined
                // together, and then empties the table.
                case eFormSimStatus.ONLINE_LOCK_ACT:
                    EventHandlerSimError2(textManager.GetText("JT_SPB_Error12") + textManager.GetText("JT_SPB_FD_fmTitle"));
                    ClearPhoneBookSMTable();
                    break;
                case eFormSimStatus.ONLINE_NOACT:
                default:
                    ClearPhoneBookSMTable();
                    break;
            }
        }

        /// <summary>
        /// Clearing the table is marshalled to the UI thread because RefreshForm can run from a
        /// device event.
        /// </summary>
        private void ClearPhoneBookSMTable()
        {
            if (InvokeRequired)
            {
                this.Invoke(new dNoParam(ClearPhoneBookSMTable));
            }
            else
            {
                phoneBookSM.ClearTable();
            }
        }

        // Error after load form SIM.
        private void EventHandlerSimError2(string _string) {
            if (InvokeRequired) {
                this.Invoke(new dOneParam(EventHandlerSimError2), new object[] { _string });
            } else {
                // The error path clears the table and leaves the buttons disabled until the next
                // successful load.
                phoneBookSM.ClearTable();
                SetButtons(false);
                reposPrgBar.Stopped = true;
                Cursor = cur;
                MessageBox.Show(_string);
            }
        }

        private void LockMessage()
        {
            EventHandlerSimError2(textManager.GetText("JT_SPB_Error12") + textManager.GetText("JT_SPB_FD_fmTitle"));
        }

        // From properties values store to struct.
        private sPhoneBookSM NaplnStruct(char _typ) {
            sPhoneBookSM vlastni;

            vlastni = new sPhoneBookSM();

            // 'E' copies the row from the grid, 'I' prepares a new entry at the next free
            // position, and any other code gives empty fields.
            switch (_typ) {
                case 'E':       // From table store to struct.
                    // Only the first selected row is used. Callers check FocusedValue for null
                    // before calling with 'E', so at least one row is expected.
                    int[] fokusRow = gridView.GetSelectedRows();

                    vlastni.luid = gridView.GetDataRow(fokusRow[0])["luid"].ToString();
                    vlastni.phoneNumber = gridView.GetDataRow(fokusRow[0])["phoneNumber"].ToString();
                    vlastni.formattedName = gridView.GetDataRow(fokusRow[0])["formattedName"].ToString();
                    break;
                case 'I':       // Store to struct default values.
                    // A new entry takes its position from NextPosition rather than asking the
                    // user.
                    vlastni.luid = phoneBookSM.NextPosition.ToString();
                    vlastni.phoneNumber = "";
                    vlastni.formattedName = "";
                    break;
                default:        // Not filled-in.
                    vlastni.luid = "";
                    vlastni.phoneNumber = "";
                    vlastni.formattedName = "";
                    break;
            }
            return vlastni;
        }

        private void DialContact() {
            // If sim book is readed whole.
            if (!IfDataLoaded()) {
                return;
            }

            // If do not exist any acces values.
            // If grid is empty.
            if (gridView.FocusedValue == null) {
                return;
            }

            int[] fokusRow = gridView.GetSelectedRows();
            string _number = gridView.GetDataRow(fokusRow[0])["phoneNumber"].ToString();
            // Pass number to the call manager.
            this.callManager.Dial(_number);
        }

        // Function for new record.
        private void NewContact() {
            // If sim book is whole readed.
            if (!IfDataLoaded()) {
                return;
            }            
            //If you can write another number.
            if (phoneBookSM.PhoneBookSMInfo.totalRecords == phoneBookSM.PhoneBookSMInfo.usedRecords){
                MessageBox.Show(textManager.GetText("JT_SPB_Error06"));
                return;
            }

            // The contact form opens without blocking, and the save itself is handled through
            // phoneBookSM.
            sPhoneBookSM _simContactStruct = NaplnStruct('I');
            //Display form with specific countact.
            FContact fVlastni = new FContact(textManager, phoneBookSM, addressBook, _simContactStruct);
            fVlastni.Show();
        }

        // Function for edit record.
        private void EditContact() {
            // If data in grid is incorrect throw error.
            if (!IfDataLoaded()) {
                return;
            }
            // If is grid empty.
            if (gridView.FocusedValue == null) {
                return;
            }
            sPhoneBookSM _simContactStruct = NaplnStruct('E');
            //Display form with specific countact.
            FContact _frm = new FContact(textManager, phoneBookSM, addressBook, _simContactStruct);
            _frm.Show();
        }

        // Function for deleting record.
        private void DeleteContact() {
            // If data in grid is incorrect throw error.
            if (!IfDataLoaded()) {
                return;
            }
            // If is grid empty.
            if (gridView.FocusedValue == null) {
                return;
            }
            int[] fokusRow = gridView.GetSelectedRows();

            // Any answer other than Yes cancels the delete.
            if (MessageBox.Show(this.textManager.GetText("JT_SPB_Message01"), "", MessageBoxButtons.YesNo) != DialogResult.Yes) {
                return;
            }

            // luid holds the SIM position as an integer. The grid row is removed only when
            // DeleteSim succeeds, so the grid and the SIM stay in step.
            if (phoneBookSM.DeleteSim(Convert.ToInt32(gridView.GetDataRow(fokusRow[0])["luid"]))) {
                gridView.DeleteSelectedRows();
            }
        }
        #endregion

        #region Event handlers
        void textManager_OnChanged(object _sender, EventArgs _e)
        {
            this.ComponentTexts();
        }


        // All values read from SIM.
        void phoneBookSM_EventDataCorrect(object _sender, EventArgs _e) {
            EventDataCorrect2();
        }

        // Information about Error after loading from SIM.
        void phoneBookSM_EventHandlerSimError(object _sender, EventArgsInfoError _e) {
            // ErrorMessage is a text key that is translated here, and ErrorType is appended after
            // it.
            string _sprava = String.Format("{0}   {1} ", textManager.GetText(_e.ErrorMessage), _e.ErrorType);            
            EventHandlerSimError2(_sprava);
        }

        // Device line state changed.
        void deviceManager_DeviceLineStateChanged(object _sender, cDeviceEventArgs _e) {
            // The status is updated before RefreshForm, which reads it through FormSimStatus.
            phoneBookSM.SetDeviceStatus(this.device.LineState.ToString());
            RefreshForm();
        }


        /// <summary>
        /// Register access to click on button "Load".
        /// </summary>
        /// <param name="sender">Reference to <see cref="BarButtonItem"/> .</param>
        /// <param name="e">Event arguments. Is not used.</param>
        private void bt_Load_ItemClick(object sender, ItemClickEventArgs e) {
            LoadingSIM();
        }

        /// <summary>
        /// Register access to click on button "New".
        /// </summary>
        /// <param name="sender">Reference to <see cref="BarButtonItem"/> .</param>
        /// <param name="e">Event arguments. Is not used.</param>
        private void bt_New_ItemClick(object sender, ItemClickEventArgs e) {
            NewContact();
        }

        /// <summary>
        /// Register access to click on button "Delete".
        /// </summary>
        /// <param name="sender">Reference to <see cref="BarButtonItem"/> .</param>
        /// <param name="e">Event arguments. Is not used.</param>
        private void bt_Delete_ItemClick(object sender, ItemClickEventArgs e) {
            DeleteContact();
        }

        /// <summary>
        /// Register access to click on button "Dial".
        /// </summary>
        /// <param name="sender">Reference to <see cref="BarButtonItem"/> .</param>
        /// <param name="e">Event arguments. Is not used.</param>
        private void bt_Dial_ItemClick(object sender, ItemClickEventArgs e) {
            DialContact();
        }

        /// <summary>
        /// Register access to click on button "Edit".
        /// </summary>
        /// <param name="sender">Reference to <see cref="BarButtonItem"/> .</param>
        /// <param name="e">Event arguments. Is not used.</param>
        private void bt_Edit_ItemClick(object sender, ItemClickEventArgs e) {
            EditContact();
        }

        #endregion


        #region iBlockVersion

        /// <summary>
        /// Action to do before block will actived.
        /// </summary>
        override protected void onShow()
        {
            // activeForm must be set before RefreshForm, because FormSimStatus takes it into
            // account.
            this.activeForm = true;
            this.RefreshForm();
            SetViewCheckButtons();
        }

        /// <summary>
        /// Action do do before block will deactive.
        /// </summary>
        override protected void onHide()
        {
            // Line-state events still reach RefreshForm while the form is hidden, but with
            // activeForm false.
            this.activeForm = false;
        }

        #endregion

        private void DialStripMenuItem_Click(object sender, EventArgs e)
        {
            DialContact();
        }

        private void addStripMenuItem_Click(object sender, EventArgs e)
        {
            // If data in grid is incorrect throw error.
            if (!IfDataLoaded()) {
                return;
            }

            int[] _focuserRow = gridView.GetSelectedRows();

            // When no row is selected, nothing is added to the address book.
            if (_focuserRow.Length > 0) {
                ContactStruct _contact = new ContactStruct();
                string _formattedName = string.Empty;
                string _firstName = string.Empty;
                string _lastName = string.Empty;
                string _phoneMobile = string.Empty;

                // The configured full-name order decides how the SIM name is split into first and
                // last name.
                string _formattedNameStr = this.configManager.GetParameter(CONST_ADDRESBOOK_GROUP_NAME, CONST_ADDRESBOOK_PARAM_FULLNAMEORDER) as string;
                eFormatedNameOrder _formattedNameEnum = Support.GetNameOrderFromString(_formattedNameStr);

                _formattedName = gridView.GetDataRow(_focuserRow[0])["formattedName"] as string;
                ContactData.DeparseFormatedName(_formattedName, ref _firstName, ref _lastName, _formattedNameEnum);
                _contact.FirstName = _firstName;
                _contact.LastName = _lastName;
                // Only the name and the mobile number are copied. The SIM position is not kept.
                _contact.PhoneMobile = gridView.GetDataRow(_focuserRow[0])["phoneNumber"] as string;
                addressBook.AddNewContact(_contact);
            }
        }

        private void newStripMenuItem_Click(object sender, EventArgs e)
        {
            NewContact();
        }

        private void editStripMenuItem_Click(object sender, EventArgs e)
        {
            EditContact();
        }

        private void deleteStripMenuItem_Click(object sender, EventArgs e)
        {
            DeleteContact();
        }

        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The menu does not open at all while the line is idle and the data is not correct.
            // Otherwise its items are enabled only when the line is idle.
            if (this.device.LineState == eLineState.ONLINE && phoneBookSM.DataCorrect == false) {
                e.Cancel = true;
                return;
            }
            this.DialStripMenuItem.Enabled = (this.device.LineState == eLineState.ONLINE);
            this.addStripMenuItem.Enabled = (this.device.LineState == eLineState.ONLINE);
            this.newStripMenuItem.Enabled = (this.device.LineState == eLineState.ONLINE);
            this.editStripMenuItem.Enabled = (this.device.LineState == eLineState.ONLINE);
            this.deleteStripMenuItem.Enabled = (this.device.LineState == eLineState.ONLINE);
        }

        // Displays the phonebooks.
        private void ContactButItem_ItemClick(object sender, ItemClickEventArgs e) {
            ((CybeRa.UIBlocks.Interfaces.SIM.SubFormInterface)this.ExternBlocks._abForm).DisplayForm();
        }

        // Display synchronization form.
        private void SyncButItem_ItemClick(object sender, ItemClickEventArgs e) {
            ((CybeRa.UIBlocks.Interfaces.SIM.SubFormInterface)this.ExternBlocks._absForm).DisplayForm();
        }

        // Display the FDN form.
        private void FDNButItem_ItemClick(object sender, ItemClickEventArgs e) {
            ((CybeRa.UIBlocks.Interfaces.SIM.SubFormInterface)this.ExternBlocks._fdnForm).DisplayForm();
        }

        private void FPhoneBookSM_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// This view is the SIM view, so its check button is always shown pressed and the other
        /// view buttons are not.
        /// </summary>
        private void SetViewCheckButtons()
        {
            this.ContactButItem.Down = false;
            this.FDNButItem.Down = false;
            this.SIMButItem.Down = true;
        }
        /// <summary>
        /// Re-applying the check state on every change keeps the SIM button from being toggled off.
        /// </summary>
        private void SIMButItem_DownChanged(object sender, ItemClickEventArgs e)
        {
            SetViewCheckButtons();
        }
    }
}
