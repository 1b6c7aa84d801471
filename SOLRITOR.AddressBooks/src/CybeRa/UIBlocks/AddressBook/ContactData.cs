/*
 * Holds one address-book contact as flat fields (names, company, LUID, three phone numbers, note,
 * ring tone, edited flag) and converts it to and from an OBEX vCard object, a Microsoft Contacts
 * contact, vCard-style text and a mapped row of strings. The constructors and the Import methods
 * read a source into the fields. FillOBEXvCard and FillMSContact write the fields back out, using
 * the same phone types or labels the readers test, so a round trip keeps home, work and mobile
 * numbers apart. The full name and the first/last pair are brought in line only when the compose
 * or deparse helpers run; each helper takes an eFormatedNameOrder, and Order holds the instance's
 * own choice. Phone text can be filtered through character whitelists for storage or SMS use,
 * while Compare and isVoid judge contacts by the raw fields.
 */
using System;
using System.Collections;
using System.Diagnostics;
using SOLRITOR.Communication.OBEX;
using System.Collections.Generic;

namespace CybeRa.UIBlocks.AddressBook
{
	/// <summary>
	/// helper class for working with contacts form different source
	/// </summary>
	public class ContactData
	{
		/// <summary>
		/// Characters NormPhoneNumber keeps: digits, +, *, #, the letters p, x and a to d in both
		/// cases, space, parentheses, hyphen and slash. Anything else is dropped.
		/// </summary>
		private const string valid = @"0123456789+*#pPxX aAbBcCdD()-/";
		/// <summary>
		/// Characters NormPhoneNumberForSMS keeps after cutting the text at the first p or P:
		/// digits, +, * and #.
		/// </summary>
		private const string SMSvalid = @"0123456789+*#";
		/// <summary>
		/// Digits only. NormPhoneNumberForSMS uses them to notice that the number proper has
		/// started; after that, a + is no longer kept.
		/// </summary>
		private const string validnumbers = @"0123456789";

        /// <summary>
        /// Name order ReComposeFullName uses. The vCard constructor that takes an order sets it
        /// from its argument, and the other vCard and Contact constructors set FIRSTNAME_LASTNAME.
        /// Copy and CopyFrom leave it unchanged on both objects.
        /// </summary>
        public eFormatedNameOrder Order;

		/// <summary>
		/// Fields are protected and are set directly by the constructors, Copy and CopyFrom. The
		/// properties below add no checks, so any value, including null, can be stored.
		/// </summary>
		protected string _Company;
		protected string _FirstName;	
		protected string _LastName;	
		protected string _FullName;
		protected string _LUID;
		protected string _PhoneBusiness;
		protected string _PhoneHome;
		protected string _PhoneMobile;
		protected string _Note;
		/// <summary>
		/// Taken from vCard.Changed; the Contact constructor sets it to false.
		/// </summary>
		protected bool _Edited;
		/// <summary>
		/// Ring tone number. It is 0 when the source is a Microsoft contact or when a mapped value
		/// does not parse as an integer.
		/// </summary>
		protected int _RingTone;



		#region Properties		
		public string Company 
		{
			get	{ return _Company; }
			set { _Company = value; }
		}
	
		public string FirstName 
		{
			get{ return _FirstName; }
			set{ _FirstName = value; }
		}
		
		public string LastName 
		{
			get{ return _LastName; }
			set{ _LastName = value; }
		}
		
		public string FullName 
		{
			get{ return _FullName; }
			set{ _FullName = value; }
		}
				
		public string LUID 
		{
			get{ return _LUID; }
			set{ _LUID = value; }
		}
		
		public string PhoneBusiness 
		{
			get{ return _PhoneBusiness; }
			set{ _PhoneBusiness = value; }
		}

		public string PhoneHome 
		{
			get{ return _PhoneHome; }
			set{ _PhoneHome = value; }
		}	

		public string PhoneMobile 
		{
			get{ return _PhoneMobile; }
			set{ _PhoneMobile = value; }
		}			
		
		public string Note 
		{
			get{ return _Note; }
			set{ _Note = value; }
		}				
		
		public bool Edited 
		{
			get{ return _Edited; }
			set{ _Edited = value; }
		}						
				
		public int RingTone 
		{
			get{ return _RingTone; }
			set{ _RingTone = value; }
		}						
		#endregion Properties
	
		/// <summary>
		/// converter from vCard object to ContactData
		/// </summary>
		/// <param name="vCard">source vCard object</param>
		public ContactData( cVCard vCard, eFormatedNameOrder aOrder )
		{
            // Order is stored first because ReComposeFullName below reads it.
            this.Order = aOrder;
			this._FullName = vCard.FormattedName;
			this._FirstName = vCard.FirstName;
			this._LastName = vCard.LastName;
            // Rebuilds FullName from the first and last name just read, so vCard.FormattedName is
            // replaced. For example, FirstName Ann and LastName Lee with LASTNAME_FIRSTNAME give
            // "Lee, Ann".
            this.ReComposeFullName();

			this._Company = vCard.Organization;
			// A null organization or note becomes an empty string, while phone numbers the vCard
			// lacks stay null.
			if ( this._Company == null )
			{
				this._Company = "";
			}
			
			this.LUID = vCard.LUID;

			this._Note = vCard.Note;
			if (this._Note == null)
			{
				this._Note = "";
			}

			this._RingTone = vCard.RingTone;
			this._Edited = vCard.Changed;
		
			
			//<-- PhoneNumbers
			int _count = vCard.PhoneNumbers.Count;
			// Only CELL, WORK and HOME entries are kept, one per field. If the vCard has two
			// numbers of one type, the later one overwrites the earlier one.
			for ( int i = 0; i < _count; i++ ) 
			{
				ePhoneNumberType _type = vCard.PhoneNumbers[i].PhoneNumberType;
				switch (_type) 
				{
					case (ePhoneNumberType.CELL):
					{
						this._PhoneMobile = vCard.PhoneNumbers[i].PhoneNumber;
						break;
					}
					case (ePhoneNumberType.WORK):
					{
						this._PhoneBusiness = vCard.PhoneNumbers[i].PhoneNumber;
						break;
					}
					case (ePhoneNumberType.HOME):
					{
						this._PhoneHome = vCard.PhoneNumbers[i].PhoneNumber;
						break;
					}
					default:
					{
						break;
					}
				}
			}		
			//-->
		}


        /// <summary>
        /// converter from vCard object to ContactData
        /// </summary>
        /// <param name="vCard">source vCard object</param>
        public ContactData(cVCard vCard)
        {
            // Unlike the constructor above, this one keeps vCard.FormattedName as the full name
            // and does not recompose it.
            this.Order = eFormatedNameOrder.FIRSTNAME_LASTNAME;
            this._FullName = vCard.FormattedName;
            this._FirstName = vCard.FirstName;
            this._LastName = vCard.LastName;

            this._Company = vCard.Organization;
            if (this._Company == null)
            {
                this._Company = "";
            }

            this._LUID = vCard.LUID;

            this._Note = vCard.Note;
            if (this._Note == null)
            {
                this._Note = "";
            }

            this._RingTone = vCard.RingTone;
            this._Edited = vCard.Changed;


            //<-- PhoneNumbers
            int _count = vCard.PhoneNumbers.Count;
            // Same type mapping as the ordered constructor: the last CELL, WORK and HOME numbers
            // win and other types are skipped.
            for (int i = 0; i < _count; i++)
            {
                ePhoneNumberType _type = vCard.PhoneNumbers[i].PhoneNumberType;
                switch (_type)
                {
                    case (ePhoneNumberType.CELL):
                        {
                            this._PhoneMobile = vCard.PhoneNumbers[i].PhoneNumber;
                            break;
                        }
                    case (ePhoneNumberType.WORK):
                        {
                            this._PhoneBusiness = vCard.PhoneNumbers[i].PhoneNumber;
                            break;
                        }
                    case (ePhoneNumberType.HOME):
                        {
                            this._PhoneHome = vCard.PhoneNumbers[i].PhoneNumber;
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }
            }
            //-->
        }

        /// <summary>
        /// converter from MS Contact object to ContactData
        /// </summary>
        /// <param name="aContact">source Contact object</param>
        public ContactData(Microsoft.Communications.Contacts.Contact aContact)
        {
            this.Order = eFormatedNameOrder.FIRSTNAME_LASTNAME;
            // Reads the default name entry and the default position entry of the Microsoft
            // contact.
            this._FullName = aContact.Names.Default.FormattedName;
            this._FirstName = aContact.Names.Default.GivenName;
            this._LastName = aContact.Names.Default.FamilyName;
            this._Company = aContact.Positions.Default.Company;
            if (this._Company == null)
            {
                this._Company = "";
            }

            this._LUID = aContact.Id;

            //<-- PhoneNumbers
            int _count = aContact.PhoneNumbers.Count;
            for (int i = 0; i < _count; i++)
            {
                var phoneNr = aContact.PhoneNumbers[i];
                var labels = aContact.PhoneNumbers.GetLabelsAt(i);

                // All labels of one number are joined with spaces, for example "Voice Business",
                // and then tested by substring.
                string labelString = string.Empty;
                foreach (string label in labels)
                {
                    labelString += label + " ";
                }
                labelString = labelString.Trim();
                System.Diagnostics.Trace.WriteLine(string.Format("phone Number {0} - {1}:{2}",i,labelString,phoneNr.Number));
                // The tests run in this order, so a number labelled Voice, Personal and Cellular
                // goes to PhoneHome. Numbers matching none of the tests are skipped, and a later
                // match overwrites an earlier one. These label pairs are the ones FillMSContact
                // writes.
                if (labelString.Contains("Voice") && labelString.Contains("Personal" ))
                {
                    // HOME
                    this.PhoneHome = phoneNr.Number;
                }
                else if (labelString.Contains("Voice") && labelString.Contains("Business"))
                {
                    // WORK
                    this.PhoneBusiness = phoneNr.Number;
                }
                else if (labelString.Contains("Cellular"))
                {
                    // MOBILE
                    this.PhoneMobile = phoneNr.Number;
                }
          }
            //-->
            this._Note = aContact.Notes;
            if (this._Note == null)
            {
                this._Note = "";
            }
            // This source gives no ring tone or change flag, so the two fields start at 0 and
            // false.
            this._RingTone = 0;
            this._Edited = false;
            
        }
        /// <summary>
        /// Leaves every field null and Order at the enum's default value.
        /// </summary>
        public ContactData()
        {

        }

		#region Static functions
		/// <summary>
		/// Returns the text between the first pair of double quotes that follows the /GUID: tag.
		/// For example, x/GUID:"ab12" gives ab12. If no quote follows the tag, or the quote is the
		/// last character, the result is an empty string.
		/// </summary>
		public static string GetSimpleGuid( string aLUID )
		{
			string guid = string.Empty;
			string aGUIDTag = "/GUID:";
			int guidStart = aLUID.IndexOf( aGUIDTag );
			int quotStart = aLUID.IndexOf( '\"', guidStart );
			if ( (quotStart > 0) && ( aLUID.Length > (quotStart + 1) ) )
			{
				int quoteEnd = aLUID.IndexOf( '\"', quotStart + 1 );
				guid = aLUID.Substring( quotStart + 1, quoteEnd - quotStart - 1 );
			}
			return guid;			
		}
        /// <summary>
        /// Trims the full name and splits it at its first space, writing the parts into FirstName
        /// and LastName according to Order. For example, "John van Doe" with FIRSTNAME_LASTNAME
        /// gives John and "van Doe", and "Doe, John" with LASTNAME_FIRSTNAME gives Doe and John.
        /// </summary>
        public static bool DeparseFormatedName(string FormatedName, ref string FirstName, ref string LastName, eFormatedNameOrder Order)
        {
            bool retVal = true;
            try
            {
                FormatedName = FormatedName.Trim();
                //separate first name / last name
                int index = FormatedName.IndexOf(' ');

                // With no inner space (one word or empty text), the whole text becomes LastName
                // and FirstName keeps whatever the caller passed in.
                if (index > 0)
                {	//parse
                    switch (Order)
                    {
                        case (eFormatedNameOrder.FIRSTNAME_LASTNAME):
                            {
                                FirstName = FormatedName.Substring(0, index);
                                if (FormatedName.Length > index)
                                {
                                    LastName = FormatedName.Substring(index + 1);

                                }

                                break;
                            }
                        case (eFormatedNameOrder.LASTNAME_FIRSTNAME):
                            {
                                // TrimEnd removes the comma that ComposeFormatedName puts after
                                // the last name, so the two methods undo each other for simple
                                // names.
                                LastName = FormatedName.Substring(0, index).TrimEnd(',');
                                if (FormatedName.Length > index)
                                {
                                    FirstName = FormatedName.Substring(index + 1);
                                }

                                break;
                            }
                        default:
                            {
                                FirstName = FormatedName.Substring(0, index);
                                if (FormatedName.Length > index)
                                {
                                    LastName = FormatedName.Substring(index + 1);
                                }

                                break;
                            }

                    }


                }
                else
                {	//no first name
                    LastName = FormatedName;
                }
            }
            catch (Exception e)
            {
                // A null FormatedName fails at Trim. The error is traced and false is returned,
                // with both names left untouched.
                Trace.WriteLine(FormatedName + " : " + e.ToString());
                retVal = false;
            }
            return retVal;
        }
		public bool DeparseFullName( eFormatedNameOrder Order)
		{
            // The fields themselves are passed by ref, so the parsed parts overwrite _FirstName
            // and _LastName directly. FullName is not changed.
            return DeparseFormatedName(_FullName, ref _FirstName, ref _LastName, Order);
		}

        /// <summary>
        /// Joins the names according to Order, then trims the result and strips a comma left at
        /// either end by a missing part. With LASTNAME_FIRSTNAME, last name Lee and no first name
        /// give "Lee, ", then "Lee,", then "Lee". Only first name Ann gives ", Ann", then "Ann".
        /// Null names join as empty text.
        /// </summary>
        public static string ComposeFormatedName(string FirstName, string LastName, eFormatedNameOrder Order)
        {
            string FullName = "";
            try
            {
                switch (Order)
                {
                    case (eFormatedNameOrder.FIRSTNAME_LASTNAME):
                        {
                            FullName = FirstName + " " + LastName;
                            break;
                        }
                    case (eFormatedNameOrder.LASTNAME_FIRSTNAME):
                        {
                            FullName = LastName + ", " + FirstName;
                            break;
                        }
                    default:
                        {
                            FullName = FirstName + " " + LastName;
                            break;
                        }
                }
                FullName = FullName.Trim();
                // A result of one character skips the comma stripping.
                if (FullName.Length > 1)
                {
                    if (FullName[0] == ',')
                    {
                        FullName = FullName.Substring(1);
                        FullName = FullName.Trim();
                    }
                    if (FullName[FullName.Length - 1] == ',')
                    {
                        string bak = FullName;
                        try
                        {
                            FullName = FullName.Substring(0, FullName.Length - 1);
                        }
                        catch (Exception)
                        {
                            FullName = bak;
                        }
                        FullName = FullName.Trim();
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(FullName + " : " + e.ToString());
                FullName = "";
            }

            return FullName;
        }
        public bool ComposeFullName(eFormatedNameOrder Order)
        {
            bool retVal = true;
            // Uses the given order without storing it in Order.
            this._FullName = ComposeFormatedName(this.FirstName, this.LastName, Order);
            return retVal;
        }
		public bool ReComposeFullName()
		{
			bool retVal = true;
			// Same as ComposeFullName, but uses the instance's own Order.
			this._FullName = ComposeFormatedName( this.FirstName, this.LastName, this.Order);
			return retVal;
		}		
		public void Copy( ref ContactData aData )
		{
			// Overwrites every data field of aData with this contact's values; Order is not part
			// of the copy.
			aData._FullName = this.FullName;
			aData._FirstName = this._FirstName;	
			aData._LastName = this._LastName;	
			aData._Company = this._Company;
			aData._LUID = this._LUID;
			aData._PhoneHome = this._PhoneHome;
			aData._PhoneBusiness = this._PhoneBusiness;
			aData._PhoneMobile = this._PhoneMobile;
			aData._Note = this._Note;
			aData._Edited = this._Edited;
			aData._RingTone = this._RingTone;
		}
		public void CopyFrom( ContactData aData )
		{
			// Reverse of Copy: reads all data fields from aData into this contact, again leaving
			// Order as it is.
			this.FullName = aData._FullName;
			this._FirstName = aData._FirstName;	
			this._LastName = aData._LastName;	
			this._Company = aData._Company;
			this._LUID = aData._LUID;
			this._PhoneHome = aData._PhoneHome;
			this._PhoneBusiness = aData._PhoneBusiness;
			this._PhoneMobile = aData._PhoneMobile;
			this._Note = aData._Note;
			this._Edited = aData._Edited;
			this._RingTone = aData._RingTone;
		}	
		#endregion Static functions			


		//<-- Compare
		/// <summary>
		/// compare to another contact
		/// </summary>
		/// <param name="aData">contact to be compared</param>
		/// <returns>status if both contact are represent the same contact</returns>
		public bool Compare( ContactData aData )
		{
			// Null and empty strings compare equal through NormString, but LUID is compared as it
			// is, so a null LUID does not match an empty one. FullName, Edited and RingTone play
			// no part in the comparison.
			bool retVal = false;
			if ( ( NormString( aData._FirstName ) == NormString( this._FirstName ) ) &&
				 ( NormString( aData._LastName ) == NormString ( this._LastName ) ) &&
				 ( NormString( aData._Company ) == NormString ( this._Company ) ) &&			 
				 ( aData._LUID == this._LUID ) &&
				 ( NormString( aData._PhoneHome ) == NormString( this._PhoneHome ) ) &&
				 ( NormString( aData._PhoneBusiness ) == NormString( this._PhoneBusiness ) ) &&
				 ( NormString( aData._PhoneMobile ) == NormString( this._PhoneMobile ) ) &&
				 ( NormString( aData._Note ) == NormString( this._Note ) ) 
				)
			{
				retVal = true;
			}
			
			return retVal;
		}
		//-->
		public static bool CheckPhoneNumberFormat( string aPhoneNumber )
		{
			bool retVal = true;
            return retVal;
		}	
	
		
		public static string NormPhoneNumber( string aPhoneNumber )
		{
			// Keeps only the characters found in valid, in their original order, and null gives an
			// empty string. For example, "+49 (30) 123-45.67" gives "+49 (30) 123-4567".
			string retVal = string.Empty;
			if ( aPhoneNumber != null )
			{
				foreach ( char sym in aPhoneNumber)
				{
					if ( valid.IndexOf(sym) > -1 )
					{
						retVal = retVal + sym;
					}
				}
			}
			return retVal; 
		}


        public static string NormPhoneNumberWithoutSpace (string aPhoneNumber)
        {
            string retVal = string.Empty;

            // NormPhoneNumber runs first, so the text is never null here. The loop then also drops
            // spaces, and "+49 (30) 123" becomes "+49(30)123".
            aPhoneNumber = ContactData.NormPhoneNumber(aPhoneNumber);

            if (aPhoneNumber != null)
            {
                foreach (char sym in aPhoneNumber)
                {


                    if (sym != ' ')
                    {
                        retVal = retVal + sym;
                    }
                }
            }
            return retVal;
        }

		public static string NormPhoneNumberForSMS( string aPhoneNumber )
		{
			// Everything from the first p or P onward is cut off. Then only digits, +, * and # are
			// kept, and a + is kept only until the first digit has been seen.
			string retVal = string.Empty;
			if ( aPhoneNumber != null )
			{
				int plusPos = -1;
				bool foundplus = false;
				// plusPos is the position of the first p or P. For example, "+49 30p12" is cut to
				// "+49 30" and ends as "+4930".
				if ( (plusPos = aPhoneNumber.IndexOfAny( new char[2] { 'p','P' }  )) > -1 )
				{
					aPhoneNumber = aPhoneNumber.Remove( plusPos );
				}
				foreach ( char sym in aPhoneNumber)
				{
					if ( SMSvalid.IndexOf(sym) > -1 )
					{
						if ( ( sym != '+' ) || !foundplus )
						{
							retVal = retVal + sym;
						}
						// foundplus turns true at the first digit, so in "0+49" the + is dropped
						// and the result is "049".
						if ( validnumbers.IndexOf(sym) > -1 )
						{
							foundplus = true; 
						}
					}
				}
			}
			return retVal; 
		}


		public string NormString( string str)
		{
			// Maps null to an empty string and returns any other string unchanged. Compare relies
			// on this to treat null and empty fields as equal.
			if ( str != null )
			{
				return ( str );
			}
			return (string) "";
		}	
		
		//<-- OBEX
		
		/// <summary>
		/// fill VCard with data from contact
		/// </summary>
		/// <param name="aData">object to be filled </param>
		/// <returns>status if data was filled</returns>
		public bool FillOBEXvCard( ref cVCard aData )
		{ 
			// Copies the data fields into aData; RingTone and Edited are not written. Any
			// exception, for example from a null aData, is traced and yields false.
			bool retVal = true;
			try
			{
			    // A null LUID is passed on as null.
			    aData.LUID = LUID;
				aData.FormattedName = FullName;
				aData.FirstName = FirstName;	
				aData.LastName = LastName;	
				aData.Organization = Company;	
				aData.Note = Note;				

				// A new array replaces the numbers aData already had, so phone types other than
				// these three are lost. Exactly three entries follow, in the order home, work,
				// cell, even when a number is null or empty.
				aData.PhoneNumbers = new cPhoneNumberArray();
				SOLRITOR.Communication.OBEX.cPhoneNumber tempHome = new cPhoneNumber( this.PhoneHome, ePhoneNumberType.HOME  );
				aData.PhoneNumbers.Add( tempHome );

				SOLRITOR.Communication.OBEX.cPhoneNumber tempBusiness = new cPhoneNumber( this.PhoneBusiness, ePhoneNumberType.WORK  );
				aData.PhoneNumbers.Add( tempBusiness );
				
				SOLRITOR.Communication.OBEX.cPhoneNumber tempMobile = new cPhoneNumber( this.PhoneMobile, ePhoneNumberType.CELL  );
				aData.PhoneNumbers.Add( tempMobile );
			}
			catch (Exception e)
			{
				Trace.WriteLine("FillOBEXvCard : " + e.Message);
				retVal = false;
			}
			return retVal;		
		}
		//-->
		
		#region PIM_interface
		//<-- PIM
		
		/// <summary>
		/// fill MS Contact with data from contact
		/// </summary>
		/// <param name="aData">target MS Contact object to be filled in</param>
		/// <returns>status if data was actually filled in</returns> 
        public bool FillMSContact( ref Microsoft.Communications.Contacts.Contact aData, bool createAsNew)
		{ 
            bool retVal = true;
			try
			{   
                ////<-- Names.Add
                Microsoft.Communications.Contacts.Name sName = new Microsoft.Communications.Contacts.Name(this.FirstName, null, this.LastName, Microsoft.Communications.Contacts.NameCatenationOrder.GivenNameFirst);
                // Clear followed by Add leaves one entry, so Count - 1 is 0. That entry becomes
                // the default, which the Contact constructor reads back.
                aData.Names.Clear();
                aData.Names.Add(sName);
                int indexName = aData.Names.Count - 1;
                aData.Names.DefaultIndex = indexName;
                //--->

                ////<-- Positions.Add
                aData.Positions.Clear();
                // Only the company is set on the position; its other parts are null.
                Microsoft.Communications.Contacts.Position jobInfo = new Microsoft.Communications.Contacts.Position(null, null, this.Company, null, null, null, null);
                aData.Positions.Add(jobInfo);
                int indexJob = aData.Positions.Count - 1;
                aData.Positions.DefaultIndex = indexJob;
                //--->

                ////<-- Notes.SET
                aData.Notes = this.Note;
                //<-- Notes.SET

                ////<-- PhoneNumbers.Add
                aData.PhoneNumbers.Clear();

                // The labels match what the Contact constructor tests, so reading the contact back
                // puts each number in the same field: Cellular for mobile, Voice with Business for
                // work, and Voice with Personal for home.
                Microsoft.Communications.Contacts.PhoneNumberBuilder MobilePhoneNumber = new Microsoft.Communications.Contacts.PhoneNumberBuilder(this.PhoneMobile);
                aData.PhoneNumbers.Add(MobilePhoneNumber.ToPhoneNumber(), "Cellular");

                Microsoft.Communications.Contacts.PhoneNumberBuilder WorkPhoneNumber = new Microsoft.Communications.Contacts.PhoneNumberBuilder(this.PhoneBusiness);
                aData.PhoneNumbers.Add(WorkPhoneNumber.ToPhoneNumber(), "Voice", "Business");


                Microsoft.Communications.Contacts.PhoneNumberBuilder HomePhoneNumber = new Microsoft.Communications.Contacts.PhoneNumberBuilder(this.PhoneHome);
                aData.PhoneNumbers.Add(HomePhoneNumber.ToPhoneNumber(), "Voice", "Personal");
                //<-- PhoneNumbers.Add
              
			}
			catch (Exception e)
			{
				// An exception stops the fill partway through. Entries already cleared or set on
				// aData stay changed.
				Trace.WriteLine("FillMSContact : " + e.Message);
				retVal = false;
			}

			return retVal;	
		}
		//-->
		#endregion PIM_interface
		
		public bool NormAllPhoneNumbers()
		{
			bool retVal = true;
			try
			{
				// Null phone fields become empty strings here.
				_PhoneHome = NormPhoneNumber( _PhoneHome );
				_PhoneBusiness = NormPhoneNumber( _PhoneBusiness );
				_PhoneMobile = NormPhoneNumber( _PhoneMobile );
			}
			catch (Exception e)
			{
				Trace.WriteLine("NormAllPhoneNumbers : " + e.Message);
				retVal = false;
			}
			return retVal;			
		}
		
		/// <summary>
		/// import from textual representation
		/// this function is written by link not by reference
		/// </summary>
		/// <param name="aStr">the object will be deducted from this string</param>
		/// <returns></returns>
        public bool Import(string aStr)
        {
            // Parses vCard-style text line by line. Each line is trimmed and split at its first
            // colon into a field name and a value. Only the fields handled below change, so
            // anything not present in the text keeps its earlier value.
            bool retVal = true;
            // Escaped commas, colons and semicolons are turned back into plain characters across
            // the whole text before any line is split at ':' or ';'.
            aStr = DeEscapeChars(aStr);

            try
            {
                // The loop runs at least once. Empty text yields one empty record, which has no
                // colon, and the method returns true.
                do
                {
                    string aRecord;
                    // A last line without a newline is taken up to the end of the text.
                    int firstnewline = aStr.IndexOf('\n');
                    if (firstnewline < 0)
                        firstnewline = aStr.Length;
                    aRecord = aStr.Substring(0, firstnewline);
                    aRecord = aRecord.Trim();
                    // When a newline was found, the rest of the text after it is kept.
                    if (aStr.Length > firstnewline)
                        aStr = aStr.Substring(firstnewline + 1);
                    else
                        aStr = string.Empty;

                    int iSep = 0;
                    iSep = aRecord.IndexOf(':');
                    // Lines without a colon, or starting with one, are skipped. Field names are
                    // matched case-sensitively.
                    if (iSep > 0)
                    {
                        string aField = aRecord.Substring(0, iSep);
                        string aValue = aRecord.Substring(iSep + 1);

                        switch (aField)
                        {
                            case ("VERSION"):
                                {
                                    break;
                                }
                            case ("FN"):		//full name
                                {
                                    this.FullName = aValue;
                                    break;
                                }
                            case ("N"):
                                {
                                    // N holds last;first;... so "Doe;John;;;" gives LastName Doe
                                    // and FirstName John. Missing parts become empty, and commas
                                    // turn into spaces.
                                    string[] fields = aValue.Split(';');
                                    LastName = exists(fields, 0) ? fields[0] : string.Empty;
                                    LastName = LastName.Replace(',', ' ');
                                    FirstName = exists(fields, 1) ? fields[1] : string.Empty;
                                    FirstName = FirstName.Replace(',', ' ');
                                    break;
                                }
                            case ("ORG"):
                                {
                                    Company = aValue;
                                    break;
                                }
                            case ("NOTE"):
                                {
                                    Note = aValue;
                                    break;
                                }
                            case ("END"):
                                {
                                    // END:VCARD ends parsing at once with true, so text after the
                                    // first card is not read.
                                    if (aValue == "VCARD")
                                    {
                                        return retVal;
                                    }
                                    break;
                                }
                            default:
                                {
                                    // Names with parameters, such as TEL;TYPE=WORK or
                                    // N;CHARSET=UTF-8, land here. The part before the first ';'
                                    // picks the field.
                                    string[] fieldName = aField.Split(';');
                                    string tmpname = exists(fieldName, 0) ? fieldName[0] : string.Empty;
                                    switch (tmpname)
                                    {
                                        case ("TEL"):
                                            {
                                                // Collects the type words. TYPE=a,b lists are split
                                                // at commas, and other parts, including the TEL name
                                                // itself, are kept as they are. For example,
                                                // TEL;TYPE=WORK,VOICE gives TEL, WORK, VOICE.
                                                ArrayList params_list = new ArrayList();
                                                for (int i = 0; i < fieldName.Length; i++)
                                                {
                                                    string param = fieldName[i];
                                                    if (param.StartsWith("TYPE"))
                                                    {
                                                        string tmp = string.Empty;
                                                        int equPos = param.IndexOf('=');

                                                        if (equPos + 1 < param.Length)
                                                        {
                                                            tmp = param.Substring(equPos + 1);
                                                        }
                                                        string[] tmparr = tmp.Split(',');

                                                        foreach (string tmpparamval in tmparr)
                                                        {
                                                            params_list.Add(tmpparamval);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        params_list.Add(param);
                                                    }
                                                }
                                                bool cont = true;
                                                foreach (string param in params_list)
                                                {
                                                    // Lines typed FAX, BBS, PAGER or MODEM are skipped
                                                    // completely, even if they also carry WORK, HOME or
                                                    // CELL.
                                                    if ((param == "FAX") || (param == "BBS") || (param == "PAGER") || (param == "MODEM"))
                                                    {
                                                        cont = false;
                                                        break;
                                                    }
                                                }
                                                if (!cont)
                                                {
                                                    // This break leaves the TEL case, so no number is
                                                    // stored.
                                                    break;
                                                }
                                                // Each WORK, HOME and CELL in the list stores the
                                                // normalized number, so TEL;TYPE=WORK,CELL:+1 234
                                                // fills both PhoneBusiness and PhoneMobile.
                                                foreach (string param in params_list)
                                                {
                                                    switch (param)
                                                    {
                                                        case ("WORK"):
                                                            {
                                                                PhoneBusiness = NormPhoneNumber(aValue);
                                                                break;
                                                            }
                                                        case ("HOME"):
                                                            {
                                                                PhoneHome = NormPhoneNumber(aValue);
                                                                break;
                                                            }
                                                        case ("CELL"):
                                                            {
                                                                PhoneMobile = NormPhoneNumber(aValue);
                                                                break;
                                                            }
                                                        default:
                                                            {
                                                                break;
                                                            }
                                                    }
                                                }
                                                break;
                                            }
                                        case ("N"):
                                            {
                                                // Same parsing as the plain N field above, for lines
                                                // that carry parameters.
                                                string[] fields = aValue.Split(';');
                                                LastName = exists(fields, 0) ? fields[0] : string.Empty;
                                                LastName = LastName.Replace(',', ' ');
                                                FirstName = exists(fields, 1) ? fields[1] : string.Empty;
                                                FirstName = FirstName.Replace(',', ' ');
                                                break;
                                            }
                                        case ("FN"):
                                            {
                                                FullName = aValue;
                                                break;
                                            }
                                    }
                                    break;
                                }
                        }
                    }
                } while (aStr.Length > 0);
            }
			catch ( System.Threading.ThreadAbortException e1 ) 
 			{ 
				// A thread abort is passed on instead of being turned into a false result.
				throw e1;
			}		
			catch (Exception e)
			{
				// Other failures are traced and give false; fields set before the failure stay
				// set.
				Trace.WriteLine("ContactData.Import : " + e.Message);
				retVal = false;
			}
			return retVal;		
		}

		private bool exists(string[] arr, int index)
		{
			// Returns true when index is below the array length. It guards the Split results
			// before they are indexed.
			if (arr.Length <= index)
				return false;

			return true;
		}
		public bool Import(string[] aData, ref SortedList<string, int> aMap)
		{
			// aMap gives the column index for each field name. For example, with FirstName at 0
			// and PhoneMobile at 2, the row ["Ann", "x", "+1 (555) 010"] sets FirstName to Ann and
			// PhoneMobile to "+1 (555) 010".
			bool retVal = false;
			// Every mapped field is reset first, so fields missing from the map or the row end up
			// empty. FullName, LUID and Edited are not touched.
			FirstName = LastName = Company = PhoneHome = PhoneBusiness = PhoneMobile = Note = string.Empty;				
			RingTone = 0;
			foreach (var pair in aMap)
			{
				// Indices that are negative or past the end of the row are ignored, and so are
				// unknown keys.
				if (pair.Value > -1 && pair.Value < aData.Length)
				{
					switch (pair.Key)
					{
						case ("FirstName"):
							FirstName = aData[pair.Value];
							break;

						case ("LastName"):
							LastName = aData[pair.Value];
							break;

						case ("CompanyName"):
							Company = aData[pair.Value];
							break;

						case ("PhoneHome"):
							PhoneHome = NormPhoneNumber(aData[pair.Value]);
							break;

						case ("PhoneWork"):
							PhoneBusiness = NormPhoneNumber(aData[pair.Value]);

							break;
						case ("PhoneMobile"):
							PhoneMobile = NormPhoneNumber(aData[pair.Value]);
							break;
						case ("Note"):
							Note = aData[pair.Value];
							if (Note == null)
							{
								Note = string.Empty;
							}
							break;
						case ("RingTone"):
							try
							{
								// A ring tone that is not an integer becomes 0.
								RingTone = Int32.Parse(aData[pair.Value]);
							}
							catch (Exception)
							{
								RingTone = 0;
							}
							break;
						default:
							break;
					}
				}
			}
			return retVal;
		}
        public bool Import(string[] aData, ref SortedList<string, int> aMap, eFormatedNameOrder aNameOrder)
        {
            bool retVal = false;
            // After importing, FullName is built from the imported names in aNameOrder; for
            // example, Lee and Ann with LASTNAME_FIRSTNAME give "Lee, Ann". Order itself is not
            // changed.
            retVal = this.Import(aData, ref aMap);
            this.ComposeFullName(aNameOrder);
            return retVal;
        }


		public virtual string EscapeChars( string str )
		{
			char[] spechars = { ',', ':', ';' };
			// Prefixes comma, colon and semicolon with a backslash through Support. The method is
			// virtual, and Import calls the matching DeEscapeChars, so an override changes how
			// imported text is read.
			return Support.EscapeChars(str, spechars); 
		}
		public virtual string DeEscapeChars( string str )
		{
			char[] spechars = { ',', ':', ';' };
			return Support.DeEscapeChars(str, spechars); 
		}
		
		public bool isVoid()
		{
            // Returns true only when first name, last name and all three phone fields equal
            // string.Empty. A null field counts as filled, and Company and Note are not checked.
            if ((this._FirstName != string.Empty) ||
                (this._LastName != string.Empty) ||
                (this._PhoneBusiness != string.Empty) ||
                (this._PhoneHome != string.Empty) ||
                (this._PhoneMobile != string.Empty))
			{
				return false;
			}
			return true;
		}
	}

}
