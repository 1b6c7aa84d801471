/*
 * Contract an address book engine offers: its SQLite connection and device serial number, refresh
 * and backup, two GUI blocking switches, a busy check, adding, updating and bulk import of
 * ContactStructEx, deletion by LUID, a change notification, the main window handle and a
 * synchronization check. Every contact change reports success as a bool.
 */
using CybeRa.UIBlocks;
using CybeRa.UIBlocks.Interfaces;
using System.Data.SQLite;

namespace CybeRa.UIBlocks.Interfaces
{
    public interface iAddressBookEngineInterface
    {
        #region methods

        SQLiteConnection GetAddressBookDbConnection();
        string GetSerialNumber();
        void RefreshAddressBookData();
        void BackupAddressBookData();
        void SetGUI(bool aBlockGUI);
        void SetSyncGUI(bool aBlockGUI);
        bool IsAddressBookBusy();

        bool AddNewContact(ContactStructEx aContact);
        bool DeleteContact(string aLUID);
        bool UpdateContact(ContactStructEx aContact);

        bool ImportContactsList(System.Collections.Generic.List<ContactStructEx> aContacts);

        void RaiseAddressBookChanged();
        System.Windows.Forms.IWin32Window GetMainWindowHandle();

        bool IsSynchronizatonAcceptable();



        #endregion methods

    }
}
