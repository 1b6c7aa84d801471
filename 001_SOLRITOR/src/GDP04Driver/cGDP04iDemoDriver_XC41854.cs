using System;
using System.Collections;
using System.IO;
using System.Text;

using SOLRITOR.Communication;
using SOLRITOR.Communication.ATCOMMANDS;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Communication.OBEX;
using SOLRITOR.Devices;

namespace GDP04Driver
{
    /// <summary>
    /// Demo counterpart of the XC41854 (GDP-04i) driver: it never talks to a device. The phone book, the call
    /// lists and the SIM phone books (SM, FD) are kept in the device's data store (Contacts.xml, Calls.xml,
    /// SIMContacts_SM.xml, SIMContacts_FD.xml); the SMS lists are empty and sending succeeds; the SIM asks for no
    /// PIN2.
    /// </summary>
    public class cGDP04iDemoDriver_XC41854 : cBasicDemoDriver, iPhoneBookAdvanced, iCallStoreAdvanced, iSMSStore, iSMSManagement,
        iSIMPhoneBook, iSIMManagement, iSIMPINManagement
    {
        private const string CONTACTS_FILE = "Contacts.xml";
        private const string CALLS_FILE = "Calls.xml";
        // DemoCall.Tag holds the name of the list the call belongs to, as the call history block reads it
        private static readonly string[] CALL_LIST_TAGS = { "IN", "OUT", "MISSED" };

        private eATClientPhoneBookMemoryStorageType simStorage = eATClientPhoneBookMemoryStorageType.SM;
        private bool fdnLocked = false;

        #region constructors

        public override cDeviceInfo GetDeviceInfo()
        {
            String STRING_TO_CONVERT = "MANU:SOLRITOR\r\nMOD:GDP-04i\r\nFW-VERSION:XC630.2.2.17\r\nHW-VERSION:XC14011\r\nSN:GDP-04i DEMO\r\nPB-TYPE-TX:VCARD2.1\r\nPB-TYPE-RX:VCARD2.1\r\nCAL-TYPE-TX:NONE\r\nCAL-TYPE-RX:NONE\r\nMSG-TYPE-TX:NONE\r\nMSG-TYPE-RX:NONE\r\nNOTE-TYPE-TX:NONE\r\nNOTE-TYPE-RX:NONE\r\nINBOX:SINGLE\r\nMSG-SENT-BOX:NO\r\nX-JABLO-VERSION:DEMO_XC41854";
            return new cDeviceInfo(new StreamReader(new MemoryStream(Encoding.ASCII.GetBytes(STRING_TO_CONVERT))));
        }

        /// <summary>
        /// Like the other GDP-04I drivers, only the protocol string is checked.
        /// </summary>
        public override bool IsDeviceSupported(string _devModel, string _devProtocol)
        {
            return _devProtocol.ToUpper() == "DEMO_XC41854";
        }

        private static Exception notSupported()
        {
            return new ComLibraryException(ComLibraryException.eComLibraryErrorCode.NOT_SUPPORTED, "not supported");
        }
        #endregion

        #region iPhoneBookAdvanced

        private string contactsFile { get { return Path.Combine(DataStoreDirectory, CONTACTS_FILE); } }

        private Contacts loadContacts()
        {
            return File.Exists(contactsFile) ? Contacts.LoadFromFile(contactsFile) : new Contacts();
        }

        public virtual bool MultiPhoneBookSupported { get { return false; } }

        public virtual cPhoneBookInfo GetPhoneBookInfo()
        {
            string info = "TOTAL-RECORDS:" + loadContacts().ContactList.Count + "\r\nMAXIMUM-RECORDS:*\r\n";
            return new cPhoneBookInfo(new StreamReader(new MemoryStream(Encoding.ASCII.GetBytes(info))));
        }

        public virtual cVCardArray GetWholePhoneBook(eFormatedNameOrder _formatedNameOrder)
        {
            cVCardArray cards = new cVCardArray();
            foreach (DemoContact contact in loadContacts().ContactList)
            {
                cVCard card = new cVCard(_formatedNameOrder);
                card.LUID = contact.LUID.ToString();
                card.FirstName = contact.FirstName;
                card.LastName = contact.LastName;
                card.FormattedName = contact.FullName;
                card.RingTone = (byte)contact.RingTone;
                if (contact.PhoneBusiness != null) card.PhoneNumbers.Add(new cPhoneNumber(contact.PhoneBusiness, ePhoneNumberType.BUSINESS));
                if (contact.PhoneHome != null) card.PhoneNumbers.Add(new cPhoneNumber(contact.PhoneHome, ePhoneNumberType.HOME));
                if (contact.PhoneMobile != null) card.PhoneNumbers.Add(new cPhoneNumber(contact.PhoneMobile, ePhoneNumberType.CELLULAR));
                cards.Add(card);
            }
            return cards;
        }

        public virtual bool DeleteWholePhoneBook()
        {
            new Contacts().SaveToFile(contactsFile);
            return true;
        }

        public virtual bool DeletePhoneBookItem(string _luid)
        {
            Contacts contacts = loadContacts();
            if (contacts.ContactList.RemoveAll(c => c.LUID.ToString() == _luid) == 0)
                return false;
            contacts.SaveToFile(contactsFile);
            return true;
        }

        public virtual bool ChangePhoneBookItem(cVCard _item)
        {
            Contacts contacts = loadContacts();
            int index = contacts.ContactList.FindIndex(c => c.LUID.ToString() == _item.LUID);
            if (index < 0)
                return false;
            // the whole record is replaced, so numbers left out of the card are dropped
            DemoContact contact = new DemoContact();
            contact.GetFromvCard(_item);
            contacts.ContactList[index] = contact;
            contacts.SaveToFile(contactsFile);
            return true;
        }

        public virtual bool AddPhoneBookItem(cVCard _item, out string _luid)
        {
            Contacts contacts = loadContacts();
            DemoContact contact = new DemoContact();
            contact.GetFromvCard(_item);
            contact.LUID = 1;
            foreach (DemoContact c in contacts.ContactList)
                contact.LUID = Math.Max(contact.LUID, c.LUID + 1);
            contacts.ContactList.Add(contact);
            contacts.SaveToFile(contactsFile);
            _luid = contact.LUID.ToString();
            return true;
        }

        /// <summary>
        /// Only the PC changes the demo phone book, so the device has no deletions or changes of its own to
        /// report.
        /// </summary>
        public virtual ArrayList GetPhoneBookDeleteLog() { return new ArrayList(); }

        public virtual bool ClearPhoneBookDeleteLog() { return true; }

        public virtual cVCardArray GetChangedPhoneBook(eFormatedNameOrder _formatedNameOrder) { return new cVCardArray(); }
        #endregion

        #region iCallStoreAdvanced

        private string callsFile { get { return Path.Combine(DataStoreDirectory, CALLS_FILE); } }

        private Calls loadCalls()
        {
            return File.Exists(callsFile) ? Calls.LoadFromFile(callsFile) : new Calls();
        }

        public virtual cVCardArray GetCallList(eCallListType _type)
        {
            cVCardArray cards = new cVCardArray();
            foreach (DemoCall call in loadCalls().Call)
            {
                if (call.Tag != CALL_LIST_TAGS[(int)_type])
                    continue;
                cVCard card = new cVCard();
                card.Tag = call.Tag;
                card.CallListId = call.CallID;
                card.LastCallDateTime = new DateTime(call.LastCallDate);
                card.FormattedName = call.Name;
                card.PhoneNumbers.Add(new cPhoneNumber(call.Number, ePhoneNumberType.UNKNOWN));
                card.CallDuration = call.Duration;
                card.CallsCount = call.CallsCount;
                card.CallLine = (eCallLine)call.Channel;
                cards.Add(card);
            }
            return cards;
        }

        public virtual bool CallStoreSyncSupported { get { return true; } }

        public virtual bool DeleteCall(uint _callId)
        {
            Calls calls = loadCalls();
            if (calls.Call.RemoveAll(c => c.CallID == _callId) == 0)
                return false;
            calls.SaveToFile(callsFile);
            return true;
        }
        #endregion

        #region iSMSStore, iSMSManagement

        /// <summary>
        /// The demo device receives no messages.
        /// </summary>
        public virtual cVPDUArray GetSMS(eMessageListType _list) { return new cVPDUArray(new byte[0], _list); }

        public event dSMSEventHandler OnSMS;

        public virtual bool SendSMS(byte[] _PDUData) { throw notSupported(); }

        /// <summary>
        /// Always succeeds without sending anything.
        /// </summary>
        public virtual bool SendSMS(string _phoneNumber, string _smsText, ushort _concatRefId) { return true; }
        #endregion

        #region iSIMPhoneBook

        private string simContactsFile { get { return Path.Combine(DataStoreDirectory, "SIMContacts_" + simStorage + ".xml"); } }

        private SIMContacts loadSIMContacts()
        {
            return File.Exists(simContactsFile) ? SIMContacts.LoadFromFile(simContactsFile) : new SIMContacts();
        }

        public virtual bool SetSIMPhoneBookStorageType(eATClientPhoneBookMemoryStorageType _storage)
        {
            simStorage = _storage;
            return true;
        }

        public virtual eErrorCodeSIMPhoneBook GetSIMPhoneBookInfo(out sATClientPhoneBookMemoryStorageInfo _phoneBookInfo)
        {
            _phoneBookInfo = new sATClientPhoneBookMemoryStorageInfo();
            _phoneBookInfo.activeType = simStorage;
            _phoneBookInfo.usedRecords = loadSIMContacts().SIMContactList.Count;
            _phoneBookInfo.totalRecords = simStorage == eATClientPhoneBookMemoryStorageType.FD ? 10 : 250;
            _phoneBookInfo.maxPhoneNumberLen = 40;
            _phoneBookInfo.maxNameLen = 14;
            return eErrorCodeSIMPhoneBook.SUCCESS;
        }

        public virtual eErrorCodeSIMPhoneBook GetSIMPhoneBookSupportedTypes(out eATClientPhoneBookMemoryStorageType[] _supportedTypes) { throw notSupported(); }

        public virtual eErrorCodeSIMPhoneBook DeleteSIMPhoneBook() { throw notSupported(); }

        /// <summary>
        /// The position of each entry is its LUID.
        /// </summary>
        public virtual eErrorCodeSIMPhoneBook GetSIMPhoneBook(out cVCardArray _phoneBook)
        {
            _phoneBook = new cVCardArray();
            foreach (SIMContact contact in loadSIMContacts().SIMContactList)
            {
                cVCard card = new cVCard();
                card.LUID = contact.SIMID.ToString();
                card.FormattedName = contact.FullName;
                card.PhoneNumbers.Add(new cPhoneNumber(contact.PhoneNumber, ePhoneNumberType.CELLULAR));
                _phoneBook.Add(card);
            }
            return eErrorCodeSIMPhoneBook.SUCCESS;
        }

        public virtual eErrorCodeSIMPhoneBook AddSIMPhoneBookItem(cVCard _item) { throw notSupported(); }

        /// <summary>
        /// Writes the entry at the position, a new one or over the one there.
        /// </summary>
        public virtual eErrorCodeSIMPhoneBook ChangeSIMPhoneBookItem(cVCard _item, int _position)
        {
            SIMContacts contacts = loadSIMContacts();
            SIMContact contact = new SIMContact();
            contact.GetFromvCard(_item);
            // a SIM entry holds one number, whatever its type
            if (contact.PhoneNumber == null && _item.PhoneNumbers.Count > 0)
                contact.PhoneNumber = _item.PhoneNumbers[0].PhoneNumber;
            contact.SIMID = _position;
            contacts.SIMContactList.RemoveAll(c => c.SIMID == _position);
            contacts.SIMContactList.Add(contact);
            contacts.SaveToFile(simContactsFile);
            return eErrorCodeSIMPhoneBook.SUCCESS;
        }

        public virtual eErrorCodeSIMPhoneBook DeleteSIMPhoneBookItem(int _position)
        {
            SIMContacts contacts = loadSIMContacts();
            if (contacts.SIMContactList.RemoveAll(c => c.SIMID == _position) == 0)
                return eErrorCodeSIMPhoneBook.ERROR;
            contacts.SaveToFile(simContactsFile);
            return eErrorCodeSIMPhoneBook.SUCCESS;
        }

        public virtual eErrorCodeSIMPhoneBook LockFDN(String _pin2)
        {
            fdnLocked = true;
            return eErrorCodeSIMPhoneBook.SUCCESS;
        }

        public virtual eErrorCodeSIMPhoneBook UnlockFDN(String _pin2)
        {
            fdnLocked = false;
            return eErrorCodeSIMPhoneBook.SUCCESS;
        }

        public virtual eErrorCodeSIMPhoneBook FDNLockState(out bool _state)
        {
            _state = fdnLocked;
            return eErrorCodeSIMPhoneBook.SUCCESS;
        }
        #endregion

        #region iSIMManagement, iSIMPINManagement

        public virtual eSIMState GetSIMState() { throw notSupported(); }

        public event dSIMCardChangeEventHandler OnSIMCardChange;

        public virtual bool RememberPIN(String _pin) { throw notSupported(); }

        public virtual bool AuthenticationPIN(String _pin) { throw notSupported(); }

        public virtual bool AuthenticationPUK(String _puk, String _newPin) { throw notSupported(); }

        /// <summary>
        /// The demo SIM takes any PIN2 and PUK2.
        /// </summary>
        public virtual bool AuthenticationPIN2(String _pin) { return true; }

        public virtual bool AuthenticationPUK2(String _puk, String _newPin) { return true; }

        public virtual bool PinPukAttemptsRemaining(out int _attemptsPIN, out int _attemptsPUK)
        {
            _attemptsPIN = 3;
            _attemptsPUK = 10;
            return true;
        }

        public virtual bool Pin2Puk2AttemptsRemaining(out int _attemptsPIN, out int _attemptsPUK)
        {
            _attemptsPIN = 3;
            _attemptsPUK = 10;
            return true;
        }

        public virtual bool DisablePINProtection(String _PIN) { throw notSupported(); }
        #endregion
    }
}
