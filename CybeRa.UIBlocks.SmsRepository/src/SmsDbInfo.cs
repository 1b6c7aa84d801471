/*
 * SmsDbInfo defines the table names, column names and CREATE TABLE statements for three tables:
 * folders, messages and a version table. FetchMessage turns one row of the messages table into a
 * cMessage. Private helpers convert DBNull to -1 or DateTime.MinValue and unbox integer columns as
 * long. The PDU column is stored as hex text, and PDUConvert turns it back into bytes. DeviceID is
 * a single static setting shared by every caller and starts at NoDeviceID.
 */
using System;

namespace CybeRa.UIBlocks.SmsRepository
{
	/// <summary>
	/// This class holds common database description - table names, column names, DataRow fetch functions, Create table statement and
	/// other constants.
	/// </summary>
	public static class SmsDbInfo
	{
		// Repository structure version
		public const string Version = "1.0.4";

		// Table Names
		public const string FolderTableName = "SmsFolders";
		public const string MessageTableName = "SmsMessages";
		public const string VersionTableName = "SmsVersion";

		// Folder Table
		public const string CHF_FolderID = "FolderID";
		public const string CHF_FolderName = "FolderName";
		public const string CHF_ParentID = "ParentID";
		public const string CHF_FolderType = "FolderType";
		public const string CHF_Attribs = "Attribs";
		public const string CHF_TextID = "TextID";

		/// <summary>
		/// The column names in this statement are written out again instead of using the CHF_
		/// constants, so renaming a column means changing both places.
		/// </summary>
		public const string SQL_CREATE_FOLDER_TABLE = "CREATE TABLE SmsFolders " +
														"(" +
														"FolderID INTEGER PRIMARY KEY NOT NULL, " +
														"FolderName VARCHAR NOT NULL, " +
														"ParentID INTEGER NOT NULL, " +
														"FolderType INTEGER NOT NULL, " +
														"Attribs INTEGER NOT NULL," +
														"TextID VARCHAR" +
														")";

		// Message Table
		public const string CHM_MsgID = "MsgID";
		public const string CHM_PDU = "PDU";
		public const string CHM_FolderID = "FolderID";
		public const string CHM_MsgText = "MsgText";
		public const string CHM_MsgType = "MsgType";
		public const string CHM_MsgTime = "MsgTime";
		public const string CHM_InParts = "InParts";
		public const string CHM_InPartsID = "InPartsID";
		public const string CHM_Part = "Part";
		public const string CHM_TotalParts = "TotalParts";
		public const string CHM_OrigFolderID = "OrigFolderID";
		public const string CHM_OrigPath = "OrigPath";
		public const string CHM_SReport = "SReport";
		public const string CHM_SReportRcvd = "SReportRcvd";
		public const string CHM_Numbers = "Numbers";
		public const string CHM_Name = "Name";
		public const string CHM_DeviceID = "DeviceID";
		public const string CHM_SmsID = "SmsID";
		public const string CHM_New = "New";
		public const string CHM_SendFailed = "SendFailed";
		public const string CHM_ContactID = "ContactID";

		/// <summary>
		/// IsBeingSent has no CHM_ constant and defaults to 0, so an insert that leaves it out
		/// stores 0; FetchMessage reads it by its literal name.
		/// </summary>
		public const string SQL_CREATE_MESSAGE_TABLE = "CREATE TABLE SmsMessages " +
														"(" +
														"MsgID INTEGER PRIMARY KEY NOT NULL," +
														"PDU VARCHAR," +
														"FolderID INTEGER NOT NULL, " +
														"MsgText VARCHAR NOT NULL, " +
														"MsgType INTEGER NOT NULL, " +
														"MsgTime DATETIME NOT NULL, " +
														"InParts INTEGER NOT NULL, " +
														"InPartsID INTEGER NOT NULL, " +
														"Part INTEGER NOT NULL, " +
														"TotalParts INTEGER NOT NULL, " +
														"OrigFolderID INTEGER NOT NULL, " +
														"OrigPath VARCHAR NOT NULL, " +
														"SReport INTEGER NOT NULL, " +
														"SReportRcvd INTEGER NOT NULL, " +
														"Numbers VARCHAR, " +
														"Name VARCHAR, " +
														"DeviceID INTEGER NOT NULL, " +
														"SmsID VARCHAR NOT NULL, " +
														"New INTEGER NOT NULL, " +
														"SendFailed INTEGER NOT NULL, " +
														"IsBeingSent INTEGER NOT NULL DEFAULT 0)";

		/// <summary>
		/// Deletes every message row but leaves the table and its schema in place.
		/// </summary>
		public const string SQL_EMPTY_MESSAGE_TABLE = "DELETE FROM " + MessageTableName;

		// DeviceID
		private static int deviceId = NoDeviceID;
		/// <summary>
		/// A const, so deviceId can be initialised with it above regardless of declaration order.
		/// </summary>
		public const int NoDeviceID = -1;

		// Version Info table info
		public const string CHV_RevID = "RevID";
		public const string CHV_Version = "Version";
		public const string CHV_Update = "Updated";

		public const string SQL_CREATE_VERSION_TABLE = "CREATE TABLE SmsVersion " +
														"(" +
														"RevID INTEGER PRIMARY KEY NOT NULL, " +
														"Version VARCHAR NOT NULL, " +
														"Updated DATETIME NOT NULL" +
														")";

		/// <summary>
		/// Static, so one value is shared process-wide; the setter accepts any int without checks.
		/// </summary>
		public static int DeviceID
		{
			set
			{
				deviceId = value;
			}
			get { return deviceId; }
		}

		#region Helper data get functions

		/// <summary>
		/// The value is unboxed as long first because the row holds integer columns as boxed Int64,
		/// and unboxing one directly to int throws InvalidCastException. A DBNull value gives -1,
		/// which cannot be told apart from a stored -1.
		/// </summary>
		private static int AsInt(System.Data.DataRow dataRow, string columnName)
		{
			if (!dataRow.IsNull(columnName))
				return (int)((long)dataRow[columnName]);
			else
				return -1;
		}

		private static long AsLong(System.Data.DataRow dataRow, string columnName)
		{
			if (!dataRow.IsNull(columnName))
				return (long)dataRow[columnName];
			else
				return -1;
		}

		/// <summary>
		/// A DBNull value gives DateTime.MinValue.
		/// </summary>
		private static DateTime AsDateTime(System.Data.DataRow dataRow, string columnName)
		{
			if (!dataRow.IsNull(columnName))
				return (DateTime)dataRow[columnName];
			else
				return DateTime.MinValue;
		}

		/// <summary>
		/// There is no null branch, so DBNull makes the unboxing cast throw. Every column
		/// FetchMessage reads through this helper is NOT NULL in the create statement.
		/// </summary>
		private static bool AsBool(System.Data.DataRow dataRow, string columnName)
		{
			long val = (long)dataRow[columnName];
			return val != 0;
		}

		#endregion

		#region Static functions to create db entities

		//
		// Helper function for internal creation of cMessage object from database row
		//
		public static cMessage FetchMessage(System.Data.DataRow dataRow)
		{
			// A null row yields a null message rather than an exception.
			if (dataRow == null)
				return null;

			cMessage tbMessage = new cMessage();
			tbMessage.ID = (long)dataRow[SmsDbInfo.CHM_MsgID];
			// PDU is nullable, so "as string" turns DBNull into null, and ToByteArray passes null
			// through.
			string PDUString = dataRow[SmsDbInfo.CHM_PDU] as string;
			tbMessage.PDU = PDUConvert.ToByteArray(PDUString);
			// Columns declared NOT NULL are cast directly, so a DBNull here throws
			// InvalidCastException instead of defaulting.
			tbMessage.FolderID = (int)(long)dataRow[SmsDbInfo.CHM_FolderID];
			tbMessage.MessageTime = (DateTime)dataRow[SmsDbInfo.CHM_MsgTime];
			tbMessage.InParts = AsBool(dataRow, SmsDbInfo.CHM_InParts);
			tbMessage.Part = (int)(long)dataRow[SmsDbInfo.CHM_Part];
			tbMessage.StatusReportReceived = AsBool(dataRow, SmsDbInfo.CHM_SReportRcvd);
			tbMessage.OriginalFolderID = (int)(long)dataRow[SmsDbInfo.CHM_OrigFolderID];
			tbMessage.DeviceID = (int)(long)dataRow[SmsDbInfo.CHM_DeviceID];
			tbMessage.SmsIDAsString = (string)dataRow[SmsDbInfo.CHM_SmsID];
			tbMessage.MessageText = dataRow[SmsDbInfo.CHM_MsgText] as string;
			// MsgType, InPartsID, TotalParts and SReport go through AsInt, so a null value reads
			// as -1.
			tbMessage.MessageType = AsInt(dataRow, SmsDbInfo.CHM_MsgType);
			tbMessage.InPartsID = AsInt(dataRow, SmsDbInfo.CHM_InPartsID);
			tbMessage.TotalParts = AsInt(dataRow, SmsDbInfo.CHM_TotalParts);
			tbMessage.StatusReport = AsInt(dataRow, SmsDbInfo.CHM_SReport);
			tbMessage.Name = dataRow[SmsDbInfo.CHM_Name] as string;
			tbMessage.New = AsBool(dataRow, SmsDbInfo.CHM_New);
			tbMessage.SendFailed = AsBool(dataRow, SmsDbInfo.CHM_SendFailed);
			tbMessage.IsBeingSent = AsBool(dataRow, "IsBeingSent");
			string numbers = dataRow[SmsDbInfo.CHM_Numbers] as string;
			tbMessage.NumberString = numbers;
			tbMessage.OriginalPath = dataRow[SmsDbInfo.CHM_OrigPath] as string;

			return tbMessage;
		}

		#endregion
	}


	/// <summary>
	/// This class impements utilities to work with PDU arrays as Strings.
	/// </summary>
	public static class PDUConvert
	{
		// This function converts a byte array to a hex string; null stays null
		public static string ToString(byte[] pduByteArray)
		{
			// Each byte becomes two uppercase hex digits, e.g. {0x0A, 0xFF} gives "0AFF". An empty
			// array gives "".
			string pduString = "";
			if (pduByteArray == null)
				pduString = null;
			else
			{
				for (int i = 0; i < pduByteArray.Length; i++)
					pduString += pduByteArray[i].ToString("X2");
			}

			return pduString;
		}

		// This function converts a hex string to a byte array; null stays null
		public static byte[] ToByteArray(string pduString)
		{
			byte[] pduByteArray;

			if (pduString == null)
				pduByteArray = null;
			else
			{
				// An odd-length input such as "ABC" gets an array of length 1. On the step i = 2,
				// Substring(2, 2) runs past the end and throws ArgumentOutOfRangeException. A
				// non-hex pair makes byte.Parse throw FormatException. "0AFF" yields {0x0A, 0xFF}.
				pduByteArray = new byte[pduString.Length / 2];
				for (int i = 0; i < pduString.Length; i += 2)
					pduByteArray[i / 2] = byte.Parse(pduString.Substring(i, 2), System.Globalization.NumberStyles.HexNumber);
			}

			return pduByteArray;
		}
	}
}
