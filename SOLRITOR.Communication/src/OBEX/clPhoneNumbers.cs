/*
 * Stores vCard phone numbers. cPhoneNumberArray is an ArrayList whose indexer and Add are typed to
 * cPhoneNumber, and cPhoneNumber formats one entry as a TEL line using cPropertyParameters.
 */
using System;
using System.Text;
using System.Collections;


namespace SOLRITOR.Communication.OBEX
{
	/// <summary>
	/// Represent an ArrayList of PhoneNumber
	/// </summary>
	[Serializable()]
	public class cPhoneNumberArray : ArrayList
	{
		public new cPhoneNumber this[ int _index]
		{
			// An element that is not a cPhoneNumber reads as null because of the as cast.
			get { return base[_index] as cPhoneNumber; }
			set { base[_index] = value; }
		}

		public int Add( cPhoneNumber _phoneNumber)
		{
			return base.Add( _phoneNumber );
		}
	}

	[Serializable()]
	public class cPhoneNumber
	{
		private string phoneNumber;
		private ePhoneNumberType phoneNumberType;

		public cPhoneNumber() { }
		public cPhoneNumber(string _phoneNumber, ePhoneNumberType _type )
		{
			phoneNumber = _phoneNumber;
			phoneNumberType = _type;
		}


		public string PhoneNumber
		{
			get { return phoneNumber; }
			set { phoneNumber = value; }
		}

		public ePhoneNumberType PhoneNumberType
		{
			get { return phoneNumberType; }
			set { phoneNumberType = value; }
		}

		public override string ToString()
		{
			StringBuilder builder = new StringBuilder();

			// The type's text is split at ", " so each name becomes its own bare parameter; a type
			// printing as "X, Y" with number 123 gives "TEL;X;Y:123" followed by CRLF.
			string[] parts = this.PhoneNumberType.ToString().Split( new string[] { ", " }, StringSplitOptions.None );
			cPropertyParameters _parameters = new cPropertyParameters();
			for( int i = 0; i < parts.Length; i ++ )
			{
				_parameters.Add( new cPropertyParameter( parts[i], "" ) );
			}

			builder.Append( "TEL;" + _parameters.ToString() + ":" );
			builder.Append( phoneNumber + "\r\n" );

			return builder.ToString();					
		}
	}
}
