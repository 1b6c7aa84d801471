/*
 * Stores SMS folders and messages in SQLite through parameterized commands built by one helper.
 * Every query binds its values as @p0, @p1, and so on, and always binds @dev to the assigned
 * device. Message queries filter on the device by appending DeviceFilter, or JoinedDeviceFilter in
 * joins. CheckDatabaseVersion creates the tables, so it must run before any other operation on a
 * new file. Message writes go through Store, which turns the fixed column list into either an
 * INSERT or an UPDATE, and writes that touch several rows share one transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.DeviceManager;

namespace CybeRa.UIBlocks.SmsRepository
{
    /// <summary>
    /// iDatabaseProvider on the application's SQLite file: the tables SmsFolders, SmsMessages and
    /// SmsVersion of SmsDbInfo, created with the standard folder tree when missing. Message
    /// operations see the messages of the assigned device; a message without a device is stored
    /// under it. Each call opens its own connection, so the download thread and the UI can both
    /// use the provider.
    /// </summary>
    public class SQLiteDatabaseProvider : iDatabaseProvider
    {
        private const string MessageColumns = "PDU, FolderID, MsgText, MsgType, MsgTime, InParts, InPartsID, Part, TotalParts, " +
            "OrigFolderID, OrigPath, SReport, SReportRcvd, Numbers, Name, DeviceID, SmsID, New, SendFailed, IsBeingSent";
        private const string DeviceFilter = " AND DeviceID = @dev";
        private const string JoinedDeviceFilter = " AND m.DeviceID = @dev";

        private string connectionString;
        private int deviceId = SmsDbInfo.NoDeviceID;

        public SQLiteDatabaseProvider(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public iDevice Device
        {
            set
            {
                // A null device maps to NoDeviceID. The id is also copied into the static
                // SmsDbInfo.DeviceID, so code reading that field sees the same device as this
                // provider.
                deviceId = value == null ? SmsDbInfo.NoDeviceID : value.Id;
                SmsDbInfo.DeviceID = deviceId;
            }
        }

        #region SQL helpers
        private SQLiteConnection Open()
        {
            SQLiteConnection conn = new SQLiteConnection(connectionString);
            conn.Open();
            return conn;
        }

        /// <summary>
        /// values bind to @p0, @p1, ... in order; @dev is the assigned device.
        /// </summary>
        private static SQLiteCommand Command(SQLiteConnection conn, string sql, int device, params object[] values)
        {
            // values[0] binds to @p0, values[1] to @p1, and so on. @dev is added to every command,
            // so any SQL text may refer to it.
            SQLiteCommand cmd = new SQLiteCommand(sql, conn);
            for (int i = 0; i < values.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, values[i]);
            cmd.Parameters.AddWithValue("@dev", device);
            return cmd;
        }

        private int NonQuery(string sql, params object[] values)
        {
            using (SQLiteConnection conn = Open())
                return Command(conn, sql, deviceId, values).ExecuteNonQuery();
        }

        private object Scalar(string sql, params object[] values)
        {
            using (SQLiteConnection conn = Open())
                return Command(conn, sql, deviceId, values).ExecuteScalar();
        }

        private DataTable Table(string sql, params object[] values)
        {
            DataTable table = new DataTable();
            // The adapter fills the table while the connection is open; the filled DataTable stays
            // usable after both are disposed.
            using (SQLiteConnection conn = Open())
            using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(Command(conn, sql, deviceId, values)))
                adapter.Fill(table);
            return table;
        }

        public int ExecuteNonQuery(string sql)
        {
            return NonQuery(sql);
        }

        public DataTable ExecuteTable(string sql)
        {
            return Table(sql);
        }

        public void ExecuteReader(string command)
        {
            // Runs the command only for its effects: the reader is closed at once and no rows are
            // read.
            using (SQLiteConnection conn = Open())
                Command(conn, command, deviceId).ExecuteReader().Close();
        }
        #endregion

        #region Database structure
        private static bool TableExists(SQLiteConnection conn, string name)
        {
            // SQLite returns count(*) as a long, so the result is compared with 1L; comparing with
            // an int 1 through Equals would never match.
            return Command(conn, "SELECT count(*) FROM sqlite_master WHERE type = 'table' AND name = @p0", SmsDbInfo.NoDeviceID, name).ExecuteScalar().Equals(1L);
        }

        private static long InsertFolder(SQLiteConnection conn, string name, long parentId, eFolderType type, eFolderAttribs attribs, string textId)
        {
            // Folder rows do not use @dev. The new row's id is read from LastInsertRowId on the
            // same connection, which lets the caller use it as a parent id.
            Command(conn, "INSERT INTO SmsFolders (FolderName, ParentID, FolderType, Attribs, TextID) VALUES (@p0, @p1, @p2, @p3, @p4)",
                SmsDbInfo.NoDeviceID, name, parentId, (int)type, (int)attribs, textId).ExecuteNonQuery();
            return conn.LastInsertRowId;
        }

        /// <summary>
        /// Creates the tables that are missing; a new folder table gets the root with Inbox, Sent
        /// (From Phone, From PC), Outbox, Deleted and Drafts, the names cSmsRepositoryUIBlock looks for.
        /// </summary>
        public void CheckDatabaseVersion()
        {
            // All missing tables and the default folders are created in one transaction. If an
            // exception occurs before Commit, disposing the uncommitted transaction rolls the work
            // back, so no half-built structure is left.
            using (SQLiteConnection conn = Open())
            using (SQLiteTransaction tr = conn.BeginTransaction())
            {
                if (!TableExists(conn, SmsDbInfo.FolderTableName))
                {
                    new SQLiteCommand(SmsDbInfo.SQL_CREATE_FOLDER_TABLE, conn).ExecuteNonQuery();
                    eFolderAttribs system = eFolderAttribs.SystemFolder | eFolderAttribs.VISIBLE;
                    // the folders the user keeps messages in take them from folders of other types and of their own (IsMovementLegal)
                    eFolderAttribs keeps = eFolderAttribs.LIMIT_RECEIVED_SMS | eFolderAttribs.CUSTOM_ORDER;
                    // Each parent is inserted before its children, because the children need the
                    // parent's new id. Root goes first with ParentID -1, and Sent comes before
                    // From Phone and From PC.
                    long root = InsertFolder(conn, "Root", -1, eFolderType.Root, system, null);
                    InsertFolder(conn, "Inbox", root, eFolderType.Inbox, system | eFolderAttribs.InPhone | eFolderAttribs.CanMkdir, "JT_SMS_INBOX");
                    long sent = InsertFolder(conn, "Sent", root, eFolderType.Sent, system, "JT_SMS_SENT");
                    InsertFolder(conn, "From Phone", sent, eFolderType.Sent, system | eFolderAttribs.InPhone, "JT_SMS_SENTPHONE");
                    InsertFolder(conn, "From PC", sent, eFolderType.Sent, system | eFolderAttribs.CanMkdir | keeps, "JT_SMS_SENTPC");
                    InsertFolder(conn, "Outbox", root, eFolderType.Outbox, system, "JT_SMS_OUTBOX");
                    InsertFolder(conn, "Deleted", root, eFolderType.Deleted, system, "JT_SMS_DELETED");
                    InsertFolder(conn, "Drafts", root, eFolderType.Drafts, system | eFolderAttribs.CanMkdir | keeps, "JT_SMS_DRAFTS");
                }
                // Each table is checked on its own, so a file that has only some of the tables
                // gets just the missing ones; existing folders are never recreated.
                if (!TableExists(conn, SmsDbInfo.MessageTableName))
                    new SQLiteCommand(SmsDbInfo.SQL_CREATE_MESSAGE_TABLE, conn).ExecuteNonQuery();
                if (!TableExists(conn, SmsDbInfo.VersionTableName))
                {
                    new SQLiteCommand(SmsDbInfo.SQL_CREATE_VERSION_TABLE, conn).ExecuteNonQuery();
                    // The version row is written only when the version table is new; an existing
                    // version table is left as it is.
                    Command(conn, "INSERT INTO SmsVersion (Version, Updated) VALUES (@p0, @p1)", SmsDbInfo.NoDeviceID,
                        SmsDbInfo.Version, DateTime.Now).ExecuteNonQuery();
                }
                tr.Commit();
            }
        }
        #endregion

        #region Folders
        public void CreateFolder(iFolder folder)
        {
            using (SQLiteConnection conn = Open())
                folder.ID = InsertFolder(conn, folder.Name, folder.ParentID, folder.Type, folder.Attribs, folder.TextID);
        }

        public void DeleteFolder(long folderID)
        {
            NonQuery("DELETE FROM SmsFolders WHERE FolderID = @p0", folderID);
        }

        public void RenameFolder(long folderId, string newName)
        {
            NonQuery("UPDATE SmsFolders SET FolderName = @p0 WHERE FolderID = @p1", newName, folderId);
        }

        /// <summary>
        /// null when no folder has this id.
        /// </summary>
        public iFolder GetFolderById(long folderId)
        {
            DataTable t = Table("SELECT * FROM SmsFolders WHERE FolderID = @p0", folderId);
            if (t.Rows.Count == 0)
                return null;
            DataRow r = t.Rows[0];
            // SQLite integer columns come back as long, so the values are cast through long before
            // the enum casts. TextID uses as, so a NULL column (DBNull, as for Root) gives null
            // instead of a cast error. Subfolders starts empty, and this method never fills it.
            cFolder folder = new cFolder((long)r[SmsDbInfo.CHF_FolderID], (string)r[SmsDbInfo.CHF_FolderName], (long)r[SmsDbInfo.CHF_ParentID],
                (eFolderType)(long)r[SmsDbInfo.CHF_FolderType], (eFolderAttribs)(long)r[SmsDbInfo.CHF_Attribs], r[SmsDbInfo.CHF_TextID] as string);
            folder.Subfolders = new List<iFolder>();
            return folder;
        }

        public List<long> GetFoldersByParent(long parentId)
        {
            List<long> ids = new List<long>();
            // Returns direct children only, sorted by id; deeper levels need further calls.
            foreach (DataRow r in Table("SELECT FolderID FROM SmsFolders WHERE ParentID = @p0 ORDER BY FolderID", parentId).Rows)
                ids.Add((long)r[0]);
            return ids;
        }
        #endregion

        #region Messages
        private object[] MessageValues(iMessage m)
        {
            // Booleans are stored as 1 or 0, and a null message text or original path is stored as
            // an empty string. The extra last value, m.ID, becomes @p20, which Store's UPDATE
            // matches against MsgID.
            return new object[] { PDUConvert.ToString(m.PDU), m.FolderID, m.MessageText ?? "", m.MessageType, m.MessageTime, m.InParts ? 1 : 0,
                m.InPartsID, m.Part, m.TotalParts, m.OriginalFolderID, m.OriginalPath ?? "", m.StatusReport, m.StatusReportReceived ? 1 : 0,
                m.NumberString, m.Name, m.DeviceID == SmsDbInfo.NoDeviceID ? deviceId : m.DeviceID, m.SmsIDAsString,
                m.New ? 1 : 0, m.SendFailed ? 1 : 0, m.IsBeingSent ? 1 : 0, m.ID };
        }

        private static string Placeholders(int count)
        {
            string[] names = new string[count];
            for (int i = 0; i < count; i++)
                names[i] = "@p" + i;
            return string.Join(", ", names);
        }

        /// <summary>
        /// Inserts or updates the messages in one transaction; an insert gives each message its new ID.
        /// </summary>
        private void Store(iMessage[] messages, bool insert)
        {
            // With the 20 columns, the INSERT uses @p0 to @p19, and the UPDATE becomes "PDU = @p0,
            // ..., IsBeingSent = @p19 WHERE MsgID = @p20". columns is a fresh array from Split, so
            // appending to it leaves MessageColumns unchanged.
            string[] columns = MessageColumns.Split(new string[] { ", " }, StringSplitOptions.None);
            string sql;
            if (insert)
                sql = "INSERT INTO SmsMessages (" + MessageColumns + ") VALUES (" + Placeholders(columns.Length) + ")";
            else
            {
                for (int i = 0; i < columns.Length; i++)
                    columns[i] += " = @p" + i;
                sql = "UPDATE SmsMessages SET " + string.Join(", ", columns) + " WHERE MsgID = @p" + columns.Length;
            }
            // One transaction covers all the messages, so an exception partway through commits
            // none of them. An empty array commits nothing.
            using (SQLiteConnection conn = Open())
            using (SQLiteTransaction tr = conn.BeginTransaction())
            {
                foreach (iMessage m in messages)
                {
                    Command(conn, sql, deviceId, MessageValues(m)).ExecuteNonQuery();
                    if (insert)
                        m.ID = conn.LastInsertRowId;
                }
                tr.Commit();
            }
        }

        public void InsertMessage(iMessage message)
        {
            Store(new iMessage[] { message }, true);
        }

        public void InsertMessages(iMessage[] messages)
        {
            Store(messages, true);
        }

        public void UpdateMessage(iMessage message)
        {
            Store(new iMessage[] { message }, false);
        }

        public void UpdateMessages(iMessage[] messages)
        {
            Store(messages, false);
        }

        public void DeleteMessage(iMessage message)
        {
            DeleteMessage(message.ID);
        }

        public void DeleteMessage(long MessageID)
        {
            DeleteMessages(new long[] { MessageID });
        }

        public void DeleteMessages(long[] msgIds)
        {
            using (SQLiteConnection conn = Open())
            using (SQLiteTransaction tr = conn.BeginTransaction())
            {
                // All the deletes share one transaction. An id with no matching row deletes
                // nothing and raises no error.
                foreach (long id in msgIds)
                    Command(conn, "DELETE FROM SmsMessages WHERE MsgID = @p0", deviceId, id).ExecuteNonQuery();
                tr.Commit();
            }
        }

        public void UpdateMessage(long msgID, string column, object value, DbType valueType)
        {
            UpdateMessages(new long[] { msgID }, column, value, valueType);
        }

        public void UpdateMessages(long[] msgIDs, string column, object value, DbType valueType)
        {
            using (SQLiteConnection conn = Open())
            using (SQLiteTransaction tr = conn.BeginTransaction())
            {
                foreach (long id in msgIDs)
                {
                    // The column name is placed in the SQL text inside brackets, because names
                    // cannot be parameters. The value goes through @value with an explicit DbType.
                    SQLiteCommand cmd = Command(conn, "UPDATE SmsMessages SET [" + column + "] = @value WHERE MsgID = @p0", deviceId, id);
                    cmd.Parameters.Add("@value", valueType).Value = value;
                    cmd.ExecuteNonQuery();
                }
                tr.Commit();
            }
        }

        public void MarkBoolValue(long msgId, string column, bool value)
        {
            // Stored as Int32 1 or 0, the same form MessageValues uses for the boolean columns.
            UpdateMessage(msgId, column, value ? 1 : 0, DbType.Int32);
        }

        public DataTable SelectMessages(iFolder folder)
        {
            // Returns only rows of the assigned device, oldest first.
            return Table("SELECT * FROM SmsMessages WHERE FolderID = @p0" + DeviceFilter + " ORDER BY MsgTime", folder.ID);
        }

        public void EmptyFolder(iFolder folder)
        {
            NonQuery("DELETE FROM SmsMessages WHERE FolderID = @p0" + DeviceFilter, folder.ID);
        }

        /// <summary>
        /// Messages in the folder and in all its subfolders.
        /// </summary>
        public int GetMessageCount(iFolder folder)
        {
            // Convert.ToInt32 turns the long that count(*) returns into an int. The recursion
            // relies on folder.Subfolders being filled; a folder from GetFolderById has an empty
            // list, so only its own messages are counted.
            int count = Convert.ToInt32(Scalar("SELECT count(*) FROM SmsMessages WHERE FolderID = @p0" + DeviceFilter, folder.ID));
            foreach (iFolder subfolder in folder.Subfolders)
                count += GetMessageCount(subfolder);
            return count;
        }

        /// <summary>
        /// MsgID of the message in the folder whose SmsID list holds smsId, or -1.
        /// </summary>
        public long FindSmsID(long smsId, long folderId)
        {
            // The stored SmsID text is treated as a semicolon-separated list, and wrapping it in
            // semicolons lets one pattern match any element. With SmsID "5;7", smsId 7 matches
            // ";5;7;" through "%;7;%", but smsId 57 does not. When several rows match, the first
            // row returned is used.
            object id = Scalar("SELECT MsgID FROM SmsMessages WHERE FolderID = @p0 AND (';' || SmsID || ';') LIKE @p1" + DeviceFilter,
                folderId, "%;" + smsId + ";%");
            // ExecuteScalar gives null when no row matches, and that becomes -1.
            return id == null ? -1 : (long)id;
        }

        /// <summary>
        /// One row per number of the received and sent messages: the time of its latest message
        /// as text, then the number.
        /// </summary>
        public DataTable GetContactsForSmsChat()
        {
            // Grouping is on the exact Numbers text, so one number written in two ways gives two
            // rows. From Phone and From PC are also of type Sent, so their messages are included.
            return Table("SELECT max(m.MsgTime), m.Numbers FROM SmsMessages m JOIN SmsFolders f ON m.FolderID = f.FolderID " +
                "WHERE f.FolderType IN (@p0, @p1) AND m.Numbers IS NOT NULL AND m.Numbers <> ''" + JoinedDeviceFilter +
                " GROUP BY m.Numbers", (int)eFolderType.Inbox, (int)eFolderType.Sent);
        }

        /// <summary>
        /// Received and sent messages whose numbers end with one of the patterns, with the type of
        /// their folder.
        /// </summary>
        public DataTable GetSmsChat(string[] numbers)
        {
            // @p0 and @p1 hold the folder types, so the patterns start at @p2. For {"123", "456"}
            // the condition is "m.Numbers LIKE @p2 OR m.Numbers LIKE @p3", with "%123" and "%456".
            List<object> values = new List<object> { (int)eFolderType.Inbox, (int)eFolderType.Sent };
            List<string> likes = new List<string>();
            foreach (string number in numbers)
            {
                likes.Add("m.Numbers LIKE @p" + values.Count);
                values.Add("%" + number);
            }
            // With no numbers the condition becomes (0), which is false, so no rows are returned
            // and empty parentheses never reach the SQL.
            if (likes.Count == 0)
                likes.Add("0");
            return Table("SELECT f.FolderType, m.MsgText, m.MsgTime FROM SmsMessages m JOIN SmsFolders f ON m.FolderID = f.FolderID " +
                "WHERE f.FolderType IN (@p0, @p1) AND (" + string.Join(" OR ", likes.ToArray()) + ")" +
                JoinedDeviceFilter + " ORDER BY m.MsgTime", values.ToArray());
        }

        /// <summary>
        /// New messages in the Inbox and its subfolders.
        /// </summary>
        public int CountNewMessages()
        {
            // Counts only messages in folders whose own type is Inbox, found through the join on
            // FolderID.
            return Convert.ToInt32(Scalar("SELECT count(*) FROM SmsMessages m JOIN SmsFolders f ON m.FolderID = f.FolderID " +
                "WHERE m.New = 1 AND f.FolderType = @p0" +
                JoinedDeviceFilter, (int)eFolderType.Inbox));
        }
        #endregion
    }
}
