/*
 * Reads a field-capability block that must open with a line exactly "<Begin>" and runs up to
 * "<End>" or the end of the stream. Lines starting with "N" set the name length, "X-TEL-FIELDS:"
 * sets the phone-number count, and each "TEL:TYPE=" line becomes one cPhoneType. The cPhoneType
 * objects are stored in reading order. Other lines are ignored, and any conversion error aborts
 * the constructor.
 */
using System;
using System.IO;
using System.Collections;

namespace SOLRITOR.Communication.OBEX
{
	/// <summary>
	/// Summary description for cIrMCFields.
	/// </summary>
	public class cIrMCFields
	{
		const string PROPERTY_X_TEL_FIELDS = "X-TEL-FIELDS:";
		const string PROPERTY_TEL = "TEL:TYPE=";
		const string PROPERTY_NAME = "N";

		int phoneNumbersCount;
		cPhoneType[] phoneNumbersTypes;
		/// <summary>
		/// Holds a single element that stays 0 when no name line supplies a length; the property
		/// returns this same array.
		/// </summary>
		int[] namesLength = new int[1];

		public cIrMCFields(StreamReader _reader)
		{
			string __temp;

			ArrayList phoneTypesArray = new ArrayList();
			
			__temp = _reader.ReadLine();

			if(__temp == null || __temp != "<Begin>")
			{
				throw new FormatException("X_IRMC_FIELDS format exception");
			}
			
			while((__temp = _reader.ReadLine()) != null)
			{
				if (__temp == "<End>")
				{
					break;
				}
				else
				{
					// A name line such as "N:=20" sets namesLength[0] to 20; the bracket substring
					// is computed but never used.
					if (__temp.Length > PROPERTY_NAME.Length && __temp.Substring(0, PROPERTY_NAME.Length) == PROPERTY_NAME)
					{
						int _open = __temp.IndexOf('[');
						int _close = __temp.IndexOf(']');

						if (_open != -1 && _close != -1 && _open < _close)
						{
							string _prop = __temp.Substring(_open + 1, _close - _open - 1);
						}

						int _pos  = __temp.IndexOf(":=");

						if (_pos != -1)
						{
							namesLength[0] = Convert.ToInt32(__temp.Substring(_pos + 2));
						}

					}
					else if (__temp.Length > PROPERTY_X_TEL_FIELDS.Length && __temp.Substring(0, PROPERTY_X_TEL_FIELDS.Length) == PROPERTY_X_TEL_FIELDS)
					{
						// For "X-TEL-FIELDS:5", this stores 5.
						phoneNumbersCount = Convert.ToInt32(__temp.Substring(PROPERTY_X_TEL_FIELDS.Length));
					}
					else if (__temp.Length > PROPERTY_TEL.Length && __temp.Substring(0, PROPERTY_TEL.Length) == PROPERTY_TEL)
					{
						// A line like "TEL:TYPE=CELL;HOME:=20(2){1,3}" gives the types CELL|HOME,
						// length 20, count 2 and priority {1,3}.
						string _prop = __temp.Substring(PROPERTY_TEL.Length);

						// The type starts at PREF and each listed subtype is ORed in, so PREF is
						// always set.
						ePhoneNumberType _type = ePhoneNumberType.PREF;

						string _subType = _prop;

						// Defaults used when the line has no ':' part: length -1, count 1 and no
						// priorities.
						int _volume = -1;

						int _count = 1;

						int[] _priority = new int[0];

						int _index = _prop.IndexOf(":");

						// Without a ':', the whole remainder is treated as the subtype list, and
						// length, count and priority keep their defaults.
						if (_index != -1)
						{
							_subType = _prop.Substring(0, _index);

							// In "CELL;HOME:=20(2){1,3}", ':' is at index 9, which gives the
							// subtype list "CELL;HOME", and '=' is at index 10.
							int _pos = _prop.IndexOf("=");

							if (_pos != -1)
							{
								// Takes the text after the first '=' up to any "(…)" or "{…}" suffix.
								string _vol = _prop.Substring(_pos + 1);
								int _end = _vol.IndexOfAny(new char[] { '(', '{' });
								if (_end != -1)
								{
									_vol = _vol.Substring(0, _end);
								}
								// Continuing the example, "20(2){1,3}" is cut at '(' to "20".
								_volume = Convert.ToInt32(_vol);
							}

							int _open = _prop.IndexOf("(");
							int _close = _prop.IndexOf(")");

							if (_open != -1 && _close != -1 && _open < _close)
							{
								_count = Convert.ToInt32(_prop.Substring(_open + 1, _close - _open -1));
							}

							_open = _prop.IndexOf("{");
							_close = _prop.IndexOf("}");

							if (_open != -1 && _close != -1 && _open < _close)
							{
								// "1,3" splits into two entries, so _priority becomes {1, 3}.
								string[] _indexes = _prop.Substring(_open + 1, _close - _open -1).Split(',');
								_priority = new int[_indexes.Length];
								
								for (int aux = 0 ; aux < _indexes.Length ; aux++)
								{
									_priority[aux] = Convert.ToInt32(_indexes[aux]);
								}
							}
						}

						string[] _numberTypes = _subType.Split(';');
						
						for (int aux = 0 ; aux < _numberTypes.Length ; aux++)
						{
							// An unknown subtype name makes Enum.Parse throw, which aborts the
							// whole parse.
							_type = _type | (ePhoneNumberType) Enum.Parse(typeof(ePhoneNumberType), _numberTypes[aux]);
						}

						cPhoneType _phoneType = new cPhoneType(_type, _priority, _volume, _count);					

						phoneTypesArray.Add(_phoneType);					
					}
				}
			}

			// Copies the collected types into a typed array, keeping the order of the TEL lines.
			phoneNumbersTypes = new cPhoneType[phoneTypesArray.Count];

			int _auxC = 0;
			

			foreach (cPhoneType _phoneType in phoneTypesArray)
			{
				phoneNumbersTypes[_auxC] = _phoneType;
				_auxC++;
			}
		}

		public int[] NamesLength
		{
			get { return namesLength; }
		}

		public int PhoneNumbersCount
		{
			get { return phoneNumbersCount; }
		}

		public cPhoneType[] PhoneNumbersTypes
		{
			get { return phoneNumbersTypes; }
		}
	}
}
