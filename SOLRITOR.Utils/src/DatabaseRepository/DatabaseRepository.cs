/*
 * Keeps a SQLite table in step with a companion version table named after it and hands version
 * changes to a subclass. CheckTableConsistency is the entry point. It opens the shared connection,
 * creates the version table if it is missing, and builds the data table if that is missing. It
 * then compares the highest stored version with currentTableVersion and calls importData when they
 * differ. Open, close, version-table creation and table building lock on databaseLock.
 */
using System;
using System.Data;
using System.Data.SQLite;

namespace SOLRITOR.Utils.DatabaseRepository
{
	public class cDatabaseRepositoryException : Exception
	{
		public cDatabaseRepositoryException(string _message) : base(_message) {}
	}

	public abstract class cDatabaseRepository:IDisposable
	{
		private string connectionString;
		protected int currentTableVersion;
		protected string tableName;

		protected SQLiteConnection connection;

		protected object databaseLock = new object();		

		#region Abstract Methods
		/// <summary>
		/// Receives the highest version stored in the version table, or -1 when that table has no
		/// rows. It runs before the current version record is written.
		/// </summary>
		protected abstract void importData(int _oldTableVersion);
		/// <summary>
		/// Runs inside buildTable's transaction on the shared connection, so a failure here also
		/// discards the version record.
		/// </summary>
		protected abstract void createTable();
		#endregion

		public cDatabaseRepository(string _connectionString, string _tableName, int _currentTableVersion)
		{
			connectionString = _connectionString;
			// The connection is only constructed here. Opening it is left to openDatabase.
			connection = new SQLiteConnection(connectionString);
			tableName = _tableName;			
			currentTableVersion = _currentTableVersion;			
		}

		private static string quoteIdentifier(string _identifier)
		{
			// Wraps the name in double quotes and doubles any embedded quote, e.g. my"tbl becomes
			// "my""tbl". A null name becomes "".
			return "\"" + (_identifier ?? String.Empty).Replace("\"", "\"\"") + "\"";
		}

		protected bool createVersionTable()
		{
			this.openDatabase();

            lock (databaseLock)
            {
                SQLiteCommand command = connection.CreateCommand();
                string commandText = "CREATE TABLE " + quoteIdentifier(this.versionTableName) + " (Id INTEGER PRIMARY KEY NOT NULL, Version INTEGER NOT NULL, TimeStamp DATETIME NOT NULL)";
                command.CommandText = commandText;

                return (command.ExecuteNonQuery() == 1);
            }
		}

		protected bool writeVersionTableRecord(int _version)
		{			
			SQLiteCommand command = connection.CreateCommand();

			// Id is left out because an INTEGER PRIMARY KEY column receives a new rowid
			// automatically. TimeStamp is local time.
			command.CommandText = String.Format("INSERT INTO {0} (Version, TimeStamp) VALUES (@Version,@TimeStamp)", quoteIdentifier(this.versionTableName));
			command.Parameters.Add(new SQLiteParameter("@Version", _version));
			command.Parameters.Add(new SQLiteParameter("@TimeStamp", DateTime.Now));

			return (command.ExecuteNonQuery() == 1);
		}

		protected bool openDatabase()
		{
            lock (databaseLock)
            {
                // closeDatabase sets the field to null, so a new connection is built here and the
                // repository can be reopened after CloseDatabase.
                if (connection == null)
                {
                    connection = new SQLiteConnection(connectionString);
                }

                if (connection.State == ConnectionState.Closed)
                {
                    try
                    {
                        connection.Open();
                    }
                    catch (SQLiteException)
                    {
                        // An open failure is reported through the return value instead of an
                        // exception.
                        return false;
                    }
                }

                return true;
            }
		}

		private void closeDatabase()
		{
            lock (databaseLock)
            {
                if (connection != null)
                {
                    // An already closed connection is left as it is. Only an open one is closed,
                    // disposed and set to null.
                    if (connection.State != ConnectionState.Closed)
                    {
                        connection.Close();
                        connection.Dispose();
                        connection = null;

                        GC.Collect();
                    }
                }
            }
		}

		protected string versionTableName
		{
			// For example, tableName "Orders" gives "OrdersVersion".
			get {return tableName + "Version";}
		}

		protected void buildTable()
		{
            this.openDatabase();

            lock (databaseLock)
            {
                // The table and its version record are committed together. Any exception rolls
                // both back and is rethrown.
                SQLiteTransaction transaction = connection.BeginTransaction();

                // The flag lets the finally block pick commit or rollback after createTable and
                // writeVersionTableRecord have finished or thrown.
                bool transactionResult = true;

                try
                {
                    this.createTable();
                    this.writeVersionTableRecord(currentTableVersion);
                }
                catch (Exception)
                {
                    transactionResult = false;
                    throw;
                }
                finally
                {
                    if (transactionResult)
                    {
                        transaction.Commit();
                    }
                    else
                    {
                        transaction.Rollback();
                    }
                }
            }
		}
		#region IDisposable Members

		/// <summary>
		/// Dispose and CloseDatabase close the connection the same way. A later call that opens the
		/// database creates a new connection.
		/// </summary>
		public void Dispose()
		{
			closeDatabase();
		}
		#endregion

		public void CloseDatabase()
		{
			closeDatabase();
		}

		public virtual void CheckTableConsistency()
		{
			openDatabase();

			SQLiteCommand command = connection.CreateCommand();
			command.CommandText = String.Format("PRAGMA table_info ({0})", quoteIdentifier(versionTableName));
			
			using(SQLiteDataAdapter adapter = new SQLiteDataAdapter(command))
			{
				using(DataTable result = new DataTable())
				{
					adapter.Fill(result);

					if(result.Rows.Count == 0)
					{
						this.createVersionTable();	
					}					
				}
			}

			command.CommandText = String.Format("PRAGMA table_info ({0})", quoteIdentifier(tableName));
			
			SQLiteDataReader reader = command.ExecuteReader();			
			
			// No first row means the data table is missing. buildTable records currentTableVersion
			// for it, so the version check below finds a match and no import runs.
			if(!reader.Read())
			{
				buildTable();
			}

			reader.Close();			

			command.CommandText = String.Format("SELECT MAX(Version) FROM {0}", quoteIdentifier(this.versionTableName));
			object result2 = command.ExecuteScalar();			

			int version;
			// MAX over an empty table yields NULL, which is mapped to -1.
			if(result2 is System.DBNull)
			{
				version = -1;
			}
			else
			{
				version = Convert.ToInt32(result2);
			}				

			// For example, if 2 is stored and currentTableVersion is 3, importData(2) runs and
			// then 3 is inserted, so the next check finds a match.
			if(version != currentTableVersion)
			{					
				importData(version);
				this.writeVersionTableRecord(currentTableVersion);
			}
		}
	}
}
