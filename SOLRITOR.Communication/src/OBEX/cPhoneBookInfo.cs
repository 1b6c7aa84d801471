/*
 * Reads phone book information as text lines, parses each line with cVPropertyParser and stores
 * the result in a table keyed by property name. The accessors then look up fixed names and convert
 * the stored text to numbers, flags or an enum.
 */
using System;
using System.IO;
using System.Collections;

namespace SOLRITOR.Communication.OBEX
{
	/// <summary>
	/// Summary description for cPhoneBookInfo.
	/// </summary>
	public class cPhoneBookInfo
	{
        #region private (<Properties>) constants

		Hashtable properties = new Hashtable();

		#endregion private (<Properties>) constants

		public cPhoneBookInfo(StreamReader _reader)
		{
			string __temp;
			
			while((__temp = _reader.ReadLine()) != null)
			{
				cVPropertyParser _prop = new cVPropertyParser(__temp);

				if (_prop.Name == "X-IRMC-FIELDS")
				{
					// cIrMCFields receives the same reader, so the lines it reads are not seen by
					// this loop.
					cIrMCFields _fields = new cIrMCFields(_reader);
					
					// Hashtable.Add throws ArgumentException if a property name appears twice in
					// the input.
					properties.Add(_prop.Name, _fields);
				}
				else
				{
					properties.Add(_prop.Name, new cInfoProperty(_prop.Parameters, _prop.Value));
				}
			}
		}
		#region InfoTextPropertiesAccessors
		public cIrMCFields IrMCFields
		{
			get { return properties["X-IRMC-FIELDS"] as cIrMCFields; }
		}

		/// <summary>
		/// The numeric and flag getters that have no check of their own require the property to
		/// have been read, because a missing key yields null from the table.
		/// </summary>
		public int TotalRecords
		{ 
			get { return Convert.ToInt32((properties["TOTAL-RECORDS"] as cInfoProperty).Value); }
		}

		public int TotalChangedRecords
		{ 
			get { return Convert.ToInt32((properties["TOTAL-CHANGED-RECORDS"] as cInfoProperty).Value); }
		}

		public int MaximumRecords
		{ 
			get 
			{ 
				string str = (properties["MAXIMUM-RECORDS"] as cInfoProperty).Value;	

				// "*" means there is no fixed limit, and it is reported as Int32.MaxValue.
				if (str == "*")
				{
				    return Int32.MaxValue;
				}

				return Convert.ToInt32(str);
			}
		}


		/// <summary>
		/// Returns null if missing, "" if the value is "*"
		/// </summary>
		public string DatabaseID
		{ 
			get 
			{
				cInfoProperty _databaseId = properties["DID"] as cInfoProperty;

				if (_databaseId == null)
				{
					return null;
				}

				string str = _databaseId.Value;

				if (str=="*")
				{
					return "";
				}

				return str;
			}
		}

		public int InformationExchangeLevel
		{ 
			get { return Convert.ToInt32((properties["IEL"] as cInfoProperty).Value); }
		}

		public bool HardDelete
		{ 
			// Only the exact, case-sensitive text "YES" counts as true; "yes" or "1" give false.
			get { return (properties["HD"] as cInfoProperty).Value == "YES"; }
		}

		public eSyncAnchorType SyncAnchorType
		{ 
			// Enum.Parse is case-sensitive here and throws ArgumentException for text that is
			// neither a member name nor a number.
			get { return (eSyncAnchorType) Enum.Parse(typeof(eSyncAnchorType), (properties["SAT"] as cInfoProperty).Value); }
		}

		public bool IncommingCallLog
		{ 
			get { return (properties["ICL"] as cInfoProperty).Value == "YES"; }
		}

		public bool OutgoingCallLog
		{ 
			get { return (properties["OCL"] as cInfoProperty).Value == "YES"; }
		}

		public bool MissedCallLog
		{ 
			get { return (properties["MCL"] as cInfoProperty).Value == "YES"; }
		}

        public int DeleteLogMaximumLength
        {
            get
            {
                if (properties["X-JBC-DELLEN"] != null)
                {
                    return Convert.ToInt32((properties["X-JBC-DELLEN"] as cInfoProperty).Value);
                }

                // -1 signals that the device did not report X-JBC-DELLEN.
                return -1;
            }
        }
        
        public bool IsActivePhoneBooksMaskSupported
        {
            get
            {
                return properties.ContainsKey("X-JBC-ACT-PB");
            }
        }

        public UInt16 ActivePhoneBooksMask
        {
            get
            {
                if (!IsActivePhoneBooksMaskSupported)
                {
                    // 0 is returned both when the key is absent and when the device reports an
                    // empty mask; use IsActivePhoneBooksMaskSupported to tell the two apart.
                    return 0;
                }

                return Convert.ToUInt16((properties["X-JBC-ACT-PB"] as cInfoProperty).Value);
            }
        }
		#endregion InfoTextPropertiesAccessors
	}
}
