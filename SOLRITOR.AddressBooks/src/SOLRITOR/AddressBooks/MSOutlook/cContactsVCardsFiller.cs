/*
 * Converts every contact item of a folder into a vCard and appends it to the array given at
 * construction, raising a progress event after each addition. The base class's process loop calls
 * action once per contact item. Because action always returns true, the whole folder is walked.
 * The caller keeps the filled array.
 */
using System;
using Redemption;

namespace SOLRITOR.AddressBooks.MSOutlook
{
    /// <summary>
    /// adds all the items to a vCard list
    /// </summary>
    class cContactsVCardsFiller : cContactsActionBase
    {
        SOLRITOR.Communication.OBEX.cVCardArray vcards;
        /// <summary>
        /// cVCards action object constructor from the cVCards object to fill in...and the RDOSession
        /// </summary>
        /// <param name="_vcards">cVCards object to fill in</param>
        public cContactsVCardsFiller(RDOSession _session, dPhoneBookProgressEventHandler _progressEventHandler, SOLRITOR.Communication.OBEX.cVCardArray _vcards):base(_session, _progressEventHandler )
        {
            this.vcards = _vcards;
        }

        protected override Boolean action(RDOFolder _folder, RDOContactItem _contactItem, int _index)
        {

            SOLRITOR.Communication.OBEX.cVCard vCard = new SOLRITOR.Communication.OBEX.cVCard();
            vCard.FirstName = _contactItem.FirstName;          //First
            vCard.LastName = _contactItem.LastName;           //Last

            SOLRITOR.Communication.OBEX.cPhoneNumber mobilePhone = new SOLRITOR.Communication.OBEX.cPhoneNumber();
            mobilePhone.PhoneNumber = _contactItem.MobileTelephoneNumber;
            mobilePhone.PhoneNumberType = SOLRITOR.Communication.OBEX.ePhoneNumberType.CELL ;
            // All three numbers are added even when the contact's field is empty, so every vCard
            // carries a CELL, a HOME and a WORK entry.
            vCard.PhoneNumbers.Add(mobilePhone);
            SOLRITOR.Communication.OBEX.cPhoneNumber homePhone = new SOLRITOR.Communication.OBEX.cPhoneNumber();
            homePhone.PhoneNumber = _contactItem.HomeTelephoneNumber;
            homePhone.PhoneNumberType = SOLRITOR.Communication.OBEX.ePhoneNumberType.HOME;
            vCard.PhoneNumbers.Add(homePhone);
            SOLRITOR.Communication.OBEX.cPhoneNumber officePhone = new SOLRITOR.Communication.OBEX.cPhoneNumber();
            officePhone.PhoneNumber = _contactItem.BusinessTelephoneNumber;
            officePhone.PhoneNumberType = SOLRITOR.Communication.OBEX.ePhoneNumberType.WORK;
            // The Outlook EntryID becomes the vCard LUID, which the changers and erasers later
            // compare with EntryID to find this contact again.
            vCard.LUID = _contactItem.EntryID;
            vCard.PhoneNumbers.Add(officePhone);

            vCard.Organization = _contactItem.CompanyName; ;  //journameCo
            vCard.Note = _contactItem.Body;                             // notes
            // GetContactRingTone yields 0 when the named property can't be read or converted.
            vCard.RingTone = cContactHelpers.GetContactRingTone(_contactItem);    

            // The progress value reported next is the array's whole count, so an array passed in
            // with 5 entries makes the first event report 6.
            vcards.Add(vCard);

            // inform about the progress made.
            this.phoneBookProgress(new cPhoneBookProgressEventArgs(vcards.Count));

            return true;
        }
    }
}
