/*
 * Binds one grid to either a folder's message table or an SMS chat contact list, and runs the
 * message actions (reply, forward, edit, send, restore, delete, copy/move, dial, add contact) for
 * the selected rows through the repository and the editor. A null browsedFolder means chat mode;
 * ShowFolderContents and ShowSmsChat switch modes, and most handlers branch on that field. The
 * constructor unpacks a positional object array, sets captions and then wires the grid and ribbon
 * events. Results go to the host through events such as ShowMessage, MessageCountChanged and
 * ShowInfo. Grid rebinding and button-state updates are marshalled with Invoke when called off the
 * UI thread.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using SOLRITOR.Communication;
using SOLRITOR.Utils;
using SOLRITOR.Utils.SMS;

using LangSupport;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.DeviceManager;

namespace CybeRa.UIBlocks.SmsManager
{
    public partial class cMessageBrowser
    {
        #region Events
        // request from message data control to show a message
        public event EventHandler<TypedEventArgs<iMessage>> ShowMessage;

        /// <summary>
        /// Raised with the total and selected message counts; chat mode passes -1 for both, so
        /// listeners must treat negative values as "no counts".
        /// </summary>
        public event EventHandler<MessageCountEventArgs> MessageCountChanged;

        /// <summary>
        /// Raised by Restore when at least one selected row had no data row or the repository
        /// refused to restore it.
        /// </summary>
        public event EventHandler RefreshFolderStructure;

        /// <summary>
        /// Raised on every mouse move over the grid with a hint text; an empty string clears the
        /// hint.
        /// </summary>
        public event EventHandler<TypedEventArgs<string>> ShowInfo;

        /// <summary>
        /// Raised in chat mode with the contact item whose index equals the focused row handle.
        /// </summary>
        public event EventHandler<TypedEventArgs<cSmsChatContactListItem>> SmsChatContactSelected;

        /// <summary>
        /// Carries the phone number taken from the clicked dial menu item's tag.
        /// </summary>
        public event EventHandler<TypedEventArgs<string>> Dial;

        /// <summary>
        /// Raised after a focused message's New flag has been cleared in the repository and in its
        /// row.
        /// </summary>
        public event EventHandler MessageRead;
        #endregion

        #region Fields

        GridControl gridControl;
        GridView gridView;
        /// <summary>
        /// Hit info taken at the last mouse-down; MouseMove uses its point as the drag origin and
        /// stays null until the first press.
        /// </summary>
        GridHitInfo gridHitInfo;
        PopupMenu popupMenu;
        iSmsRepository msgRep;
        LangSupport.TextEngine textEngine;
        iSmsEditor smsEditor;
        iDevice device;
        Form parentForm;
        DataTable dataTable;
        iSmsABWrapper abook;
        iAddressBookInterface addressBook;
        ImageList imageList;
        /// <summary>
        /// While true, gridView_FocusedRowChanged returns at once, so focus changes neither show a
        /// message nor update the buttons.
        /// </summary>
        bool blockFocusedRowChangedEventHandler;

        /// <summary>
        /// Column references found by field name in the constructor; colNumber, colText and
        /// colOrigPath get their values through CustomUnboundColumnData.
        /// </summary>
        GridColumn colNumber;
        GridColumn colText;
        GridColumn colTime;
        GridColumn colOrigPath;
        GridColumn colImage;

        RibbonControl ribbonControl;
        BarButtonItem btnNewMsg;
        BarButtonItem btnDwlMsg;
        BarButtonItem btnRplMsg;
        BarButtonItem btnFwdMsg;
        BarButtonItem btnEdtMsg;
        BarButtonItem btnSndMsg;
        BarButtonItem btnRstMsg;
        BarButtonItem btnDelMsg;
        BarButtonItem btnAddContact;
        BarButtonItem btnDial;

        /// <summary>
        /// The currently displayed Folder.
        /// </summary>
        iFolder browsedFolder;
        /// <summary>
        /// Data source in chat mode; row handles are used directly as indexes into this list.
        /// </summary>
        List<cSmsChatContactListItem> smsChatContactList;
        #endregion

        #region Public
        /// <summary>
        /// Total count of all Messages currently displayed. 
        /// </summary>
        public Int32 AllMessageCount
        {
            get { return gridView.RowCount; }
        }

        public Int32 SelectedMessageCount
        {
            get { return gridView.SelectedRowsCount; }
        }

        /// <summary>
        /// Get the Folder which is currently displayed.
        /// </summary>
        public iFolder BrowsedFolder
        {
            get { return browsedFolder; }
        }

        public LangSupport.TextEngine TextEngine
        {
            // Setting a new engine re-applies all captions immediately and raises a count update.
            set { textEngine = value; ChangeLanguage(); }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public cMessageBrowser(Object[] mbdata)
        {
            // Positional layout: 0 grid, 1 popup menu, 2 repository, 3 text engine, 4 ribbon, 5
            // SMS address book wrapper, 6 editor, 7 device, 8 parent form, 9 address book, 10
            // image list. A wrong element type throws InvalidCastException here.
            gridControl = (GridControl)mbdata[0];
            // The grid's main view must be a GridView or this cast throws.
            gridView = (GridView)gridControl.MainView;
            popupMenu = (PopupMenu)mbdata[1];
            msgRep = (iSmsRepository)mbdata[2];
            textEngine = (LangSupport.TextEngine)mbdata[3];
            ribbonControl = (RibbonControl)mbdata[4];
            abook = (iSmsABWrapper)mbdata[5];
            smsEditor = (iSmsEditor)mbdata[6];
            device = (iDevice)mbdata[7];
            parentForm = (Form)mbdata[8];
            addressBook = (iAddressBookInterface)mbdata[9];
            imageList = (ImageList)mbdata[10];

            ColumnView dataColumns = (ColumnView)gridControl.MainView;
            // Column names must match the view's designed columns; a missing one yields null and
            // fails later when a caption is set.
            colNumber = dataColumns.Columns["NumberModified"];
            colText = dataColumns.Columns["MsgText"];
            colTime = dataColumns.Columns["MsgTime"];
            colOrigPath = dataColumns.Columns["OrigPathModified"];
            colImage = dataColumns.Columns["Image"];

            // Newest messages first: a descending sort on the time column is added once per
            // construction.
            gridView.SortInfo.Add(new GridColumnSortInfo(colTime, DevExpress.Data.ColumnSortOrder.Descending));

            // Buttons are looked up by item name in the ribbon's item collection, so these names
            // must exist there.
            btnNewMsg = (BarButtonItem)ribbonControl.Items["btnNewMsg"];
            btnDwlMsg = (BarButtonItem)ribbonControl.Items["btnDwlMsg"];
            btnRplMsg = (BarButtonItem)ribbonControl.Items["btnRplMsg"];
            btnFwdMsg = (BarButtonItem)ribbonControl.Items["btnFwdMsg"];
            btnEdtMsg = (BarButtonItem)ribbonControl.Items["btnEdtMsg"];
            btnSndMsg = (BarButtonItem)ribbonControl.Items["btnSndMsg"];
            btnRstMsg = (BarButtonItem)ribbonControl.Items["btnRstMsg"];
            btnDelMsg = (BarButtonItem)ribbonControl.Items["btnDelMsg"];
            btnAddContact = (BarButtonItem)ribbonControl.Items["btnAddContact"];
            btnDial = (BarButtonItem)ribbonControl.Items["btnDial"];

            // browsedFolder is still null here, so SetColumnHeaders applies the chat-mode layout
            // until a folder is shown.
            ChangeLanguage();
            AddEventHandlers();
        }

        /// <summary>
        /// Called once from the constructor; a second call would subscribe every handler twice.
        /// </summary>
        void AddEventHandlers()
        {
            gridView.CustomDrawCell += new RowCellCustomDrawEventHandler(gridView_CustomDrawCell);
            gridView.CustomUnboundColumnData += new CustomColumnDataEventHandler(gridView_CustomUnboundColumnData);
            gridView.FocusedRowChanged += new FocusedRowChangedEventHandler(gridView_FocusedRowChanged);
            gridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(gridView_SelectionChanged);
            gridView.MouseUp += new MouseEventHandler(gridView_MouseUp);
            gridView.MouseDown += new MouseEventHandler(gridView_MouseDown);
            gridView.MouseMove += new MouseEventHandler(gridView_MouseMove);
            gridView.DoubleClick += new EventHandler(gridView_DoubleClick);
            gridView.RowStyle += new RowStyleEventHandler(gridView_RowStyle);

            btnNewMsg.ItemClick += new ItemClickEventHandler(New_Click);
            btnRplMsg.ItemClick += new ItemClickEventHandler(Reply_Click);
            btnFwdMsg.ItemClick += new ItemClickEventHandler(Forward_Click);
            btnEdtMsg.ItemClick += new ItemClickEventHandler(Edit_Click);
            btnSndMsg.ItemClick += new ItemClickEventHandler(Send_Click);
            btnRstMsg.ItemClick += new ItemClickEventHandler(Restore_Click);
            btnDelMsg.ItemClick += new ItemClickEventHandler(Delete_Click);
        }
        #endregion

        #region Private
        /// <summary>
        /// Only the captions that don't depend on the folder type are set here; colNumber and
        /// colTime captions come from SetColumnHeaders.
        /// </summary>
        private void ChangeLanguage()
        {
            colText.Caption = textEngine.GetText("JT_SMS_MESSAGE_TEXT");
            colOrigPath.Caption = textEngine.GetText("JT_SMS_ORIGINAL_PATH");
            gridView.GroupPanelText = textEngine.GetText("JT_SMS_DRAGTOGROUP");

            SetColumnHeaders();

            // Re-raises the current counts so listeners can rebuild any text they derive from
            // them.
            if (MessageCountChanged != null)
                MessageCountChanged(this, new MessageCountEventArgs(gridView.RowCount, gridView.SelectedRowsCount));
        }

        /// <summary>
        /// Stops at the first selected row whose IsBeingSent value is non-zero; that column must
        /// hold Int64 values or the unboxing cast throws.
        /// </summary>
        bool IsAnySelectedMessageBeingSent()
        {
            int[] rows = gridView.GetSelectedRows();
            foreach (int i in rows)
            {
                DataRow dr = gridView.GetDataRow(i);
                if ((Int64)dr["IsBeingSent"] != 0)
                    return true;
            }

            return false;
        }
        /// <summary>
        /// Recomputes the enabled state of the message action buttons from the folder type, the
        /// selection count, editor presence and device state; New, add-contact and dial buttons are
        /// left alone.
        /// </summary>
        private void SetMenuItemsEnabled()
        {
            // disable all if no folder is selected
            if (browsedFolder == null)
            {
                btnDelMsg.Enabled = btnEdtMsg.Enabled = btnFwdMsg.Enabled = btnRplMsg.Enabled =
                btnRstMsg.Enabled = btnSndMsg.Enabled = false;

                return;
            }

            // Reply and forward need the inbox, at least one selected row and an editor.
            btnRplMsg.Enabled = browsedFolder.Type == eFolderType.eInbox && gridView.SelectedRowsCount > 0 && smsEditor != null;
            btnFwdMsg.Enabled = browsedFolder.Type == eFolderType.eInbox && gridView.SelectedRowsCount > 0 && smsEditor != null;
            // Editing is offered for drafts and outbox only.
            btnEdtMsg.Enabled = (browsedFolder.Type == eFolderType.eDrafts ||
                                browsedFolder.Type == eFolderType.eOutbox) && gridView.SelectedRowsCount > 0 && smsEditor != null;
            // Restore needs no editor, only the deleted folder and a selection.
            btnRstMsg.Enabled = browsedFolder.Type == eFolderType.eDeleted && gridView.SelectedRowsCount > 0;
            // Folders with this attribute allow deleting only when the device supports it and no
            // selected row carries an unsupported ID.
            if (browsedFolder.ContainsAttrib(eFolderAttribs.eSmsEvenLess))
            {
                // delete button only enabled if deleting is supported for all selected messages
                if (!SmsManagerInfo.SuppSmsDelete)
                {
                    btnDelMsg.Enabled = false;
                }
                else
                {
                    // Each row's SmsID is a semicolon list; an exact "-1" token disables delete.
                    // Example: "12;-1;14" disables it, "12;13" keeps it enabled, and "-10" does
                    // not match.
                    bool changed = true;
					foreach (int i in gridView.GetSelectedRows())
					{
						string smsIdString = (string)gridView.GetDataRow(i)["SmsID"];
						string[] ids = smsIdString.Split(';');
						List<string> LSmsIDs = new List<string>(ids);
						if (LSmsIDs.Contains("-1"))
						{
							btnDelMsg.Enabled = false;
							changed = false;
							break;
						}
					}

                    if (changed)
                    {
                        btnDelMsg.Enabled = true;
                    }
                }
            }
            else
            {
                btnDelMsg.Enabled = true;
            }

            // Delete, once allowed by the folder rules, still requires at least one selected row.
            if (btnDelMsg.Enabled)
            {
                btnDelMsg.Enabled = gridView.SelectedRowsCount > 0;
            }

            // Sending requires the device to be online, whatever the folder.
            if (!SmsManagerInfo.DeviceOnline)
            {
                btnSndMsg.Enabled = false;
            }
            else
            {
                // Outbox sending needs exactly one selected row; multiple selection disables it.
                if (browsedFolder.Type == eFolderType.eOutbox && gridView.SelectedRowsCount == 1)
                {
                    btnSndMsg.Enabled = true;
                }
                else if (browsedFolder.Type == eFolderType.eDrafts && gridView.SelectedRowsCount == 1)
                {
                    // A draft can be sent only if its Numbers field is neither DBNull nor empty,
                    // so a draft without recipients keeps the button disabled.
                    int[] selRows = gridView.GetSelectedRows();
                    DataRow dr = gridView.GetDataRow(selRows[0]);
                    if (dr != null && !dr["Numbers"].Equals(DBNull.Value) && (string)dr["Numbers"] != string.Empty)
                        btnSndMsg.Enabled = true;
                    else
                        btnSndMsg.Enabled = false;
                }
                else
                {
                    btnSndMsg.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Rebuilds the popup's dial entries for the focused row's message: old entries (tag
        /// containing "DIAL") are removed, then one entry per number is inserted before the first
        /// "CONTACT" link, or appended when there is none.
        /// </summary>
        void CreateDialMenuItems()
        {
            DataRow dr = gridView.GetDataRow(gridView.FocusedRowHandle);
            iMessage message = msgRep.FetchMessage(dr);
            List<BarItem> DialMenuItems = new List<BarItem>();

            // remove dial menu items if already existing
            foreach (BarItem item in ribbonControl.Items)
            {
                // Stale entries are found through the ribbon's item collection by their string
                // tag, so any other item whose tag contains "DIAL" would be removed too.
                if (item.Tag != null && item.Tag is string)
                    if (((string) item.Tag).Contains("DIAL"))
                        DialMenuItems.Add(item);
            }
            foreach (BarItem item in DialMenuItems)
            {
                ribbonControl.Items.Remove(item);
            }


            // A message without numbers leaves the popup with no dial entries at all.
            if (message.NumberList.Count == 0)
                return;

            // MouseUp calls this before CreateAddContactMenuItems, so the insertion point is a
            // contact link left from the previous popup; those links are rebuilt afterwards at the
            // end.
            BarItemLink nextLink = null;
            // add dial menu items before "Add Contact" menu items
            foreach (BarItemLink link in popupMenu.ItemLinks)
            {
                if (link.Item.Tag != null && link.Item.Tag is string)
                    if ((link.Item.Tag as string).Contains("CONTACT"))
                    {
                        nextLink = link;
                        break;
                    }
            }

            for (int i = 0; i < message.NumberList.Count; i++)
            {
                BarButtonItem newDial = new BarButtonItem();
                newDial.Caption = String.Format(textEngine.GetText("JT_SMS_DIAL") + " {0}", message.NumberList[i]);
                // Tag layout "DIAL", NUL, number: Dial_Click splits on NUL and takes index 1.
                // Example: "DIAL\00123" splits into "DIAL" and "0123".
                newDial.Tag = "DIAL" + '\0' + message.NumberList[i];
                newDial.ImageIndex = 5;
                newDial.ItemClick += new ItemClickEventHandler(Dial_Click);

                BarItemLink itemLink;
                if (nextLink == null)
                {
                    itemLink = popupMenu.AddItem(newDial);
                }
                else
                {
                    itemLink = popupMenu.InsertItem(nextLink, newDial);
                }

                // Only the first dial link starts a group, giving one separator above the whole
                // block.
                itemLink.BeginGroup = (i == 0 ? true : false);
            }
        }

        /// <summary>
        /// Populates the 'add to addressbook'-menuitems on flyout 
        /// </summary>
        void CreateAddContactMenuItems()
        {
            // Only numbers with no name in the address book get an "add contact" entry; each is
            // appended to the popup end with tag "CONTACT", NUL, number, which AddContact_Click
            // splits.
            DataRow dr = gridView.GetDataRow(gridView.FocusedRowHandle);
            iMessage message = msgRep.FetchMessage(dr);
            List<BarItem> AddContactItems = new List<BarItem>();

            // remove add to contact menu items if already existing
            foreach (BarItem item in ribbonControl.Items)
            {
                if (item.Tag != null && item.Tag is string)
                    if ((item.Tag as string).Contains("CONTACT"))
                        AddContactItems.Add(item);
            }
            foreach (BarItem item in AddContactItems)
            {
                ribbonControl.Items.Remove(item);
            }


            if (message.NumberList.Count == 0)
                return;

            // Counts created entries, not numbers, so the separator lands on the first created
            // entry. Example: numbers A (known), B, C give entries for B and C, and B starts the
            // group.
            int first = 0;
            for (int i = 0; i < message.NumberList.Count; i++)
            {
                string contactName = addressBook.GetFullNameForPhoneNum(message.NumberList[i]);

                if (contactName == null || contactName == string.Empty) // dont create menu item if number is already assigned
                {
                    BarButtonItem newContact = new BarButtonItem();
                    // The localized text is itself the format string, with {0} replaced by the
                    // number.
                    newContact.Caption = String.Format(textEngine.GetText("JT_SMS_ADDCONTACT"), message.NumberList[i]);
                    newContact.Tag = "CONTACT" + '\0' + message.NumberList[i];
                    newContact.ItemClick += new ItemClickEventHandler(AddContact_Click);

                    BarItemLink itemLink = popupMenu.AddItem(newContact);

                    itemLink.BeginGroup = (first++ == 0 ? true : false);
                }
            }
        }

        void Reply()
        {
            // Collects the distinct Numbers strings of the selected rows and opens one new message
            // addressed to all of them.
            int[] indices = gridView.GetSelectedRows();
            string number = string.Empty;
            List<string> numberList = new List<string>(gridView.SelectedRowsCount);
            foreach (int i in indices)
            {
                DataRow dr = gridView.GetDataRow(i);
                // The whole field is compared, so "0123;0456" and "0123" count as different
                // entries; a DBNull field becomes null.
                number = dr["Numbers"] as string;
                if (!numberList.Contains(number))
                    numberList.Add(number);
            }
            smsEditor.NewMessage(numberList.ToArray());
        }

        void Delete()
        {
            // Device-backed folders (inbox and phone-sent) are checked first; any other folder
            // deletes straight away.
            int[] indices = gridView.GetSelectedRows();

            // Compared by reference with the repository's own folder objects.
            if (browsedFolder == msgRep.FolderInbox || browsedFolder == msgRep.FolderSentPhone)
            {
                if (!SmsManagerInfo.SuppSmsDelete)
                {
                    XtraMessageBox.Show(parentForm,
                        textEngine.GetText("JT_SMS_DELUNSUPP"),
                        textEngine.GetText("JT_SMS_ERROR"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);

                    return;
                }
                // A single row with a "-1" SmsID token aborts the whole delete with an error box;
                // nothing is deleted.
                foreach (int i in indices)
                {
                    string smsIdString = (string)gridView.GetDataRow(i)["SmsID"];
                    String[] ids = smsIdString.Split(';');
                    List<string> LSmsIDs = new List<string>(ids);
					if (LSmsIDs.Contains("-1"))
					{
						XtraMessageBox.Show(parentForm,
							textEngine.GetText("JT_SMS_DELUNSUPP"),
							textEngine.GetText("JT_SMS_ERROR"),
							MessageBoxButtons.OK,
							MessageBoxIcon.Hand);

						return;
					}
                }
            }

            // Each message gets the browsed folder so the repository knows where it is deleted
            // from.
            iMessage[] messages = new iMessage[indices.Length];
            for (int i = 0; i < indices.Length; i++)
            {
                messages[i] = msgRep.FetchMessage(gridView.GetDataRow(indices[i]));
                messages[i].Folder = browsedFolder;
            }

            msgRep.DeleteMessages(messages, false);
            // The grid rows are removed directly instead of reloading the folder.
            gridView.DeleteSelectedRows();
        }

        void Forward()
        {
            // Each selected message opens its own editor, with the fetched copy's recipients
            // cleared and its ID set to -1.
            int[] indices = gridView.GetSelectedRows();
            
            foreach (int i in indices)
            {
                iMessage message = msgRep.FetchMessage(gridView.GetDataRow(i));
                message.NumberList.Clear();
                message.ID = -1;
                smsEditor.EditMessage(message);
            }
        }

        void Restore()
        {
            // changed flags that a refresh is needed: a selected handle had no data row, or the
            // repository returned false for the restore.
            bool changed = false;
            foreach (int i in gridView.GetSelectedRows())
            {
                DataRow dr = gridView.GetDataRow(i);
                if (dr != null)
                {
                    iMessage msg = msgRep.FetchMessage(dr);
                    msg.Folder = browsedFolder;
                    if (!msgRep.RestoreMessage(msg))
                        changed = true;
                }
                else
                  changed = true;
            }

            // All selected rows leave the grid, including those whose restore failed; the folder
            // refresh event is then the signal to rebuild.
            gridView.DeleteSelectedRows();

            if (changed)
                RefreshFolderStructure(this, new EventArgs());
        }

        void Edit()
        {
            // Outside drafts the message is retargeted to the drafts folder with ID -1 before
            // editing; inside drafts it is edited as stored.
            int[] indizes = gridView.GetSelectedRows();

            foreach (int i in indizes)
            {
                iMessage message = msgRep.FetchMessage(gridView.GetDataRow(i));
                if (browsedFolder.Type != eFolderType.eDrafts)
                {
                    message.ID = -1;
                    message.Folder = msgRep.FolderDrafts;
                }

                smsEditor.EditMessage(message);
            }
        }

        void Send()
        {
            // Without an editor no sender can be obtained, so nothing is sent.
            if (smsEditor == null)
                return;
            int[] indices = gridView.GetSelectedRows();
            foreach (int i in indices)
            {
                DataRow dr = gridView.GetDataRow(i);
                iMessage message = msgRep.FetchMessage(dr);
                message.Folder = browsedFolder;

                // Each selected message gets its own sender from the editor, and Send is called in
                // turn inside the loop.
                iMessageSender msgSender = smsEditor.GetSender(message);
                msgSender.Send();
            }
        }

        string NumberShortList(string numberString)
        {
            // Builds the number column text. Null or empty gives the localized "none"; only the
            // first number is shown, replaced by "FirstName LastName" when the address book knows
            // it.
            if (numberString == null || numberString.Length == 0)
            {
                return textEngine.GetText("JT_SMS_NONE");
            }

            // Example: "0123;0456" with no contact gives "0123, ..."; a trailing separator as in
            // "0123;" also splits into two parts and gets ", ...".
            string[] numbers = numberString.Split(';');

            // if number is known name is inserted into display text
			
				ContactStruct structContact;
				if ((addressBook != null) && addressBook.GetContactForPhoneNum(numbers[0], out structContact))
				{
					numbers[0] = string.Format("{0} {1}", structContact.FirstName, structContact.LastName);
				}
            // add ", ..." to display text if there are more than one recipient
			if (numbers.Length > 1)
				return numbers[0].Trim() + ", ...";
			return numbers[0].Trim();
        }

        /// <summary>
        /// Sends an event to the controllers which requests to show the requested message.
        /// </summary>
        /// <param name="rowHandle">The identifier of the message.</param>
        void RequestShowMessage(int rowHandle)
        {
            // Row handle -1 sends a null message so listeners clear their display.
            if (rowHandle == -1)
            {
                ShowMessage(this, new TypedEventArgs<iMessage>(null));
                return;
            }

            DataRow updateMessage = gridView.GetDataRow(rowHandle);
            iMessage messageToUpdate = msgRep.FetchMessage(updateMessage);
			// A null fetch result is passed on unchanged as a null message.
			if (messageToUpdate != null)
			{
				// The fetched message's original path is translated to localized folder names
				// before it is shown.
				messageToUpdate.OriginalPath = ConvertOriginalPath(messageToUpdate.OriginalPath);
			}
            ShowMessage(this, new TypedEventArgs<iMessage>(messageToUpdate));
        }

        /// <summary>
        /// Sends an event to the controllers which requests to show the sms chat with the contact at the given row handle.
        /// </summary>
        /// <param name="rowHandle">The identifier of the contact list item.</param>
        private void RequestShowSmsChat(int rowHandle)
        {
            // The row handle is used as a list index; a negative, out-of-range or missing list
            // throws here and is swallowed, so no event is raised.
            try
            {
                cSmsChatContactListItem item = smsChatContactList[rowHandle];
                if (SmsChatContactSelected != null)
                {
                    SmsChatContactSelected(this, new TypedEventArgs<cSmsChatContactListItem>(item));
                }
            }
            catch (Exception)
            {
                // if we cannot get the item, we do not want to crash the program for that.
            }
        }

        /// <summary>
        /// Sets the corresponding column attributes (visiblity, headertext) for the currently browsed folder. 
        /// </summary>
        void SetColumnHeaders()
        {
            // Chat mode: single selection, only name and latest-contact columns visible.
            if (browsedFolder == null)
            {
                colNumber.Caption = textEngine.GetText("JT_SMS_NAME");
                colText.Visible = false;
                colTime.Caption = textEngine.GetText("JT_SMS_LATESTCONTACT");
                colOrigPath.Visible = false;
                gridView.OptionsSelection.MultiSelect = false;
            }
            else
            {
                gridView.OptionsSelection.MultiSelect = true;
                colText.Visible = true;
                // The original path matters only for deleted messages, so the column shows just in
                // that folder.
                colOrigPath.Visible = (browsedFolder.Type == eFolderType.eDeleted);

                switch (browsedFolder.Type)
                {
                    case eFolderType.eInbox:
                        colNumber.Caption = this.textEngine.GetText("JT_SMS_FROM");
                        colTime.Caption = this.textEngine.GetText("JT_SMS_RECEIVED");
                        break;
                    case eFolderType.eOutbox:
                        colNumber.Caption = this.textEngine.GetText("JT_SMS_TO");
                        colTime.Caption = this.textEngine.GetText("JT_SMS_TIMESENT");
                        break;
                    case eFolderType.eDeleted:
                        colNumber.Caption = this.textEngine.GetText("JT_SMS_FROMTO");
                        colTime.Caption = this.textEngine.GetText("JT_SMS_TIME");
                        break;
                    // Drafts, phone-sent and any other folder type share the To/Saved captions.
                    default:
                        colNumber.Caption = this.textEngine.GetText("JT_SMS_TO");
                        colTime.Caption = this.textEngine.GetText("JT_SMS_SAVED");
                        break;
                }
            }
        }

        public string ConvertOriginalPath(string source)
        {
            // Translates the first path segment, and the second only under "Sent". Example:
            // "Sent/From PC" becomes the localized Sent and Sent-from-PC names joined by "/";
            // "Archive/X" is returned as is.
            if (source == null)
                return null;
            string[] folder = source.Split('/');

            if (folder[0].Equals("Inbox"))
                folder[0] = this.textEngine.GetText("JT_SMS_INBOX");

            if (folder[0].Equals("Sent"))
            {
                folder[0] = this.textEngine.GetText("JT_SMS_SENT");
                if ((folder.Length > 1) && folder[1].Equals("From PC"))
                {
                    folder[1] = this.textEngine.GetText("JT_SMS_SENTPC");
                }

                if ((folder.Length > 1) && folder[1].Equals("From Phone"))
                {
                    folder[1] = this.textEngine.GetText("JT_SMS_SENTPHONE");
                }
            }

            if (folder[0].Equals("Outbox"))
                folder[0] = this.textEngine.GetText("JT_SMS_OUTBOX");

            if (folder[0].Equals("Deleted"))
                folder[0] = this.textEngine.GetText("JT_SMS_DELETED");

            if (folder[0].Equals("Drafts"))
                folder[0] = this.textEngine.GetText("JT_SMS_DRAFTS");

            return string.Join("/", folder);
        }

        /// <summary>
        /// Create a list of selected messages
        /// </summary>
        /// <returns>List of messages to drag</returns>
        List<iMessage> PrepareDragDropData()
        {
            // Each selected message is fetched and tagged with the browsed folder; drag-and-drop
            // and CopyMove both use this list.
            List<iMessage> messages = new List<iMessage>(gridView.SelectedRowsCount);
            iMessage msg;

            int[] selRows = gridView.GetSelectedRows();
            foreach (int row in selRows)
            {
                DataRow dr = gridView.GetDataRow(row);
                msg = msgRep.FetchMessage(dr);
                msg.Folder = browsedFolder;

                messages.Add(msg);
            }

            return messages;
        }

        /// <summary>
        /// Requests fresh contact list, shows it in gridControl und sets the focused row handle if refresh was called for a specific cSmsChatContactListItem list element before.
        /// </summary>
        private void RefreshSmsChat()
        {
            cSmsChatContactListItem itemSelectedBeforeRefresh;
            try
            {
                // A missing list or an out-of-range focus gives no previous item.
                itemSelectedBeforeRefresh = smsChatContactList != null ? smsChatContactList[gridView.FocusedRowHandle] : null;
            }
            catch (ArgumentOutOfRangeException)
            {
                itemSelectedBeforeRefresh = null;
            }
            // The new list is fetched on the calling thread; only binding and focus work run in
            // the delegate.
            smsChatContactList = msgRep.GetSmsChatContactList();
            dBasicCallback doit = delegate
            {
                bool noItemSelected = true;

                SetColumnHeaders();
                colTime.UnGroup();
                gridControl.DataSource = smsChatContactList;
                gridView.OptionsCustomization.AllowFilter = false;
                // The earlier item is found again with Equals, and its new index becomes the
                // focused row.
                foreach (cSmsChatContactListItem item in smsChatContactList)
                {
                    if (itemSelectedBeforeRefresh != null && itemSelectedBeforeRefresh.Equals(item))
                    {
                        gridView.FocusedRowHandle = smsChatContactList.IndexOf(item);
                        noItemSelected = false;
                        break;
                    }
                }
                // If the earlier item is gone or none existed, row 0 is selected when the list is
                // not empty.
                if (noItemSelected && gridView.RowCount > 0)
                {
                    gridView.SelectRow(0);
                }

                MessageCountChanged(this, new MessageCountEventArgs(-1, -1));
            };
            // Runs the binding on the grid's thread when called from another thread.
            if (parentForm.InvokeRequired)
                gridControl.Invoke(doit);
            else
                doit();
        }

        /// <summary>
        /// Tests whether two phone numbers match in their last seven digits.
        /// </summary>
        /// <param name="number1">The first number</param>
        /// <param name="number2">The second number</param>
        /// <returns>True, if both numbers end with the same seven characters (or are equal when shorter).</returns>
        private bool PhoneNumbersEqual(string number1, string number2)
        {
            string shortForm;
            // Example: "+49301234567" and "01234567" both end in "1234567" and match; "12345" and
            // "0012345" do not. A null argument throws.
            if (number1.Length > 7)
                shortForm = number1.Substring(number1.Length - 7);
            else
                shortForm = number1;

            string noLengthConstraint;
            if (number2.Length > 7)
                noLengthConstraint = number2.Substring(number2.Length - 7);
            else
                noLengthConstraint = number2;

            return shortForm == noLengthConstraint;
        }

        /// <summary>
        /// Copies or moves the selected messages into the folder, one message at a time.
        /// </summary>
        private void CopyMove(iFolder folder, eMessageOperation operation)
        {
            delMsgOperation msgOperation;
            // Any operation other than Copy moves the messages; the grid is not reloaded here.
            if (operation == eMessageOperation.Copy)
                msgOperation = new delMsgOperation(msgRep.CopyMessage);
            else
                msgOperation = new delMsgOperation(msgRep.MoveMessage);
            foreach (iMessage message in PrepareDragDropData())
                msgOperation(message, folder);
        }
        #endregion
        #region Delegates
        delegate void delMsgOperation(iMessage message, iFolder folder);
        delegate void delVoid();
        #endregion
        #region Public EventHandled In Form
        public void CopyMoveSelected(CopyMoveEventArgs e)
        {
            // e.Value is the target folder for the selected messages.
            CopyMove(e.Value, e.Operation);
        }

        public void DeviceLineStateChanged()
        {
            // Online state affects the send button, so the button states are recomputed on the
            // form's thread.
            if (parentForm.InvokeRequired)
                parentForm.Invoke(new dBasicCallback(SetMenuItemsEnabled));
            else
                SetMenuItemsEnabled();
        }

        public void FitColumns()
        {

            try
            {
                // Five pixels of padding are added after best fit; exceptions from fitting are
                // ignored.
                colNumber.BestFit(); colNumber.Width += 5;
                colTime.BestFit(); colTime.Width += 5;

                if (colOrigPath.Visible)
                    colOrigPath.BestFit();
            }
            catch (Exception)
            {
                // avoid Exception will resize too wide and trimmed
            }
        }

        public void Refresh()
        {
            // Reloads whichever mode is active.
            if (browsedFolder != null)
            {
                ShowFolderContents(browsedFolder);
            }
            else
            {
                ShowSmsChat();
            }
        }

        public void ShowFolderContents(iFolder folder)
        {
            // The folder's table is loaded on the calling thread before the grid is rebound.
            browsedFolder = folder;
            dataTable = msgRep.GetFolderContents(browsedFolder);

            dBasicCallback doit = delegate
            {
                SetColumnHeaders();
                gridControl.DataSource = dataTable;

                FitColumns();

                gridView.OptionsCustomization.AllowFilter = true;

                // Grouping by time places data rows at level 1, which FocusedRowChanged and
                // SelectionChanged rely on to tell them from group rows.
                colTime.Group();
                // Group rows have negative handles; only the first two are expanded.
                gridView.SetRowExpanded(-1, true);
                gridView.SetRowExpanded(-2, true);
                // Selection is reset to just the focused row so it matches what is shown.
                gridView.ClearSelection();

                gridView.SelectRow(gridView.FocusedRowHandle);

                // The total counts data rows from the table, not grid rows.
                MessageCountChanged(this, new MessageCountEventArgs(dataTable.Rows.Count, gridView.SelectedRowsCount));
            };
            if (gridControl.InvokeRequired)
            {
                gridControl.Invoke(doit);
            }
            else
            {
                doit();
            }
            // Runs after binding so the focused handle refers to the new data.
            RequestShowMessage(gridView.FocusedRowHandle);

            if (parentForm.InvokeRequired)
                parentForm.Invoke(new dBasicCallback(SetMenuItemsEnabled));
            else
                SetMenuItemsEnabled();
        }

        public void ShowSmsChat()
        {
            // Already in chat mode: reload, keep the previous focus and re-show that chat.
            if (browsedFolder == null)
            {
                // Refresh
                RefreshSmsChat();
                if (gridView.FocusedRowHandle > -1)
                {
                    // request to show smsChat with given row
                    RequestShowSmsChat(gridView.FocusedRowHandle);
                }
            }
            else
            {
                // Cleared first so SetColumnHeaders and the handlers switch to chat layout and
                // behaviour.
                browsedFolder = null;
                smsChatContactList = msgRep.GetSmsChatContactList();
                dBasicCallback doit = delegate
                                          {
                                              SetColumnHeaders();
                                              colTime.UnGroup();
                                              gridControl.DataSource = smsChatContactList;
                                              gridView.OptionsCustomization.AllowFilter = false;
                                              // With contacts present, the first one is selected
                                              // and its chat requested; an empty list shows
                                              // nothing.
                                              if (smsChatContactList.Count > 0)
                                              {
                                                  gridView.SelectRow(0);
                                                  RequestShowSmsChat(0);
                                              }
                                              MessageCountChanged(this, new MessageCountEventArgs(-1, -1));
                                          };
                if (parentForm.InvokeRequired)
                    gridControl.Invoke(doit);
                else
                    doit();
            }
        }
        #endregion Public EventHandled In Form

        #region Event Handling
        void gridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // Custom drawing applies only to the time column in chat mode.
            if (browsedFolder != null)
                return;

            if (e.Column != colTime)
                return;

            if (smsChatContactList == null || e.RowHandle >= smsChatContactList.Count) //FocusedRowHandle is set after sms folder set. on deleting it might happen that chatcontactlist isn't updated even if this event is called
                return;

            cSmsChatContactListItem currentContact = smsChatContactList[e.RowHandle];
            // The image is chosen by the latest contact type; both indexes must exist in the image
            // list.
            Image img = currentContact.LatestContactType == eSmsChatListItemContactType.eContact ? imageList.Images[4] : imageList.Images[5];
            Point imagePoint = Point.Empty;
            // The image is centred vertically and given an equal left margin. Example: bounds
            // height 20 and image height 16 give a 2-pixel offset on both axes.
            imagePoint.Y = e.Bounds.Y + (e.Bounds.Height - img.Height)/2;
            imagePoint.X = e.Bounds.X + (e.Bounds.Height - img.Height)/2;

            e.Appearance.DrawBackground(e.Cache, e.Bounds);
            e.Graphics.DrawImage(img, imagePoint);

            Rectangle bounds = e.Bounds;
            // The text is drawn 25 pixels to the right to leave room for the image.
            bounds.Offset(25, 0);
            bounds.Width -= 25;
            e.Appearance.DrawString(e.Cache, e.DisplayText, bounds);

            e.Handled = true;
        }

        void gridView_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            // Only folder mode fills the unbound columns; chat rows take their values from the
            // list items.
            if (browsedFolder != null)
            {
                if (e.Column.Equals(colNumber))
                {
                    DataRow dr = gridView.GetDataRow(e.RowHandle);
                    // Handles with no data row, such as group rows, get a null value.
                    e.Value = dr != null ? NumberShortList(dr["Numbers"] as string) : null;
                }

                if (e.Column.Equals(colOrigPath))
                {
                    DataRow dr = gridView.GetDataRow(e.RowHandle);
                    e.Value = dr != null ? ConvertOriginalPath(dr["OrigPath"] as string) : null;
                }

                if (e.Column.Equals(colText))
                {
                    DataRow dr = gridView.GetDataRow(e.RowHandle);
                    e.Value = dr != null ? cPDU.ReplaceBadCharacters(dr["MsgText"] as string,1) : null;
                }
            }
        }

        /// <summary>
        /// Whenever the row focus changes show the new focused message in the data control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void gridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (blockFocusedRowChangedEventHandler)
                return;

            // display cSmsChat or folder messages
            if (browsedFolder != null)
            {
                // Level 0 is a group row in the time-grouped view; focusing it clears the message
                // display instead.
                if (gridView.GetRowLevel(e.FocusedRowHandle) != 0)
                {
                    DataRow dr = gridView.GetDataRow(e.FocusedRowHandle);
                    // update the NEW flag
                    if (dr != null && (Int64)dr["MsgID"] != 0)
                    {
                        iMessage msg = msgRep.FetchMessage(dr);
                        msgRep.UnmarkNew(msg);
                        // The flag is cleared on the data row behind the focused grid row.
                        dr["New"] = 0;
						// Repainting the row lets RowStyle drop the bold font.
						gridView.InvalidateRow(e.FocusedRowHandle);
					
						if (MessageRead != null)
							MessageRead(this, EventArgs.Empty);
                    }
                    RequestShowMessage(e.FocusedRowHandle);
                    if (parentForm.InvokeRequired)
                        parentForm.Invoke(new dBasicCallback(SetMenuItemsEnabled));
                    else
                        SetMenuItemsEnabled();
                }
                else // empty all the fields in the data control
                    RequestShowMessage(-1);
            }
            else
            {
                RequestShowSmsChat(e.FocusedRowHandle);
                if (parentForm.InvokeRequired)
                    parentForm.Invoke(new dBasicCallback(SetMenuItemsEnabled));
                else
                    SetMenuItemsEnabled();
            }
        }

        void gridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // Group rows are unselected so selection counts and actions cover messages only.
            int[] selectedRows = gridView.GetSelectedRows();
            foreach (int i in selectedRows)
            {
                // unselect group rows
                if (gridView.GetRowLevel(i) == 0)
                    gridView.UnselectRow(i);
            }

            // Counts are reported only in folder mode; chat mode keeps the -1 values.
            if (browsedFolder != null)
            {
                MessageCountChanged(this, new MessageCountEventArgs(dataTable.Rows.Count, gridView.SelectedRowsCount));
            }
            if (parentForm.InvokeRequired)
                parentForm.Invoke(new dBasicCallback(SetMenuItemsEnabled));
            else
                SetMenuItemsEnabled();
        }

        void gridView_MouseUp(object sender, MouseEventArgs e)
        {
            // The popup appears only for right clicks in folder mode.
            if (e.Button == MouseButtons.Right && browsedFolder != null)
            {
                // e.Location is relative to the grid; the popup needs screen coordinates.
                Point localPoint = gridControl.PointToScreen(e.Location);
                GridHitInfo hitInfo = gridView.CalcHitInfo(e.Location);

                // show flyout only if right clicked on a row (not group row or on header)
                if (hitInfo.HitTest == GridHitTest.Row)
                {
                    // Dial entries must be built before contact entries because they are inserted
                    // in front of the existing contact links.
                    CreateDialMenuItems();
                    CreateAddContactMenuItems();
                    popupMenu.ShowPopup(localPoint);
                }
            }
        }

        void gridView_MouseDown(object sender, MouseEventArgs e)
        {
            // This GridHitInfo instance determines precisely the point 
            // at which the mouse is down
            gridHitInfo = gridView.CalcHitInfo(e.Location);
        }

        void gridView_MouseMove(object sender, MouseEventArgs e)
        {
            // The hint text depends on the mode and folder type and is cleared when the pointer is
            // off data or footer rows.
            GridHitInfo info = gridView.CalcHitInfo(e.Location);
            if (info.HitTest == GridHitTest.Row || info.HitTest == GridHitTest.FooterRow)
            {
                if (browsedFolder == null)
                    ShowInfo(this, new TypedEventArgs<string>(textEngine.GetText("JT_SMS_CLK_CHAT")));
                else
                    switch (browsedFolder.Type)
                    {
                        case eFolderType.eInbox:
                            ShowInfo(this, new TypedEventArgs<string>(textEngine.GetText("JT_SMS_DBLCLK_REPLY")));
                            break;
                        case eFolderType.eOutbox:
                            ShowInfo(this, new TypedEventArgs<string>(textEngine.GetText("JT_SMS_DBLCLK_SEND")));
                            break;
                        case eFolderType.eSentPhone:
                        case eFolderType.eDrafts:
                            ShowInfo(this, new TypedEventArgs<string>(textEngine.GetText("JT_SMS_DBLCLK_EDIT")));
                            break;
                        case eFolderType.eDeleted:
                            ShowInfo(this, new TypedEventArgs<string>(textEngine.GetText("JT_SMS_DBLCLK_RESTORE")));
                            break;
                        default:
                            ShowInfo(this, new TypedEventArgs<string>(""));
                            break;
                    }
            }
            else
                ShowInfo(this, new TypedEventArgs<string>(""));

            // no browsedFolder -> dhowSmsChat -> additional behaviour is not needed.
            if (browsedFolder == null)
                return;

            // Handle opening the DragDrop processing
            if (e.Button == MouseButtons.Left)
            {
                // If there hasn't been a MouseDown, then
                // it's not a drag
                if (gridHitInfo == null)
                    return;

                // Drag starts once the pointer leaves a drag-size box centred on the mouse-down
                // point. Example: 4x4 size and down at (100,50) give a box from (98,48); moving to
                // (102,50) is outside it.
                Rectangle dragRect = new Rectangle(
                    new Point(gridHitInfo.HitPoint.X - (SystemInformation.DragSize.Width / 2),
                                gridHitInfo.HitPoint.Y - (SystemInformation.DragSize.Height / 2)),
                    SystemInformation.DragSize);

                // if the mouse moves outside the rectangle, start the dragdrop
                if (!dragRect.Contains(e.Location))
                {
                    // Only a press that began in a row cell starts a drag, so header or group
                    // presses never do.
                    if (gridHitInfo.InRowCell)
                    {
                        List<iMessage> messages = PrepareDragDropData();
                        gridControl.DoDragDrop(messages,
                            DragDropEffects.Move | DragDropEffects.Copy);
                    }
                }
            }
        }
        /// <summary>
        /// Double-clicking either opens a Message in Edit mode (in drafts and sent folders)
        /// or causes a reply/restore to be executed. The left mousebutton has to bind to double click as event for this.
        /// </summary>
        /// <argument type="EventArgs" name="e">A field that contains the event data.</argument>
        private void gridView_DoubleClick(object sender, EventArgs e)
        {
            // Chat mode and the outbox have no double-click action.
            if (browsedFolder == null)
                return;

            switch (browsedFolder.Type)
            {
                case eFolderType.eInbox:
                    Reply();
                    break;
                case eFolderType.eSentPhone:
                case eFolderType.eDrafts:
                    Edit();
                    break;
                case eFolderType.eDeleted:
                    Restore();
                    break;
                default:
                    break;
            }
        }

        void gridView_RowStyle(object sender, RowStyleEventArgs e)
        {
            // Group rows and handles without data keep the default look.
            if (gridView.IsGroupRow(e.RowHandle))
                return;

            DataRow dr = gridView.GetDataRow(e.RowHandle);
            if (dr == null)
                return;

            // New rows are bold; rows being sent get italic applied on top of the current font, so
            // both flags combine.
            if ((Int64)dr["New"] != 0)
                e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);

            if ((Int64)dr["IsBeingSent"] != 0)
                e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Italic);

        }
        #endregion
        #region Event Handling (Menu actions)
        void New_Click(object sender, ItemClickEventArgs e)
        {
            // A new blank draft from the repository is opened in the editor; nothing happens
            // without an editor.
            if (smsEditor == null)
                return;
            iMessage message = msgRep.CreateMessage();
            message.Folder = msgRep.FolderDrafts;
            message.MessageText = null;
            smsEditor.EditMessage(message);
        }

        void Reply_Click(object sender, ItemClickEventArgs e)
        {
            Reply();
        }

        void Forward_Click(object sender, ItemClickEventArgs e)
        {
            Forward();
        }

        void Edit_Click(object sender, ItemClickEventArgs e)
        {
            Edit();
        }

        void Send_Click(object sender, ItemClickEventArgs e)
        {
            Send();
        }

        void Restore_Click(object sender, ItemClickEventArgs e)
        {
            Restore();
        }

        void Delete_Click(object sender, ItemClickEventArgs e)
        {
            Delete();
        }

        void Dial_Click(object sender, ItemClickEventArgs e)
        {
            // The number is the part after the NUL in the tag set by CreateDialMenuItems.
            string tag = (string)e.Item.Tag;
            string destNum = tag.Split('\0')[1];

            if (Dial != null)
                Dial(this, new TypedEventArgs<string>(destNum));
        }

        void AddContact_Click(object sender, ItemClickEventArgs e)
        {
            // The new contact carries only the mobile number taken from the tag set by
            // CreateAddContactMenuItems.
            ContactStruct cs = new ContactStruct();
            cs.PhoneMobile = ((string) e.Item.Tag).Split('\0')[1];
            addressBook.AddNewContact(cs);
        }

        void msgSender_Done(object sender, EventArgs e)
        {
            // The sender must implement iMessageSender; it is given this browser's parent form.
            iMessageSender sndr = (iMessageSender)sender;
            sndr.ParentForm = parentForm;
        }
        #endregion Event Handling (Menu actions)
    }
}
