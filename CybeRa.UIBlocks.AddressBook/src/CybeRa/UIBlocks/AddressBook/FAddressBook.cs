/*
 * Shows one device's contacts in a filtered, sorted grid and keeps the device, the database table
 * behind the grid and the UI in step. Long device and file operations run on separate threads
 * through work, which blocks the form with SetGUIThreadSafe, runs the job, then gives the form
 * back and raises AddressBookChanged. While the form is blocked the grid is detached, because the
 * engine refills its contacts table off the UI thread. Single-contact edits from the ribbon or the
 * context menu run on the UI thread: the device is written first and the database row only after
 * the device accepts the change. Import and export results go to the wizard through the static
 * SetGUI and IEOperation events.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using SOLRITOR.Communication;
using SolriTor.File;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.Interfaces.SIM;

namespace CybeRa.UIBlocks.AddressBook
{
    /// <summary>
    /// The device's address book: the contacts stored for the device in the local database, kept
    /// in step with the device (read when it connects, written on every change), with search,
    /// import and export.
    /// </summary>
    public partial class FAddressBook : cCybeRaUserControl, IFAddressBook
    {
        /// <summary>
        /// What ReadAddressBookFromFileInThread imports.
        /// </summary>
        public struct sFileParams
        {
            /// <summary>
            /// Passed boxed as the object argument of ReadAddressBookFromFileInThread, so it can be
            /// handed to a thread start.
            /// </summary>
            public FileFormat FileFormat;
            public string FileName;
        }

        /// <summary>
        /// What ImportContactsFromCSVFileInThread imports: the file, how it is written and which of
        /// its columns fill which fields.
        /// </summary>
        public struct sCSVFileParams
        {
            /// <summary>
            /// All six fields are copied into the worker delegate by value, since the struct is
            /// unboxed once when the thread starts.
            /// </summary>
            public FileFormat FileFormat;
            public string FileName;
            public string LastCSVHeader;
            public string LastCSVAssign;
            public CSVConfiguration CSVConfig;
            /// <summary>
            /// While the CSV import runs, this becomes the engine's WindowOwner in place of this
            /// view.
            /// </summary>
            public IWin32Window WndOwner;
        }

        /// <summary>
        /// The delegate types that Control.Invoke needs to marshal calls onto the UI thread.
        /// </summary>
        private delegate void dNoParam();
        private delegate void dSetGUI(SetGUIEventArgs e);

        /// <summary>
        /// These are static, so every address book instance shares the same subscribers and the
        /// same BlockGUI flag.
        /// </summary>
        private static SetGUIHandler _setGUI;
        private static IEOperationHandler _ieOperation;
        private static bool _blockGUI;

        /// <summary>
        /// Gives access to the device (for its line state) and to the optional sync, SIM and FDN
        /// sub-forms.
        /// </summary>
        protected IFs ExternBlocks;
        protected AddressBookEng engine;
        protected string connectionString;
        /// <summary>
        /// The grid's data source. It is null while the grid is detached, and applySearch,
        /// UpdateCountInStatusBar and SetGUIs all test for that.
        /// </summary>
        private DataView contactsView;
        private bool onLineState;
        /// <summary>
        /// Set by SetGUIs while a worker operation holds the form, and read by setButtons.
        /// </summary>
        private bool busy;

        public event AddressBookChangedHandler AddressBookChanged;

        #region static events

        /// <summary>
        /// Raised when an import or export started by the import/export wizard has ended (BlockGUI false).
        /// </summary>
        public static event SetGUIHandler SetGUI
        {
            // Synchronized accessors lock around each add and remove, so threads subscribing at
            // the same time cannot lose a handler from the static delegate.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _setGUI += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _setGUI -= value; }
        }

        public static event IEOperationHandler IEOperation
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _ieOperation += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _ieOperation -= value; }
        }

        public static bool BlockGUI
        {
            get { return _blockGUI; }
            set { _blockGUI = value; }
        }

        /// <summary>
        /// Tells the wizard that its operation has ended.
        /// </summary>
        protected virtual void raiseSetGUI(SetGUIEventArgs e)
        {
            // Each delegate is copied to a local before the null test, so a handler removed on
            // another thread between the test and the call cannot cause a null call.
            SetGUIHandler setGUI = _setGUI;
            if (setGUI != null)
                setGUI(this, e);
            // Both events get the same arguments. IEOperation listeners see every result that
            // SetGUI listeners see.
            IEOperationHandler ieOperation = _ieOperation;
            if (ieOperation != null)
                ieOperation(this, e);
        }

        #endregion

        #region constructor

        /// <summary>
        /// The ref parameter is only forwarded. The engine reference is stored, never replaced.
        /// </summary>
        public FAddressBook(IFs aBlocks, string aConnectionString, ref AddressBookEng aEngine)
            : this(aBlocks, aConnectionString, (AddressBookEng)aEngine)
        {
        }

        protected FAddressBook(IFs aBlocks, string aConnectionString, AddressBookEng aEngine)
        {
            InitializeComponent();
            ExternBlocks = aBlocks;
            connectionString = aConnectionString;
            engine = aEngine;
            // The engine uses this view as its window owner. ImportContactsFromCSVFileInThread
            // swaps the owner for the duration of an import and then restores it.
            engine.WindowOwner = this;
            searchEdit.Properties.ImageList = searchImages;
            searchEdit.Properties.ImageIndex = 0;
            // This runs before attachGrid, so the count it writes to the status bar is 0
            // (contactsView is still null). attachGrid corrects it through applySearch.
            InitFormTexts();
            // Every caption is reloaded when the language changes. onClose removes this handler.
            cAddressBookUIBlock.textManager.OnChanged += new EventHandler(OnLanguageChanged);
            attachGrid();
            // Setting the property also refreshes the buttons. Before the handle exists,
            // InvokeRequired is false, so setButtons runs directly on this thread.
            OnLineState = ExternBlocks._device.LineState == eLineState.ONLINE;
        }

        #endregion

        #region texts

        protected virtual void InitFormTexts()
        {
            this.Text = cAddressBookUIBlock.TextEng.GetText("JT_AB0101");
            colFullName.Caption = cAddressBookUIBlock.TextEng.GetText("JT_AB0102");
            colFirstName.Caption = cAddressBookUIBlock.TextEng.GetText("JT_AB0103");
            colLastName.Caption = cAddressBookUIBlock.TextEng.GetText("JT_AB0104");
            colCompany.Caption = cAddressBookUIBlock.TextEng.GetText("JT_AB0105");
            colHome.Caption = cAddressBookUIBlock.TextEng.GetText("JT_AB0106");
            colBusiness.Caption = cAddressBookUIBlock.TextEng.GetText("JT_AB0107");
            colMobile.Caption = cAddressBookUIBlock.TextEng.GetText("JT_AB0108");
            colNote.Caption = cAddressBookUIBlock.TextEng.GetText("JT_AB0109");
            rbPG_Record.Text = cAddressBookUIBlock.TextEng.GetText("JT_AB0111");
            bt_New.Caption = newStripMenuItem.Text = cAddressBookUIBlock.TextEng.GetText("JT_AB0112");
            bt_Edit.Caption = editStripMenuItem.Text = cAddressBookUIBlock.TextEng.GetText("JT_AB0113");
            bt_Delete.Caption = deleteStripMenuItem.Text = cAddressBookUIBlock.TextEng.GetText("JT_AB0114");
            rbPG_Others.Text = cAddressBookUIBlock.TextEng.GetText("JT_AB0138");
            bt_Reload.Caption = cAddressBookUIBlock.TextEng.GetText("JT_AB0139");
            bt_ImportExport.Caption = cAddressBookUIBlock.TextEng.GetText("JT_AB0115");
            ViewPageGroup.Text = cAddressBookUIBlock.TextEng.GetText("JT_AB0146");
            ContactButItem.Caption = cAddressBookUIBlock.TextEng.GetText("JT_AB0147");
            SyncButItem.Caption = cAddressBookUIBlock.TextEng.GetText("JT_AB0148");
            SIMButItem.Caption = cAddressBookUIBlock.TextEng.GetText("JT_AB0149");
            FDNButItem.Caption = cAddressBookUIBlock.TextEng.GetText("JT_AB0150");
            searchLabel.Text = cAddressBookUIBlock.TextEng.GetText("JT_AB0116");
            // The count caption is also built from a localised format text, so a language change
            // must rebuild it too.
            UpdateCountInStatusBar();
        }

        private void OnLanguageChanged(object sender, EventArgs e)
        {
            InitFormTexts();
        }

        #endregion

        #region grid

        /// <summary>
        /// Shows the engine's contacts in the grid, filtered by the search text.
        /// </summary>
        private void attachGrid()
        {
            // A new view over the engine's table. The filter is set before the view becomes the
            // data source, so the grid never shows the unfiltered list first.
            contactsView = new DataView(engine.dsMainAddressBook.AB_Contacts);
            contactsView.Sort = "FULL_NAME";
            applySearch();
            gridControl.DataSource = contactsView;
        }

        /// <summary>
        /// Takes the grid off the contacts while another thread changes them.
        /// </summary>
        private void detachGrid()
        {
            // The grid is unbound before the view is disposed, so it never reads from a disposed
            // view.
            gridControl.DataSource = null;
            if (contactsView != null)
                contactsView.Dispose();
            contactsView = null;
        }

        /// <summary>
        /// Keeps the contacts whose name or a number holds the search text.
        /// </summary>
        private void applySearch()
        {
            if (contactsView == null)
                return;
            // Makes the text literal inside a LIKE pattern: quotes are doubled and each wildcard
            // is wrapped in brackets. "[" is escaped first, so the brackets added afterwards are
            // not escaped again. Example: O'Neil 5% becomes O''Neil 5[%].
            string text = searchEdit.Text.Replace("'", "''").Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]");
            // An empty text removes the filter. Otherwise a row matches when the text appears
            // anywhere in the full name, the company or one of the three numbers; the first name,
            // last name and note are not searched.
            contactsView.RowFilter = (text.Length == 0) ? string.Empty :
                string.Format("FULL_NAME LIKE '%{0}%' OR COMPANY LIKE '%{0}%' OR HOME LIKE '%{0}%' OR BUSINESS LIKE '%{0}%' OR MOBILE LIKE '%{0}%'", text);
            UpdateCountInStatusBar();
        }

        private void searchEdit_EditValueChanged(object sender, EventArgs e)
        {
            applySearch();
        }

        private void searchEdit_IconClick(object sender, MouseEventArgs e)
        {
            // Clearing the text gives an empty search, which applySearch turns into no filter.
            searchEdit.Text = string.Empty;
        }

        private dsContacts.AB_ContactsRow focusedRow()
        {
            DataRow row = gridView.GetDataRow(gridView.FocusedRowHandle);
            // Returns null when the focused row is not a contact row. EditContact then does
            // nothing.
            return row as dsContacts.AB_ContactsRow;
        }

        public void UpdateDataGrid()
        {
            gridControl.RefreshDataSource();
        }

        public void UpdateCountInStatusBar()
        {
            // Counts the rows left after filtering, not the whole table. Example: with 120
            // contacts and 7 matching the search, the caption shows 7.
            countItem.Caption = string.Format(cAddressBookUIBlock.TextEng.GetText("JT_AB0117"), (contactsView == null) ? 0 : contactsView.Count);
        }

        public List<JTAddressBookItem> GetSelectedContactList()
        {
            List<JTAddressBookItem> list = new List<JTAddressBookItem>();
            // Handles that do not map to a contact row are skipped, so the list can be shorter
            // than the selection.
            foreach (int handle in gridView.GetSelectedRows())
            {
                dsContacts.AB_ContactsRow row = gridView.GetDataRow(handle) as dsContacts.AB_ContactsRow;
                if (row != null)
                    list.Add(new JTAddressBookItem(row));
            }
            return list;
        }

        #endregion

        #region state

        /// <summary>
        /// Runs aAction on the UI thread and waits for it to finish. On the UI thread it runs at
        /// once.
        /// </summary>
        private void invoke(dNoParam aAction)
        {
            if (InvokeRequired)
                Invoke(aAction);
            else
                aAction();
        }

        public bool OnLineState
        {
            get { return onLineState; }
            set
            {
                onLineState = value;
                invoke(setButtons);
            }
        }

        public bool Busy
        {
            get { return busy; }
            // Setting Busy does not refresh the buttons. Their state changes only at the next
            // setButtons.
            set { busy = value; }
        }

        public string CurrentDeviceID
        {
            get { return engine.DeviceID; }
        }

        protected virtual void setButtons()
        {
            // Editing needs both a connected device and no running operation. Import and export
            // only need no running operation, so they stay available offline.
            bool enabled = onLineState && !busy;
            bt_New.Enabled = bt_Edit.Enabled = bt_Delete.Enabled = bt_Reload.Enabled = enabled;
            newStripMenuItem.Enabled = editStripMenuItem.Enabled = deleteStripMenuItem.Enabled = enabled;
            bt_ImportExport.Enabled = !busy;
            // The view buttons depend only on whether the sub-forms exist, because their click
            // handlers cast and call these forms.
            SyncButItem.Enabled = ExternBlocks._absForm != null;
            SIMButItem.Enabled = ExternBlocks._simForm != null;
            FDNButItem.Enabled = ExternBlocks._fdnForm != null;
        }

        public void SetGUIThreadSafe(SetGUIEventArgs e)
        {
            // Calls itself again on the UI thread and waits until SetGUIs has finished there.
            if (InvokeRequired)
                Invoke(new dSetGUI(SetGUIThreadSafe), new object[] { e });
            else
                SetGUIs(e);
        }

        public void SetSyncGUIThreadSafe(SetGUIEventArgs e)
        {
            SetGUIThreadSafe(e);
            // After a synchronisation ends, the table is reloaded from the database the
            // synchronisation wrote to.
            if (!e.BlockGUI)
                ReloadDataFromDB();
        }

        /// <summary>
        /// Blocks the form (grid off the contacts, progress running) or gives it back.
        /// </summary>
        private void SetGUIs(SetGUIEventArgs e)
        {
            // busy follows the block, so setButtons below disables editing and import/export while
            // blocked.
            busy = e.BlockGUI;
            if (e.BlockGUI)
            {
                // Detached so the grid does not read the contacts table while a worker thread
                // refills it.
                detachGrid();
                reposPrgBar.Stopped = false;
            }
            else
            {
                // Reattaches only if the grid was detached. A second unblock, such as the failure
                // message after work, keeps the current view and its filter.
                if (contactsView == null)
                    attachGrid();
                reposPrgBar.Stopped = true;
                UpdateCountInStatusBar();
                if (e.Msg.UseMsg)
                    MessageBox.Show(this, e.Msg.MsgText, cAddressBookUIBlock.TextEng.GetText("JT_AB0101"), MessageBoxButtons.OK, e.Msg.MsgIcon);
            }
            // The grid is disabled while blocked and enabled again on release.
            gridControl.Enabled = !e.BlockGUI;
            setButtons();
        }

        public void StartProgressBar()
        {
            invoke(delegate { reposPrgBar.Stopped = false; });
        }

        public bool GetIsDisposed()
        {
            return IsDisposed;
        }

        public bool GetInvokeRequired()
        {
            return InvokeRequired;
        }

        public IWin32Window GetWindowHandle()
        {
            return this;
        }

        public void SetExternBlocks(IFs aBlocks)
        {
            ExternBlocks = aBlocks;
            invoke(setButtons);
        }

        public void RaiseAddressBookChanged(AddressBookOperation op)
        {
            if (AddressBookChanged != null)
                AddressBookChanged(this, new AddressBookChangeEventArgs(op));
        }

        /// <summary>
        /// The result of an operation as the wizard's last page or a message box shows it.
        /// </summary>
        protected SetGUIEventArgs result(bool aOk, string aOkText, string aFailText)
        {
            SetGUIEventArgs e = new SetGUIEventArgs();
            SetGUIEventArgs.InternalMessage msg = new SetGUIEventArgs.InternalMessage();
            // Only the key that applies is used, so callers pass null for a text they never show,
            // as RefreshData does for the success text.
            msg.MsgText = cAddressBookUIBlock.TextEng.GetText(aOk ? aOkText : aFailText);
            msg.MsgIcon = aOk ? MessageBoxIcon.Information : MessageBoxIcon.Exclamation;
            msg.UseMsg = true;
            // BlockGUI keeps its default, so when this result goes through SetGUIThreadSafe it
            // releases the form again and shows the message.
            e.Msg = msg;
            return e;
        }

        /// <summary>
        /// Runs aWork on this (worker) thread with the form blocked; a device error counts as a
        /// failure.
        /// </summary>
        protected bool work(Func<bool> aWork)
        {
            SetGUIEventArgs block = new SetGUIEventArgs();
            block.BlockGUI = true;
            // Blocks synchronously, so the grid is already detached before aWork touches the
            // contacts table.
            SetGUIThreadSafe(block);
            bool ok = false;
            try
            {
                // Any exception, not only a device error, is logged and leaves ok false. The
                // caller cannot tell an exception apart from a false result.
                ok = aWork();
            }
            catch (Exception ex)
            {
                Trace.WriteLine("FAddressBook : " + ex.Message);
                // The engine's logger is optional. Trace always gets the message.
                if (engine.Loger != null)
                    engine.Loger.Write("FAddressBook : " + ex.Message, Interfaces.Log.eLogLevel.Error);
            }
            // Sent whether aWork returned or threw, so the form is always given back.
            SetGUIThreadSafe(new SetGUIEventArgs());
            // Listeners get AddressBookChanged on the UI thread, even though work runs on a worker
            // thread.
            invoke(delegate { RaiseAddressBookChanged(AddressBookOperation.Default); });
            return ok;
        }

        #endregion

        #region device and database

        /// <summary>
        /// Reads the device's phone book into the database: whole on the device's first connection,
        /// afterwards only what changed (the device's delete log and changed items).
        /// </summary>
        public void RefreshData()
        {
            // Only a failure is reported to the user. A successful read ends quietly once work
            // unblocks the form.
            new Thread(delegate()
            {
                bool ok = work(readDevice);
                if (!ok)
                    SetGUIThreadSafe(result(false, null, "JT_AB0120"));
            }).Start();
        }

        protected virtual bool readDevice()
        {
            bool ok;
            // On a first connection the whole phone book is read. The device is stored in the
            // database only when that full read succeeded.
            if (engine.CheckFirstConnection())
            {
                ok = engine.ReadAddressBookFromDevice();
                if (ok)
                    engine.InsertDeviceToDB(engine.DeviceID);
            }
            else
            {
                ok = engine.ImportPBFromDevice();
            }
            // The table is refilled from the database even after a failed read, so the grid shows
            // whatever the database holds.
            engine.UpdateDataTable();
            // Marks every loaded row as unchanged. A later TableAdapter.Update then writes only
            // the rows the user changed, not the whole table.
            engine.dsMainAddressBook.AB_Contacts.AcceptChanges();
            return ok;
        }

        /// <summary>
        /// Reads the whole phone book of the device again.
        /// </summary>
        private void bt_Reload_ItemClick(object sender, ItemClickEventArgs e)
        {
            new Thread(delegate()
            {
                bool ok = work(delegate
                {
                    // Always a full read, whether or not this is the first connection. The device
                    // is not stored in the database here.
                    bool read = engine.ReadAddressBookFromDevice();
                    engine.UpdateDataTable();
                    engine.dsMainAddressBook.AB_Contacts.AcceptChanges();
                    return read;
                });
                if (!ok)
                    SetGUIThreadSafe(result(false, null, "JT_AB0120"));
            }).Start();
        }

        public void ReloadDataFromDB()
        {
            // Runs on the UI thread because the grid stays attached during this refill.
            invoke(delegate
            {
                engine.UpdateDataTable();
                engine.dsMainAddressBook.AB_Contacts.AcceptChanges();
                UpdateCountInStatusBar();
            });
        }

        #endregion

        #region contacts

        private ContactForm contactForm()
        {
            ContactForm form = new ContactForm();
            // New and edited contacts use the engine's configured name order and show the current
            // device ID.
            form.OrderName = engine.ConfigData.NameOrder;
            form.DeviceEdit.Text = engine.DeviceID;
            return form;
        }

        private void fromForm(ContactForm aForm, JTAddressBookItem aItem)
        {
            aItem.FirstName = aForm.FirstNameEdit.Text;
            aItem.LastName = aForm.LastNameEdit.Text;
            aItem.FullName = aForm.FullNameEdit.Text;
            aItem.Company = aForm.CompanyEdit.Text;
            aItem.PhoneHome = aForm.PHomeEdit.Text;
            aItem.PhoneBusiness = aForm.PBusinessEdit.Text;
            aItem.PhoneMobile = aForm.PMobileEdit.Text;
            // The ring tone is taken from the editor's Value as an integer.
            aItem.RingTone = (int)aForm.RingToneEdit.Value;
            aItem.Note = aForm.NoteEdit.Text;
            // Every contact that comes from the form is flagged as edited.
            aItem.Edited = true;
        }

        private void deviceError(Exception ex)
        {
            MessageBox.Show(this, ex.Message, cAddressBookUIBlock.TextEng.GetText("JT_AB9000"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// A new contact from the contact form, written into the device and the database.
        /// </summary>
        protected void NewContact()
        {
            ContactForm form = contactForm();
            // A cancelled form returns without touching the device or raising any event.
            if (form.ShowDialog(this) != DialogResult.OK)
                return;
            JTAddressBookItem item = new JTAddressBookItem();
            fromForm(form, item);
            try
            {
                // A false result and a ComLibraryException both end with a message. Either way the
                // count is refreshed and NewContact is raised. Other exceptions propagate to the
                // caller.
                if (!engine.AddContactWithUpdate(item))
                    MessageBox.Show(this, cAddressBookUIBlock.TextEng.GetText("JT_AB0119"), cAddressBookUIBlock.TextEng.GetText("JT_AB9000"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            catch (ComLibraryException ex)
            {
                deviceError(ex);
            }
            UpdateCountInStatusBar();
            RaiseAddressBookChanged(AddressBookOperation.NewContact);
        }

        /// <summary>
        /// The focused contact changed in the contact form, in the device and then in the database.
        /// </summary>
        protected void EditContact()
        {
            dsContacts.AB_ContactsRow row = focusedRow();
            if (row == null)
                return;
            // The item is built from the row, and the form is filled from it. The full-name box is
            // left empty because the full name is recomposed before it is stored.
            JTAddressBookItem item = new JTAddressBookItem(row);
            ContactForm form = contactForm();
            form.FirstNameEdit.Text = item.FirstName;
            form.LastNameEdit.Text = item.LastName;
            form.CompanyEdit.Text = item.Company;
            form.PHomeEdit.Text = item.PhoneHome;
            form.PBusinessEdit.Text = item.PhoneBusiness;
            form.PMobileEdit.Text = item.PhoneMobile;
            form.RingToneEdit.Value = item.RingTone;
            form.NoteEdit.Text = item.Note;
            if (form.ShowDialog(this) != DialogResult.OK)
                return;
            fromForm(form, item);
            try
            {
                // The device is written first. On a false result or a device exception the method
                // returns early, so the database row and the grid keep their old values and no
                // event is raised.
                if (!engine.UpdateContactInDevice(item))
                {
                    MessageBox.Show(this, cAddressBookUIBlock.TextEng.GetText("JT_AB0119"), cAddressBookUIBlock.TextEng.GetText("JT_AB9000"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            catch (ComLibraryException ex)
            {
                deviceError(ex);
                return;
            }
            // Recomputes the full name from its parts in the configured order, so the FULL_NAME
            // sort and search see the new name.
            item.ComposeFullName(engine.ConfigData.NameOrder);
            row.FIRST_NAME = Support.AssertNull(item.FirstName);
            row.LAST_NAME = Support.AssertNull(item.LastName);
            row.FULL_NAME = Support.AssertNull(item.FullName);
            row.COMPANY = Support.AssertNull(item.Company);
            row.HOME = Support.AssertNull(item.PhoneHome);
            row.BUSINESS = Support.AssertNull(item.PhoneBusiness);
            row.MOBILE = Support.AssertNull(item.PhoneMobile);
            row.NOTE = Support.AssertNull(item.Note);
            row.RINGTONE = item.RingTone;
            // The row is flagged as edited and stamped with the local time in ticks before it is
            // written.
            row.EDITED = "T";
            row.TIMESTAMPS = DateTime.Now.Ticks;
            // Writes only this row. Because earlier loads accepted all changes, no other pending
            // row is sent with it.
            engine.AB_ContactsTableAdapter.Update(row);
            RaiseAddressBookChanged(AddressBookOperation.EditContact);
        }

        /// <summary>
        /// The selected contacts deleted in the device and then in the database.
        /// </summary>
        protected void DeleteContacts()
        {
            // The selection is collected into a list first, so deleting rows does not shift the
            // grid handles while the loop runs.
            List<dsContacts.AB_ContactsRow> rows = new List<dsContacts.AB_ContactsRow>();
            foreach (int handle in gridView.GetSelectedRows())
            {
                dsContacts.AB_ContactsRow row = gridView.GetDataRow(handle) as dsContacts.AB_ContactsRow;
                if (row != null)
                    rows.Add(row);
            }
            if (rows.Count == 0)
                return;
            if (MessageBox.Show(this, cAddressBookUIBlock.TextEng.GetText("JT_AB0118"), cAddressBookUIBlock.TextEng.GetText("JT_AB0101"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            try
            {
                foreach (dsContacts.AB_ContactsRow row in rows)
                {
                    // Each contact is deleted on the device first. At the first refusal the loop
                    // stops, and the contacts already deleted stay deleted in the device and the
                    // database.
                    if (!engine.DeleteContact(row.LUID))
                    {
                        MessageBox.Show(this, cAddressBookUIBlock.TextEng.GetText("JT_AB0119"), cAddressBookUIBlock.TextEng.GetText("JT_AB9000"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        break;
                    }
                    // recorded as UpdateContactsFromDevice records a deletion, for the next synchronisation
                    if (!string.IsNullOrEmpty(row.EXT_LUID))
                        engine.AB_DeletedListTableAdapter.InsertWithoutABID(engine.DeviceID, row.EXT_LUID, row.FULL_NAME);
                    // After Delete the row's fields can no longer be read, so the deleted-list
                    // entry above must come first. Update then removes the row from the database.
                    row.Delete();
                    engine.AB_ContactsTableAdapter.Update(row);
                }
            }
            catch (ComLibraryException ex)
            {
                deviceError(ex);
            }
            // Runs after success, a refusal and a device exception alike, so partial deletes still
            // update the count and notify listeners.
            UpdateCountInStatusBar();
            RaiseAddressBookChanged(AddressBookOperation.DeleteContact);
        }

        private void bt_New_ItemClick(object sender, ItemClickEventArgs e)
        {
            NewContact();
        }

        private void bt_Edit_ItemClick(object sender, ItemClickEventArgs e)
        {
            EditContact();
        }

        private void bt_Delete_ItemClick(object sender, ItemClickEventArgs e)
        {
            DeleteContacts();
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
            DeleteContacts();
        }

        private void gridView_DoubleClick(object sender, EventArgs e)
        {
            // A double-click obeys the same online and busy rules as the Edit button.
            if (bt_Edit.Enabled)
                EditContact();
        }

        #endregion

        #region import and export

        private void bt_ImportExport_ItemClick(object sender, ItemClickEventArgs e)
        {
            IECWizzForm wizard = new IECWizzForm();
            wizard.ExternBlocks = ExternBlocks;
            // The wizard calls back into this view, through the methods below, to run and report
            // its operations.
            wizard.AddressBookForm = this;
            wizard.ShowDialog(this);
        }

        public void ReadAddressBookFromFileInThread(object fileParams)
        {
            // Takes object so it can serve as a thread start. Any argument other than a boxed
            // sFileParams throws here.
            sFileParams p = (sFileParams)fileParams;
            // work blocks the form and catches failures. The result then goes only to the wizard
            // through raiseSetGUI, not through a message box.
            bool ok = work(delegate { return engine.ReadAddressBookFromFileExCore(p.FileFormat, p.FileName); });
            raiseSetGUI(result(ok, "JT_AB0121", "JT_AB0122"));
        }

        public void ImportContactsFromCSVFileInThread(object aFileParams)
        {
            sCSVFileParams p = (sCSVFileParams)aFileParams;
            // The engine's dialogs during the import are owned by the wizard's window. Because
            // work catches the import's exceptions, the owner is restored to this view after a
            // failed import too.
            engine.WindowOwner = p.WndOwner;
            bool ok = work(delegate { return engine.ImportPBFromCSVFile(p); });
            engine.WindowOwner = this;
            raiseSetGUI(result(ok, "JT_AB0121", "JT_AB0122"));
        }

        public bool ExportPB2File(string aFileNamePath, FileFormat aFileFormat, List<JTAddressBookItem> SelectedContacts)
        {
            // Runs on the caller's thread without blocking the form. Any exception gives false,
            // and both the wizard and the caller see that result.
            bool ok = false;
            try
            {
                ok = engine.ExportPBInFile(aFileNamePath, aFileFormat, SelectedContacts);
            }
            catch (Exception ex)
            {
                Trace.WriteLine("ExportPB2File : " + ex.Message);
            }
            raiseSetGUI(result(ok, "JT_AB0123", "JT_AB0124"));
            return ok;
        }

        /// <summary>
        /// Copies the contacts stored for another device into this device and its database.
        /// </summary>
        public void ImportContacts(sDevice aDevice)
        {
            bool ok = false;
            try
            {
                // Only a ComLibraryException is caught. Any other exception skips the count, the
                // event and the wizard's result.
                ok = engine.ImportPBFromDB(aDevice.SerialNumber);
            }
            catch (ComLibraryException ex)
            {
                Trace.WriteLine("ImportContacts : " + ex.Message);
            }
            UpdateCountInStatusBar();
            RaiseAddressBookChanged(AddressBookOperation.NewContact);
            raiseSetGUI(result(ok, "JT_AB0121", "JT_AB0122"));
        }

        public void ExportContacts(sDevice aDevice)
        {
            bool ok = false;
            try
            {
                // Like ImportContacts, only device exceptions are turned into a false result. The
                // same NewContact operation is raised afterwards.
                ok = engine.ExportPBFromDB(aDevice.SerialNumber);
            }
            catch (ComLibraryException ex)
            {
                Trace.WriteLine("ExportContacts : " + ex.Message);
            }
            UpdateCountInStatusBar();
            RaiseAddressBookChanged(AddressBookOperation.NewContact);
            raiseSetGUI(result(ok, "JT_AB0123", "JT_AB0124"));
        }

        #endregion

        #region views

        private void ContactButItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The contact view is the one shown, so its button is kept pressed.
            ContactButItem.Down = true;
        }

        /// <summary>
        /// The sync, SIM and FDN handlers cast the stored sub-forms to SubFormInterface. setButtons
        /// enables each button only when its form is not null.
        /// </summary>
        private void SyncButItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            ((SubFormInterface)ExternBlocks._absForm).DisplayForm();
        }

        private void SIMButItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            ((SubFormInterface)ExternBlocks._simForm).DisplayForm();
        }

        private void FDNButItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            ((SubFormInterface)ExternBlocks._fdnForm).DisplayForm();
        }

        #endregion

        /// <summary>
        /// A device that is online when the address book opens is read at once.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // onLineState was set in the constructor, so a device already online when the view
            // loads is read at once.
            if (onLineState)
                RefreshData();
        }

        protected override void onClose()
        {
            // A new delegate for the same target and method equals the one added in the
            // constructor, so this removes it. The text manager then stops calling InitFormTexts
            // on this closed view.
            cAddressBookUIBlock.textManager.OnChanged -= new EventHandler(OnLanguageChanged);
        }

        /// <summary>
        /// A message box over this view, shown from any thread (the synchronisation runs on its
        /// own).
        /// </summary>
        public DialogResult ShowMessageBoxEx(string aText, string aTitle, MessageBoxButtons aButtons, MessageBoxIcon anIcon)
        {
            if (InvokeRequired)
            {
                // Marshals to the UI thread and waits for the box to close. Invoke returns the
                // answer boxed, so it is cast back to DialogResult.
                return (DialogResult)Invoke(new Func<string, string, MessageBoxButtons, MessageBoxIcon, DialogResult>(ShowMessageBoxEx), aText, aTitle, aButtons, anIcon);
            }
            return DevExpress.XtraEditors.XtraMessageBox.Show(this, aText, aTitle, aButtons, anIcon);
        }
    }
}
