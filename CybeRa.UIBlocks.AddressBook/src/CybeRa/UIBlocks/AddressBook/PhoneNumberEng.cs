namespace CybeRa.UIBlocks.AddressBook
{
    /// <summary>
    /// Base of the address book engines: the phone-number form they compare numbers in.
    /// </summary>
    public class PhoneNumberEng
    {
        /// <summary>
        /// The number with only the characters a dialled number can have, and no spaces.
        /// </summary>
        public string NormPhoneNumberWithoutSpace(string aPhoneNumber)
        {
            return ContactData.NormPhoneNumberWithoutSpace(aPhoneNumber);
        }
    }
}
