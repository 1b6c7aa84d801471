/*
 * Shows a preview of a planned address book synchronization in a grid, lets the user filter the
 * rows by action, change a row's action and then confirm or abort. Before showing the form, the
 * caller fills OriginalSourceData with the rows and OrigDataList with items carrying the planned
 * actions. Load normalizes the rows, builds full names with NameOrder, restores the five ribbon
 * filter toggles from the CHANGEMASK setting and calls SetFilter, which rebuilds ActSourceData,
 * the list bound to the grid. The grid rows and OriginalSourceData hold the same item objects, so
 * actions changed by double click survive later filtering. Closing with Synchronize is blocked
 * while shown rows still hold conflicts, and the toggle state is written back to CHANGEMASK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CybeRa.UIBlocks.AddressBook;
using CybeRa.UIBlocks.AddressBookSync.GlobalSupport;
using CybeRa.UIBlocks.Interfaces.Configuration;
using SOLRITOR.Communication.OBEX;
using DevExpress.Skins;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using System.Resources;


namespace CybeRa.UIBlocks.AddressBookSync
{
    /// <summary>
    /// Formular pro zobrazeni a naslednym potvrzeni synchronizace
    /// </summary>
    public partial class SyncConfirmForm : XtraForm
    {


        #region Promene
        /// <summary>
        /// Name order passed to ComposeFormatedName when Load builds the JS and EXT full names of
        /// each row.
        /// </summary>
        eFormatedNameOrder NameOrder;
        /// <summary>
        /// Copies of the CybeRa items made by the OrigDataList setter. Double click looks an item
        /// up here by InternID to read its planned action, and the shown code never changes these
        /// copies' Action.
        /// </summary>
        List<JTAddressBookItem> 
            OrigList;
        /// <summary>
        /// Every row of the preview. SetFilter picks from it each time, and its items are the same
        /// objects the grid shows and edits.
        /// </summary>
        BindingList<GeneralPhoneBookItem> 
            OrigSourceData;
        /// <summary>
        /// The filtered rows bound to the grid. SetFilter clears and refills it, and the double
        /// click and icon handlers index it by data source row index.
        /// </summary>
        SortableBindingList<GeneralPhoneBookItem> 
            ActSourceData;
        /// <summary>
        /// Set true by Synchronize and false by Abort.
        /// </summary>
        bool 
            Confirm;
        /// <summary>
        /// Settings store that Load reads CHANGEMASK from and FormClosing writes it to.
        /// </summary>
        private iConfigurationAPP _config;
        /// <summary>
        /// Must be set before the form loads, because Load reads EnableSkin and SkinName from it
        /// without a null check.
        /// </summary>
        private FormSkin _skin;
        /// <summary>
        /// Added to the title in brackets by InitFormTexts when it is not empty.
        /// </summary>
        private string _deviceName;
        #endregion Promene

        /// <summary>
        /// Matches SetColumnHeaderTexts, so that method can re-run itself on the UI thread through
        /// Invoke.
        /// </summary>
        private delegate void dTwoParam(string _string1, string _string2);

        #region Property

        /// <summary>
        /// Origilani data pro synchronizace, ktera jsou naplnena v popredu
        /// </summary>
        public BindingList<GeneralPhoneBookItem> OriginalSourceData
        {
            get { return OrigSourceData; }
            set { OrigSourceData = value; }
        }

        /// <summary>
        /// Seznam polozke adresare v CybeRa pred synchronizaci
        /// </summary>
        public List<JTAddressBookItem> OrigDataList
        {
            get { return OrigList; }
            set
            {
                // Clears the list instead of replacing it, so OrigList stays the instance made in
                // the constructor. Each incoming item is copied field by field into a new
                // JTAddressBookItem, so later assignments to the caller's items do not reach these
                // copies.
                OrigList.Clear();
                JTAddressBookItem Item;
                foreach (JTAddressBookItem item in value)
                {
                    Item = new JTAddressBookItem();
                    Item.FullName = item.FullName;
                    Item.FirstName = item.FirstName;
                    Item.LastName = item.LastName;
                    Item.Company = item.Company;
                    Item.PhoneHome = item.PhoneHome;
                    Item.PhoneBusiness = item.PhoneBusiness;
                    Item.PhoneMobile = item.PhoneMobile;
                    Item.Note = item.Note;
                    Item.RingTone = item.RingTone;
                    Item.Phone_LUID = item.Phone_LUID;
                    Item.EXT_LUID = item.EXT_LUID;
                    Item.HASH = item.HASH;
                    Item.ContactID = item.ContactID;
                    Item.Edited = item.Edited;
                    // Action is copied because double click uses it as the planned action that the
                    // cycles start from.
                    Item.Action = item.Action;
                    OrigList.Add(Item);
                }
            }
        }

        /// <summary>
        /// Skin pro dany formular
        /// </summary>
        public FormSkin Skin
        {
            get { return _skin; }
            set { _skin = value; }
        }

        /// <summary>
        /// Jmno aktualniho zarizeni pro ktere dochazi k syncahronizaci dat
        /// </summary>
        public string DeviceName
        {
            get { return this._deviceName; }
            set { this._deviceName = value; }
        }
        #endregion Property

        #region Pomocne Metody

        /// <summary>
        /// The form is passed as owner, so the box is modal to this form. This overload fits
        /// dMessageBoxDelegate.
        /// </summary>
        DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons button, MessageBoxIcon icon)
        {
            return MessageBox.Show(this, text, caption, button, icon);
        }

        DialogResult ShowMessageBox(string text, string caption)
        {
            return MessageBox.Show(this, text, caption);
        }

        /// <summary>
        /// Fits dMessageBox1Delegate, through which FormClosing shows the conflict warning.
        /// </summary>
        DialogResult ShowMessageBox(string text)
        {
            return MessageBox.Show(this, text);
        }
        #endregion Pomocne Metody

        #region Konstruktory
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="aConfigManager">Iterface objektu se zakladnim nastavenim aplikace</param>
        public SyncConfirmForm(eFormatedNameOrder aNameOrder, iConfigurationAPP aConfigManager)
        {
            // InitializeComponent has to run before InitFormTexts, which writes captions and hints
            // onto the controls it creates. DeviceName is still unset at this point, so the title
            // gets no device suffix until Load calls InitFormTexts again.
            NameOrder = aNameOrder;
            this._config = aConfigManager;
            this.InitializeComponent();
            this.InitFormTexts();
            // Grid tooltips come from toolTipController1, whose GetActiveObjectInfo handler builds
            // the text for each cell.
            this.gridControl1.ToolTipController = this.toolTipController1;            
            this.OrigList = new List<JTAddressBookItem>();
            // Load reads whatever list this property holds at the moment the form loads.
            this.OriginalSourceData = new BindingList<GeneralPhoneBookItem>();
            this.ActSourceData = new SortableBindingList<GeneralPhoneBookItem>();
            this.Confirm = false;
            // When the language changes, OnLanguageChanged re-runs InitFormTexts.
            cAddressBookSyncUIBlock.textManager.OnChanged+=new EventHandler(OnLanguageChanged);
  
        }

        /// <summary>
        /// Nastaveni textu ve formulari
        /// </summary>
        private void InitFormTexts()
        {
            // The column keys are the field names set in the designer. ActionImg gets the same
            // header text as Action.
            this.SetColumnHeaderTexts("JSFullName", cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0604"));
            this.SetColumnHeaderTexts("Action", cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0605"));
            this.SetColumnHeaderTexts("ActionImg", cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0605"));
            this.SetColumnHeaderTexts("EXTFullName", cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0606"));
            this.Text = cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0601");
            // Example: with DeviceName "Phone1", the title becomes the translated title followed
            // by " [Phone1]".
            if (Support.AssertNull(_deviceName) != string.Empty)
                this.Text += string.Format(" [{0}]", _deviceName);
            this.OkBut.Text = cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0602");
            this.CancelBut.Text = cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0603");
            // The captions are blanked so the ribbon buttons show only their glyphs. The text goes
            // into the hints, which use the same text IDs as the action tooltips in the grid.
            this.noChangeButtonItem.Caption = string.Empty;
            this.copy2ECButtonItem.Caption = string.Empty;
            this.copy2JTButtonItem.Caption = string.Empty;
            this.deleteButtonItem.Caption = string.Empty;
            this.conflictButtonItem.Caption = string.Empty;
            this.noChangeButtonItem.Hint = cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0607");
            this.copy2ECButtonItem.Hint = cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0609");
            this.copy2JTButtonItem.Hint = cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0610");
            this.deleteButtonItem.Hint = cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0611");
            this.conflictButtonItem.Hint = cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0612");
            this.ribbonPageGroup1.Text = cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0614");
        }


        /// <summary>
        /// Zmneni nadpisu nadpisu sloupce
        /// </summary>

        void SetColumnHeaderTexts(string colName, string text)
        {
            // When called from another thread, the call is passed to the form's thread with
            // Invoke, which waits until it is done. That second call takes the else branch and
            // sets the caption.
            if (InvokeRequired)
            {
                dTwoParam d = SetColumnHeaderTexts;
                Invoke(d, new object[] { colName, text });
            }
            else
                this.gridView1.Columns[colName].Caption = text;
        }


        #endregion Konstruktory

        #region Udalosti

        /// <summary>
        /// Po nacteni formulare
        /// </summary>
        private void SyncConfirmForm_Load(object sender, EventArgs e)
        {
            // Runs again here so that a DeviceName set after construction reaches the title.
            this.InitFormTexts();
            // UserLookAndFeel.Default is the application-wide default look and feel, so the skin
            // name set here is not limited to this form.
            if (!_skin.EnableSkin)
                SkinManager.DisableFormSkins();
            else
            {
                SkinManager.EnableFormSkins();
                UserLookAndFeel.Default.SkinName = _skin.SkinName;
            }
            // nacist ulozene options
            UInt32 options = 0x1E;
            try
            {
                // Any exception from reading or converting the stored value is traced, and the
                // default mask is used instead.
                options = (UInt32)this._config.GetParameter("ADDRESSBOOKSYNC", "CHANGEMASK");
            }                        
            catch (Exception ex)
            {
                Trace.WriteLine(string.Format("GetParameter CHANGEMASK Exception : {0}", ex.Message));
                options = 0x1E;
            }
            // Bit n drives one toggle. With 0x1E, bit 0 is 0, so no change starts off, and bits 1
            // to 4 turn on the other four toggles.
            this.noChangeButtonItem.Down = (options & (1 << 0)) == 0 ? false : true;
            this.copy2ECButtonItem.Down = (options & (1 << 1)) == 0 ? false : true;
            this.copy2JTButtonItem.Down = (options & (1 << 2)) == 0 ? false : true;
            this.deleteButtonItem.Down = (options & (1 << 3)) == 0 ? false : true;
            this.conflictButtonItem.Down = (options & (1 << 4)) == 0 ? false : true;
            // This loop normalizes every row and fills its full names. SetFilter, called right
            // after, clears the list again and adds back only the rows whose action is shown.
            this.ActSourceData.Clear();
            foreach (GeneralPhoneBookItem item in this.OriginalSourceData)
            {
                item.NormStringData();
                // A side with both first and last name empty gets an empty full name. Double click
                // treats an empty full name as a side with no contact and blanks its ring tone.
                item.JSFullName = (item.JSFirstName == String.Empty)&&(item.JSLastName == String.Empty) ? String.Empty : 
                    CybeRa.UIBlocks.AddressBook.ContactData.ComposeFormatedName(item.JSFirstName, item.JSLastName, NameOrder);
                item.EXTFullName = (item.EXTFirstName == String.Empty)&&(item.EXTLastName == String.Empty) ? String.Empty :
                    CybeRa.UIBlocks.AddressBook.ContactData.ComposeFormatedName(item.EXTFirstName, item.EXTLastName, NameOrder);
                ActSourceData.Add(item);
            }
            // Binding to ActSourceData here replaces the designer's BindingSource. From now on,
            // ListSourceRowIndex and GetDataSourceRowIndex give indexes into ActSourceData.
            this.gridControl1.DataSource = ActSourceData;
            this.SetFilter();
        }

        /// <summary>
        /// Nstavi filatr pro zobrazeni zaznamu
        /// </summary>
        private void SetFilter()
        {
            // nastavit filtr zobrazeni
            bool 
                showNoChange = this.noChangeButtonItem.Down,
                showJS2EXT = this.copy2ECButtonItem.Down,
                showEXT2JS = this.copy2JTButtonItem.Down,
                showDelete = this.deleteButtonItem.Down,
                showConflict = this.conflictButtonItem.Down;

            // The list is rebuilt from all rows every time, so switching a toggle back on brings
            // its rows back. The if statements test distinct actions, so each row is added at most
            // once. A row whose action is not tested here is never shown.
            this.ActSourceData.Clear();
            foreach (GeneralPhoneBookItem item in this.OriginalSourceData)
            {
                if (item.Action == SyncAction.NoChange)
                {
                    if (showNoChange)
                        ActSourceData.Add(item);
                }
                if (item.Action == SyncAction.Insert2Outlook)
                {
                    if (showJS2EXT)
                        ActSourceData.Add(item);
                }
                if (item.Action == SyncAction.Insert2Phone)
                {
                    if (showEXT2JS)
                        ActSourceData.Add(item);
                }
                if (item.Action == SyncAction.DeleteFromOutlook)
                {
                    if (showDelete)
                        ActSourceData.Add(item);
                }
                if (item.Action == SyncAction.DeleteFromPhone)
                {
                    if (showDelete)
                        ActSourceData.Add(item);
                }
                // UpdateFromOutlook is grouped with copy to CybeRa and UpdateFromPhone with copy to
                // email client. The grid icon and the tooltip use the same grouping.
                if (item.Action == SyncAction.UpdateFromOutlook)
                {
                    if (showEXT2JS)
                        ActSourceData.Add(item);
                }
                if (item.Action == SyncAction.UpdateFromPhone)
                {
                    if (showJS2EXT)
                        ActSourceData.Add(item);
                }
                if (item.Action == SyncAction.CommonConflict)
                {
                    if (showConflict)
                        ActSourceData.Add(item);
                }
                if (item.Action == SyncAction.UpdateConflict)
                {
                    if (showConflict)
                        ActSourceData.Add(item);
                }
                // Rows with UpdateFromOutlookImpossible are added whatever the toggle states, so
                // they are always in view.
                if (item.Action == SyncAction.UpdateFromOutlookImpossible)
                {
                    ActSourceData.Add(item);
                }

            }
            this.gridControl1.Update();
        }

        /// <summary>
        /// Each of the five toggle handlers re-runs SetFilter, which reads the current Down state
        /// of all five toggles.
        /// </summary>
        private void noChangeButtonItem_DownChanged(object sender, ItemClickEventArgs e)
        {
            this.SetFilter();
        }

        private void copy2ECButtonItem_DownChanged(object sender, ItemClickEventArgs e)
        {
            this.SetFilter();
        }

        private void copy2JTButtonItem_DownChanged(object sender, ItemClickEventArgs e)
        {
            this.SetFilter();
        }

        private void deleteButtonItem_DownChanged(object sender, ItemClickEventArgs e)
        {
            this.SetFilter();
        }

        private void conflictButtonItem_DownChanged(object sender, ItemClickEventArgs e)
        {
            this.SetFilter();
        }
        /// <summary>
        /// The button's DialogResult of Cancel closes the form. This handler only records the
        /// choice in Confirm.
        /// </summary>
        private void CancelBut_Click(object sender, EventArgs e)
        {
            this.Confirm = false;
        }

        private void OkBut_Click(object sender, EventArgs e)
        {
            this.Confirm = true;
        }

        /// <summary>
        /// Closing only runs checks when the user pressed Synchronize (its dialog result: under Mono
        /// the button's Click, which sets Confirm, comes after the closing); Abort and the window's
        /// close box close without checks or saving the filter mask.
        /// </summary>
        private void SyncConfirmForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                bool ok = true;
                // test na konflikty
                foreach (GeneralPhoneBookItem item in (SortableBindingList<GeneralPhoneBookItem>)this.gridControl1.DataSource)
                {
                    // Only rows in the grid's current list are checked, so conflict rows hidden by
                    // the conflict toggle are not counted. A single UpdateConflict or
                    // CommonConflict row is enough to block the close.
                    if ((item.Action == SyncAction.UpdateConflict)||(item.Action == SyncAction.CommonConflict))
                    {
                        ok = false;
                    }
                }
                if (!ok)
                {
                    dMessageBox1Delegate d = ShowMessageBox;
                    // Invoke runs the message box on the form's thread and waits for it. Setting
                    // e.Cancel then keeps the form open, so the user can change the conflicting
                    // rows by double click.
                    this.Invoke(d, new object[] { cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS9020") });
                    e.Cancel = true;
                }
                // This builds the same bit layout that SyncConfirmForm_Load reads: bit 0 is no
                // change, 1 copy to email client, 2 copy to CybeRa, 3 delete, 4 conflict. For
                // example, everything shown except no change gives 0x1E.
                UInt32 options = 0;
                options |= this.noChangeButtonItem.Down ? (uint)(1 << 0) : 0;
                options |= this.copy2ECButtonItem.Down ? (uint)(1 << 1) : 0;
                options |= this.copy2JTButtonItem.Down ? (uint)(1 << 2) : 0;
                options |= this.deleteButtonItem.Down ? (uint)(1 << 3) : 0;
                options |= this.conflictButtonItem.Down ? (uint)(1 << 4) : 0;
                try
                {
                    // The mask is saved even when the close was cancelled above. A failed save is
                    // only traced and does not stop the form from closing.
                    this._config.SetParameter("ADDRESSBOOKSYNC", "CHANGEMASK", options);
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.WriteLine(string.Format("Ukladani nastaveni filtru Exception : {0}", ex.Message));
                }
            }
        }
       
        /// <summary>
        /// Raised by the shared text manager. It re-applies the title, column headers, button texts
        /// and hints in the current language.
        /// </summary>
        private void OnLanguageChanged(object sender, EventArgs e)
        {
            this.InitFormTexts();
        }
        #endregion Udalosti
        // dvojklik na radek
      
        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            DevExpress.XtraGrid.Columns.GridColumn currentColumn = gridView1.FocusedColumn;
            // Double click on either name column opens both sides of the contact side by side.
            // Side A is CybeRa, side B is the email client.
            if (currentColumn.FieldName == "JSFullName" || currentColumn.FieldName == "EXTFullName")
            {
                GeneralPhoneBookItem item = gridView1.GetFocusedRow() as GeneralPhoneBookItem;
                // The dialog only shows values. Nothing typed into it is read back after
                // ShowDialog returns.
                ContactDetailsForm f = new ContactDetailsForm();
                f.FirstNameAEdit.Text = item.JSFirstName;
                f.LastNameAEdit.Text = item.JSLastName;
                f.FullNameAEdit.Text = item.JSFullName;
                f.CompanyAEdit.Text = item.JSCompany;
                f.PHomeAEdit.Text = item.JSPhoneHome;
                f.PMobileAEdit.Text = item.JSPhoneMobile;
                f.PBusinessAEdit.Text = item.JSPhoneBusiness;
                f.NoteAEdit.Text = item.JSNote;
                // The ring tone is shown only when that side has a full name, so a side with no
                // name shows an empty ring field.
                f.RingAEdit.Text = (item.JSFullName == String.Empty)? String.Empty : item.JSRingTone.ToString();
                f.FirstNameBEdit.Text = item.EXTFirstName;
                f.LastNameBEdit.Text = item.EXTLastName;
                f.FullNameBEdit.Text = item.EXTFullName;
                f.CompanyBEdit.Text = item.EXTCompany;
                f.PHomeBEdit.Text = item.EXTPhoneHome;
                f.PMobileBEdit.Text = item.EXTPhoneMobile;
                f.PBusinessBEdit.Text = item.EXTPhoneBusiness;
                f.NoteBEdit.Text = item.EXTNote;
                f.RingBEdit.Text = (item.EXTFullName == String.Empty) ? String.Empty : item.EXTRingTone.ToString();
                f.ShowDialog(this);
            }
            if (currentColumn.FieldName == "Action" || currentColumn.FieldName == "ActionImg")
            {
                GeneralPhoneBookItem item = gridView1.GetFocusedRow() as GeneralPhoneBookItem;
                int rowHandle = gridView1.FocusedRowHandle;
                // The view is sorted by JSFullName, so the row handle is mapped to the
                // ActSourceData index before the new action is written back.
                int dataSourceIndex = gridView1.GetDataSourceRowIndex(rowHandle);
                SyncAction JSAction = item.Action;
                SynchronizationEngineExt2SW.FindItem _Find =
                    new SynchronizationEngineExt2SW.FindItem(item.InternID);
                // The planned action comes from the OrigList copy with the same InternID, not from
                // the row. The row's Action is only the current choice.
                JTAddressBookItem jtItem = this.OrigList.Find(_Find.ExistsItemInPCPBookByInternalID);
                SyncAction EXTAction = jtItem.Action;
                // For a new conflict, each double click moves NoChange (or any other action) to
                // UpdateFromOutlook, then UpdateFromPhone, then back to NoChange.
                if (EXTAction == SyncAction.CommonConflict)
                {
                    switch (JSAction)
                    {
                        case SyncAction.UpdateFromPhone:
                            {
                                JSAction = SyncAction.NoChange;
                                break;
                            }
                        case SyncAction.UpdateFromOutlook:
                            {
                                JSAction = SyncAction.UpdateFromPhone;
                                break;
                            }
                        case SyncAction.NoChange:
                        default:
                            {
                                JSAction = SyncAction.UpdateFromOutlook;
                                break;
                            }
                    }
                }
                else if (EXTAction == SyncAction.UpdateConflict)
                {
                    // Starting from UpdateConflict, successive clicks give UpdateFromOutlook, then
                    // UpdateFromPhone, then NoChange.
                    switch (JSAction)
                    {
                        case SyncAction.UpdateConflict:
                            {
                                JSAction = SyncAction.UpdateFromOutlook;
                                break;
                            }
                        case SyncAction.UpdateFromOutlook:
                            {
                                JSAction = SyncAction.UpdateFromPhone;
                                break;
                            }
                        case SyncAction.UpdateFromPhone:
                        default:
                            {
                                JSAction = SyncAction.NoChange;
                                break;
                            }
                    }
                }
                else if (EXTAction == SyncAction.DeleteFromOutlook)
                {
                    // Clicks cycle through NoChange, Insert2Phone, DeleteFromOutlook and back to
                    // NoChange. Any other current action becomes NoChange.
                    switch (JSAction)
                    {
                        case SyncAction.NoChange:
                            {
                                JSAction = SyncAction.Insert2Phone;
                                break;
                            }
                        case SyncAction.Insert2Phone:
                            {
                                JSAction = SyncAction.DeleteFromOutlook;
                                break;
                            }
                        case SyncAction.DeleteFromOutlook:
                        default:
                            {
                                JSAction = SyncAction.NoChange;
                                break;
                            }
                    }
                }
                else if (EXTAction == SyncAction.DeleteFromPhone)
                {
                    // The same cycle as the branch above, using NoChange, Insert2Outlook and
                    // DeleteFromPhone.
                    switch (JSAction)
                    {
                        case SyncAction.NoChange:
                            {
                                JSAction = SyncAction.Insert2Outlook;
                                break;
                            }
                        case SyncAction.Insert2Outlook:
                            {
                                JSAction = SyncAction.DeleteFromPhone;
                                break;
                            }
                        case SyncAction.DeleteFromPhone:
                        default:
                            {
                                JSAction = SyncAction.NoChange;
                                break;
                            }
                    }
                }
                else if (EXTAction == SyncAction.UpdateFromOutlookImpossible)
                {
                    // The row is reset to its planned action every time, so a double click cannot
                    // change it.
                    JSAction = EXTAction;
                }
                else
                {
                    // All other items toggle between the originally planned action and NoChange.
                    if (JSAction == SyncAction.NoChange)
                    {
                        JSAction = EXTAction;
                    }
                    else
                    {
                        JSAction = SyncAction.NoChange;
                    }
                }
                // The new action is written to the item object that OriginalSourceData also holds,
                // so a later SetFilter keeps it. RefreshDataSource makes the grid fetch ActionImg
                // again. The filter is not reapplied here, so the row stays visible even if its
                // new action is filtered out.
                this.ActSourceData[dataSourceIndex].Action = JSAction;
                this.gridControl1.RefreshDataSource();
            }
        }

        private void gridView1_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            // ActionImg is the only unbound column. Its image is worked out from the row's current
            // Action each time the grid asks for the value.
            if (e.Column.FieldName == "ActionImg")
            {
                // ListSourceRowIndex is the row's index in the bound list, ActSourceData, not its
                // sorted position on screen.
                int sourceRowIndex = e.ListSourceRowIndex;
                // An action with no case below leaves e.Value unset, so the cell shows no image.
                switch (this.ActSourceData[sourceRowIndex].Action)
                {
                    case SyncAction.NoChange:
                        {                            
                            e.Value = CybeRa.UIBlocks.AddressBookSync.Properties.Resources.SyncNoChange;
                            break;
                        }
                    case SyncAction.UpdateConflict:
                        {
                            e.Value = CybeRa.UIBlocks.AddressBookSync.Properties.Resources.SyncConflict;
                            break;
                        }
                    // Copy to email client and UpdateFromPhone share one icon. Copy to CybeRa and
                    // UpdateFromOutlook share another. Both conflict kinds and blocked show the
                    // conflict icon.
                    case SyncAction.Insert2Outlook:
                        {
                            e.Value = CybeRa.UIBlocks.AddressBookSync.Properties.Resources.SyncUFD;
                            break;
                        }
                    case SyncAction.Insert2Phone:
                        {
                            e.Value = CybeRa.UIBlocks.AddressBookSync.Properties.Resources.SyncUFO;
                            break;
                        }
                    case SyncAction.DeleteFromOutlook:
                        {
                            e.Value = CybeRa.UIBlocks.AddressBookSync.Properties.Resources.SyncDelete;
                            break;
                        }
                    case SyncAction.DeleteFromPhone:
                        {
                            e.Value = CybeRa.UIBlocks.AddressBookSync.Properties.Resources.SyncDelete;
                            break;
                        }
                    case SyncAction.UpdateFromOutlook:
                        {
                            e.Value = CybeRa.UIBlocks.AddressBookSync.Properties.Resources.SyncUFO;
                            break;
                        }
                    case SyncAction.UpdateFromPhone:
                        {
                            e.Value = CybeRa.UIBlocks.AddressBookSync.Properties.Resources.SyncUFD;
                            break;
                        }
                    case SyncAction.CommonConflict:
                        {
                            e.Value = CybeRa.UIBlocks.AddressBookSync.Properties.Resources.SyncConflict;
                            break;
                        }
                    case SyncAction.UpdateFromOutlookImpossible:
                        {
                            e.Value = CybeRa.UIBlocks.AddressBookSync.Properties.Resources.SyncConflict;
                            break;
                        }
                        
                }
            }


        }

        private void toolTipController1_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            // Runs only when no other tooltip has been supplied and the pointer is over the grid
            // control.
            if ((e.Info == null) && (e.SelectedControl.Name == "gridControl1"))
            {
                GridView view = gridControl1.KeyboardFocusView as GridView;
                GridHitInfo hitInfo = view.CalcHitInfo(e.ControlMousePosition);
                // Only data cells get a tooltip; headers and empty areas of the grid get none.
                if (hitInfo.InRowCell)
                {
                    String gridTip = string.Empty;
                    if ((hitInfo.Column.FieldName == "Action") || (hitInfo.Column.FieldName == "ActionImg"))
                    {
                        // Action cells explain the row's action with the same texts as the ribbon
                        // hints. The default case leaves the tip empty.
                        GeneralPhoneBookItem item = view.GetRow(hitInfo.RowHandle) as GeneralPhoneBookItem;
                        switch (item.Action)
                        {
                            case SyncAction.NoChange:
                                {
                                    gridTip = cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0607");
                                    break;
                                }
                            case SyncAction.Insert2Outlook:
                            case SyncAction.UpdateFromPhone:
                                {
                                    gridTip = cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0609");
                                    break;
                                }
                            case SyncAction.Insert2Phone:
                            case SyncAction.UpdateFromOutlook:
                                {
                                    gridTip = cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0610");
                                    break;
                                }
                            case SyncAction.DeleteFromOutlook:
                            case SyncAction.DeleteFromPhone:
                                {
                                    gridTip = cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0611");
                                    break;
                                }
                            case SyncAction.UpdateConflict:
                            case SyncAction.CommonConflict:
                            case SyncAction.UpdateFromOutlookImpossible:
                                {
                                    gridTip = cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0612");
                                    break;
                                }
                            default:
                                {
                                    break;
                                }

                        }
                    }
                    else
                    {
                        // Any other cell shows its own display text as the tip.
                        gridTip = view.GetRowCellDisplayText(hitInfo.RowHandle, hitInfo.Column);
                    }
                    // The row handle and column passed here identify the cell the tip belongs to,
                    // together with the text chosen above.
                    e.Info = new DevExpress.Utils.ToolTipControlInfo(new GridToolTipInfo(view, new
                        CellToolTipInfo(hitInfo.RowHandle, hitInfo.Column, "Text")), gridTip);
                }
            }
        }

    }
}
