/*
 * Keeps one device's event records in a SQLite table and caches them in memory as a DataTable. The
 * constructor passes table version 6 to the base class and calls CheckTableConsistency. importData
 * drops and recreates the table for versions other than 5 and 6, and migrates version 5 rows.
 * Events are stamped with a consistency counter, and every lookup in the cache uses the pair of
 * consistency counter and event counter. The cache is loaded lazily on first use; SaveDeviceEvents
 * changes only the cache, and FlushChanges writes pending rows back in one transaction.
 */
using System;

using System.Data;
using System.Data.SQLite;
using SOLRITOR.Utils.DatabaseRepository;
using SOLRITOR.Communication.OBEX;

namespace CybeRa.UIBlocks.Events
{
    public class cEventRepository : cDatabaseRepository
    {
        /// <summary>
        /// Reads and writes the cached table. It is replaced during a version 5 migration and
        /// replaced again by the constructor.
        /// </summary>
        private SQLiteDataAdapter adapter = null;
        /// <summary>
        /// Lazily filled cache of this device's rows; it stays null until the first loading call.
        /// </summary>
        private DataTable table = null;
        private DataTable headerTable = null;

        private int deviceId = 0;
        private int resetCounter = 0;
        /// <summary>
        /// Current consistency epoch. New and updated rows are stamped with it, and cache lookups
        /// only see rows carrying this value.
        /// </summary>
        private uint consistecyCounter = 0;

        /// <summary>
        /// The adapter is created only after CheckTableConsistency returns, and it replaces any
        /// adapter that importData built.
        /// </summary>
        public cEventRepository(string _connectionString, int _deviceId, int _resetCounter) : base(_connectionString, "Events", 6)
        {
            this.deviceId = _deviceId;
            this.resetCounter = _resetCounter;
            CheckTableConsistency();
            this.adapter = new SQLiteDataAdapter();
            // Keeps only this device's rows, at most 10000 of them: newest epoch first and, within
            // an epoch, highest event counter first. Rows beyond that limit are not in the cache.
            string selectCommandString = "SELECT * FROM " + tableName + " WHERE DeviceId = " + deviceId + " ORDER BY ConsistencyCounter DESC, EventCounter DESC LIMIT 10000";
            this.adapter.SelectCommand = new SQLiteCommand(selectCommandString, connection);
            SQLiteCommandBuilder builder = new SQLiteCommandBuilder(this.adapter);
            // The builder derives the insert and update statements from the select; passing true
            // makes the parameters use column names.
            this.adapter.InsertCommand = builder.GetInsertCommand(true);
            this.adapter.UpdateCommand = builder.GetUpdateCommand(true);
        }

        #region cDatabaseRepository impl.

        private void dropEventTable()
        {// outdated events table will be destroyed
            SQLiteCommand cmd = connection.CreateCommand();
            string command = string.Format("DROP TABLE {0}", tableName);
            cmd.CommandText = command;
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Versions below 5 or above 6 lose their data, because the table is dropped and recreated.
        /// Version 6 matches neither branch and is left as it is. Version 5 rows are copied into a
        /// freshly created table.
        /// </summary>
        protected override void importData(int _oldTableVersion)
        {
            if (_oldTableVersion < 5 || _oldTableVersion > 6)
            {
                dropEventTable();
                createTable();
                return;
            }

            if (_oldTableVersion == 5)
            {
                bool noError = true;
                DataTable oldTable = new DataTable("Events");
                try
                {
                    adapter = new SQLiteDataAdapter();
                    // Reads all old rows, for every device, before the table is dropped.
                    string selectCommandString = "SELECT * FROM " + tableName;
                    adapter.SelectCommand = new SQLiteCommand(selectCommandString, connection);
                    SQLiteCommandBuilder builder = new SQLiteCommandBuilder(this.adapter);
                    this.adapter.InsertCommand = builder.GetInsertCommand(true);
                    this.adapter.UpdateCommand = builder.GetUpdateCommand(true);
                    adapter.Fill(oldTable);
                    SQLiteTransaction trans = connection.BeginTransaction();
                    try
                    {
                        // destroy old events table
                        dropEventTable();
                        // create new events table
                        createTable();
                        // refill table
                        // current data table adapter must be destoyed and new one has to be created
                        adapter.Dispose();
                        adapter = null;
                        // The builder derives its commands from the select against the current
                        // table, so the adapter is rebuilt after the table is recreated.
                        adapter = new SQLiteDataAdapter();
                        selectCommandString = "SELECT * FROM " + tableName;
                        adapter.SelectCommand = new SQLiteCommand(selectCommandString, connection);
                        builder = new SQLiteCommandBuilder(this.adapter);
                        this.adapter.InsertCommand = builder.GetInsertCommand(true);
                        this.adapter.UpdateCommand = builder.GetUpdateCommand(true);
                        // destination data table
                        DataTable destinationTable = new DataTable("Events");
                        using (destinationTable)
                        {
                            adapter.Fill(destinationTable);
                            // Every migrated row is placed in epoch 0, and the counter field is
                            // reset to match.
                            consistecyCounter = 0;
                            foreach (DataRow row in oldTable.Rows)
                            {
                                // Columns are copied by name. pKey is not copied.
                                DataRow newRow = destinationTable.NewRow();
                                newRow["DeviceId"] = row["DeviceId"];
                                newRow["ResetCounter"] = row["ResetCounter"];
                                newRow["EventCounter"] = row["EventCounter"];
                                newRow["EventClass"] = row["EventClass"];
                                newRow["EventReference"] = row["EventReference"];
                                newRow["MediaCounter"] = row["MediaCounter"];
                                newRow["MediaReference"] = row["MediaReference"];
                                newRow["EventCode"] = row["EventCode"];
                                newRow["SourceCode"] = row["SourceCode"];
                                newRow["TimeStamp"] = row["TimeStamp"];
                                newRow["ConsistencyCounter"] = consistecyCounter;
                                destinationTable.Rows.Add(newRow);
                            }
                        }
                        // Writes all migrated rows inside the open transaction.
                        adapter.Update(destinationTable);
                    }
                    catch (Exception)
                    {
                        noError = false;
                    }
                    finally
                    {
                        // Commit or rollback depends on whether any step of the copy threw.
                        if (noError)
                        {
                            trans.Commit();
                        }
                        else
                        {
                            trans.Rollback();
                        }
                    }
                }
                catch
                {
                    noError = false;
                }
                // If reading the old rows, the copy or the commit failed, the table is dropped and
                // recreated empty, outside any transaction.
                if (!noError)
                {
                    dropEventTable();
                    createTable();
                }
            }
        }

        protected override void createTable()
        {
            SQLiteCommand cmd = connection.CreateCommand();
            // Every column is NOT NULL; insertUpdateEvent and the migration set all of them except
            // pKey.
            string command = "CREATE TABLE " + tableName +
                " (pKey INTEGER PRIMARY KEY NOT NULL, DeviceId INTEGER NOT NULL, ConsistencyCounter INTEGER NOT NULL, ResetCounter INTEGER NOT NULL, EventCounter INTEGER NOT NULL, "  +
                "EventClass INTEGER NOT NULL, EventReference INTEGER NOT NULL, MediaCounter INTEGER NOT NULL, MediaReference INTEGER NOT NULL, EventCode INTEGER NOT NULL, " +
                "SourceCode INTEGER NOT NULL, TimeStamp DateTime NOT NULL)";

            cmd.CommandText = command;
            cmd.ExecuteNonQuery();
        }

        #endregion

        #region private methods

        private void loadEventsTable()
        {
            // Runs only once per instance; after that, the table field is kept and later calls
            // reuse it.
            if (table == null)
            {
                table = new DataTable("Events");
                adapter.Fill(table);
                // With this key, the cache refuses a second row with the same epoch and event
                // counter. insertUpdateEvent looks rows up first, so saving an event twice updates
                // the existing row instead.
                table.PrimaryKey = new DataColumn[] { table.Columns["ConsistencyCounter"], table.Columns["EventCounter"] };
                try
                {
                    // The epoch resumes from the highest value stored for this device in the
                    // database, not from the cached rows.
                    consistecyCounter = getHighestConsistencyCounter();
                }
                catch
                {
                    consistecyCounter = 0;
                }
            }
        }

        private uint getHighestConsistencyCounter()
        {
            // On an empty table MAX gives NULL; that case, or any query error, ends with a return
            // value of 0.
            string command = string.Format("SELECT MAX(ConsistencyCounter) FROM {0} WHERE DeviceId = {1}", tableName, deviceId);
            SQLiteCommand cmd = new SQLiteCommand(command, connection);
            try
            {
                object o = cmd.ExecuteScalar();
                return Convert.ToUInt32(o);
            }
            catch
            {
                return 0;
            }
        }

        #endregion

        #region public methods

        /// <summary>
        /// Upserts into the cache only. An existing row with the same event counter in the current
        /// epoch is overwritten in place; otherwise a new row is added. Device id and reset counter
        /// come from this repository, not from the event. Nothing reaches the database until
        /// FlushChanges.
        /// </summary>
        private void insertUpdateEvent(cEvent _event)
        {
            DataRow[] rows = table.Select(string.Format("EventCounter = {0} AND ConsistencyCounter = {1}", _event.Counter, consistecyCounter));
            DataRow row;
            if (rows.Length == 0)
            {
                row = table.NewRow();
            }
            else
            {
                row = rows[0];
            }
            
            row["DeviceId"] = deviceId;
            row["ResetCounter"] = resetCounter;
            row["EventCounter"] = _event.Counter;
            row["EventClass"] = _event.Class;
            row["EventReference"] = _event.Reference;
            row["MediaCounter"] = _event.MediaCounter;
            row["MediaReference"] = _event.MediaReference;
            row["EventCode"] = _event.Code;
            row["SourceCode"] = _event.Source;
            row["TimeStamp"] = _event.TimeStamp;
            row["ConsistencyCounter"] = consistecyCounter;
            if (rows.Length == 0)
            {
                table.Rows.Add(row);
            }
        }

        /// <summary>
        /// Looks up the row for the event's counter in the current epoch. It returns true only if
        /// every stored field matches, time stamp included; device id and reset counter are not
        /// compared. SQLite integer columns come back as Int64, hence the casts to long.
        /// </summary>
        public bool ExistEvent(cEvent _event)
        {
            if (table == null) loadEventsTable();
            DataRow[] rows = table.Select(string.Format("EventCounter = {0} AND ConsistencyCounter = {1}", _event.Counter, consistecyCounter));
            if (rows.Length == 0)
            {
                return false;
            }
            DataRow oldValues = rows[0];

            return (((int)_event.Class == (long)oldValues["EventClass"]) && ((long)_event.Reference == (long)oldValues["EventReference"]) &&
                ((long)_event.MediaCounter == (long)oldValues["MediaCounter"]) && ((long)_event.MediaReference == (long)oldValues["MediaReference"]) &&
                (_event.Code == (long)oldValues["EventCode"]) && (_event.Source == (long)oldValues["SourceCode"]) && _event.TimeStamp == (DateTime)oldValues["TimeStamp"]);
        }

        /// <summary>
        /// Returns the highest event counter within the current epoch only, or 0 when the epoch has
        /// no cached rows, for example right after IncreaseConsistencyCounter.
        /// </summary>
        public uint GetHighestEventId()
        {
            if (table == null) loadEventsTable();
            DataRow[] rows = table.Select(string.Format("ConsistencyCounter = {0}", consistecyCounter), "EventCounter DESC");
            if (rows.Length > 0)
            {
                return Convert.ToUInt32(rows[0]["EventCounter"]);
            }

            return 0;
        }

        /// <summary>
        /// Starts a new epoch in memory only. ExistEvent and GetHighestEventId then see no rows
        /// until events are saved under the new value.
        /// </summary>
        public void IncreaseConsistencyCounter()
        {
            consistecyCounter++;
        }

        /// <summary>
        /// Queries the database, not the cache, so unflushed rows are not counted. An empty result
        /// or a failure gives 0.
        /// </summary>
        public uint GetHighestResetCounter()
        {
            string command = string.Format("SELECT MAX(ResetCounter) FROM {0} WHERE DeviceId = {1} AND ConsistencyCounter = {2}", tableName, deviceId, consistecyCounter);
            SQLiteCommand cmd = new SQLiteCommand(command, connection);
            try
            {
                object o = cmd.ExecuteScalar();
                return Convert.ToUInt32(o);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Expects the cache to be loaded, because it updates the table field. Opens the connection
        /// through the base class and writes all pending cache rows in one transaction.
        /// </summary>
        public void FlushChanges()
        {
            openDatabase();
            SQLiteTransaction trans = connection.BeginTransaction();
            try
            {
                // Row states are kept through the update and accepted only after the commit. After
                // a rollback the rows stay pending, so the next flush sends them again.
                adapter.AcceptChangesDuringUpdate = false;
                adapter.Update(table);
                trans.Commit();
                table.AcceptChanges();
            }
            catch (Exception ex)
            {
                // The failure is not passed on to the caller; only the rollback follows.
                ex.ToString();
                trans.Rollback();
            }
        }

        /// <summary>
        /// Adds or updates each event in the cache, in list order and under the current epoch. A
        /// later event with the same counter overwrites an earlier one.
        /// </summary>
        public void SaveDeviceEvents(cEventList _events)
        {
            if (table == null) loadEventsTable();

            for (int i = 0; i < _events.Count; i++)
            {
                insertUpdateEvent(_events[i]);
            }
            
        }

        public void LoadDatabaseEventsTable()
        {
            if (table == null) loadEventsTable();
        }
        #endregion

        #region public properties

        public uint ConsistencyCouter
        {
            get { return consistecyCounter; }
        }

        /// <summary>
        /// Applies to rows written afterwards, including existing rows that insertUpdateEvent
        /// rewrites.
        /// </summary>
        public int ResetCounter
        {
            set { resetCounter = value; }
        }

        /// <summary>
        /// Builds a new DataSet around a fresh copy of the cache on every read.
        /// </summary>
        public DataSet EventsSet
        {
            get
            {
                DataSet ds = new DataSet("EventsSet");
                ds.Tables.Add(EventsTable);
                return ds;
            }
        }
        public DataTable EventsTable
        {
            get
            {
                if (table == null) loadEventsTable();
                // Returns a copy, so callers' edits never reach the cache or its pending changes.
                return table.Copy();
            }
        }

        #endregion
    }
}
