/*
 * Holds a flat copy of one contact's names, company, three phone numbers, note, ring tone and ID,
 * filled either through setters or from an AddressBook.ContactData. IsRelevant and IsJSCompatible
 * test the three phone fields, and GetvCard turns the item into a cVCard from the OBEX namespace.
 * No method changes the fields, so the checks and the card always reflect what was last set.
 */
using SOLRITOR.Communication.OBEX;

namespace CybeRa.UIBlocks.AddressBookSync
{
    public class ExtPhoneBookItem
    {
        private string _EXT_LUID;               // [string]
        private string _FullName;
        private string _FirstName;
        private string _LastName;
        private string _Company;
        private string _PhoneHome;
        private string _PhoneBusiness;
        private string _PhoneMobile;
        private string _Note;
        private int _RingTone;
    
        public ExtPhoneBookItem()
        {
        }
        /// <summary>
        /// Copies every field one by one; the contact's LUID becomes EXT_LUID.
        /// </summary>
        public ExtPhoneBookItem(AddressBook.ContactData cd)
        {
            _FullName = cd.FullName;
            _FirstName = cd.FirstName;
            _LastName = cd.LastName;
            _Company = cd.Company;
            _PhoneHome = cd.PhoneHome;
            _PhoneBusiness = cd.PhoneBusiness;
            _PhoneMobile = cd.PhoneMobile;
            _Note = cd.Note;
            _RingTone = cd.RingTone;
            _EXT_LUID = cd.LUID;
        }


        ~ExtPhoneBookItem()
        {
        }

        #region ===  Properties ==================================
        public string EXT_LUID
        {
            get { return _EXT_LUID; }
            set { _EXT_LUID = value; }
        }

        public string FullName
        {
            get { return _FullName; }
            set { _FullName = value; }
        }

        public string FirstName
        {
            get { return _FirstName; }
            set { _FirstName = value; }
        }

        public string LastName
        {
            get { return _LastName; }
            set { _LastName = value; }
        }

        public string Company
        {
            get { return _Company; }
            set { _Company = value; }
        }

        public string PhoneHome
        {
            get { return _PhoneHome; }
            set { _PhoneHome = value; }
        }

        public string PhoneBusiness
        {
            get { return _PhoneBusiness; }
            set { _PhoneBusiness = value; }
        }

        public string PhoneMobile
        {
            get { return _PhoneMobile; }
            set { _PhoneMobile = value; }
        }

        public string Note
        {
            get { return _Note; }
            set { _Note = value; }
        }

        public int RingTone
        {
            get { return _RingTone; }
            set { _RingTone = value; }
        }
        #endregion

        #region ===  Methodes  ======================================

        /// <summary>
        /// True as soon as any one of the home, business or mobile numbers gives an AssertNull
        /// result other than string.Empty; a contact with names and a note but no number returns
        /// false.
        /// </summary>
        public bool IsRelevant()
        {
            bool bRel = (AddressBook.Support.AssertNull(PhoneHome) != string.Empty
                    || AddressBook.Support.AssertNull(PhoneBusiness) != string.Empty
                    || AddressBook.Support.AssertNull(PhoneMobile) != string.Empty);

            return bRel;
        }

        /// <summary>
        /// Numbers that come out empty are skipped, so an item with no phone numbers returns true.
        /// Each remaining number must pass ContactData.CheckPhoneNumberFormat.
        /// </summary>
        public bool IsJSCompatible()
        {
            bool bResult = true;

            if (AddressBook.Support.AssertNull(PhoneHome) != string.Empty)
            {
                bResult = AddressBook.ContactData.CheckPhoneNumberFormat(PhoneHome);
            }
            if (AddressBook.Support.AssertNull(PhoneBusiness) != string.Empty)
            {
                // The bResult guard keeps an earlier failure: if the home number fails and the
                // business number would pass, the result stays false and the later check is not
                // run.
                if (bResult) bResult = AddressBook.ContactData.CheckPhoneNumberFormat(PhoneBusiness);
            }
            if (AddressBook.Support.AssertNull(PhoneMobile) != string.Empty)
            {
                if (bResult) bResult = AddressBook.ContactData.CheckPhoneNumberFormat(PhoneMobile);
            }

            return bResult;
        }

        public cVCard GetvCard()
        {
            cVCard vc = new cVCard();

            vc.FormattedName = FullName;
            vc.FirstName = FirstName;
            vc.LastName = LastName;
            vc.Organization = Company;
            vc.Note = Note;
            // The int is narrowed to a byte; in the default unchecked context a value of 300
            // becomes 44 instead of raising an error.
            vc.RingTone = (byte)RingTone;

            // Always adds exactly three entries, in the order CELL, WORK, HOME, even when a number
            // is null or empty; the default branch cannot be reached because i only runs from 0 to
            // 2.
            for (int i = 0; i < 3; i++) {
                cPhoneNumber cpn = new cPhoneNumber();

                switch ((byte)i)
                {
                    case 0:
                        cpn.PhoneNumber = PhoneMobile;
                        cpn.PhoneNumberType = ePhoneNumberType.CELL;
                        break;
                    case 1:
                        cpn.PhoneNumber = PhoneBusiness;
                        cpn.PhoneNumberType = ePhoneNumberType.WORK;
                        break;
                    case 2:
                        cpn.PhoneNumber = PhoneHome;
                        cpn.PhoneNumberType = ePhoneNumberType.HOME;
                        break;
                    default:
                        break;
                }

                vc.PhoneNumbers.Add(cpn);
            }

            // The card's LUID is taken from EXT_LUID, which the ContactData constructor fills from
            // the contact's LUID.
            vc.LUID = EXT_LUID;

            return vc;
        }

        #endregion
    }
}
