/*
 * Keeps a phone's address book and a local SQLite contacts database in step, and moves contacts
 * between the phone, the database, vCard and CSV files, and rows stored for other devices. The
 * in-memory AB_Contacts table is the shared working copy: most methods add rows to it, push it
 * with the contacts adapter's Update, then refill it for the current DeviceID. CheckTable builds
 * or migrates the tables on a connection of its own. InitData creates the adapters and datasets,
 * which stay null until it runs or their setters are used, and DeviceID must be set before
 * InitData fills anything.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;
using System.Collections;
using System.Diagnostics;
using System.Data;


using SOLRITOR.Communication;
using SOLRITOR.Communication.OBEX;

using CybeRa.UIBlocks;
using CybeRa.UIBlocks.Interfaces;
using ExtensionMethods;
using CybeRa.UIBlocks.AddressBook.Formats;

namespace CybeRa.UIBlocks.AddressBook
{
    using Log = CybeRa.UIBlocks.Interfaces.Log;

    /// <summary>
    /// Trida ma za ukol kontrolovat adresar v tel volanim funkci z COMLibrary
    /// a naslednou aktualizaci lokalniho adresare.
    /// </summary>
    public class AddressBookEng : PhoneNumberEng, IAddressBookEng    
    {
        /// <summary>
        /// Owner window for the message boxes and dialogs shown by the import and export methods.
        /// The constructor sets it to null, and it stays null until the write-only WindowOwner
        /// property is assigned, so boxes shown before then have no owner.
        /// </summary>
        private IWin32Window   windowOwner;
        /// <summary>
        /// Connection string given to the constructor. CheckTable opens its own SQLiteConnection
        /// with it, and InitData copies it into every table adapter it creates, so all of them work
        /// on the same database file.
        /// </summary>
        protected string _ConnectionString;
        /// <summary>
        /// Phone book information from the device. Only ReadAddressBookInfo assigns it, so PBInfo
        /// returns null until that method has succeeded once.
        /// </summary>
        protected SOLRITOR.Communication.OBEX.cPhoneBookInfo _devABInfo;
        protected static object FillDS1 = new object();
        /// <summary>
        /// Schema version that CheckTable requires. A stored version that IsEqual or IsGreaterThan
        /// reports as at least this one skips the migration, and after a migration its Major and
        /// Minor values are written into the version table.
        /// </summary>
        protected static sVersion DatabaseVersion = new sVersion(1,0);

        /// <summary>
        /// 
        /// </summary>
        public SOLRITOR.Communication.Interfaces.iPhoneBookAdvanced DevAddressBook
        {
            // Device-side phone book that every call to the phone goes through: reading, adding,
            // changing and deleting items, and the delete log.
            get { return _DevAddressBook; }
            set { _DevAddressBook = value; }
        }

	    /// <summary>
	    /// 
	    /// </summary>
        public CybeRa.UIBlocks.Interfaces.Log.iLogInterface Loger
	    {
	        // Log sink used by most methods. It is not created here, so it must be assigned before
	        // ReadAddressBookInfo, AddContact and the other methods that call Write on it.
	        get { return _loger; }
	        set { _loger = value; }
	    }

        private SOLRITOR.Communication.Interfaces.iPhoneBookAdvanced _DevAddressBook;
        protected CybeRa.UIBlocks.Interfaces.Log.iLogInterface _loger;
        private AddressBookConfigData _ConfigData;
        /// <summary>
        /// Identifier of the connected device. Every Fill and GetData on the contacts adapter
        /// passes it, so it selects which stored rows make up the working copy, and new rows are
        /// stamped with it.
        /// </summary>
        private string _DeviceID;

        //Table Adapters and dataset 

        private dsContacts _dsContactList;
        /// <summary>
        /// Contacts table adapter. Its Connection also hosts the transactions of the sync and
        /// import methods and is what GetDbConnection returns.
        /// </summary>
        private CybeRa.UIBlocks.AddressBook.dsContactsTableAdapters.AB_ContactsTableAdapter aB_ContactsTableAdapter;
        
        /// <summary>
        /// In-memory devices table, filled by InitData. The device methods below query the adapter
        /// directly instead of reading this table.
        /// </summary>
        private dsDevices _dsDevicesList;
        private CybeRa.UIBlocks.AddressBook.dsDevicesTableAdapters.AB_DevicesTableAdapter ab_DevicesTableAdapter;

        /// <summary>
        /// Adapter for the backup copy of the contacts. InitData creates and opens it; only
        /// BackupData uses it afterwards.
        /// </summary>
        private CybeRa.UIBlocks.AddressBook.dsContactsBackupTableAdapters.AB_ContactsBackupTableAdapter aBB_ContactsTableAdapter;

        private dsDeletedList _dsDeletedList;
        /// <summary>
        /// Adapter for the list of deleted contacts. UpdateContactsFromDevice adds an entry for
        /// each removed row that carried an external LUID.
        /// </summary>
        private CybeRa.UIBlocks.AddressBook.dsDeletedListTableAdapters.AB_DeletedListTableAdapter ab_DeletedListTableAdapter;
        /// <summary>
        /// 
        /// </summary>
        /// <param name="addressBook"></param>
        public AddressBookEng( SOLRITOR.Communication.Interfaces.iPhoneBookAdvanced addressBook, string aConnectionString)
        {
            // Stores the phone book and connection string and creates default configuration data.
            // No database or device access happens here; the adapters and datasets stay null until
            // InitData runs.
            this.DevAddressBook = addressBook;
            this._ConnectionString = aConnectionString;
            this._ConfigData = new AddressBookConfigData();
            this.windowOwner = null;
        }

        /// <summary>
        /// 
        /// </summary>
        public AddressBookConfigData ConfigData
        {
            get { return _ConfigData; }
            set { _ConfigData = value; }
        }
        /// <summary>
        /// 
        /// </summary>
        public string DeviceID
        {
            get { return _DeviceID; }
            set { _DeviceID = value; }
        }
        /// <summary>
        /// 
        /// </summary>
        public dsContacts dsMainAddressBook
        {
            // Shared working copy of the contacts for DeviceID. Setting it only replaces the
            // reference and does not refill it from the database.
            get { return _dsContactList; }
            set { _dsContactList = value; }
        }
        /// <summary>
        /// 
        /// </summary>
        public CybeRa.UIBlocks.AddressBook.dsContactsTableAdapters.AB_ContactsTableAdapter AB_ContactsTableAdapter
        {
            // Contacts adapter as exposed to callers. Replacing it also changes which connection
            // the transactions and GetDbConnection use.
            get { return aB_ContactsTableAdapter; }
            set { aB_ContactsTableAdapter = value; }
        }

        /// <summary>
        /// 
        /// </summary>
        public dsDevices dsDevices
        {
            get { return _dsDevicesList; }
            set { _dsDevicesList = value; }
        }

        /// <summary>
        /// 
        /// </summary>
        public CybeRa.UIBlocks.AddressBook.dsDevicesTableAdapters.AB_DevicesTableAdapter AB_DevicesTableAdapter
        {
            get { return ab_DevicesTableAdapter; }
            set { ab_DevicesTableAdapter = value; }
        }

        /// <summary>
        /// 
        /// </summary>
        public dsDeletedList dsDeletedList
        {
            get { return _dsDeletedList; }
            set { _dsDeletedList = value; }
        }

        /// <summary>
        /// 
        /// </summary>
        public CybeRa.UIBlocks.AddressBook.dsDeletedListTableAdapters.AB_DeletedListTableAdapter AB_DeletedListTableAdapter
        {
            get { return ab_DeletedListTableAdapter; }
            set { ab_DeletedListTableAdapter = value; }
        }

        /// <summary>
        /// Write-only. It sets the owner for later message boxes and has no effect on dialogs that
        /// are already open.
        /// </summary>
        public IWin32Window WindowOwner
        {
            set { this.windowOwner = value; }
        }
        /// <summary>
        /// 
        /// </summary>
        public cPhoneBookInfo PBInfo
        {
            // Null until ReadAddressBookInfo has stored a result.
            get { return this._devABInfo; }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
         public bool ReadAddressBookInfo()
         {
             // Returns true when the device returned its phone book information. A
             // ComLibraryException goes to the caller; any other exception makes the result false
             // and leaves _devABInfo as it was.
             bool ret = true;
             try
             {
                 _loger.Write("Spravne nacteni PhoneBookInfo.", Log.eLogLevel.normal);
                 // The result replaces any earlier value that PBInfo exposes.
                 _devABInfo = this._DevAddressBook.GetPhoneBookInfo();
             }
             catch (ComLibraryException comex)
             {
                 throw comex;
             }
             catch (Exception ex)
             {
                 ret = false;
             }
             return ret;
         }


        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public virtual bool ReadAddressBookFromDevice()
        {
            // Does a full pass from the phone into the database. It reads every vCard, deletes
            // stored rows whose LUID the phone no longer has, rewrites rows the phone reports as
            // changed, adds rows for new LUIDs, commits all of it in one transaction and then
            // refills the working copy. A failure while reading the phone goes to the caller,
            // while a database failure is rolled back and returns false.
            bool ret = true;
            System.Data.SQLite.SQLiteTransaction trans = null;
            // Broken is only a placeholder that is never Open. If the second block fails before
            // the real state is read at the first step, the connection is still closed at the end.
            System.Data.ConnectionState initState = System.Data.ConnectionState.Broken;
            cVCardArray varr;

            try
            {
                Trace.WriteLine(string.Format("GetWholePhoneBook start : {0}",DateTime.Now.ToLongTimeString()));
	            // Names in the returned cards are formatted first name first, whatever
	            // ConfigData.NameOrder says.
	            varr = _DevAddressBook.GetWholePhoneBook(eFormatedNameOrder.firstName);
                Trace.WriteLine(string.Format("GetWholePhoneBook stop : {0}", DateTime.Now.ToLongTimeString()));
	            if (varr == null)
	            {
                    Trace.WriteLine(string.Format("GetWholePhoneBook failed. cVCardArray is null."));
	                this.Loger.Write(string.Format("GetWholePhoneBook failed. cVCardArray is null."), Log.eLogLevel.exception);
	                // A null array counts as failure. The catch blocks below pass it on, so the
	                // method ends with an exception instead of returning false.
	                throw new NoNullAllowedException("GetWholePhoneBook failed.");
	            }
            }
            catch (ComLibraryException comex)
            {
                throw comex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            

            try
            {
                // Clearing and then accepting removes the rows without marking them Deleted. The
                // Update at the commit step therefore sends only the rows added during this run
                // and deletes nothing in the database.
                this.dsMainAddressBook.AB_Contacts.Clear();
                this.dsMainAddressBook.AB_Contacts.AcceptChanges();
                
                initState = this.AB_ContactsTableAdapter.Connection.State; 
                // The connection is opened only if it was not already open. initState remembers
                // this so that the end of the method closes only a connection it opened itself.
                if (initState != System.Data.ConnectionState.Open) AB_ContactsTableAdapter.Connection.Open();
                
                // Snapshot of the stored rows for this device, read before the transaction starts.
                // Both loops compare against it, not against the working copy.
                dsContacts.AB_ContactsDataTable dbTable = this.AB_ContactsTableAdapter.GetData(DeviceID);
                // The deletes, the per-row updates and the final Update all run on this
                // connection, so they commit or roll back together.
                trans = this.AB_ContactsTableAdapter.Connection.BeginTransaction();

                // Procedura dava vyjimky pri editaci slozky bookmark.
                //		Proto nejdrive overime zda sou items v telefonu.
                //		Pokud se nevyskytuje, smazeme jej.

                foreach (dsContacts.AB_ContactsRow contact in dbTable)
                {
                    // Linear search: each stored row is checked against every card, so a row is
                    // deleted only if no card on the phone has its LUID.
                    bool existInDevice = false;
                    string LUID_Db = contact.LUID;

                    foreach (cVCard addItem in varr)
                    {
                        if (addItem.LUID == LUID_Db)
                        {
                            existInDevice = true;
                            break;
                        }
                    }
                    if (existInDevice == false)
                    {
                        // The delete goes straight to the database. The row stays in dbTable, but
                        // no card carries its LUID, so the second loop never matches it.
                        this.AB_ContactsTableAdapter.DeleteByLUID(LUID_Db,DeviceID);
                    }
                }

                foreach (cVCard addItem in varr)
                {
                    bool existInDB = false;
                    // Each card is matched by LUID. A match whose PhoneChanged flag is false is
                    // left alone, a flagged match is rewritten in place, and a card with no match
                    // becomes a new row.
                    JTAddressBookItem newItem;

                    newItem = new JTAddressBookItem(addItem);

                    foreach (dsContacts.AB_ContactsRow contact in dbTable)
                    {
                        if (newItem.Phone_LUID == contact.LUID)
                        {
                            existInDB = true;
                            if (newItem.PhoneChanged == false)
                            {
                                break;
                            }
                            contact.FIRST_NAME = newItem.FirstName;
                            contact.LAST_NAME = newItem.LastName;
                            contact.HOME = newItem.PhoneHome;
                            contact.BUSINESS = newItem.PhoneBusiness;
                            contact.MOBILE = newItem.PhoneMobile;
                            contact.RINGTONE = newItem.RingTone;
                            // EDITED is set to "T" on every row rewritten from the phone.
                            contact.EDITED = "T";
                            // The full name is rebuilt with the configured name order, not the
                            // first-name-first order the cards were read with.
                            newItem.ComposeFullName(this.ConfigData.NameOrder);
                            contact.FULL_NAME = newItem.FullName;
                            // An empty EXT_LUID is stored as null; any other value is kept as it
                            // is.
                            contact.EXT_LUID = contact.EXT_LUID == string.Empty ? null : contact.EXT_LUID;
                            // The line enums are stored as their integer values.
                            contact.HOME_LINE = (int)newItem.PhoneHomeLine;
                            contact.BUSINESS_LINE = (int)newItem.PhoneBusinessLine;
                            contact.MOBILE_LINE = (int)newItem.PhoneMobileLine;

                            // Each changed row is written at once through the adapter, inside the
                            // open transaction.
                            AB_ContactsTableAdapter.Update(contact);

                            break;
                        }
                    }
                    if (existInDB == false)
                    {
                        // New cards go only into the working copy, stamped with the current
                        // DeviceID. They reach the database through the Update at the commit step.
                        this.AddAddressBookContactSimply(newItem);
                    }
                }

                try
                {
                    // Sends the rows added in this run, then commits everything. A failure here is
                    // logged and passed to the outer handler, which rolls the transaction back.
                    AB_ContactsTableAdapter.Update(this.dsMainAddressBook.AB_Contacts);
                    trans.Commit();
                    Loger.Write(string.Format("ReadAddressBookFromDevice trans.Commit."), Log.eLogLevel.normal);
                }
                catch (Exception tex)
                {
                    System.Diagnostics.Trace.WriteLine("Transaction exception : " + tex.Message);
                    Loger.Write(string.Format("ReadAddressBookFromDevice exception1 : {0}", tex.Message), Log.eLogLevel.exception);
                    throw;
                }
            }
            catch (Exception ex)
            {
                Loger.Write(string.Format("ReadAddressBookFromDevice exception2 : {0}", ex.Message), Log.eLogLevel.exception);
                if (trans != null)
                {
                    Loger.Write(string.Format("ReadAddressBookFromDevice trans.Rollback."), Log.eLogLevel.exception);
                    trans.Rollback();
                }
                System.Diagnostics.Trace.WriteLine("ReadAddressBookFromDevice exception : " + ex.Message);
                ret = false;
            }
            // The refill runs after a commit and after a rollback alike. The working copy
            // therefore shows what the database holds, whether or not the pass succeeded.
            AB_ContactsTableAdapter.Fill(this.dsMainAddressBook.AB_Contacts, DeviceID);
            if (initState != System.Data.ConnectionState.Open)
            {
                Loger.Write(string.Format("ReadAddressBookFromDevice Connection.Close."), Log.eLogLevel.normal);
                AB_ContactsTableAdapter.Connection.Close();
            }
            return ret;
        }

        /// <summary>
        /// 
        /// </summary>
        public void Save()
        {
            // Only marks the in-memory rows as unchanged and writes nothing to the database. Edits
            // still pending are then no longer sent by a later adapter Update.
            this.dsMainAddressBook.AB_Contacts.AcceptChanges();
        }
       
        /// <summary>
        /// 
        /// </summary>
        public void Load()
        {

        }

        /// <summary>
        /// CheckTable
        /// </summary>
        public virtual void CheckTable()
        {
            // Copies the static required version, so the comparisons and the version insert below
            // read a local value.
            sVersion requiredVersion = new sVersion(DatabaseVersion.Major, DatabaseVersion.Minor);

            // notVersion stays true unless a stored version at least as high as the required one
            // is found. While it is true, the tables are created or migrated.
            bool notVersion = true;
            bool exceptionStatus = true;
            sVersion dbVersion = new sVersion(-1, -1);

            Trace.WriteLine("CheckTable");
            try
            {
                System.Reflection.Assembly a = System.Reflection.Assembly.GetExecutingAssembly();
                // The embedded script is read one line per statement, in a fixed order. Its lines
                // must stay in exactly this order, and the fifth line is read and ignored.
                Stream stream = a.GetManifestResourceStream("CybeRa.UIBlocks.AddressBook.CreateTable1_0.sql");
                StreamReader sr = new StreamReader(stream);
                string sqlCheckVersionTable = sr.ReadLine();
                string sqlCreateTable = sr.ReadLine();
                string sqlCreateVersionTable = sr.ReadLine();
                string sqlCreateDeviceTable = sr.ReadLine();
                sr.ReadLine();
                string sqlInsertVersionText = sr.ReadLine();
                string sqlInsertText = sr.ReadLine();
                string sqlCreateBackupTable = sr.ReadLine();
                string sqlTableListQuery = sr.ReadLine();
                string sqlCreateDeletedListTable = sr.ReadLine();

                // This is a separate connection from the adapters' connections, so CheckTable can
                // run before InitData. The finally block below closes it.
                System.Data.SQLite.SQLiteConnection conn = new System.Data.SQLite.SQLiteConnection(this._ConnectionString);
                System.Data.SQLite.SQLiteCommand com = new System.Data.SQLite.SQLiteCommand(sqlCheckVersionTable, conn);

                try
                {
                    com.Connection.Open();

                    // Kontrola databaze (existence a verze)
                    try
                    {
                        // The first statement reads the version row. Only the first row is used;
                        // if the query returns no rows or throws, notVersion stays true and the
                        // update path runs.
                        System.Data.SQLite.SQLiteDataReader datRdr = com.ExecuteReader();

                        if (datRdr.HasRows == true)
                        {
                            datRdr.Read();

                            int versionNumber = datRdr.GetInt32(datRdr.GetOrdinal("VERSION"));
                            int subVersionNumber = datRdr.GetInt32(datRdr.GetOrdinal("SUBVERSION"));

                            string noteStr = datRdr.GetString(datRdr.GetOrdinal("NOTE"));

    
                            Trace.WriteLine("Version : " + versionNumber.ToString());
                            Trace.WriteLine("SubVersion : " + subVersionNumber.ToString());
                            Trace.WriteLine("Note : " + noteStr.ToString());

                            // kontrolovat Verze

                            dbVersion = new sVersion(versionNumber, subVersionNumber);

                            // An equal or newer database is left exactly as it is, including its
                            // version row.
                            if (dbVersion.IsEqual(requiredVersion) || dbVersion.IsGreaterThan(requiredVersion))
                            {
                                notVersion = false;
                            }
                        }
                        else
                        {
                            exceptionStatus = false;  // projeveni rozdilneho chovani v pripade vyjimky i logickeho false
                        }

                        datRdr.Close();
                    }
                    catch (Exception rex)
                    {
                        exceptionStatus = false;
                    }
                    // provedeme update databaze pokud je to nutne;
                    if (notVersion == true)
                    {
                        // Lists the existing tables by their NAME column. Each table below is then
                        // either created or rebuilt, depending on whether its name is in that
                        // list.
                        com.CommandText = sqlTableListQuery;

                        int result;
                        System.Data.SQLite.SQLiteDataReader datRdr = com.ExecuteReader();
                        List<string> tableList = new List<string>();

                        if (datRdr.HasRows)
                        {
                            while (datRdr.Read())
                            {
                                string tableName = datRdr.GetString(datRdr.GetOrdinal("NAME"));
                                Trace.WriteLine(String.Format("Table Name = {0}", tableName));
                                tableList.Add(tableName);
                            }
                        }
                        datRdr.Close();

                        // Second embedded script. Its first six lines are skipped, then five
                        // statements for the contacts table are read, one line is kept as
                        // alterComment, and five statements for the backup table follow.
                        Stream alter = a.GetManifestResourceStream("CybeRa.UIBlocks.AddressBook.TransformData.sql");
                        StreamReader alterreader = new StreamReader(alter);

                        string alterComment = string.Empty;

                        int skip;
                        for (skip = 0; skip < 6; skip++)
                        {
                            alterreader.ReadLine();
                        }

                        string sqlCreateContactsPomTable = alterreader.ReadLine();
                        string sqlDeleteContactsTable = alterreader.ReadLine();
                        string sqlCreateContactsTable = alterreader.ReadLine();
                        string sqlInsertDataContactsTable = alterreader.ReadLine();
                        string sqlDeleteContactsPomTable = alterreader.ReadLine();


                        alterComment = alterreader.ReadLine();
                        string sqlCreateContactsBackupPomTable = alterreader.ReadLine();
                        string sqlDeleteContactsBackupTable = alterreader.ReadLine();
                        string sqlCreateContactsBackupTable = alterreader.ReadLine();
                        string sqlInsertDataContactsBackupTable = alterreader.ReadLine();
                        string sqlDeleteContactsBackupPomTable = alterreader.ReadLine();

                        // A missing contacts table is created from the first script. An existing
                        // one is rebuilt by running the five contacts statements of the transform
                        // script in order, from the Pom create through to the Pom delete, which
                        // keeps its data across the change.
                        if (FindTableName(tableList, "AB_Contacts") == false)
                        {
                            Trace.WriteLine("Create table sqlCreateTable");
                            com.CommandText = sqlCreateTable;
                            result = com.ExecuteNonQuery();
                            Trace.Write(string.Format("result {0}", result));
                        }
                        else
                        {
                            Trace.WriteLine("Create table sqlCreateContactsPomTable");
                            com.CommandText = sqlCreateContactsPomTable;
                            result = com.ExecuteNonQuery();
                            Trace.WriteLine(string.Format("result {0}", result));
                            Trace.WriteLine("Delete table sqlDeleteContactsTable");
                            com.CommandText = sqlDeleteContactsTable;
                            result = com.ExecuteNonQuery();
                            Trace.WriteLine(string.Format("result {0}", result));
                            Trace.WriteLine("Create table sqlCreateContactsTable");
                            com.CommandText = sqlCreateContactsTable;
                            result = com.ExecuteNonQuery();
                            Trace.WriteLine(string.Format("result {0}", result));
                            Trace.WriteLine("Create table sqlInsertDataContactsTable");
                            com.CommandText = sqlInsertDataContactsTable;
                            result = com.ExecuteNonQuery();
                            Trace.WriteLine(string.Format("result {0}", result));
                            Trace.WriteLine("sqlDeleteContactsPomTable");
                            com.CommandText = sqlDeleteContactsPomTable;
                            result = com.ExecuteNonQuery();
                            Trace.WriteLine(string.Format("result {0}", result));
                        }

                        // The version and devices tables are only created when missing. Unlike the
                        // contacts tables, they are never rebuilt.
                        if (FindTableName(tableList, "AB_ContactsVersion") == false)
                        {
                            Trace.WriteLine("Create table sqlCreateVersionTable");
                            com.CommandText = sqlCreateVersionTable;
                            result = com.ExecuteNonQuery();
                            Trace.Write(string.Format("result {0}", result));
                        }

                        if (FindTableName(tableList, "AB_Devices") == false)
                        {
                            Trace.WriteLine("Create table sqlCreateDeviceTable");
                            com.CommandText = sqlCreateDeviceTable;
                            result = com.ExecuteNonQuery();
                            Trace.Write(string.Format("result {0}", result));
                        }

                        // Same pattern as the contacts table: a missing backup table is created,
                        // and an existing one goes through the five backup statements of the
                        // transform script.
                        if (FindTableName(tableList, "AB_ContactsBackup") == false)
                        {
                            Trace.WriteLine("Create table sqlCreateBackupTable");
                            com.CommandText = sqlCreateBackupTable;
                            result = com.ExecuteNonQuery();
                            Trace.WriteLine("End of sqlCreateBackupTable " + result.ToString());
                        }
                        else
                        {
                            Trace.WriteLine("Create table sqlCreateContactsBackupPomTable");
                            com.CommandText = sqlCreateContactsBackupPomTable;
                            result = com.ExecuteNonQuery();
                            Trace.WriteLine(string.Format("result {0}", result));
                            Trace.WriteLine("Delete table sqlDeleteContactsBackupTable");
                            com.CommandText = sqlDeleteContactsBackupTable;
                            result = com.ExecuteNonQuery();
                            Trace.WriteLine(string.Format("result {0}", result));
                            Trace.WriteLine("Create table sqlCreateContactsBackupTable");
                            com.CommandText = sqlCreateContactsBackupTable;
                            result = com.ExecuteNonQuery();
                            Trace.WriteLine(string.Format("result {0}", result));
                            Trace.WriteLine("Create table sqlInsertDataContactsBackupTable");
                            com.CommandText = sqlInsertDataContactsBackupTable;
                            result = com.ExecuteNonQuery();
                            Trace.WriteLine(string.Format("result {0}", result));
                            Trace.WriteLine("sqlDeleteContactsBackupPomTable");
                            com.CommandText = sqlDeleteContactsBackupPomTable;
                            result = com.ExecuteNonQuery();
                            Trace.WriteLine(string.Format("result {0}", result));
                        }

                        if (FindTableName(tableList, "AB_DeletedList") == false)
                        {
                            Trace.WriteLine("Create table sqlCreateDeletedListTable");
                            com.CommandText = sqlCreateDeletedListTable;
                            result = com.ExecuteNonQuery();
                            Trace.WriteLine("End of sqlCreateDeletedListTable " + result.ToString());
                        }


                        // Insert version
                        Trace.WriteLine("Insert Version into table ");
                        // sqlInsertText runs first. The version statement is then formatted with
                        // {0} as major, {1} as minor and {2} as the note, for example 1, 0 and the
                        // note text when the required version is 1.0.
                        com.CommandText = sqlInsertText;
                        result = com.ExecuteNonQuery();
                        com.CommandText = string.Format(sqlInsertVersionText, requiredVersion.Major,
                                                requiredVersion.Minor,
                                                "Develop version - Call line supported");
                        result = com.ExecuteNonQuery();
                        Trace.WriteLine("End of insert Version into table " + result.ToString());
                    }
                }
                catch (Exception dbex)
                {
                    // The error is traced here and rethrown. The outer handler then only traces
                    // it, so CheckTable gives its caller no exception or result that says whether
                    // the tables exist.
                    Trace.WriteLine(string.Format("Vyjimka pri kontrole/tvorbe tabulek : {0}\r\n      Internal message : {1}", dbex.Message, dbex.InnerException));
                    throw;
                }
                finally
                {
                    conn.Close();
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
                if (ex.InnerException != null)
                {
                    Trace.WriteLine(ex.InnerException.Message);
                }
            }
            Trace.WriteLine("End of CheckTable");
        }


        /// <summary>
        /// 
        /// </summary>
        public virtual void WriteAddressBookInDevice()
        {
            // Sends every row of the working copy to the phone as a new item. Each row is rebuilt
            // from its first name, last name and three phone numbers, and the LUID the phone
            // returns is written back into the row.
            bool ret = true;
            JTAddressBookItem jtitem;
            string luid;
            if (ret == true)
            {
                cVCard vcardItem;
                foreach (dsContacts.AB_ContactsRow row in this.dsMainAddressBook.AB_Contacts.Rows)
                {
                    jtitem = new JTAddressBookItem();

                    jtitem.FirstName = row.FIRST_NAME;
                    jtitem.LastName = row.LAST_NAME;
                    jtitem.PhoneHome = row.HOME;
                    jtitem.PhoneBusiness = row.BUSINESS;
                    jtitem.PhoneMobile = row.MOBILE;
                    // The card is built with the configured name order.
                    vcardItem = jtitem.GetvCard(this.ConfigData.NameOrder);

                    ret = this.DevAddressBook.AddPhoneBookItem(vcardItem,out luid);
                    jtitem.Phone_LUID = luid;
                    if (row.LUID != luid)
                    {
                        row.LUID = luid;
                        // SetModified is only allowed on Unchanged rows. Added or Modified rows
                        // already go out with the next Update, so they only need the new LUID.
                        if (row.RowState == DataRowState.Unchanged)
                        {
                            row.SetModified();
                        }
                    }
                }
                // The Update runs once after the loop, so the LUIDs are stored only if every call
                // to the phone returned without an exception.
                this.AB_ContactsTableAdapter.Update(this._dsContactList);
            }
        }

        /// <summary>
        /// Method for export to file. Displays Save As dialog
        /// </summary>
        /// <param name="contactList"></param>
        public bool WriteAddressBookInFile(List<JTAddressBookItem> SelectedContacts)
        {
            // Asks for a target file and picks the format from the filter entry chosen. Entry 1 is
            // vCard, entry 2 is CSV, and entry 3 is decided by extension, so "list.csv" gives CSV
            // and "list.txt" gives Default, which ExportPBInFile turns into false. A localized
            // filter must keep these three entries in this order.
            bool bret = false;
            FileFormat fileType = FileFormat.Default;
            
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.OverwritePrompt = false;
            try
            {
                // If the text lookup throws, the literal filter below is used, which starts with
                // its text id.
                dlg.Filter = cAddressBookUIBlock.TextEng.GetText("JS9044"); //"vCard v3.0 (*.vcf)|*.vcf|Text Files (*.csv)|*.csv|All Files (*.*)|*.*"
            }
            catch (Exception fex)
            {
                dlg.Filter = "JS9044 vCard v3.0 (*.vcf)|*.vcf|Text Files (*.csv)|*.csv|All Files (*.*)|*.*";
            }

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                switch (dlg.FilterIndex)
                {
                    case 1:
                        fileType = FileFormat.vCard;
                        break;
                    case 2:
                        fileType = FileFormat.CSV;
                        break;
                    case 3:
                        try
                        {
                            string extension = Path.GetExtension(dlg.FileName);
                            extension = extension.ToUpper();
                            switch (extension)
                            {
                                case ".CSV":
                                    fileType = FileFormat.CSV;
                                    break;
                                case ".VCF":
                                    fileType = FileFormat.vCard;
                                    break;
                                default:
                                    fileType = FileFormat.Default;
                                    break;
                            }
                        }
                        catch (Exception ex)
                        {
                            Trace.WriteLine("WriteAddressBookInFile : " + ex.Message);
                            fileType = FileFormat.Default;
                        }
                        break;
                }
                bret = this.ExportPBInFile(dlg.FileName, fileType, SelectedContacts);
            }
            return bret;
        }

        /// <summary>
        /// Exports in a format fixed by the caller. vCard asks for a folder and writes one file per
        /// contact into it; CSV asks for one file. Any other format shows no dialog and returns
        /// false.
        /// </summary>
        public bool WriteAddressBookInFile(List<JTAddressBookItem> SelectedContacts, FileFormat fileformat)
        {
            bool ret = false;

            switch (fileformat)
            {
                case FileFormat.vCard:
                    {
                        FolderBrowserDialog dlg = new FolderBrowserDialog();
                        dlg.Description = cAddressBookUIBlock.TextEng.GetText("JT_AB9005");
                        dlg.RootFolder = Environment.SpecialFolder.Desktop;
                        if (dlg.ShowDialog() == DialogResult.OK)
                        {
                            this.ExportPBInFile(dlg.SelectedPath, fileformat, SelectedContacts);
                        }
                    }
                    break;
                case FileFormat.CSV:
                    {
                        SaveFileDialog dlg = new SaveFileDialog();
                        try
                        {
                            dlg.Filter = cAddressBookUIBlock.TextEng.GetText("JT_AB9004"); // "vCard v3.0 (*.vcf)|*.vcf|Text Files (*.csv)|*.csv|All Files (*.*)|*.*"
                        }
                        catch (Exception fex)
                        {
                            dlg.Filter = "JT_AB9004 vCard v3.0 (*.vcf)|*.vcf|Text Files (*.csv)|*.csv|All Files (*.*)|*.*";
                        }

                        if (dlg.ShowDialog() == DialogResult.OK)
                        {
                            ret = this.ExportPBInFile(dlg.FileName, fileformat, SelectedContacts);
                        }
                    }
                    break;
            }
            return ret;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="aFileFormat"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public bool ReadAddressBookFromFileEx(ref FileFormat aFileFormat, out string fileName)
        {
            // Only asks for a file and reports its format; nothing is read here. With OK it
            // returns true and sets the format and file name, and ReadAddressBookFromFileExCore
            // then does the import.
            bool ret = false;
            FileFormat fileType = FileFormat.Default;
            fileName = String.Empty;
            
            OpenFileDialog dlg = new OpenFileDialog();
            // RestoreDirectory restores the process's current directory after the dialog, so the
            // chosen folder does not change later relative paths.
            dlg.InitialDirectory = @"c:\";
            try
            {
                switch (aFileFormat)
                {
                    case FileFormat.vCard:
                        dlg.Filter = cAddressBookUIBlock.TextEng.GetText("JT_AB9003"); // "vCard v3.0 (*.vcf)|*.vcf|All Files (*.*)|*.*"
                        break;
                    case FileFormat.CSV:
                        dlg.Filter = cAddressBookUIBlock.TextEng.GetText("JT_AB9004"); // "Text Files (*.csv)|*.csv|All Files (*.*)|*.*"
                        break;
                    case FileFormat.Default:
                    default:
                        // Default has no filter text of its own. The exception sends it to the
                        // catch below, which sets the combined three-entry filter.
                        throw new Exception();
                }
            }
            catch (Exception fex)
            {
                dlg.Filter = "JS9044 vCard v3.0 (*.vcf)|*.vcf|Text Files (*.csv)|*.csv|All Files (*.*)|*.*";
            }
            // Entry 1 keeps the requested format, or vCard when the request was Default. Entry 2
            // decides by extension, so a CSV request with "a.vcf" gives vCard. Entry 3, which only
            // the fallback filter has, leaves Default.
            dlg.FilterIndex = 1;
            dlg.RestoreDirectory = true;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                switch (dlg.FilterIndex)
                {
                    case 1:
                        fileType = (aFileFormat == FileFormat.Default) ? FileFormat.vCard : aFileFormat;
                        break;
                    case 2:
                        try
                        {
                            string extension = Path.GetExtension(dlg.FileName);
                            extension = extension.ToUpper();
                            switch (extension)
                            {
                                case ".CSV":
                                    fileType = FileFormat.CSV;
                                    break;
                                case ".VCF":
                                    fileType = FileFormat.vCard;
                                    break;
                                default:
                                    fileType = FileFormat.Default;
                                    break;
                            }
                        }
                        catch (Exception ex)
                        {
                            Trace.WriteLine("ReadAddressBookFromFile : " + ex.Message);
                            fileType = FileFormat.Default;
                        }
                        break;
                }
                ret = true;
                aFileFormat = fileType;
                fileName = dlg.FileName;
            }
            return ret;
        }

        public bool ReadAddressBookFromFileExCore(FileFormat fileformat, string aFileName)
        {
            bool ret = false;

            // After the import, the working copy is refilled and accepted, so it matches the
            // database and shows no pending changes.
            ret = this.ImportPBFromFile(aFileName, fileformat);
            this.aB_ContactsTableAdapter.Fill(this._dsContactList.AB_Contacts, this._DeviceID);
            this._dsContactList.AB_Contacts.AcceptChanges();

            return ret;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="aSerialNumber"></param>
        /// <returns></returns>
        public bool ImportPBFromDB(string aSerialNumber)
        {
            // Copies the contacts stored under another serial number onto the phone and into the
            // working copy for the current DeviceID, stopping at the first AddContact that returns
            // false. The finally block pushes and commits whatever was added and refills the
            // working copy.
            bool ret = false;
            int i = 0;
            // A ComLibraryException is held here and thrown only after the connection has been
            // returned to its starting state.
            ComLibraryException comLibException = null;
            Trace.WriteLine("ImportPBFromDB");

            System.Data.ConnectionState initState = this.AB_ContactsTableAdapter.Connection.State;
            // Here only a Closed connection is opened and later closed; other non-Open states are
            // left alone.
            if (initState == ConnectionState.Closed)
            {
                this.AB_ContactsTableAdapter.Connection.Open();
            }
            System.Data.SQLite.SQLiteTransaction trans = this.AB_ContactsTableAdapter.Connection.BeginTransaction();
            try
            {
                dsContacts.AB_ContactsDataTable table = this.AB_ContactsTableAdapter.GetData(aSerialNumber);
                JTAddressBookItem dbitem;

                ret = true;
                foreach (dsContacts.AB_ContactsRow contact in table)
                {
                    dbitem = new JTAddressBookItem(contact);
                    Trace.WriteLine("jt : " + dbitem.ToString());
                    // ret holds AddContact's result, so after a break the method returns false.
                    if ((ret = this.AddContact(dbitem, this._DeviceID)) == false)
                    {
                        break;
                    }
                    i++;
                }
            }
            catch (ComLibraryException cex)
            {
                ret = false;
                comLibException = cex;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("ImportPBFromDB : " + ex.Message);
                ret = false;
            }
            finally
            {
                Trace.WriteLine("UpdateContactsFromDevice Start : " + DateTime.Now.ToLongTimeString());

                AB_ContactsTableAdapter.Update(this._dsContactList.AB_Contacts);
                trans.Commit();

                Trace.WriteLine("UpdateContactsFromDevice Stop : " + DateTime.Now.ToLongTimeString());

                AB_ContactsTableAdapter.Fill(this._dsContactList.AB_Contacts, this._DeviceID);
                this._dsContactList.AB_Contacts.AcceptChanges();
            }
            if (initState == ConnectionState.Closed) AB_ContactsTableAdapter.Connection.Close();
            if (comLibException != null)
            {
                throw comLibException;
            }
            return ret;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="aSerialNumber"></param>
        /// <returns></returns>
        public bool ExportPBFromDB(string aSerialNumber)
        {
            // Reads the current device's stored rows and passes each one to AddContact with
            // aSerialNumber, stopping at the first false. No transaction is opened. The finally
            // block pushes the working copy and refills it for the current DeviceID, even when a
            // ComLibraryException is on its way to the caller.
            bool ret = true;
            int i = 0;

            Trace.WriteLine("ExportPBFromDB");
            try
            {
                dsContacts.AB_ContactsDataTable table = this.AB_ContactsTableAdapter.GetData(this.DeviceID);

                foreach (dsContacts.AB_ContactsRow contact in table)
                {
                    JTAddressBookItem dbitem = new JTAddressBookItem(contact);
                    if (this.AddContact(dbitem, aSerialNumber) == false)
                    {
                        break;
                    }
                    i++;
                }
            }
            catch (ComLibraryException comex)
            {
                ret = false;
                throw comex;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("ExportPBFromDB : " + ex.Message);
                ret = false;
            }
            finally
            {
                this.AB_ContactsTableAdapter.Update(this._dsContactList.AB_Contacts);
                this.AB_ContactsTableAdapter.Fill(this._dsContactList.AB_Contacts, this._DeviceID);
            }
            return ret;
        }
        public bool ImportPBFromFile(string aFilename, FileFormat aFileFormat)
        {
            // Chooses the importer by format. Default and unknown values import nothing and return
            // false.
            bool bRet = false;

            switch (aFileFormat)
            {
                case FileFormat.vCard:
                    bRet = this.ImportPBFromvCardFile(aFilename);
                    break;
                case FileFormat.CSV:
                    bRet = this.ImportPBFromCSVFile(aFilename);
                    break;
                case FileFormat.Default:
                default:
                    break;
            }
            return bRet;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="aFilename"></param>
        /// <param name="aFileFormat"></param>
        /// <returns></returns>
        public bool ExportPBInFile(string aFilename, FileFormat aFileFormat, List<JTAddressBookItem> SelectedContacts)
        {
            // A null list or the Default format writes nothing and returns false.
            bool ret = false;

            if (SelectedContacts != null)
            {
                switch (aFileFormat)
                {
                    case FileFormat.Default:
                        break;
                    case FileFormat.vCard:
                        string path = aFilename;
                        ret = this.ExportPBInvCardFile(path, SelectedContacts);
                        break;
                    case FileFormat.CSV:
                        ret = this.ExportPBInCSVFile(aFilename, SelectedContacts);
                        break;
                    default:
                        break;
                }
            }

            return ret;
        }

        /// <summary>
        /// Method adds new contact into device and into db  
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public bool AddContact(JTAddressBookItem item, string aSerialNumber)
        {
            // Adds a contact to the phone first and, if the phone stored it, to the working copy
            // with the LUID the phone returned. The row is not written to the database here; each
            // caller runs the adapter Update afterwards.
            bool ret = true;
            string luid = string.Empty;

            this._loger.Write(string.Format("AddContact : {0}, SerialNumber : {1}",item.ToString(),aSerialNumber), Log.eLogLevel.normal);
            cVCard vcItem = item.GetvCard(this._ConfigData.NameOrder);
            this._loger.Write(string.Format("this.DevAddressBook.AddPhoneBookItem start vCard : {0}", ((cVCard)vcItem).ToString()), Log.eLogLevel.normal);
            try
            {
                ret = this._DevAddressBook.AddPhoneBookItem(vcItem, out luid);
            }
            catch (ComLibraryException cex)
            {
                // Narazeno na jednu konkretni chybu, ktera znemoznuje jakkoliv editaci zaznamu v adresari. Od verze 1.0.5.11 tato vyskyta vyhozena.
                // Pokud by take nastal jiny problem, je zde tato vyjimka zachycena, ale upozornena na vypisu jako nastavena
                ret = false;
                // ItemNotStored only makes the result false, so batch imports can stop cleanly.
                // Every other ComLibraryException goes to the caller.
                if (cex.ErrorCode != ComLibraryException.eComLibraryErrorCode.ItemNotStored)
                {
                    throw cex;
                }
            }




            this._loger.Write(string.Format("this.DevAddressBook.AddPhoneBookItem stop - ret = {0},luid = {1}", ret.ToString(), luid), Log.eLogLevel.normal);
            if (ret == true)
            {
                // The phone's LUID links the new row to the phone item. Later syncs match rows to
                // phone items by this value.
                item.Phone_LUID = luid;
                ret = this.AddAddressBookContactSimply(item, aSerialNumber);
            }
            return ret;
        }

        public bool AddContactWithUpdate(JTAddressBookItem item)
        {
            // Same path to the phone as AddContact, but the row goes through
            // AddAddressBookContact, which writes it to the database at once.
            bool ret = true;
            string luid = string.Empty;
            cVCard vcItem;

            this._loger.Write(string.Format("AddContactWithUpdate : {0}", item.ToString()), Log.eLogLevel.normal);
            vcItem = item.GetvCard(this._ConfigData.NameOrder);
            this._loger.Write(string.Format("this.DevAddressBook.AddPhoneBookItem start vCard : {0}", vcItem.ToString()), Log.eLogLevel.normal);
            try
            {
                ret = this._DevAddressBook.AddPhoneBookItem(vcItem, out luid);
            }
            catch (ComLibraryException cex)
            {
                // Narazeno na jednu konkretni chybu, ktera znemoznuje jakkoliv editaci zaznamu v adresari. Od verze 1.0.5.11 tato vyskyta vyhozena.
                // Pokud by take nastal jiny problem, je zde tato vyjimka zachycena, ale upozornena na vypisu jako nastavena
                ret = false;
                if (cex.ErrorCode != ComLibraryException.eComLibraryErrorCode.ItemNotStored)
                {
                    throw cex;
                }
            }


            this._loger.Write(string.Format("this.DevAddressBook.AddPhoneBookItem stop - ret = {0},luid = {1}", ret.ToString(), luid), Log.eLogLevel.normal);
            if (ret == true)
            {
                item.Phone_LUID = luid;
                this._loger.Write(string.Format("this.AddAddressBookContact start item : {0}", item.ToString()), Log.eLogLevel.normal);
                ret = this.AddAddressBookContact(item);
                this._loger.Write(string.Format("this.AddAddressBookContact stop - ret = {0},luid = {1}", ret.ToString(), luid), Log.eLogLevel.normal);
            }
            return ret;
        }

        /// <summary>
        /// - Add contact to DB by sql query and than upade dataset and DB
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public virtual bool AddAddressBookContact(JTAddressBookItem item)
        {
            // Adds one row to the working copy and writes it to the database immediately. The row
            // gets EDITED "T", a new GUID, the current tick count as timestamp, and "T" or "F" for
            // PB_EDITABLE from the item.
            bool ret = true;
            this._loger.Write(string.Format("AddAddressBookContact : {0}", item.ToString()), Log.eLogLevel.normal);
            try
            {
                // Accepting first means the Update below sends only the new row. Any other pending
                // edits in the working copy are marked unchanged and are not written.
                this._dsContactList.AB_Contacts.AcceptChanges();
                item.ComposeFullName(this._ConfigData.NameOrder);
                this._loger.Write("AddAddressBookContact : Fullname ready", Log.eLogLevel.normal);
                // The three line values at the end are passed in home, mobile, business order,
                // while the phone numbers earlier in the call are home, business, mobile. Keep
                // both orders when editing this call.
                this._dsContactList.AB_Contacts.AddAB_ContactsRow(Support.AssertNull(item.FirstName), Support.AssertNull(item.LastName), Support.AssertNull(item.Company), Support.AssertNull(item.PhoneHome), Support.AssertNull(item.PhoneBusiness), Support.AssertNull(item.PhoneMobile), Support.AssertNull(item.Note),
                    item.RingTone, Support.AssertNull(item.Phone_LUID),"T",Support.AssertNull(item.EXT_LUID), Support.AssertNull(item.HASH),Support.AssertNull(this._DeviceID), Support.AssertNull(item.FullName),System.Guid.NewGuid().ToString(),System.DateTime.Now.Ticks,item.PBID,item.PBEditable ? "T" : "F",
                    (int)item.PhoneHomeLine,(int)item.PhoneMobileLine,(int)item.PhoneBusinessLine);
            }
            catch (Exception ex)
            {
                Trace.WriteLine("AddAddressBookContact : " + ex.Message);
                Loger.Write("AddAddressBookContact exception : " + ex.Message, Log.eLogLevel.exception);
                ret = false;
            }
            try
            {
                this._loger.Write("AddAddressBookContact : Pred updatem.", Log.eLogLevel.normal);
                // An Update failure is logged, but ret is left as it is, so the result only
                // reflects whether the row could be added.
                this.AB_ContactsTableAdapter.Update(this._dsContactList.AB_Contacts);
                this._loger.Write("AddAddressBookContact : Updateovano.", Log.eLogLevel.normal);
            }
            catch (Exception ex)
            {
                Trace.WriteLine("AddAddressBookContact update exception: " + ex.Message);
                Loger.Write("AddAddressBookContact update exception : " + ex.Message, Log.eLogLevel.exception);
            }

            this._loger.Write(string.Format("AddAddressBookContact returns : {0}", ret.ToString()), Log.eLogLevel.normal);
            return ret;
        }

        public bool AddAddressBookContactSimply(JTAddressBookItem item)
        {
            // Uses the current DeviceID.
            return this.AddAddressBookContactSimply(item, this._DeviceID);
        }

        public virtual bool AddAddressBookContactSimply(JTAddressBookItem item, string aDeviceID)
        {
            // Adds the row to the working copy only. There is no AcceptChanges and no Update, so
            // the row reaches the database only through a later Update by the caller. PB_EDITABLE
            // is always "T", and the device column comes from the _DeviceID field.
            bool ret = true;
            try
            {
                item.ComposeFullName(this._ConfigData.NameOrder);
                this._dsContactList.AB_Contacts.AddAB_ContactsRow(Support.AssertNull(item.FirstName), Support.AssertNull(item.LastName), Support.AssertNull(item.Company), Support.AssertNull(item.PhoneHome), Support.AssertNull(item.PhoneBusiness), Support.AssertNull(item.PhoneMobile), Support.AssertNull(item.Note),
                    item.RingTone, item.Phone_LUID, "T", item.EXT_LUID, Support.AssertNull(item.HASH), this._DeviceID, Support.AssertNull(item.FullName), Guid.NewGuid().ToString(), DateTime.Now.Ticks,item.PBID,"T",
                    (int)item.PhoneHomeLine,(int)item.PhoneMobileLine,(int)item.PhoneBusinessLine);
            }
            catch (Exception ex)
            {
                Trace.WriteLine("AddAddressBookContact : " + ex.Message);
                this._loger.Write(string.Format("AddAddressBookContactSimply exception : {0}",ex.Message), Log.eLogLevel.exception);
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// ImportPBFromCSVFile at once
        /// </summary>
        /// <param name="aFileParams"></param>
        /// <returns></returns>
        public virtual bool ImportPBFromCSVFile(FAddressBook.sCSVFileParams aFileParams)
        {
            // Imports a CSV file without a wizard; the delimiter, quoting, header flag and column
            // assignment come from aFileParams. Every parsed line goes through AddContact inside
            // one transaction, which is committed at the end even after an error, so contacts
            // already added to the phone are also stored.
            bool retu = false;
            string path = aFileParams.FileName;
            string[] fieldData;

            ComLibraryException comex = null;

            System.Data.ConnectionState initState = this.AB_ContactsTableAdapter.Connection.State;
            if (initState != System.Data.ConnectionState.Open) AB_ContactsTableAdapter.Connection.Open();

            System.Data.SQLite.SQLiteTransaction trans = this.AB_ContactsTableAdapter.Connection.BeginTransaction();
            bool dlgResult = true;
            JTImportCSV importCSVData = new JTImportCSV();
            importCSVData.TextEng = cAddressBookUIBlock.TextEng;

            importCSVData.CSVConfig = aFileParams.CSVConfig;
            string csvHeader = aFileParams.LastCSVHeader;
            string csvAssign = aFileParams.LastCSVAssign;
            // The header and the assignment are copied into the settings because the parsing below
            // reads LastCSVAssign from there.
            Properties.Settings.Default.LastCSVHeader = csvHeader;
            Properties.Settings.Default.LastCSVAssign = csvAssign;
            try
            {
                if (dlgResult)
                {
                    // Default encoding is used, and a byte order mark in the file is detected.
                    using (Microsoft.VisualBasic.FileIO.TextFieldParser parser = new Microsoft.VisualBasic.FileIO.TextFieldParser(path, System.Text.Encoding.Default, true))
                    {
                    // Quoted fields are recognised only with the Apostrophes encloser setting.
                    parser.HasFieldsEnclosedInQuotes = (importCSVData.CSVConfig.Encloser == SolriTor.File.CSVEncloseType.Apostrophes) ? true : false;
                    // Semicolon, a user-given string and tab are mapped explicitly; comma and any
                    // other value use a comma.
                    switch (importCSVData.CSVConfig.Delimiter)
                    {
                        case SolriTor.File.CSVDelimiterType.Semicolon:
                            parser.Delimiters = new string[] { ";" };
                            break;
                        case SolriTor.File.CSVDelimiterType.UserSpecialChar:
                            parser.Delimiters = new string[] { importCSVData.CSVConfig.SpecialDelimiter };
                            break;
                        case SolriTor.File.CSVDelimiterType.Tabulator:
                            parser.Delimiters = new string[] { "\t" };
                            break;
                        case SolriTor.File.CSVDelimiterType.Comma:
                        default:
                            parser.Delimiters = new string[] { "," };
                            break;
                    }
                    if (dlgResult)
                    {
                        eFormatedNameOrder formatNameOrder = this._ConfigData.NameOrder;
                        ArrayList arrIndexes = new ArrayList();

                        // The assignment is a comma-separated list of integers. For "3,5", the
                        // first pass takes "3" and leaves "5", and the second pass finds no comma,
                        // takes "5" and stops. An empty or non-numeric entry throws a
                        // FormatException, which the generic handler below reports.
                        string  tmpString = Properties.Settings.Default.LastCSVAssign;
                        int     offset;
                        string  savefieldData;
                        do
                        {
                            offset = tmpString.IndexOf(',');
                            savefieldData = (offset > -1) ? tmpString.Substring(0, offset) : tmpString;
                            if (tmpString.Length > 0)
                                tmpString = tmpString.Substring(offset + 1);
                            arrIndexes.Add(int.Parse(savefieldData));
                        }  while ((tmpString.Length > 0) && (offset > -1));


                        // The first eight numbers give, in order, the column of first name, last
                        // name, company, home, work and mobile phone, note and ringtone. With
                        // fewer than eight, the indexer throws and the import ends through the
                        // generic handler; numbers after the eighth are ignored.
                        System.Collections.Generic.SortedList<string, int> indexList = new System.Collections.Generic.SortedList<string, int>();
                        indexList.Add("FirstName", (int)arrIndexes[0]);
                        indexList.Add("LastName", (int)arrIndexes[1]);
                        indexList.Add("CompanyName", (int)arrIndexes[2]);
                        indexList.Add("PhoneHome", (int)arrIndexes[3]);
                        indexList.Add("PhoneWork", (int)arrIndexes[4]);
                        indexList.Add("PhoneMobile", (int)arrIndexes[5]);
                        indexList.Add("Note", (int)arrIndexes[6]);
                        indexList.Add("RingTone", (int)arrIndexes[7]);
                        
                        int i = 0;
                        bool headerSkipped = false;
                        while (!parser.EndOfData)
                        {
                            ContactData cData = new ContactData();
                            fieldData = parser.ReadFields();
                            cData.Import(fieldData, ref indexList, formatNameOrder);
                            // The first record is parsed and then dropped when FirstLineHeader is
                            // set. headerSkipped makes sure this happens only once.
                            if ((importCSVData.CSVConfig.FirstLineHeader == true) && (i < 1) && !headerSkipped)
                            {
                                headerSkipped = true;
                                continue;
                            }
                            // skip item if no data
                            if (cData.isVoid())
                                continue;

                            JTAddressBookItem vitem = new JTAddressBookItem(cData);
                            // A false from AddContact stops reading further lines. The rows added
                            // so far are still committed below.
                            if (this.AddContact(vitem, this._DeviceID) == false)
                            {
                                break;
                            }

                            i++;
                        }
                        // retu is set only after the whole loop has run without an exception.
                        retu = true;
                    }
                    }
                }
            }
            catch (Microsoft.VisualBasic.FileIO.MalformedLineException exMal)
            {
                retu = false;
                // A malformed line ends the import with a message box. The lines before it are
                // still committed below.
                MessageBox.Show(windowOwner, exMal.Message, cAddressBookUIBlock.TextEng.GetText("JT_AB9000"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            catch (ComLibraryException cex)
            {
                // Narazeno na jednu konkretni chybu, ktera znemoznuje jakkoliv editaci zaznamu v adresari. Od verze 1.0.5.11 tato vyskyta vyhozena.
                // Pokud by take nastal jiny problem, je zde tato vyjimka zachycena, ale upozornena na vypisu jako nastavena
                comex = cex;
            }

            catch (Exception exb)
            {
                retu = false;
                MessageBox.Show(windowOwner, exb.Message, cAddressBookUIBlock.TextEng.GetText("JT_AB9000"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            try
            {
                // Pushes the new rows and commits. A commit failure is rolled back, and the commit
                // exception goes to the caller; the connection is closed in every case if this
                // method opened it.
                AB_ContactsTableAdapter.Update(this._dsContactList.AB_Contacts);
                trans.Commit();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(String.Format("Vyjimka pri Commitu : {0}",ex.Message));
                try
                {
                    trans.Rollback();
                }
                catch (Exception rbex)
                {
                    System.Diagnostics.Trace.WriteLine(String.Format("Vyjimka pri rollbacku : {0}",rbex.Message));
                }
                throw;
            }
            finally
            {
                if (initState != System.Data.ConnectionState.Open) AB_ContactsTableAdapter.Connection.Close();
            }
            // Refills the working copy and recomputes its full names.
            this.UpdateDataTable();

            return retu;
        }


        /// <summary>
        /// 
        /// </summary>
        /// <param name="aFilename"></param>
        /// <returns></returns>
        protected virtual bool ImportPBFromCSVFile(string aFilename)
        {
            // Interactive CSV import. The wizard asks for delimiter, quoting and column
            // assignment, starting from the last saved header and assignment, and the answers are
            // saved back to the settings. Parsing then follows the same steps as the overload that
            // takes file parameters.
            bool retu = false;
            string path = aFilename;
            string[] fieldData;

            System.Data.SQLite.SQLiteTransaction trans = null;

            System.Data.ConnectionState initState = this.AB_ContactsTableAdapter.Connection.State;
            if (initState != System.Data.ConnectionState.Open) AB_ContactsTableAdapter.Connection.Open();
            
            // The transaction is opened before the wizard. When the wizard is cancelled, an empty
            // transaction is committed and the method returns false.
            trans = this.AB_ContactsTableAdapter.Connection.BeginTransaction();
            bool dlgResult = true;
            SolriTor.File.ImportCSV importCSVData = new SolriTor.File.ImportCSV();
            importCSVData.TextEng = cAddressBookUIBlock.TextEng;
            importCSVData.OwnerWindow = this.windowOwner;
            string csvIndexes = Properties.Settings.Default.LastCSVHeader;
            string csvDirect = Properties.Settings.Default.LastCSVAssign;
            // A false result means the wizard was not completed, and nothing is parsed.
            dlgResult = importCSVData.ImportDataWiz(aFilename, ref csvIndexes, ref csvDirect);
            Properties.Settings.Default.LastCSVHeader = csvIndexes;
            Properties.Settings.Default.LastCSVAssign = csvDirect;
            try
            {
                if (dlgResult)
                {
                    using (Microsoft.VisualBasic.FileIO.TextFieldParser parser = new Microsoft.VisualBasic.FileIO.TextFieldParser(path, System.Text.Encoding.Default, true))
                    {
                    parser.HasFieldsEnclosedInQuotes = (importCSVData.CSVConfig.Encloser == SolriTor.File.CSVEncloseType.Apostrophes) ? true : false;
                    switch (importCSVData.CSVConfig.Delimiter)
                    {
                        case SolriTor.File.CSVDelimiterType.Semicolon:
                            parser.Delimiters = new string[] { ";" };
                            break;
                        case SolriTor.File.CSVDelimiterType.UserSpecialChar:
                            parser.Delimiters = new string[] { importCSVData.CSVConfig.SpecialDelimiter };
                            break;
                        case SolriTor.File.CSVDelimiterType.Tabulator:
                            parser.Delimiters = new string[] { "\t" };
                            break;
                        case SolriTor.File.CSVDelimiterType.Comma:
                        default:
                            parser.Delimiters = new string[] { "," };
                            break;
                    }
                    if (dlgResult)
                    {
                        eFormatedNameOrder formatNameOrder = this._ConfigData.NameOrder;
                        ArrayList arrIndexes = new ArrayList();

                        string tmpString = Properties.Settings.Default.LastCSVAssign;
                        int     offset;
                        string  savefieldData;
                        do
                        {
                            offset = tmpString.IndexOf(',');
                            savefieldData = (offset > -1) ? tmpString.Substring(0, offset) : tmpString;
                            if (tmpString.Length > 0)
                                tmpString = tmpString.Substring(offset + 1);
                            arrIndexes.Add(int.Parse(savefieldData));
                        }  while ((tmpString.Length > 0) && (offset > -1));

                        System.Collections.Generic.SortedList<string, int> indexList = new System.Collections.Generic.SortedList<string, int>();
                        indexList.Add("FirstName", (int)arrIndexes[0]);
                        indexList.Add("LastName", (int)arrIndexes[1]);
                        indexList.Add("CompanyName", (int)arrIndexes[2]);
                        indexList.Add("PhoneHome", (int)arrIndexes[3]);
                        indexList.Add("PhoneWork", (int)arrIndexes[4]);
                        indexList.Add("PhoneMobile", (int)arrIndexes[5]);
                        indexList.Add("Note", (int)arrIndexes[6]);
                        indexList.Add("RingTone", (int)arrIndexes[7]);
                        
                        int i = 0;
                        bool headerSkipped = false;
                        while (!parser.EndOfData)
                        {
                            ContactData cData = new ContactData();
                            fieldData = parser.ReadFields();
                            cData.Import(fieldData, ref indexList, formatNameOrder);
                            if ((importCSVData.CSVConfig.FirstLineHeader == true) && (i < 1) && !headerSkipped)
                            {
                                headerSkipped = true;
                                continue;
                            }
                            // skip item if no data
                            if (cData.isVoid())
                                continue;

                            JTAddressBookItem vitem = new JTAddressBookItem(cData);
                            if (this.AddContact(vitem, this._DeviceID) == false)
                            {
                                break;
                            }
                            i++;
                        }
                        retu = true;
                    }
                    }
                }
            }
            catch (Microsoft.VisualBasic.FileIO.MalformedLineException exMal)
            {
                retu = false;
                // Unlike the other overload, a ComLibraryException reaches the generic handler
                // here and is shown in a message box.
                MessageBox.Show(windowOwner, exMal.Message, cAddressBookUIBlock.TextEng.GetText("JT_AB9000"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            catch (Exception exb)
            {
                retu = false;
                MessageBox.Show(windowOwner, exb.Message, cAddressBookUIBlock.TextEng.GetText("JT_AB9000"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            try
            {
                AB_ContactsTableAdapter.Update(this._dsContactList.AB_Contacts);
                trans.Commit();
            }
            catch (Exception ex)
            {
                // Commit failures are traced and rolled back but, unlike the other overload, not
                // rethrown.
                System.Diagnostics.Trace.WriteLine(String.Format("Vyjimka pri Commitu : {0}",ex.Message));
                try
                {
                    trans.Rollback();
                }
                catch (Exception rbex)
                {
                    System.Diagnostics.Trace.WriteLine(String.Format("Vyjimka pri rollbacku : {0}",rbex.Message));
                }
            }
            finally
            {
                if (initState != System.Data.ConnectionState.Open) AB_ContactsTableAdapter.Connection.Close();
            }
            this.UpdateDataTable();

            return retu;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="aFilename"></param>
        /// <returns></returns>
        protected virtual bool ImportPBFromvCardFile(string aFilename)
        {
            // An empty file name returns false at once. Otherwise the whole file goes into one
            // ContactData, so each call adds at most one contact, and it is written to the phone
            // and the database straight away. Any exception, including those from the phone, makes
            // the result false.
            bool retu = false;

            if (aFilename != String.Empty)
            {
                try
                {
                    string s;
                    using(StreamReader sr = new StreamReader(aFilename,System.Text.Encoding.Default))
                    {
                        s = sr.ReadToEnd();
                    }
                    ContactData cData = new ContactData();
                    retu = cData.Import(s);
                    if (retu)
                    {
                        JTAddressBookItem vitem = new JTAddressBookItem(cData);
                        // Null fields are replaced before the contact is sent to the phone and
                        // stored.
                        vitem.ReplaceNull();
                        retu = this.AddContactWithUpdate(vitem);
                    }
                }
                catch (Exception ex)
                {
                    retu = false;
                }
            }
            return retu;
        }

        /// <summary>
        /// Metoda ukladajici uz pripraveny seznam kontaktu ulozeny v DataGridView metode 
        /// </summary>
        /// <param name="aFilename"></param>
        /// <returns></returns>
        protected virtual bool ExportPBInCSVFile(string aFilename, List<JTAddressBookItem> SelectedContacts)
        {
            // Overwrites the file with a header line of localized column titles and then one line
            // per contact, in list order. An empty list gives a file with only the header. Write
            // errors are not caught and go to the caller; otherwise the result is true.
            bool retu = true;
            using (StreamWriter srw = new StreamWriter(aFilename, false, System.Text.Encoding.Default))
            {
                string lineStr = string.Empty;
                int i = 0;
                eFormatedNameOrder formatOrder = this.ConfigData.NameOrder;
                CSV csv = new CSV();
                csv.FullName = cAddressBookUIBlock.TextEng.GetText("JT_AB0102");
                csv.FirstName = cAddressBookUIBlock.TextEng.GetText("JT_AB0103");
                csv.LastName = cAddressBookUIBlock.TextEng.GetText("JT_AB0104");
                csv.Company = cAddressBookUIBlock.TextEng.GetText("JT_AB0105");
                csv.PhoneHome = cAddressBookUIBlock.TextEng.GetText("JT_AB0106");
                csv.PhoneBusiness = cAddressBookUIBlock.TextEng.GetText("JT_AB0107");
                csv.PhoneMobile = cAddressBookUIBlock.TextEng.GetText("JT_AB0108");
                csv.Note = cAddressBookUIBlock.TextEng.GetText("JT_AB0109");
                csv.RingToneStr = cAddressBookUIBlock.TextEng.GetText("JT_AB0110");

                lineStr = csv.Export();
                srw.WriteLine(lineStr);
                
                CSV csv2;
                foreach (JTAddressBookItem row in SelectedContacts)
                {
                    csv2 = new CSV(row, this.ConfigData.NameOrder);
                    lineStr = csv2.Export();
                    srw.WriteLine(lineStr);
                    i++;
                }
            }
            return retu;
        }

        /// <summary>
        /// Metoda na export do souboru .vcf
        /// </summary>
        /// <param name="aFilename"></param>
        /// <returns></returns>
        [Obsolete("This method is for standalone Import/Export functions. For Import/Export wizard use ExportPBInvCardFileEx instead.")]
        protected virtual bool ExportPBInvCardFile(string PathName, List<JTAddressBookItem> SelectedContacts)
        {
            // Writes one .vcf file per contact into the folder PathName. The file name is the
            // card's de-escaped FN with invalid characters removed, plus a counter when the name
            // is already taken. If the resulting path still fails the checks, a save dialog asks
            // for a file for that contact.
            bool retu = true;
            string lineAStr = string.Empty;
            eFormatedNameOrder formatOrder = this.ConfigData.NameOrder;
            int i = 0;
            int selectedRows = SelectedContacts.Count;

            string initPathname = PathName;
            foreach (JTAddressBookItem row in SelectedContacts)
            {
                // PathName is reset on each pass so the name of the previous contact is not kept.
                PathName = initPathname;
                vCard vcStr = new CybeRa.UIBlocks.AddressBook.Formats.vCard(row);
                if (PathName[PathName.Length - 1] != '\\')
                {
                    PathName += '\\';
                }
                string vcFN = vcStr.DeEscapeChars(vcStr.FN);

                // The folder is cleaned of invalid path characters and the name of invalid file
                // name characters. A name "A/B" therefore becomes "AB", because '/' is not allowed
                // in file names.
                PathName = this.RemoveInvalidCharsFromName(PathName, Path.GetInvalidPathChars());
                PathName += this.RemoveInvalidCharsFromName(vcFN, Path.GetInvalidFileNameChars());
                string tmpPathname = PathName;

                bool result = false;
                int resultNumber = 0;
                // Finds the first free name. If "Name.vcf" exists, "Name(1).vcf" is tried next,
                // then "Name(2).vcf", until no file with that name exists.
                do
                {
                    tmpPathname += ".vcf";
                    result = File.Exists(tmpPathname);
                    if (result)
                    {
                        resultNumber++;
                        tmpPathname = PathName + "(" + resultNumber.ToString() + ")";
                    }
                } while (result);

                string invcharsfilename = new string(Path.GetInvalidFileNameChars());
                string fileName = string.Empty;
                string invcharsPath = new string(Path.GetInvalidPathChars());
                bool check = true;
                bool saveFileDialog = false;
                try
                {
                    fileName = Path.GetFileNameWithoutExtension(tmpPathname);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(String.Format("System.IO.Path.GetFileNameWithoutExtension wxception : {0}", ex.Message));
                    saveFileDialog = true;
                }
                // If invalid characters remain or the folder does not exist, the user is warned
                // and asked for a file instead.
                if (tmpPathname.ContainsAnyOf(invcharsPath) || fileName.ContainsAnyOf(invcharsfilename))
                {
                    saveFileDialog = true;
                }
                else
                {
                    saveFileDialog = (!Directory.Exists(Path.GetDirectoryName(tmpPathname)));
                }

                if (saveFileDialog)
                {
                    MessageBox.Show(windowOwner, cAddressBookUIBlock.TextEng.GetText("JT_AB9009"), cAddressBookUIBlock.TextEng.GetText("JT_AB9000"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    SaveFileDialog dlg = new SaveFileDialog();
                    dlg.InitialDirectory = initPathname;
                    try
                    {
                        dlg.Filter = cAddressBookUIBlock.TextEng.GetText("JT_AB9003");
                    }
                    catch (Exception fex)
                    {
                        dlg.Filter = "JT_AB9003|*.*"; //"vCard v3.0 (*.vcf)|*.vcf|Text Files (*.csv)|*.csv|All Files (*.*)|*.*";
                    }
                    dlg.AddExtension = true;

                    // A cancelled dialog skips only this contact; the loop goes on with the next
                    // one.
                    check = false;
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        tmpPathname = dlg.FileName;
                        check = true;
                    }
                }

                if (check == true)
                {
                    // The target is opened for overwrite; without the dialog it is a name the loop
                    // above found free.
                    using (StreamWriter srw = new StreamWriter(tmpPathname, false, System.Text.Encoding.Default))
                    {
                        lineAStr = vcStr.Export();
                        srw.WriteLine(lineAStr);
                    }
                }
            }
            return retu;
        }

        private string RemoveInvalidCharsFromName(string PathName, char[] anInvChars)
        {
            // Keeps each character that is not in anInvChars. With ':' invalid, "a:b" gives "ab";
            // an empty input gives an empty string.
            string retString = string.Empty;
            string s = new string(anInvChars);
            
            char iChar;
            string tmpString;
            foreach (char Achar in PathName)
            {
                iChar = Achar;
                tmpString = string.Empty;
                tmpString += iChar;
                if (!s.Contains(tmpString))
                {
                    retString += iChar;
                }
            }
            return retString;
        }


        /// <summary>
        /// Metoda na export do souboru .vcf
        /// </summary>
        /// <param name="aFilename"></param>
        /// <returns></returns>
        protected virtual MethodResult ExportPBInvCardFileEx(string PathName, List<JTAddressBookItem> SelectedContacts)
        {
            // Same steps as ExportPBInvCardFile, except that the folder and FN are not cleaned
            // first. A name with invalid characters therefore always goes through the save dialog.
            // The result is always a successful MethodResult.
            MethodResult retu = new MethodResult(true);
            string lineAStr = string.Empty;
            eFormatedNameOrder formatOrder = this.ConfigData.NameOrder;
            int i = 0;
            int selectedRows = SelectedContacts.Count;
            string initPathname = PathName;
            int numOfselectedRows = SelectedContacts.Count;
            foreach (JTAddressBookItem row in SelectedContacts)
            {
                PathName = initPathname;
                vCard vcStr = new CybeRa.UIBlocks.AddressBook.Formats.vCard(row);
                if (PathName[PathName.Length - 1] != '\\')
                {
                    PathName += '\\';
                }
                PathName += vcStr.DeEscapeChars(vcStr.FN);

                string tmpPathname = PathName;

                bool result = false;
                int resultNumber = 0;
                do
                {
                    tmpPathname += ".vcf";
                    result = File.Exists(tmpPathname);
                    if (result)
                    {
                        resultNumber++;
                        tmpPathname = PathName + "(" + resultNumber.ToString() + ")";
                    }
                } while (result);

                string invcharsfilename = new string(Path.GetInvalidFileNameChars());
                string fileName = string.Empty;
                string invcharsPath = new string(Path.GetInvalidPathChars());
                bool check = true;
                bool saveFileDialog = false;
                try
                {
                    fileName = Path.GetFileNameWithoutExtension(tmpPathname);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(String.Format("System.IO.Path.GetFileNameWithoutExtension wxception : {0}", ex.Message));
                    saveFileDialog = true;
                }
                if (tmpPathname.ContainsAnyOf(invcharsPath) || fileName.ContainsAnyOf(invcharsfilename))
                {
                    saveFileDialog = true;
                }
                else
                {
                    saveFileDialog = (!Directory.Exists(Path.GetDirectoryName(tmpPathname)));
                }

                if (saveFileDialog)
                {
                    MessageBox.Show(windowOwner, cAddressBookUIBlock.TextEng.GetText("JT_AB9009"), cAddressBookUIBlock.TextEng.GetText("JT_AB9000"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    SaveFileDialog dlg = new SaveFileDialog();
                    dlg.InitialDirectory = initPathname;
                    try
                    {
                        dlg.Filter = cAddressBookUIBlock.TextEng.GetText("JT_AB9003");
                    }
                    catch (Exception fex)
                    {
                        dlg.Filter = "JT_AB9003|*.*"; //"vCard v3.0 (*.vcf)|*.vcf|Text Files (*.csv)|*.csv|All Files (*.*)|*.*";
                    }
                    dlg.AddExtension = true;

                    check = false;
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        tmpPathname = dlg.FileName;
                        check = true;
                    }
                }

                if (check == true)
                {
                    using (StreamWriter srw = new StreamWriter(tmpPathname, false, System.Text.Encoding.Default))
                    {
                        lineAStr = vcStr.Export();
                        srw.WriteLine(lineAStr);
                        i++;
                    }
                }
            }
            return retu;
        }


        /// <summary>
        /// 
        /// </summary>
        /// <param name="row"></param>
        public virtual bool CheckPhoneNum(string source, string original)
        {
            // Two numbers match when their last seven characters are equal after
            // NormPhoneNumberWithoutSpace. For example "00420123456789" and "123456789" both end
            // in "3456789" and match; shorter strings are compared whole. Any exception makes the
            // result false.
            bool ret = false;
            try
            {
                source = NormPhoneNumberWithoutSpace(source);
                original = NormPhoneNumberWithoutSpace(original);
                string edTextShort = source.Substring((source.Length > 7) ?source.Length - 7 : 0);
                string originalRowShort = original.Substring((original.Length > 7) ? original.Length - 7 : 0);

                ret = (edTextShort == originalRowShort) ? true : false;
            }
            catch (Exception x)
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="aPhoneNumber"></param>
        /// <returns></returns>
        public virtual List<JTAddressBookItem> GetContactsForPhoneNum(string aPhoneNumber)
        {
            // Searches the working copy, not the database, for rows whose home, business or mobile
            // number matches by CheckPhoneNum. If an exception occurs, it is logged and the
            // matches found so far are returned.
            List<JTAddressBookItem> retList = new List<JTAddressBookItem>();
            try
            {
                DataRow[] rows = this.dsMainAddressBook.AB_Contacts.Select();

                dsContacts.AB_ContactsRow row;
                JTAddressBookItem item;
                foreach (DataRow contact in rows)
                {
                    row = (dsContacts.AB_ContactsRow)contact;
                    if ((CheckPhoneNum(row.HOME, aPhoneNumber) || CheckPhoneNum(row.BUSINESS, aPhoneNumber) || CheckPhoneNum(row.MOBILE, aPhoneNumber)))
                    {
                        item = new JTAddressBookItem(row);
                        retList.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                this.Loger.Write(string.Format("GetContactsForPhoneNum for number {0} throws exception {1}",Support.AssertNull(aPhoneNumber),ex.Message), Log.eLogLevel.exception);
            }
            return retList;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="aPhoneNumber"></param>
        /// <param name="aContact"></param>
        /// <returns></returns>
        public bool GetContactStructForPhoneNum(string aPhoneNumber, out ContactStruct aContact)
        {
            // Succeeds only with exactly one match. No match or several matches give false and an
            // empty ContactStruct.
            string tmpString = string.Empty;
            aContact = new ContactStruct();
            bool ret = false;
            
            List<JTAddressBookItem> resultList = this.GetContactsForPhoneNum(aPhoneNumber);
            if (resultList.Count == 1)
            {
                aContact = resultList[0].GetAsContactStruct();
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="aPhoneNumber"></param>
        /// <returns></returns>
        public string GetFullNameForPhoneNum(string aPhoneNumber)
        {
            // Returns an empty string unless exactly one contact matches; the name is composed
            // with the configured order.
            string ret = string.Empty;
            ContactStruct contact;
            bool result = this.GetContactStructForPhoneNum(aPhoneNumber, out contact);
            if (result == true)
            {
                ret = ContactData.ComposeFormatedName(contact.FirstName, contact.LastName, this.ConfigData.NameOrder);
            }
            return ret;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public virtual bool InitData()
        {
            // Creates every dataset and adapter on the stored connection string. It then
            // recomputes FULL_NAME for every stored row of the current device, writes the results
            // back in a transaction, and refills the working copy. A failure in that contacts
            // phase is rolled back and traced but does not make the result false; other exceptions
            // do.
            bool ret = true;
            try
            {
	            Trace.WriteLine(string.Format("Priprava Contactsk start : {0}",DateTime.Now.ToLongTimeString()));
	            this._dsContactList = new dsContacts();
	            this.aB_ContactsTableAdapter = new CybeRa.UIBlocks.AddressBook.dsContactsTableAdapters.AB_ContactsTableAdapter();
	            this.aB_ContactsTableAdapter.Connection.ConnectionString = this._ConnectionString;
	            System.Data.ConnectionState initState = this.aB_ContactsTableAdapter.Connection.State;
	            if (initState != System.Data.ConnectionState.Open) AB_ContactsTableAdapter.Connection.Open();
	            System.Data.SQLite.SQLiteTransaction trans = null;
	            try
	            {
	                trans = this.aB_ContactsTableAdapter.Connection.BeginTransaction();
                    // Fill uses _DeviceID, so DeviceID must be set before InitData or the working
                    // copy holds the rows of the wrong device.
                    this.aB_ContactsTableAdapter.Fill(this._dsContactList.AB_Contacts, this._DeviceID);
                    foreach (dsContacts.AB_ContactsRow contact in this._dsContactList.AB_Contacts.Rows)
                    {
                        // Full names follow the current NameOrder, so running InitData again after
                        // changing it rewrites the stored names.
                        contact.FULL_NAME = ContactData.ComposeFormatedName(contact.FIRST_NAME, contact.LAST_NAME, this.ConfigData.NameOrder);
                    }
	                this.aB_ContactsTableAdapter.Update(this._dsContactList.AB_Contacts);
	                this.aB_ContactsTableAdapter.Fill(this._dsContactList.AB_Contacts, this._DeviceID);
	                trans.Commit();
	            }
	            catch (Exception ex)
	            {
	                if (trans != null) trans.Rollback();
	                Trace.WriteLine(String.Format("InitData Exception {0}", ex.Message));
	            }
	            if (initState != System.Data.ConnectionState.Open) AB_ContactsTableAdapter.Connection.Close();
	
	            Trace.WriteLine(string.Format("Priprava Contacts stop : {0}",DateTime.Now.ToLongTimeString()));
	            
	
	            Trace.WriteLine(string.Format("Priprava Device start : {0}",DateTime.Now.ToLongTimeString()));
	            this._dsDevicesList = new dsDevices();
	            this.ab_DevicesTableAdapter  = new CybeRa.UIBlocks.AddressBook.dsDevicesTableAdapters.AB_DevicesTableAdapter();
	            this.ab_DevicesTableAdapter.Connection.ConnectionString = this._ConnectionString;
	            // Fill, Update, Fill: changed device rows are sent to the database, and the table
	            // is then read again.
	            ab_DevicesTableAdapter.Fill(this._dsDevicesList.AB_Devices);
	            ab_DevicesTableAdapter.Update(this._dsDevicesList.AB_Devices);
	            ab_DevicesTableAdapter.Fill(this._dsDevicesList.AB_Devices);
	            Trace.WriteLine(string.Format("Priprava Device stop : {0}",DateTime.Now.ToLongTimeString()));
	
	            // Backup Contacts
	            Trace.WriteLine(string.Format("Priprava ContactsBackup start : {0}", DateTime.Now.ToLongTimeString()));
	            this.aBB_ContactsTableAdapter = new CybeRa.UIBlocks.AddressBook.dsContactsBackupTableAdapters.AB_ContactsBackupTableAdapter();
	            this.aBB_ContactsTableAdapter.Connection.ConnectionString = this._ConnectionString;
	
	
	            // The backup and deleted-list adapters are left with open connections. BackupData
	            // closes and reopens its connection itself.
	            this.aBB_ContactsTableAdapter.Connection.Open();
	            
	            
	            Trace.WriteLine(string.Format("Priprava ContactsBackup stop : {0}", DateTime.Now.ToLongTimeString()));
	            // Deleted data
	            Trace.WriteLine(string.Format("Priprava DeleteList start : {0}",DateTime.Now.ToLongTimeString()));
	
	            this._dsDeletedList = new dsDeletedList();
	            this.ab_DeletedListTableAdapter = new CybeRa.UIBlocks.AddressBook.dsDeletedListTableAdapters.AB_DeletedListTableAdapter();
	            this.ab_DeletedListTableAdapter.Connection.ConnectionString = this._ConnectionString;
	            this.ab_DeletedListTableAdapter.Connection.Open();
	
	            Trace.WriteLine(string.Format("Priprava DeleteList stop : {0}", DateTime.Now.ToLongTimeString()));
            }
            catch (Exception ex)
            {
                Trace.WriteLine("InitData : " + ex.Message);
                ret = false;
            }
            return ret;
        }
    
        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public System.Data.SQLite.SQLiteConnection GetDbConnection()
        {
            // Valid only after InitData or the adapter setter, because the adapter is null before
            // then.
            return this.AB_ContactsTableAdapter.Connection;
        }

        public enum SearchTextField : int
        {
            /// <summary>
            /// Either is another name for All, so both search both name fields.
            /// </summary>
            All         = 0,
            Either      = All,
            LastName    = 1,
            FirstName   = 2
        }
        public virtual bool GetContactListForText(string aText, out List<CybeRa.UIBlocks.Interfaces.ContactStruct> arr, SearchTextField searchField, long PBMask)
        {
            // Collects the contacts of the working copy with PBID 0 whose last or first name
            // contains aText, ignoring case through upper-invariant forms. A last-name match is
            // added once without checking the first name. An empty aText matches every such row.
            // aText must not be null, because it is upper-cased before the try block. Returns true
            // only when at least one contact was found.
            bool ret = false;
            arr = null;
            string tmpstr = aText.ToUpperInvariant();
            try
            {
                arr = new List<ContactStruct>();
                System.Data.DataRow[] rows = this.dsMainAddressBook.AB_Contacts.Select();

                dsContacts.AB_ContactsRow row;
                foreach (DataRow contact in rows)
                {
                    row = (dsContacts.AB_ContactsRow)contact;
                    if (row.PBID == 0)
                    {
                        if ((searchField == SearchTextField.All) || (searchField == SearchTextField.LastName))
                        {
                            string rowTmp = row.LAST_NAME.ToUpperInvariant();
                            if (rowTmp.Contains(tmpstr))
                            {
                                JTAddressBookItem item = new JTAddressBookItem(row);
                                arr.Add(item.GetAsContactStruct());
                                continue;
                            }
                        }
                        if ((searchField == SearchTextField.All) || (searchField == SearchTextField.FirstName))
                        {
                            string rowTmp2 = row.FIRST_NAME.ToUpperInvariant();
                            if (rowTmp2.Contains(tmpstr))
                            {
                                JTAddressBookItem item = new JTAddressBookItem(row);
                                arr.Add(item.GetAsContactStruct());
                            }
                        }
                    }
                }
                ret = (arr.Count > 0) ? true : false;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Exception in GetContactListForText : " + ex.Message);
            }
            return ret;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="aLUID"></param>
        /// <returns></returns>
        public bool DeleteContact(string aLUID)
        {
            // Deletes the item on the phone only; the database row is left as it is.
            this.Loger.Write(String.Format("Mazani kontaktu ID={0}",aLUID), Log.eLogLevel.normal);
            return this.DevAddressBook.DeletePhoneBookItem(aLUID);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public virtual bool ImportPBFromDevice()
        {
            // Brings changes from the phone into the database. A delete log with more than 19
            // entries other than "0" replaces this device's rows with a full read. Otherwise the
            // first logged LUIDs are deleted, for example two for ["12","15"], and the log is
            // cleared. After that, each changed card marked Edited rewrites the stored rows with
            // its LUID or is added when none exists.
            bool ret = true;
            int i = 0;
            Trace.WriteLine("ImportPBFromDevice");

            try
            {
	            System.Collections.ArrayList varr = this._DevAddressBook.GetPhoneBookDeleteLog();
	            if (varr != null)
	            {
		            foreach (string luid in varr)
		            {
		                if (luid != "0")
		                    i++;
		            }
	            }
	            if (i > 19)
	            {
	                // Deletes every stored row of this device before the full read;
	                // ReadAddressBookFromDevice then adds all cards again.
	                this.AB_ContactsTableAdapter.DeleteAll(this._DeviceID);
	                this.ReadAddressBookFromDevice();
	                this._DevAddressBook.ClearPhoneBookDeleteLog();
	            }
	            else
	            {
	                if (i > 0)
	                {
	                    for (int x = 0; x < i; x++)
	                    {
	                        this.AB_ContactsTableAdapter.DeleteByLUID(varr[x].ToString(), this._DeviceID);
	                    }
	                    this._DevAddressBook.ClearPhoneBookDeleteLog();
	                }
	
	                // Only the cards the phone reports as changed are fetched, with names in the
	                // configured order.
	                cVCardArray  retarr = this._DevAddressBook.GetChangedPhoneBook(this.ConfigData.NameOrder);
	
	                if (retarr != null)
	                {
	                    foreach (cVCard addItem in retarr)
	                    {
	                        JTAddressBookItem newItem = new JTAddressBookItem(addItem);
	
	                        if (newItem.Edited)
	                        {
	                            try
	                            {
	                                dsContacts.AB_ContactsDataTable dt = aB_ContactsTableAdapter.GetDataByLUID(newItem.Phone_LUID, this._DeviceID);
	                                if (dt != null)
	                                {
	                                    if (dt.Rows.Count > 0)
	                                    {
	                                        foreach (dsContacts.AB_ContactsRow contactRow in dt.Rows)
	                                        {
	                                            contactRow.FIRST_NAME = newItem.FirstName;
	                                            contactRow.LAST_NAME = newItem.LastName;
	                                            // COMPANY is copied here, unlike in
	                                            // UpdateContactsFromDevice.
	                                            contactRow.COMPANY = newItem.Company;
	                                            contactRow.HOME = newItem.PhoneHome;
	                                            contactRow.BUSINESS = newItem.PhoneBusiness;
	                                            contactRow.MOBILE = newItem.PhoneMobile;
	                                            contactRow.RINGTONE = newItem.RingTone;
	                                            contactRow.EDITED = "T";
	                                            aB_ContactsTableAdapter.Update(contactRow);
	                                        }
	                                    }
	                                    else
	                                    {
	                                        JTAddressBookItem vinewItem = new JTAddressBookItem(addItem);
	                                        vinewItem.Edited = true;
	                                        // A card marked Edited that has no stored row yet is
	                                        // written to the database at once.
	                                        this.AddAddressBookContact(vinewItem);
	                                    }
	                                }
	                            }
	                            catch (Exception ex)
	                            {
	                                Trace.WriteLine("ImportPBFromDevice: " + ex.Message);
	                                throw;
	                            }
	                        }
	                    }
	                }
	            }
            }
            catch (ComLibraryException comex)
            {
                ret = false;
                throw comex;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("ImportPBFromDevice exception : " + ex.Message);
                ret = false;
            }
            finally
            {
                // Refilling and accepting runs on success and failure alike, so the working copy
                // ends up with the database's content and no pending changes.
                this.AB_ContactsTableAdapter.Fill(this._dsContactList.AB_Contacts, this._DeviceID);
                this._dsContactList.AB_Contacts.AcceptChanges();
            }
            return ret;
        }

        /// <summary>
        /// Updatedavat dataset
        /// </summary>
        public virtual int UpdateDataTable()
        {
            // Refills the working copy and recomputes FULL_NAME with the configured order. The
            // recomputed names stay in memory as pending changes; nothing is written. Returns the
            // row count that Fill reports.
            int i = this.AB_ContactsTableAdapter.Fill(this._dsContactList.AB_Contacts, this._DeviceID);
            foreach (dsContacts.AB_ContactsRow contact in this._dsContactList.AB_Contacts.Rows)
            {
                contact.FULL_NAME = ContactData.ComposeFormatedName(contact.FIRST_NAME, contact.LAST_NAME, this.ConfigData.NameOrder);
            }
            return i;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="aContact"></param>
        /// <returns></returns>
        public bool UpdateContactInDevice(JTAddressBookItem aContact)
        {
            // Builds the card with the configured name order and sends it to the phone; the
            // database is not changed.
            return this.UpdateContactInDevice(aContact.GetvCard(this._ConfigData.NameOrder), this._DeviceID);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="contactStruct"></param>
        /// <returns></returns>
        public bool UpdateContactInDevice(cVCard vCard, string aDeviceID)
        {
            return this._DevAddressBook.ChangePhoneBookItem(vCard);
        }
    
        public bool CheckFirstConnection()
        {
            return this.CheckFirstConnection(this._DeviceID);
        }
        public bool CheckFirstConnection(string aDeviceID)
        {
            // A device counts as new unless GetDeviceID returns a number greater than 0. Any
            // exception, including one from calling ToString on a null result, also counts as a
            // first connection.
            bool retu = true;
            try
            {
                
                int i = int.Parse(this.AB_DevicesTableAdapter.GetDeviceID(aDeviceID).ToString());
                retu = (i > 0) ? false : true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("CheckFirstConnection ; " + ex.Message);
                retu = true;
            }
            Trace.WriteLine(string.Format("CheckFirstConnection {0} returns {1}",aDeviceID,retu.ToString()));
            return retu;
        }

        public bool GetDeviceSyncStatus()
        {
            // True only when the first stored row of the device has SYNC "T". No row or an
            // exception gives false.
            bool ret = false;
            try
            {
	            dsDevices.AB_DevicesDataTable devices = AB_DevicesTableAdapter.GetDataByDeviceID(this._DeviceID);
	            if (devices.Rows.Count > 0)
	            {
	                dsDevices.AB_DevicesRow row = (dsDevices.AB_DevicesRow)devices.Rows[0];
	                ret = (row.SYNC == "T") ? true : false;
	            }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("GetDeviceSyncStatus : " + ex.Message);
            }
            return ret;
        }
    
        public void SetDeviceSyncStatus(bool aStatus)
        {
            // Stores "T" for true and "F" for false.
            this.AB_DevicesTableAdapter.UpdateDevice(((aStatus == true) ? "T" : "F"), this._DeviceID);
        }

        public bool InsertDeviceToDB(string aDeviceID)
        {
            // Inserts the device with "T" as its second value. True only when exactly one row was
            // inserted; exceptions are traced and give false.
            bool ret = false;
            int resultCount = 0;
            try
            {
                resultCount = this.ab_DevicesTableAdapter.Insert(aDeviceID,"T");
                if (resultCount == 1)
                {
                    ret = true;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("InsertDeviceToDB ; " + ex.Message);
            }
            return ret;
        }
        public bool BackupData(string aDeviceID)
        {
            // Replaces this device's backup with its current stored contacts. The backup
            // connection is closed if open and then reopened.
            bool ret = true;
            System.Data.ConnectionState initState = aBB_ContactsTableAdapter.Connection.State;
            if (initState == ConnectionState.Open)            
                aBB_ContactsTableAdapter.Connection.Close();

            try
            {
                aBB_ContactsTableAdapter.Connection.Open();
                System.Data.SQLite.SQLiteTransaction trans = aBB_ContactsTableAdapter.Connection.BeginTransaction();
                Trace.WriteLine("ExportPBFromDB");
                try
                {
                    // The delete is committed on its own before the copy starts. If the copy then
                    // fails and is rolled back, the device is left with no backup rows.
                    aBB_ContactsTableAdapter.DeleteAll(aDeviceID);
                    trans.Commit();
                    trans = aBB_ContactsTableAdapter.Connection.BeginTransaction();

                    // Rows are read from the database, not from the working copy, so edits not yet
                    // pushed with Update are not in the backup.
                    dsContacts.AB_ContactsDataTable table = this.AB_ContactsTableAdapter.GetData(aDeviceID);

                    foreach (dsContacts.AB_ContactsRow contact in table)
                    {
                        this.aBB_ContactsTableAdapter.InsertContact(aDeviceID, Support.AssertNull(contact.FIRST_NAME), Support.AssertNull(contact.LAST_NAME), Support.AssertNull(contact.COMPANY), Support.AssertNull(contact.HOME), Support.AssertNull(contact.BUSINESS), Support.AssertNull(contact.MOBILE),
                            Support.AssertNull(contact.NOTE), contact.RINGTONE, Support.AssertNull(contact.LUID), Support.AssertNull(contact.EDITED), Support.AssertNull(contact.EXT_LUID), Support.AssertNull(contact.HASH), Support.AssertNull(contact.FULL_NAME), Support.AssertNull(contact.GUID), contact.TIMESTAMPS,
                            contact.PBID, contact.PB_EDITABLE);
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine("BackupData : " + ex.Message);
                    ret = false;
                }
                finally
                {
                    if (ret == true)
                    {
                        trans.Commit();
                    }
                    else
                    {
                        trans.Rollback();
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(String.Format("BackupData exception : {0}",ex.Message.ToString()));
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// 
        /// </summary>
        private void DeleteSyncFiles()
        {
            // Deletes up to five files for this device in a fixed subfolder of the local
            // application data folder: ListA and ListB, each with .Metadata and .Replicaid, plus a
            // .gom file. Each deletion runs only if the file exists, and errors are traced, not
            // thrown.
            string testFilename = "ListA_" + this._DeviceID + ".Metadata";

            string filePath = Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), @"SolriTor\CybeRa");
            filePath = Path.Combine(filePath, testFilename);
            bool exist = File.Exists(filePath);

            if (exist)
            {
                try
                {
                    File.Delete(filePath);
                    Trace.WriteLine(String.Format("Souboru {0} smazan.", filePath));
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(String.Format("Vyjimka v mazani souboru {0} : {1}", filePath, ex.Message));
                }
            }

            string testFilename2 = "ListA_" + this._DeviceID + ".Replicaid";

            string filePath2 = Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), @"SolriTor\CybeRa");
            filePath2 = Path.Combine(filePath2, testFilename2);
            bool exist2 = File.Exists(filePath2);

            if (exist2)
            {
                try
                {
                    File.Delete(filePath2);
                    Trace.WriteLine(String.Format("Souboru {0} smazan.", filePath2));
                }
                catch (Exception ex2)
                {
                    Trace.WriteLine(String.Format("Vyjimka v mazani souboru {0} : {1}", filePath2, ex2.Message));
                }
            }

            string testFilename3 = "ListB_" + this._DeviceID + ".Metadata";

            string filePath3 = Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), @"SolriTor\CybeRa");
            filePath3 = Path.Combine(filePath3, testFilename3);
            bool exist3 = File.Exists(filePath3);

            if (exist3)
            {
                try
                {
                    File.Delete(filePath3);
                    Trace.WriteLine(String.Format("Souboru {0} smazan.", filePath3));
                }
                catch (Exception ex3)
                {
                    Trace.WriteLine(String.Format("Vyjimka v mazani souboru {0} : {1}", filePath3, ex3.Message));
                }
            }

            string testFilename4 = "ListB_" + this._DeviceID + ".Replicaid";

            string filePath4 = Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), @"SolriTor\CybeRa");
            filePath4 = Path.Combine(filePath4, testFilename4);
            bool exist4 = File.Exists(filePath4);

            if (exist4)
            {
                try
                {
                    File.Delete(filePath4);
                    Trace.WriteLine(String.Format("Souboru {0} smazan.", filePath4));
                }
                catch (Exception ex4)
                {
                    Trace.WriteLine(String.Format("Vyjimka v mazani souboru {0} : {1}", filePath4, ex4.Message));
                }
            }

            // The .gom file name starts with the default value of the mail clients registry key
            // followed by DeviceID. When the key has no default value, the literal fallback text
            // is used as that prefix.
            string mailPath = Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Clients\Mail", "", "Default value").ToString();
            string fileName = mailPath + this.DeviceID;

            string testFilename5 = Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), @"SolriTor\CybeRa");
            string testFilename5b = fileName + ".gom";
            
            testFilename5 = Path.Combine(testFilename5, testFilename5b);
            Trace.WriteLine(String.Format("gom filename to delete : {0}", testFilename5));
            bool exist5 = File.Exists(testFilename5);

            if (exist5)
            {
                try
                {
                    File.Delete(testFilename5);
                    Trace.WriteLine(String.Format("Souboru {0} smazan.", testFilename5));
                }
                catch (Exception ex5)
                {
                    Trace.WriteLine(String.Format("Vyjimka v mazani souboru {0} : {1}", testFilename5b, ex5.Message));
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="aList"></param>
        /// <param name="aTableName"></param>
        /// <returns></returns>
        protected bool FindTableName(List<string> aList, string aTableName)
        {
            // Exact, case-sensitive comparison, so "ab_contacts" does not match "AB_Contacts".
            bool ret = false;
            foreach (string tableName in aList)
            {
                if (tableName == aTableName)
                {
                    ret = true;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        protected bool ClearAddressBookInPhone()
        {
            // Deletes the whole phone book on the phone; the database is not changed.
            return this._DevAddressBook.DeleteWholePhoneBook();
        }

        public bool ImportPBFromArray(System.Collections.Generic.List<ContactStructEx> aContacts)
        {
            // Clears the phone and fills it with aContacts, adding each contact to the working
            // copy too, and stops at the first AddContact that returns false. Rows already stored
            // for the device are not deleted by this method. If the phone refuses the clear,
            // nothing is added and the result is false.
            bool bret = false;
            System.Data.SQLite.SQLiteTransaction trans = null;
            System.Data.ConnectionState initState = this.AB_ContactsTableAdapter.Connection.State;
            if (initState != System.Data.ConnectionState.Open) AB_ContactsTableAdapter.Connection.Open();
            
            // The transaction starts before the phone is cleared. A refused clear rolls it back.
            trans = this.AB_ContactsTableAdapter.Connection.BeginTransaction();
            
            if (ClearAddressBookInPhone() == true)
            {
                try
                {
                    bret = true;
                    foreach (ContactStructEx vcs in aContacts)
                    {
                        JTAddressBookItem vitem = new JTAddressBookItem(vcs);
                        // Contacts added before a failure stay on the phone and are still
                        // committed below.
                        if (AddContact(vitem, this.DeviceID) == false)
                        {
                            bret = false;
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    bret = false;
                    MessageBox.Show(windowOwner, ex.Message, cAddressBookUIBlock.TextEng.GetText("JT_ABS9000"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

                try
                {
                    AB_ContactsTableAdapter.Update(this._dsContactList.AB_Contacts);
                    trans.Commit();
                    // Runs after the commit and outside the transaction, so the flag change is not
                    // part of the rollback.
                    this.AB_ContactsTableAdapter.SetEditedFlagOn("F",this.DeviceID);
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.WriteLine(String.Format("Vyjimka pri Commitu : {0}",ex.Message));
                    try
                    {
                        trans.Rollback();
                    }
                    catch (Exception rbex)
                    {
                        System.Diagnostics.Trace.WriteLine(String.Format("Vyjimka pri rollbacku : {0}",rbex.Message));
                    }
                }
                finally
                {
                    if (initState != System.Data.ConnectionState.Open) AB_ContactsTableAdapter.Connection.Close();
                }
            }
            else
            {
                trans.Rollback();
                if (initState != System.Data.ConnectionState.Open) AB_ContactsTableAdapter.Connection.Close();
            }
            // The working copy is refilled in every path, including a refused clear.
            this.UpdateDataTable();
            return bret;
        }

        public bool UpdateContactsFromDevice()
        {
            // Same steps as ImportPBFromDevice, with two differences. Before each deletion the
            // row's FULL_NAME and EXT_LUID are read, and a deleted row with an EXT_LUID is
            // recorded in the deleted list. Rewritten rows also get a rebuilt FULL_NAME and a
            // normalised EXT_LUID, but not COMPANY.
            bool ret = true;
            int i = 0;
            
            Trace.WriteLine("ImportPBFromDevice");

            try
            {
                System.Collections.ArrayList varr = this._DevAddressBook.GetPhoneBookDeleteLog();
                if (varr != null)
                {
                    foreach (string luid in varr)
                    {
                        if (luid != "0")
                            i++;
                    }
                }
                if (i > 19)
                {
                    this.AB_ContactsTableAdapter.DeleteAll(this._DeviceID);
                    this.ReadAddressBookFromDevice();
                    this._DevAddressBook.ClearPhoneBookDeleteLog();
                }
                else
                {
                    if (i > 0)
                    {
                        Trace.WriteLine(string.Format("+*+ delcount = {0}", i.ToString()));
                        for (int x = 0; x < i; x++)
                        {
                            string filteredVal = string.Empty;
                            string extLuid = string.Empty;
                            // Only the first row found for the LUID is read for the name and
                            // external LUID.
                            dsContacts.AB_ContactsDataTable films = this.AB_ContactsTableAdapter.GetDataByLUID(varr[x].ToString(), _DeviceID);
                            if (films.Rows.Count > 0)
                            {
                                filteredVal = ((dsContacts.AB_ContactsRow)films.Rows[0]).FULL_NAME;
                                extLuid = ((dsContacts.AB_ContactsRow)films.Rows[0]).EXT_LUID;
                            }
                            int tmpint = this.AB_ContactsTableAdapter.DeleteByLUID(varr[x].ToString(), this._DeviceID);
                            // Recorded only when the delete removed at least one row and the
                            // external LUID is not empty.
                            if (tmpint > 0 && extLuid != String.Empty)
                                this.ab_DeletedListTableAdapter.InsertWithoutABID(this.DeviceID, extLuid,filteredVal);
                        }
                        this._DevAddressBook.ClearPhoneBookDeleteLog();
                    }

                    cVCardArray varr1 = this._DevAddressBook.GetChangedPhoneBook(this.ConfigData.NameOrder);

                    if (varr1 != null)
                    {
                        foreach (cVCard addItem in varr1)
                        {
                            JTAddressBookItem newItem = new JTAddressBookItem(addItem);

                            if (newItem.Edited)
                            {
                                try
                                {
                                    System.Data.DataTable dt = this.AB_ContactsTableAdapter.GetDataByLUID(newItem.Phone_LUID, this._DeviceID);
                                    if (dt != null)
                                    {
                                        if (dt.Rows.Count > 0)
                                        {
                                            foreach (dsContacts.AB_ContactsRow contactRow in dt.Rows)
                                            {
                                                contactRow.FIRST_NAME = newItem.FirstName;
                                                contactRow.LAST_NAME = newItem.LastName;
                                                contactRow.HOME = newItem.PhoneHome;
                                                contactRow.BUSINESS = newItem.PhoneBusiness;
                                                contactRow.MOBILE = newItem.PhoneMobile;
                                                contactRow.RINGTONE = newItem.RingTone;
                                                contactRow.EDITED = "T";
                                                newItem.ComposeFullName(this.ConfigData.NameOrder);
                                                contactRow.FULL_NAME = newItem.FullName;
                                                // An empty EXT_LUID is stored as null, as in
                                                // ReadAddressBookFromDevice.
                                                contactRow.EXT_LUID = contactRow.EXT_LUID == String.Empty ? null : contactRow.EXT_LUID;
                                                this.aB_ContactsTableAdapter.Update(contactRow);
                                            }
                                        }
                                        else
                                        {
                                            JTAddressBookItem vinewItem = new JTAddressBookItem(addItem);
                                            vinewItem.Edited = true;
                                            this.AddAddressBookContact(vinewItem);
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Trace.WriteLine("ImportPBFromDevice: " + ex.Message);
                                    throw;
                                }
                            }
                        }
                    }
                    else
                    {
                        Trace.WriteLine("+*+  varr je null");
                    }
                }
            }
            catch (ComLibraryException comex)
            {
                ret = false;
                throw comex;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("ImportPBFromDevice exception : " + ex.Message);
                ret = false;
            }
            finally
            {
                // A failing refill is traced and swallowed, so it cannot replace an exception
                // already leaving the method.
                try
                {
                    this.AB_ContactsTableAdapter.Fill(this._dsContactList.AB_Contacts, this._DeviceID);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine("ImportPBFromDevice exception1 : " + ex.Message);
                }
                this._dsContactList.AB_Contacts.AcceptChanges();
            }
            return ret;
        }
    
        public virtual bool IsSynchronizationAllowed()
        {
            // Always true here; subclasses can override it to block synchronization.
            return true;
        }
    }
}
