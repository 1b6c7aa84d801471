using System;
using CybeRa.UIBlocks.Interfaces;

namespace CybeRa.UIBlocks.SmsManager
{
    /// <summary>
    /// Asks for the address-book contact of a chat contact: the handler sets Contact.ContactID and,
    /// when the contact is known, CStruct.
    /// </summary>
    public class GetContactEventArgs : EventArgs
    {
        private cSmsChatContactListItem contact;
        private ContactStruct cStruct;

        public GetContactEventArgs(cSmsChatContactListItem contact)
        {
            this.contact = contact;
        }

        public cSmsChatContactListItem Contact
        {
            get { return contact; }
        }

        public ContactStruct CStruct
        {
            get { return cStruct; }
            set { cStruct = value; }
        }
    }
}
