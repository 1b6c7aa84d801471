/*
 * Holds one phone-book contact for address-book syncing, adding a Guid and a tick-count timestamp
 * to the fields inherited from JTAddressBookItem. An item is created in one of three ways: fresh
 * with the current time as its timestamp, from a vCard with timestamp 0, or as a copy of another
 * item under a new Guid. AssignValues is the copy step that the copy constructor uses. Equals
 * compares the same contact fields that AssignValues copies, and ToString prints those fields
 * together with the Guid and timestamp as one line. Merge builds a new item by joining pairs of
 * name and phone values.
 */
using System;
using CybeRa.UIBlocks.AddressBook;

using SOLRITOR.AddressBooks;
using SOLRITOR.Communication.OBEX;

namespace JTPhoneBookSyncProvider
{
    public class JTPhoneBookData : JTAddressBookItem
    {
        /// <summary>
        /// Local-time ticks at creation, or 0 for items built from a vCard; changed only through
        /// SetTimeStamp and ignored by Equals.
        /// </summary>
        ulong _timestamp;
        /// <summary>
        /// Set by the copy and vCard constructors or the Guid property but never by the
        /// parameterless constructor, and left out of Equals.
        /// </summary>
        Guid _guid;

        public Guid Guid { get { return _guid; } set { _guid = value; } }

        public JTPhoneBookData()
        {
            // DateTime.Now.Ticks is never negative, so the cast to ulong keeps the value.
            _timestamp = (ulong)DateTime.Now.Ticks;
        }

        /// <summary>
        /// Constructs a deep copy of a JTPhoneBookData object with the given Guid.
        /// </summary>
        public JTPhoneBookData(JTPhoneBookData aItem, Guid aGuid)
        {
            // AssignValues copies only contact fields, so the timestamp is carried over separately
            // and the source's Guid is replaced by aGuid.
            AssignValues(aItem);
            _timestamp = aItem._timestamp;
            _guid = aGuid;
        }

        /// <summary>
        /// Constructs a JTPhoneBookData item from a vCard with the given Guid.
        /// </summary>
        public JTPhoneBookData(cVCard vCard, Guid aGuid)
            : base(vCard)
        {
            // Unlike the parameterless constructor, an item read from a vCard starts at 0 rather
            // than at the current ticks.
            _timestamp = 0;
            _guid = aGuid;
        }

        public ulong GetTimeStamp()
        {
            return _timestamp;
        }

        public void SetTimeStamp(ulong aTimeStamp)
        {
            _timestamp = aTimeStamp;
        }

        /// <summary>
        /// Copies fourteen contact fields from aItem onto this item and leaves Guid and timestamp
        /// unchanged; a null aItem throws NullReferenceException.
        /// </summary>
        public void AssignValues(JTPhoneBookData aItem)
        {
            FirstName = aItem.FirstName;
            LastName = aItem.LastName;
            Company = aItem.Company;
            PhoneBusiness = aItem.PhoneBusiness;
            PhoneHome = aItem.PhoneHome;
            PhoneMobile = aItem.PhoneMobile;
            Note = aItem.Note;
            RingTone = aItem.RingTone;
            ContactID = aItem.ContactID;
            Edited = aItem.Edited;
            EXT_LUID = aItem.EXT_LUID;
            HASH = aItem.HASH;
            InternID = aItem.InternID;
            Phone_LUID = aItem.Phone_LUID;
        }

        /// <summary>
        /// Joins this item's and aItem's first name, last name and three phone numbers with a
        /// space, so "Ann" and "Lee" give "Ann Lee". A null side becomes empty text, so null and
        /// "Lee" give " Lee". Company, Note and the ID fields are not carried over, and the result
        /// takes the current time as its timestamp.
        /// </summary>
        public JTPhoneBookData Merge(JTPhoneBookData aItem)
        {
            JTPhoneBookData merged = new JTPhoneBookData();

            merged.FirstName = FirstName + " " + aItem.FirstName;
            merged.LastName = LastName + " " + aItem.LastName;
            merged.PhoneBusiness = PhoneBusiness + " " + aItem.PhoneBusiness;
            merged.PhoneHome = PhoneHome + " " + aItem.PhoneHome;
            merged.PhoneMobile = PhoneMobile + " " + aItem.PhoneMobile;
            return merged;
        }

        /// <summary>
        /// Overloads rather than overrides object.Equals, so only calls typed as JTPhoneBookData
        /// reach it. Both sides' strings pass through Support.AssertNull before comparison. Because
        /// Guid and timestamp are ignored, a copy made under a new Guid still compares equal.
        /// </summary>
        public bool Equals(JTPhoneBookData aItem)
        {
            if (aItem == null)
            {
                return false;
            }
            string sFirstName = Support.AssertNull(FirstName);
            string sLastName = Support.AssertNull(LastName);
            string sCompany = Support.AssertNull(Company);
            string sPhoneBusiness = Support.AssertNull(PhoneBusiness);
            string sPhoneHome = Support.AssertNull(PhoneHome);
            string sPhoneMobile = Support.AssertNull(PhoneMobile);
            string sNote = Support.AssertNull(Note);
            int iRingTone = RingTone;
            int iContactID = ContactID;
            bool bEdited = Edited;
            string sEXT_LUID = Support.AssertNull(EXT_LUID);
            string sHASH = Support.AssertNull(HASH);
            int iInternID = InternID;
            string sPhone_LUID = Support.AssertNull(Phone_LUID);

            return (sFirstName == Support.AssertNull(aItem.FirstName) &&
                sLastName == Support.AssertNull(aItem.LastName) &&
                sCompany == Support.AssertNull(aItem.Company) &&
                sPhoneBusiness == Support.AssertNull(aItem.PhoneBusiness) &&
                sPhoneHome == Support.AssertNull(aItem.PhoneHome) &&
                sPhoneMobile == Support.AssertNull(aItem.PhoneMobile) &&
                sNote == Support.AssertNull(aItem.Note) &&
                iRingTone == aItem.RingTone &&
                iContactID == aItem.ContactID &&
                bEdited == aItem.Edited &&
                sEXT_LUID == Support.AssertNull(aItem.EXT_LUID) &&
                sHASH == Support.AssertNull(aItem.HASH) &&
                iInternID == aItem.InternID &&
                sPhone_LUID == Support.AssertNull(aItem.Phone_LUID));
        }


        /// <summary>
        /// Produces the Guid in brackets, the timestamp, a dash, and first and last name split by a
        /// space. Then come the other twelve fields, each followed by a comma, with nulls written
        /// as empty text, as in " [g ] 0 - Ann Lee,Acme,…,".
        /// </summary>
        public override string ToString()
        {
            String delimiter = ",";
            System.Text.StringBuilder vBuilder = new System.Text.StringBuilder();
            vBuilder.Append(" [");
            vBuilder.Append(_guid.ToString());
            vBuilder.Append(" ] ");
            vBuilder.Append(_timestamp.ToString());
            vBuilder.Append(" - ");
            vBuilder.Append(((FirstName != null) ? FirstName.ToString() : ""));
            vBuilder.Append(" ");
            vBuilder.Append(((LastName != null) ? LastName.ToString() : ""));
            vBuilder.Append(delimiter);
            vBuilder.Append(((Company != null) ? Company.ToString() : ""));
            vBuilder.Append(delimiter);
            vBuilder.Append(((PhoneBusiness != null) ? PhoneBusiness.ToString() : ""));
            vBuilder.Append(delimiter);
            vBuilder.Append(((PhoneHome != null) ? PhoneHome.ToString() : ""));
            vBuilder.Append(delimiter);
            vBuilder.Append(((PhoneMobile != null) ? PhoneMobile.ToString() : ""));
            vBuilder.Append(delimiter);
            vBuilder.Append(((Note != null) ? Note.ToString() : ""));
            vBuilder.Append(delimiter);
            vBuilder.Append(RingTone.ToString());
            vBuilder.Append(delimiter);
            vBuilder.Append(ContactID.ToString());
            vBuilder.Append(delimiter);
            vBuilder.Append(Edited.ToString());
            vBuilder.Append(delimiter);
            vBuilder.Append(((EXT_LUID != null) ? EXT_LUID.ToString() : ""));
            vBuilder.Append(delimiter);
            vBuilder.Append(((HASH != null) ? HASH.ToString() : ""));
            vBuilder.Append(delimiter);
            vBuilder.Append(InternID.ToString());
            vBuilder.Append(delimiter);
            vBuilder.Append(((Phone_LUID != null) ? Phone_LUID.ToString() : ""));
            // This final delimiter leaves every result ending in a comma.
            vBuilder.Append(delimiter);

            return vBuilder.ToString();
        }
    }
}
