/*
 * Keeps one device's texts from the SQLite table Texts in an in-memory DataTable and writes
 * changes back to it. The constructor builds an adapter whose select reads only rows with this
 * device's id. The table is filled once, on first use, through loadTextTable, keyed by GroupId and
 * TextId, and the texts of group 0 are also gathered into a cZeroTextGroup. The save, get and set
 * methods then read and change only the in-memory rows, and FlushChanges pushes all pending
 * inserts and updates to the database in one transaction. GetTextCount, GetText,
 * GetShortcutCountAndPosition and SetText expect the table to be loaded already.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SQLite;
using SOLRITOR.Utils.DatabaseRepository;
using SOLRITOR.Communication.Interfaces;

namespace CybeRa.UIBlocks.DeviceTextRepository
{
    public class cTextDatabaseEngine : cDatabaseRepository
    {
        private SQLiteDataAdapter adapter;
        private DataTable table;
        private Int32 deviceId;
        private cZeroTextGroup zeroTextGroup; 
        
        public cTextDatabaseEngine(String _connectionString, Int32 _deviceId)
            : base(_connectionString, "Texts", 2)
        {
            this.deviceId = _deviceId;

            CheckTableConsistency();
            // open the device table
            adapter = new SQLiteDataAdapter();
            // Every row the adapter reads, and so every row later updated, belongs to this device;
            // new rows get the same DeviceId in insertUpdateText.
            String selectCommandText = "SELECT * FROM " + tableName + " WHERE DeviceId = " + deviceId;
            adapter.SelectCommand = new SQLiteCommand(selectCommandText, connection);
            // The command builder derives the insert and update statements from this select;
            // passing true names their parameters after the columns.
            SQLiteCommandBuilder commandBuilder = new SQLiteCommandBuilder(adapter);
            adapter.InsertCommand = commandBuilder.GetInsertCommand(true);
            adapter.UpdateCommand = commandBuilder.GetUpdateCommand(true);
        }
        /// <summary>
        /// A stored table of version 1 is dropped and rebuilt empty with the current columns, so
        /// its texts are lost; any other old version is left unchanged.
        /// </summary>
        protected override void importData(int _oldTableVersion)
        {
            // version 1 NOT SUPPORTED anymore!
            if (_oldTableVersion == 1)
            {
                SQLiteCommand command = connection.CreateCommand();
                String commandString = "DROP TABLE " + tableName;
                command.CommandText = commandString;
                command.ExecuteNonQuery();
                createTable();
            }
        }
        protected override void createTable()
        {
            SQLiteCommand command = connection.CreateCommand();
            // Id is the row key in the database, while the in-memory table is keyed by GroupId and
            // TextId in loadTextTable.
            String commandString = "CREATE TABLE " + tableName + " (Id INTEGER PRIMARY KEY NOT NULL, DeviceId INTEGER NOT NULL,GroupId INTEGER NOT NULL, TextId INTEGER NOT NULL, Text VARCHAR NOT NULL, TextShortcut VARCHAR NOT NULL)";
            command.CommandText = commandString;
            command.ExecuteNonQuery();
        }

        private void loadTextTable()
        {
            // Runs only once; later calls keep the existing rows, including changes not yet
            // flushed.
            if (table == null)
            {
                table = new DataTable("Texts");
                adapter.Fill(table);
                // Because the select is limited to one device, GroupId and TextId together
                // identify a row; a second row with the same pair would break the key.
                DataColumn[] primaryKeyColumns = {table.Columns["GroupId"],table.Columns["TextId"]};
                table.PrimaryKey = primaryKeyColumns;       
                // The texts of group 0 are taken in the order Select returns them and become the
                // initial ZeroTextGroup.
                DataRow[] rows = table.Select("GroupId = 0");
                ArrayList textToRegister = new ArrayList();
                foreach (DataRow row in rows)
                {
                    textToRegister.Add(row["Text"]);
                }
                zeroTextGroup = new cZeroTextGroup(textToRegister);
            }
        }

        /// <summary>
        /// Inserts or overwrites one text. Example: group 3, text 5 with no row adds a new row for
        /// this device; if the row exists, only Text and TextShortcut change.
        /// </summary>
        private void insertUpdateText(Int32 _groupId,Int32 _textId,String _text, String _textShortCut)
        { 
            DataRow[] dataRows = table.Select("GroupId = " + _groupId + " AND TextId = " + _textId);
            if (dataRows.Length == 0)
            {
                DataRow newRow = table.NewRow();
                newRow["DeviceId"] = deviceId;
                newRow["GroupId"] = _groupId;
                newRow["TextId"] = _textId;
                newRow["Text"] = _text;
                newRow["TextShortcut"] = _textShortCut;
                table.Rows.Add(newRow);
            }
            else
            {
                dataRows[0]["Text"] = _text;
                dataRows[0]["TextShortcut"] = _textShortCut;
            }
        }

        public void FlushChanges()
        {
            if (table == null)
                return;

            openDatabase();
            // All row changes go to the database in one transaction; on an error none is written
            // and the rows stay changed in memory for the next flush.
            SQLiteTransaction transaction = connection.BeginTransaction();
            try
            {
                // Rows keep their Added or Modified state during Update, so after a rollback they
                // are still pending; only after Commit does AcceptChanges mark them unchanged.
                adapter.AcceptChangesDuringUpdate = false;
                adapter.Update(table);
                transaction.Commit();
                table.AcceptChanges();
            }
            catch
            {
                transaction.Rollback();
                throw;
            }
        }
        public void LoadTextsFromDatabase()
        {
            if (table == null)
                loadTextTable();
        }

        public void SaveDeviceGroup(cTextGroup _textGroup_TESTS, cTextGroup _textGroup_SHORTCUTS)
        {
            if (table == null)
                loadTextTable();
            // Each text's index in the group becomes its TextId. Example: three texts and two
            // shortcuts give shortcuts for ids 0 and 1 and an empty one for id 2.
            for (Int32 i = 0; i < _textGroup_TESTS.Count; i++)
                insertUpdateText(_textGroup_TESTS.GroupId, i, _textGroup_TESTS[i], _textGroup_SHORTCUTS == null || _textGroup_SHORTCUTS.Count <= i ? "" : _textGroup_SHORTCUTS[i]);
        }
        public void SaveZeroDeviceGroup(cZeroTextGroup _zeroTextGroup)
        {
            if (table == null)
                loadTextTable();
            // The zero group is stored under its own GroupId with empty shortcuts, and then
            // replaces the group kept in ZeroTextGroup.
            SaveDeviceGroup(_zeroTextGroup, null);
            zeroTextGroup = _zeroTextGroup;
        }
        public Int32 GetTextCount(Int32 _groupId)
        {
            DataRow[] dataRows = table.Select("GroupId = " + _groupId);
            return dataRows.Length;
        }
        public String GetText(Int32 _groupId, Int32 _textId, out String _shortCut)
        {
            // A missing row yields null for both the text and the shortcut.
            _shortCut = null;
            DataRow[] dataRows = table.Select("GroupId = " + _groupId + " AND TextId = " + _textId);
            if (dataRows.Length == 0)
                return null;
            _shortCut = dataRows[0]["TextShortcut"].ToString();
            return dataRows[0]["Text"].ToString();
        }
        public void GetShortcutCountAndPosition(Int32 _groupId,string _shortcut,Int32 _textId,out Int32 _shortcutCount,out Int32 _shortCutPosition)
        {
            _shortcutCount = 0;
            _shortCutPosition = -1;
            // Single quotes are doubled so the shortcut stays one string literal in the DataTable
            // filter; a null shortcut becomes an empty literal and matches rows with empty
            // shortcuts.
            String escapedShortcut = _shortcut == null ? null : _shortcut.Replace("'", "''");
            DataRow[] dataRows = table.Select("GroupId = " + _groupId + " AND TextShortcut = '" + escapedShortcut +"'");
            _shortcutCount = dataRows.Length;
            // The position is the index of _textId among rows sharing the shortcut, in Select
            // order. Example: texts 2, 4 and 7 share it and _textId is 4, giving count 3 and
            // position 1; an id not among them leaves -1.
            for (int i = 0; i < dataRows.Length; i++ )
                if (Convert.ToInt32(dataRows[i]["TextId"]) == _textId)
                {
                    _shortCutPosition = i;
                    break;
                }
        }
        /// <summary>
        /// Unlike insertUpdateText, only changes an existing row and returns false when the group
        /// and text id are not present.
        /// </summary>
        public Boolean SetText(Int32 _groupId, Int32 _textId, String _text, string _shortCut)
        {
            DataRow[] dataRows = table.Select("GroupId = " + _groupId + " AND TextId = " + _textId);
            if (dataRows.Length == 0)
                return false;
            dataRows[0]["Text"] = _text;
            dataRows[0]["TextShortcut"] = _shortCut;
            return true;
            
        }

        public cZeroTextGroup ZeroTextGroup
        {
            get { return zeroTextGroup; }
        }

        public DataTable TextTable
        {
            get
            {
                // Reading this property loads the table if needed, so callers can use it before
                // any explicit load.
                if (table == null)
                    loadTextTable();
                return table;
            }
            
        }

 
        
    }
}
