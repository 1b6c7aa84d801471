/*
 * Simulates the SIM phone book and PIN handling of a GDP-04i for demo use. The selected storage
 * picks the XML file that every SIM phone book call loads and saves, so SetSIMPhoneBookStorageType
 * must be called first for the calls to act on FD instead of the default SM. Each call reads the
 * file anew, and each change loads the list, edits it and rewrites the whole file; nothing is
 * cached between calls. The FDN lock and the attempt counters live only in this object or are
 * fixed, and several operations throw through notSupported.
 */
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
    public class cGDP04iDemoDriver_XC41854 : cPhoneDemoDriverBase, iPhoneBookAdvanced, iCallStoreAdvanced, iSMSStore, iSMSManagement,
        iSIMPhoneBook, iSIMManagement, iSIMPINManagement
    {
        /// <summary>
        /// The enum name becomes part of the file name in simContactsFile.
        /// </summary>
        private eATClientPhoneBookMemoryStorageType simStorage = eATClientPhoneBookMemoryStorageType.SM;
        /// <summary>
        /// Held only in memory, so a new driver object starts unlocked.
        /// </summary>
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
            // The comparison is case-insensitive: "Demo_xc41854" matches as well.
            return _devProtocol.ToUpper() == "DEMO_XC41854";
        }
        #endregion

        #region iSIMPhoneBook

        /// <summary>
        /// The storage enum is concatenated by name, so SM gives "SIMContacts_SM.xml" and FD gives
        /// "SIMContacts_FD.xml".
        /// </summary>
        private string simContactsFile { get { return Path.Combine(DataStoreDirectory, "SIMContacts_" + simStorage + ".xml"); } }

        private SIMContacts loadSIMContacts()
        {
            // A missing file yields an empty list, so usedRecords is 0 and GetSIMPhoneBook returns
            // no cards until the first write.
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
            // Fixed capacities: 10 for FD and 250 for any other storage.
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
            // Cards follow the list order in the file rather than position order. After positions
            // 1, 2 and 3 are written and position 1 is then rewritten, the order becomes 2, 3, 1.
            _phoneBook = new cVCardArray();
            foreach (SIMContact contact in loadSIMContacts().SIMContactList)
            {
                cVCard card = new cVCard();
                card.LUID = contact.SIMID.ToString();
                card.FormattedName = contact.FullName;
                // Every card gets exactly one number, typed CELL, whatever type it had when it was
                // written.
                card.PhoneNumbers.Add(new cPhoneNumber(contact.PhoneNumber, ePhoneNumberType.CELL));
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
            // The position argument overrides any SIMID taken from the card.
            contact.SIMID = _position;
            // Removing before adding keeps at most one entry per position. Writing position 3
            // twice leaves only the later entry, which moves to the end of the list.
            contacts.SIMContactList.RemoveAll(c => c.SIMID == _position);
            contacts.SIMContactList.Add(contact);
            contacts.SaveToFile(simContactsFile);
            return eErrorCodeSIMPhoneBook.SUCCESS;
        }

        public virtual eErrorCodeSIMPhoneBook DeleteSIMPhoneBookItem(int _position)
        {
            SIMContacts contacts = loadSIMContacts();
            // RemoveAll returns the number removed; 0 means no entry at that position, which is
            // reported as ERROR and leaves the file unchanged.
            if (contacts.SIMContactList.RemoveAll(c => c.SIMID == _position) == 0)
                return eErrorCodeSIMPhoneBook.ERROR;
            contacts.SaveToFile(simContactsFile);
            return eErrorCodeSIMPhoneBook.SUCCESS;
        }

        public virtual eErrorCodeSIMPhoneBook LockFDN(String _pin2)
        {
            // The PIN2 argument is ignored, and so it is in UnlockFDN.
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
            // Reports the last LockFDN or UnlockFDN of this object, or false if neither has been
            // called.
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

        /// <summary>
        /// The new PIN is discarded.
        /// </summary>
        public virtual bool AuthenticationPUK2(String _puk, String _newPin) { return true; }

        public virtual bool PinPukAttemptsRemaining(out int _attemptsPIN, out int _attemptsPUK)
        {
            // Fixed counts that never decrease, because no PIN check here counts attempts.
            _attemptsPIN = 3;
            _attemptsPUK = 10;
            return true;
        }

        public virtual bool Pin2Puk2AttemptsRemaining(out int _attemptsPIN, out int _attemptsPUK)
        {
            // The same fixed counts are returned for PIN2 and PUK2.
            _attemptsPIN = 3;
            _attemptsPUK = 10;
            return true;
        }

        public virtual bool DisablePINProtection(String _PIN) { throw notSupported(); }
        #endregion
    }
}
