using System.Collections.Generic;
using System.Windows.Forms;


using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Communication;

using FileLib;
using SOLRITOR.AddressBooks;
using SolriTor.File;
using SOLRITOR.Communication.OBEX;

using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.Interfaces.Configuration;
using CybeRa.UIBlocks.Interfaces.Log;
using CybeRa.UIBlocks.AddressBook;
using SOLRITOR.Utils;

using TransEng;
using System.Data.SQLite;

using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.VisualBasic;
using DevExpress.XtraGrid.Locations;
using DevExpress.Utils;

namespace CybeRa.UIBlocks.AddressBook
{
    /// <summary>
    /// This event is fired on every address book modification. 
    /// Especially suited to be fired when data in UI address book is modified.
    /// </summary>
    public delegate void AddressBookChangedHandler(object sender, AddressBookChangeEventArgs e);

    /// <summary>
    /// Interface for AddresBook Form.
    /// </summary>
    public interface IFAddressBook
    {
        /// <summary>
        /// Forces data to be reloaded from DB in form class.
        /// </summary>
        void ReloadDataFromDB();

        /// <summary>
        /// Raised through AddressBookChangedHandler; RaiseAddressBookChanged is the member meant to
        /// fire it.
        /// </summary>
        event AddressBookChangedHandler AddressBookChanged;

        /// <summary>
        /// Should be fired to let everyone know that address book is modified.
        /// </summary>
        void RaiseAddressBookChanged(AddressBookOperation op);

        /// <summary>
        /// GUI is first created with the empty grid and then refresh data is called.
        /// </summary>
        void RefreshData();

        /// <summary>
        /// Get and set are both exposed, so callers may switch the form between online and offline
        /// use.
        /// </summary>
        bool OnLineState
        {
            get;
            set;
        }

        /// <summary>
        /// Properly closes and disposes form.
        /// </summary>
        void Close();
        /// <summary>
        /// Read only here; identifies the device whose contacts the form shows.
        /// </summary>
        string CurrentDeviceID { get; }

        /// <summary>
        /// returns true + writes in file only valid entries for selected mask
        /// returns false if not, nothing in file
        /// </summary>
        bool ExportPB2File(string aFileNamePath, FileFormat aFileFormat, List<JTAddressBookItem> SelectedContacts);

        /// <summary>
        /// Takes the device as sDevice; the CSV variant below takes an object so it can run as a
        /// thread start.
        /// </summary>
        void ImportContacts(sDevice aDevice);
        /// <summary>
        /// Takes object so it fits a ParameterizedThreadStart; the caller must pass the file
        /// parameters the implementation expects.
        /// </summary>
        void ImportContactsFromCSVFileInThread(object aFileParams);

        /// <summary>
        /// Export counterpart of ImportContacts for the given device.
        /// </summary>
        void ExportContacts(sDevice aDevice);

        /// <summary>
        /// Lets worker threads update the form; the ThreadSafe names mean callers off the UI thread
        /// use these, not the controls.
        /// </summary>
        void SetGUIThreadSafe(SetGUIEventArgs e);
        void SetSyncGUIThreadSafe(SetGUIEventArgs e);

        /// <summary>
        /// To control busy state
        /// </summary>
        bool Busy { get; set; }

        /// <summary>
        /// Starts the progress indication shown while the form is busy.
        /// </summary>
        void StartProgressBar();

        /// <summary>
        /// Lets threads check for disposal before marshalling calls back to the form.
        /// </summary>
        bool GetIsDisposed();

        /// <summary>
        /// Mirrors Control.InvokeRequired so callers can decide whether to marshal to the UI
        /// thread.
        /// </summary>
        bool GetInvokeRequired();

        /// <summary>
        /// Takes object so it can be started as a thread with file parameters.
        /// </summary>
        void ReadAddressBookFromFileInThread(object fileParams);

        /// <summary>
        /// Returns the contacts currently selected in the grid, which ExportPB2File accepts as its
        /// list.
        /// </summary>
        List<JTAddressBookItem> GetSelectedContactList();

        /// <summary>
        /// Hands the form the IFs set of linked services; the struct is passed by value, so the
        /// form gets a copy.
        /// </summary>
        void SetExternBlocks(IFs aBlocks);

        /// <summary>
        /// Used to update count at the bottom left of address book
        /// </summary>
        void UpdateCountInStatusBar();
        /// <summary>
        /// Gives an owner for dialogs shown over the address book.
        /// </summary>
        IWin32Window GetWindowHandle();
    }
}
