/*
 * Stores per-device key/value settings in a SQLite table, through one process-wide instance that
 * Init creates. Instance stays null until Init is called, so Init must run before ReadValue or
 * WriteValue is used. Each read or write opens its own connection through OpenAndCheckDatabase,
 * which creates the table if it does not exist yet, and closes that connection in a finally block.
 */
using System;
using System.Data;
using System.Data.SQLite;

namespace SOLRITOR.Utils
{
    public class SmsConfiguration
    {
        private const string SQL_CHECK = @"PRAGMA table_info(SmsConfiguration)";
        private const string SQL_CREATETABLE = @"CREATE TABLE SmsConfiguration (RowId INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL, DeviceId VARCHAR,Key VARCHAR NOT NULL, Value VARCHAR NOT NULL, TimeStamp DATETIME NOT NULL)";
        /// <summary>
        /// The column order here matches the parameter order of the update statement, so WriteValue
        /// can bind the same four parameters for either statement.
        /// </summary>
        private const string SQL_INSERTVALUE = @"INSERT INTO SmsConfiguration (Value, TimeStamp, Key, DeviceId) VALUES (?, ?, ?, ?)";
        /// <summary>
        /// The placeholders are positional, so parameters bind in the order they are added;
        /// DeviceId is compared as text, which is why deviceId is passed as a string.
        /// </summary>
        private const string SQL_READVALUE = @"SELECT Value FROM SmsConfiguration WHERE Key = ? AND DeviceId = ?";
        private const string SQL_UPDATEVALUE = @"UPDATE SmsConfiguration SET Value = ?, TimeStamp = ? WHERE Key = ? AND DeviceId = ?"; 
        
        private static SmsConfiguration instance;
		public static SmsConfiguration Instance
		{
			get
			{
				return instance;
			}
        }

        private string databaseConnectionString;

        private SmsConfiguration(string _databaseConnectionString)
        {
			if (_databaseConnectionString == null || _databaseConnectionString.Equals(string.Empty))
			{
				throw new ArgumentNullException("databaseConnectionString", "ConnectionString pro přístup k databázi je prázdný.");
			}

            databaseConnectionString = _databaseConnectionString;
        }

        public static void Init(string _databaseConnectionString)
        {
			// Once an instance exists, later calls are ignored, so a second connection string has
			// no effect.
			if (Instance == null)
			{
				instance = new SmsConfiguration(_databaseConnectionString);
			}
        }

        public string ReadValue(string key, int deviceId)
        {
            SQLiteConnection conn = OpenAndCheckDatabase();
            try
            {
                SQLiteCommand command = conn.CreateCommand();

                if (key == null || key.Equals(String.Empty))
                {
                    throw new ArgumentNullException("key", "Nebyl zadán žádný klíč pro konfiguraci.");
                }

                command.CommandText = SQL_READVALUE;
                command.Parameters.Add("@p1", DbType.String).Value = key;
                command.Parameters.Add("@p2", DbType.String).Value = deviceId.ToString();
                
                Object obj = command.ExecuteScalar();

                // When no row matches, the method returns "0" instead of null, so a caller cannot
                // tell a missing key from one stored as "0".
                if (obj == null)
                {
                    return "0";
                }
                
                return obj as string;
            }
            finally
            {
                conn.Close();
            }
        }

        public void WriteValue(string key, int deviceId, string value)
        {
            SQLiteConnection conn = OpenAndCheckDatabase();
            try
            {
                SQLiteCommand command = conn.CreateCommand();

                command.CommandText = SQL_READVALUE;
                command.Parameters.Add("@p1", DbType.String).Value = key;
                command.Parameters.Add("@p2", DbType.String).Value = deviceId.ToString();
                // The existence check reuses the read query; the parameters are cleared so that
                // the four write parameters bind in positions one to four rather than after the
                // old two.
                bool exists = command.ExecuteScalar() != null;
                command.Parameters.Clear();

                if (!exists)
                {
                    command.CommandText = SQL_INSERTVALUE;
                }
                else
                {
                    command.CommandText = SQL_UPDATEVALUE;
                }

                command.Parameters.Add("@p1", DbType.String).Value = value;
                command.Parameters.Add("@p2", DbType.DateTime).Value = DateTime.Now;
                command.Parameters.Add("@p3", DbType.String).Value = key;
                command.Parameters.Add("@p4", DbType.String).Value = deviceId.ToString();
                command.ExecuteNonQuery();
            }
            finally
            {
                conn.Close();
            }
        }

        private SQLiteConnection OpenAndCheckDatabase()
        {
            // Each call makes a new connection, and the caller owns it and must close it.
            SQLiteConnection conn = new SQLiteConnection(databaseConnectionString);
            conn.Open();

            SQLiteCommand command = conn.CreateCommand();
            command.CommandText = SQL_CHECK;
            SQLiteDataReader reader = command.ExecuteReader();
            if (!reader.Read())
            {
                reader.Close();

                command.CommandText = SQL_CREATETABLE;
                command.ExecuteNonQuery();
            }
            else
            {
                reader.Close();
            }
            return conn;
        }
    }
}
