/*
 * Models one vCard contact with extra call-list fields and reads it from text lines. The parsing
 * constructor reads lines until the END line that carries this card's name, or until the stream
 * ends. It hands each line to cVPropertyParser, stores the properties it recognises and ignores
 * the rest, and GetVCardFromStream wraps it so that an ArgumentException becomes null. First and
 * last name fall back on splitting the formatted name, while FormattedName is built from them,
 * both following the eFormatedNameOrder. The ToString variants write a short VCARD block or a
 * one-line summary.
 */
using System;
using System.IO;
using System.Text;
using System.Collections;

namespace SOLRITOR.Communication.OBEX
{
	/// <summary>
	/// Represent a VCard - see www.imc.org/ietf-vcard for details on the specification 
	/// </summary>
	public class cVCard : cVBase
	{
		public const string _NAME_ = "VCARD";
		/// <summary>
		/// Decides whether the formatted name reads first-name-first or last-name-first, both when
		/// it is split and when it is built.
		/// </summary>
		private eFormatedNameOrder _fnOrder = eFormatedNameOrder.FirstName_LastName;

		#region Properties
		private string _formattedName = "";

		private string _lastName = null; // last name SHOULD be supplied in the N property
		private string _firstName = null; // first name SHOULD be supplied in the N property

		private string _middleName = null;
		private string _namePrefix = null;
		private string _nameSuffix = null;

		/// <summary>
		/// Stays MinValue unless a BDAT line is read.
		/// </summary>
		private DateTime _birthDate = DateTime.MinValue;

		private int _callDuration = 0;

		#endregion Properties

		#region Addtion Properties
		private ArrayList _addresses = new ArrayList();
		private cPhoneNumberArray _phoneNumbers = new cPhoneNumberArray();
		private ArrayList _emailAddresses = new ArrayList();

		private object _tag = null;
		private string _version = null;

		private string _title = null;
		private string _role = null;
		private string _organization = null;
		private string _luid = null;
		/// <summary>
		/// Zero means no id, and ToString then omits it.
		/// </summary>
		private uint _callListId = 0;

		private bool _changed = false;

		private string _note = null;
		/// <summary>
		/// MinValue means no last call, and ToString then omits it.
		/// </summary>
		private DateTime _lastCallDateTime = DateTime.MinValue;
		private bool _lastCallDateTimeSupported = false;
		private int _callsCount = 0;
		private byte _ringTone = 0;

		eCallLine _callLine = eCallLine.UNDEFINED;

		private bool _readonly = false;

		private bool _pbidsupported = false;
		/// <summary>
		/// Stays -1 unless an X-JBC-PBID value parses as an integer.
		/// </summary>
		private int _pbid = -1;


		public cVCard()
		{
		}

		public cVCard(eFormatedNameOrder _formatedNameOrder)
		{
			_fnOrder = _formatedNameOrder;
		}

		public cVCard(StreamReader _reader, bool _beginConsumed,eFormatedNameOrder _formatedNameOrder) : base( _reader, _beginConsumed )
		{
			_fnOrder = _formatedNameOrder;

			// Unknown property names fall through the switch and are skipped. A repeated property
			// overwrites the earlier value, except TEL, which adds another number each time.
			while( true )
			{
				string s = _reader.ReadLine();
				if( s == null )
					break;

				cVPropertyParser pp = new cVPropertyParser( s );
				// Stops at the END line whose value equals NAME, which is VCARD here.
				if( pp.Name == "END" && pp.Value == NAME )
					break;



				switch( pp.Name )
				{
					case "N":
					{
						// Fields map by position as last, first, middle, prefix, suffix; for
						// example, "Last;First" sets only the first two and leaves the rest null,
						// and parts past the fifth are ignored.
						string[] parts = pp.Value.Split( ";".ToCharArray() );
						for( int i = 0; i < parts.Length; i++ )
						{
							// will break if someone is using ";" in the name!
							switch( i )
							{
								case 0:
									_lastName = parts[ i ];
									break;
								case 1:
									_firstName = parts[ i ];
									break;
								case 2:
									_middleName = parts[ i ];
									break;
								case 3:
									_namePrefix = parts[ i ];
									break;
								case 4:
									_nameSuffix = parts[ i ];
									break;
							}
						}
					}
						break;
					case "FN":
						_formattedName = pp.Value;
						break;
					case "BDAT":
					{
						// value is	2001-12-24		
						//			yyyy-mm-dd

						// we have handle two formats
						// 1. 2006-03-12
						// 2. 20060312
												
						if (pp.Value.IndexOf('-') != -1)
						{
							// first case [1]
							{
								// A missing part throws IndexOutOfRangeException, and an
								// impossible date throws ArgumentOutOfRangeException; only the
								// latter is an ArgumentException that GetVCardFromStream turns
								// into null.
								string[] parts = pp.Value.Split( "-".ToCharArray() );
								_birthDate = new DateTime( Convert.ToInt32( parts[ 0 ] ), Convert.ToInt32( parts[ 1 ] ), Convert.ToInt32( parts[ 2 ] ) );
							}
						}
						else
						{
							// second case [2]
							_birthDate = new DateTime(
								int.Parse(pp.Value.Substring( 0, 4 )),
								int.Parse(pp.Value.Substring( 4, 2 )),
								int.Parse(pp.Value.Substring( 6, 2 )) );
						}
						break;
					}
					case "TEL":
					{
						cPhoneNumber pn = new cPhoneNumber();
						pn.PhoneNumber = pp.Value;
						// Each parameter name is parsed case-insensitively as an ePhoneNumberType
						// and overwrites the previous one, so the last parameter wins; an unknown
						// name makes Enum.Parse throw ArgumentException.
						for( int i = 0; i < pp.Parameters.Count; i++ )
							pn.PhoneNumberType = (ePhoneNumberType)(Enum.Parse( typeof( ePhoneNumberType ), pp.Parameters[ i ].Name, true ));

						PhoneNumbers.Add( pn );
					}
						break;
					case "VERSION":
						_version = pp.Value;
						break;


					case "X-IRMC-LUID":
						_luid = pp.Value;
						break;

					case "X-JBC-CHANGED":
						// Only the exact text "1" counts as changed.
						_changed = ( pp.Value == "1" );
						break;
					case "X-JBC-DATE":
						try
						{
							// On any parse failure the date keeps its previous value and is marked
							// unsupported.
							_lastCallDateTime = cVDateTime.ParseDateTime( pp.Value );
							_lastCallDateTimeSupported = true;
						}
						catch { _lastCallDateTimeSupported = false; }
						break;
					case "X-JBC-COUNT":
						// Unlike the try-guarded cases, a non-numeric count, duration or ring tone
						// throws out of the constructor, and a ring tone above 255 overflows a
						// byte.
						_callsCount = Convert.ToInt32( pp.Value );
						break;

					case "X-JBC-DURATI0N":
						_callDuration = Convert.ToInt32( pp.Value );
						break;


					case "X-JBC-LINE":
						try
						{
							// The value is shifted by one, so "0" becomes enum value 1;
							// non-numeric text falls back to UNDEFINED.
							_callLine = (eCallLine)(Convert.ToInt32( pp.Value ) + 1);	
						}
						catch { _callLine = eCallLine.UNDEFINED; }
						break;

					case "X-JBC-RING":
						_ringTone = Convert.ToByte( pp.Value );
						break;

					case "X-JBC-ID":
						// A negative number fails uint parsing but passes int parsing, and the
						// cast keeps its bits under default unchecked arithmetic, so "-1" gives
						// 4294967295; any other text gives 0.
						if( !uint.TryParse( pp.Value, out _callListId ) )
						{
							int t;
							if( int.TryParse( pp.Value, out t ) )
							{
								_callListId = (uint)t;
							}
							else
							{
								_callListId = 0;
							}
						}
						break;


					case "X-JBC-READONLY":
						try
						{
							// Any positive number sets read-only, while zero, negatives or
							// unparsable text clear it.
							_readonly = Convert.ToInt32( pp.Value ) > 0;
						}
						catch
						{
							_readonly = false;
						}
						break;

					case "X-JBC-PBID":
						try
						{
							// On failure _pbid keeps its previous value and only the support flag
							// is cleared.
							_pbid = Convert.ToInt32( pp.Value );
							_pbidsupported = true;
						}
						catch
						{
							_pbidsupported = false;
						}
						break;
				}
			}
		}




		
		public object Tag
		{
			get { return _tag; }
			set { _tag = value; }
		}

		protected override string NAME
		{
			get { return _NAME_; }
		}

		#endregion Properties

		#region Additional Properties
		
		public uint CallListId
		{
			get { return _callListId; }
			set { _callListId = value; }
		}

		public byte RingTone
		{
			get { return _ringTone;}
			set { _ringTone = value; }
		}

		public DateTime LastCallDateTime
		{
			get { return _lastCallDateTime;}
			set { _lastCallDateTime = value; }
		}

		public bool LastCallDateTimeSupported
		{
			get { return _lastCallDateTimeSupported;}
			set { _lastCallDateTimeSupported = value; }
		}

		public int CallsCount
		{
			get { return _callsCount;}
			set { _callsCount = value; }
		}

		public int CallDuration
		{
			get { return _callDuration;}
			set { _callDuration = value; }
		}

		public eCallLine CallLine
		{
			get { return _callLine;}
			set { _callLine = value; }
		}

		public bool Changed
		{
			get { return _changed;}
			set { _changed = value; }
		}

		/// <summary>
		/// get OR set the notice
		/// </summary>
		public string Note
		{
			get { return _note; }
			set { _note = value; }
		}

		/// <summary>
		/// get or set the location UniqueID (LUID)
		/// </summary>
		public string LUID
		{
			get { return _luid; }
			set { _luid = value; }
		}

		/// <summary>
		/// handle Version referring to the version of the vCard standard the contents of the business card (viz., the properties) conforms to.
		/// </summary>
		public string Version
		{
			get { return _version; }
			set { _version = value; }
		}


		public eFormatedNameOrder FormatedNameOrder
		{
			get { return _fnOrder; }
			set { _fnOrder = value; }
		}

		/// <summary>
		/// handle the full namer, a normally a combination of NamePrefix + FirstName + LastName + NameSurfix
		/// </summary>
		public string FormattedName /* name should consist of all or part of the prefix, given, middle, family name, and suffix names */
		{
			get
			{
				// With both names empty there is nothing to build from, so the stored FN text is
				// returned unchanged. FirstName and LastName never return null, so the Trim calls
				// below never see null.
				if( ( this.FirstName == null || this.FirstName.Trim().Length == 0 ) && ( this.LastName == null || this.LastName.Trim().Length == 0 ) )
				{
					return _formattedName;
				}

				// Enum values other than the two named ones use last-name-first here. With one
				// name empty the two are simply joined, giving just the other name; for example,
				// first "Ab" and last "Cd" give "Ab Cd" or "Cd Ab".
				switch( _fnOrder )
				{
					default:
					case eFormatedNameOrder.LastName_FirstName:
						if( this.FirstName.Trim().Length != 0 && this.LastName.Trim().Length != 0 )
							return string.Format( "{0} {1}", this.LastName.Trim(), this.FirstName.Trim() );
						return this.FirstName.Trim() + this.LastName.Trim();

					case eFormatedNameOrder.FirstName_LastName:
						if( this.FirstName.Trim().Length != 0 && this.LastName.Trim().Length != 0 )
							return string.Format( "{0} {1}", this.FirstName.Trim(), this.LastName.Trim() );
						return this.FirstName.Trim() + this.LastName.Trim();
				}
			}

			// Stores the raw FN text, which the getter returns only while both name fields are
			// empty.
			set { _formattedName = value; }
		}


		/// <summary>
		/// parse the firstname an lastname from the full name
		/// </summary>
		/// <param name="_firstName"></param>
		/// <param name="_lastName"></param>
		private void parseFirstNameLastNameFromFormatedName( out string _firstName, out string _lastName )
		{
			string tmpFirstName = "";
			string tmpLastName = "";

			// Splits at the first space only, so "Ab Cd Ef" gives first part "Ab" and second part
			// "Cd Ef", assigned by _fnOrder. Text without a space goes wholly to the first name,
			// or to the last name for LastName_FirstName, and null or empty text yields two empty
			// strings.
			if( _formattedName != null && _formattedName.Length != 0 )
			{
				int index = _formattedName.IndexOf( ' ' );
				if( index == -1 )
				{
					switch( _fnOrder )
					{
						case eFormatedNameOrder.LastName_FirstName:
							tmpFirstName = "";
							tmpLastName = _formattedName;
							break;
						default:
						case eFormatedNameOrder.FirstName_LastName:
							tmpFirstName = _formattedName;
							tmpLastName = "";
							break;
					}
				}
				else
				{

					string firstPart = _formattedName.Substring( 0, index );
					string secondPart;

					// A trailing space leaves an empty second part, so "Ab " gives "Ab" and "".
					if( _formattedName.Length == ( index + 1 ) )
					{
						secondPart = "";
					}
					else
					{
						secondPart = _formattedName.Substring( index + 1, _formattedName.Length - ( index + 1 ) );
					}

					// Enum values other than the two named ones fall to first-name-first here.
					switch( _fnOrder )
					{
						case eFormatedNameOrder.LastName_FirstName:
							tmpFirstName = secondPart;
							tmpLastName = firstPart;
							break;
						default:
						case eFormatedNameOrder.FirstName_LastName:
							tmpFirstName = firstPart;
							tmpLastName = secondPart;
							break;
					}
				}
			}

			_firstName = tmpFirstName;
			_lastName = tmpLastName;
		}


		public string LastName
		{
			get
			{
				// Only when both stored names are empty are they derived from the formatted name,
				// so setting either one switches both getters back to the stored fields; for
				// example, with FN "Ab Cd" and first-name-first, LastName gives "Cd".
				if( ( this._firstName == null || this._firstName.Trim().Length == 0 ) && ( _lastName == null || _lastName.Trim().Length == 0 ) )
				{
					string tmpFirstName;
					string tmpLastName;

					parseFirstNameLastNameFromFormatedName( out tmpFirstName, out tmpLastName );
					return tmpLastName;
				}

				if( _lastName != null )
					return _lastName;

				return "";
			}
			set { _lastName = value; }
		}

		public string FirstName
		{
			get
			{
				// Uses the same fallback as LastName but returns the first name from the split,
				// and a null stored first name reads as "".
				if( ( this._firstName == null || this._firstName.Trim().Length == 0 ) && ( _lastName == null || _lastName.Trim().Length == 0 ) )
				{
					string tmpFirstName;
					string tmpLastName;

					parseFirstNameLastNameFromFormatedName( out tmpFirstName, out tmpLastName );
					return tmpFirstName;
				}

				if( _firstName != null )
					return _firstName;

				return "";
			}
			set { _firstName = value; }
		}

		public string MiddleName
		{
			get { return _middleName; }
			set { _middleName = value; }
		}

		public string NamePrefix
		{
			get { return _namePrefix; }
			set { _namePrefix = value; }
		}
		
		public string NameSuffix
		{
			get { return _nameSuffix; }
			set { _nameSuffix = value; }
		}

		public DateTime BirthDate
		{
			get	{ return _birthDate; }
			set { _birthDate = value; }
		}
		
		public ArrayList Addresses
		{
			get { return _addresses; }
			set { _addresses = value; }
		}
		
		public cPhoneNumberArray PhoneNumbers
		{
			get { return _phoneNumbers; }
			set { _phoneNumbers = value; }
		}

		public ArrayList EmailAddresses
		{
			get { return _emailAddresses; }
			set { _emailAddresses = value; }
		}

		/// <summary>
		/// Get OR Set title
		/// When associated with a name, defines the job title, functional position or function of the individual, such as Director, Marketing Manager.
		/// </summary>
		public string Title
		{
			get { return _title; }
			set { _title = value; }
		}

		/// <summary>
		/// Get OR Set role, job description
		/// </summary>
		public string Role
		{
			get { return _role; }
			set { _role = value; }
		}

		/// <summary>
		/// handle the organization
		/// </summary>
		public string Organization
		{
			get { return _organization; }
			set { _organization = value; }
		}

		public bool Readonly
		{
			get { return _readonly; }
			set { _readonly = value; }
		}

		public bool PBIDSupported
		{
			get { return _pbidsupported; }
			set { _pbidsupported = value; }
		}

		public int PBID
		{
			get { return _pbid; }
			set { _pbid = value; }
		}
		#endregion Additional Properties

		#region Methods

		public void Generate( string filePath, FileMode mode )
		{
			// The FileStream is closed when the StreamWriter in Generate(Stream) is disposed.
			FileStream fs = new FileStream( filePath, mode );
			Generate( fs );
		}

		public void Generate( Stream outputStream )
		{
			StreamWriter sw = new StreamWriter( outputStream );
			using( sw )
			{
				// Writes ToString's one-line summary, and disposing the writer also closes
				// outputStream.
				sw.Write( this.ToString() );
			}
		}

		public string ToString_FullName()
		{
			StringBuilder builder = new StringBuilder();


			builder.Append( "<BEGIN:VCARD>\n" );
			builder.Append("VERSION:2.1\n");
			builder.Append( "X-IRMC-LUID:" + _luid + "\n" );
			builder.Append( "FN;CHARSET=UTF-8:" + this.FormattedName + "\n" );
			
			// At most the first three numbers are written; each number's text already ends in
			// CRLF, and a further newline follows it.
			if( this.PhoneNumbers.Count > 0 )
				builder.Append( this.PhoneNumbers[ 0 ].ToString() + "\n");

			if( this.PhoneNumbers.Count > 1 )
				builder.Append( this.PhoneNumbers[ 1 ].ToString() + "\n");

			if( this.PhoneNumbers.Count > 2 )
				builder.Append( this.PhoneNumbers[ 2 ].ToString() + "\n");
			
			builder.Append( "<END:VCARD>\n" );

			return builder.ToString();
		}



		public string ToString_FirstName_LastName()
		{
			StringBuilder builder = new StringBuilder();
			
			builder.Append("<BEGIN:VCARD>\n");
			builder.Append("VERSION:2.1\n");
			builder.Append("X-IRMC-LUID:" + _luid + "\n");
			// Goes through the LastName and FirstName getters, so names derived from FN are
			// written when the N fields are empty.
			builder.Append( string.Format("N;CHARSET=UTF-8:{0};{1}\n", LastName, FirstName) );
			
			if( this.PhoneNumbers.Count > 0 )
				builder.Append( this.PhoneNumbers[ 0 ].ToString() + "\n");

			if( this.PhoneNumbers.Count > 1 )
				builder.Append( this.PhoneNumbers[ 1 ].ToString() + "\n");

			if( this.PhoneNumbers.Count > 2 )
				builder.Append( this.PhoneNumbers[ 2 ].ToString() + "\n");


			builder.Append( string.Format("X-JBC-RING:{0}\n", RingTone ) );
			builder.Append("<END:VCARD>\n");

			return builder.ToString();
		}


		public override string ToString()
		{
			string s = "";
			// FormattedName can return the stored FN text, which may be null, hence the null
			// checks.
			s = string.Format("FULL:{0} FIRST:{1} LAST:{2} ", (FormattedName==null?"":FormattedName), (FirstName==null?"":FirstName), (LastName==null?"":LastName) );
			
			if( LUID != null && LUID.Length != 0 )
				s += string.Format( "LUID={0} CHANGED={1}", LUID, Changed );
			
			for( int i = 0; i < PhoneNumbers.Count; i++ )
				s += string.Format( " TEL_{0} ={1}", PhoneNumbers[i].PhoneNumberType.ToString(), PhoneNumbers[i].PhoneNumber );

				
			// A zero count, duration or id and a MinValue date are left out of the summary.
			if( this.CallsCount != 0 )			
				s += " Calls count=" + CallsCount;

			if( this.LastCallDateTime != DateTime.MinValue )
				s += string.Format(" Last call:{0} {1}",LastCallDateTime.ToShortDateString(), LastCallDateTime.ToShortTimeString() );

			if( this.CallDuration != 0 )
				s += string.Format(" Call duration:{0}",this.CallDuration);

			if( this.CallListId != 0 )
				s += string.Format(" Call ID:{0}",this.CallListId);

			return s;
		}

		private static string iso8859_unicode(string src)
		{
			// Encodes the text as ISO-8859-1 bytes and then decodes those bytes as UTF-8.
			Encoding isoEncoding = Encoding.GetEncoding("iso8859-1");
			Encoding unicodeEncoding = Encoding.UTF8; 
			byte[] isoByte = isoEncoding.GetBytes(src);

			return unicodeEncoding.GetString(isoByte);
		}


		#endregion Methods

		#region Static methods
		public static cVCard GetVCardFromStream(StreamReader _reader, eFormatedNameOrder _formatedNameOrder )
		{
			cVCard vcard;
			// Only ArgumentException and its subclasses become null, which include
			// ArgumentOutOfRangeException and the exception Enum.Parse throws for an unknown TEL
			// type; a FormatException from parsing still propagates.
			try
			{
				vcard = new cVCard( _reader, false,_formatedNameOrder );
			}
			catch( System.ArgumentException )
			{
				return null;
			}

			return vcard;
		}
		#endregion
	}
}
