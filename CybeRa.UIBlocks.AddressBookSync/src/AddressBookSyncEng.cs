/*
 * Per-device address book sync engine. Callers set the output box, phone book, mail folder ID and
 * device ID, then call Synchronize. Synchronize raises Synchronizing and then Synchronized without
 * using the SQLite connection or those properties. A static helper reads the default mail client
 * name from the registry, and CheckEmailFolder reports whether a folder ID resolves for a device.
 */
using System;
using System.Data.SQLite;
using CybeRa.UIBlocks.AddressBook;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using SOLRITOR.AddressBooks;
using System.Windows.Forms;

using Microsoft.Win32;
using SOLRITOR.Communication.Interfaces;

namespace CybeRa.UIBlocks.AddressBookSync
{
    public struct DevSyncParameters
    {
        public string FolderID;
        public string FolderName;
        public bool AutoSync;
        public int PeriodLength;
        public SyncPriority ConflictPriority;
        public int ChangesLimit;
    }

    public class AddressBookSyncEng : IAddressBookSyncEngine
    {
        RichTextBox _Output = null;
        SOLRITOR.Communication.Interfaces.iPhoneBookAdvanced _DevAddressBook = null;
        string _eMailClientFolderID = null;
        string _DeviceID = null;

        public event EventHandler Synchronizing;
        public event EventHandler Synchronized;

        public RichTextBox Output
        {
            set {_Output = value;}
            get { return _Output;}
        }

        public SOLRITOR.Communication.Interfaces.iPhoneBookAdvanced DevAddressBook
        {
            set { _DevAddressBook = value; }
            get { return _DevAddressBook; }
        }

        public string EMailClientFolderID
        {
            set {_eMailClientFolderID = value;}
            get {return _eMailClientFolderID;}
        }

        public string DeviceID
        {
            set { _DeviceID = value; }
            get { return _DeviceID; }
        }

        public void Synchronize(SQLiteConnection aConnection)
        {
            // Handlers always see Synchronizing before Synchronized, and no work happens between
            // the two.
            this.OnSynchronizing(this, new EventArgs());

            this.OnSynchronized(this, new EventArgs());
            return;
        }

        public void OnSynchronized(Object sender, EventArgs ea)
        {
            // Skipping the call when no handler is subscribed avoids a NullReferenceException.
            if (this.Synchronized != null)
            {
                this.Synchronized(sender, ea);
            }
            return;
        }

        public void OnSynchronizing(Object sender, EventArgs ea)
        {
            if (this.Synchronizing != null)
            {
                this.Synchronizing(sender, ea);
            }
            return;
        }

        public static string GetDefaultEMailClient()
        {
            string clientPath;

            try
            {
                // Registry.GetValue returns null when the key is missing, so ToString throws and
                // the catch turns that into an empty string; a missing default value yields the
                // "Undefined" fallback instead.
                clientPath = Registry.GetValue("HKEY_CURRENT_USER\\SOFTWARE\\Clients\\Mail", "", "Undefined").ToString();
            }
            catch (Exception)
            {
                clientPath = string.Empty;
            }

            // Either outcome falls back to the machine-wide key. If that key is also missing the
            // result is empty, and if only its value is missing "Undefined" is returned.
            if ((clientPath == string.Empty) || (clientPath == "Undefined"))
            {
                try
                {
                    clientPath = Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Clients\\Mail", "", "Undefined").ToString();
                }
                catch (Exception)
                {
                    clientPath = string.Empty;
                }
            }
                
            return clientPath;
        }

        public bool CheckEmailFolder(iDevice Device, string FolderID)
        {
            bool result = false;
            string folderName;

            // Only the success flag is returned; the resolved folder name is discarded.
            result = cAddressBookSyncUIBlock.getTextForValue(Device, FolderID, out folderName);

            return result;
        }
    }
}
