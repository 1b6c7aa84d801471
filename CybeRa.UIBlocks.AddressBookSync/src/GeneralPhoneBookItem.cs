/*
 * Holds one contact as three parallel sets of fields, prefixed JS, EXT and PH. Each set has names,
 * company, three phone numbers, a note, a ring tone and a LUID, and the class also carries a HASH,
 * a sync Action and an internal ID. The JTAddressBookItem constructor fills either the JS set or
 * the EXT set, depending on the source's Action. SetEXTPart overwrites the EXT set from an
 * ExtPhoneBookItem, and in this class the PH set is filled only through its property setters.
 * NormStringData runs every string field through AddressBook.Support.AssertNull, so string fields
 * assigned after that call are not covered by it.
 */
using System;

namespace CybeRa.UIBlocks.AddressBookSync
{
    public class GeneralPhoneBookItem
    {
        /// <summary>
        /// Starts at -1 rather than 0. An item built with the parameterless constructor, or from a
        /// JTAddressBookItem whose Action is DeleteFromOutlook, keeps -1 here, while the other JS
        /// fields keep their defaults of null, 0 or false.
        /// </summary>
        private int _JSContactID = -1;
        private string _JSFullName;
        private string _JSFirstName;
        private string _JSLastName;
        private string _JSCompany;
        private string _JSPhoneHome;
        private string _JSPhoneBusiness;
        private string _JSPhoneMobile;
        private string _JSNote;
        /// <summary>
        /// The JS and EXT ring tones are int while _PHRingTone is long, so moving a PH ring tone
        /// into either one needs an explicit conversion.
        /// </summary>
        private int _JSRingTone;
        private string _JS_LUID;
        /// <summary>
        /// Filled from the source's Edited only in the JS branch of the constructor; the EXT set
        /// has no matching flag, and the PH set has its own _PHEdited.
        /// </summary>
        private bool _JSEdited;

        private string _EXTFullName;
        private string _EXTFirstName;
        private string _EXTLastName;
        private string _EXTCompany;
        private string _EXTPhoneHome;
        private string _EXTPhoneBusiness;
        private string _EXTPhoneMobile;
        private string _EXTNote;
        private int _EXTRingTone;
        private string _EXT_LUID;
        /// <summary>
        /// Sits beside the EXT fields, but neither the constructor nor SetEXTPart assigns it; it
        /// changes only through the HASH setter and NormStringData.
        /// </summary>
        private string _HASH;
        /// <summary>
        /// The constructor copies this from the source before it picks a branch. With the
        /// parameterless constructor it holds the default value of SyncAction.
        /// </summary>
        private AddressBook.SyncAction _Action;

        /// <summary>
        /// A long, unlike the int JS ID, and it also defaults to -1. In this class nothing assigns
        /// the PH fields except their property setters and, for the strings, NormStringData.
        /// </summary>
        private long _PHContactID = -1;
        private string _PHFullName;
        private string _PHFirstName;
        private string _PHLastName;
        private string _PHCompany;
        private string _PHPhoneHome;
        private string _PHPhoneBusiness;
        private string _PHPhoneMobile;
        private string _PHNote;
        private long _PHRingTone;
        private string _PH_LUID;
        private bool _PHEdited;

        /// <summary>
        /// Unlike the other fields it has no underscore prefix, and it is exposed under the
        /// different name InternID. Nothing here assigns it, so it stays 0 until a caller sets it.
        /// </summary>
        private int InternalID;


        public int JSContactID
        {
            get
            {
                return _JSContactID;
            }

            set
            {
                _JSContactID = value;
            }
        }

        public string JSFullName
        {
            get
            {
                return _JSFullName;
            }

            set
            {
                _JSFullName = value;
            }
        }

        public string JSFirstName
        {
            get
            {
                return _JSFirstName;
            }

            set
            {
                _JSFirstName = value;
            }
        }

        public string JSLastName
        {
            get
            {
                return _JSLastName;
            }

            set
            {
                _JSLastName = value;
            }
        }

        public string JSCompany
        {
            get
            {
                return _JSCompany;
            }

            set
            {
                _JSCompany = value;
            }
        }

        public string JSPhoneHome
        {
            get
            {
                return _JSPhoneHome;
            }

            set
            {
                _JSPhoneHome = value;
            }
        }

        public string JSPhoneBusiness
        {
            get
            {
                return _JSPhoneBusiness;
            }

            set
            {
                _JSPhoneBusiness = value;
            }
        }

        public string JSPhoneMobile
        {
            get
            {
                return _JSPhoneMobile;
            }

            set
            {
                _JSPhoneMobile = value;
            }
        }

        public string JSNote
        {
            get
            {
                return _JSNote;
            }

            set
            {
                _JSNote = value;
            }
        }

        public int JSRingTone
        {
            get
            {
                return _JSRingTone;
            }

            set
            {
                _JSRingTone = value;
            }
        }

        public string JS_LUID
        {
            get
            {
                return _JS_LUID;
            }

            set
            {
                _JS_LUID = value;
            }
        }

        public bool JSEdited
        {
            get
            {
                return _JSEdited;
            }

            set
            {
                _JSEdited = value;
            }
        }

        public string EXTFullName
        {
            get
            {
                return _EXTFullName;
            }

            set
            {
                _EXTFullName = value;
            }
        }

        public string EXTFirstName
        {
            get
            {
                return _EXTFirstName;
            }

            set
            {
                _EXTFirstName = value;
            }
        }

        public string EXTLastName
        {
            get
            {
                return _EXTLastName;
            }

            set
            {
                _EXTLastName = value;
            }
        }

        public string EXTCompany
        {
            get
            {
                return _EXTCompany;
            }

            set
            {
                _EXTCompany = value;
            }
        }

        public string EXTPhoneHome
        {
            get
            {
                return _EXTPhoneHome;
            }

            set
            {
                _EXTPhoneHome = value;
            }
        }

        public string EXTPhoneBusiness
        {
            get
            {
                return _EXTPhoneBusiness;
            }

            set
            {
                _EXTPhoneBusiness = value;
            }
        }

        public string EXTPhoneMobile
        {
            get
            {
                return _EXTPhoneMobile;
            }

            set
            {
                _EXTPhoneMobile = value;
            }
        }

        public string EXTNote
        {
            get
            {
                return _EXTNote;
            }

            set
            {
                _EXTNote = value;
            }
        }

        public int EXTRingTone
        {
            get
            {
                return _EXTRingTone;
            }

            set
            {
                _EXTRingTone = value;
            }
        }

        public string EXT_LUID
        {
            get
            {
                return _EXT_LUID;
            }

            set
            {
                _EXT_LUID = value;
            }
        }

        public string HASH
        {
            get
            {
                return _HASH;
            }

            set
            {
                _HASH = value;
            }
        }

        /// <summary>
        /// Setting Action after construction does not move data between the JS and EXT sets; that
        /// split happens only in the JTAddressBookItem constructor.
        /// </summary>
        public AddressBook.SyncAction Action
        {
            get
            {
                return _Action;
            }

            set
            {
                _Action = value;
            }
        }

        public long PHContactID
        {
            get
            {
                return _PHContactID;
            }

            set
            {
                _PHContactID = value;
            }
        }

        public string PHFullName
        {
            get
            {
                return _PHFullName;
            }

            set
            {
                _PHFullName = value;
            }
        }

        public string PHFirstName
        {
            get
            {
                return _PHFirstName;
            }

            set
            {
                _PHFirstName = value;
            }
        }

        public string PHLastName
        {
            get
            {
                return _PHLastName;
            }

            set
            {
                _PHLastName = value;
            }
        }

        public string PHCompany
        {
            get
            {
                return _PHCompany;
            }

            set
            {
                _PHCompany = value;
            }
        }

        public string PHPhoneHome
        {
            get
            {
                return _PHPhoneHome;
            }

            set
            {
                _PHPhoneHome = value;
            }
        }

        public string PHPhoneBusiness
        {
            get
            {
                return _PHPhoneBusiness;
            }

            set
            {
                _PHPhoneBusiness = value;
            }
        }

        public string PHPhoneMobile
        {
            get
            {
                return _PHPhoneMobile;
            }

            set
            {
                _PHPhoneMobile = value;
            }
        }

        public string PHNote
        {
            get
            {
                return _PHNote;
            }

            set
            {
                _PHNote = value;
            }
        }

        public long PHRingTone
        {
            get
            {
                return _PHRingTone;
            }

            set
            {
                _PHRingTone = value;
            }
        }

        public string PH_LUID
        {
            get
            {
                return _PH_LUID;
            }

            set
            {
                _PH_LUID = value;
            }
        }

        public bool PHEdited
        {
            get
            {
                return _PHEdited;
            }

            set
            {
                _PHEdited = value;
            }
        }

        public int InternID
        {
            get
            {
                return InternalID;
            }

            set
            {
                InternalID = value;
            }
        }


        /// <summary>
        /// Leaves every field at its initializer or default: both contact IDs at -1, all strings
        /// null, ring tones and InternalID at 0, and Action at its default value.
        /// </summary>
        public GeneralPhoneBookItem()
        {
        }
        /// <summary>
        /// For any Action other than DeleteFromOutlook, the source's names, company, phones, note,
        /// ring tone, Edited and ContactID go into the JS set, and the EXT set stays null. For
        /// DeleteFromOutlook the same values go into the EXT set instead, so JSContactID stays -1
        /// and the JS strings stay null. Neither branch touches the PH set or HASH. aJSItem must
        /// not be null, because its Action is read without a check.
        /// </summary>
        public GeneralPhoneBookItem(AddressBook.JTAddressBookItem aJSItem)
        {
            _Action = aJSItem.Action;
            if (_Action != AddressBook.SyncAction.DeleteFromOutlook)
            {
                _JSFullName = aJSItem.FullName;
                _JSFirstName = aJSItem.FirstName;
                _JSLastName = aJSItem.LastName;
                _JSCompany = aJSItem.Company;
                _JSPhoneHome = aJSItem.PhoneHome;
                _JSPhoneBusiness = aJSItem.PhoneBusiness;
                _JSPhoneMobile = aJSItem.PhoneMobile;
                _JSNote = aJSItem.Note;
                _JSRingTone = aJSItem.RingTone;
                _JSEdited = aJSItem.Edited;
                _JSContactID = aJSItem.ContactID;
                // The JS LUID comes from the source's Phone_LUID; the source's EXT_LUID is read
                // only in the delete branch.
                _JS_LUID = aJSItem.Phone_LUID;
            }
            else
            {
                // This branch writes through the EXT property setters rather than the backing
                // fields used above. Those setters only assign, so the effect is the same.
                EXTFullName = aJSItem.FullName;
                EXTFirstName = aJSItem.FirstName;
                EXTLastName = aJSItem.LastName;
                EXTCompany = aJSItem.Company;
                EXTPhoneHome = aJSItem.PhoneHome;
                EXTPhoneBusiness = aJSItem.PhoneBusiness;
                EXTPhoneMobile = aJSItem.PhoneMobile;
                EXTNote = aJSItem.Note;
                EXTRingTone = aJSItem.RingTone;
                EXT_LUID = aJSItem.EXT_LUID;
            }
        }
        /// <summary>
        /// Overwrites every EXT-prefixed field with item's values, replacing anything the
        /// constructor's delete branch put there. HASH, Action, InternalID and the JS and PH sets
        /// are left unchanged. item's properties are read without a null check, so a null item
        /// throws NullReferenceException.
        /// </summary>
        public void SetEXTPart(ExtPhoneBookItem item)
        {
            EXTFullName = item.FullName;
            EXTFirstName = item.FirstName;
            EXTLastName = item.LastName;
            EXTCompany = item.Company;
            EXTPhoneHome = item.PhoneHome;
            EXTPhoneBusiness = item.PhoneBusiness;
            EXTPhoneMobile = item.PhoneMobile;
            EXTNote = item.Note;
            EXTRingTone = item.RingTone;
            EXT_LUID = item.EXT_LUID;
        }
        public ExtPhoneBookItem GetEXTPart()
        {
            ExtPhoneBookItem item = new ExtPhoneBookItem();
            return item;
        }
        /// <summary>
        /// Reassigns every string field of the JS, EXT and PH sets, plus HASH, to whatever
        /// AddressBook.Support.AssertNull returns for it. The writes go straight to the backing
        /// fields and bypass the setters. IDs, ring tones, Edited flags, Action and InternalID are
        /// not passed through it.
        /// </summary>
        public void NormStringData()
        {
            _JSFullName = AddressBook.Support.AssertNull(_JSFullName);
            _JSFirstName = AddressBook.Support.AssertNull(_JSFirstName);
            _JSLastName = AddressBook.Support.AssertNull(_JSLastName);
            _JSCompany = AddressBook.Support.AssertNull(_JSCompany);
            _JSPhoneHome = AddressBook.Support.AssertNull(_JSPhoneHome);
            _JSPhoneBusiness = AddressBook.Support.AssertNull(_JSPhoneBusiness);
            _JSPhoneMobile = AddressBook.Support.AssertNull(_JSPhoneMobile);
            _JSNote = AddressBook.Support.AssertNull(_JSNote);
            _JS_LUID = AddressBook.Support.AssertNull(_JS_LUID);

            _EXTFullName = AddressBook.Support.AssertNull(_EXTFullName);
            _EXTFirstName = AddressBook.Support.AssertNull(_EXTFirstName);
            _EXTLastName = AddressBook.Support.AssertNull(_EXTLastName);
            _EXTCompany = AddressBook.Support.AssertNull(_EXTCompany);
            _EXTPhoneHome = AddressBook.Support.AssertNull(_EXTPhoneHome);
            _EXTPhoneBusiness = AddressBook.Support.AssertNull(_EXTPhoneBusiness);
            _EXTPhoneMobile = AddressBook.Support.AssertNull(_EXTPhoneMobile);
            _EXTNote = AddressBook.Support.AssertNull(_EXTNote);
            _EXT_LUID = AddressBook.Support.AssertNull(_EXT_LUID);
            // HASH is normalized with the EXT group because it is stored among the EXT fields.
            _HASH = AddressBook.Support.AssertNull(_HASH);

            _PHFullName = AddressBook.Support.AssertNull(_PHFullName);
            _PHFirstName = AddressBook.Support.AssertNull(_PHFirstName);
            _PHLastName = AddressBook.Support.AssertNull(_PHLastName);
            _PHCompany = AddressBook.Support.AssertNull(_PHCompany);
            _PHPhoneHome = AddressBook.Support.AssertNull(_PHPhoneHome);
            _PHPhoneBusiness = AddressBook.Support.AssertNull(_PHPhoneBusiness);
            _PHPhoneMobile = AddressBook.Support.AssertNull(_PHPhoneMobile);
            _PHNote = AddressBook.Support.AssertNull(_PHNote);
            _PH_LUID = AddressBook.Support.AssertNull(_PH_LUID);

        }
    }
}
