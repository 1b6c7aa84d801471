// Typed DataSet of the call-history block (the generated DS code and its .xsd are absent): the tables, columns and
// typed members cDB_DS and cCallHistoryUIBlock use.
using System;
using System.Collections;
using System.Data;

namespace CybeRa.UIBlocks.CallHistory
{
    /// <summary>
    /// The tables share column names. CallHistoryDB has an id key. The three tables named 1_0_1,
    /// 1_1_0 and 1_2_0 start from oldColumns, which has no id, and the later two add columns.
    /// CallHistoryDev, CallHistoryGrid and TempTab1 hold plain untyped rows.
    /// </summary>
    public class DS : DataSet
    {
        /// <summary>A table of typed rows that can be walked with foreach.</summary>
        public class DSTable<TRow> : DataTable, IEnumerable where TRow : DataRow
        {
            /// <summary>
            /// Builds typed rows; when it is null, rows come from the base class as plain DataRow
            /// objects.
            /// </summary>
            readonly Func<DataRowBuilder, TRow> newRow;
            internal DSTable(string name, Func<DataRowBuilder, TRow> _newRow, params object[] columns) : base(name)
            {
                newRow = _newRow;
                // Columns come in name/type pairs, so ("id", typeof(long), "tag", typeof(string))
                // adds two columns; an odd count or a non-Type value in a type slot throws.
                for (int i = 0; i < columns.Length; i += 2)
                    Columns.Add((string)columns[i], (Type)columns[i + 1]);
            }
            /// <summary>
            /// foreach over the table walks Rows and yields each item as object, so callers cast to
            /// TRow.
            /// </summary>
            public IEnumerator GetEnumerator() { return Rows.GetEnumerator(); }
            protected override Type GetRowType() { return typeof(TRow); }
            /// <summary>
            /// The fallback matches GetRowType when TRow is DataRow and no factory is given.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return newRow != null ? newRow(builder) : base.NewRowFromBuilder(builder); }
        }

        /// <summary>
        /// Shared by three tables: DSTable only reads it, so each table gets its own columns.
        /// </summary>
        static readonly object[] oldColumns = { "tag", typeof(string), "lastCallDate", typeof(DateTime), "name", typeof(string), "number", typeof(string),
                                                "duration", typeof(int), "callsCount", typeof(int), "idDevice", typeof(int) };

        public class CallHistoryDBDataTable : DSTable<CallHistoryDBRow>
        {
            internal CallHistoryDBDataTable() : base("CallHistoryDB", b => new CallHistoryDBRow(b), "id", typeof(long), "tag", typeof(string), "lastCallDate", typeof(DateTime),
                "name", typeof(string), "number", typeof(string), "duration", typeof(int), "callsCount", typeof(int), "idDevice", typeof(int),
                "callID", typeof(uint), "channelID", typeof(int))
            {
                // New rows get temporary negative ids until the database assigns theirs.
                Columns["id"].AutoIncrement = true;
                Columns["id"].AutoIncrementSeed = -1;
                Columns["id"].AutoIncrementStep = -1;
                PrimaryKey = new DataColumn[] { Columns["id"] };
            }

            public CallHistoryDBRow AddCallHistoryDBRow(string tag, DateTime lastCallDate, string name, string number, int duration, int callsCount, int idDevice, uint callID, int channelID)
            {
                CallHistoryDBRow row = (CallHistoryDBRow)NewRow();
                // The values must follow the constructor's column order. The null in the id slot
                // lets AutoIncrement assign the next negative key.
                row.ItemArray = new object[] { null, tag, lastCallDate, name, number, duration, callsCount, idDevice, callID, channelID };
                Rows.Add(row);
                return row;
            }

            /// <summary>
            /// Rows.Remove drops the row from the table entirely, so no deleted-row state is kept
            /// for a later database update.
            /// </summary>
            public void RemoveCallHistoryDBRow(CallHistoryDBRow row) { Rows.Remove(row); }
        }

        public class CallHistoryDBRow : DataRow
        {
            internal CallHistoryDBRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// The cast throws when the cell holds DBNull, so callID must be set before it is read.
            /// </summary>
            public uint callID { get { return (uint)this["callID"]; } }
        }

        public class CallHistoryDB1_0_1Row : DataRow
        {
            internal CallHistoryDB1_0_1Row(DataRowBuilder builder) : base(builder) { }
            public string tag { get { return (string)this["tag"]; } }
            public DateTime lastCallDate { get { return (DateTime)this["lastCallDate"]; } }
            public string name { get { return (string)this["name"]; } }
            public string number { get { return (string)this["number"]; } }
            public int duration { get { return (int)this["duration"]; } }
            public int callsCount { get { return (int)this["callsCount"]; } }
            public int idDevice { get { return (int)this["idDevice"]; } }
        }

        /// <summary>
        /// Reused for both the 1_1_0 and the 1_2_0 tables, so channelID has no typed getter here.
        /// </summary>
        public class CallHistoryDB1_1_0Row : CallHistoryDB1_0_1Row
        {
            internal CallHistoryDB1_1_0Row(DataRowBuilder builder) : base(builder) { }
            public uint callID { get { return (uint)this["callID"]; } }
        }

        public DS()
        {
            DataSetName = "DS";
            Tables.Add(CallHistoryDB = new CallHistoryDBDataTable());
            Tables.Add(CallHistoryDB1_0_1 = new DSTable<CallHistoryDB1_0_1Row>("CallHistoryDB1_0_1", b => new CallHistoryDB1_0_1Row(b), oldColumns));
            Tables.Add(CallHistoryDB1_1_0 = new DSTable<CallHistoryDB1_1_0Row>("CallHistoryDB1_1_0", b => new CallHistoryDB1_1_0Row(b), oldColumns));
            // Added after construction, so callID comes after idDevice in column order and in
            // ItemArray.
            CallHistoryDB1_1_0.Columns.Add("callID", typeof(uint));
            Tables.Add(CallHistoryDB1_2_0 = new DSTable<CallHistoryDB1_1_0Row>("CallHistoryDB1_2_0", b => new CallHistoryDB1_1_0Row(b), oldColumns));
            CallHistoryDB1_2_0.Columns.Add("callID", typeof(uint));
            CallHistoryDB1_2_0.Columns.Add("channelID", typeof(int));
            // Unlike CallHistoryDB, this table has no id and no idDevice column.
            Tables.Add(CallHistoryDev = new DSTable<DataRow>("CallHistoryDev", null, "tag", typeof(string), "lastCallDate", typeof(DateTime),
                "name", typeof(string), "number", typeof(string), "duration", typeof(int), "callsCount", typeof(int), "callID", typeof(uint), "channelID", typeof(int)));
            // Keeps duration as the string column tDuration instead of the int duration used in
            // the stored tables.
            Tables.Add(CallHistoryGrid = new DSTable<DataRow>("CallHistoryGrid", null, "id", typeof(long), "tag", typeof(string), "lastCallDate", typeof(DateTime),
                "name", typeof(string), "number", typeof(string), "tDuration", typeof(string), "callsCount", typeof(int), "callID", typeof(uint), "channelID", typeof(int)));
            Tables.Add(TempTab1 = new DSTable<DataRow>("TempTab1", null, "lastCallDate", typeof(DateTime), "number", typeof(string), "line", typeof(int)));
        }

        public CallHistoryDBDataTable CallHistoryDB { get; private set; }
        public DSTable<CallHistoryDB1_0_1Row> CallHistoryDB1_0_1 { get; private set; }
        public DSTable<CallHistoryDB1_1_0Row> CallHistoryDB1_1_0 { get; private set; }
        public DSTable<CallHistoryDB1_1_0Row> CallHistoryDB1_2_0 { get; private set; }
        public DSTable<DataRow> CallHistoryDev { get; private set; }
        public DSTable<DataRow> CallHistoryGrid { get; private set; }
        public DSTable<DataRow> TempTab1 { get; private set; }
    }
}
