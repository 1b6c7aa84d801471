/*
 * Keeps, for each device, a list of contacts deleted on that device, as AB_DeletedList rows
 * holding a LUID and a full name. dsDeletedList wraps one typed table of that shape.
 * AB_DeletedListTableAdapter reads a device's entries into a new table, clears them, or inserts
 * one entry. Each adapter call builds and disposes its own SQLiteCommand on the shared connection,
 * whose connection string has to be set first.
 */
using System;
using System.Data;
using System.Data.SQLite;

namespace CybeRa.UIBlocks.AddressBook
{
    /// <summary>
    /// Typed data set of the contacts deleted in the device that were linked to an outside
    /// address book (table AB_DeletedList: the outside LUID and the full name of each).
    /// </summary>
    [System.ComponentModel.DesignerCategory("code")]
    public class dsDeletedList : DataSet
    {
        private AB_DeletedListDataTable tableAB_DeletedList;

        public dsDeletedList()
        {
            this.DataSetName = "dsDeletedList";
            this.tableAB_DeletedList = new AB_DeletedListDataTable();
            this.Tables.Add(this.tableAB_DeletedList);
        }

        public AB_DeletedListDataTable AB_DeletedList
        {
            get { return this.tableAB_DeletedList; }
        }

        /// <summary>
        /// Unlike the contacts table it sets no primary key, so Rows.Find throws, and repeated
        /// entries stay as separate rows.
        /// </summary>
        public class AB_DeletedListDataTable : TypedTableBase<AB_DeletedListRow>
        {
            internal DataColumn columnID, columnAB_ID, columnDEVICE_ID, columnLUID, columnFULL_NAME;

            public AB_DeletedListDataTable()
            {
                this.TableName = "AB_DeletedList";
                // ID and AB_ID are filled from the database but have no typed property on the row;
                // read them through the column name.
                columnID = Columns.Add("ID", typeof(long));
                columnAB_ID = Columns.Add("AB_ID", typeof(long));
                columnDEVICE_ID = Columns.Add("DEVICE_ID", typeof(string));
                columnLUID = Columns.Add("LUID", typeof(string));
                columnFULL_NAME = Columns.Add("FULL_NAME", typeof(string));
            }

            protected override DataTable CreateInstance()
            {
                return new AB_DeletedListDataTable();
            }

            protected override Type GetRowType()
            {
                return typeof(AB_DeletedListRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new AB_DeletedListRow(builder);
            }
        }

        /// <summary>
        /// Exposes only DEVICE_ID, LUID and FULL_NAME; a DBNull cell reads as null.
        /// </summary>
        public class AB_DeletedListRow : DataRow
        {
            private readonly AB_DeletedListDataTable t;

            internal AB_DeletedListRow(DataRowBuilder rb) : base(rb)
            {
                // The cast holds because rows are built only by NewRowFromBuilder of
                // AB_DeletedListDataTable.
                t = (AB_DeletedListDataTable)this.Table;
            }

            public string DEVICE_ID { get { return this[t.columnDEVICE_ID] as string; } set { this[t.columnDEVICE_ID] = value; } }
            public string LUID { get { return this[t.columnLUID] as string; } set { this[t.columnLUID] = value; } }
            public string FULL_NAME { get { return this[t.columnFULL_NAME] as string; } set { this[t.columnFULL_NAME] = value; } }
        }
    }
}

namespace CybeRa.UIBlocks.AddressBook.dsDeletedListTableAdapters
{
    /// <summary>
    /// Writes AB_DeletedList. A closed connection is opened for the call and closed again.
    /// </summary>
    [System.ComponentModel.DesignerCategory("code")]
    public class AB_DeletedListTableAdapter : System.ComponentModel.Component
    {
        private SQLiteConnection _connection = new SQLiteConnection();

        public SQLiteConnection Connection
        {
            get { return _connection; }
        }

        private bool _clearBeforeFill = true;

        public bool ClearBeforeFill
        {
            get { return _clearBeforeFill; }
            set { _clearBeforeFill = value; }
        }

        /// <summary>
        /// The table is new on each call, so entries never mix with an earlier result. Fill opens a
        /// closed connection and closes it again, which is why this method does not open or close
        /// the connection itself.
        /// </summary>
        public dsDeletedList.AB_DeletedListDataTable GetDataByDeviceID(string DEVICE_ID)
        {
            dsDeletedList.AB_DeletedListDataTable dataTable = new dsDeletedList.AB_DeletedListDataTable();
            using (SQLiteCommand com = new SQLiteCommand("SELECT ID, AB_ID, DEVICE_ID, LUID, FULL_NAME FROM AB_DeletedList WHERE DEVICE_ID = @DEVICE_ID", _connection))
            {
                com.Parameters.AddWithValue("@DEVICE_ID", DEVICE_ID);
                using (SQLiteDataAdapter select = new SQLiteDataAdapter(com))
                {
                    select.Fill(dataTable);
                }
            }
            return dataTable;
        }

        /// <summary>
        /// Removes only this device's entries and returns how many there were. A connection that is
        /// already open is neither opened nor closed here, so the delete can join the caller's
        /// transaction.
        /// </summary>
        public int ClearTable(string DEVICE_ID)
        {
            bool open = _connection.State == ConnectionState.Open;
            if (!open) _connection.Open();
            try
            {
                using (SQLiteCommand com = new SQLiteCommand("DELETE FROM AB_DeletedList WHERE DEVICE_ID = @DEVICE_ID", _connection))
                {
                    com.Parameters.AddWithValue("@DEVICE_ID", DEVICE_ID);
                    return com.ExecuteNonQuery();
                }
            }
            finally
            {
                if (!open) _connection.Close();
            }
        }

        /// <summary>
        /// Records a deleted contact by its outside LUID and full name, without the contact's row ID.
        /// </summary>
        public int InsertWithoutABID(string DEVICE_ID, string LUID, string FULL_NAME)
        {
            bool open = _connection.State == ConnectionState.Open;
            if (!open) _connection.Open();
            try
            {
                // ID and AB_ID are not in the column list, so they take whatever the table gives
                // to columns left out of an insert.
                using (SQLiteCommand com = new SQLiteCommand("INSERT INTO AB_DeletedList (DEVICE_ID, LUID, FULL_NAME) VALUES (@DEVICE_ID, @LUID, @FULL_NAME)", _connection))
                {
                    com.Parameters.AddWithValue("@DEVICE_ID", DEVICE_ID);
                    com.Parameters.AddWithValue("@LUID", LUID);
                    com.Parameters.AddWithValue("@FULL_NAME", FULL_NAME);
                    return com.ExecuteNonQuery();
                }
            }
            finally
            {
                if (!open) _connection.Close();
            }
        }
    }
}
