/*
 * Serves as the data layer of an update server on SQL Server. It pages, counts and edits packages,
 * software versions and download records, and it decides which firmware, software and other
 * packages suit a device, judged by the device's identifiers. Almost every method first checks
 * Instance.Connected. It then builds a SqlCommand on the shared Instance.DatabaseConnection and
 * either fills a DataSet or DataTable or reads rows one by one. Many failures come back as null,
 * false or -1 rather than as exceptions. For matching, GetSuitablePackages runs one SQL text query
 * and then filters each candidate in code. loadPackages wraps it to build the tree in
 * GetFullPackageTree, and getUpdatePackagesFromFPT flattens that tree into package ids for
 * GetPackages4Update.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UpdateTool.PackageObjectLibrary;

namespace UpdateTool.Library
{
	/// <summary>
	/// Every member is static. Each SqlCommand here is created on Instance.DatabaseConnection, so
	/// all methods share one connection object and its open or closed state. Because a connection
	/// can serve one open reader at a time, the methods close each reader before running the next
	/// command.
	/// </summary>
	public class cDatabaser : cMultiThreadConnection
	{
        /// <summary>
        /// Returns one page of download requests in a table named Requests, with the total matching
        /// row count in _itemsCount. Paging and IP filtering happen inside
        /// dm_selectDownloadRequests. When the database is not connected, it returns null with a
        /// count of 0. Fill is not wrapped in a try, so database errors reach the caller.
        /// </summary>
        public static DataSet GetDownloadRequests(int _pageIndex, int _pageSize, out int _itemsCount, string _ipAddressFilter)
        {
			// _itemsCount is an out parameter, so it must be assigned before the early return.
			// Callers therefore see 0 on the not-connected path.
			_itemsCount = 0;
			if (!Instance.Connected)
				return null;

			DataSet ds = new DataSet();
			SqlDataAdapter myDataAdapter = new SqlDataAdapter();
			myDataAdapter.SelectCommand = new SqlCommand("dm_selectDownloadRequests", Instance.DatabaseConnection);
			myDataAdapter.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;

			// @pocet_vet gets no input value. It is the slot the procedure fills with the total
			// row count, which is read back after Fill.
			SqlParameter parameter = myDataAdapter.SelectCommand.Parameters.Add("@pocet_vet", System.Data.SqlDbType.Int);
			parameter.Direction = ParameterDirection.Output;	
			parameter = myDataAdapter.SelectCommand.Parameters.Add("@aktualni_strana", System.Data.SqlDbType.Int);
			parameter.Value = _pageIndex;
			parameter = myDataAdapter.SelectCommand.Parameters.Add("@velikost_strany", System.Data.SqlDbType.Int);
			parameter.Value = _pageSize;
			// The declared size of 50 bounds the IP filter text sent to the procedure.
			parameter = myDataAdapter.SelectCommand.Parameters.Add("@ip_filter", System.Data.SqlDbType.NVarChar, 50);
			parameter.Value = _ipAddressFilter;
			
			// DataAdapter.Fill opens the connection itself when it is closed and closes it again
			// afterwards. When the connection is already open, Fill leaves it open.
			myDataAdapter.Fill(ds, "Requests");

			// The output count is read only after Fill has consumed all results, because SQL
			// Server sends output parameters at the end of the stream. This line is outside any
			// try, so errors reach the caller.
			_itemsCount = (int)myDataAdapter.SelectCommand.Parameters["@pocet_vet"].Value;

			return ds;
		}

		/// <summary>
		/// Counts the packages that match the same three filters the sorted GetPackages overload
		/// takes. A result of -1 stands for no connection, for no row and for any error alike, so
		/// callers cannot tell these apart.
		/// </summary>
		public static int GetPackageRowCount(string _fileNameFilter, int _packageTypeFilter, int _visibleFilter)
		{
			if (!Instance.Connected)
				return -1;

			SqlCommand myTableAdapterCommand = new SqlCommand("dm_countPackagesFilter", Instance.DatabaseConnection);
			myTableAdapterCommand.CommandType = CommandType.StoredProcedure;
			SqlParameter parameter = myTableAdapterCommand.Parameters.Add("@fileNameFilter", SqlDbType.NVarChar);
			// A null filename filter is sent as an empty string, so the procedure always gets a
			// non-null value. GetPackages and GetSoftware follow the same rule.
			parameter.Value = (_fileNameFilter == null) ? "" : _fileNameFilter;
			parameter = myTableAdapterCommand.Parameters.Add("@packageTypeFilter", SqlDbType.Int);
			parameter.Value = _packageTypeFilter;
			parameter = myTableAdapterCommand.Parameters.Add("@visibleFilter", SqlDbType.Int);
			parameter.Value = _visibleFilter;

			try
			{
                // ExecuteScalar reads only the first column of the first row. A database NULL
                // arrives as DBNull rather than null, and Convert.ToInt32 throws on it, so that
                // case also ends in the catch and returns -1.
                object result = myTableAdapterCommand.ExecuteScalar();
				// A null scalar means the procedure returned no rows. -1 marks both that case and
				// any failure.
				if(result == null)
					return -1;
                return System.Convert.ToInt32(result);
			}
			catch(Exception ex)
			{
                ex.ToString();
				return -1;
			}
		}

		/// <summary>
		/// Returns a window of at most _maximumRows packages starting at _startRowIndex, in a table
		/// named Packages. The window is sorted by _sortExpresion and filtered like
		/// GetPackageRowCount. The sort text travels as a parameter, so the procedure decides how
		/// to apply it. Returns null when not connected or when Fill throws.
		/// </summary>
		public static DataSet GetPackages(int _startRowIndex, int _maximumRows, string _sortExpresion, string _fileNameFilter, int _packageTypeFilter, int _visibleFilter)
		{
			if (!Instance.Connected)
				return null;

			DataSet ds = new DataSet();
			SqlDataAdapter myDataAdapter = new SqlDataAdapter();
			myDataAdapter.SelectCommand = new SqlCommand("dm_selectPackagesSort", Instance.DatabaseConnection);
			myDataAdapter.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
			SqlParameter parameter = myDataAdapter.SelectCommand.Parameters.Add("@startRowIndex", System.Data.SqlDbType.Int);
			parameter.Value = _startRowIndex;
			parameter = myDataAdapter.SelectCommand.Parameters.Add("@maximumRows", System.Data.SqlDbType.Int);
			parameter.Value = _maximumRows;
			// This NVarChar has no declared size, so SqlClient sizes it from the value on each
			// call.
			parameter = myDataAdapter.SelectCommand.Parameters.Add("@sortExpression", System.Data.SqlDbType.NVarChar);
			parameter.Value = _sortExpresion;
			parameter = myDataAdapter.SelectCommand.Parameters.Add("@fileNameFilter", System.Data.SqlDbType.NVarChar);
			parameter.Value = (_fileNameFilter == null) ? "" : _fileNameFilter;
			parameter = myDataAdapter.SelectCommand.Parameters.Add("@packageTypeFilter", System.Data.SqlDbType.Int);
			parameter.Value = _packageTypeFilter;
			parameter = myDataAdapter.SelectCommand.Parameters.Add("@visibleFilter", System.Data.SqlDbType.Int);
			parameter.Value = _visibleFilter;

			try
			{
				myDataAdapter.Fill(ds, "Packages");
			}
			catch (Exception ex)
			{
                ex.ToString();
				return null;
			}
			return ds;
		}

        public static DataSet GetPackages(int _pageIndex, int _pageSize, out int _itemsCount)
        {
			_itemsCount = 0;
			if (!Instance.Connected)
				return null;

			DataSet ds = new DataSet();
			SqlDataAdapter myDataAdapter = new SqlDataAdapter();
			myDataAdapter.SelectCommand = new SqlCommand("dm_selectPackages", Instance.DatabaseConnection);
			myDataAdapter.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
			// @pocet_vet is output only. The procedure fills it with the total package count.
			SqlParameter parameter = myDataAdapter.SelectCommand.Parameters.Add("@pocet_vet", System.Data.SqlDbType.Int);
			parameter.Direction = ParameterDirection.Output;	
			parameter = myDataAdapter.SelectCommand.Parameters.Add("@aktualni_strana", System.Data.SqlDbType.Int);
			parameter.Value = _pageIndex;
			parameter = myDataAdapter.SelectCommand.Parameters.Add("@velikost_strany", System.Data.SqlDbType.Int);
			parameter.Value = _pageSize;
			try
			{
    			myDataAdapter.Fill(ds, "Packages");
    			// The count is read after Fill for the same reason. On any error, _itemsCount
    			// stays 0 and null is returned.
    			_itemsCount = (int)myDataAdapter.SelectCommand.Parameters["@pocet_vet"].Value;
			}
            catch (Exception ex)
            {
                ex.ToString();
                return null;
            }
			
			return ds;
		}

		/// <summary>
		/// Returns the package rows that dm_sync_selectPackages yields for _startId, in a table
		/// named Packages. The procedure decides how _startId bounds the rows. Returns null when
		/// not connected or when Fill throws.
		/// </summary>
		public static DataSet GetPackages(int _startId)
		{
			if (!Instance.Connected)
				return null;

			DataSet ds = new DataSet();
			SqlDataAdapter myDataAdapter = new SqlDataAdapter();
			myDataAdapter.SelectCommand = new SqlCommand("dm_sync_selectPackages", Instance.DatabaseConnection);
			myDataAdapter.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
			SqlParameter parameter = myDataAdapter.SelectCommand.Parameters.Add("@startId", System.Data.SqlDbType.Int);
			parameter.Value = _startId;

			try
			{
				myDataAdapter.Fill(ds, "Packages");
			}
			catch (Exception ex)
			{
                ex.ToString();
				return null;
			}
			return ds;
		}

		/// <summary>
		/// Does the same as GetPackages(int) for downloaded packages, with the result table named
		/// DownloadedPackages.
		/// </summary>
		public static DataSet GetDownloadedPackages(int _startId)
		{
			if (!Instance.Connected)
				return null;

			DataSet ds = new DataSet();
			SqlDataAdapter myDataAdapter = new SqlDataAdapter();
			myDataAdapter.SelectCommand = new SqlCommand("dm_sync_selectDownloadedPackages", Instance.DatabaseConnection);
			myDataAdapter.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
			SqlParameter parameter = myDataAdapter.SelectCommand.Parameters.Add("@startId", System.Data.SqlDbType.Int);
			parameter.Value = _startId;

			try
			{
				myDataAdapter.Fill(ds, "DownloadedPackages");
			}
			catch (Exception ex)
			{
                ex.ToString();
				return null;
			}
			return ds;
		}

		public static DataSet GetDownloadedPackageStatistics(int _dp_id)
		{
			if (!Instance.Connected)
				return null;

			DataSet ds = new DataSet();
			SqlDataAdapter myDataAdapter = new SqlDataAdapter();
			myDataAdapter.SelectCommand = new SqlCommand("dm_sync_selectDownloadedPackageStatistics", Instance.DatabaseConnection);
			myDataAdapter.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
			SqlParameter parameter = myDataAdapter.SelectCommand.Parameters.Add("@DPS_id", System.Data.SqlDbType.Int);
			parameter.Value = _dp_id;

			try
			{
				myDataAdapter.Fill(ds, "DownloadedPackagesStatistics");
			}
			catch (Exception ex)
			{
                ex.ToString();
				return null;
			}
			return ds;
		}

		/// <summary>
		/// Gives the identifier rows of one package as a DataSet table named Identificators.
		/// GetIdentificatorsArray runs the same procedure but builds cIdentNew objects instead.
		/// </summary>
		public static DataSet GetIdentificators(int _packageId)
		{
			if (!Instance.Connected)
				return null;

			DataSet ds = new DataSet();
			SqlDataAdapter myDataAdapter = new SqlDataAdapter();
			myDataAdapter.SelectCommand = new SqlCommand("dm_selectIdentificators", Instance.DatabaseConnection);
			myDataAdapter.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
			SqlParameter parameter = myDataAdapter.SelectCommand.Parameters.Add("@packageId", System.Data.SqlDbType.Int);
			parameter.Value = _packageId;

			try
			{
				myDataAdapter.Fill(ds, "Identificators");
			}
			catch (Exception ex)
			{
                ex.ToString();
				return null;
			}
			return ds;
		}

		/// <summary>
		/// Vrac pole identifiktor pro WebsoftwareDistribution - dm_selectIdentificators
		/// </summary>
        public static cIdentNew[] GetIdentificatorsArray(int _packageId, out string _message)
        {
            _message = "";
            if (!Instance.Connected)
            {
                // This message, or the exception message below, is the only way a caller can tell
                // a failure from success, because both failure paths return null.
                _message = "Database is not connected!";
                return null;
            }

            // Rows are collected in an untyped ArrayList and converted to a typed array only at
            // the end, after the reader is closed.
            ArrayList al = new ArrayList();
            SqlCommand myTableAdapterCommand = new SqlCommand("dm_selectIdentificators", Instance.DatabaseConnection);
            myTableAdapterCommand.CommandType = CommandType.StoredProcedure;
            SqlParameter parameter = myTableAdapterCommand.Parameters.Add("@packageId", System.Data.SqlDbType.Int);
            parameter.Value = _packageId;

            try
            {
                // The finally block below closes the reader even when a row cast throws. Without
                // that, the shared connection would keep an open reader and the next command on it
                // would fail.
                SqlDataReader dr = myTableAdapterCommand.ExecuteReader();
                try
                {
                    while (dr.Read())
                    {
                        // The status cast unboxes directly, so the column must come back as int.
                        // The id goes through Convert and so accepts other numeric types.
                        al.Add(new cIdentNew((eIdentId)Convert.ToInt32(dr["identificator_id"]), dr["identificator_newvalue"].ToString(), dr["identificator_filter"].ToString(), dr["identificator_name"].ToString(), (eIdentStatus)dr["identificator_status"]));
                    }
                }
                finally
                {
                    dr.Close();
                }
            }
            catch (Exception exc)
            {
                _message = exc.Message;
                return null;
            }
            // An empty list gives an empty array, not null. Null always means an error, and
            // _message explains it.
            return (cIdentNew[])al.ToArray(typeof(cIdentNew));
        }

        /// <summary>
        /// Vraci zakladni informace o balicku
        /// </summary>
        public static cPackage_UpdateServerInfo GetPackage(int _packageId)
        {
            if (!Instance.Connected)
            {
                return null;
            }

            SqlCommand myTableAdapterCommand = new SqlCommand("dm_selectPackage", Instance.DatabaseConnection);
            myTableAdapterCommand.CommandType = CommandType.StoredProcedure;
            SqlParameter parameter = myTableAdapterCommand.Parameters.Add("@packageId", System.Data.SqlDbType.Int);
            parameter.Value = _packageId;
            try
            {
                SqlDataReader dr = myTableAdapterCommand.ExecuteReader();
                try
                {
                    // If the procedure returns more than one row, the extra rows are ignored.
                    if (dr.Read())
                    {
                        cPackage_UpdateServerInfo spinfo = new cPackage_UpdateServerInfo();
                        spinfo.FileName = dr["file_name"].ToString();
                        spinfo.FilePath = dr["file_path"].ToString();
                        spinfo.ShortIndentification = dr["short_text"].ToString();
                        spinfo.Description = dr["description"].ToString();
                        // A NULL critical flag reads as false. Any announce value above 0 counts
                        // as announced.
                        spinfo.CriticalError = ((dr["critical"] is DBNull) ? false : (bool)dr["critical"]);
                        // Visible keeps the raw number. The filters in GetSuitablePackages and
                        // GetPackages(cIdent[]...) test it against 0, 1 and 2.
                        spinfo.Visible = Convert.ToInt32(dr["visible"]);
                        spinfo.AnounceUpdate = (Convert.ToInt32(dr["anounce"]) > 0) ? true : false;
                        // The type number is cast to ePackageType without a range check, so an
                        // unlisted number becomes an unnamed enum value rather than an error.
                        spinfo.Type = (ePackageType)Convert.ToInt32(dr["type"]);
                        spinfo.Downloads = Convert.ToInt32(dr["downloads"]);
                        spinfo.Version = dr["version"].ToString();
                        // Id is copied from the argument, not read from the row.
                        spinfo.Id = _packageId;
                        // Returning inside the try still runs the finally block, so the reader is
                        // closed before the caller receives spinfo.
                        return spinfo;
                    }
                    return null;
                }
                finally
                {
                    dr.Close();
                }
            }
            catch (Exception exc)
            {
                exc.ToString();
                return null;
            }
        }

		/// <summary>
		/// On a lost connection or a failure this returns int.MaxValue instead of a count, so
		/// callers testing for "no identifiers" see it as many.
		/// </summary>
		public static int CountIdentificators(int _packageId)
		{
			if (!Instance.Connected)
				return int.MaxValue;

			// The count procedure takes only the package id. Its scalar result goes through the
			// conversion below.
			SqlCommand myTableAdapterCommand = new SqlCommand("dm_countIdentificators", Instance.DatabaseConnection);
			myTableAdapterCommand.CommandType = CommandType.StoredProcedure;
			SqlParameter parameter = myTableAdapterCommand.Parameters.Add("@packageId", System.Data.SqlDbType.Int);
			parameter.Value = _packageId;
			try
			{
                object result = myTableAdapterCommand.ExecuteScalar();
				// Convert.ToInt32 turns a null scalar into 0.
				return Convert.ToInt32(result);
			}
			catch (Exception ex)
			{
                ex.ToString();
				return int.MaxValue;
			}
		}

		/// <summary>
		/// Removes a file from disk. It works on the file system only and does not check the
		/// database connection. It returns false when the joined path does not exist or when
		/// File.Delete throws.
		/// </summary>
		public static bool DeleteFile(string _filePath, string _fileName)
		{
			// The path and name are joined by plain string concatenation, so _filePath must end
			// with a separator.
			if (!File.Exists(_filePath + _fileName))
				return false;

			// The existence check above makes a missing file report false, because File.Delete on
			// a missing file does not throw and would otherwise count as success.
			try
			{
				File.Delete(_filePath + _fileName);
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Deletes a package file and its database row. True means dm_deletePackage ran without
		/// throwing; the affected row count is not checked.
		/// </summary>
		public static bool deletePackage(int _packageId)
		{
			if (!Instance.Connected)
				return false;

			// The row is read first, so an unknown id returns false before anything is deleted.
			// The file is removed before the database row, and the outcome of the file delete is
			// ignored.
			cPackage packageInfo = cDatabaser.GetPackage(_packageId);
			if (packageInfo == null)
				return false;
			// GetPackage returns a cPackage_UpdateServerInfo, held here through its cPackage base
			// type. Its FilePath and FileName come from the row's file_path and file_name.
			cDatabaser.DeleteFile(packageInfo.FilePath, packageInfo.FileName);

			SqlCommand myTableAdapterCommand = new SqlCommand("dm_deletePackage", Instance.DatabaseConnection);
			myTableAdapterCommand.CommandType = CommandType.StoredProcedure;
			SqlParameter parameter = myTableAdapterCommand.Parameters.Add("@packageId", System.Data.SqlDbType.Int);
			parameter.Value = _packageId;

			try
			{
				myTableAdapterCommand.ExecuteNonQuery();
				return true;
			}
			catch (Exception ex)
			{
                ex.ToString();
				return false;
			}
		}

		/// <summary>
		/// Vrac naplneny cursor. Pozor, nutno sprvn ukonit spojen.
		/// Navrcen ukazatel na prvn zznam.
		/// </summary>
		public static SqlDataReader GetPackagesDataReader()
		{
			if (!Instance.Connected)
				return null;
			
			SqlDataReader dr;
			SqlCommand myTableAdapterCommand = new SqlCommand("dm_selectPackagesAll", Instance.DatabaseConnection);
			myTableAdapterCommand.CommandType = CommandType.StoredProcedure;

			try
			{
				// ExecuteReader is called without CommandBehavior.CloseConnection, so closing this
				// reader leaves Instance.DatabaseConnection open for the other methods.
				dr = myTableAdapterCommand.ExecuteReader();
    			return dr;
			}
			catch (Exception ex)
			{
                ex.ToString();
                return null;
			}
		}

		/// <summary>
		/// Sets a package's visibility number. GetPackage is called first only as an existence
		/// check, so an unknown id returns false without any write. _visible is sent unchanged,
		/// while the critical and announce setters reduce their input to a flag.
		/// </summary>
		public static bool changePackageVisibility(int _packageId, int _visible)
		{
			if (!Instance.Connected)
				return false;

			cPackage packageInfo = cDatabaser.GetPackage(_packageId);
			if (packageInfo == null)
				return false;

			SqlCommand myTableAdapterCommand = new SqlCommand("dm_changePackageVisibility", Instance.DatabaseConnection);
			myTableAdapterCommand.CommandType = CommandType.StoredProcedure;
			SqlParameter parameter = myTableAdapterCommand.Parameters.Add("@packageId", System.Data.SqlDbType.Int);
			parameter.Value = _packageId;
			parameter = myTableAdapterCommand.Parameters.Add("@visible", System.Data.SqlDbType.Int);
			// Any integer goes through. The values the suitability queries recognise are 0 and
			// above for SOLRITOR, 1 and 2 for BETA_TESTER, and 1 for USER.
			parameter.Value = _visible;

			try
			{
				myTableAdapterCommand.ExecuteNonQuery();
				return true;
			}
			catch (Exception ex)
			{
                ex.ToString();
				return false;
			}
		}

        /// <summary>
        /// Sets a package's critical bit after the same existence check as changePackageVisibility.
        /// It returns true whenever the procedure runs without throwing.
        /// </summary>
        public static bool changePackageCritical(int _packageId, int _critical)
        {
            if (!Instance.Connected)
                return false;

            cPackage packageInfo = cDatabaser.GetPackage(_packageId);
            if (packageInfo == null)
                return false;

            SqlCommand myTableAdapterCommand = new SqlCommand("dm_changePackageCriticalFlag", Instance.DatabaseConnection);
            myTableAdapterCommand.CommandType = CommandType.StoredProcedure;
            SqlParameter parameter = myTableAdapterCommand.Parameters.Add("@packageId", System.Data.SqlDbType.Int);
            parameter.Value = _packageId;
            parameter = myTableAdapterCommand.Parameters.Add("@critical", System.Data.SqlDbType.Bit);
            // Any positive value sets the critical bit.
            parameter.Value = (_critical > 0);

            try
            {
                myTableAdapterCommand.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                ex.ToString();
                return false;
            }
        }

		/// <summary>
		/// Sets a package's announce flag after the same existence check. GetSuitablePackages and
		/// GetPackages(cIdent[]...) read this flag when their announce-only option is on.
		/// </summary>
		public static bool changeAnounceUpdate(int _packageId, bool _anounceUpdate)
		{
			if (!Instance.Connected)
				return false;

			// packageInfo is used only to test whether the package exists. None of its fields are
			// read.
			cPackage packageInfo = cDatabaser.GetPackage(_packageId);
			if (packageInfo == null)
				return false;

			SqlCommand myTableAdapterCommand = new SqlCommand("dm_changePackageAnounceUpdateFlag", Instance.DatabaseConnection);
			myTableAdapterCommand.CommandType = CommandType.StoredProcedure;
			SqlParameter parameter = myTableAdapterCommand.Parameters.Add("@packageId", System.Data.SqlDbType.Int);
			parameter.Value = _packageId;
			// The flag is sent as a TinyInt 1 or 0.
			parameter = myTableAdapterCommand.Parameters.Add("@anounceupdate", System.Data.SqlDbType.TinyInt);
			parameter.Value = (_anounceUpdate ? 1 : 0);
			
			try
			{
                myTableAdapterCommand.ExecuteNonQuery();
                return true;
			}
			catch (Exception ex)
			{
                ex.ToString();
                return false;
			}
		}

        /// <summary>
        /// Logs a firmware download request with its IP and identifier text. True means the
        /// procedure reported at least one affected row. ExecuteNonQuery returns -1 when row counts
        /// are suppressed, and that result also counts as false here.
        /// </summary>
        public static bool InsertDownloadFirmwareRequest(string _ip, string _identificators)
		{
            if (!Instance.Connected)
                return false;

            SqlCommand myCommand = new SqlCommand();
            myCommand.Connection = Instance.DatabaseConnection;
			myCommand.CommandText = "dm_insertDownloadRequestFw";
            myCommand.CommandType = CommandType.StoredProcedure;
            // The declared sizes, 20 for the IP and 255 for the identifier text, bound what is
            // sent to the procedure.
            SqlParameter parameter = myCommand.Parameters.Add("@ip", System.Data.SqlDbType.VarChar, 20);
            parameter.Value = _ip;
            parameter = myCommand.Parameters.Add("@identificators", System.Data.SqlDbType.VarChar, 255);
            parameter.Value = _identificators;

            try
            {
                return (myCommand.ExecuteNonQuery() > 0);
            }
            catch
            {
                return false;
            }
		}
        /// <summary>
        /// Does the same as the overload above, but also sends a serial number of up to 50
        /// characters and uses its own procedure.
        /// </summary>
        public static bool InsertDownloadFirmwareRequest(string _ip, string _identificators, string _serialNumber)
        {
            if (!Instance.Connected)
                return false;

            SqlCommand myCommand = new SqlCommand();
            myCommand.Connection = Instance.DatabaseConnection;
            myCommand.CommandText = "dm_insertDownloadRequestFw_SerialNumber";
            myCommand.CommandType = CommandType.StoredProcedure;
            SqlParameter parameter = myCommand.Parameters.Add("@ip", System.Data.SqlDbType.VarChar, 20);
            parameter.Value = _ip;
            parameter = myCommand.Parameters.Add("@identificators", System.Data.SqlDbType.VarChar, 255);
            parameter.Value = _identificators;
            parameter = myCommand.Parameters.Add("@sn", System.Data.SqlDbType.VarChar, 50);
            parameter.Value = _serialNumber;

            try
            {
                return (myCommand.ExecuteNonQuery() > 0);
            }
            catch
            {
                return false;
            }
        }

		/// <summary>
		/// This throws on failure. The caller relies on that to roll back the shared transaction.
		/// </summary>
		static void insertDownloadedPackageParam(int _id, cDevParam _param, SqlTransaction _trans)
		{
            // On a lost connection, this method returns without writing and without throwing, so
            // the caller's transaction is not rolled back by this path.
            if (!Instance.Connected)
                return;

            SqlCommand myCommand = new SqlCommand();
            myCommand.Connection = Instance.DatabaseConnection;
			myCommand.CommandText = "[dm_insertDownloadedPackageStatistics]";
			myCommand.CommandType = System.Data.CommandType.StoredProcedure;
			// SqlClient requires a command on a connection with a pending local transaction to
			// carry that transaction, or ExecuteNonQuery throws. Setting it ties this write to the
			// caller's commit or rollback.
			myCommand.Transaction = _trans;
            SqlParameter parameter = myCommand.Parameters.Add("@DP_ID", System.Data.SqlDbType.Int);
			parameter.Value = _id;
			parameter = myCommand.Parameters.Add("@Type", System.Data.SqlDbType.Int);
			// _param.Id is stored as @Type and _param.Value as @Value, with the value text bounded
			// at 50 characters.
			parameter.Value = _param.Id;
			parameter = myCommand.Parameters.Add("@Value", System.Data.SqlDbType.VarChar, 50);
			parameter.Value = _param.Value;

			myCommand.ExecuteNonQuery();
		}

        public static bool InsertDownloadedPackage(int _packageId, string _ip, Guid _guid)
        {
            // An empty array is passed instead of null. The four-argument overload handles both
            // the same way, by writing no parameter rows.
            cDevParam[] devParams = new cDevParam[0];
            // The GUID text stands in as the serial number, and no device parameters are written.
            return InsertDownloadedPackage(_packageId, _ip, _guid.ToString(), devParams);
        }

        /// <summary>
        /// Records one download of a package by IP and serial number, plus one statistics row for
        /// each device parameter. It returns true only after the transaction commits, and false on
        /// no connection, a wrong row count or any error.
        /// </summary>
        public static bool InsertDownloadedPackage(int _packageId, string _ip, string _serial_number, cDevParam[] _deviceParams)
		{
            if (!Instance.Connected)
                return false;

            SqlCommand myCommand = new SqlCommand();
            myCommand.Connection = Instance.DatabaseConnection;
			myCommand.CommandText = "dm_insertDownloadedPackage";
			myCommand.CommandType = CommandType.StoredProcedure;
            SqlParameter parameter = myCommand.Parameters.Add("@packageId", System.Data.SqlDbType.Int);
			parameter.Value = _packageId;
			parameter = myCommand.Parameters.Add("@ip", System.Data.SqlDbType.VarChar, 20);
			parameter.Value = _ip;
			// The declared size of 30 bounds the serial number. The GUID text from the
			// three-argument overload is 36 characters long.
			parameter = myCommand.Parameters.Add("@serial_number", System.Data.SqlDbType.VarChar, 30);
			// A null serial number is stored as the placeholder "[unknown]".
			parameter.Value = (_serial_number == null) ? "[unknown]" : _serial_number;
			// Output only. The procedure sets it to the new row's id, which links the parameter
			// rows to this download.
			parameter = myCommand.Parameters.Add("@pd_id", System.Data.SqlDbType.Int);
			parameter.Direction = ParameterDirection.Output;
        		
			// result also serves as the commit flag read in the finally block. It becomes true
			// only after every step in the try has succeeded.
			bool result = false;
			try
			{
				// The insert and all parameter rows share one transaction. A row count other than
				// 1, or a failure while writing any parameter, rolls everything back.
				SqlTransaction trans = myCommand.Connection.BeginTransaction("DP_Insert_Transaction");
                try
                {
                    myCommand.Transaction = trans;
                    // The early return leaves result false, so the finally block rolls back.
                    if (myCommand.ExecuteNonQuery() != 1)
                        return false;
                    // @pd_id is the id of the new row, returned by the procedure. The parameter
                    // rows refer to it.
                    int ddpId = Convert.ToInt32(myCommand.Parameters["@pd_id"].Value);
                    // A null parameter array skips the loop, so only the download row is
                    // committed.
                    if (_deviceParams != null)
                        foreach (cDevParam param in _deviceParams)
                            insertDownloadedPackageParam(ddpId, param, trans);
                    result = true;
                }
                finally
                {
                    if (result)
                        trans.Commit();
                    else
                        trans.Rollback();
                }
                // If BeginTransaction, Commit or Rollback throws, control goes to the outer catch,
                // which returns false.
                return result;
			}
			catch(Exception ex)
			{
                ex.ToString();
                return false;
			}
		}

		/// <summary>
		/// Logs a firmware download with its IP and a user agent of up to 256 characters. There is
		/// no transaction. True means the procedure reported at least one affected row.
		/// </summary>
		public static bool InsertDownloadedFirmware(int _packageId, string _ip, string _user_agent)
		{
            if (!Instance.Connected)
                return false;

            SqlCommand myCommand = new SqlCommand();
            myCommand.Connection = Instance.DatabaseConnection;
			myCommand.CommandText = "dm_insertDownloadedFirmware";
			myCommand.CommandType = CommandType.StoredProcedure;
            SqlParameter parameter = myCommand.Parameters.Add("@packageId", System.Data.SqlDbType.Int);
			parameter.Value = _packageId;
			parameter = myCommand.Parameters.Add("@ip", System.Data.SqlDbType.VarChar, 20);
			parameter.Value = _ip;
			parameter = myCommand.Parameters.Add("@userAgent", System.Data.SqlDbType.VarChar, 256);
			parameter.Value = _user_agent;

			try
			{
				bool result = (myCommand.ExecuteNonQuery() > 0);
        		return result;
			}
			catch
			{
				return false;
			}
		}

        public static int InsertPackage(string _fileName, string _filePath, string _shortText, string _description, string _version, bool _anounce, int _type, int _memSize, out string _resultInfo)
        {
			_resultInfo = "";
            if (!Instance.Connected)
			{
				_resultInfo = "Unable to connect to the database. Connection string error?";
                return -1;
			}

            SqlCommand myCommand = new SqlCommand();
            myCommand.Connection = Instance.DatabaseConnection;
            myCommand.CommandText = "dm_insertPackage";
            myCommand.CommandType = CommandType.StoredProcedure;
            SqlParameter parameter = myCommand.Parameters.Add("@fileName", System.Data.SqlDbType.NVarChar, 255);
            parameter.Value = _fileName;
            parameter = myCommand.Parameters.Add("@filePath", System.Data.SqlDbType.NVarChar, 255);
            parameter.Value = _filePath;
            parameter = myCommand.Parameters.Add("@shortText", System.Data.SqlDbType.NVarChar, 50);
            parameter.Value = _shortText;
            parameter = myCommand.Parameters.Add("@description", System.Data.SqlDbType.NVarChar, 1024);
            parameter.Value = _description;
			parameter = myCommand.Parameters.Add("@version", System.Data.SqlDbType.NVarChar, 32);
			parameter.Value = _version;
            parameter = myCommand.Parameters.Add("@anounce", System.Data.SqlDbType.Int);
            // The bool announce flag is sent as an Int of 1 or 0.
            parameter.Value = (_anounce ? 1 : 0);
            parameter = myCommand.Parameters.Add("@type", System.Data.SqlDbType.Int);
            parameter.Value = _type;
            parameter = myCommand.Parameters.Add("@memSize", System.Data.SqlDbType.Int);
            parameter.Value = _memSize;
            parameter = myCommand.Parameters.Add("@packageId", System.Data.SqlDbType.Int);
            parameter.Direction = ParameterDirection.Output;

            try
            {
                myCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
				_resultInfo = ex.Message;
                return -1;
            }
			// The output is read only after the procedure has finished. This conversion is outside
			// the try, so an error here reaches the caller instead of _resultInfo.
			int packageId = Convert.ToInt32(myCommand.Parameters["@packageId"].Value);
            return packageId;
        }

		/// <summary>
		/// Adds one identifier rule to a package: its id, filter (up to 1024 characters), new
		/// value, name and status. These are the same fields that GetIdentificatorsArray reads back
		/// into cIdentNew. True means the procedure ran without throwing.
		/// </summary>
		public static bool InsertIdentificator(int _packageId, int _identificatorId, string _identificatorFilter, string _identificatorNewValue, string _identificatorName, eIdentStatus _identStatus)
        {
            if (!Instance.Connected)
                return false;

            SqlCommand myCommand = new SqlCommand();
            myCommand.Connection = Instance.DatabaseConnection;
            myCommand.CommandText = "dm_insertIdentificator";
			myCommand.CommandType = System.Data.CommandType.StoredProcedure;
            SqlParameter parameter = myCommand.Parameters.Add("@packageId", System.Data.SqlDbType.Int);
            parameter.Value = _packageId;
			parameter = myCommand.Parameters.Add("@identificatorId", System.Data.SqlDbType.Int);
            parameter.Value = _identificatorId;
            parameter = myCommand.Parameters.Add("@identificatorFilter", System.Data.SqlDbType.VarChar, 1024);
			parameter.Value = _identificatorFilter;
			parameter = myCommand.Parameters.Add("@identificatorNewValue", System.Data.SqlDbType.VarChar, 256);
            parameter.Value = _identificatorNewValue;
			parameter = myCommand.Parameters.Add("@identificatorName", System.Data.SqlDbType.VarChar, 64);
			parameter.Value = _identificatorName;
			parameter = myCommand.Parameters.Add("@identificatorStatus", System.Data.SqlDbType.Int);
			// The enum is sent as its underlying integer.
			parameter.Value = (int)_identStatus;

			try
			{
				myCommand.ExecuteNonQuery();
			}
			catch
			{
				return false;
			}
    		return true;
        }

		/// <summary>
		/// Decides whether the device's Main and Build values match a package returned by
		/// dm_selectPackageCritical. The procedure is queried once with the Main value and once
		/// with the Build value. A package counts only when both of its stored values equal the
		/// device's values.
		/// </summary>
		public static bool ContainsCriticalError(cIdent[] _identificators)
		{
			if (!Instance.Connected)
				return false;
			
			// A null array throws here. An empty array gives false without any query.
			if (_identificators.Length == 0)
				return false;

			string szMain = "";
			string szBuild = "";
			// When an identifier repeats, the last Main and the last Build value win.
			foreach(cIdent i in _identificators)
			{
                if (i.Id == (int)eIdentId.Main)
					szMain = i.Value2Show;
                if (i.Id == (int)eIdentId.Build)
					szBuild = i.Value2Show;
			}
			
			// Without a Main identifier, the package is never treated as critical. An empty Build
			// is still compared as an empty string.
			if (szMain.Length == 0)
				return false;
			
			// projdu maps each package_id, as text, to the Main and Build values stored for that
			// package. The first query fills Main, and the second query fills Build.
			Hashtable projdu = new Hashtable();

            SqlCommand myCommand = new SqlCommand();
            myCommand.Connection = Instance.DatabaseConnection;
			myCommand.CommandText = "[dm_selectPackageCritical]";
			myCommand.CommandType = System.Data.CommandType.StoredProcedure;
			SqlParameter parameter = myCommand.Parameters.Add("@identificator_id", System.Data.SqlDbType.VarChar, 50);
			// The enum's integer goes through a VarChar parameter, so the procedure receives it as
			// text.
			parameter.Value = (int)eIdentId.Main;
			parameter = myCommand.Parameters.Add("@identificator_value", System.Data.SqlDbType.VarChar, 50);
			parameter.Value = szMain.Trim();

			try
			{
				SqlDataReader dr = myCommand.ExecuteReader();
                try
                {
                    while (dr.Read())
                    {
                        cSW sw = new cSW();
                        sw.Main = dr["identificator_newvalue"].ToString();
                        // Add throws on a duplicate package_id. That exception is caught below and
                        // reported as "not critical".
                        projdu.Add(dr["package_id"].ToString(), sw);
                    }
                }
                finally
                {
                    dr.Close();
                }
			}
			catch(Exception ex)
			{
                ex.ToString();
				return false;
			}

			// A new command is built for the Build query after the first reader has been closed.
			// Only the id and value parameters differ from the first query.
			myCommand = new SqlCommand();
			myCommand.Connection = Instance.DatabaseConnection;
			myCommand.CommandText = "[dm_selectPackageCritical]";
			myCommand.CommandType = System.Data.CommandType.StoredProcedure;
			parameter = myCommand.Parameters.Add("@identificator_id", System.Data.SqlDbType.VarChar, 50);
			parameter.Value = (int)eIdentId.Build;
			parameter = myCommand.Parameters.Add("@identificator_value", System.Data.SqlDbType.VarChar, 50);
			parameter.Value = szBuild.Trim();

			try
			{
                SqlDataReader dr = myCommand.ExecuteReader();
                try
                {
                    while (dr.Read())
                    {
                        // Build values are stored only for packages already found by Main. A
                        // package is critical only when both its Main and its Build equal the
                        // device's values exactly. Embedded NUL characters are stripped from the
                        // Build value first.
                        if (projdu.ContainsKey(dr["package_id"].ToString()))
                        {
                            cSW sw = (cSW)projdu[dr["package_id"].ToString()];
                            sw.Build = dr["identificator_newvalue"].ToString().Replace("\0", "");
                        }
                    }
                }
                finally
                {
                    dr.Close();
                }
			}
			catch(Exception ex)
			{
                ex.ToString();
				return false;
			}

			// A package missing from the Build query keeps an empty Build. For example, a device
			// with Main "X" and no Build matches a package whose Main is "X" even when that
			// package has no Build row.
			foreach(cSW sw in projdu.Values)
				if (sw.Main == szMain && sw.Build == szBuild)
					return true;
			return false;
		}

        /// <summary>
        /// Collects the firmware suited to the device directly, then the firmware that becomes
        /// suitable once each suitable software package's identifiers are merged with the device's.
        /// The result is keyed by package id so each firmware appears only once.
        /// </summary>
        public static ArrayList GetSuitablePackages_SoftwareOnly(cIdent[] _deviceIdentificators, string _supportedPackageVersions, bool _forUpdateAnounceOnly, eSoftwareDownloadAccessRight _accessRights)
        {
            // found suitable firmware without app
            cIdentificators deviceIdents = new cIdentificators(_deviceIdentificators);
            Hashtable result = new Hashtable();
                
            // The announce-only flag applies to the firmware lookups. Software is always searched
            // without it, so an unannounced application can still bring in announced firmware.
            ArrayList packages4FW = GetSuitablePackages(deviceIdents, _supportedPackageVersions, _forUpdateAnounceOnly, ePackageType.Firmware, _accessRights);
            if (packages4FW != null)
                foreach (cPackageNew newPackage4FW in packages4FW)
                    result.Add(newPackage4FW.Id, newPackage4FW);

            // for each fw found software and modify device identifiers 
            ArrayList packages2IterateThrough = GetSuitablePackages(deviceIdents, _supportedPackageVersions, false, ePackageType.Software, _accessRights);
            if (packages2IterateThrough != null)
            {
                foreach(cPackageNew newPackageSoftware in packages2IterateThrough)
                {
                    // Each software package's identifiers are merged into the device's
                    // identifiers, and firmware is searched again under that merged set. The
                    // hashtable keyed by package id keeps each firmware only once.
                    cIdentificators newIdents = cIdentificators.JoinIdentificators(deviceIdents, newPackageSoftware.identificators, newPackageSoftware.Type);
                    ArrayList mbList = GetSuitablePackages(newIdents, _supportedPackageVersions, _forUpdateAnounceOnly, ePackageType.Firmware, _accessRights);
                    // mbList is iterated without a null check, although GetSuitablePackages
                    // returns null on a lost connection or a query error.
                    foreach(cPackageNew np in mbList)
                        if (!result.ContainsKey(np.Id))
                            result.Add(np.Id, np);
                }
            }

            // Hashtable.Values has no defined order, so the query's short_text ordering is lost
            // here.
            return new ArrayList(result.Values);
        }

        /// <summary>
        /// Shortcut that always turns the update-counter check on.
        /// </summary>
        public static ArrayList GetSuitablePackages(cIdentificators _deviceIdents, string _supportedPackageVersions, bool _forUpdateAnounceOnly, ePackageType _type, eSoftwareDownloadAccessRight _accessRights)
        {
            return GetSuitablePackages(_deviceIdents, _supportedPackageVersions, _forUpdateAnounceOnly, _type, _accessRights, true);
        }

        /// <summary>
        /// Finds packages of one type that the device may receive. SQL narrows by type, by
        /// visibility for the access right and, optionally, by the announce flag. Code then checks
        /// each row against the version pattern, the package's identifier rules and, when
        /// requested, the update counter. Returns the surviving cPackageNew objects, or null on no
        /// connection or any error in the try.
        /// </summary>
        public static ArrayList GetSuitablePackages(cIdentificators _deviceIdents, string _supportedPackageVersions, bool _forUpdateAnounceOnly, ePackageType _type, eSoftwareDownloadAccessRight _accessRights, bool _checkUpdateCounter)
        {
            ArrayList result = new ArrayList();
        	if (!Instance.Connected)
                return null;

            // _supportedPackageVersions is compiled as a regular expression outside the try. A
            // malformed pattern throws ArgumentException and a null one throws
            // ArgumentNullException, and both reach the caller.
            Regex packageVersion = new Regex(_supportedPackageVersions);

            string szCommand;
            szCommand = "SELECT packages.[type], packages.package_id, packages.file_name, packages.file_path, packages.short_text, packages.description, packages.version, packages.memSize ";
            szCommand += " FROM Packages ";

            string anounce = "";
            string filtr = "";
            if (_forUpdateAnounceOnly)
                anounce = "AND (Packages.anounce = 1)";
            
            // SOLRITOR sees every visibility of 0 and above, BETA_TESTER sees 1 and 2, and USER
            // sees 1 only. For example, a package with visibility 2 reaches SOLRITOR and
            // BETA_TESTER but not USER.
            switch(_accessRights)
            {
                case eSoftwareDownloadAccessRight.SOLRITOR:
                    filtr = "AND (Packages.visible >= 0)";
                    break;
                case eSoftwareDownloadAccessRight.BETA_TESTER:
                    filtr = "AND ((Packages.visible = 2) OR (Packages.visible = 1))";
                    break;
                case eSoftwareDownloadAccessRight.USER:
                    filtr = "AND (Packages.visible = 1)";
                    break;
                default:
                    break;
            }
            // Only the enum's integer value and fixed fragments are placed into the SQL text, so
            // nothing the caller passes reaches the statement. An access right outside the three
            // handled cases adds no visibility filter.
            szCommand += string.Format(" WHERE (Packages.type = {0}) {1} {2}", (int)_type, filtr, anounce);
            // Rows arrive sorted by short_text in descending order. The backward removal loop
            // below keeps the survivors in that order.
            szCommand += " ORDER BY packages.short_text DESC";
            
            SqlCommand myTableAdapterCommand = new SqlCommand(szCommand, Instance.DatabaseConnection);
            myTableAdapterCommand.CommandType = CommandType.Text;

            try
            {
                SqlDataReader dr = myTableAdapterCommand.ExecuteReader();
                try
                {
                    // The rows are only collected while the reader is open. The per-package
                    // identifier lookups need the same connection, so they wait until the reader
                    // is closed.
                    while (dr.Read())
                    {
                        int packageId = Convert.ToInt32(dr["package_id"]);
                        cPackageNew np = new cPackageNew();
                        np.Id = packageId;
                        // The type column is unboxed directly to the enum, so it must come back as
                        // an int. Rows of another type are skipped even though the WHERE clause
                        // already asks for _type only.
                        np.Type = (ePackageType)dr["type"];
                        if (np.Type != _type)
                            continue;
                        np.FileName = dr["file_name"].ToString();
                        np.FilePath = dr["file_path"].ToString();
                        np.ShortIndentification = dr["short_text"].ToString();
                        np.Description = dr["description"].ToString();
                        np.Version = dr["version"].ToString();
                        // A NULL memSize makes Convert.ToInt32 throw, and the whole call then
                        // returns null.
                        np.Size = Convert.ToInt32(dr["memSize"]);

                        result.Add(np);
                    }
                }
                finally
                {
                    dr.Close();
                }

                // The loop runs backwards so that RemoveAt does not shift the indices that are
                // still to be visited.
                for (int i = result.Count - 1; i >= 0; i--)
                {
                    cPackageNew np = result[i] as cPackageNew;

                    // Filter by firmware version
                    Match mFWVer = packageVersion.Match(np.Version);
                    // The version pattern is an unanchored Regex match, so any substring match of
                    // the package version passes.
                    if (!mFWVer.Success)
                    {
                        result.RemoveAt(i);
                        continue;
                    }

                    // Filter by device criteria
                    string szMessage;
                    // A package whose identifiers cannot be read is dropped rather than offered
                    // without a check.
                    cIdentNew[] identsNew = GetIdentificatorsArray(np.Id, out szMessage);
                    if (identsNew == null)
                    {
                        result.RemoveAt(i);
                        continue;
                    }

                    cIdentificators pkgIdentificators = new cIdentificators(identsNew);
                    // The package's identifier rules are tested against the device's identifiers.
                    // Any mismatch removes the package.
                    if (!pkgIdentificators.CheckIdentificators(_deviceIdents))
                    {
                        result.RemoveAt(i);
                        continue;
                    }

                    // The package counter for _type is read before the optional check so that it
                    // can be stored on the package if the package survives.
                    int pkgUpdateCounter = pkgIdentificators.GetUpdateCounter(_type);
                    // When the counter check is on, the device must be strictly below the package
                    // counter. For example, device 3 against package 4 is kept, while 4 against 4
                    // is removed. When the check is off, older packages stay in the list too.
                    if (_checkUpdateCounter)
                    {
                        int deviceUpdateCounter = _deviceIdents.GetUpdateCounter(_type);
                        if (deviceUpdateCounter >= pkgUpdateCounter)
                        {
                            result.RemoveAt(i);
                            continue;
                        }
                    }

                    // Only survivors reach this point. Each one leaves carrying its parsed
                    // identifiers and counter, so callers such as the tree code can merge and rank
                    // without another query.
                    np.Suitable = true;
                    np.identificators = pkgIdentificators;
                    np.UpdateCounter = pkgUpdateCounter;
                }

                return result;
            }
            catch (Exception ex)
            {
                ex.ToString();
                return null;
            }
		}

		/// <summary>
		/// Joins packages with their identifier rows and decides suitability one row at a time. A
		/// package is kept only when its version matches the pattern and every one of its
		/// identifier rules matches the device's value for that id. Returns the suitable packages,
		/// or null on no connection, an empty device list or any error.
		/// </summary>
		public static ArrayList GetPackages(cIdent[] _identificators, string _supportedPackageVersions, bool _forUpdateAnounceOnly, ePackageType _type, eSoftwareDownloadAccessRight _accessRihts)
		{
			if (!Instance.Connected)
				return null;
			
			// A null array throws here, before the try. An empty array returns null.
			if (_identificators.Length == 0)
				return null;

			// As in GetSuitablePackages, a bad pattern throws here, outside the try.
			Regex packageVersion = new Regex(_supportedPackageVersions);

			string szCommand;
			szCommand = "SELECT packages.[type], packages.package_id, packages.file_name, packages.file_path, packages.short_text, packages.description, packages.version ,identificators.identificator_id,identificators.identificator_filter,identificators.identificator_newvalue, packages.memSize ";
			// The inner join drops packages that have no identifier rows, so such packages are
			// never offered by this method.
			szCommand += " FROM identificators INNER JOIN packages ON Identificators.package_id = Packages.package_id ";
			string szFilter = "";
			if (_forUpdateAnounceOnly)
				szFilter = "(Packages.anounce = 1) AND";
			// An access right outside the three handled cases adds no WHERE clause, and a set
			// announce filter then leaves a dangling fragment. The query fails, and null is
			// returned.
			switch(_accessRihts)
			{
				case eSoftwareDownloadAccessRight.SOLRITOR:
                    szCommand += string.Format(" WHERE {0} (Packages.visible >= 0)", szFilter);
					break;
				case eSoftwareDownloadAccessRight.BETA_TESTER:
                    szCommand += string.Format(" WHERE {0} (Packages.visible = 1 OR Packages.visible = 2)", szFilter);
					break;
				case eSoftwareDownloadAccessRight.USER:
                    szCommand += string.Format(" WHERE {0} (Packages.visible = 1)", szFilter);
					break;
			}
			szCommand += " ORDER BY packages.short_text DESC";
			
			SqlCommand myTableAdapterCommand = new SqlCommand(szCommand, Instance.DatabaseConnection);
			myTableAdapterCommand.CommandType = CommandType.Text;

			try
			{
				SqlDataReader dr = myTableAdapterCommand.ExecuteReader();
                try
                {
                    // One cPackageNew is cached for each package id across its identifier rows,
                    // because every joined row repeats the package columns.
                    Hashtable packages = new Hashtable();

                    while (dr.Read())
                    {
                        int packageId = Convert.ToInt32(dr["package_id"]);
                        cPackageNew np = (cPackageNew)packages[packageId];
                        if (np == null)
                        {
                            np = new cPackageNew();
                            np.Id = packageId;
                            np.Type = (ePackageType)dr["type"];
                            // The first row of a package of the wrong type is skipped before it is
                            // cached. Each later row of that package therefore builds and rejects
                            // it again.
                            if (np.Type != _type)
                                continue;
                            np.FileName = dr["file_name"].ToString();
                            np.FilePath = dr["file_path"].ToString();
                            np.ShortIndentification = dr["short_text"].ToString();
                            np.Description = dr["description"].ToString();
                            np.Version = dr["version"].ToString();
                            np.Size = Convert.ToInt32(dr["memSize"]);

                            packages.Add(packageId, np);
                        }

                        // Suitable is expected to start true on a new cPackageNew, since nothing
                        // here sets it before this check. Once any identifier row fails, the
                        // package stays excluded for all its later rows.
                        if (np.Suitable)
                        {
                            // The version test runs again on each identifier row of a package that
                            // is still suitable. The result is the same on each row, because
                            // np.Version does not change.
                            Match m = packageVersion.Match(np.Version);
                            if (!m.Success)
                            {
                                np.Suitable = false;
                                continue;
                            }

                            // These lookups spell the names with a capital I. SqlDataReader falls
                            // back to a case-insensitive name match, so they still find the
                            // lower-case columns of the SELECT.
                            int identId = Convert.ToInt32(dr["Identificator_id"]);
                            string szIdentifierFilter = dr["Identificator_filter"].ToString();
                            string szIdentifierPackageNewValue = dr["Identificator_newvalue"].ToString();
                            // This stays empty when the device has no identifier with this id. The
                            // filters below then test the empty string.
                            string szIdentifierDriveValue = "";
                            for (int k = 0; k < _identificators.Length; k++)
                            {
                                // Identifier id 37, when its value parses as an integer,
                                // overwrites UpdateCounter. This happens on every pass until the
                                // matching identifier is found, so only entries before the break
                                // are read.
                                if (_identificators[k].Id == 37)
                                {
                                    int t;
                                    if (int.TryParse(_identificators[k].Value2Show, out t))
                                    {
                                        np.UpdateCounter = t;
                                    }
                                }

                                if (_identificators[k].Id == identId)
                                {
                                    // The rule is matched against Value, while the id 37 handling
                                    // above parses Value2Show.
                                    szIdentifierDriveValue = _identificators[k].Value;
                                    break;
                                }
                            }

                            // For packages whose version is the SoftwareUpdate name, the filter is
                            // a plain substring test. All other packages treat the filter as a
                            // regular expression. A device without the identifier gets an empty
                            // value, which every substring filter contains.
                            if (np.Version == ePackageVersion.SoftwareUpdate.ToString())
                            {
                                // Note the direction: the device value must occur inside the
                                // filter text. For example, filter "A1;B2" with device value "B2"
                                // passes, while device value "C3" fails.
                                if (!szIdentifierFilter.Contains(szIdentifierDriveValue))
                                {
                                    np.Suitable = false;
                                    continue;
                                }
                            }
                            else
                            {
                                // A Regex is compiled for each identifier row. An invalid filter
                                // throws, and the whole call returns null.
                                Regex eii = new Regex(szIdentifierFilter);
                                Match m2 = eii.Match(szIdentifierDriveValue);
                                if (!m2.Success)
                                {
                                    np.Suitable = false;
                                    continue;
                                }
                            }
                            if (_forUpdateAnounceOnly)
                            {
                                // Hodnoty identifikatoru pochazeji z disku pocitace
                                // Hodnoty v ident polozkach jsou stale z downloadu. 
                                // Dalsi slucovani pujde proti smeru vice mene aktualniho stavu.
                                if (identId == (int)eIdentId.UpdateCounter)
                                {
                                    int driveValue = 0;
                                    int packageValue = 0;
                                    try
                                    {
                                        // A device value that does not parse stays 0, so the
                                        // package is offered as long as its own counter is
                                        // positive. A package value that does not parse excludes
                                        // the package.
                                        driveValue = Convert.ToInt32(szIdentifierDriveValue);
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        packageValue = Convert.ToInt32(szIdentifierPackageNewValue);
                                    }
                                    catch
                                    {
                                        np.Suitable = false;
                                        continue;
                                    }

                                    // Announce-only mode keeps a package only when its update
                                    // counter is strictly greater than the device's counter. For
                                    // example, device 5 against package 6 is kept, while 6 against
                                    // 6 is dropped.
                                    if (driveValue >= packageValue)
                                        np.Suitable = false;
                                }
                            }
                        }
                    }
                    // packages.Values comes in hashtable order, so the query's descending
                    // short_text order is not kept.
                    ArrayList result = new ArrayList(packages.Values);
                    // The index advances only when nothing is removed, so removals do not skip the
                    // next element.
                    for (int i = 0; i < result.Count; )
                    {
                        cPackageNew np = result[i] as cPackageNew;
                        if (!np.Suitable)
                            result.RemoveAt(i);
                        else
                            i++;
                    }
                    return result;
                }
                finally
                {
                    dr.Close();
                }
			}
			catch(Exception ex)
			{
                ex.ToString();
            }
    		// This line is reached only after a caught exception, because the success path returns
    		// inside the try.
    		return null;
		}

		/// <summary>
		/// Fills a DataTable named PackageDownloadStatistics directly, not a DataSet, from the
		/// statistics procedure for one package. Returns null on no connection or on an error.
		/// </summary>
		public static DataTable GetPackageDownloadStatistics(int _packageId)
		{
			if (!Instance.Connected)
				return null;

			DataTable result = new DataTable("PackageDownloadStatistics");
			SqlDataAdapter myDataAdapter = new SqlDataAdapter();
			myDataAdapter.SelectCommand = new SqlCommand("dm_getPackageDownloadStatistics", Instance.DatabaseConnection);
			myDataAdapter.SelectCommand.CommandType = CommandType.StoredProcedure;
			SqlParameter parameter = myDataAdapter.SelectCommand.Parameters.Add("@packageId", SqlDbType.Int);
			parameter.Value = _packageId;

			try
			{
				myDataAdapter.Fill(result);
			}
			catch (Exception ex)
			{
				ex.ToString();
				return null;
			}
			return result;
		}

		/// <summary>
		/// Does the same as GetPackageDownloadStatistics through the unique-IP procedure. The table
		/// keeps the same name, so the name does not tell the two results apart.
		/// </summary>
		public static DataTable GetPackageDownloadStatisticsUniqueIp(int _packageId)
		{
			if (!Instance.Connected)
				return null;

			DataTable result = new DataTable("PackageDownloadStatistics");
			SqlDataAdapter myDataAdapter = new SqlDataAdapter();
			myDataAdapter.SelectCommand = new SqlCommand("dm_getPackageDownloadStatisticsUniqueIP", Instance.DatabaseConnection);
			myDataAdapter.SelectCommand.CommandType = CommandType.StoredProcedure;
			SqlParameter parameter = myDataAdapter.SelectCommand.Parameters.Add("@packageId", SqlDbType.Int);
			parameter.Value = _packageId;

			try
			{
				myDataAdapter.Fill(result);
			}
			catch (Exception ex)
			{
				ex.ToString();
				return null;
			}
			return result;
		}

		/// <summary>
		/// Does the same through the unique serial number procedure, again with the table named
		/// PackageDownloadStatistics.
		/// </summary>
		public static DataTable GetPackageDownloadStatisticsUniqueSN(int _packageId)
		{
			if (!Instance.Connected)
				return null;

			DataTable result = new DataTable("PackageDownloadStatistics");
			SqlDataAdapter myDataAdapter = new SqlDataAdapter();
			myDataAdapter.SelectCommand = new SqlCommand("dm_getPackageDownloadStatisticsUniqueSN", Instance.DatabaseConnection);
			myDataAdapter.SelectCommand.CommandType = CommandType.StoredProcedure;
			SqlParameter parameter = myDataAdapter.SelectCommand.Parameters.Add("@packageId", SqlDbType.Int);
			parameter.Value = _packageId;

			try
			{
				myDataAdapter.Fill(result);
			}
			catch (Exception ex)
			{
				ex.ToString();
				return null;
			}
			return result;
		}

        /// <summary>
        /// Gives unique serial number statistics for one package, restricted to one IP sent as up
        /// to 20 characters.
        /// </summary>
        public static DataTable GetPackageDownloadStatisticsForIP(int _packageId, string _forIp)
        {
            if (!Instance.Connected)
                return null;

            DataTable result = new DataTable("PackageDownloadStatistics");
            SqlDataAdapter myDataAdapter = new SqlDataAdapter();
            myDataAdapter.SelectCommand = new SqlCommand("dm_getPackageDownloadStatisticsUniqueSN_FilterIP", Instance.DatabaseConnection);
            myDataAdapter.SelectCommand.CommandType = CommandType.StoredProcedure;
            SqlParameter parameter = myDataAdapter.SelectCommand.Parameters.Add("@packageId", SqlDbType.Int);
            parameter.Value = _packageId;
            parameter = myDataAdapter.SelectCommand.Parameters.Add("@forIp", SqlDbType.VarChar, 20);
            parameter.Value = _forIp;

            try
            {
                myDataAdapter.Fill(result);
            }
            catch (Exception ex)
            {
                ex.ToString();
                return null;
            }
            return result;
        }

		/// <summary>
		/// Among the rows dm_selectSoftware returns for _swId, picks the one with the highest
		/// version strictly above _swVersion, or null when no row is newer. Versions are compared
		/// through cSoftwareVersion.CompareTo, not as strings.
		/// </summary>
		public static cSoftwareAdvanced GetLatestSoftwareVersion(int _swId, string _swVersion, string _fileRepositoryDownloadFileLink)
		{
			if (!Instance.Connected)
				return null;

			// The caller's version is parsed once and compared with every row.
			cSoftwareVersion _swVersionObject = new cSoftwareVersion(_swVersion);
			cSoftwareAdvanced result = null;
			SqlCommand myTableAdapterCommand = new SqlCommand("dm_selectSoftware", Instance.DatabaseConnection);
			myTableAdapterCommand.CommandType = CommandType.StoredProcedure;
			SqlParameter parameter = myTableAdapterCommand.Parameters.Add("@swId", SqlDbType.Int);
			parameter.Value = _swId;

			// ExecuteReader is outside any try, so a database error reaches the caller here.
			SqlDataReader dr = myTableAdapterCommand.ExecuteReader();
            try
            {
                while (dr.Read())
                {
                    // A NULL id becomes -1 for the package id, but the link still formats the raw
                    // DBNull, which gives an empty argument.
                    int packageId = (dr["id"] is DBNull) ? -1 : Convert.ToInt32(dr["id"]);
                    cSoftwareAdvanced r = new cSoftwareAdvanced(_swId, (dr["name"] is DBNull) ? "" : dr["name"].ToString(),
                              string.Format(_fileRepositoryDownloadFileLink, dr["id"]),
                              (dr["description"] is DBNull) ? "" : dr["description"].ToString(),
                              (dr["date"] is DBNull) ? DateTime.MinValue : Convert.ToDateTime(dr["date"]),
                              (dr["name"] is DBNull) ? "" : dr["file"].ToString(),
                              (dr["filesize"] is DBNull) ? 0 : Convert.ToInt32(dr["filesize"]),
                              packageId,
                              string.Format(_fileRepositoryDownloadFileLink, dr["id"]));
                    // Only versions strictly newer than the caller's count. The result keeps the
                    // highest of them, so row order from the procedure does not matter.
                    if (_swVersionObject.CompareTo(r.Version) < 0)
                    {
                        if (result == null || result.Version.CompareTo(r.Version) < 0)
                            result = r;
                    }
                }
            }
            finally
            {
                dr.Close();
            }
			return result;
		}
		
		/// <summary>
		/// Works like GetLatestSoftwareVersion but over dm_selectSoftwareAll, which also returns an
		/// active column. With _publicDownloadOnly set, rows whose PublicDownload is false cannot
		/// become the result. Two fixed version rules then withhold 1.6.10 and 1.6.14 from certain
		/// client versions.
		/// </summary>
		public static cSoftwareAll GetLatestSoftwareVersionAll(int _swId, string _swVersion, bool _publicDownloadOnly, string _fileRepositoryLink, string _fileRepositoryDownloadFileLink)
		{
			if (!Instance.Connected)
				return null;

			cSoftwareVersion _swVersionObject = new cSoftwareVersion(_swVersion);
			cSoftwareAll result = null;
			SqlCommand myTableAdapterCommand = new SqlCommand("dm_selectSoftwareAll", Instance.DatabaseConnection);
			myTableAdapterCommand.CommandType = CommandType.StoredProcedure;
			SqlParameter parameter = myTableAdapterCommand.Parameters.Add("@swId", SqlDbType.Int);
			parameter.Value = _swId;

			// ExecuteReader is outside a try here too, so connection and procedure errors reach
			// the caller.
			SqlDataReader dr = myTableAdapterCommand.ExecuteReader();
            try
            {
                while (dr.Read())
                {
                    int packageId = (dr["id"] is DBNull) ? -1 : Convert.ToInt32(dr["id"]);
                    cSoftwareAll r = new cSoftwareAll(_swId, (dr["name"] is DBNull) ? "" : dr["name"].ToString(),
                              string.Format(_fileRepositoryDownloadFileLink, dr["id"]),
                              (dr["description"] is DBNull) ? "" : dr["description"].ToString(),
                              (dr["date"] is DBNull) ? DateTime.MinValue : Convert.ToDateTime(dr["date"]),
                              (dr["name"] is DBNull) ? "" : dr["file"].ToString(),
                              (dr["filesize"] is DBNull) ? 0 : Convert.ToInt32(dr["filesize"]),
                              packageId,
                              string.Format(_fileRepositoryDownloadFileLink, dr["id"]),
                              (dr["active"] is DBNull) ? false : Convert.ToBoolean(dr["active"]));
                    // Rows not newer than the caller's version are ignored. A row equal to it is
                    // not a candidate.
                    if (_swVersionObject.CompareTo(r.Version) < 0)
                    {
                        if (result == null || result.Version.CompareTo(r.Version) < 0)
                        {
                            // The public-download filter is checked only when a row already beats
                            // the current best. A newer non-public row is skipped, and an older
                            // public row can still win.
                            if (!_publicDownloadOnly || r.PublicDownload)
                                result = r;
                        }
                    }
                }
            }
            finally
            {
                dr.Close();
            }

            // Clients at 1.6.6 to 1.6.9 are never offered exactly 1.6.10; the check runs after the
            // loop, so when 1.6.10 was the best match they get no result at all rather than the
            // next-best version.
            if (_swVersionObject.CompareTo(new cSoftwareVersion("1.6.6")) == 0 || _swVersionObject.CompareTo(new cSoftwareVersion("1.6.7")) == 0 || _swVersionObject.CompareTo(new cSoftwareVersion("1.6.8")) == 0 || _swVersionObject.CompareTo(new cSoftwareVersion("1.6.9")) == 0)
            {
                // For example, a client at 1.6.8 whose best newer row is 1.6.10 gets null, while
                // the same client with 1.6.11 as its best row gets 1.6.11.
                if (result != null && result.Version.CompareTo(new cSoftwareVersion("1.6.10")) == 0)
                    result = null;
            }

            // Clients at 1.6.6 to 1.6.13 are never offered exactly 1.6.14. As with the check
            // above, a filtered-out 1.6.14 leaves the result null rather than falling back to an
            // older candidate.
            if (_swVersionObject.CompareTo(new cSoftwareVersion("1.6.6")) == 0 || _swVersionObject.CompareTo(new cSoftwareVersion("1.6.7")) == 0 || _swVersionObject.CompareTo(new cSoftwareVersion("1.6.8")) == 0 || _swVersionObject.CompareTo(new cSoftwareVersion("1.6.9")) == 0 ||
                _swVersionObject.CompareTo(new cSoftwareVersion("1.6.10")) == 0 || _swVersionObject.CompareTo(new cSoftwareVersion("1.6.11")) == 0 || _swVersionObject.CompareTo(new cSoftwareVersion("1.6.12")) == 0 || _swVersionObject.CompareTo(new cSoftwareVersion("1.6.13")) == 0)
            {
                // For example, a client at 1.6.12 with 1.6.14 as its best row gets null. A client
                // at 1.6.5 is not affected by either rule.
                if (result != null && result.Version.CompareTo(new cSoftwareVersion("1.6.14")) == 0)
                    result = null;
            }

			return result;
		}
        /// <summary>
        /// Over dm_selectSoftwareAll, chooses the newest version above _swVersion that the access
        /// right allows. Through _criticalError, it also reports whether the caller's own version
        /// is flagged critical for its device types. ExecuteReader is outside a try, so its errors
        /// reach the caller.
        /// </summary>
        public static cSoftwareBeta GetLatestSoftwareVersionBeta(int _swId, string _swVersion, eSoftwareDownloadAccessRight _accessRights, string _fileRepositoryLink, string _fileRepositoryDownloadFileLink, out bool _criticalError, string[] _deviceTypes)
        {
            _criticalError = false;
            if (!Instance.Connected)
                return null;

            // _criticalError is set before the connection check, so it is false on every early
            // return.
            cSoftwareVersion _swVersionObject = new cSoftwareVersion(_swVersion);
            cSoftwareBeta result = null;
            SqlCommand myTableAdapterCommand = new SqlCommand("dm_selectSoftwareAll", Instance.DatabaseConnection);
            myTableAdapterCommand.CommandType = CommandType.StoredProcedure;
            SqlParameter parameter = myTableAdapterCommand.Parameters.Add("@swId", SqlDbType.Int);
            parameter.Value = _swId;

            SqlDataReader dr = myTableAdapterCommand.ExecuteReader();
            try
            {
                while (dr.Read())
                {
                    // Unlike the two methods above, the software id comes from the row rather than
                    // from _swId, and the id column has no DBNull fallback.
                    cSoftwareBeta r = new cSoftwareBeta(Convert.ToInt32(dr["software_id"]), (dr["name"] is DBNull) ? "" : dr["name"].ToString(),
                              string.Format(_fileRepositoryDownloadFileLink, dr["id"]),
                              (dr["description"] is DBNull) ? "" : dr["description"].ToString(),
                              (dr["date"] is DBNull) ? DateTime.MinValue : Convert.ToDateTime(dr["date"]),
                              (dr["name"] is DBNull) ? "" : dr["file"].ToString(),
                              (dr["filesize"] is DBNull) ? 0 : Convert.ToInt32(dr["filesize"]),
                              Convert.ToInt32(dr["id"]),
                              string.Format(_fileRepositoryDownloadFileLink, dr["id"]),
                              (dr["active"] is DBNull) ? false : Convert.ToBoolean(dr["active"]), 
                              (dr["betatest"] is DBNull) ? false : Convert.ToBoolean(dr["betatest"]), 
                              (dr["critical_error"] is DBNull) ? false : Convert.ToBoolean(dr["critical_error"]), 
                              (dr["update_notification_enabled"] is DBNull) ? false : Convert.ToBoolean(dr["update_notification_enabled"]), 
                              (dr["downloads"] is DBNull) ? 0 : Convert.ToInt32(dr["downloads"]),
                              (dr["device_regex"] is DBNull) ? "" : dr["device_regex"].ToString(),
                              (dr["device_regex_ce"] is DBNull) ? "" : dr["device_regex_ce"].ToString(),
                              (dr["release_notes_link"] is DBNull) ? "" : dr["release_notes_link"].ToString());
                    // A row whose version equals the caller's own version sets the critical-error
                    // output. It does not compete as an update candidate, because the next check
                    // needs a strictly newer version.
                    if (_swVersionObject.CompareTo(r.Version) == 0)
                    {
                        bool b = r.CriticalError;
                        if (b)
                        {
                            // A critical flag with an empty device pattern applies to every
                            // device. With a pattern, it applies only when at least one of the
                            // caller's device types matches it.
                            if (r.DeviceRegex_CE == null || r.DeviceRegex_CE.Trim().Length == 0)
                                b = true;
                            else
                            {
                                b = false;
                                Regex rx = new Regex(r.DeviceRegex_CE);
                                // _deviceTypes is iterated only when a critical pattern is set. A
                                // null array then throws.
                                foreach (string szDeviceType in _deviceTypes)
                                {
                                    Match m = rx.Match(szDeviceType);
                                    if (m.Success)
                                    {
                                        b = true;
                                        break;
                                    }
                                }
                            }
                        }
                        // If several rows share the caller's version, the last row read decides
                        // _criticalError.
                        _criticalError = b;
                    }
                    if (_swVersionObject.CompareTo(r.Version) < 0)
                    {
                        if (result == null || result.Version.CompareTo(r.Version) < 0)
                        {
                            // Internal access takes any newer version, beta testers also take beta
                            // builds, and everyone takes active versions.
                            if ((_accessRights == eSoftwareDownloadAccessRight.SOLRITOR) || ((_accessRights == eSoftwareDownloadAccessRight.BETA_TESTER) && r.BetaTest) || r.Active)
                                result = r;
                        }
                    }
                }
            }
            finally
            {
                dr.Close();
            }
            return result;
        }

        /// <summary>
        /// Records one software version download. True means the procedure reported at least one
        /// affected row, and any error gives false.
        /// </summary>
        public static bool LogSoftwareDownload(int _softwareVersionId, string _ip, string _userAgent)
        {
            if (!Instance.Connected)
                return false;

            SqlCommand myTableAdapterCommand = new SqlCommand("dm_logSoftwareDownload", Instance.DatabaseConnection);
            myTableAdapterCommand.CommandType = CommandType.StoredProcedure;
            SqlParameter parameter = myTableAdapterCommand.Parameters.Add("@softwareVersionId", SqlDbType.Int);
            parameter.Value = _softwareVersionId;
            // This IP parameter is declared with 50 characters, while the package download methods
            // declare 20.
            parameter = myTableAdapterCommand.Parameters.Add("@ip", SqlDbType.VarChar, 50);
            parameter.Value = _ip;
            parameter = myTableAdapterCommand.Parameters.Add("@userAgent", SqlDbType.VarChar, 256);
            // A null user agent is logged as the fixed text "CybeRa".
            parameter.Value = (_userAgent == null) ? "CybeRa" : _userAgent;

            try
            {
                return myTableAdapterCommand.ExecuteNonQuery() > 0;
            }
            catch (Exception ex)
            {
                ex.ToString();
                return false;
            }
        }

		public static DataSet GetSoftware(int _startRowIndex, int _maximumRows, string _sortExpresion, string _fileNameFilter, int _packageTypeFilter, int _visibleFilter)
		{
			if (!Instance.Connected)
				return null;

			DataSet ds = new DataSet();
			SqlDataAdapter myDataAdapter = new SqlDataAdapter();
			myDataAdapter.SelectCommand = new SqlCommand("dm_selectSoftwareSort", Instance.DatabaseConnection);
			myDataAdapter.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
			SqlParameter parameter = myDataAdapter.SelectCommand.Parameters.Add("@startRowIndex", System.Data.SqlDbType.Int);
			parameter.Value = _startRowIndex;
			parameter = myDataAdapter.SelectCommand.Parameters.Add("@maximumRows", System.Data.SqlDbType.Int);
			parameter.Value = _maximumRows;
			parameter = myDataAdapter.SelectCommand.Parameters.Add("@sortExpression", System.Data.SqlDbType.NVarChar);
			parameter.Value = _sortExpresion;
			parameter = myDataAdapter.SelectCommand.Parameters.Add("@fileNameFilter", System.Data.SqlDbType.NVarChar);
			parameter.Value = (_fileNameFilter == null) ? "" : _fileNameFilter;
			parameter = myDataAdapter.SelectCommand.Parameters.Add("@softwareTypeFilter", System.Data.SqlDbType.Int);
			parameter.Value = _packageTypeFilter;
			parameter = myDataAdapter.SelectCommand.Parameters.Add("@activeFilter", System.Data.SqlDbType.Int);
			parameter.Value = _visibleFilter;

			try
			{
				myDataAdapter.Fill(ds, "Software");
			}
			catch (Exception ex)
			{
                ex.ToString();
				return null;
			}
			return ds;
		}

		/// <summary>
		/// Counts the software rows that match the filters GetSoftware uses. A result of -1 stands
		/// for no connection, no row or any error, as in GetPackageRowCount.
		/// </summary>
		public static int GetSoftwareRowCount(string _fileNameFilter, int _softwareTypeFilter, int _activeFilter)
		{
			if (!Instance.Connected)
				return -1;

			SqlCommand myTableAdapterCommand = new SqlCommand("[dm_countSoftwareFilter]", Instance.DatabaseConnection);
			myTableAdapterCommand.CommandType = CommandType.StoredProcedure;
			SqlParameter parameter = myTableAdapterCommand.Parameters.Add("@fileNameFilter", SqlDbType.NVarChar);
			parameter.Value = (_fileNameFilter == null) ? "" : _fileNameFilter;
			parameter = myTableAdapterCommand.Parameters.Add("@softwareTypeFilter", SqlDbType.Int);
			parameter.Value = _softwareTypeFilter;
			parameter = myTableAdapterCommand.Parameters.Add("@activeFilter", SqlDbType.Int);
			parameter.Value = _activeFilter;

			try
			{
                object result = myTableAdapterCommand.ExecuteScalar();
                if (result == null)
                    return -1;
                return Convert.ToInt32(result);
			}
			catch(Exception ex)
			{
                ex.ToString();
				return -1;
			}
		}

		/// <summary>
		/// Returns all software types in a table named SoftwareTypes. The procedure takes no
		/// parameters.
		/// </summary>
		public static DataSet GetSoftwareTypes()
		{
			if (!Instance.Connected)
				return null;

			DataSet ds = new DataSet();
			SqlDataAdapter myDataAdapter = new SqlDataAdapter();
			myDataAdapter.SelectCommand = new SqlCommand("dm_selectSoftwareTypes", Instance.DatabaseConnection);
			myDataAdapter.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
			
			try
			{
				myDataAdapter.Fill(ds, "SoftwareTypes");
			}
			catch (Exception ex)
			{
                ex.ToString();
				return null;
			}
			return ds;
		}

        public static bool InsertSoftwareVersion(string _fileName, long _fileSize, string _softwareVersion, string _releaseNotes, int _publicDownload, int _softwareTypeId, out string _resultInfo)
        {
            _resultInfo = "";
            if (!Instance.Connected)
            {
                _resultInfo = "Unable to connect to the database. Connection string error?";
                return false;
            }

            SqlCommand myCommand = new SqlCommand();
            myCommand.Connection = Instance.DatabaseConnection;
            myCommand.CommandText = "dm_insertSoftwareVersion";
            myCommand.CommandType = System.Data.CommandType.StoredProcedure;
            SqlParameter parameter = myCommand.Parameters.Add("@file", System.Data.SqlDbType.NVarChar, 255);
            parameter.Value = _fileName;
            // BigInt matches the long file size, so sizes above the Int range go through
            // unchanged.
            parameter = myCommand.Parameters.Add("@filesize", System.Data.SqlDbType.BigInt);
            parameter.Value = _fileSize;
            parameter = myCommand.Parameters.Add("@name", System.Data.SqlDbType.NVarChar, 50);
            parameter.Value = _softwareVersion;
            parameter = myCommand.Parameters.Add("@release_notes", System.Data.SqlDbType.NVarChar, 255);
            parameter.Value = _releaseNotes;
            parameter = myCommand.Parameters.Add("@software_id", System.Data.SqlDbType.Int);
            parameter.Value = _softwareTypeId;

            bool bActive, bBeta;
            // A value of 1 means public (active), 2 means beta only, and anything else means
            // neither.
            switch (_publicDownload)
            {
                case 1:
                    bActive = true;
                    bBeta = false;
                    break;
                case 2:
                    bActive = false;
                    bBeta = true;
                    break;
                default:
                    bActive = false;
                    bBeta = false;
                    break;
            }
            parameter = myCommand.Parameters.Add("@active", System.Data.SqlDbType.Bit);
            parameter.Value = bActive;
            parameter = myCommand.Parameters.Add("@betatest", System.Data.SqlDbType.Bit);
            parameter.Value = bBeta;

            try
            {
                myCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                _resultInfo = ex.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Asks whether a version string already exists for a software type. False covers no match,
        /// no connection and errors, and only _resultInfo tells them apart.
        /// </summary>
        public static bool ExistSoftwareVersion(int _softwareTypeId, string _version, out string _resultInfo)
        {
            _resultInfo = "";
            if (!Instance.Connected)
            {
                _resultInfo = "Unable to connect to the database. Connection string error?";
                return false;
            }

            SqlCommand myCommand = new SqlCommand();
            myCommand.Connection = Instance.DatabaseConnection;
            myCommand.CommandText = "dm_existSoftwareVersion";
            myCommand.CommandType = System.Data.CommandType.StoredProcedure;
            SqlParameter parameter = myCommand.Parameters.Add("@softwareTypeId", System.Data.SqlDbType.Int);
            parameter.Value = _softwareTypeId;
            // No size is declared, so SqlClient sizes this VarChar from the value on each call.
            parameter = myCommand.Parameters.Add("@version", System.Data.SqlDbType.VarChar);
            parameter.Value = _version;

            try
            {
                object count = myCommand.ExecuteScalar();
                // This cast assumes the procedure returns an int, since a boxed int cannot be
                // unboxed to another type. A null result throws here, is caught, and comes back as
                // false.
                return ((int)count > 0);
            }
            catch (Exception ex)
            {
                _resultInfo = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Loads one software version by id into a cSoftwareBeta, using the same column mapping as
        /// GetLatestSoftwareVersionBeta. Null with an empty _message means no row was found. Null
        /// with a message means no connection or an error.
        /// </summary>
        public static cSoftwareBeta GetSoftwareInfo(int _softwareVersionId, string _fileRepositoryDownloadFileLink, out string _message)
        {
            cSoftwareBeta result = null;
            _message = "";

            if (!Instance.Connected)
            {
                _message = "Database is not connected!";
                return null;
            }

            SqlCommand myTableAdapterCommand = new SqlCommand("dm_selectSoftwareVersionById", Instance.DatabaseConnection);
            myTableAdapterCommand.CommandType = CommandType.StoredProcedure;
            SqlParameter parameter = myTableAdapterCommand.Parameters.Add("@softwareVersionId", SqlDbType.Int);
            parameter.Value = _softwareVersionId;
            try
            {
                SqlDataReader dr = myTableAdapterCommand.ExecuteReader();
                try
                {
                    if (dr.Read())
                    {
                        // The first link is built from the version row id, while the second is built from
                        // the version id that was passed in.
                        result = new cSoftwareBeta(Convert.ToInt32(dr["software_id"]), (dr["name"] is DBNull) ? "" : dr["name"].ToString(), 
                            string.Format(_fileRepositoryDownloadFileLink, Convert.ToInt32(dr["id"])),
                            (dr["description"] is DBNull) ? "" : dr["description"].ToString(),
                            (dr["date"] is DBNull) ? DateTime.MinValue : Convert.ToDateTime(dr["date"]),
                            (dr["name"] is DBNull) ? "" : dr["file"].ToString(),
                            (dr["filesize"] is DBNull) ? 0 : Convert.ToInt32(dr["filesize"]),
                            Convert.ToInt32(dr["id"]),
                            string.Format(_fileRepositoryDownloadFileLink, _softwareVersionId),
                            (dr["active"] is DBNull) ? false : Convert.ToBoolean(dr["active"]),
                            (dr["betatest"] is DBNull) ? false : Convert.ToBoolean(dr["betatest"]),
                            (dr["critical_error"] is DBNull) ? false : Convert.ToBoolean(dr["critical_error"]),
                            (dr["update_notification_enabled"] is DBNull) ? false : Convert.ToBoolean(dr["update_notification_enabled"]),
                            (dr["downloads"] is DBNull) ? 0 : Convert.ToInt32(dr["downloads"]),
                            (dr["device_regex"] is DBNull) ? "" : dr["device_regex"].ToString(),
                            (dr["device_regex_ce"] is DBNull) ? "" : dr["device_regex_ce"].ToString(),
                            (dr["release_notes_link"] is DBNull) ? "" : dr["release_notes_link"].ToString());
                        return result;
                    }
                    return null;
                }
                finally
                {
                    dr.Close();
                }
            }
            catch (Exception exc)
            {
                _message = exc.Message;
                return null;
            }
        }

        /// <summary>
        /// Returns true only when the procedure reports at least one affected row. An unknown id,
        /// or suppressed row counts, gives false.
        /// </summary>
        public static bool DeleteSoftwareVersion(int _softwareVersionId)
        {
            if (!Instance.Connected)
                return false;

            SqlCommand myTableAdapterCommand = new SqlCommand("dm_deleteSoftwareVersion", Instance.DatabaseConnection);
            myTableAdapterCommand.CommandType = CommandType.StoredProcedure;
            SqlParameter parameter = myTableAdapterCommand.Parameters.Add("@softwareVersionId", SqlDbType.Int);
            parameter.Value = _softwareVersionId;

            try
            {
                return myTableAdapterCommand.ExecuteNonQuery() > 0;
            }
            catch (Exception ex)
            {
                ex.ToString();
                return false;
            }
        }

        /// <summary>
        /// Sends every configurable field of a version on each call, so a caller changing one field
        /// must pass the current values of the others. True means the procedure ran without
        /// throwing, whatever rows it touched.
        /// </summary>
        public static bool changeSoftwareVersionConfiguration(int _softwareVersionId, bool _active, bool _betaTest, bool _criticalError, bool _notificationEnabled, string _deviceRegex, string _deviceRegex_ce, string _releaseNotesLink)
        {
            if (!Instance.Connected)
                return false;

            SqlCommand myTableAdapterCommand = new SqlCommand("[dm_changeSoftwareVersionConfiguration]", Instance.DatabaseConnection);
            myTableAdapterCommand.CommandType = CommandType.StoredProcedure;
            SqlParameter parameter = myTableAdapterCommand.Parameters.Add("@softwareVersionId", SqlDbType.Int);
            parameter.Value = _softwareVersionId;
            parameter = myTableAdapterCommand.Parameters.Add("@active", SqlDbType.Bit);
            parameter.Value = _active;
            parameter = myTableAdapterCommand.Parameters.Add("@betaTest", SqlDbType.Bit);
            parameter.Value = _betaTest;
            parameter = myTableAdapterCommand.Parameters.Add("@criticalError", SqlDbType.Bit);
            parameter.Value = _criticalError;
            parameter = myTableAdapterCommand.Parameters.Add("@notificationEnabled", SqlDbType.Bit);
            parameter.Value = _notificationEnabled;
            parameter = myTableAdapterCommand.Parameters.Add("@deviceRegex", SqlDbType.NVarChar, 100);
            parameter.Value = _deviceRegex;
            parameter = myTableAdapterCommand.Parameters.Add("@deviceRegex_ce", SqlDbType.NVarChar, 100);
            parameter.Value = _deviceRegex_ce;
            parameter = myTableAdapterCommand.Parameters.Add("@releaseNotesLink", SqlDbType.NVarChar, 255);
            parameter.Value = _releaseNotesLink;

            try
            {
                myTableAdapterCommand.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                ex.ToString();
                return false;
            }
        }

        /// <summary>
        /// Fills a DataTable named SoftwareDownloadStatistics for one software version. Returns
        /// null on no connection or on an error.
        /// </summary>
        public static DataTable GetSoftwareDownloadStatistics(int _softwareVersionId)
        {
            if (!Instance.Connected)
                return null;

            DataTable result = new DataTable("SoftwareDownloadStatistics");
            SqlDataAdapter myDataAdapter = new SqlDataAdapter();
            myDataAdapter.SelectCommand = new SqlCommand("dm_getSoftwareDownloadStatistics", Instance.DatabaseConnection);
            myDataAdapter.SelectCommand.CommandType = CommandType.StoredProcedure;
            SqlParameter parameter = myDataAdapter.SelectCommand.Parameters.Add("@softwareVersionId", SqlDbType.Int);
            parameter.Value = _softwareVersionId;

            try
            {
                myDataAdapter.Fill(result);
            }
            catch (Exception ex)
            {
                ex.ToString();
                return null;
            }
            return result;
        }

        /// <summary>
        /// Does the same through the unique-IP procedure, with the same table name.
        /// </summary>
        public static DataTable GetSoftwareDownloadStatisticsUniqueIp(int _softwareVersionId)
        {
            if (!Instance.Connected)
                return null;

            DataTable result = new DataTable("SoftwareDownloadStatistics");
            SqlDataAdapter myDataAdapter = new SqlDataAdapter();
            myDataAdapter.SelectCommand = new SqlCommand("dm_getSoftwareDownloadStatisticsUniqueIP", Instance.DatabaseConnection);
            myDataAdapter.SelectCommand.CommandType = CommandType.StoredProcedure;
            SqlParameter parameter = myDataAdapter.SelectCommand.Parameters.Add("@softwareVersionId", SqlDbType.Int);
            parameter.Value = _softwareVersionId;

            try
            {
                myDataAdapter.Fill(result);
            }
            catch (Exception ex)
            {
                ex.ToString();
                return null;
            }
            return result;
        }

        /// <summary>
        /// Vraci package tree. TreeItemi s castmi a jejich identifikatory
        /// </summary>
        /// <param name="packageType">FTP Cast typu</param>
        /// <param name="identificators"></param>
        /// <param name="supportedPackageVersions"></param>
        /// <param name="accessRight"></param>
        /// <param name="downloadFileLink"></param>
        /// <param name="newUpdatesOnly"></param>
        /// <returns></returns>
        static List<PackageTreeItem> loadPackages(ePackageType packageType, cIdentificators identificators, string supportedPackageVersions, eSoftwareDownloadAccessRight accessRight, string downloadFileLink, bool newUpdatesOnly)
        {
            // Wraps each package returned by GetSuitablePackages in a PackageTreeItem. No children
            // are added here; GetFullPackageTree fills Items afterwards.
            List<PackageTreeItem> lResult = new List<PackageTreeItem>();
            // The announce-only flag is passed as false. newUpdatesOnly instead turns on the
            // update-counter check, so false also returns packages the device already has.
            ArrayList al = GetSuitablePackages(identificators, supportedPackageVersions, false, packageType, accessRight, newUpdatesOnly);
            // This throws if GetSuitablePackages returned null after a connection or query
            // failure.
            foreach (object o in al)
            {
                PackageTreeItem pti = new PackageTreeItem(o as cPackageNew);
                // The identifiers are converted to the web form and back, so the tree item gets
                // its own array instead of sharing the package's one.
                pti.IdentificatosArray = cWebServiceConversion.IdentNewArray_Web2Base(cWebServiceConversion.IdentNewArray_Base2Web((o as cPackageNew).identificators.IdentArray));
                lResult.Add(pti);
            }
            return lResult;
        }

        /// <summary>
        /// Kompletni balickovy strom
        /// </summary>
        /// <param name="identsArray">Identifikatory pro filtraci balicku, ktere se nahraji do stromu</param>
        /// <param name="supportedPackageVersions"></param>
        /// <param name="accessRight"></param>
        /// <param name="downloadFileLink"></param>
        /// <param name="newUpdatesOnly">Obsahuje zbozi jen pro aktualizaci, popr. tyto a starsi</param>
        /// <returns></returns>
        public static List<PackageTreeItem> GetFullPackageTree(cIdentNew[] identsArray, string supportedPackageVersions, eSoftwareDownloadAccessRight accessRight, string downloadFileLink, bool newUpdatesOnly)
        {
            List<PackageTreeItem> packageTreeItems;
            // mainIdentificators is built once from the device's identifiers. Every lookup uses it
            // except the firmware lookups under each application, which use the merged
            // appIdentificators.
            cIdentificators mainIdentificators = new cIdentificators(identsArray);

            // Applications
            packageTreeItems = loadPackages(ePackageType.Software, mainIdentificators, supportedPackageVersions, accessRight, downloadFileLink, newUpdatesOnly);

            cIdentificators appIdentificators;
            // The tree has one of three shapes. It is rooted at applications when any match,
            // otherwise at firmware, and otherwise it is a flat list of the remaining types.
            if (packageTreeItems.Count == 0)
            {
                // Mainboards
                packageTreeItems = loadPackages(ePackageType.Firmware, mainIdentificators, supportedPackageVersions, accessRight, downloadFileLink, newUpdatesOnly);
                if (packageTreeItems.Count == 0)
                {
                    // The six remaining types are loaded one after another and joined, in this
                    // order, into one flat level.
                    packageTreeItems = loadPackages(ePackageType.BootManager, mainIdentificators, supportedPackageVersions, accessRight, downloadFileLink, newUpdatesOnly);
                    packageTreeItems.AddRange(loadPackages(ePackageType.TranslationFile, mainIdentificators, supportedPackageVersions, accessRight, downloadFileLink, newUpdatesOnly));
                    packageTreeItems.AddRange(loadPackages(ePackageType.TranslationTable, mainIdentificators, supportedPackageVersions, accessRight, downloadFileLink, newUpdatesOnly));
                    packageTreeItems.AddRange(loadPackages(ePackageType.PrecompiledApplication, mainIdentificators, supportedPackageVersions, accessRight, downloadFileLink, newUpdatesOnly));
                    packageTreeItems.AddRange(loadPackages(ePackageType.Procedure, mainIdentificators, supportedPackageVersions, accessRight, downloadFileLink, newUpdatesOnly));
                    packageTreeItems.AddRange(loadPackages(ePackageType.SolriTor_Webs, mainIdentificators, supportedPackageVersions, accessRight, downloadFileLink, newUpdatesOnly));
                }
                else
                {
                    foreach (PackageTreeItem _packageMB in packageTreeItems)
                    {
                        // The return value of JoinIdentificators is discarded here. The child
                        // lookups use mainIdentificators unchanged unless the join changes its
                        // first argument in place.
                        cIdentificators.JoinIdentificators(mainIdentificators, _packageMB.Package.identificators, ePackageType.Firmware);
                        // Items is replaced rather than appended to, so each firmware gets a fresh
                        // list of the six child types.
                        _packageMB.Items = loadPackages(ePackageType.BootManager, mainIdentificators, supportedPackageVersions, accessRight, downloadFileLink, newUpdatesOnly);
                        _packageMB.Items.AddRange(loadPackages(ePackageType.TranslationFile, mainIdentificators, supportedPackageVersions, accessRight, downloadFileLink, newUpdatesOnly));
                        _packageMB.Items.AddRange(loadPackages(ePackageType.TranslationTable, mainIdentificators, supportedPackageVersions, accessRight, downloadFileLink, newUpdatesOnly));
                        _packageMB.Items.AddRange(loadPackages(ePackageType.PrecompiledApplication, mainIdentificators, supportedPackageVersions, accessRight, downloadFileLink, newUpdatesOnly));
                        _packageMB.Items.AddRange(loadPackages(ePackageType.Procedure, mainIdentificators, supportedPackageVersions, accessRight, downloadFileLink, newUpdatesOnly));
                        _packageMB.Items.AddRange(loadPackages(ePackageType.SolriTor_Webs, mainIdentificators, supportedPackageVersions, accessRight, downloadFileLink, newUpdatesOnly));
                    }
                }
            }
            else
            {
                // Each level runs its own queries. With A applications and F firmware under each,
                // this makes 1 + A + 6·A·F calls to GetSuitablePackages, plus one identifier
                // lookup for each candidate. For example, 2 applications with 3 firmware each make
                // 39 calls.
                foreach (PackageTreeItem _package in packageTreeItems)
                {
                    // Firmware under each application is filtered by the device identifiers merged
                    // with that application's identifiers.
                    appIdentificators = cIdentificators.JoinIdentificators(mainIdentificators, _package.Package.identificators, ePackageType.Software);
                    // AddRange appends the firmware to the Items list the tree item already holds.
                    _package.Items.AddRange(loadPackages(ePackageType.Firmware, appIdentificators, supportedPackageVersions, accessRight, downloadFileLink, newUpdatesOnly));
                    foreach (PackageTreeItem _packageMB in _package.Items)
                    {
                        cIdentificators.JoinIdentificators(appIdentificators, _packageMB.Package.identificators, ePackageType.Firmware);
                        // Children of firmware are loaded with mainIdentificators, not
                        // appIdentificators or a merge that includes the firmware.
                        _packageMB.Items = loadPackages(ePackageType.BootManager, mainIdentificators, supportedPackageVersions, accessRight, downloadFileLink, newUpdatesOnly);
                        _packageMB.Items.AddRange(loadPackages(ePackageType.TranslationFile, mainIdentificators, supportedPackageVersions, accessRight, downloadFileLink, newUpdatesOnly));
                        _packageMB.Items.AddRange(loadPackages(ePackageType.TranslationTable, mainIdentificators, supportedPackageVersions, accessRight, downloadFileLink, newUpdatesOnly));
                        _packageMB.Items.AddRange(loadPackages(ePackageType.PrecompiledApplication, mainIdentificators, supportedPackageVersions, accessRight, downloadFileLink, newUpdatesOnly));
                        _packageMB.Items.AddRange(loadPackages(ePackageType.Procedure, mainIdentificators, supportedPackageVersions, accessRight, downloadFileLink, newUpdatesOnly));
                        _packageMB.Items.AddRange(loadPackages(ePackageType.SolriTor_Webs, mainIdentificators, supportedPackageVersions, accessRight, downloadFileLink, newUpdatesOnly));
                    }
                }
            }

            return packageTreeItems;
        }

        /// <summary>
        /// Projde stromem FPT a na zaklade verzi firware a software a dalsich typu vybere platne id balicek pro update
        /// </summary>
        /// <param name="fpt"></param>
        /// <returns>seznamu package.Id, kterych je treba stahnout v pokud chce device zkratit ty co jsou v seznamu vracen</returns>
        static List<int> getUpdatePackagesFromFPT(List<PackageTreeItem> fpt)
        {
            List<int> result = new List<int>();
            // An empty level returns an empty list, which also ends the recursion.
            if (fpt.Count > 0)
            {
                // Group by package type
                var result2 = from p in fpt
                              group p by p.PackageType;

                // GroupBy keeps the order in which each type first appears in fpt, so the ids come
                // out grouped by type in that order.
                foreach (var packageTypeGroup in result2)
                {
                    switch (packageTypeGroup.Key)
                    {
                        // Every Procedure package is taken. For the other types, only one package
                        // per type is taken: the first one with the highest UpdateCounter,
                        // together with its children, collected recursively.
                        case ePackageType.Procedure:
                            // Every Procedure package at this level is taken, and their children
                            // are not visited.
                            List<PackageTreeItem> lis = packageTypeGroup.ToList();
                            foreach (PackageTreeItem pti in lis)
                                result.Add(pti.Package.Id);
                            break;
                        default:
                            // The maximum counter is worked out inside the where clause for each
                            // element. For example, counters 3, 5 and 5 give a maximum of 5, and
                            // First picks the earlier of the two items with 5.
                            PackageTreeItem res = (from pti in packageTypeGroup
                                                   where pti.Package.UpdateCounter == packageTypeGroup.Max(p => p.Package.UpdateCounter)
                                                   select pti).First();
                            result.Add(res.Package.Id);
                            // Only the chosen item's children are visited. The children of its
                            // siblings with lower counters are never considered.
                            if (res.Items != null && res.Items.Count > 0)
                                result.AddRange(getUpdatePackagesFromFPT(res.Items));
                            break;
                    }
                }
            }
            
            return result;
        }

        /// <summary>
        /// Vraci seznam nejvhodnejsich packages k updatu
        /// packages jsou pocitany rekurzivne dle verzi firmware, software aj. tak aby doslo k jejich dopocitani
        /// </summary>
        /// <param name="identificators"></param>
        /// <param name="supportedPackageVersions"></param>
        /// <param name="accessRight"></param>
        /// <param name="downloadFileLink"></param>
        /// <returns></returns>
        public static List<int> GetPackages4Update(cIdentNew[] identificators, string supportedPackageVersions, eSoftwareDownloadAccessRight accessRight, string downloadFileLink)
        {
            // Only packages newer than the device's update counters enter the tree, which is what
            // makes the result an update set.
            List<PackageTreeItem> fpt = GetFullPackageTree(identificators, supportedPackageVersions, accessRight, downloadFileLink, true);
            // The tree is flattened to package ids: every Procedure package at each level, plus
            // the best package of each other type and, recursively, its chosen children.
            List<int> result = getUpdatePackagesFromFPT(fpt);
            return result;
        }

        /// <summary>
        /// Holds the Main and Build values stored for one package while ContainsCriticalError
        /// compares them with the device.
        /// </summary>
        class cSW
        {
            /// <summary>
            /// Both fields start as empty strings, so a Build value that was never filled compares
            /// equal to an empty device Build.
            /// </summary>
            public string Main = "";
            public string Build = "";
        }
    }
}
