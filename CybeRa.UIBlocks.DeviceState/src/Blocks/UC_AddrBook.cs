/*
 * Shows an address book's contacts in a grid with a live name search, and offers Call and Send SMS
 * for the focused contact through a context menu. Contacts come from iAddressBookInterface and are
 * wrapped as ContactStructExFN, whose FullName is built from the configured name order, then set
 * as the grid's DataSource. Typing sets a grid filter on FirstName and LastName. Address-book and
 * configuration events trigger reloads, and sync events lock the menu and run a progress marquee.
 * Grid, menu and cursor updates from other threads go through Invoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Skins;
using SOLRITOR.Communication.OBEX;
using CybeRa.UIBlocks.AddressBook;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.Configuration;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.TextManager;

namespace CybeRa.UIBlocks.DeviceState.Forms.Blocks
{
    public partial class UC_AddrBook : UC_Empty
    {
        #region Const region...
        /// <summary>
        /// Group and parameter names used both to read the full-name order and to register for
        /// changes to it, so the read and the subscription always refer to the same setting.
        /// </summary>
        private const string CONST_ADDRESBOOK_GROUP_NAME = "ADDRESSBOOK";
        private const string CONST_ADDRESBOOK_PARAM_FULLNAMEORDER = "FULLNAMEORDER";
        #endregion

        #region Nested types region...
        #region ContactStructExFN
        /// <summary>
        /// Contact row type for the grid: adds a FullName property that the FullName column
        /// displays and sorts on ascending.
        /// </summary>
        public class ContactStructExFN : ContactStruct
        {
            #region Property FullName
            private string _FullName;
            public string FullName
            {
                get { return _FullName; }
                set { _FullName = value; }
            }
            #endregion

            /// <summary>
            /// Parameterless constructor kept so the type can be created empty, for example when a
            /// BindingSource is given the type itself as its DataSource.
            /// </summary>
            public ContactStructExFN() : base()
            {
                
            }

            /// <summary>
            /// Copies every field from the source contact, then builds FullName from first and last
            /// name in the given order, so changing the order means building new wrappers.
            /// </summary>
            public ContactStructExFN(ContactStruct aCD, eFormatedNameOrder nameOrder) 
            {
                ID = aCD.ID;
                FirstName = aCD.FirstName;
                LastName = aCD.LastName;
                Company = aCD.Company;
                PhoneHome = aCD.PhoneHome;
                PhoneBusiness = aCD.PhoneBusiness;
                PhoneMobile = aCD.PhoneMobile;
                Note = aCD.Note;
                FullName = ContactData.ComposeFormatedName(FirstName, LastName, nameOrder);
            }
        }
        #endregion
        #endregion

        #region Delegates region...
        /// <summary>
        /// Delegate shapes used to re-invoke the matching methods on the control's UI thread when
        /// they are called from another thread.
        /// </summary>
        private delegate void dNoParam();
		private delegate void dStringParam(string value);
		private delegate void dBoolParam(bool value);
		private delegate void dSetCursor(Cursor cur);
        #endregion

        #region Private member region...
        private IContainer components;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit findTextEdit;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private System.Windows.Forms.BindingSource contactStructBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colID;
        private DevExpress.XtraGrid.Columns.GridColumn colFirstName;
        private DevExpress.XtraGrid.Columns.GridColumn colLastName;
        private DevExpress.XtraGrid.Columns.GridColumn colCompany;
        private DevExpress.XtraGrid.Columns.GridColumn colPhoneHome;
        private DevExpress.XtraGrid.Columns.GridColumn colPhoneBusiness;
        private DevExpress.XtraGrid.Columns.GridColumn colPhoneMobile;
        private DevExpress.XtraGrid.Columns.GridColumn colNote;
        private DevExpress.XtraGrid.Columns.GridColumn colFullName;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem CallItem;
        private ToolStripMenuItem SendSMSItem;
        private DevExpress.Utils.ImageCollection PhoneNumImgCollection;
        private DevExpress.XtraEditors.SimpleButton ClearBut;
        private DevExpress.XtraEditors.MarqueeProgressBarControl MarqueeProgressBarControl;

        /// <summary>
        /// Address book whose change and sync events drive reloads. It is subscribed in the
        /// constructor and unsubscribed in Dispose.
        /// </summary>
        private iAddressBookInterface _AddrBook;
        private iConfigurationAPP configManager;
        private iCallManager _CallManager;
        private iSmsEditor _SMSEditor;
        /// <summary>
        /// Last text typed into the find box. ReloadData passes it to the address book lookup.
        /// </summary>
        private string findText;
        /// <summary>
        /// Current full-name order from configuration; it is applied to every wrapper that
        /// ReloadData creates.
        /// </summary>
        private eFormatedNameOrder nameOrder;
        #endregion

        #region Dispose region...
        protected override void Dispose(bool disposing)
        {
            // The handlers detached here are the same three that the constructor attaches.
            if (disposing && (_AddrBook != null))
            {
                this._AddrBook.AddressBookChanged -= new EventHandler(_AddrBook_AddressBookChanged);
                this._AddrBook.Synchronizing -= new EventHandler(_AddrBook_Synchronizing);
                this._AddrBook.Synchronized -= new EventHandler(_AddrBook_Synchronized);
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Public methods region...
        /// <summary>
        /// Stores the collaborators, reads the name order before anything loads, then subscribes to
        /// configuration, skin and address-book events. The grid itself is not filled here; that
        /// happens on Load.
        /// </summary>
        public UC_AddrBook(iTextManager aTextManager, Interfaces.DeviceManager.iDevice aDevice, iAddressBookInterface aPhoneBook, iConfigurationAPP aConfig, iCallManager aCallManager, iSmsEditor aSMSEditor)
            : base(aTextManager, aDevice)
        {
            // for designer
            InitializeComponent();
            
            // phone book
            _AddrBook = aPhoneBook;
            // call manager
            _CallManager = aCallManager;
            // sms editor
            _SMSEditor = aSMSEditor;
			// titulek
			Title = "Search contacts";
            // text vyhledavani
            findText = string.Empty;

            //nacrst konfiguraci
            configManager = aConfig;
            // The name order must be set before the first ReloadData, otherwise the FullName
            // values would use the default enum value.
            GetNameOrderFromConfig();
            //registrovat zmeny v konfiguraci
            configManager.RegisterParameterChangedHandler(CONST_ADDRESBOOK_GROUP_NAME, CONST_ADDRESBOOK_PARAM_FULLNAMEORDER, nameOrderParameterChanged);

            // A skin change alters the theme's control color, so SetColors runs again to keep grid
            // rows matching the background.
            this.LookAndFeel.StyleChanged += new EventHandler(LookAndFeel_StyleChanged);
            
            //udalosti _AddrBook (iAddrBookInterface)
            this._AddrBook.AddressBookChanged += new EventHandler(_AddrBook_AddressBookChanged);
            // Synchronizing and Synchronized bracket an address-book sync. They turn the busy
            // state on and off.
            this._AddrBook.Synchronizing += new EventHandler(_AddrBook_Synchronizing);
            this._AddrBook.Synchronized += new EventHandler(_AddrBook_Synchronized);

            // Runs last so that localized text replaces the English title set above.
            InitFormTexts();
        }
        #endregion

        #region Protected method region...
        /// <summary>
        /// Applies localized captions to the label, the title, the four visible columns and both
        /// menu items. When there is no text manager, the texts from the designer and the
        /// constructor stay.
        /// </summary>
        protected override void InitFormTexts()
        {
            if (this._textManager != null)
            {
                this.labelControl1.Text = this._textManager.GetText("JT_AB0143");
                // titulek
                this.Title = this._textManager.GetText("JT_DS_SearchContacts");
                //columns
                if(this.gridView1!=null)
                {
                    // The designer adds nine columns, so this check only passes when all of them
                    // exist and lookup by field name will find each one.
                    if (this.gridView1.Columns.Count > 8)
                    {
                        this.gridView1.Columns["FullName"].Caption = this._textManager.GetText("JT_AB0102");
                        this.gridView1.Columns["PhoneHome"].Caption = this._textManager.GetText("JT_AB0106");
                        this.gridView1.Columns["PhoneBusiness"].Caption = this._textManager.GetText("JT_AB0107");
                        this.gridView1.Columns["PhoneMobile"].Caption = this._textManager.GetText("JT_AB0108");
                    }
                    else Trace.WriteLine("this.gridView1.Columns.Count<9 v InitFormTexts je null.");
                }
                else Trace.WriteLine("this.gridView1 v InitFormTexts je null.");

                // Menu item texts are set only here; the drop-down entries built on Opening show
                // the raw phone numbers instead.
                this.CallItem.Text=this._textManager.GetText("JT_AB0133");
                this.SendSMSItem.Text=this._textManager.GetText("JT_AB0134");

            }
            else Trace.WriteLine("this._textManager v InitFormTexts je null.");
        }

        #endregion

        #region Private method region...
        /// <summary>
        /// After an address-book change the find box is emptied first, so the reload that follows
        /// runs with the search text cleared.
        /// </summary>
        private void _AddrBook_AddressBookChanged(object sender, EventArgs e)
		{
			this.SetFindText(String.Empty);
			this.ReloadData();
		}
        
		/// <summary>
		/// Marshals to the UI thread when needed, because address-book events may be raised on
		/// another thread.
		/// </summary>
		private void SetFindText(string p)
		{
			if (this.findTextEdit.InvokeRequired)
			{
				dStringParam d = new dStringParam(this.SetFindText);
				this.Invoke(d, new object[] {p});
			}
			else this.findTextEdit.Text = p;
		}

		/// <summary>
		/// Enters the busy state: the marquee runs, the wait cursor shows and both menu items are
		/// disabled. Opening also checks for the wait cursor and keeps the items disabled while a
		/// sync runs.
		/// </summary>
		private void _AddrBook_Synchronizing(object sender, EventArgs e)
		{
            SetBlockGUI(true);
            SetCursor(Cursors.WaitCursor);
            CallItem.Enabled = false;
            SendSMSItem.Enabled = false;
		}

        /// <summary>
        /// True starts the marquee and shows the sync text; false stops it and clears the text.
        /// </summary>
        private void SetBlockGUI(bool aBlock)
        {
            if (this.MarqueeProgressBarControl.InvokeRequired)
            {
                dBoolParam d = new dBoolParam(SetBlockGUI);
                this.Invoke(d, new object[] { aBlock });
            }
            else 
            {
                this.MarqueeProgressBarControl.Enabled = aBlock;
                // Stopped is the inverse of the block flag, so the animation only runs while the
                // GUI is blocked.
                this.MarqueeProgressBarControl.Properties.Stopped = !aBlock;
                this.MarqueeProgressBarControl.Text = aBlock ? this._textManager.GetText("JT_ABS0504") : string.Empty; 
            }
        }

		/// <summary>
		/// Leaves the busy state set by _AddrBook_Synchronizing. Putting the cursor back to Default
		/// is what lets Opening enable the menu items again.
		/// </summary>
		private void _AddrBook_Synchronized(object sender, EventArgs e)
		{
            SetBlockGUI(false);
            SetCursor(Cursors.Default);
            CallItem.Enabled = true;
            SendSMSItem.Enabled = true;
        }

        /// <summary>
        /// Public and thread-marshalled. The cursor value also serves as a busy flag for
        /// contextMenuStrip1_Opening.
        /// </summary>
        public void SetCursor(Cursor cur)
        {
            if (this.InvokeRequired)
            {
                dSetCursor d = new dSetCursor(SetCursor);
                this.Invoke(d, new object[] {cur});
            }
            else this.Cursor = cur;
        }

        private void LookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            SetColors();
        }

        /// <summary>
        /// Converts SystemColors.Control through the current skin and uses it for data rows and for
        /// the empty grid area, so the grid matches the skinned control background.
        /// </summary>
        private void SetColors()
        {
            Skin currentSkin = CommonSkins.GetSkin(this.LookAndFeel);
            Color color = currentSkin.TranslateColor(SystemColors.Control);
            this.gridView1.Appearance.Row.BackColor = color;
            this.gridView1.Appearance.Empty.BackColor = color;
        }

        /// <summary>
        /// The parameter is read with "as string", so a value of any other type reaches
        /// Support.GetNameOrderFromString as null.
        /// </summary>
        public void GetNameOrderFromConfig()
        {
            string s = configManager.GetParameter(CONST_ADDRESBOOK_GROUP_NAME, CONST_ADDRESBOOK_PARAM_FULLNAMEORDER) as string;
            nameOrder = Support.GetNameOrderFromString(s);
        }

        #region Event handling region...
        /// <summary>
        /// First load of the grid and first color setup; both wait until the control's handle
        /// exists.
        /// </summary>
        private void UC_AddrBook_Load(object sender, EventArgs e)
        {
            ReloadData();
            SetColors();
        }

        /// <summary>
        /// Fetches contacts for findText and shows them as ContactStructExFN rows. When the lookup
        /// fails, the grid is emptied only if the search text is empty and the returned list has no
        /// items; in every other failing case it keeps its previous rows.
        /// </summary>
        public void ReloadData()
        {
            if (this.InvokeRequired)
            {
                dNoParam d = new dNoParam(ReloadData);
                this.Invoke(d);
            }
            else
            {
                List<ContactStruct> l;
                // The Boolean result decides whether the returned list is used at all. The list
                // capacity below is the returned count, so a list of 5 contacts gives a list of 5
                // wrappers.
                if (_AddrBook.GetContactListForTextInFullName(findText, out l))
                {
                    List<ContactStructExFN> ll = new List<ContactStructExFN>(l.Count);
                    foreach (ContactStruct aId in l)
                    {
                        ContactStructExFN aIdEx = new ContactStructExFN(aId, nameOrder);
                        ll.Add(aIdEx);
                    }
                    // Setting the grid's DataSource directly replaces the designer's
                    // BindingSource. The grid's sort and active filter still apply to the new
                    // rows.
                    gridControl1.DataSource = ll;
                }
                else if (findText == string.Empty && l.Count == 0)
                {
                    // An empty list bound in place of nothing, so the grid shows no rows instead
                    // of leftovers.
                    List<ContactStructExFN> ll = new List<ContactStructExFN>(l.Count);
                    gridControl1.DataSource = ll;
                }
            }
        }

        /// <summary>
        /// Each edit stores the text and re-filters at once. The Clear button is enabled only for
        /// non-empty text; this assignment runs after FindStart, so it overrides the unconditional
        /// enable inside FindStart.
        /// </summary>
        private void findTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            findText = findTextEdit.Text;
            FindStart(findText);
            ClearBut.Enabled = (findText == string.Empty) ? false : true;
        }

        /// <summary>
        /// Called by the configuration manager when the full-name order changes. The new order is
        /// read and all rows are rebuilt so that FullName shows it.
        /// </summary>
        private void nameOrderParameterChanged(string _groupId, string _paramId, object _newValue)
        {
            // This handler is not removed in Dispose, so a notification that arrives after
            // disposal returns here without touching the control.
            if (this.IsDisposed) return;
            GetNameOrderFromConfig();
            ReloadData();
        }

        /// <summary>
        /// Handles a click on Call itself. When Opening built a sub-menu (two or more numbers), the
        /// click only opens it, and dialing happens in CallItem_DropDownItemClicked.
        /// </summary>
        private void Calltem_Click(object sender, EventArgs e)
        {
            string sPhoneNumber;
            ToolStripMenuItem ci = (ToolStripMenuItem)this.contextMenuStrip1.Items["CallItem"];
            // No sub-items means the focused row had at most one number, so the first non-empty
            // one is used. Example: home "", business "555", mobile "" gives "555".
            if (ci.DropDownItems.Count < 1)
            {
                int FocusedHandle = this.gridView1.FocusedRowHandle;
                sPhoneNumber = this.gridView1.GetRowCellValue(FocusedHandle, "PhoneHome").ToString();
                if (sPhoneNumber == string.Empty)
                {
                    sPhoneNumber = this.gridView1.GetRowCellValue(FocusedHandle, "PhoneBusiness").ToString();
                    if (sPhoneNumber == string.Empty)
                    {
                        sPhoneNumber = this.gridView1.GetRowCellValue(FocusedHandle, "PhoneMobile").ToString();
                    }
                }
            }
            else sPhoneNumber = string.Empty;
            // Nothing is dialed when all three numbers are empty or there is no call manager.
            if ((sPhoneNumber != string.Empty) && (_CallManager != null)) _CallManager.Dial(sPhoneNumber);
        }

        /// <summary>
        /// Same number choice as Calltem_Click, but the chosen number opens a new SMS in the
        /// editor.
        /// </summary>
        private void SendSMSItem_Click(object sender, EventArgs e)
        {
            string sPhoneNumber;
            ToolStripMenuItem ci = (ToolStripMenuItem)this.contextMenuStrip1.Items["SendSMSItem"];
            if (ci.DropDownItems.Count < 1)
            {
                int FocusedHandle = this.gridView1.FocusedRowHandle;
                sPhoneNumber = this.gridView1.GetRowCellValue(FocusedHandle, "PhoneHome").ToString();
                if (sPhoneNumber == string.Empty)
                {
                    sPhoneNumber = this.gridView1.GetRowCellValue(FocusedHandle, "PhoneBusiness").ToString();
                    if (sPhoneNumber == string.Empty)
                    {
                        sPhoneNumber = this.gridView1.GetRowCellValue(FocusedHandle, "PhoneMobile").ToString();
                    }
                }
            }
            else sPhoneNumber = string.Empty;
            if ((sPhoneNumber != string.Empty) && (_SMSEditor != null)) _SMSEditor.NewMessage(sPhoneNumber);
        }

        /// <summary>
        /// Rebuilds the Call and SMS menus for the focused row each time the menu opens. Both stay
        /// disabled unless the device line is ONLINE, the grid has rows and no sync is running
        /// (shown by the wait cursor).
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            eLineState actLineState = this._device.LineState;
            if (actLineState == eLineState.ONLINE)
            {
                    if (
                        (this.gridView1.RowCount > 0) && 
                        (this.Cursor != Cursors.WaitCursor)
                       )
                    {
                        int FocusedHandle = this.gridView1.FocusedRowHandle;
                        string strPhoneHome,strPhoneBusiness,strPhoneMobile;
                        int PhoneCount = CheckPhoneNumbersInRow(FocusedHandle,out strPhoneHome,out strPhoneBusiness,out strPhoneMobile);
                        ToolStripMenuItem ciCall = (ToolStripMenuItem)this.contextMenuStrip1.Items["CallItem"];
                        ToolStripMenuItem ciSMS = (ToolStripMenuItem)this.contextMenuStrip1.Items["SendSMSItem"];
                        // Sub-items from the previous opening are removed first; otherwise numbers
                        // would pile up across openings.
                        ciCall.DropDownItems.Clear();
                        ciSMS.DropDownItems.Clear();
                        // The count decides the menu shape: 0 disables both items, 2 or 3 build a
                        // sub-menu per number, and 1 leaves the items without sub-menus so their
                        // Click handlers pick the single number.
                        switch (PhoneCount)
                        {
                            case 0:
                                this.CallItem.Enabled = false;
                                this.SendSMSItem.Enabled = false;
                                break;
                            // Each non-empty number gets a sub-item under Call and one under Send
                            // SMS, labelled with the number, which the drop-down handlers later
                            // read back as the target.
                            case 2:
                            case 3:
                                this.CallItem.Enabled = true;
                                this.SendSMSItem.Enabled = true;
                                if (strPhoneHome != string.Empty)
                                {
                                    if (_CallManager != null)
                                    {
                                        ToolStripMenuItem ci = new ToolStripMenuItem();
                                        ci.Text = strPhoneHome;
                                        // Home, business and mobile entries use image indexes 0, 1
                                        // and 2 of PhoneNumImgCollection.
                                        ci.Image = PhoneNumImgCollection.Images[0];
                                        ciCall.DropDownItems.Add(ci);
                                    }
                                    else this.CallItem.Enabled = false;
                                    if (_SMSEditor != null)
                                    {
                                        ToolStripMenuItem ci = new ToolStripMenuItem();
                                        ci.Text = strPhoneHome;
                                        ci.Image = PhoneNumImgCollection.Images[0];
                                        ciSMS.DropDownItems.Add(ci);
                                    }
                                    else this.SendSMSItem.Enabled = false;
                                }
                                if (strPhoneBusiness != string.Empty)
                                {
                                    if (_CallManager != null)
                                    {
                                        ToolStripMenuItem ci = new ToolStripMenuItem();
                                        ci.Text = strPhoneBusiness;
                                        ci.Image = PhoneNumImgCollection.Images[1];
                                        ciCall.DropDownItems.Add(ci);
                                    }
                                    else this.CallItem.Enabled = false;
                                    if (_SMSEditor != null)
                                    {
                                        ToolStripMenuItem ci = new ToolStripMenuItem();
                                        ci.Text = strPhoneBusiness;
                                        ci.Image = PhoneNumImgCollection.Images[1];
                                        ciSMS.DropDownItems.Add(ci);
                                    }
                                    else this.SendSMSItem.Enabled = false;
                                }
                                if (strPhoneMobile != string.Empty)
                                {
                                    if (_CallManager != null)
                                    {
                                        ToolStripMenuItem ci = new ToolStripMenuItem();
                                        ci.Text = strPhoneMobile;
                                        ci.Image = PhoneNumImgCollection.Images[2];
                                        ciCall.DropDownItems.Add(ci);
                                    }
                                    else this.CallItem.Enabled = false;
                                    if (_SMSEditor != null)
                                    {
                                        ToolStripMenuItem ci = new ToolStripMenuItem();
                                        ci.Text = strPhoneMobile;
                                        ci.Image = PhoneNumImgCollection.Images[2];
                                        ciSMS.DropDownItems.Add(ci);
                                    }
                                    else this.SendSMSItem.Enabled = false;
                                }
                                break;
                            // Also catches any count outside 0 to 3. Each item is enabled only if
                            // its service is present.
                            case 1:
                            default:
                                if (_CallManager != null)
                                {
                                    this.CallItem.Enabled = true;
                                }
                                else this.CallItem.Enabled = false;
                                if (_SMSEditor != null)
                                {
                                    this.SendSMSItem.Enabled = true;
                                }
                                else this.SendSMSItem.Enabled = false;
                                break;
                        }
                    }
                    else
                    {
                        this.CallItem.Enabled = false;
                        this.SendSMSItem.Enabled = false;
                    }
            }
            else
            {
                this.CallItem.Enabled = false;
                this.SendSMSItem.Enabled = false;
            }

        }

        /// <summary>
        /// Reads the three phone cells of a row and returns how many are non-empty, from 0 to 3.
        /// Example: home "1", business "", mobile "2" returns 2.
        /// </summary>
        private int CheckPhoneNumbersInRow(int hrow, out string phome, out string pbusiness, out string pmobile)
        {
            int pcount = 0;
            phome = this.gridView1.GetRowCellValue(hrow, "PhoneHome").ToString();
            if (phome != string.Empty) pcount++;
            pbusiness = this.gridView1.GetRowCellValue(hrow, "PhoneBusiness").ToString();
            if (pbusiness != string.Empty) pcount++;
            pmobile = this.gridView1.GetRowCellValue(hrow, "PhoneMobile").ToString();
            if (pmobile != string.Empty) pcount++;
            return pcount;
        }

        /// <summary>
        /// The clicked sub-item's text is the phone number placed there by
        /// contextMenuStrip1_Opening.
        /// </summary>
        private void CallItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            string sPhoneNumber;
            ToolStripItem tsi = e.ClickedItem;
            sPhoneNumber = tsi.Text;
            if ((sPhoneNumber != string.Empty) && (_CallManager != null)) _CallManager.Dial(sPhoneNumber);
        }

        /// <summary>
        /// Sub-items exist here only if _SMSEditor was present when the menu was built in Opening.
        /// </summary>
        private void SendSMSItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            string sPhoneNumber;
            ToolStripItem tsi = e.ClickedItem;
            sPhoneNumber = tsi.Text;
            _SMSEditor.NewMessage(sPhoneNumber);
        }

        /// <summary>
        /// Clears the search through FindStop.
        /// </summary>
        private void ClearBut_Click(object sender, EventArgs e)
        {
            FindStop();
        }

        /// <summary>
        /// Filters the grid to rows whose FirstName or LastName contains the text. Example: "an"
        /// gives FirstName Like '%an%' Or LastName Like '%an%'.
        /// </summary>
        private void FindStart(string searchstr)
        {
            ClearBut.Enabled = true;
            // The search text is wrapped in % on both sides, which makes Like a substring match.
            CriteriaOperator expr1 = new BinaryOperator("FirstName", "%" + searchstr + "%", BinaryOperatorType.Like);
            CriteriaOperator expr2 = new BinaryOperator("LastName", "%" + searchstr + "%", BinaryOperatorType.Like);
            // Setting ActiveFilterCriteria replaces any previous filter, so only the latest text
            // applies.
            this.gridView1.ActiveFilterCriteria = CriteriaOperator.Or(expr1,expr2);
            Trace.WriteLine(String.Format("expr1 = {0}, expr2 = {1}", expr1.LegacyToString(), expr2.LegacyToString()));
            Trace.WriteLine(String.Format("Main View = {0}", this.gridControl1.MainView.Name));
            this.gridControl1.Refresh();
        }

        /// <summary>
        /// Empties the find box, then turns off the grid filter, so the grid ends with no active
        /// filter whatever the edit handler set meanwhile.
        /// </summary>
        private void FindStop()
        {
            this.findTextEdit.EditValue = string.Empty;
            // The filter is disabled rather than removed, and the next FindStart sets new
            // criteria.
            this.gridView1.ActiveFilterEnabled = false;
            ClearBut.Enabled = false;
        }
        #endregion
        #endregion
    }
}
