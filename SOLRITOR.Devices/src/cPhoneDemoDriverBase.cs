/*
 * Keeps a demo phone's phone book and call lists as XML files in the device's data store. Each
 * call reads the whole file, and each change writes the whole file back. A missing file reads as
 * an empty list, so nothing has to be created before first use. Phone book records are matched by
 * their LUID compared as text, and call records by their numeric id. The message lists are always
 * empty, sending a text reports success without sending, and sending a PDU throws NOT_SUPPORTED.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;

using SOLRITOR.Communication;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Communication.OBEX;

namespace SOLRITOR.Devices
{
    /// <summary>
    /// What the phone demo drivers (BTP-06 DEMO_XE407.1.3, GDP-04i DEMO_XC41854) share: the phone book and the
    /// call lists are kept in the device's data store (Contacts.xml, Calls.xml); the SMS lists are empty and
    /// sending succeeds. The drivers name the interfaces these members serve.
    /// </summary>
    public abstract class cPhoneDemoDriverBase : cBasicDemoDriver
    {
        private const string CONTACTS_FILE = "Contacts.xml";
        private const string CALLS_FILE = "Calls.xml";
        // DemoCall.Tag holds the name of the list the call belongs to, as the call history block reads it
        private static readonly string[] CALL_LIST_TAGS = { "IN", "OUT", "MISSED" };

        /// <summary>
        /// Returns the exception instead of throwing it, so callers write "throw notSupported()"
        /// and the compiler sees that the method ends there.
        /// </summary>
        protected static Exception notSupported()
        {
            return new ComLibraryException(ComLibraryException.eComLibraryErrorCode.NOT_SUPPORTED, "not supported");
        }

        #region iPhoneBookAdvanced

        private string contactsFile { get { return Path.Combine(DataStoreDirectory, CONTACTS_FILE); } }

        private Contacts loadContacts()
        {
            return File.Exists(contactsFile) ? Contacts.LoadFromFile(contactsFile) : new Contacts();
        }

        public virtual bool MultiPhoneBookSupported { get { return false; } }

        public virtual cPhoneBookInfo GetPhoneBookInfo()
        {
            // With three stored contacts the text is "TOTAL-RECORDS:3\r\nMAXIMUM-RECORDS:*\r\n",
            // parsed from a stream as if it came from the device.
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
                // A null number is left out, but an empty string still adds an entry.
                if (contact.PhoneBusiness != null) card.PhoneNumbers.Add(new cPhoneNumber(contact.PhoneBusiness, ePhoneNumberType.WORK));
                if (contact.PhoneHome != null) card.PhoneNumbers.Add(new cPhoneNumber(contact.PhoneHome, ePhoneNumberType.HOME));
                if (contact.PhoneMobile != null) card.PhoneNumbers.Add(new cPhoneNumber(contact.PhoneMobile, ePhoneNumberType.CELL));
                cards.Add(card);
            }
            return cards;
        }

        public virtual bool DeleteWholePhoneBook()
        {
            // Saving an empty list rather than deleting the file also creates the file if it was
            // missing.
            new Contacts().SaveToFile(contactsFile);
            return true;
        }

        public virtual bool DeletePhoneBookItem(string _luid)
        {
            Contacts contacts = loadContacts();
            // RemoveAll drops every record with that LUID, duplicates included. When none matches
            // it returns false and the file is not rewritten.
            if (contacts.ContactList.RemoveAll(c => c.LUID.ToString() == _luid) == 0)
                return false;
            contacts.SaveToFile(contactsFile);
            return true;
        }

        public virtual bool ChangePhoneBookItem(cVCard _item)
        {
            Contacts contacts = loadContacts();
            // Only the first record with a matching LUID is replaced.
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
            // The new LUID is one past the highest in use. For stored LUIDs 1, 4 and 2 it becomes
            // 5, and for an empty list it stays 1. Gaps left by deletions are never reused.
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
                // _type indexes CALL_LIST_TAGS by its numeric value, so a value of 1 selects
                // "OUT", and any value outside 0 to 2 throws IndexOutOfRangeException.
                if (call.Tag != CALL_LIST_TAGS[(int)_type])
                    continue;
                cVCard card = new cVCard();
                card.Tag = call.Tag;
                card.CallListId = call.CallID;
                // The stored date is taken as a tick count.
                card.LastCallDateTime = new DateTime(call.LastCallDate);
                card.FormattedName = call.Name;
                card.PhoneNumbers.Add(new cPhoneNumber(call.Number, ePhoneNumberType.PREF));
                card.CallDuration = call.Duration;
                card.CallsCount = call.CallsCount;
                // The stored channel number is cast to eCallLine as it stands.
                card.CallLine = (eCallLine)call.Channel;
                cards.Add(card);
            }
            return cards;
        }

        public virtual bool CallStoreSyncSupported { get { return true; } }

        public virtual bool DeleteCall(uint _callId)
        {
            Calls calls = loadCalls();
            // Every call with that id is removed. False means none matched and the file is left as
            // it was.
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

        /// <summary>
        /// Throws instead of returning false, so a caller cannot mistake it for a failed send.
        /// </summary>
        public virtual bool SendSMS(byte[] _PDUData) { throw notSupported(); }

        /// <summary>
        /// Always succeeds without sending anything.
        /// </summary>
        public virtual bool SendSMS(string _phoneNumber, string _smsText, ushort _concatRefId) { return true; }
        #endregion
    }
}
