namespace CybeRa.UIBlocks.AddressBook
{
    /// <summary>
    /// Picks a phone number from the phone books a multi phone-book device shows (FReducAddressBook).
    /// </summary>
    public class FReducMultiAddressBook : FReducAddressBook
    {
        public FReducMultiAddressBook(string aConnectionString, ref MultipleAddressBookEng aEngine)
            : base(aConnectionString, aEngine)
        {
        }
    }
}
