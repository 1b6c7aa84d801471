/*
 * Holds a device's address-book contacts in memory and moves them to and from the SQLite table
 * AB_Contacts. dsContacts owns one AB_ContactsDataTable, whose rows are AB_ContactsRow objects
 * with typed properties. AB_ContactsTableAdapter fills such tables with SELECT queries that always
 * filter on DEVICE_ID, and writes edited rows back through a SQLiteDataAdapter it builds on first
 * use. Bulk changes by LUID or by device skip the data table and run one SQL statement each
 * through execute. Every command shares one SQLiteConnection, so its connection string has to be
 * set before the first call.
 */
using System;
using System.Data;
using System.Data.SQLite;

namespace CybeRa.UIBlocks.AddressBook
{
    /// <summary>
    /// Typed data set of the address book: the contacts of table AB_Contacts in CybeRa.sqlite
    /// (created by AddressBookEng.CheckTable from CreateTable1_0.sql).
    /// </summary>
    [System.ComponentModel.DesignerCategory("code")]
    public class dsContacts : DataSet
    {
        private AB_ContactsDataTable tableAB_Contacts;

        /// <summary>
        /// Creates the one table and registers it, so AB_Contacts and Tables["AB_Contacts"] return
        /// the same object.
        /// </summary>
        public dsContacts()
        {
            this.DataSetName = "dsContacts";
            this.tableAB_Contacts = new AB_ContactsDataTable();
            this.Tables.Add(this.tableAB_Contacts);
        }

        public AB_ContactsDataTable AB_Contacts
        {
            get { return this.tableAB_Contacts; }
        }

        /// <summary>
        /// Fixes the set and order of the columns; AddAB_ContactsRow builds its ItemArray in
        /// exactly this order.
        /// </summary>
        public class AB_ContactsDataTable : TypedTableBase<AB_ContactsRow>
        {
            /// <summary>
            /// Internal so AB_ContactsRow can reach cells through the column objects instead of
            /// looking them up by name.
            /// </summary>
            internal DataColumn columnCONTACT_ID, columnFIRST_NAME, columnLAST_NAME, columnCOMPANY, columnHOME, columnBUSINESS,
                columnMOBILE, columnNOTE, columnRINGTONE, columnLUID, columnEDITED, columnEXT_LUID, columnHASH, columnDEVICE_ID,
                columnFULL_NAME, columnGUID, columnTIMESTAMPS, columnPBID, columnPB_EDITABLE, columnHOME_LINE, columnMOBILE_LINE,
                columnBUSINESS_LINE;

            public AB_ContactsDataTable()
            {
                this.TableName = "AB_Contacts";
                columnCONTACT_ID = Columns.Add("CONTACT_ID", typeof(long));
                columnCONTACT_ID.AutoIncrement = true;
                // Seed and step -1 give new, unsaved rows the keys -1, -2, -3 and so on, which
                // cannot clash with the row IDs SQLite assigns from 1 upward; after an insert the
                // adapter replaces the temporary key with the stored one.
                columnCONTACT_ID.AutoIncrementSeed = -1;
                columnCONTACT_ID.AutoIncrementStep = -1;
                columnFIRST_NAME = Columns.Add("FIRST_NAME", typeof(string));
                columnLAST_NAME = Columns.Add("LAST_NAME", typeof(string));
                columnCOMPANY = Columns.Add("COMPANY", typeof(string));
                columnHOME = Columns.Add("HOME", typeof(string));
                columnBUSINESS = Columns.Add("BUSINESS", typeof(string));
                columnMOBILE = Columns.Add("MOBILE", typeof(string));
                columnNOTE = Columns.Add("NOTE", typeof(string));
                columnRINGTONE = Columns.Add("RINGTONE", typeof(int));
                columnLUID = Columns.Add("LUID", typeof(string));
                columnEDITED = Columns.Add("EDITED", typeof(string));
                columnEXT_LUID = Columns.Add("EXT_LUID", typeof(string));
                columnHASH = Columns.Add("HASH", typeof(string));
                columnDEVICE_ID = Columns.Add("DEVICE_ID", typeof(string));
                columnFULL_NAME = Columns.Add("FULL_NAME", typeof(string));
                columnGUID = Columns.Add("GUID", typeof(string));
                columnTIMESTAMPS = Columns.Add("TIMESTAMPS", typeof(long));
                columnPBID = Columns.Add("PBID", typeof(long));
                columnPB_EDITABLE = Columns.Add("PB_EDITABLE", typeof(string));
                columnHOME_LINE = Columns.Add("HOME_LINE", typeof(int));
                columnMOBILE_LINE = Columns.Add("MOBILE_LINE", typeof(int));
                columnBUSINESS_LINE = Columns.Add("BUSINESS_LINE", typeof(int));
                // The key lets Fill with ClearBeforeFill off refresh rows already present instead
                // of adding duplicates, and lets Rows.Find look a contact up by CONTACT_ID.
                this.PrimaryKey = new DataColumn[] { columnCONTACT_ID };
            }

            /// <summary>
            /// Casts the stored row; an index outside 0..Rows.Count-1 throws.
            /// </summary>
            public AB_ContactsRow this[int index]
            {
                get { return (AB_ContactsRow)this.Rows[index]; }
            }

            /// <summary>
            /// Adds the row to this table only, in state Added; nothing reaches the database until
            /// Update runs the InsertCommand for it.
            /// </summary>
            public AB_ContactsRow AddAB_ContactsRow(string FIRST_NAME, string LAST_NAME, string COMPANY, string HOME, string BUSINESS, string MOBILE, string NOTE,
                int RINGTONE, string LUID, string EDITED, string EXT_LUID, string HASH, string DEVICE_ID, string FULL_NAME, string GUID, long TIMESTAMPS,
                long PBID, string PB_EDITABLE, int HOME_LINE, int MOBILE_LINE, int BUSINESS_LINE)
            {
                AB_ContactsRow row = (AB_ContactsRow)this.NewRow();
                // The leading null stands for CONTACT_ID and leaves the negative auto-increment
                // value the new row already holds; the other values must follow the column order
                // set in the constructor.
                row.ItemArray = new object[] { null, FIRST_NAME, LAST_NAME, COMPANY, HOME, BUSINESS, MOBILE, NOTE, RINGTONE, LUID, EDITED, EXT_LUID, HASH,
                    DEVICE_ID, FULL_NAME, GUID, TIMESTAMPS, PBID, PB_EDITABLE, HOME_LINE, MOBILE_LINE, BUSINESS_LINE };
                this.Rows.Add(row);
                return row;
            }

            /// <summary>
            /// Used by Clone and Copy, so the copy is again an AB_ContactsDataTable with the same
            /// typed rows.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new AB_ContactsDataTable();
            }

            protected override Type GetRowType()
            {
                return typeof(AB_ContactsRow);
            }

            /// <summary>
            /// Every row made by NewRow, Fill or an import is an AB_ContactsRow, which the casts in
            /// the indexer and in AddAB_ContactsRow depend on.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new AB_ContactsRow(builder);
            }
        }

        /// <summary>
        /// A contact row; an empty (DBNull) text reads as null, an empty number as 0.
        /// </summary>
        public class AB_ContactsRow : DataRow
        {
            /// <summary>
            /// The owning typed table, kept so the properties can reach its column fields directly.
            /// </summary>
            private readonly AB_ContactsDataTable t;

            internal AB_ContactsRow(DataRowBuilder rb) : base(rb)
            {
                // The cast holds because rows are built only by NewRowFromBuilder of
                // AB_ContactsDataTable.
                t = (AB_ContactsDataTable)this.Table;
            }

            /// <summary>
            /// Reads a numeric cell as long, with DBNull giving 0; Convert.ToInt64 accepts whatever
            /// numeric type the cell holds. The int properties narrow this result, so a stored
            /// RINGTONE of 3 reads as 3 and a missing one as 0.
            /// </summary>
            private long number(DataColumn c) { return IsNull(c) ? 0 : Convert.ToInt64(this[c]); }

            /// <summary>
            /// Negative for a row that has not been saved yet.
            /// </summary>
            public long CONTACT_ID { get { return number(t.columnCONTACT_ID); } set { this[t.columnCONTACT_ID] = value; } }
            public string FIRST_NAME { get { return this[t.columnFIRST_NAME] as string; } set { this[t.columnFIRST_NAME] = value; } }
            public string LAST_NAME { get { return this[t.columnLAST_NAME] as string; } set { this[t.columnLAST_NAME] = value; } }
            public string COMPANY { get { return this[t.columnCOMPANY] as string; } set { this[t.columnCOMPANY] = value; } }
            public string HOME { get { return this[t.columnHOME] as string; } set { this[t.columnHOME] = value; } }
            public string BUSINESS { get { return this[t.columnBUSINESS] as string; } set { this[t.columnBUSINESS] = value; } }
            public string MOBILE { get { return this[t.columnMOBILE] as string; } set { this[t.columnMOBILE] = value; } }
            public string NOTE { get { return this[t.columnNOTE] as string; } set { this[t.columnNOTE] = value; } }
            public int RINGTONE { get { return (int)number(t.columnRINGTONE); } set { this[t.columnRINGTONE] = value; } }
            public string LUID { get { return this[t.columnLUID] as string; } set { this[t.columnLUID] = value; } }
            public string EDITED { get { return this[t.columnEDITED] as string; } set { this[t.columnEDITED] = value; } }
            public string EXT_LUID { get { return this[t.columnEXT_LUID] as string; } set { this[t.columnEXT_LUID] = value; } }
            public string HASH { get { return this[t.columnHASH] as string; } set { this[t.columnHASH] = value; } }
            public string DEVICE_ID { get { return this[t.columnDEVICE_ID] as string; } set { this[t.columnDEVICE_ID] = value; } }
            public string FULL_NAME { get { return this[t.columnFULL_NAME] as string; } set { this[t.columnFULL_NAME] = value; } }
            public string GUID { get { return this[t.columnGUID] as string; } set { this[t.columnGUID] = value; } }
            public long TIMESTAMPS { get { return number(t.columnTIMESTAMPS); } set { this[t.columnTIMESTAMPS] = value; } }
            public long PBID { get { return number(t.columnPBID); } set { this[t.columnPBID] = value; } }
            public string PB_EDITABLE { get { return this[t.columnPB_EDITABLE] as string; } set { this[t.columnPB_EDITABLE] = value; } }
            public int HOME_LINE { get { return (int)number(t.columnHOME_LINE); } set { this[t.columnHOME_LINE] = value; } }
            public int MOBILE_LINE { get { return (int)number(t.columnMOBILE_LINE); } set { this[t.columnMOBILE_LINE] = value; } }
            public int BUSINESS_LINE { get { return (int)number(t.columnBUSINESS_LINE); } set { this[t.columnBUSINESS_LINE] = value; } }
        }
    }
}

namespace CybeRa.UIBlocks.AddressBook.dsContactsTableAdapters
{
    /// <summary>
    /// Reads and writes AB_Contacts; every query is limited to one device (DEVICE_ID). The
    /// connection string is set by the engine through Connection. A closed connection is opened
    /// for each call and closed again, an open one (with its transaction) is used as it is.
    /// </summary>
    [System.ComponentModel.DesignerCategory("code")]
    public class AB_ContactsTableAdapter : System.ComponentModel.Component
    {
        /// <summary>
        /// Column list shared by SELECT, INSERT and UPDATE. Adapter splits it on ", " to make
        /// parameter names, so the entries must stay separated by exactly a comma and one space.
        /// </summary>
        private const string COLUMNS = "FIRST_NAME, LAST_NAME, COMPANY, HOME, BUSINESS, MOBILE, NOTE, RINGTONE, LUID, EDITED, EXT_LUID, HASH, DEVICE_ID, " +
                                       "FULL_NAME, GUID, TIMESTAMPS, PBID, PB_EDITABLE, HOME_LINE, MOBILE_LINE, BUSINESS_LINE";
        /// <summary>
        /// The trailing space lets a WHERE clause be appended directly.
        /// </summary>
        private const string SELECT = "SELECT CONTACT_ID, " + COLUMNS + " FROM AB_Contacts ";

        /// <summary>
        /// Created empty; the engine sets its connection string through Connection. Every command
        /// built in this class is bound to this one object.
        /// </summary>
        private SQLiteConnection _connection = new SQLiteConnection();
        private SQLiteDataAdapter _adapter;
        private bool _clearBeforeFill = true;

        public SQLiteConnection Connection
        {
            get { return _connection; }
        }

        public bool ClearBeforeFill
        {
            get { return _clearBeforeFill; }
            set { _clearBeforeFill = value; }
        }

        private SQLiteDataAdapter Adapter
        {
            get
            {
                if (_adapter == null)
                {
                    string[] cols = COLUMNS.Split(new string[] { ", " }, StringSplitOptions.None);
                    _adapter = new SQLiteDataAdapter();
                    // The appended SELECT returns the row just stored. With FirstReturnedRecord
                    // its values, above all the new CONTACT_ID, are copied back into the DataRow.
                    _adapter.InsertCommand = command("INSERT INTO AB_Contacts (" + COLUMNS + ") VALUES (@" + string.Join(", @", cols) + "); " +
                                                     SELECT + "WHERE CONTACT_ID = last_insert_rowid()");
                    _adapter.InsertCommand.UpdatedRowSource = System.Data.UpdateRowSource.FirstReturnedRecord;
                    _adapter.UpdateCommand = command("UPDATE AB_Contacts SET " + string.Join(", ", Array.ConvertAll(cols, c => c + " = @" + c)) +
                                                     " WHERE CONTACT_ID = @Original_CONTACT_ID");
                    // Each parameter takes its value from the current version of the row's column
                    // of the same name.
                    foreach (string c in cols)
                    {
                        _adapter.InsertCommand.Parameters.Add(new SQLiteParameter("@" + c) { SourceColumn = c });
                        _adapter.UpdateCommand.Parameters.Add(new SQLiteParameter("@" + c) { SourceColumn = c });
                    }
                    // Reads the original version, so the WHERE finds the stored row by the key it
                    // was loaded with.
                    _adapter.UpdateCommand.Parameters.Add(new SQLiteParameter("@Original_CONTACT_ID") { SourceColumn = "CONTACT_ID", SourceVersion = DataRowVersion.Original });
                    // A deleted row has only an original version, so the key has to be read from
                    // that version.
                    _adapter.DeleteCommand = command("DELETE FROM AB_Contacts WHERE CONTACT_ID = @Original_CONTACT_ID");
                    _adapter.DeleteCommand.Parameters.Add(new SQLiteParameter("@Original_CONTACT_ID") { SourceColumn = "CONTACT_ID", SourceVersion = DataRowVersion.Original });
                }
                return _adapter;
            }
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

        /// <summary>
        /// With ClearBeforeFill off, existing rows are kept and rows with the same CONTACT_ID are
        /// refreshed. Fill opens a closed connection and closes it again, and leaves an open one
        /// open. Returns the number of rows added or refreshed.
        /// </summary>
        private int fill(dsContacts.AB_ContactsDataTable dataTable, string where, params object[] nameValues)
        {
            if (_clearBeforeFill)
            {
                dataTable.Clear();
            }
            using (SQLiteDataAdapter select = new SQLiteDataAdapter(command(SELECT + where, nameValues)))
            {
                return select.Fill(dataTable);
            }
        }

        /// <summary>
        /// The table is always new, so ClearBeforeFill makes no difference on this path.
        /// </summary>
        private dsContacts.AB_ContactsDataTable getData(string where, params object[] nameValues)
        {
            dsContacts.AB_ContactsDataTable dataTable = new dsContacts.AB_ContactsDataTable();
            fill(dataTable, where, nameValues);
            return dataTable;
        }

        /// <summary>
        /// Opens the connection only if it is closed, and closes it in finally only in that case. A
        /// connection the caller opened, possibly with a transaction, therefore stays open even
        /// when the command throws. Returns the affected row count.
        /// </summary>
        private int execute(string sql, params object[] nameValues)
        {
            bool open = _connection.State == ConnectionState.Open;
            if (!open) _connection.Open();
            try
            {
                using (SQLiteCommand com = command(sql, nameValues))
                {
                    return com.ExecuteNonQuery();
                }
            }
            finally
            {
                if (!open) _connection.Close();
            }
        }

        public int Fill(dsContacts.AB_ContactsDataTable dataTable, string DEVICE_ID)
        {
            return fill(dataTable, "WHERE DEVICE_ID = @DEVICE_ID", "@DEVICE_ID", DEVICE_ID);
        }

        public dsContacts.AB_ContactsDataTable GetData(string DEVICE_ID)
        {
            return getData("WHERE DEVICE_ID = @DEVICE_ID", "@DEVICE_ID", DEVICE_ID);
        }

        /// <summary>
        /// Can return several rows when a LUID repeats within a device.
        /// </summary>
        public dsContacts.AB_ContactsDataTable GetDataByLUID(string LUID, string DEVICE_ID)
        {
            return getData("WHERE LUID = @LUID AND DEVICE_ID = @DEVICE_ID", "@LUID", LUID, "@DEVICE_ID", DEVICE_ID);
        }

        /// <summary>
        /// The contacts of phone book PBID together with those of the device's own phone book (PBID 0).
        /// </summary>
        public int FillByPBID(dsContacts.AB_ContactsDataTable dataTable, string DEVICE_ID, long PBID)
        {
            return fill(dataTable, "WHERE DEVICE_ID = @DEVICE_ID AND (PBID = @PBID OR PBID = 0)", "@DEVICE_ID", DEVICE_ID, "@PBID", PBID);
        }

        public dsContacts.AB_ContactsDataTable GetDataByPBID(string DEVICE_ID, long PBID)
        {
            return getData("WHERE DEVICE_ID = @DEVICE_ID AND (PBID = @PBID OR PBID = 0)", "@DEVICE_ID", DEVICE_ID, "@PBID", PBID);
        }

        /// <summary>
        /// The contacts of phone book PBID only.
        /// </summary>
        public int FillByPBIDStrict(dsContacts.AB_ContactsDataTable dataTable, string DEVICE_ID, long PBID)
        {
            return fill(dataTable, "WHERE DEVICE_ID = @DEVICE_ID AND PBID = @PBID", "@DEVICE_ID", DEVICE_ID, "@PBID", PBID);
        }

        public dsContacts.AB_ContactsDataTable GetDataByPBIDStrict(string DEVICE_ID, long PBID)
        {
            return getData("WHERE DEVICE_ID = @DEVICE_ID AND PBID = @PBID", "@DEVICE_ID", DEVICE_ID, "@PBID", PBID);
        }

        /// <summary>
        /// Runs the insert, update or delete command for every Added, Modified and Deleted row,
        /// returns how many were written, and accepts the changes afterwards.
        /// </summary>
        public int Update(dsContacts.AB_ContactsDataTable dataTable)
        {
            return Adapter.Update(dataTable);
        }

        public int Update(dsContacts dataSet)
        {
            return Adapter.Update(dataSet.AB_Contacts);
        }

        /// <summary>
        /// Saves only this row, whatever state the other rows of its table are in.
        /// </summary>
        public int Update(DataRow dataRow)
        {
            return Adapter.Update(new DataRow[] { dataRow });
        }

        /// <summary>
        /// Removes every contact of the device with that LUID, not just the first, and returns how
        /// many were removed.
        /// </summary>
        public int DeleteByLUID(string LUID, string DEVICE_ID)
        {
            return execute("DELETE FROM AB_Contacts WHERE LUID = @LUID AND DEVICE_ID = @DEVICE_ID", "@LUID", LUID, "@DEVICE_ID", DEVICE_ID);
        }

        public int DeleteAll(string DEVICE_ID)
        {
            // Removes every contact of the device, whatever its PBID.
            return execute("DELETE FROM AB_Contacts WHERE DEVICE_ID = @DEVICE_ID", "@DEVICE_ID", DEVICE_ID);
        }

        /// <summary>
        /// Deletes the contacts of the paired phones' phone books (every PBID but the device's own 0).
        /// </summary>
        public int DeleteDeviceMobilePB(string DEVICE_ID)
        {
            return execute("DELETE FROM AB_Contacts WHERE DEVICE_ID = @DEVICE_ID AND PBID <> 0", "@DEVICE_ID", DEVICE_ID);
        }

        /// <summary>
        /// Writes the given EDITED value into every contact of the device, whatever value the
        /// caller passes.
        /// </summary>
        public int SetEditedFlagOn(string EDITED, string DEVICE_ID)
        {
            return execute("UPDATE AB_Contacts SET EDITED = @EDITED WHERE DEVICE_ID = @DEVICE_ID", "@EDITED", EDITED, "@DEVICE_ID", DEVICE_ID);
        }

        public int SetEditedItemFlagOn(string EDITED, string LUID, string DEVICE_ID)
        {
            return execute("UPDATE AB_Contacts SET EDITED = @EDITED WHERE LUID = @LUID AND DEVICE_ID = @DEVICE_ID", "@EDITED", EDITED, "@LUID", LUID, "@DEVICE_ID", DEVICE_ID);
        }

        /// <summary>
        /// Filters on the primary key, so the result holds at most one row.
        /// </summary>
        public dsContacts.AB_ContactsDataTable GetByContactID(int CONTACT_ID)
        {
            return getData("WHERE CONTACT_ID = @CONTACT_ID", "@CONTACT_ID", CONTACT_ID);
        }

        /// <summary>
        /// Forgets the outside address book's LUID and hash of every contact of the device (the
        /// synchronisation then meets all outside contacts as new).
        /// </summary>
        public int ClearEXTPart(string DEVICE_ID)
        {
            return execute("UPDATE AB_Contacts SET EXT_LUID = NULL, HASH = NULL WHERE DEVICE_ID = @DEVICE_ID", "@DEVICE_ID", DEVICE_ID);
        }

        /// <summary>
        /// Touches every contact of the device with that LUID; returns 0 when none match.
        /// </summary>
        public int UpdateExtLUIDHash(string EXT_LUID, string HASH, string DEVICE_ID, string LUID)
        {
            return execute("UPDATE AB_Contacts SET EXT_LUID = @EXT_LUID, HASH = @HASH WHERE LUID = @LUID AND DEVICE_ID = @DEVICE_ID",
                           "@EXT_LUID", EXT_LUID, "@HASH", HASH, "@LUID", LUID, "@DEVICE_ID", DEVICE_ID);
        }

        /// <summary>
        /// Overwrites the listed fields of the matching contacts; GUID, TIMESTAMPS, PBID,
        /// PB_EDITABLE and the keys are left unchanged. It does not go through a DataRow, so a
        /// table loaded earlier keeps the old values until it is filled again.
        /// </summary>
        public int UpdateByLUID(string FIRST_NAME, string LAST_NAME, string COMPANY, string HOME, string BUSINESS, string MOBILE, string NOTE,
                                int RINGTONE, string EDITED, string EXT_LUID, string HASH, string FULL_NAME,
                                int HOME_LINE, int MOBILE_LINE, int BUSINESS_LINE, string DEVICE_ID, string LUID)
        {
            return execute("UPDATE AB_Contacts SET FIRST_NAME = @FIRST_NAME, LAST_NAME = @LAST_NAME, COMPANY = @COMPANY, HOME = @HOME, BUSINESS = @BUSINESS, " +
                           "MOBILE = @MOBILE, NOTE = @NOTE, RINGTONE = @RINGTONE, EDITED = @EDITED, EXT_LUID = @EXT_LUID, HASH = @HASH, FULL_NAME = @FULL_NAME, " +
                           "HOME_LINE = @HOME_LINE, MOBILE_LINE = @MOBILE_LINE, BUSINESS_LINE = @BUSINESS_LINE WHERE LUID = @LUID AND DEVICE_ID = @DEVICE_ID",
                           "@FIRST_NAME", FIRST_NAME, "@LAST_NAME", LAST_NAME, "@COMPANY", COMPANY, "@HOME", HOME, "@BUSINESS", BUSINESS, "@MOBILE", MOBILE,
                           "@NOTE", NOTE, "@RINGTONE", RINGTONE, "@EDITED", EDITED, "@EXT_LUID", EXT_LUID, "@HASH", HASH, "@FULL_NAME", FULL_NAME,
                           "@HOME_LINE", HOME_LINE, "@MOBILE_LINE", MOBILE_LINE, "@BUSINESS_LINE", BUSINESS_LINE, "@LUID", LUID, "@DEVICE_ID", DEVICE_ID);
        }
    }
}
