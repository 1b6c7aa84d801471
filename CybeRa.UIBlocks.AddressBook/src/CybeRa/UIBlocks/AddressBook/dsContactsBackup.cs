/*
 * Writes contact data into the backup table AB_ContactsBackup, one SQL statement per call.
 * DeleteAll clears the backup of one device and InsertContact adds one contact, both through
 * execute, which binds the name-value pairs as parameters.
 */
using System.Data;
using System.Data.SQLite;

namespace CybeRa.UIBlocks.AddressBook.dsContactsBackupTableAdapters
{
    /// <summary>
    /// Writes the backup of a device's contacts (table AB_ContactsBackup). A closed connection is
    /// opened for each call and closed again; an open one is used with its transaction.
    /// </summary>
    [System.ComponentModel.DesignerCategory("code")]
    public class AB_ContactsBackupTableAdapter : System.ComponentModel.Component
    {
        private SQLiteConnection _connection = new SQLiteConnection();

        public SQLiteConnection Connection
        {
            get { return _connection; }
        }

        /// <summary>
        /// nameValues alternates names and values and must have an even length. Because an open
        /// connection is neither opened nor closed here, a caller can run a DeleteAll followed by
        /// many InsertContact calls inside one transaction.
        /// </summary>
        private int execute(string sql, params object[] nameValues)
        {
            bool open = _connection.State == ConnectionState.Open;
            if (!open) _connection.Open();
            try
            {
                using (SQLiteCommand com = new SQLiteCommand(sql, _connection))
                {
                    for (int i = 0; i < nameValues.Length; i += 2)
                    {
                        com.Parameters.AddWithValue((string)nameValues[i], nameValues[i + 1]);
                    }
                    return com.ExecuteNonQuery();
                }
            }
            finally
            {
                if (!open) _connection.Close();
            }
        }

        public int DeleteAll(string DEVICE_ID)
        {
            return execute("DELETE FROM AB_ContactsBackup WHERE DEVICE_ID = @DEVICE_ID", "@DEVICE_ID", DEVICE_ID);
        }

        /// <summary>
        /// CONTACT_ID and the HOME_LINE, MOBILE_LINE and BUSINESS_LINE fields of AB_Contacts are
        /// not part of this insert. Returns 1 when the row is stored.
        /// </summary>
        public int InsertContact(string DEVICE_ID, string FIRST_NAME, string LAST_NAME, string COMPANY, string HOME, string BUSINESS, string MOBILE,
            string NOTE, int RINGTONE, string LUID, string EDITED, string EXT_LUID, string HASH, string FULL_NAME, string GUID, long TIMESTAMPS,
            long PBID, string PB_EDITABLE)
        {
            return execute("INSERT INTO AB_ContactsBackup (DEVICE_ID, FIRST_NAME, LAST_NAME, COMPANY, HOME, BUSINESS, MOBILE, NOTE, RINGTONE, LUID, EDITED, " +
                           "EXT_LUID, HASH, FULL_NAME, GUID, TIMESTAMPS, PBID, PB_EDITABLE) VALUES (@DEVICE_ID, @FIRST_NAME, @LAST_NAME, @COMPANY, @HOME, " +
                           "@BUSINESS, @MOBILE, @NOTE, @RINGTONE, @LUID, @EDITED, @EXT_LUID, @HASH, @FULL_NAME, @GUID, @TIMESTAMPS, @PBID, @PB_EDITABLE)",
                           "@DEVICE_ID", DEVICE_ID, "@FIRST_NAME", FIRST_NAME, "@LAST_NAME", LAST_NAME, "@COMPANY", COMPANY, "@HOME", HOME,
                           "@BUSINESS", BUSINESS, "@MOBILE", MOBILE, "@NOTE", NOTE, "@RINGTONE", RINGTONE, "@LUID", LUID, "@EDITED", EDITED,
                           "@EXT_LUID", EXT_LUID, "@HASH", HASH, "@FULL_NAME", FULL_NAME, "@GUID", GUID, "@TIMESTAMPS", TIMESTAMPS, "@PBID", PBID,
                           "@PB_EDITABLE", PB_EDITABLE);
        }
    }
}
