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
        UpdateFromOutlookImpossible,

        // the same actions under the names the synchronisation engine and its confirmation list use
        NotChanged = NoChange,
        SYN_STATUS_NO_CHANGE = NoChange,
        ConflictAdd = CommonConflict,
        SYN_STATUS_CONFLICT_NEW = CommonConflict,
        ExternAdd = Insert2Outlook,
        SYN_STATUS_JS2EXT = Insert2Outlook,
        JSAdd = Insert2Phone,
        SYN_STATUS_EXT2JS = Insert2Phone,
        ExternDelete = DeleteFromOutlook,
        SYN_STATUS_DELETE_BACKUP = DeleteFromOutlook,
        delete = DeleteFromOutlook,
        JSDelete = DeleteFromPhone,
        SYN_STATUS_DELETE = DeleteFromPhone,
        ConflictWriteBack = UpdateFromOutlook,
        SYN_STATUS_DELETE_TARGET = UpdateFromOutlook,
        ConflictWriteKeep = UpdateFromPhone,
        SYN_STATUS_DELETEALL = UpdateFromPhone,
        ConflictAsk = UpdateConflict,
        SYN_STATUS_CONFLICT = UpdateConflict,
        NoEntry = UpdateFromOutlookImpossible,
        SYN_STATUS_BLOCKED = UpdateFromOutlookImpossible
    }
}
