/*
 * Keeps a SQLite table of known devices in step with the in-memory device list, caching up to 50
 * visible rows in a DataTable. Each public entry point opens the connection under databaseLock and
 * closes it in a finally block. Reads go through DeviceTable, which loads the cache once. Writes
 * go through SaveDeviceList, which inserts devices without an Id, updates changed ones, and keeps
 * the cached rows matching what was written. CheckTableConsistency runs apart from these; it
 * compares the stored schema version with the expected one and rebuilds the database file when
 * they differ.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;

using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.Interfaces.Log;

using SOLRITOR.Utils.DatabaseRepository;
using SOLRITOR.IO;

namespace CybeRa.UIBlocks.DeviceManager
{

    public class cDeviceDatabaseRepository : cDatabaseRepository
    {
        /// <summary>
        /// In-memory copy of the loaded rows, keyed on Id once createDeviceTable has run; null
        /// until DeviceTable or SaveDeviceList first loads it, and again after ClearDeviceTable.
        /// </summary>
        DataTable deviceTable;
        SQLiteDataAdapter deviceDataAdapter = new SQLiteDataAdapter();

        /// <summary>
        /// Path of the SQLite file itself, needed because importData deletes and recreates the
        /// whole file rather than altering tables.
        /// </summary>
        string databaseFilePath = null;

        public cDeviceDatabaseRepository(string _connectionString, string _databaseFilePath)
            : base(_connectionString, "Devices", 2)
        {
            databaseFilePath = _databaseFilePath;

        }

        protected override void importData(int _oldTableVersion)
        {
            // For a missing version (-1) or version 1, nothing is migrated: the file is deleted
            // and rebuilt empty, so every stored device is lost. Any other old version falls
            // through and leaves the file untouched.
            if (_oldTableVersion == -1 || _oldTableVersion == 1)
            {
                // database update is necessary, close database

                CloseDatabase();

                // delete old database and create new database
                FileInfo fileInfo = new FileInfo(databaseFilePath);
                if (fileInfo.Exists)
                {
                    fileInfo.Delete();
                }

                // The fresh file is reopened before createTable and createVersionTable, because
                // both run commands on the connection.
                SQLiteConnection.CreateFile(databaseFilePath);
                openDatabase();
                this.createTable();

                createVersionTable();
            }
        }

        protected override void createTable()
        {
            // build-up new table
            SQLiteCommand command = connection.CreateCommand();
            // Id is declared INTEGER PRIMARY KEY, which SQLite treats as the rowid, so inserts
            // that leave Id out get a new value assigned automatically.
            command.CommandText = "CREATE TABLE " + tableName + " (Id INTEGER PRIMARY KEY NOT NULL, SerialNumber VARCHAR NOT NULL, " +
                "Name VARCHAR, TimeStamp DATETIME, Software VARCHAR, Hardware VARCHAR, Type VARCHAR, Visible INTEGER NOT NULL, ResetCounter INTEGER NOT NULL, ComProtocol VARCHAR)";
            command.ExecuteNonQuery();
        }

        bool fillDeviceTable()
        {
            // Only rows with Visible above 0 are loaded, newest TimeStamp first, capped at 50. A
            // device saved as invisible, or older than the 50 newest, is not in the cache.
            SQLiteCommand command = new SQLiteCommand("SELECT * FROM Devices WHERE Visible > 0 ORDER BY TimeStamp DESC LIMIT 50", connection);
            deviceDataAdapter.SelectCommand = command;
            // The table starts with no columns, so Fill builds the columns from the query result.
            // By default Fill also accepts changes, which leaves the loaded rows Unchanged;
            // updateDevice depends on that.
            deviceDataAdapter.Fill(deviceTable);

            return true;
        }

        /// <summary>
        /// Writes a device that has no database Id yet, then mirrors it into the cached table.
        /// Returns false if the insert affected anything other than one row, or if no Id could be
        /// read back.
        /// </summary>
        bool insertDevice(cDevice _device)
        {
            // Id is left out of the column list so SQLite assigns it.
            SQLiteCommand command = new SQLiteCommand("INSERT INTO Devices (SerialNumber,Name,TimeStamp,Software,Hardware,Type,ComProtocol,ResetCounter,Visible)" +
                " VALUES(@SerialNumber,@Name,@TimeStamp,@Software,@Hardware,@Type,@ComProtocol,@ResetCounter,@Visible)", connection);
            command.Parameters.Add(new SQLiteParameter("@SerialNumber", _device.SerialNumber));
            command.Parameters.Add(new SQLiteParameter("@Name", _device.ShortDescription));
            command.Parameters.Add(new SQLiteParameter("@TimeStamp", _device.LastConnection));
            command.Parameters.Add(new SQLiteParameter("@Software", _device.Software));
            command.Parameters.Add(new SQLiteParameter("@Hardware", _device.Hardware));
            command.Parameters.Add(new SQLiteParameter("@Type", _device.Type));
            command.Parameters.Add(new SQLiteParameter("@ComProtocol", _device.CommunicationProtocol));
            command.Parameters.Add(new SQLiteParameter("@ResetCounter", _device.ResetCounter));
            command.Parameters.Add(new SQLiteParameter("@Visible", _device.Visible ? 1 : 0));

            if (command.ExecuteNonQuery() != 1)
            {
                return false;
            }

            // The new Id is taken as the highest Id in the table; ExecuteScalar returns the first
            // column of the first row.
            SQLiteCommand commandGetId = new SQLiteCommand("SELECT Id FROM Devices ORDER BY Id DESC", connection);
            object obj = commandGetId.ExecuteScalar();
            if (obj == null)
            {
                return false;
            }

            // The device takes its Id from the database before the cache row is built, so
            // row["Id"] below receives the new value.
            _device.CreateDatabaseId(Convert.ToInt32(obj));

            DataRow row = deviceTable.NewRow();
            row["SerialNumber"] = _device.SerialNumber;
            row["Name"] = _device.ShortDescription;
            row["TimeStamp"] = _device.LastConnection;
            row["Software"] = _device.Software;
            row["Hardware"] = _device.Hardware;
            row["ComProtocol"] = _device.CommunicationProtocol;
            row["Type"] = _device.Type;
            row["Id"] = _device.Id;
            row["ResetCounter"] = _device.ResetCounter;
            row["Visible"] = _device.Visible ? 1 : 0;

            deviceTable.Rows.Add(row);

            return true;
        }

        /// <summary>
        /// Looks up the cached row by the device's Id through the primary key that
        /// createDeviceTable sets. A field is assigned only when it differs from the device, so the
        /// row turns Modified only if something really changed. If nothing differs, the row stays
        /// Unchanged and no SQL runs.
        /// </summary>
        bool updateDevice(cDevice _device)
        {
            DataRow row = deviceTable.Rows.Find(_device.Id);

            if (row["SerialNumber"].ToString() != _device.SerialNumber)
            {
                row["SerialNumber"] = _device.SerialNumber;
            }

            if (row["Name"].ToString() != _device.ShortDescription)
            {
                row["Name"] = _device.ShortDescription;
            }

            // Example: if only the Name differs, the row becomes Modified. The UPDATE below then
            // rewrites all nine columns from the device, not only the Name.
            if (Convert.ToDateTime(row["TimeStamp"]) != _device.LastConnection)
            {
                row["TimeStamp"] = _device.LastConnection;
            }

            if (row["Software"].ToString() != _device.Software)
            {
                row["Software"] = _device.Software;
            }

            if (row["Hardware"].ToString() != _device.Hardware)
            {
                row["Hardware"] = _device.Hardware;
            }

            if (row["ComProtocol"].ToString() != _device.CommunicationProtocol)
            {
                row["ComProtocol"] = _device.CommunicationProtocol;
            }

            if (row["Type"].ToString() != _device.Type)
            {
                row["Type"] = _device.Type;
            }

            if (Convert.ToInt32(row["ResetCounter"]) != _device.ResetCounter)
            {
                row["ResetCounter"] = _device.ResetCounter;
            }

            if ((Convert.ToInt32(row["Visible"]) > 0) != _device.Visible)
            {
                row["Visible"] = _device.Visible ? 1 : 0;
            }

            // update the SQL database if necessary
            if (row.RowState == DataRowState.Modified)
            {
                SQLiteCommand commandUpdate = new SQLiteCommand("UPDATE Devices SET SerialNumber=@SerialNumber,Name=@Name,TimeStamp=@TimeStamp,Software=@Software," +
                    "Hardware=@Hardware,Type=@Type,ComProtocol=@ComProtocol,ResetCounter=@ResetCounter,Visible=@Visible WHERE Id = @Id", connection);

                commandUpdate.Parameters.Add(new SQLiteParameter("@SerialNumber", _device.SerialNumber));
                commandUpdate.Parameters.Add(new SQLiteParameter("@Name", _device.ShortDescription));
                commandUpdate.Parameters.Add(new SQLiteParameter("@TimeStamp", _device.LastConnection));
                commandUpdate.Parameters.Add(new SQLiteParameter("@Software", _device.Software));
                commandUpdate.Parameters.Add(new SQLiteParameter("@Hardware", _device.Hardware));
                commandUpdate.Parameters.Add(new SQLiteParameter("@Type", _device.Type));
                commandUpdate.Parameters.Add(new SQLiteParameter("@ComProtocol", _device.CommunicationProtocol));
                commandUpdate.Parameters.Add(new SQLiteParameter("@Id", _device.Id));
                commandUpdate.Parameters.Add(new SQLiteParameter("@ResetCounter", _device.ResetCounter));
                commandUpdate.Parameters.Add(new SQLiteParameter("@Visible", _device.Visible ? 1 : 0));

                // Changes are accepted before the UPDATE runs, so the cached row counts as saved
                // even if the command affects no rows and the method returns false.
                row.AcceptChanges();

                return 1 == commandUpdate.ExecuteNonQuery();
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Replaces any previous cache with a fresh load. The primary key is set after Fill because
        /// the Id column only exists once Fill has built the schema.
        /// </summary>
        bool createDeviceTable()
        {
            // get all devices from database

            deviceTable = new DataTable("Devices");

            if (!fillDeviceTable())
            {
                return false;
            }

            deviceTable.PrimaryKey = new DataColumn[1] { deviceTable.Columns["Id"] };

            return true;
        }

        public DataTable DeviceTable
        {
            get
            {
                // The whole lazy load runs under databaseLock so two callers cannot both open the
                // database and fill the cache. Once loaded, the cached table is returned without
                // touching the database until ClearDeviceTable drops it.
                lock (databaseLock)
                {
                    if (deviceTable == null)
                    {
                        if (!openDatabase())
                        {
                            // Returns null when the database cannot be opened or loaded; the cache
                            // stays null, so the next call tries again.
                            return null;
                        }

                        try
                        {
                            if (!createDeviceTable())
                            {
                                return null;
                            }
                        }
                        finally
                        {
                            CloseDatabase();
                        }
                    }

                    return deviceTable;
                }
            }
        }

        /// <summary>
        /// Writes the list's devices in one transaction. Devices in COMMUNICATIONERROR state are
        /// skipped, those with Id -1 are inserted, and the rest are updated. Returns false when the
        /// database cannot be opened, when any single write reports failure, or when an exception
        /// occurs.
        /// </summary>
        public bool SaveDeviceList(cDeviceList _deviceList)
        {
            lock (databaseLock)
            {
                if (!openDatabase())
                {
                    return false;
                }

                SQLiteTransaction transaction;

                try
                {
                    if (deviceTable == null)
                    {
                        // The cache must exist before the loop, since insertDevice adds rows to it
                        // and updateDevice looks rows up in it. The return value is not checked
                        // here.
                        createDeviceTable();
                    }

                    transaction = connection.BeginTransaction();

                    try
                    {
                        foreach (cDevice device in _deviceList)
                        {
                            if (device.LineState != eLineState.COMMUNICATIONERROR)
                            {
                                if (device.Id == -1)
                                {
                                    if (!insertDevice(device))
                                    {
                                        return false;
                                    }
                                }
                                else
                                {
                                    if (!updateDevice(device))
                                    {
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                    finally
                    {
                        // The commit sits in a finally block, so writes made before an early false
                        // return or an exception are still committed.
                        transaction.Commit();
                    }
                }
                catch
                {
                    // Any exception from loading, beginning the transaction, writing or committing
                    // becomes a false result; the connection is still closed by the finally block
                    // below.
                    return false;
                }
                finally
                {
                    CloseDatabase();
                }

                return true;
            }
        }

        /// <summary>
        /// Drops the cache without taking databaseLock, so the next DeviceTable or SaveDeviceList
        /// call reloads it from the database.
        /// </summary>
        public void ClearDeviceTable()
        {
            deviceTable = null;
        }

        /// <summary>
        /// Opens the database, checks both tables, and closes it again in the finally block
        /// whatever the outcome.
        /// </summary>
        public override void CheckTableConsistency()
        {
            openDatabase();

            try
            {
                SQLiteCommand command = connection.CreateCommand();
                command.CommandText = String.Format("PRAGMA table_info ({0})", versionTableName);

                SQLiteDataAdapter adapter = new SQLiteDataAdapter(command);
                DataTable result = new DataTable();
                adapter.Fill(result);

                bool versionTableExists = false;

                if (result.Rows.Count == 0)
                {
                    // The flag is set to true when the version table returned no columns, i.e.
                    // when that table is absent; the branches below use it with that meaning.
                    versionTableExists = true;
                }

                command.CommandText = String.Format("PRAGMA table_info ({0})", tableName);

                SQLiteDataReader reader = command.ExecuteReader();
                bool exists = reader.Read();
                reader.Close();

                if (!exists)
                {
                    // create new table
                    buildTable();
                }
                else
                {
                    // get the current table version
                    if (versionTableExists)
                    {
                        // The table exists but its version is unknown, so importData(-1) wipes and
                        // recreates the file before the current version is recorded.
                        importData(-1);
                        base.writeVersionTableRecord(currentTableVersion);
                    }
                    else
                    {
                        command.CommandText = String.Format("SELECT MAX(Version) FROM {0}", versionTableName);
                        object result1 = command.ExecuteScalar();

                        int tableVersion;

                        // MAX over an empty version table yields DBNull, which is treated like a
                        // missing version (-1) and so also leads to a rebuild.
                        if (result1 is DBNull)
                        {
                            tableVersion = -1;
                        }
                        else
                        {
                            tableVersion = Convert.ToInt32(result1);
                        }

                        // Example: a stored version of 1 that differs from currentTableVersion
                        // makes importData(1) recreate the file; a matching version leaves
                        // everything as it is.
                        if (tableVersion != currentTableVersion)
                        {
                            importData(tableVersion);
                            writeVersionTableRecord(currentTableVersion);
                        }
                    }
                }
            }
            finally
            {
                CloseDatabase();
            }
        }

        /// <summary>
        /// Runs the consistency check on a throwaway repository, so the schema can be verified
        /// without creating a device list.
        /// </summary>
        public static void CheckDatabaseStructure(string _connectionString, string _databaseFilePath)
        {
            cDeviceDatabaseRepository repository = new cDeviceDatabaseRepository(_connectionString, _databaseFilePath);

            repository.CheckTableConsistency();
        }
    }


}
