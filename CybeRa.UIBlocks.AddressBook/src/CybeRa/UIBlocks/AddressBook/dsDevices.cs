/*
 * Holds device rows in memory and moves them to and from the SQLite table AB_Devices. dsDevices
 * owns one AB_DevicesDataTable whose typed rows expose DEVICE_ID and SYNC. The adapter fills that
 * table with a SELECT, writes pending changes back through a command builder, and runs single
 * statements (row-ID lookup, insert, SYNC update) through run. run opens the adapter's one
 * connection only when it is closed and closes it again afterwards. The Connection needs its
 * connection string set before the first call; nothing shown here sets it.
 */
using System;
using System.Data;
using System.Data.SQLite;

namespace CybeRa.UIBlocks.AddressBook
{
    /// <summary>
    /// Typed data set of the devices whose address book is stored (table AB_Devices) and their
    /// synchronisation flag.
    /// </summary>
    [System.ComponentModel.DesignerCategory("code")]
    public class dsDevices : DataSet
    {
        private AB_DevicesDataTable tableAB_Devices;

        public dsDevices()
        {
            this.DataSetName = "dsDevices";
            // The table is built in the constructor, so AB_Devices is never null once the data set
            // exists.
            this.tableAB_Devices = new AB_DevicesDataTable();
            this.Tables.Add(this.tableAB_Devices);
        }

        public AB_DevicesDataTable AB_Devices
        {
            get { return this.tableAB_Devices; }
        }

        public class AB_DevicesDataTable : TypedTableBase<AB_DevicesRow>
        {
            internal DataColumn columnID, columnDEVICE_ID, columnSYNC;

            public AB_DevicesDataTable()
            {
                this.TableName = "AB_Devices";
                columnID = Columns.Add("ID", typeof(long));
                columnID.AutoIncrement = true;
                // Unsaved rows get local keys -1, -2, -3 and so on, counting downward.
                columnID.AutoIncrementSeed = -1;
                columnID.AutoIncrementStep = -1;
                columnDEVICE_ID = Columns.Add("DEVICE_ID", typeof(string));
                columnSYNC = Columns.Add("SYNC", typeof(string));
                // The key on ID is what the command builder in Update uses to find rows for UPDATE
                // and DELETE statements.
                this.PrimaryKey = new DataColumn[] { columnID };
            }

            /// <summary>
            /// Clone, Copy and NewRow go through these overrides, so they yield AB_DevicesRow
            /// objects rather than plain DataRow objects.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new AB_DevicesDataTable();
            }

            protected override Type GetRowType()
            {
                return typeof(AB_DevicesRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new AB_DevicesRow(builder);
            }
        }

        public class AB_DevicesRow : DataRow
        {
            private readonly AB_DevicesDataTable t;

            internal AB_DevicesRow(DataRowBuilder rb) : base(rb)
            {
                // The owning table is cached so the typed properties can index by its DataColumn
                // fields instead of by column name.
                t = (AB_DevicesDataTable)this.Table;
            }

            /// <summary>
            /// `as string` turns a DBNull cell into null instead of throwing.
            /// </summary>
            public string DEVICE_ID { get { return this[t.columnDEVICE_ID] as string; } set { this[t.columnDEVICE_ID] = value; } }
            public string SYNC { get { return this[t.columnSYNC] as string; } set { this[t.columnSYNC] = value; } }
        }
    }
}

namespace CybeRa.UIBlocks.AddressBook.dsDevicesTableAdapters
{
    /// <summary>
    /// Reads and writes AB_Devices. A closed connection is opened for each call and closed again.
    /// </summary>
    [System.ComponentModel.DesignerCategory("code")]
    public class AB_DevicesTableAdapter : System.ComponentModel.Component
    {
        /// <summary>
        /// The trailing space lets callers append a WHERE clause directly, as GetDataByDeviceID
        /// does.
        /// </summary>
        private const string SELECT = "SELECT ID, DEVICE_ID, SYNC FROM AB_Devices ";

        private SQLiteConnection _connection = new SQLiteConnection();

        public SQLiteConnection Connection
        {
            get { return _connection; }
        }

        private SQLiteCommand command(string sql, params object[] nameValues)
        {
            SQLiteCommand com = new SQLiteCommand(sql, _connection);
            for (int i = 0; i < nameValues.Length; i += 2)
            {
                com.Parameters.AddWithValue((string)nameValues[i], nameValues[i + 1]);
            }
            return com;
        }

        private object run(bool scalar, string sql, params object[] nameValues)
        {
            // Records whether the caller already had the connection open, so that only a
            // connection opened here is closed here.
            bool open = _connection.State == ConnectionState.Open;
            if (!open) _connection.Open();
            try
            {
                using (SQLiteCommand com = command(sql, nameValues))
                {
                    // The scalar path returns the first column of the first row, or null when
                    // there are no rows; the non-query path returns a boxed int count.
                    return scalar ? com.ExecuteScalar() : com.ExecuteNonQuery();
                }
            }
            finally
            {
                // This runs even when the command throws, so a failed statement does not leave the
                // connection open.
                if (!open) _connection.Close();
            }
        }

        public int Fill(dsDevices.AB_DevicesDataTable dataTable)
        {
            // Clearing first makes the table mirror the database rather than merging into old
            // rows; the return value is the number of rows loaded.
            dataTable.Clear();
            using (SQLiteDataAdapter select = new SQLiteDataAdapter(command(SELECT)))
            {
                return select.Fill(dataTable);
            }
        }

        public dsDevices.AB_DevicesDataTable GetDataByDeviceID(string DEVICE_ID)
        {
            dsDevices.AB_DevicesDataTable dataTable = new dsDevices.AB_DevicesDataTable();
            // Each call returns a new table holding only rows whose DEVICE_ID equals the argument;
            // a null argument matches no rows.
            using (SQLiteDataAdapter select = new SQLiteDataAdapter(command(SELECT + "WHERE DEVICE_ID = @DEVICE_ID", "@DEVICE_ID", DEVICE_ID)))
            {
                select.Fill(dataTable);
            }
            return dataTable;
        }

        /// <summary>
        /// Writes the table's pending rows.
        /// </summary>
        public int Update(dsDevices.AB_DevicesDataTable dataTable)
        {
            // The command builder derives INSERT, UPDATE and DELETE from this SELECT and needs its
            // key column ID; the result counts rows written.
            using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(command(SELECT)))
            using (SQLiteCommandBuilder builder = new SQLiteCommandBuilder(adapter))
            {
                return adapter.Update(dataTable);
            }
        }

        /// <summary>
        /// The row ID of the device, null when it has none.
        /// </summary>
        public object GetDeviceID(string DEVICE_ID)
        {
            // Returns the boxed ID from the first matching row; when DEVICE_ID appears in several
            // rows, only one ID comes back.
            return run(true, "SELECT ID FROM AB_Devices WHERE DEVICE_ID = @DEVICE_ID", "@DEVICE_ID", DEVICE_ID);
        }

        public int Insert(string DEVICE_ID, string SYNC)
        {
            return (int)run(false, "INSERT INTO AB_Devices (DEVICE_ID, SYNC) VALUES (@DEVICE_ID, @SYNC)", "@DEVICE_ID", DEVICE_ID, "@SYNC", SYNC);
        }

        public int UpdateDevice(string SYNC, string DEVICE_ID)
        {
            // Returns 0 when no row has that DEVICE_ID, so a caller can fall back to Insert.
            return (int)run(false, "UPDATE AB_Devices SET SYNC = @SYNC WHERE DEVICE_ID = @DEVICE_ID", "@SYNC", SYNC, "@DEVICE_ID", DEVICE_ID);
        }
    }
}
