/*
 * Lists the device's inbox SMS messages in a grid, newest first, with senders shown by phone-book
 * name where one is found. The constructor stores the SMS store and address book and sets a title
 * from the store's message total. On load, each inbox record is decoded into one or more SMSItem
 * rows, which are then sorted and bound to the grid.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.TextManager;
using SOLRITOR.Communication.Interfaces;
using CybeRa.UIBlocks.Interfaces;
using SOLRITOR.Communication.OBEX;
using CybeRa.UIBlocks.SmsRepository;
using CybeRa.UIBlocks.SmsRepository.PDULib;
using CybeRa.UIBlocks.AddressBook;

namespace CybeRa.UIBlocks.DeviceState.Forms.Blocks
{
    public partial class UC_SMS : UC_Empty
    {
        private iSMSStoreAdvanced1         _SMSStore;
        private iAddressBookInterface      _PhoneBook;

        /// <summary>
        /// Built on load, then bound directly as the grid's data source.
        /// </summary>
        private List<SMSItem>              SMSList;

        public UC_SMS(iTextManager aTextManager, iDevice aDevice,
                        iSMSStoreAdvanced1 iSMSStore,
                        iAddressBookInterface aPhoneBook) : base (aTextManager, aDevice )
        {
            InitializeComponent();
            _SMSStore = iSMSStore;
            _PhoneBook = aPhoneBook;
            PrepareData();
        }

        /// <summary>
        /// Pocatecni sada
        /// </summary>
        private void PrepareData()
        {
            cSMSInfo SMSInfo = _SMSStore.GetSMSInfo();
            // The title uses the store's TotalSMSInRecords, not the number of rows shown after
            // decoding.
            this.Title = String.Format("Incomming SMS [{0} messages]", SMSInfo.TotalSMSInRecords.ToString());
        }

        /// <summary>
        /// Row type for the grid. The designer binds columns by the property names Time, Sender,
        /// Text, Read and Type, so renaming a property breaks that binding.
        /// </summary>
        public class SMSItem
        {
            private String _Sender;
            private String _Text;
            private DateTime _Time;
            private eMessageListType _Type;
            private bool _Read;

            public String Sender
            {
                get { return _Sender; }
                set { _Sender = value; }
            }
            public String Text
            {
                get { return _Text; }
                set { _Text = value; }
            }
            public DateTime Time
            {
                get { return _Time; }
                set { _Time = value; }
            }
            public eMessageListType Type
            {
                get { return _Type; }
                set { _Type = value; }
            }
            public bool Read
            {
                get { return _Read; }
                set { _Read = value; }
            }
            public SMSItem()
            { }
            public SMSItem(String aSender, String aText, DateTime aTime, eMessageListType aType, bool aRead)
            {
                _Sender = aSender;
                _Text = aText;
                _Time = aTime;
                _Type = aType;
                _Read = aRead;
            }
            /// <summary>
            /// toString
            /// </summary>
            /// <returns></returns>
            public override string ToString()
            {
                // Produces "Sender: Text [Time]".
                StringBuilder sb = new StringBuilder(this._Sender);
                sb.AppendFormat(": {0} [{1}]", this._Text, this._Time.ToString());
                return sb.ToString();
            }
        }

        private void UC_SMS_Load(object sender, EventArgs e)
        {
            cVPDUArray Messages = _SMSStore.GetSMS(eMessageListType.MLT_Inbox);
            // The capacity is the record count, though one record can yield several rows.
            SMSList = new List<SMSItem>(Messages.Count);

            foreach (cVPDU data in Messages)
            {
                Int32 SmsBeginPos = 0;
                String PduStr = PDUConvert.ToString(data.PDU);
                String Sender;
                String Text;

                // Keep parsing if we still have chars left
                while (SmsBeginPos < PduStr.Length)
                {
                    // A record's PDU string can hold several messages. Each Fetch parses one of
                    // them from PduStr, which is passed by reference, and SmsBeginPos advances by
                    // that message's TpduIndex until it reaches the string's length.
                    SMSEx SMSMsg = new SMSEx();
                    SMSEx.Fetch(SMSMsg,
                        ref PduStr);

                    ContactStruct Contact = new ContactStruct();
                    _PhoneBook.GetContactForPhoneNum(SMSMsg.PhoneNumber, out Contact);
                    Sender = ContactData.ComposeFormatedName(Contact.FirstName, Contact.LastName, eFormatedNameOrder.FNO_LastAndFirstName);
                    // When the phone book supplies no name, the composed name is empty and the raw
                    // phone number is shown instead.
                    if (Sender == String.Empty)
                        Sender = SMSMsg.PhoneNumber;

                    Text = Support.AssertNull(SMSMsg.Message);
                    
                    // Every row gets its record's delivery time, the inbox type and Read set to
                    // true.
                    SMSItem SMSI = new SMSItem(Sender, Text, data.DeliveryDateTime, eMessageListType.MLT_Inbox, true);
                    SMSList.Add(SMSI);

                    SmsBeginPos += SMSMsg.TpduIndex;
                }
            }
            // sort the sms (time)
            SMSList.Sort(delegate(SMSItem si1, SMSItem si2){return si1.Time.CompareTo(si2.Time)*-1;});

            // The list was sorted newest first by negating the comparison. 11:00 compared with
            // 10:00 gives 1 * -1 = -1, so 11:00 comes first. Binding the list replaces the
            // designer's binding source.
            gridControl1.DataSource = SMSList;
        }
    }
}
