/*
 * Defines what AddressBookSyncEng implements: a settable phone book, device ID and mail folder ID,
 * a folder check, and Synchronize with its two events. The methods that raise those events are
 * public members, so callers can fire them too. Having no access modifier, the interface is
 * internal to this assembly.
 */
using System;
using System.Data.SQLite;
using CybeRa.UIBlocks.Interfaces.DeviceManager;

namespace CybeRa.UIBlocks.AddressBookSync
{
    /// <summary>
    /// Represents the address book synchronization engine.
    /// </summary>
    interface IAddressBookSyncEngine
    {
        SOLRITOR.Communication.Interfaces.iPhoneBookAdvanced DevAddressBook
        {
            get;
            set;
        }

        string DeviceID
        {
            get;
            set;
        }

        string EMailClientFolderID
        {
            get;
            set;
        }

        bool CheckEmailFolder(iDevice Device, string FolderID);

        void OnSynchronizing(Object sender, EventArgs ea);

        void OnSynchronized(Object sender, EventArgs ea);

        void Synchronize(SQLiteConnection aConnection);

        event EventHandler Synchronized;

        event EventHandler Synchronizing;
    }
}
