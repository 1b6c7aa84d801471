using System;
using System.Data;
using System.Data.SQLite;

namespace CybeRa.Components.DatabaseRepository
{
	/// <summary>
	/// Exception of the cDatabaseRepository class.
	/// </summary>
	public class cDatabaseRepositoryException : Exception
	{
		/// <summary>
		/// Exception constructor.
		/// </summary>
		/// <param name="_message">User defined exception message.</param>
		public cDatabaseRepositoryException(string _message) : base(_message) { }
	}
	
	/// <summary>
	/// Repository interface to SQLite database to enable basic functions
	/// like inserting, changing and searching.
	/// </summary>
	public abstract class cDatabaseRepository : IDisposable
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="_connectionString">SQLite connection string as specified here: http://www.connectionstrings.com/sqlite</param>
		/// <param name="_tableName">Name of the main table of the repository.</param>
		/// <param name="_currentTableVersion">Current version of the table structure.</param>
		public cDatabaseRepository(string _connectionString, string _tableName, int _currentTableVersion)
		{
			// The connection is only created here. openDatabase opens it on first use.
			connectionString = _connectionString;
			connection = new SQLiteConnection(connectionString);
			tableName = _tableName;
			currentTableVersion = _currentTableVersion;
		}
		private string connectionString;

        /// <summary>
        /// Current version of the table structure.
        /// </summary>
		protected int currentTableVersion;
        /// <summary>
        /// Name of database table.
        /// </summary>
		protected string tableName;
		/// <summary>
		/// Connection to the SQLite database.
		/// </summary>
		protected SQLiteConnection connection;


		/// <summary>
		/// Updates the database structure and imports data to the new structure.
		/// </summary>
		/// <param name="_oldTableVersion"></param>
		protected abstract void importData(int _oldTableVersion);
		/// <summary>
		/// deklariert eine abstrakte Methode, die zum Erstellen der Datenbank und aller notwendigen Tabellen verwendet
		/// werden muss.
		/// </summary>
		protected abstract void createTable();
        /// <summary>
        /// Lock to synchronize all database accesses.
        /// </summary>
		protected object databaseLock = new object();

		/// <summary>
		/// Creates the version table of this table.
		/// </summary>
		protected bool createVersionTable()
		{
			openDatabase();
			SQLiteCommand command;
			string sql;

			lock (databaseLock)
			{
				command = connection.CreateCommand();
				// Id INTEGER PRIMARY KEY is assigned by SQLite, which is why
				// writeVersionTableRecord inserts only Version and TimeStamp.
				sql = "CREATE TABLE " + versionTableName + " (Id INTEGER PRIMARY KEY NOT NULL, Version INTEGER NOT NULL, TimeStamp DATETIME NOT NULL)";
				command.CommandText = sql;
				return (command.ExecuteNonQuery() == 1);
			}
		}

		/// <summary>
		/// Writes a record with the given version into the version table.
		/// </summary>
		/// <param name="_version"></param>
		/// <returns></returns>
		protected bool writeVersionTableRecord(int _version)
		{
			// Takes no lock and does not open the connection, so the caller must already have
			// opened it.
			SQLiteCommand command = connection.CreateCommand();
			command.CommandText = string.Format("INSERT INTO {0} (Version, TimeStamp) VALUES (@Version,@TimeStamp)", versionTableName);
			command.Parameters.Add(new SQLiteParameter("@Version", _version));
			command.Parameters.Add(new SQLiteParameter("@TimeStamp", DateTime.Now));
			
			return command.ExecuteNonQuery() == 1; // one row has to be inserted
		}
		
		/// <summary>
		/// opens the SQLiteDatabase
		/// </summary>
		protected bool openDatabase()
		{
			lock (databaseLock)
			{
				// closeDatabase sets the connection to null, so it is rebuilt here from the stored
				// string. This allows the repository to be reopened after CloseDatabase.
				if (connection == null)
					connection = new SQLiteConnection(connectionString);
				if (connection.State == ConnectionState.Closed)
				{
					// A failed open is reported as false instead of an exception.
					try { connection.Open(); }
					catch (SQLiteException) { return false; }
				}
			}
			return true;
		}

		/// <summary>
		/// closes the database and cancels the connection
		/// </summary>
		private void closeDatabase()
		{
			lock (databaseLock)
			{
				if (connection != null)
				{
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

		/// <summary>
		/// the name of this tables version table
		/// </summary>
		protected string versionTableName
		{
			get { return tableName + "Version"; }
		}

		/// <summary>
		/// Table creation within a transaction, writes the current table version record.
		/// Additionally calls abstract method createTable() which has to be implemented by the inheriting classes
		/// </summary>
		protected void buildTable()
		{
			openDatabase();
			// to assure data security in case of any error, a transaction is created
			SQLiteTransaction trans;
			bool success;

			lock (databaseLock)
			{
				// The table and its version row are written in one transaction, so the table never
				// exists without a version row. Any exception rolls both back and is swallowed.
				trans = connection.BeginTransaction();
				success = true;
			
				try
				{
					createTable();
					writeVersionTableRecord(currentTableVersion);
				}
				catch (Exception) { success = false; }
				finally { if (success) trans.Commit(); else trans.Rollback(); }
			}
		}
		/// <summary>
		/// IDisposable implementation. Closes database connection.
		/// </summary>
		public void Dispose() { this.closeDatabase(); }

		/// <summary>
		/// closes the database and cancels the connection
		/// </summary>
		public void CloseDatabase() { this.closeDatabase(); }
		/// <summary>
		/// checks (or creates) the version table and the main table and imports the data if the table version differs
		/// </summary>
		public virtual void CheckTableConsistency()
		{
			openDatabase();
			SQLiteCommand infoCommand = connection.CreateCommand();
			SQLiteDataReader reader;
			object result;
			int version;

			infoCommand.CommandText = string.Format("PRAGMA table_info ({0})", versionTableName);
			using (SQLiteDataAdapter infoAdapter = new SQLiteDataAdapter(infoCommand))
			{
				using (DataTable infoTable = new DataTable())
				{
					infoAdapter.Fill(infoTable);
					if (infoTable.Rows.Count == 0) createVersionTable();
				}
			}
			infoCommand.CommandText = string.Format("PRAGMA table_info ({0})", this.tableName);
			reader = infoCommand.ExecuteReader();
			// buildTable writes currentTableVersion, so for a freshly built table the MAX check
			// below matches and no import runs.
			if (!reader.Read()) buildTable();
			reader.Close();

			infoCommand.CommandText = string.Format("SELECT MAX(Version) FROM {0}", versionTableName);
			result = infoCommand.ExecuteScalar();
			// MAX over an empty version table yields NULL, which becomes -1 and is passed to
			// importData. Example: stored 2 and current 3 call importData(2) and then append a row
			// with 3. Old rows stay, and MAX always picks the newest.
			if (result is DBNull) version = -1; else version = Convert.ToInt32(result);
			if (version != currentTableVersion)
			{
				importData(version);
				writeVersionTableRecord(this.currentTableVersion);
			}
		}
	}
}
