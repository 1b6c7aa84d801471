/*
 * Gives each thread its own SQL Server connection holder, kept in a static table keyed by thread.
 * A caller gets its holder through Instance, sets server, database, user and password, then sets
 * Connected to true to open the connection. An open that fails leaves Connected false and stores
 * the exception text in ErrorInfo. CloseInstance closes the thread's connection and removes its
 * holder, so the next Instance call on that thread starts with empty settings.
 */
using System;
using System.Data.SqlClient;
using System.Threading;
using System.Collections;

namespace UpdateTool.Library
{
	public class cMultiThreadConnection
	{
        /// <summary>
        /// Maps each Thread to that thread's instance. It is reached only through
        /// Hashtable.Synchronized wrappers, which lock on the shared table, so writes from
        /// different threads are serialized.
        /// </summary>
        private static Hashtable _instances;

        // static constructor
        static cMultiThreadConnection()
        {
            _instances = new Hashtable();
        }

		
		private string databaseUser = "";
		private string databasePassword = "";
		private string databaseName = "";
		private string databaseServer = "";

		private SqlConnection sqlConnection;

		private bool connected;
		private string errorInfo;

		public cMultiThreadConnection(){}

        public static void CloseInstance()
        {
            Hashtable instances = Hashtable.Synchronized(_instances);

            cMultiThreadConnection instance = (cMultiThreadConnection)instances[Thread.CurrentThread];

            if (instance != null)
            {
                if (instance.sqlConnection != null)
                {
                    instance.sqlConnection.Close();
                }

                // Once the entry is removed, a later Instance call on this thread creates a new
                // holder instead of reusing this one.
                instances.Remove(Thread.CurrentThread);
            }
        }

        public static cMultiThreadConnection Instance
        {
            get
            {
                Hashtable instances = Hashtable.Synchronized(_instances);

                cMultiThreadConnection instance = instances[Thread.CurrentThread] as cMultiThreadConnection;

                if (instance == null)
                {
                    instance = new cMultiThreadConnection();

                    instances.Add(Thread.CurrentThread, instance);
                }

                return instance;
            }
        }

        public string ErrorInfo
        {
            get { return this.errorInfo; }
        }

		private string connectionString
		{
			get{
				// The connection string is rebuilt from the current settings on each read, so
				// settings must be assigned before Connected is set to true.
				SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
				builder.Password = databasePassword ?? "";
				builder.UserID = databaseUser ?? "";
				builder.InitialCatalog = databaseName ?? "";
				builder.DataSource = databaseServer ?? "";
				return builder.ConnectionString;
			}
		}

		public SqlConnection DatabaseConnection
		{
			get{ return sqlConnection; }
		}

		public string DatabaseUser
		{
			set{ databaseUser = value; }
		}
		public string DatabasePassword
		{
			set{ databasePassword = value; }
		}
		public string DatabaseName
		{
			set{ databaseName = value; }
		}
		public string DatabaseServer
		{
			set{ databaseServer = value; }
		}

		public bool Connected
		{
			get{ return connected; }
			set{
				// Assigning the current value does nothing, so setting true twice does not open a
				// second connection.
				if (this.connected == value)
				{
					return;
				}

				if (value == true)
				{
					// A new SqlConnection is created on each connect, and it replaces any earlier
					// one.
					sqlConnection = new SqlConnection(connectionString);

					try {
						sqlConnection.Open();
						connected = true;
					}
					catch (InvalidOperationException iE) 
					{
						// Open failures are not rethrown; callers must check Connected and read
						// ErrorInfo.
						connected = false;
						errorInfo = iE.ToString();
					}
					catch (SqlException sE)
					{
						connected = false;
						errorInfo = sE.ToString();
					}
				}
				else
				{
					connected = false;

					if (sqlConnection != null)
					{
						sqlConnection.Close();
					}
				}
			}
		}
	}
}
