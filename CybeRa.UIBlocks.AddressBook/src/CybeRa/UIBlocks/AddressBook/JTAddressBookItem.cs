using System.Text;
using SOLRITOR.Communication.OBEX;
using CybeRa.UIBlocks.Interfaces;

namespace CybeRa.UIBlocks.AddressBook
{
    /// <summary>
    /// One contact of the device's address book as the engine and the forms pass it on: the
    /// contact data plus the links to the device (Phone_LUID, PBID), to an outside address book
    /// (EXT_LUID, HASH) and to its row in the local database (ContactID).
    /// </summary>
    public class JTAddressBookItem : ContactData
    {
        private string _EXT_LUID;
        private string _HASH;
        private long _PBID;
        private bool _PBEditable = true;
        private bool _PhoneChanged;
        private int _ContactID = -1;
        private eCallLine _PhoneHomeLine = eCallLine.Default;
        private eCallLine _PhoneBusinessLine = eCallLine.Default;
        private eCallLine _PhoneMobileLine = eCallLine.Default;

        public JTAddressBookItem()
        {
        }

        /// <summary>
        /// From a contact of the outside address book, keeping its LUID there.
        /// </summary>
        public JTAddressBookItem(CybeRa.UIBlocks.AddressBookSync.ExtPhoneBookItem aItem)
        {
            FirstName = aItem.FirstName;
            LastName = aItem.LastName;
            FullName = aItem.FullName;
            Company = aItem.Company;
            PhoneHome = aItem.PhoneHome;
            PhoneBusiness = aItem.PhoneBusiness;
            PhoneMobile = aItem.PhoneMobile;
            Note = aItem.Note;
            RingTone = aItem.RingTone;
            _EXT_LUID = aItem.EXT_LUID;
        }

        /// <summary>
        /// From an imported or an outside contact; its LUID is taken as the device LUID.
        /// </summary>
        public JTAddressBookItem(ContactData aData)
        {
            CopyFrom(aData);
        }

        /// <summary>
        /// From an item read from the device.
        /// </summary>
        public JTAddressBookItem(cVCard aVCard)
            : base(aVCard)
        {
            _PhoneChanged = aVCard.Changed;
            _PBID = aVCard.PBIDSupported ? aVCard.PBID : 0;
            _PBEditable = !aVCard.Readonly;
        }

        /// <summary>
        /// From a row of the local database.
        /// </summary>
        public JTAddressBookItem(dsContacts.AB_ContactsRow aRow)
        {
            FirstName = aRow.FIRST_NAME;
            LastName = aRow.LAST_NAME;
            FullName = aRow.FULL_NAME;
            Company = aRow.COMPANY;
            PhoneHome = aRow.HOME;
            PhoneBusiness = aRow.BUSINESS;
            PhoneMobile = aRow.MOBILE;
            Note = aRow.NOTE;
            RingTone = aRow.RINGTONE;
            LUID = aRow.LUID;
            Edited = aRow.EDITED == "T";
            _EXT_LUID = aRow.EXT_LUID;
            _HASH = aRow.HASH;
            _PBID = aRow.PBID;
            _PBEditable = aRow.PB_EDITABLE != "F";
            _ContactID = (int)aRow.CONTACT_ID;
            _PhoneHomeLine = (eCallLine)aRow.HOME_LINE;
            _PhoneBusinessLine = (eCallLine)aRow.BUSINESS_LINE;
            _PhoneMobileLine = (eCallLine)aRow.MOBILE_LINE;
        }

        /// <summary>
        /// From a contact another block hands over.
        /// </summary>
        public JTAddressBookItem(ContactStruct aContact)
        {
            _ContactID = aContact.ID;
            FirstName = aContact.FirstName;
            LastName = aContact.LastName;
            Company = aContact.Company;
            PhoneHome = aContact.PhoneHome;
            PhoneBusiness = aContact.PhoneBusiness;
            PhoneMobile = aContact.PhoneMobile;
            Note = aContact.Note;
        }

        /// <summary>
        /// From a contact the synchronisation hands over, with its device and outside links.
        /// </summary>
        public JTAddressBookItem(ContactStructEx aContact)
            : this((ContactStruct)aContact)
        {
            RingTone = aContact.RingTone;
            LUID = aContact.PhoneLUID;
            Edited = aContact.Edited;
            _EXT_LUID = aContact.ExtLUID;
            _HASH = aContact.Hash;
        }

        /// <summary>
        /// The LUID of the contact in the device.
        /// </summary>
        public string Phone_LUID
        {
            get { return LUID; }
            set { LUID = value; }
        }

        /// <summary>
        /// The LUID of the contact in the outside address book it is synchronised with.
        /// </summary>
        public string EXT_LUID
        {
            get { return _EXT_LUID; }
            set { _EXT_LUID = value; }
        }

        public string HASH
        {
            get { return _HASH; }
            set { _HASH = value; }
        }

        /// <summary>
        /// The phone book the contact belongs to: 0 the device's own, others a paired phone's.
        /// </summary>
        public long PBID
        {
            get { return _PBID; }
            set { _PBID = value; }
        }

        public bool PBEditable
        {
            get { return _PBEditable; }
            set { _PBEditable = value; }
        }

        /// <summary>
        /// The device reported the item as changed.
        /// </summary>
        public bool PhoneChanged
        {
            get { return _PhoneChanged; }
            set { _PhoneChanged = value; }
        }

        /// <summary>
        /// The row ID in the local database, -1 for an item that has none.
        /// </summary>
        public int ContactID
        {
            get { return _ContactID; }
            set { _ContactID = value; }
        }

        /// <summary>
        /// What the synchronisation does with the item.
        /// </summary>
        public SyncAction Action { get; set; }

        /// <summary>
        /// Position of the item in the synchronisation's lists, pairing it with its row in the
        /// confirmation list.
        /// </summary>
        public int InternID { get; set; }

        public eCallLine PhoneHomeLine
        {
            get { return _PhoneHomeLine; }
            set { _PhoneHomeLine = value; }
        }

        public eCallLine PhoneBusinessLine
        {
            get { return _PhoneBusinessLine; }
            set { _PhoneBusinessLine = value; }
        }

        public eCallLine PhoneMobileLine
        {
            get { return _PhoneMobileLine; }
            set { _PhoneMobileLine = value; }
        }

        /// <summary>
        /// The item as the device takes it, its full name composed in the given order.
        /// </summary>
        public cVCard GetvCard(eFormatedNameOrder aNameOrder)
        {
            cVCard vc = new cVCard(aNameOrder);
            ComposeFullName(aNameOrder);
            vc.LUID = Phone_LUID;
            vc.FormattedName = FullName;
            vc.FirstName = FirstName;
            vc.LastName = LastName;
            vc.Organization = Company;
            vc.Note = Note;
            vc.RingTone = (byte)RingTone;
            vc.Changed = Edited;
            vc.PBID = (int)_PBID;
            vc.Readonly = !_PBEditable;
            vc.PhoneNumbers.Add(new cPhoneNumber(PhoneMobile, ePhoneNumberType.CELL));
            vc.PhoneNumbers.Add(new cPhoneNumber(PhoneBusiness, ePhoneNumberType.WORK));
            vc.PhoneNumbers.Add(new cPhoneNumber(PhoneHome, ePhoneNumberType.HOME));
            return vc;
        }

        public ContactStruct GetAsContactStruct()
        {
            ContactStruct contact = new ContactStruct();
            fill(contact);
            return contact;
        }

        public ContactStructEx GetAsContactStructEx()
        {
            ContactStructEx contact = new ContactStructEx();
            fill(contact);
            contact.RingTone = RingTone;
            contact.PhoneLUID = Phone_LUID;
            contact.Edited = Edited;
            contact.ExtLUID = _EXT_LUID;
            contact.Hash = _HASH;
            return contact;
        }

        private void fill(ContactStruct aContact)
        {
            aContact.ID = _ContactID;
            aContact.FirstName = FirstName;
            aContact.LastName = LastName;
            aContact.Company = Company;
            aContact.PhoneHome = PhoneHome;
            aContact.PhoneBusiness = PhoneBusiness;
            aContact.PhoneMobile = PhoneMobile;
            aContact.Note = Note;
        }

        /// <summary>
        /// Empty texts in place of missing ones.
        /// </summary>
        public void ReplaceNull()
        {
            FirstName = Support.AssertNull(FirstName);
            LastName = Support.AssertNull(LastName);
            FullName = Support.AssertNull(FullName);
            Company = Support.AssertNull(Company);
            PhoneHome = Support.AssertNull(PhoneHome);
            PhoneBusiness = Support.AssertNull(PhoneBusiness);
            PhoneMobile = Support.AssertNull(PhoneMobile);
            Note = Support.AssertNull(Note);
            _EXT_LUID = Support.AssertNull(_EXT_LUID);
            _HASH = Support.AssertNull(_HASH);
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("FN:{0} FIRST:{1} LAST:{2} LUID:{3}", FullName, FirstName, LastName, Phone_LUID);
            sb.AppendFormat(" HOME:{0} WORK:{1} CELL:{2} PBID:{3}", PhoneHome, PhoneBusiness, PhoneMobile, _PBID);
            return sb.ToString();
        }
    }
}
