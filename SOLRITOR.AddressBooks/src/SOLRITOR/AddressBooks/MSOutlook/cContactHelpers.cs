using System;
using Redemption;

namespace SOLRITOR.AddressBooks.MSOutlook
{
    class cContactHelpers
    {

        /// <summary>
        /// Add the address book to the folder
        /// </summary>
        /// <param name="_item">the object to add</param>
        /// <param name="_luid">the place OUTPUT of where it was added</param>
        /// <returns>result</returns>
        public static bool AddAddressBookItem(cPhoneBookFolder _folder, Communication.OBEX.cVCard _item , out string _luid)
        {
            // The folder's Tag must be an RDOFolder, otherwise the cast throws.
            RDOContactItem contact = ((RDOFolder)_folder.Tag).Items.Add("IPM.Contact") as RDOContactItem;

            // Fills and saves the new item before its EntryID is read.
            bool ok = ChangeAddressBookItem(_item, contact);

            // output the luid of the newly created contact item.
            _luid = contact.EntryID;

            return ok;

        }

        /// <summary>
        /// change an address book item
        /// </summary>
        /// <param name="_item">the item used to change the values</param>
        /// <param name="_contact">the contact item to change</param>
        /// <returns>operation's result</returns>
        public static bool ChangeAddressBookItem(Communication.OBEX.cVCard _item, RDOContactItem _contact)
        {
            // Only the names, three phone types, company, note and ring tone are copied. Other
            // phone types are ignored, and a repeated type keeps the last number.
            _contact.FirstName = _item.FirstName;
            _contact.LastName = _item.LastName;

            foreach (Communication.OBEX.cPhoneNumber phone in _item.PhoneNumbers)
            {
                switch (phone.PhoneNumberType)
                {
                    case Communication.OBEX.ePhoneNumberType.CELL:
                        _contact.MobileTelephoneNumber = phone.PhoneNumber;
                        break;
                    case Communication.OBEX.ePhoneNumberType.HOME:
                        _contact.HomeTelephoneNumber = phone.PhoneNumber;
                        break;
                    case Communication.OBEX.ePhoneNumberType.WORK:
                        _contact.BusinessTelephoneNumber = phone.PhoneNumber;
                        break;
                }
            }

            _contact.CompanyName = _item.Organization;
            _contact.Body = _item.Note;
            SetContactRingTone(_contact, _item.RingTone);
            
            _contact.Save();
            return true;
        }

        public static void SetContactRingTone(RDOContactItem _contact, byte _ringTone)
        {
            MAPIUtils mu = new MAPIUtils();

            // The named property is resolved in a fixed property set, and is created if missing
            // because of the true flag. Get and Set must use the same GUID and name.
            int ringToneTag = mu.GetIDsFromNames(_contact.MAPIOBJECT, "{D6E363F4-8956-428a-A082-48A80C6E0417}", "RingTone", true);

            mu.HrSetOneProp(_contact.MAPIOBJECT, ringToneTag, _ringTone, true);
        }

        public static byte GetContactRingTone(RDOContactItem _contact)
        {
            MAPIUtils mu = new MAPIUtils();

            int ringToneTag = mu.GetIDsFromNames(_contact.MAPIOBJECT, "{D6E363F4-8956-428a-A082-48A80C6E0417}", "RingTone", true);

            // A missing or non-byte ring tone reads as 0.
            try
            {
                return Convert.ToByte(mu.HrGetOneProp(_contact.MAPIOBJECT, ringToneTag));
            }
            catch
            {
                return 0;
            }


        }
    }
}
