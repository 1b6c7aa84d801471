/*
 * Static helpers for the address-book code: hex formatting of bytes, clearing DataSet row errors,
 * backslash escaping of chosen characters, reading the default mail client from the registry,
 * null-to-empty strings, rectangle containment tests and reading a saved name order. ContactData
 * uses the escaping pair for its text import.
 */
using System;
using System.Drawing;
using Microsoft.Win32;

using System.Data;
using System.Security.Cryptography;

namespace CybeRa.UIBlocks.AddressBook
{
	public class Support
	{
		/// <summary>
		/// Converts a Byte array into hexadecimal output string
		/// </summary>
		/// <param name="byteArray">Byte array to convert</param>
		/// <returns>string Hexadecimal string</returns>
		public static string ConvertByteArrayToString( byte[] byteArray ) 
		{
			// Produces two uppercase hex digits per byte, so {0x0A, 0xFF} gives "0AFF". An empty
			// array gives an empty string.
			string hex = "";
			foreach (byte b in byteArray) 
				hex += b.ToString("X2"); 
			return hex;
		}  
		
		
		public static void ResetAllErrs( DataSet myDataSet )
		{
			// For each table with errors, writes every column error of each error row to the
			// console, then clears that row's errors.
			foreach (DataTable tables in myDataSet.Tables) 
			{
				if ( tables.HasErrors )
				{
					DataRow[] rowErrors;
					rowErrors = tables.GetErrors();
						
					for (int i = 0; i < rowErrors.Length; i++)			
					{
						foreach(DataColumn dataColumn in tables.Columns)
						{
							Console.WriteLine( dataColumn.ColumnName + " " + rowErrors[i].GetColumnError(dataColumn) );
						}
						rowErrors[i].ClearErrors();
					}			
				}
			}
		}
		
		
		public static string EscapeChars( string str, char[] chars )
		{
			// Puts a backslash before each listed character, so "a,b" becomes "a\,b". A null list
			// returns the text unchanged, and DeEscapeChars below undoes the change.
			if ( chars != null )
			{
				for (int i=0; i<chars.GetLength(0); i++)
				{
					string sk = new string( chars[i], 1 );
					string dk = @"\" + sk;
					str = str.Replace(sk, dk); 
				}
			}
			return str;
		}
					
		public static string DeEscapeChars( string str, char[] chars )
		{
			if ( chars != null )
			{
				for (int i=0; i<chars.GetLength(0); i++)
				{
					string dk = new string( chars[i], 1 );
					string sk = @"\" + dk;
					str = str.Replace(sk, dk); 
				}
			}
			return str;
		}
		
		public static string GetDefaultEMailClient()
		{
			// Registry.GetValue returns the supplied default when the value is missing and null
			// when the key is missing; both cases end as "Default value".
			object val = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Clients\Mail", "", "Default value");
			string sz = (val == null) ? "Default value" : val.ToString();
			return sz;
		}		
		
		public static string AssertNull( string str )
		{
			string sz = "";			
			try 
			{
                sz = (str == null) ? "" : str;
			}
			catch (Exception)
			{
				sz = "";
			}
			return sz;
		}		


		public static bool CheckLocation( Point OrigLocation, Rectangle Area )
		{
			// Uses Rectangle.Contains for a point; the overload below requires the whole rectangle
			// to lie inside Area.
			bool contains = Area.Contains(OrigLocation);
			return contains;
		}
        public static bool CheckLocation(Rectangle aSize, Rectangle Area)
        {
            bool contains = Area.Contains(aSize);
            return contains;
        }
        public static SOLRITOR.Communication.OBEX.eFormatedNameOrder GetNameOrderFromString(string _value)
        {
            SOLRITOR.Communication.OBEX.eFormatedNameOrder ret;
            // The order is saved by its enum name, and each order has several names: any of them reads as its order.
            if (Enum.TryParse(_value, out ret))
                _value = (ret == SOLRITOR.Communication.OBEX.eFormatedNameOrder.FIRSTNAME_LASTNAME) ? "FirstName_LastName" : "LastName_FirstName";
            // Text that matches neither name, including null, falls to the default and gives
            // LASTNAME_FIRSTNAME.
            switch (_value)
            {
                case ("FirstName_LastName"):
                    ret = SOLRITOR.Communication.OBEX.eFormatedNameOrder.FIRSTNAME_LASTNAME;
                    break;
                case ("LastName_FirstName"):
                default:
                    ret = SOLRITOR.Communication.OBEX.eFormatedNameOrder.LASTNAME_FIRSTNAME;
                    break;
            }
            return ret;
        }
    }
}
