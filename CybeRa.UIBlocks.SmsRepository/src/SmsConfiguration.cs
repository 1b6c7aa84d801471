/*
 * Stores per-device key/value settings in a SQLite table named SmsConfiguration, reached through
 * one shared instance. Init must be called with a connection string before Instance is used; until
 * then Instance is null, and later Init calls are ignored. Each ReadValue and WriteValue call
 * opens its own connection through OpenAndCheckDatabase, which creates the table on first use, and
 * closes it in a finally block. A key and a device id together pick a row, and the device id is
 * stored as its decimal text.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SQLite;
using System.Data.OleDb;

namespace CybeRa.UIBlocks.SmsRepository
{
   public  class SmsConfiguration
    {
        public static SmsConfiguration Instance
        {
            get { return instance; }
        }

        private const string SQL_CHECK = 
                "PRAGMA table_info(SmsConfiguration)";
        private const string SQL_CREATETABLE = 
                "CREATE TABLE SmsConfiguration (RowId INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL, DeviceId VARCHAR,Key VARCHAR NOT NULL, Value VARCHAR NOT NULL, TimeStamp DATETIME NOT NULL)";
        /// <summary>
        /// The ? placeholders are bound by position, so parameters must be added in the order
        /// value, timestamp, key, device id. The INSERT below uses the same order, so one parameter
        /// set serves both statements.
        /// </summary>
        private const string SQL_UPDATEVALUE =
                "UPDATE SmsConfiguration SET Value = ?, TimeStamp = ? WHERE Key = ? AND DeviceId = ?";
        private const string SQL_INSERTVALUE =
                "INSERT INTO SmsConfiguration (Value, TimeStamp, Key, DeviceId) VALUES (?, ?, ?, ?)";
        private const string SQL_READVALUE =
                "SELECT Value FROM SmsConfiguration WHERE Key = ? AND DeviceId = ?";

        private string databaseConnectionString;

        private SmsConfiguration(string _databaseConnectionString)
        {
            // An empty string is rejected the same way as null, and both raise
            // ArgumentNullException.
            if (_databaseConnectionString == null || _databaseConnectionString.Equals(String.Empty))
            {
                throw new ArgumentNullException("databaseConnectionString",
                        "ConnectionString pro přístup k databázi je prázdný.");
            }
            this.databaseConnectionString = _databaseConnectionString;
        }

        /// <summary>
        /// nastaveni konfigurace databaze SMS.
        /// </summary>
        public static void Init(string _databaseConnectionString)
        {
            if (Instance == null)
            {
                instance  = new SmsConfiguration(_databaseConnectionString);
            }
        }
        

        static SmsConfiguration instance;

        public string ReadValue(string key,int deviceId )
        {
            SQLiteConnection conn = OpenAndCheckDatabase();
            try
            {
                SQLiteCommand command = conn.CreateCommand();
                // The key is checked only after the connection is open, but the finally block
                // still closes the connection when this exception is thrown.
                if (key == null || key.Equals(String.Empty))
                {
                    throw new ArgumentNullException("key",
                            "Nebyl zadán žádný klíč pro konfiguraci.");
                }

                command.CommandText = SQL_READVALUE;
                SQLiteParameter keyParam = (SQLiteParameter)command.Parameters.Add("@p1",
                    DbType.String);
                SQLiteParameter dev = (SQLiteParameter)command.Parameters.Add("@p2",DbType.String);
                keyParam.Value = key;
                dev.Value = deviceId.ToString() ;

                Object value = command.ExecuteScalar();

                // klic nebyl nalezen, vracim defaultni hodnotu
                if (value == null)
                {
                    // A missing row yields the string "0", not null. A stored value that is not a
                    // string comes back as null from the as cast.
                    return "0";
                    
                }

                return value as string;
            }
            finally
            {
                conn.Close();
            }
        }

        public void WriteValue(string key, int deviceId,string value)
        {
            SQLiteConnection conn = OpenAndCheckDatabase();
            try
            {
                SQLiteCommand command = conn.CreateCommand();
                // ReadValue opens and closes a separate connection of its own. It returns null
                // only for a stored value that is not a string, so for a missing key this picks
                // the UPDATE, and the fallback below does the insert.
                if (ReadValue(key,deviceId) == null)
                {
                    command.CommandText = SQL_INSERTVALUE;
                }
                else
                {
                    command.CommandText = SQL_UPDATEVALUE;
                }

                SQLiteParameter valueParam = (SQLiteParameter)command.Parameters.Add(
                        "@p1", DbType.String);
                SQLiteParameter timeParam = (SQLiteParameter)command.Parameters.Add(
                        "@p2", DbType.DateTime);
                SQLiteParameter keyParam = (SQLiteParameter)command.Parameters.Add(
                        "@p3", DbType.String);
                SQLiteParameter DeviceIdParam = (SQLiteParameter)command.Parameters.Add(
                        "@p4", DbType.String);
                

                valueParam.Value = value;
                timeParam.Value = DateTime.Now;
                keyParam.Value = key;
                DeviceIdParam.Value = deviceId.ToString();

                // Zero affected rows from the UPDATE means no row matched the key and device, so
                // the same bound parameters are rerun as an INSERT. For example, a first
                // WriteValue("x", 2, "5") updates nothing and then inserts ("5", now, "x", "2").
                if (command.ExecuteNonQuery() == 0 && command.CommandText == SQL_UPDATEVALUE)
                {
                    // klic jeste neexistuje, vlozim ho
                    command.CommandText = SQL_INSERTVALUE;
                    command.ExecuteNonQuery();
                }
            }
            finally
            {
                conn.Close();
            }
        }
        

        /// <summary>
        /// Opens a new connection and creates the table if it is absent. The caller owns the
        /// returned open connection and must close it.
        /// </summary>
        private SQLiteConnection OpenAndCheckDatabase()
        {
            SQLiteConnection conn = new SQLiteConnection(databaseConnectionString);
            conn.Open();

            SQLiteCommand command = conn.CreateCommand();
            command.CommandText = SQL_CHECK;
            SQLiteDataReader dataReader = command.ExecuteReader();
            bool exists = dataReader.Read();
            dataReader.Close();
            if (!exists)
            {
                command.CommandText = SQL_CREATETABLE;
                command.ExecuteNonQuery();
            }

            return conn;
        }
        
       
    }
}
