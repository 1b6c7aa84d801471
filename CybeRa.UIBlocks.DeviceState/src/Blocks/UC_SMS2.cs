/*
 * Shows the device's new SMS messages in a one-column grid, with a title that counts them and a
 * context menu to call or text back the sender. ReloadData is the central step: it reads new
 * messages from the repository, resolves each number to a contact name through the phone book,
 * sorts newest first, retitles the block and rebinds the grid. Phone book changes, repository
 * events, the SMS store's OnSMS event, the load event and the timer all lead into ReloadData,
 * marshalled onto the UI thread when they arrive from another thread. SMSList is the shared state:
 * the unbound column and both menu handlers index into it by grid row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using SOLRITOR.Communication.Interfaces;
using CybeRa.UIBlocks.TextManager;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.DeviceManager;

namespace CybeRa.UIBlocks.DeviceState.Forms.Blocks
{
    public partial class UC_SMS2 : UC_Empty
    {
        /// <summary>
        /// Row object for the grid; ReloadData fills Sender with a resolved display name and
        /// PhoneNumber with the raw number, so the menu actions dial the number and not the name.
        /// </summary>
        public class SMSItem
        {
            private string _Sender;
            private string _PhoneNumber;
            private string _Text;
            private DateTime _Time;
            private SOLRITOR.Communication.OBEX.eMessageListType _Type;
            private bool _Read;

            public SMSItem()
            {
            }

            public SMSItem(string aSender, string aPhoneNumber, string aText, DateTime aTime, SOLRITOR.Communication.OBEX.eMessageListType aType, bool aRead)
            {
                _Sender = aSender;
                _PhoneNumber = aPhoneNumber;
                _Text = aText;
                _Time = aTime;
                _Type = aType;
                _Read = aRead;
            }

            public string Sender
            {
                get { return _Sender; }
                set { _Sender = value; }
            }

            public string PhoneNumber
            {
                get { return _PhoneNumber; }
                set { _PhoneNumber = value; }
            } 

            public string Text
            {
                get { return _Text; }
                set { _Text = value; }
            }

            public DateTime Time
            {
                get { return _Time; }
                set { _Time = value; }
            }

            public SOLRITOR.Communication.OBEX.eMessageListType Type
            {
                get { return _Type; }
                set { _Type = value; }
            }

            public bool Read
            {
                get { return _Read; }
                set { _Read = value; }
            }

            /// <summary>
            /// Gives "Sender: Text [Time]", using the current culture's default DateTime text.
            /// </summary>
            public override string ToString()
            {
                var sb = new StringBuilder(_Sender);
                sb.AppendFormat(": {0} [{1}]", _Text, _Time.ToString());
                return sb.ToString();
            }
        }

        private SOLRITOR.Communication.Interfaces.iSMSStoreAdvanced _SMSStore;
        private iSmsManagerInterface _SMSManager;
        private iAddressBookInterface _PhoneBook;
        private iCallManager _CallManager;
        private iSmsEditor _SMSEditor;
        private iSmsRepository _SMSRepository;

        /// <summary>
        /// Replacing the store detaches OnSMS from the old store before the swap and attaches it to
        /// the new one after the reload, so only the current store can trigger reloads.
        /// </summary>
        public SOLRITOR.Communication.Interfaces.iSMSStoreAdvanced SMSStore
        {
            get { return _SMSStore; }
            set
            {
                _SMSStore.OnSMS -= _SMSStore_OnSMS;

                _SMSStore = value;
                InvokeReloadData();

                _SMSStore.OnSMS += _SMSStore_OnSMS;
            }
        }

        private int UnreadSMSCount = 2;

        /// <summary>
        /// USMS control pro DevState
        /// </summary>
        /// <param name="aTextManager">Textovy manager pro preklady</param>
        /// <param name="aDevice">Telefon videny najednou (nemusi byt zadany, pak se zobrazuje telefon video?ny v dan?m okamziku natvrdo</param>
        /// <param name="iSMSStore">Store pro ukladani SMS</param>
        /// <param name="aPhoneBook">AddressBook</param>
        /// <param name="aSMSManager">Sprava SMS</param>
        /// <param name="aCallManager">?izeni hovoru</param>
        /// <param name="aSMSEditor">Editor pro tvorbu SMS</param>
        /// <param name="aSMSRepository">SMSRepository pro zobrazovani SMS</param>
        public UC_SMS2(iTextManager aTextManager, iDevice aDevice, SOLRITOR.Communication.Interfaces.iSMSStoreAdvanced iSMSStore, 
            iAddressBookInterface aPhoneBook, iSmsManagerInterface aSMSManager, iCallManager aCallManager, 
            iSmsEditor aSMSEditor, iSmsRepository aSMSRepository) : base(aTextManager, aDevice)  
        {
            // Controls must exist before InitFormTexts below writes their captions.
            InitializeComponent();
 
            _SMSStore = iSMSStore;
            _PhoneBook = aPhoneBook;
            _SMSManager = aSMSManager;
            _CallManager = aCallManager;
            _SMSEditor = aSMSEditor;
            _SMSRepository = aSMSRepository;

           
            LookAndFeel.StyleChanged += new EventHandler(LookAndFeel_StyleChanged);

            // These four subscriptions are removed again in Dispose, so the shared phone book and
            // repository stop calling into a disposed control.
            _PhoneBook.AddressBookChanged += _PhoneBook_AddressBookChanged;
            _SMSRepository.NewSms += _SMSRepository_NewSms;
            _SMSRepository.SmsRead += _SMSRepository_SmsRead;
            _SMSRepository.FolderUpdated += _SMSRepository_FolderUpdated;
            InitFormTexts();
            
        }

        void _PhoneBook_AddressBookChanged(object sender, EventArgs e)
        {
            System.Diagnostics.Trace.WriteLine("UC_SMS2 : Zachycena udalost zmena v AddressBooku.");
            InvokeReloadData();
        }

        void _SMSRepository_SmsRead(object sender, EventArgs e)
        {
            System.Diagnostics.Trace.WriteLine("UC_SMS2 : Zachycena udalost SMS prectena.");
            InvokeReloadData();
        }

        void _SMSRepository_NewSms(object sender, EventArgs e)
        {
            System.Diagnostics.Trace.WriteLine("UC_SMS2 : Zachycena udalost nova SMS.");
            InvokeReloadData();
        }

        /// <summary>
        /// Other folders are ignored; only an update of the inbox folder, compared by reference
        /// with FolderInbox, changes the listed new messages.
        /// </summary>
        void _SMSRepository_FolderUpdated(object sender, TypedEventArgs<iFolder> e)
        {
            System.Diagnostics.Trace.WriteLine("UC_SMS2 : Zachycena udalost FolderUpdated.");
            if (e.Value == _SMSRepository.FolderInbox)
            {
                InvokeReloadData();
            }
        }

        void _SMSStore_OnSMS(object sender, SOLRITOR.Communication.Interfaces.cSMSEventArgs e)
        {
            // Marshals through the grid's Invoke on every call, even on the UI thread.
            gridControl1.Invoke(new dNoParam(ReloadData));
        }
      
        protected override void InitFormTexts()
        {
            // Sets an initial title from the store's counters; ReloadData later overwrites it with
            // the number of listed messages.
            PrepareData();

            simpleButton1.Text = _textManager.GetText("JT_DS_PhoneMoreSMS");
            CallItem.Text = _textManager.GetText("JT_AB0133");
            SendSMSItem.Text = _textManager.GetText("JT_AB0134");
        }

        /// <summary>
        /// Builds the title from the store's record count; a null info object or any exception from
        /// the store falls back to the text without a number.
        /// </summary>
        private void PrepareData()
        {
            int unreadSMSCount = 0;

            try
            {
                var storeInfo = _SMSStore.GetSMSInfo();
                if (storeInfo != null)
                {
                    // The count goes in as format argument 0, so a store reporting 3 records gives
                    // the IncommingSMS text with "3" substituted.
                    unreadSMSCount = storeInfo.TotalSMSInRecords;
                    Trace.WriteLine(String.Format("unreadSMSCount : {0}", unreadSMSCount.ToString()));
                    Title = string.Format(_textManager.GetText("JT_DS_IncommingSMS"), unreadSMSCount.ToString());
                }
                else
                {
                    Title = _textManager.GetText("JT_DS_IncommingSMS_1");
                }

                Trace.WriteLine(String.Format("Text okna SMS : {0}", Title));

                // Raised on success only; the exception path sets the title without this
                // notification.
                this.RaiseRefreshBlock("UC_SMS2");
            }
            catch (Exception ex)
            {
                Trace.WriteLine(String.Format("PrepareData exception : {0}", ex.Message));
                Title = _textManager.GetText("JT_DS_IncommingSMS_1");
            }
        }


        private void LookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            SetColors();
        }

        /// <summary>
        /// Calls itself again through Invoke when reached off the UI thread, because the skin and
        /// grid appearance belong to the UI thread.
        /// </summary>
        private void SetColors()
        {
            if (this.InvokeRequired)
            {
                dNoParam d = new dNoParam(SetColors);
                this.Invoke(d);
            }
            else
            {
                DevExpress.Skins.Skin skin = DevExpress.Skins.CommonSkins.GetSkin(this.LookAndFeel);

                // Translating the system Control colour through the current skin makes the rows
                // and the empty grid area match the skin's background; StyleChanged reruns this
                // when the skin changes.
                Color cbackc = skin.TranslateColor(System.Drawing.SystemColors.Control);
                gridView1.Appearance.Row.BackColor = cbackc;
                gridView1.Appearance.Empty.BackColor = cbackc;
            }
        }

        private void UC_SMS2_Load(object sender, EventArgs e)
        {
            ReloadData();
        }

        // SMSKA
        List<SMSItem> SMSList;

        /// <summary>
        /// Must run on the UI thread, since it rebinds the grid; other threads go through
        /// InvokeReloadData or Invoke.
        /// </summary>
        private void ReloadData()
        {
            List<iMessage> messages = _SMSRepository.GetNewMessages();
            // A fresh list each time, so row indexes used by the unbound column and the menu
            // handlers always refer to the latest load.
            SMSList = new List<SMSItem>(messages.Count);
            ContactStruct cc = new ContactStruct();

            foreach (iMessage item in messages)
            {
                // cc is reused across iterations and refilled by the out parameter on each lookup.
                _PhoneBook.GetContactForPhoneNum(item.NumberString, out cc);
                string fname = AddressBook.ContactData.ComposeFormatedName(cc.FirstName, cc.LastName,
                    default(SOLRITOR.Communication.OBEX.eFormatedNameOrder));

                // When no contact name is composed, the number itself is shown, so the Sender cell
                // is never left blank for an unknown number.
                if (fname == string.Empty)
                {
                    fname = item.NumberString;
                }

                // Every item is built with the default message type and Read set to true, whatever
                // the message's own state.
                SMSItem si = new SMSItem(fname, item.NumberString, AddressBook.Support.AssertNull(item.MessageText), item.MessageTime,
                    default(SOLRITOR.Communication.OBEX.eMessageListType), true);
                SMSList.Add(si);
            }

            SetColors();

            SMSList.Sort(delegate(SMSItem si1, SMSItem si2)
            {
                // Negating the comparison sorts newest first: for 10:00 and 09:00 CompareTo gives
                // 1, negated to -1, so 10:00 comes first.
                return si1.Time.CompareTo(si2.Time) * -1;
            }
            );

            UpdateTitle(SMSList);

            // Binding the list directly replaces the designer's binding source as the grid's data
            // source.
            gridControl1.DataSource = SMSList;
        }

            /// <summary>
            /// The title counts the messages just listed, e.g. 5 items give the IncommingSMS text
            /// with "5"; a null list gives the text without a number.
            /// </summary>
            private void UpdateTitle(List<SMSItem> aSMSList)
        {
            if (aSMSList != null)
            {
                int unreadSMSCount = aSMSList.Count;
                Trace.WriteLine(String.Format("unreadSMSCount : {0}", unreadSMSCount.ToString()));
                Title = string.Format(_textManager.GetText("JT_DS_IncommingSMS"), unreadSMSCount.ToString());
            }
            else
            {
                Title = _textManager.GetText("JT_DS_IncommingSMS_1");
            }
            Trace.WriteLine(String.Format("Text okna SMS : {0}", Title));

            // Lets the hosting container know this block's title or content changed.
            this.RaiseRefreshBlock("UC_SMS2");
        }

        /// <summary>
        /// Supplies the only visible column; the other bound columns are not made visible.
        /// </summary>
        private void gridView1_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            if (e.Column.FieldName == "colFormatedText")
            {
                // The row handle is used directly as an index into SMSList, so the text stays
                // aligned only while the grid shows rows in list order; grouping is switched off
                // in the view.
                e.Value = string.Format("{0}: {1} [{2} {3}]", SMSList[e.RowHandle].Sender, SMSList[e.RowHandle].Text,
                    SMSList[e.RowHandle].Time.ToShortDateString(), SMSList[e.RowHandle].Time.ToShortTimeString());
            }
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            _SMSManager.ShowForm();
        }

        private void CallItem_Click(object sender, EventArgs e)
        {
            // Only the first selected row is used when several are selected.
            int[] aRows = gridView1.GetSelectedRows();
            if (aRows.Length > 0)
            {
                string pNum = SMSList[aRows[0]].PhoneNumber;
                // Skips empty numbers and a missing call manager instead of dialling.
                if (pNum != string.Empty && _CallManager != null)
                {
                    _CallManager.Dial(pNum);
                }
            }
        }

        private void SendSMSItem_Click(object sender, EventArgs e)
        {
            int[] aRows = gridView1.GetSelectedRows();
            if (aRows.Length > 0)
            {
                string pNum = SMSList[aRows[0]].PhoneNumber;
                if (pNum != string.Empty && _SMSEditor != null)
                {
                    // Opens the SMS editor addressed to the sender's number, with the same guards
                    // as the call action.
                    _SMSEditor.NewMessage(pNum);
                }
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Periodic refresh every 5000 ms while the timer runs.
            InvokeReloadData();
        }

        /// <summary>
        /// Single entry point for reloads from events that may come from non-UI threads.
        /// </summary>
        private void InvokeReloadData()
        {
            if (this.InvokeRequired == true)
            {
                this.Invoke(new dNoParam(ReloadData));
            }
            else
            {
                ReloadData();
            }
        }

        private delegate void dNoParam();

        /// <summary>
        /// Obsluz kontextni menu :
        /// a) Pokud bude neco zakazano,zakaz i polozku
        /// b) Pokud bude vse zakazano, kontextni menu se nebude zobrazovat
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The menu opens only while the device line state is ONLINE; in any other
            // state it is cancelled outright.
            if (this._device.LineState != eLineState.ONLINE)
            {
                e.Cancel = true;
                return;
            }

            // Both items start enabled on each opening and are then switched off case by case, so
            // a state left over from a previous opening never carries over.
            CallItem.Enabled = true;
            SendSMSItem.Enabled = true;

            // With no list loaded yet or an empty list, there is no row to act on, so both actions
            // are off.
            if (SMSList == null)
            {
                CallItem.Enabled = false;
                SendSMSItem.Enabled = false;
            }
            else
            {
                if (SMSList.Count < 1)
                {
                    CallItem.Enabled = false;
                    SendSMSItem.Enabled = false;
                }
            }
            // Each action also needs its own service; a missing call manager or SMS editor
            // disables only its item.
            if (_CallManager == null)
            {
                CallItem.Enabled = false;
            }
            if (_SMSEditor == null)
            {
                SendSMSItem.Enabled = false;
            }
        }
   }
}
