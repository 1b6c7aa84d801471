using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CybeRa.UIBlocks.Interfaces
{
    /// <summary>
    /// Address book services offered to other blocks.
    /// </summary>
    public interface iAddressBookInterface
    {
        /// <summary>
        /// Raised when contacts change outside of synchronization.
        /// </summary>
        event EventHandler AddressBookChanged;

        /// <summary>
        /// The Synchronized event occurs when Cybera has synchronized the phone contact list.
        /// </summary>
        event EventHandler Synchronized;

        /// <summary>
        /// Raised before a sync starts; Synchronized follows when it is done.
        /// </summary>
        event EventHandler Synchronizing;

        /// <summary>
        /// Get formated name of contact from address book based on phone number
        /// </summary>
        /// <param name="aPhoneNumber">phone number to look up</param>
        /// <returns>contact name</returns>
        [Obsolete("Use GetContactForPhoneNum(string aPhoneNumber) method.")]
        string GetFullNameForPhoneNum(string aPhoneNumber);

        /// <summary>
        /// Select phone number from address book window, returns result and phone number value is out parameter.
        /// </summary>
        /// <param name="phoneNumber"></param>
        /// <returns></returns>
        [Obsolete("Use bool ChoicePhoneNumFromAddressBook(IWin32Window owner, out string phoneNumber) method.")]
        bool ChoicePhoneNumFromAddressBook(out string phoneNumber);

        /// <summary>
        ///  Get all contact data for phone number in parameter.
        /// </summary>
        /// <param name="aPhoneNumber"></param>
        bool GetContactForPhoneNum(string aPhoneNumber, out ContactStruct contact);

        /// <summary>
        /// Select phone number from address book window, returns result and phone number value is out parameter.
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="phoneNumber"></param>
        /// <returns></returns>
        bool ChoicePhoneNumFromAddressBook(IWin32Window owner, out string phoneNumber);

        /// <summary>
        /// Select phone number and full name from address book window, returns result and phone number and name values are out parameters.
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="phoneNumber"></param>
        /// <param name="fullName"></param>
        /// <returns></returns>
        bool ChoicePhoneNumFromAddressBook(IWin32Window owner, out string phoneNumber, out string fullName);

        /// <summary>
        /// Adds a contact; returns false when it is not added.
        /// </summary>
        bool AddNewContact(ContactStruct aContact);

        /// <summary>
        /// Returns contact list sorted in format Formated name <contact1.PhoneMobile>, secondary sorted by number.
        /// </summary>
        /// <param name="aText"></param>
        /// <param name="aContacts"></param>
        bool GetContactListForTextInFullName(string aText, out List<ContactStruct> aContacts);
    }
}
