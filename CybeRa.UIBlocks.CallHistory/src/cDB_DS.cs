/*
 * Keeps a phone's call history in a SQLite table and mirrors it in a typed DataSet: it reads the
 * device's incoming, outgoing and missed call lists, merges them into the stored history, and
 * builds a grid table sorted newest first. StartFillData must run first, because it creates the
 * DataSet, opens the database, creates or migrates the tables inside one transaction, and builds
 * the adapter that later loads and saves rows. It then starts SyncAndFillGrid on a background
 * thread. Under a lock, that method merges the device lists into CallHistoryDB, writes the
 * changes, reloads from the database, fills CallHistoryGrid, sets DataOK and raises
 * EventKonecAktualizace. Whether the device supports deleting calls decides between replacing the
 * device's stored history and adding only calls not yet stored.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;

using System.Data.SQLite;

using CybeRa.UIBlocks.TextManager;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Communication.OBEX;
using SOLRITOR.Communication;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.Log;

namespace CybeRa.UIBlocks.CallHistory
{
    /// <summary>
    /// DataSet - DataBase, Synchronializace, Import, Export
    /// </summary>
    public class cDB_DS 
    {
        /// <summary>
        /// InsertToCallHistoryVersion records this value, but ExistVersion checks for the same text
        /// as a literal, so both places must be changed together.
        /// </summary>
        private const string VersionDB = "1.2.0";

        #region Dataset, DataBase

        /// <summary>
        /// Dataset 
        /// </summary>
        private DS dSet;

        /// <summary>
        /// Id of the device
        /// </summary>
        private string idDevice;

        #endregion

        #region Connections, Adapters

        /// <summary>
        /// Connection string
        /// </summary>
        private string connectionString;

        /// <summary>
        /// SOLRITOR.Communication.Interfaces.iCallStore
        /// </summary>
        private iCallStore callStore;

        /// <summary>
        /// When this is not null and CallStoreSyncSupported is true, DeleteRows also removes each
        /// deleted call from the device by its callID.
        /// </summary>
        private iCallStoreAdvanced callStoreAdv;

        /// <summary>
        /// Current device
        /// </summary>
        private iDevice device;

        /// <summary>
        /// CybeRa TextManager
        /// </summary>
        private iTextManager textManager;

        /// <summary>
        /// Read only by NameFromAddressBook, which looks up names for rows whose Name is empty.
        /// </summary>
        private iAddressBookInterface adressBook;

        /// <summary>
        /// Log interface
        /// </summary>
        private iLogInterface loger;

        /// <summary>
        /// Adapter 
        /// </summary>
        private SQLiteDataAdapter adpCallHistory;

        /// <summary>
        /// SQL database connection
        /// </summary>
        private SQLiteConnection connection;

        #endregion

        #region Metody delegatu a vlakna
       
        /// <summary>
        /// Zkontroluje jestli se Id (serial number) zarizeni nezmenilo
        /// </summary>
        /// <returns>true kdyz se id (Serial Number) neliši</returns>
        public bool ConnIdMatch()
        {
            // Any line state other than ONLINE counts as a mismatch, so SyncDevWithDB skips
            // syncing while the device is not online.
            if (device.LineState == eLineState.ONLINE)
            {
                // idDevice is captured once in the constructor, so a device object that now
                // reports a different Id fails this check.
                if (this.idDevice == device.Id.ToString()) //pokud se neliší serial
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Nastavi dalsi bloky, pouziva se v externim zarizeni
        /// kdyz se nastavuje GUI tak je vsechno uz nastaveno
        /// vsechny bloky jsou schovany
        /// </summary>
        /// <param name="_device">Testovane zarizeni</param>
        /// <param name="_callStore">Sync Interface</param>
        public void SetExternBlocks(iDevice _device, iCallStore _callStore, iCallStoreAdvanced _callStoreAdv)
        {
            // The stored idDevice is not refreshed here, so ConnIdMatch still compares the new
            // device against the Id taken in the constructor.
            this.callStore = _callStore;
            this.device = _device;
            this.callStoreAdv = _callStoreAdv;
        }

        #endregion

        /// <summary>
        /// Priznak Zdali probehlo vsechno v poradku
        /// </summary>
        private bool dataOK;     // priznak Zdali probehlo vsechno v poradku

        /// <summary>
        /// Set to true only in the migration branch of DBTables; afterwards it changes only through
        /// the DbUpdated setter.
        /// </summary>
        private bool dbUpdated = false;

        /// <summary>
        /// Event ktery se vyvola po aktualizaci dat
        /// </summary>
        public event EventHandler EventKonecAktualizace;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="_connectionString">Connection string</param>
        /// <param name="_device">CybeRa Device</param>
        /// <param name="_callStore">Synchronisation Interface</param>
        /// <param name="_textManager">CybeRa TextManager</param>
        /// <param name="_addressBook"> addressbook</param>
        /// <param name="_loger"> Loger</param>
        /// <param name="_callStoreAdv">Advanced synchronisation Interface</param>
       
        public cDB_DS(string _connectionString, iDevice _device, iCallStore _callStore, iTextManager _textManager, iAddressBookInterface _addressBook, iLogInterface _loger, iCallStoreAdvanced _callStoreAdv)
        {
            this.callStore = _callStore;
            this.device = _device;
            this.textManager = _textManager;
            this.adressBook = _addressBook;
            this.connectionString = _connectionString;
            // Kept as a string and bound to @idDevice in CreateAdapterCallHistory, so the
            // permanent adapter loads and saves only this device's rows. _device must not be null
            // here.
            this.idDevice = device.Id.ToString();
            this.loger = _loger;
            this.callStoreAdv = _callStoreAdv;
            // The constructor does no database work; dSet and the adapter stay null until
            // StartFillData runs.
            this.dbUpdated = false;
        }

        /// <summary>
        /// Datavybuffer
        /// </summary>
        public DataTable DT_DB
        {
            // dSet is null until StartFillData has run, so reading this or the other table
            // properties earlier throws NullReferenceException.
            get { return dSet.CallHistoryDB; }
        }

        /// <summary>
        /// Priznak Zda probehlo vsechno v poradku
        /// </summary>
        public bool DataOK
        {
            // False while an update is running; SyncAndFillGrid sets it to true when it finishes.
            get { return dataOK; }
            set { dataOK = value; }
        }

        /// <summary>
        /// Datagrid
        /// </summary>
        public DataTable DT_Grid
        {
            get { return dSet.CallHistoryGrid; }
        }

        /// <summary>
        /// Docasna tabulka
        /// </summary>
        public DataTable DT_Temp
        {
            get { return dSet.TempTab1; }
        }

        /// <summary>
        /// Synchronizacni Interface
        /// </summary>
        public iCallStore CallStore
        {
            // Replaces only the plain call store; the device and the advanced store keep their
            // current values.
            set { callStore = value; }
        }

        /// <summary>
        /// SyncAndFillGrid holds this lock around syncing and filling the grid, so overlapping runs
        /// started by ActualizeData or ActualizeDataEx happen one after another.
        /// </summary>
        private object dataSetLock = new object();
        /// <summary>
        /// Overwritten by every ActualizeData call, so ThreadAct returns only the most recently
        /// started thread.
        /// </summary>
        private Thread threadAct;

        /// <summary>
        /// Thread aktualizace dat
        /// </summary>
        public System.Threading.Thread ThreadAct
        {
            get { return this.threadAct; }
        }

        /// <summary>
        /// Spusteni naplneni dat do data setu v novem vlakne
        /// </summary>
        public void StartFillData()
        {
            // The order matters. FillDSFromDB uses the adapter that SetDBTables builds, and the
            // sync thread works on the rows that FillDSFromDB loads.
            this.dataOK = false;
            // A new DS discards any rows and pending changes from an earlier run.
            this.dSet = new DS();

            this.SetDBTables();
            this.FillDSFromDB();
            // Returns as soon as the thread has started; callers learn that the work is done from
            // EventKonecAktualizace or DataOK.
            this.ActualizeData();
        }

        /// <summary>
        /// Spusteni aktualizace dat v novem vlakne
        /// </summary>
        public void ActualizeData()
        {
            // Cleared before the thread starts, so anyone polling DataOK sees false until
            // SyncAndFillGrid completes.
            this.dataOK = false;
         
            ThreadStart starter = new ThreadStart(this.SyncAndFillGrid);
            this.threadAct = new Thread(starter);
            // it does not keep the program running once its windows are gone (under Mono its Invoke on a closed page waits forever)
            this.threadAct.IsBackground = true;
            this.threadAct.Start();

        }

        /// <summary>
        /// Aktualizace dat v aktualnim vlakne
        /// </summary>
        public void ActualizeDataEx()
        {
            this.dataOK = false;
            // Runs on the caller's thread, still takes dataSetLock, and raises
            // EventKonecAktualizace on this thread before returning.
            this.SyncAndFillGrid();
        }

        /// <summary>
        /// DB updated. vynuluje se na konci aktualizace DialList
        /// </summary>
        public bool DbUpdated
        {
            get { return this.dbUpdated; }
            set { this.dbUpdated = value; }
        }

        /// <summary>
        /// Naplneni Data setu ze zalozniho (upraveneho ) zdroje dat
        /// Kdyz nejsou v databazi data 
        /// </summary>
        public void FillDSFromDB()
        {
            try
            {
                // Cleared first, so the table ends up holding exactly the rows the adapter's query
                // returns.
                this.dSet.CallHistoryDB.Clear();

                // After DBTables, adpCallHistory comes from CreateAdapterCallHistory, so only rows
                // whose idDevice matches this device are loaded, ordered by callID.
                this.adpCallHistory.Fill(this.dSet.CallHistoryDB);
            }
            catch (Exception exp)
            {
                this.dSet.CallHistoryDB.RejectChanges();
               // The error is shown and then rethrown, so StartFillData stops and
               // UpdateCallHistory's finally block passes the exception on.
               MessageBox.Show("1 : " + this.textManager.TextEngine.GetText("JT_CH_Error003") + exp.Message);
               throw exp;
            }

        }

        /// <summary>
        /// Used during migration in DBTables, while the temporary adapter is active. It loads every
        /// device's rows from the old CallHistory table into the DS table whose columns match
        /// CurrentVersion.
        /// </summary>
        public void FillDSFromPrevDB(string CurrentVersion)
        {
            try
            {
                // Only the current-schema table is cleared; the version-specific table filled
                // below keeps any earlier contents.
                this.dSet.CallHistoryDB.Clear();

                // CurrentVersion is the newest entry in CallHistoryVersion. "1.1.0" loads into the
                // 1.1.0 table, and any other value falls back to the 1.0.1 layout.
                switch (CurrentVersion)
                {
                    case "1.1.0":
                        this.adpCallHistory.Fill(this.dSet.CallHistoryDB1_1_0);
                        break;

                    default:
                        this.adpCallHistory.Fill(this.dSet.CallHistoryDB1_0_1);
                        break;
                }
            }
            catch (Exception exp)
            {
               this.dSet.CallHistoryDB.RejectChanges();
               MessageBox.Show("1 : " + this.textManager.TextEngine.GetText("JT_CH_Error003") + exp.Message);
               throw exp;
            }

        }

        /// <summary>
        /// Smazani radku z tabulky CallHistory
        /// </summary>
        public void DeleteRows(string[] _sInd)
        {
            try
            {
                // An empty array returns before anything is touched. A null array throws
                // NullReferenceException, which the general catch shows and swallows.
                if (_sInd.Length == 0)
                {
                    return;
                }
                for (int i = 0; i < _sInd.Length; i++)
                {
                    // Each string is looked up through the primary key of CallHistoryDB, and keys
                    // with no matching row are skipped. Matching rows are only marked Deleted
                    // here; the database changes at a later adapter Update.
                    DS.CallHistoryDBRow callRow = (DS.CallHistoryDBRow)this.dSet.CallHistoryDB.Rows.Find(_sInd[i]);
                    if(callRow != null)
                    {
                        // Read before Delete, because a row's current values cannot be read once
                        // it is marked Deleted.
                        uint callId = callRow.callID;
                        callRow.Delete();
                    
                        // DELETE ON DEVICE AS WELL
                        if (this.callStoreAdv != null && this.callStoreAdv.CallStoreSyncSupported)
                        {
                            // Calls are deleted on the device one at a time inside the loop, so
                            // device deletions made before a failure stay done.
                            this.callStoreAdv.DeleteCall(callId);
                        }
                    }
                }
            }
            catch (ComLibraryException exp)
            {
                // A ComLibraryException undoes every pending change in CallHistoryDB, including
                // rows marked earlier in this call, and is rethrown. Other exceptions undo the
                // changes and are only shown to the user.
                this.dSet.CallHistoryDB.RejectChanges();
                MessageBox.Show(this.textManager.TextEngine.GetText("JT_CH_Error004"));
                throw exp;
            }
            catch (Exception exp)
            {
                this.dSet.CallHistoryDB.RejectChanges();
                MessageBox.Show(this.textManager.TextEngine.GetText("JT_CH_Error004") + exp.Message);
            }
        }

        /// <summary>
        /// Builds one line per grid row, in the grid's current order, as
        /// date;name;number;duration;tag. For example, name A, number 123 and duration 00:01:05
        /// give "&lt;date&gt;;A;123;00:01:05;&lt;tag&gt;". Values are joined as they are, without
        /// quoting.
        /// </summary>
        public ArrayList ListToFile()
        {
            // The row count sets only the list's capacity; the list starts empty.
            ArrayList retVal = new ArrayList(this.DT_Grid.Rows.Count);
            string rowValString = "";
            foreach (DataRow row in this.dSet.CallHistoryGrid)
            {
                rowValString = row["lastCallDate"].ToString() + ";" + row["name"].ToString() + ";" + row["number"].ToString() + ";"
                               + row["tDuration"].ToString() + ";" + row["tag"].ToString();

                retVal.Add(rowValString);
            }

            return retVal;
        }

        #region SQLite DataBase

        /// <summary>
        /// Otevreni a vytvoreni tabulek
        /// </summary>
        private void DBTables()
        {
            // Checking, creating and migrating all run in one transaction. A failure before Commit
            // leaves the version table and the CallHistory rows as they were.
            try
            {
                // Opened here and closed in the finally block. Later work, such as PrepareTable
                // and adapter Fill and Update, opens and closes the connection itself.
                this.connection.Open();
                SQLiteTransaction transaction = this.connection.BeginTransaction();

                try
                {
                    // With no version table, both tables are created fresh and the current version
                    // is recorded. CreateCallHistory drops any existing CallHistory table, and its
                    // rows, first.
                    if (!this.ExistCallHistoryVersion())
                    {
                        this.CreateCallHistoryVersion();
                        this.InsertToCallHistoryVersion();

                        this.CreateCallHistory();
                    }
                    else
                    {
                        // The version table exists but has no '1.2.0' row, so the stored history
                        // is copied into a recreated table with the new columns.
                        if (!this.ExistVersion())
                        {

                            this.DbUpdated = true;

                            #region Prenos dat do databaze s aktualni verzi

                            // Read before InsertToCallHistoryVersion, because the query takes the
                            // row with the newest updatedDate and would otherwise return the row
                            // just inserted.
                            string currentDbVersion = this.GetCurrentCallHistoryVersion();

                            this.InsertToCallHistoryVersion();

                            // The temporary adapter selects rows for all devices, so the migration
                            // carries every device's history, not only this device's.
                            this.CreateTempAdapterCallHistory();

                            // The old rows are kept in the DataSet while the table is dropped and
                            // created again.
                            this.FillDSFromPrevDB(currentDbVersion);

                            this.DropCallHistory();

                            // The new table adds the callID and channelID columns, both defaulting
                            // to 0.
                            this.CreateCallHistory();

                            // Each branch copies the old rows into CallHistoryDB. Values go
                            // through ToString and Parse to fit the typed row, so a stored
                            // duration of 65 becomes "65" and then the int 65.
                            switch (currentDbVersion)
                            {
                                case VersionDB:

                                    foreach (DS.CallHistoryDB1_1_0Row row in this.dSet.CallHistoryDB1_2_0)
                                    {
                                        int durationToInt = int.Parse(row.duration.ToString());
                                        this.dSet.CallHistoryDB.AddCallHistoryDBRow(row.tag, row.lastCallDate, row.name, row.number, int.Parse(row.duration.ToString()),
                                                                                    int.Parse(row.callsCount.ToString()), int.Parse(row.idDevice.ToString()),
                                                                                    uint.Parse(row.callID.ToString()), 0); // channelID cannot be known from that old version, set to 0
                                    }

                                    // The copied rows are all in Added state, so Update inserts
                                    // each of them into the recreated table through the temporary
                                    // adapter.
                                    this.adpCallHistory.Update(this.dSet.CallHistoryDB);

                                    break;
                                case "1.1.0":

                                    foreach (DS.CallHistoryDB1_1_0Row row in this.dSet.CallHistoryDB1_1_0)
                                    {
                                        int durationToInt = int.Parse(row.duration.ToString());
                                        this.dSet.CallHistoryDB.AddCallHistoryDBRow(row.tag, row.lastCallDate, row.name, row.number, int.Parse(row.duration.ToString()),
                                                                                    int.Parse(row.callsCount.ToString()), int.Parse(row.idDevice.ToString()),
                                                                                    uint.Parse(row.callID.ToString()), 0); // channelID cannot be known from that old version, set to 0
                                    }

                                    this.adpCallHistory.Update(this.dSet.CallHistoryDB);

                                    break;

                                default:

                                    foreach (DS.CallHistoryDB1_0_1Row row in this.dSet.CallHistoryDB1_0_1)
                                    {
                                        int durationToInt = int.Parse(row.duration.ToString());
                                        // The older layout has no callID column, so callID is set
                                        // to 0 for rows migrated through this branch.
                                        this.dSet.CallHistoryDB.AddCallHistoryDBRow(row.tag, row.lastCallDate, row.name, row.number, int.Parse(row.duration.ToString()),
                                                                                    int.Parse(row.callsCount.ToString()), int.Parse(row.idDevice.ToString()), 0,
                                                                                    0); // channelID cannot be known from that old version, set to 0
                                    }

                                    this.adpCallHistory.Update(this.dSet.CallHistoryDB);

                                    break;
                            }

                            #endregion

                        }
                    }

                    // Committed before the permanent adapter is built, so that adapter is created
                    // against the final schema.
                    transaction.Commit();

                    // Replaces the temporary adapter. From here on, loads and saves are limited to
                    // rows whose idDevice equals this device's Id.
                    this.CreateAdapterCallHistory();
                }
                catch (Exception exp)
                {
                    // The rollback undoes table creation, the version insert and any copied rows.
                    // The exception is then rethrown, so StartFillData stops before loading data.
                    transaction.Rollback();
                    MessageBox.Show(this.textManager.TextEngine.GetText("JT_CH_Error002") + exp.Message);
                    throw exp;
                }
            }
            catch (ComLibraryException exp)
            {
                // Any exception leaves this method, whether it is caught here or not; the finally
                // block closes the connection in every case.
                throw exp;
            }
            finally
            {
                if (this.connection != null)
                {
                    this.connection.Close();
                }
            }
        }

        /// <summary>
        /// Returns the version of the row with the newest updatedDate, or string.Empty when the
        /// table has no rows.
        /// </summary>
        private string GetCurrentCallHistoryVersion()
        {
            string result = string.Empty;

            string sql = "SELECT * FROM CallHistoryVersion ORDER BY updatedDate DESC";

            SQLiteCommand command = new SQLiteCommand(sql, this.connection);
            SQLiteDataReader dr = command.ExecuteReader();
            if (dr.HasRows)
            {
                dr.Read();
                result = dr.GetString(dr.GetOrdinal("version"));
            }

            // Closed before the next statements run on the same connection.
            dr.Close();

            return result;
        }

        /// <summary>
        /// Kontrola zda existuje v databazi tabulka CallHistoryVersion
        /// </summary>
        private bool ExistCallHistoryVersion()
        {
            // sqlite_master lists the database's tables, so this count is 0 or 1.
            string sql = @"SELECT COUNT(*) FROM sqlite_master
                                           WHERE type = 'table'
                                             AND name = 'CallHistoryVersion'";

            SQLiteCommand command = new SQLiteCommand(sql, this.connection);
            if (Convert.ToInt32(command.ExecuteScalar()) == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Kontrola zda existuje v databazi aktualni verze
        /// </summary>
        private bool ExistVersion()
        {
            // This literal must stay equal to VersionDB, or a database that is already current
            // would be migrated again.
            string sql = "SELECT COUNT(*) FROM CallHistoryVersion WHERE version = '1.2.0'";

            SQLiteCommand command = new SQLiteCommand(sql, this.connection);
            if (Convert.ToInt32(command.ExecuteScalar()) == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Kontrola zda existuje v databazi tabulka CallHistory
        /// </summary>
        private bool ExistCallHistory()
        {
            string sql = @"SELECT COUNT(*) FROM sqlite_master
                                           WHERE type = 'table'
                                             AND name = 'CallHistory'";

            SQLiteCommand command = new SQLiteCommand(sql, this.connection);
            if (Convert.ToInt32(command.ExecuteScalar()) == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Nastavi temp Adaptery pro nactení dat z predchozí verze DB
        /// CallHistory
        /// </summary>
        private void CreateTempAdapterCallHistory()
        {

            // This query has no WHERE clause, so it reads rows for all devices, ordered by
            // idDevice and then lastCallDate.
            this.adpCallHistory = new SQLiteDataAdapter(" SELECT * FROM CallHistory ORDER BY idDevice, lastCallDate", this.connection);
            // AddWithKey brings the primary key into the DataTable schema. The command builder
            // needs that key to generate UPDATE and DELETE commands, and Rows.Find needs it to
            // look up rows.
            this.adpCallHistory.MissingSchemaAction = MissingSchemaAction.AddWithKey;

            // The builder attaches itself to the adapter and supplies INSERT, UPDATE and DELETE
            // commands from the SELECT, so no reference to it has to be kept.
            new SQLiteCommandBuilder(this.adpCallHistory);
        }
       
        /// <summary>
        /// Nastavi Adaptery
        /// CallHistory
        /// </summary>
        private void CreateAdapterCallHistory()
        {
            // Loads only the rows whose idDevice equals the string captured in the constructor,
            // ordered by callID.
            SQLiteCommand selectCommand = new SQLiteCommand(" SELECT * FROM CallHistory WHERE idDevice = @idDevice ORDER BY callID", this.connection);
            selectCommand.Parameters.AddWithValue("@idDevice", this.idDevice);
            this.adpCallHistory = new SQLiteDataAdapter(selectCommand);
            this.adpCallHistory.MissingSchemaAction = MissingSchemaAction.AddWithKey;

            new SQLiteCommandBuilder(this.adpCallHistory);
        }

        /// <summary>
        /// Vytvoreni tabulky CallHistoryVersion pro DB z TOOLu
        /// </summary>
        private void CreateCallHistoryVersion()
        {
            //Vytvoreni tabulky CallHistoryVerison
            string sql = @"
                                                CREATE TABLE CallHistoryVersion 
                                                ( id INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT UNIQUE DEFAULT '1',
                                                  version VARCHAR(10),
                                                  updatedDate DATETIME,
                                                  note VARCHAR(200)
                                                )
                                                ";

            // CREATE TABLE fails if the table already exists; it runs only after
            // ExistCallHistoryVersion has returned false.
            SQLiteCommand command = new SQLiteCommand(sql, this.connection);
            command.ExecuteNonQuery();
           
        }

        /// <summary>
        /// Vlozi novou verzi DB do tabulky CallHistoryVersion
        /// </summary>
        private void InsertToCallHistoryVersion()
        {
            // Both parameters are positional and unnamed, so the order in which they are added
            // must match the two ? marks.
            string sql = @"INSERT INTO CallHistoryVersion ( version, updatedDate, note  ) VALUES (?, ?, '')";
            SQLiteCommand command = new SQLiteCommand(sql, this.connection);
            command.Parameters.Add("", System.Data.DbType.String);
            command.Parameters.Add("", System.Data.DbType.DateTime);

            command.Parameters[0].Value = VersionDB;
            // Local time. GetCurrentCallHistoryVersion orders by this value to find the latest
            // version.
            command.Parameters[1].Value = System.DateTime.Now;
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Vytvoreni tabulky CallHistory pro DB z TOOLu
        /// </summary>
        private void CreateCallHistory()
        {
            // Dropping first means CREATE TABLE never meets an existing table; any rows still in
            // that table are lost.
            if (this.ExistCallHistory())
            {
                this.DropCallHistory();
            }

            string sql = @"
                                             CREATE TABLE CallHistory
                                           ( id INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT UNIQUE DEFAULT '1',
                                             tag VARCHAR(10),
                                             lastCallDate DATETIME,
                                             name VARCHAR(256),
                                             number VARCHAR(256),
                                             duration INTEGER,
                                             callsCount INTEGER,
                                             idDevice INTEGER NOT NULL,
							                 callID NUMERIC NOT NULL DEFAULT '0', 
							                 channelID NUMERIC NOT NULL DEFAULT '0'
                                            )";

            SQLiteCommand command = new SQLiteCommand(sql, this.connection);
      
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Uvolneni tabulky CallHistory
        /// </summary>
        private void DropCallHistory()
        {
            string sql = @"DROP TABLE CallHistory";

            // Throws if the table does not exist. DBTables calls this only after FillDSFromPrevDB
            // has read from the table.
            SQLiteCommand command = new SQLiteCommand(sql, this.connection);
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Nastaveni tabulek v DB
        /// </summary>
        private void SetDBTables()
        {
            try
            {
                // Each StartFillData call creates a new connection object, which stays closed
                // between operations.
                this.connection = new SQLiteConnection(this.connectionString);

                this.DBTables();
            }
            catch
            {
                throw;
            }
        }

        #endregion

        #region Metody

        /// <summary>
        /// Naplneni Data setu z telefonu
        /// </summary>
        private void FillDSFromDev()
        {
            // Clear followed by AcceptChanges leaves an empty table with no pending changes.
            this.dSet.CallHistoryDev.Clear();
            this.dSet.CallHistoryDev.AcceptChanges();

            cVCardArray Varray = null;
            try
            {
                // The three lists are read in turn. A ComLibraryException aborts the whole read
                // and reaches SyncDevWithDB. Any other exception is logged and that list is
                // treated as empty, so the remaining lists are still read.
                Varray = this.callStore.GetCallList(eCallListType.IN);
            }
            catch (ComLibraryException exp)
            {
                Varray = null;
                throw exp;
            }
            catch (Exception exp)
            {
                this.loger.Write_DeviceRelated(string.Format("callStore.GetCallList(eCallListType.IN) in FillDSFromDev returns exception : {0}", exp.Message), device, eLogLevel.Error);
                Varray = null;
            }

            this.DevRecords(Varray);

            cVCardArray VArray2;
            try
            {
                VArray2 = this.callStore.GetCallList(eCallListType.OUT);
            }
            catch (ComLibraryException exp)
            {
                VArray2 = null;
                throw exp;
            }
            catch (Exception exp)
            {
                this.loger.Write_DeviceRelated(string.Format("callStore.GetCallList(eCallListType.OUT) in FillDSFromDev returns exception : {0}", exp.Message), device, eLogLevel.Error);
                VArray2 = null;
            }

            this.DevRecords(VArray2);

            cVCardArray VArray3;

            try
            {
                VArray3 = this.callStore.GetCallList(eCallListType.MISSED);
            }
            catch (ComLibraryException exp)
            {
                VArray3 = null;
                throw exp;
            }
            catch (Exception exp)
            {
                this.loger.Write_DeviceRelated(string.Format("callStore.GetCallList(eCallListType.MISSED) in FillDSFromDev returns exception : {0}", exp.Message), device, eLogLevel.Error);
                VArray3 = null;
            }

            this.DevRecords(VArray3);
        }

        /// <summary>
        /// Naplni do DataSetu data do DataGridu
        /// </summary>
        private void FillGrid()
        {
            // The grid is rebuilt from scratch on every call, newest call first.
            this.dSet.CallHistoryGrid.Clear();

            DataView view = new DataView(this.dSet.CallHistoryDB);
            view.Sort = "lastcallDate DESC";

            foreach (DataRowView row in view)
            {
                DataRow nRow = this.dSet.CallHistoryGrid.NewRow();

                nRow["id"] = row["id"];
                nRow["tag"] = row["tag"];
                nRow["LastCallDate"] = row["lastCallDate"];
                nRow["name"] = row["name"].ToString().Trim();
                nRow["number"] = row["number"].ToString().Trim();
                
                // Duration in seconds becomes TimeSpan text, for example 3725 becomes "01:02:05"
                // and 90000 becomes "1.01:00:00". The cast requires a boxed int, so a DBNull
                // duration throws InvalidCastException.
                nRow["tDuration"] = new TimeSpan(0, 0, 0, (int)row["Duration"]).ToString();
                nRow["callsCount"] = row["callsCount"];
                nRow["callID"] = row["callID"];
                nRow["channelID"] = row["channelID"];

                this.dSet.CallHistoryGrid.Rows.Add(nRow);
            }

            // The grid rows are marked Unchanged; this class never writes the grid table to the
            // database.
            this.dSet.CallHistoryGrid.AcceptChanges();
        }

        /// <summary>
        /// Synchronizace dat, Jiz nepotrebne zaznamy se smazou z databaze
        /// </summary>
        private void SyncDevWithDB()
        {
            try
            {
                // Returning here still runs the finally block, so pending changes are saved and
                // CallHistoryDB is reloaded even when the device does not match.
                if(!this.ConnIdMatch())
                {
                    return;
                }

                // When the device cannot delete calls, this device's rows are deleted from the
                // database before the phone is read, so its stored history is replaced by what the
                // phone reports now.
                this.PrepareTable();

                this.FillDSFromDev();

                if(!this.callStore.CallStoreSyncSupported)
                {
                    List<DS.CallHistoryDBRow> delRowList = new List<DS.CallHistoryDBRow>();

                    foreach(DataRow drRow in this.dSet.CallHistoryDB)
                    {
                        // Rows already marked Deleted, for example by DeleteRows, are collected
                        // without reading their fields, because a deleted row's values cannot be
                        // read.
                        if(drRow.RowState == DataRowState.Deleted)
                        {
                            delRowList.Add((DS.CallHistoryDBRow)drRow);
                            continue;
                        }
                        Trace.WriteLine(string.Format("******** Row :  tag :{0}, number :{1}, time :{2}",
                                                      drRow["tag"].ToString(), drRow["number"].ToString(), drRow["lastCallDate"].ToString()));
                        // Since the adapter loads only idDevice rows and ConnIdMatch has passed,
                        // every remaining row normally matches and is queued for removal.
                        if((int)drRow["idDevice"] == this.device.Id)
                        {
                            delRowList.Add((DS.CallHistoryDBRow)drRow);
                        }
                    } //foreach

                    Trace.WriteLine("Konec vypisu puvodni tabulky.");

                    foreach(DS.CallHistoryDBRow drRow in delRowList)
                    {
                        if(drRow.RowState != DataRowState.Deleted)
                        Trace.WriteLine(string.Format("******** Delete Row :  tag :{0}, number :{1}, time :{2}", drRow["tag"].ToString(),
                                                      drRow["number"].ToString(), drRow["lastCallDate"].ToString()));
                        // Remove detaches each row completely, so Update sends no DELETE for it;
                        // PrepareTable has already removed these rows from the database.
                        this.dSet.CallHistoryDB.RemoveCallHistoryDBRow(drRow);
                    } //foreach

                    this.adpCallHistory.Update(this.dSet.CallHistoryDB);

                    Trace.WriteLine(string.Format("Pocet polozek v tabulce : {0}", this.dSet.CallHistoryDB.Rows.Count));
                }

                #region Iterate all calls returned from device
                string selCom = "";   
                string c = "";
                foreach(DataRow dr in this.dSet.CallHistoryDev)
                {
                    DateTime dtt = (DateTime)dr["LastCallDate"];
                    // Formatted with the invariant culture, because the #...# date literal in a
                    // DataTable filter expression is parsed in that format, whatever the machine's
                    // culture.
                    c = dtt.ToString(CultureInfo.InvariantCulture);

                    // Single quotes are doubled so they stay inside the filter's string literals,
                    // for example O'1 becomes 'O''1'. ISNULL(tag, '') makes a stored null tag
                    // equal to an empty device tag.
                    selCom = "number = '" + dr["number"].ToString().Replace("'", "''") + "' AND ISNULL(tag, '') = '" + dr["tag"].ToString().Replace("'", "''") + "' AND lastcallDate = #" + c + "#";

                    DataRow[] foundRows;
                    foundRows = this.dSet.CallHistoryDB.Select(selCom);

                    Trace.WriteLine(string.Format("this.callStore.CallStoreSyncSupported = {0}", this.callStore.CallStoreSyncSupported.ToString()));

                    // With sync support, a device call is added only when no stored row has the
                    // same number, tag and date, so repeated syncs do not duplicate calls. Without
                    // it, the table was emptied for this device, so every call is added.
                    if(this.callStore.CallStoreSyncSupported)
                    {

                        if(foundRows.Length == 0)
                        {
                            DataRow newRow;
                            newRow = this.dSet.CallHistoryDB.NewRow();

                            newRow["tag"] = dr["tag"];
                            newRow["lastCallDate"] = dr["lastCallDate"];
                            newRow["name"] = dr["name"];
                            newRow["number"] = dr["number"];
                            newRow["duration"] = dr["duration"];
                            newRow["callsCount"] = dr["callsCount"];
                            // The live device Id is stored, which equals idDevice because
                            // ConnIdMatch has passed.
                            newRow["idDevice"] = this.device.Id;
                            newRow["callID"] = dr["callID"];
                            newRow["channelID"] = dr["channelID"];

                            Trace.WriteLine(string.Format("******** Add Row : tag :{0}, number :{1}, time :{2}, channelID :{3}", 
                                newRow["tag"].ToString(), newRow["number"].ToString(), newRow["lastCallDate"].ToString(), newRow["channelID"].ToString()));
                        
                            this.dSet.CallHistoryDB.Rows.Add(newRow);
                        }

                    } //if(this.callStore.CallStoreSyncSupported...
                    else
                    {
                        DataRow newRow;
                        newRow = this.dSet.CallHistoryDB.NewRow();

                        newRow["tag"] = dr["tag"];
                        newRow["lastCallDate"] = dr["lastCallDate"];
                        newRow["name"] = dr["name"];
                        newRow["number"] = dr["number"];
                        newRow["duration"] = dr["duration"];
                        newRow["callsCount"] = dr["callsCount"];
                        newRow["idDevice"] = this.device.Id;
                        newRow["callID"] = dr["callID"];
                        newRow["channelID"] = dr["channelID"];

                        Trace.WriteLine(string.Format("******** Add Row : tag :{0}, number :{1}, time :{2}, channelID :{3}", 
                            newRow["tag"].ToString(),
                            newRow["number"].ToString(),
                            newRow["lastCallDate"].ToString(),
                            newRow["channelID"].ToString()));
                        
                        this.dSet.CallHistoryDB.Rows.Add(newRow);
                    }

                } //foreach
                #endregion
            } // try       
            catch (Exception)
            {
                // Drops every unsaved change, including rows added in this run and deletions
                // queued by DeleteRows, before rethrowing to SyncAndFillGrid.
                this.dSet.CallHistoryDB.RejectChanges();
                throw;
            }
            finally
            {
                // Runs on success, on the early return and on failure. It writes pending changes
                // and reloads CallHistoryDB, so the rows then carry the ids that SQLite assigned.
                this.UpdateCallHistory();
            }
        }

        /// <summary>
        /// Test zda telefon má implementován RemoveCall, když nemá, smaže se tabulka z databáze
        /// </summary>
        private void PrepareTable()
        {
            if(!this.callStore.CallStoreSyncSupported)
            {
                string sql = "DELETE FROM CallHistory WHERE (idDevice = @idDevice)";
                // The original connection state is remembered, so the connection is closed
                // afterwards only if it was opened here.
                System.Data.ConnectionState state = this.connection.State;

                if(state != ConnectionState.Open)
                {
                    this.connection.Open();
                }

                SQLiteCommand command = new SQLiteCommand(sql, this.connection);
                command.Parameters.AddWithValue("@idDevice", this.device.Id.ToString());

                // The DELETE runs through ExecuteScalar and the result is ignored; the rows are
                // removed either way.
                command.ExecuteScalar();

                if(state != ConnectionState.Open)
                {
                    this.connection.Close();    
                }

            }
        }

        /// <summary>
        /// Synchronizace s telefonem, naplneni gridu
        /// </summary>
        private void SyncAndFillGrid()
        {
            try
            {
                lock(this.dataSetLock)
                {
                    try
                    {
                        // Exceptions from the sync or the grid fill are traced and not rethrown.
                        // DataOK still becomes true and the event is still raised after a failure.
                        this.SyncDevWithDB();
                        this.FillGrid();
                    }
                    catch (Exception e)
                    {
                        Trace.WriteLine(String.Format ("Vyjimka v SyncAndFillGrid : {0}", e.Message ));
                    }
                } //lock

                this.dataOK = true;

                if (this.EventKonecAktualizace != null)
                {
                    // When started by ActualizeData, this event is raised on the worker thread, so
                    // handlers that update Windows Forms controls must marshal to the UI thread.
                    this.EventKonecAktualizace(this, new System.EventArgs());
                }
            }
            catch (ThreadAbortException exp)
            {
                System.Diagnostics.Trace.WriteLine(String.Format ("Vyjimka ThreadAbortException v SyncAndFillGrid : {0}", exp.Message ));
                this.loger.Write_DeviceRelated(String.Format ("Vyjimka ThreadAbortException v SyncAndFillGrid : {0}", exp.Message), this.device, eLogLevel.Error);

                // ResetAbort cancels the abort so the thread ends normally; DataOK stays false and
                // the event is not raised.
                Thread.ResetAbort();
            }
        }

        /// <summary>
        /// Prevede zaznamy z telefonu do tabulky CallHistoryDev.
        /// </summary>
        private void DevRecords(cVCardArray _VCArray)
        {
            // A null list, from a failed read, and an empty list both add no rows.
            if(_VCArray == null)
            {
                return;
            }

            if(_VCArray.Count == 0)
            {
                return;
            }

            for (int i = 0; i < _VCArray.Count; i++)
            {
                DataRow newRow = this.dSet.CallHistoryDev.NewRow();

                newRow["tag"] = _VCArray[i].Tag;
                newRow["lastCallDate"] = _VCArray[i].LastCallDateTime;
                newRow["name"] = _VCArray[i].FormattedName;
                // Only the first phone number of each entry is stored.
                newRow["number"] = _VCArray[i].PhoneNumbers[0].PhoneNumber;
                newRow["duration"] = _VCArray[i].CallDuration;
                newRow["callsCount"] = _VCArray[i].CallsCount;
                Trace.WriteLine(string.Format("_VCArray[i].CallListId = {0} [{1},{2}]", _VCArray[i].CallListId.ToString(),
                                              _VCArray[i].LastCallDateTime.ToString(), _VCArray[i].PhoneNumbers[0].PhoneNumber));
                newRow["callID"] = _VCArray[i].CallListId;
                // The device's call line value is stored as channelID, cast to int.
                newRow["channelID"] = (int)_VCArray[i].CallLine; 

                this.dSet.CallHistoryDev.Rows.Add(newRow);
            }
        }

        /// <summary>
        /// Aktualizace stavu CallHistory v SQLite databázi
        /// a prenacteni dat do DataSetu
        /// </summary>
        private void UpdateCallHistory()
        {
            try
            {
                // A save failure is shown but not rethrown. The finally block then reloads from
                // the database, which discards any changes that were not saved.
                this.adpCallHistory.Update(this.dSet.CallHistoryDB);
            }
            catch(Exception exp)
            {
                MessageBox.Show(this.textManager.TextEngine.GetText("JT_CH_Error005") + exp.Message);
            }
            finally
            {
                this.FillDSFromDB();
            }

        }

        /// <summary>
        /// Plni polozku name informacemi adresare
        /// </summary>
        private void NameFromAddressBook()
        {
            // Only rows with an empty Name get a lookup. Changed rows become Modified and are
            // saved at the next adapter Update.
            foreach (DataRow row in this.dSet.CallHistoryDB)
            {
                if (row["Name"].ToString().Length == 0)
                {
                    row["Name"] = this.adressBook.GetFullNameForPhoneNum(row["Number"].ToString());
                }
            }
        }

        #endregion
    }
}
