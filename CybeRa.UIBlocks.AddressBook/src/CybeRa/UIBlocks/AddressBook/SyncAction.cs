namespace CybeRa.UIBlocks.AddressBook
{
    public enum SyncAction
    {
        /// <summary>
        /// Zero is the default, so an unset SyncAction means no change.
        /// </summary>
        NoChange = 0,
        //not used so far
        CommonConflict,
        //insert record 2 Outlook
        Insert2Outlook,
        //insert record 2 Phonebook
        Insert2Phone,
        //delete item from Outlook
        DeleteFromOutlook,
        //delete item from mobile phone memory
        DeleteFromPhone,
        //replace Outlook item by Phonebook item
        UpdateFromOutlook,
        //replace Phonebook item by Outlook item
        UpdateFromPhone,
        //found some modifications from both sides
        UpdateConflict,
        //this contact is different on mobile phone => asume that we cannot update from outlook
        UpdateFromOutlookImpossible
    }
}
