namespace CybeRa.UIBlocks.AddressBook
{
    /// <summary>
    /// Used for source/destination handling for syncronization.
    /// </summary>
    public enum SyncSource 
    {
        /// <summary>
        /// Phone book in device memory.
        /// </summary>
        Device,

        /// <summary>
        /// Local sw database.
        /// </summary>
        SW
    };

    /// <summary>
    /// For distiguish data synchronization direction.
    /// </summary>
    public enum SyncDirection 
    { 
        /// <summary>
        /// Synchronizes both ways between the two sources.
        /// </summary>
        FullSynchronization,
        /// <summary>
        /// One-way copy from the first source to the second.
        /// </summary>
        Source1_Source2,
        /// <summary>
        /// One-way copy from the second source to the first.
        /// </summary>
        Source2_Source1
    };

    /// <summary>
    /// File format for contact import and export.
    /// </summary>
    public enum FileFormat
    {
        /// <summary>
        /// Default is 0, so an unset FileFormat field reads as Default.
        /// </summary>
        Default,
        vCard,
        CSV
    }

    /// <summary>
    /// Passed to RaiseAddressBookChanged so listeners know what kind of change happened.
    /// </summary>
    public enum AddressBookOperation
    {
        Default,
        NewContact,
        EditContact,
        DeleteContact,
        SyncContacts
    }
}
