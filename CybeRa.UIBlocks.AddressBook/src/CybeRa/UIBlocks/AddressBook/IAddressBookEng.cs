using System;
using System.Collections.Generic;
using System.Windows.Forms;

using SOLRITOR.Communication.Interfaces;
using SOLRITOR.AddressBooks;
using SolriTor.File;

using FileLib;
using SOLRITOR.Communication.OBEX;

using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.Interfaces.Configuration;
using CybeRa.UIBlocks.Interfaces.Log;

using TransEng;
using System.Data.SQLite;

namespace CybeRa.UIBlocks.AddressBook
{
    /// <summary>
    /// Interface to Address Book Engine. 
    /// Allows manipulation with contacts in DataBase only.
    /// </summary>
    interface IAddressBookEng
    {
        #region Public Interface

        /// <summary>
        /// Overload taking a vCard plus explicit device ID, unlike the JTAddressBookItem overload
        /// that takes no ID.
        /// </summary>
        bool UpdateContactInDevice(cVCard vCard, String aDeviceID);

        /// <summary>
        /// Backs up data for the given device ID; returns true on success.
        /// </summary>
        bool BackupData(String aDeviceID);

        /// <summary>
        /// Gets the data set on logical name.
        /// </summary>
        dsContacts dsMainAddressBook { get; set; }

        /// <summary>
        /// Initializes the entire data (phonebook and memory locations) aDataSet is the corresponding data set used for data binding to UI.
        /// </summary>
        /// <returns>True in OK, othervise false.</returns>
        bool InitData();
        /// <summary>
        /// Tells callers whether synchronization may start now.
        /// </summary>
        bool IsSynchronizationAllowed();
        /// <summary>
        /// Log sink used by the engine.
        /// </summary>
        iLogInterface Loger { get; set; }
        #endregion

        /// <summary>
        /// Adds contact to eithe Device, SIM or SECURITY_SIM, depending on the value of LUID.
        /// </summary>
        /// <param name="item">Solritor API ABBook item.</param>
        /// <returns>True if OK, othervise false.</returns>
        bool AddContactWithUpdate(JTAddressBookItem item);

        /// <summary>
        /// Deletes contact from either DB, device, SIM or security SIM, depending on the LUID.
        /// </summary>
        /// <param name="aLUID">LUID of the contact to be deleted.</param>
        /// <returns>True of OK, othervise false.</returns>
        bool DeleteContact(string aLUID);

        /// <summary>
        /// Writes an edited contact back to the device.
        /// </summary>
        bool UpdateContactInDevice(JTAddressBookItem aContact);

        /// <summary>
        /// Device-side phone book the engine reads from and writes to.
        /// </summary>
        SOLRITOR.Communication.Interfaces.iPhoneBookAdvanced DevAddressBook { get; set; }

        /// <summary>
        /// Device the engine currently works on.
        /// </summary>
        string DeviceID { get; set; }

        /// <summary>
        /// Address book settings in use by the engine.
        /// </summary>
        AddressBookConfigData ConfigData { get; set; }

        /// <summary>
        /// Returns the SQLite connection behind the contact tables.
        /// </summary>
        SQLiteConnection GetDbConnection();

        /// <summary>
        /// Bulk import of contacts already parsed into ContactStructEx; returns true on success.
        /// </summary>
        bool ImportPBFromArray(List<ContactStructEx> aContacts);
        /// <summary>
        /// PBMask is a long, so several phone books can be chosen at once; results come back in
        /// arr.
        /// </summary>
        bool GetContactListForText(string aText, out List<ContactStruct> arr, AddressBookEng.SearchTextField searchField, long PBMask);
        /// <summary>
        /// The contact is returned through an out parameter; check the bool before using it.
        /// </summary>
        bool GetContactStructForPhoneNum(string aPhoneNumber, out ContactStruct aContact);

        /// <summary>
        /// Looks up the full name shown for a phone number.
        /// </summary>
        string GetFullNameForPhoneNum(string aPhoneNumber);
        /// <summary>
        /// Checks the contact table.
        /// </summary>
        void CheckTable();
    }
}
