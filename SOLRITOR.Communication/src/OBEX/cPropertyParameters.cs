/*
 * Parses and writes the parameter list of a vCard property line. The string constructor cuts the
 * text at ';' into name/value pairs, and ToString joins them back with ';', so a parsed list
 * prints in its original order.
 */
using System;
using System.Collections;
namespace SOLRITOR.Communication.OBEX
{
	#region Parameter
	public class cPropertyParameter
	{
		public string Name;
		public string Value = "";
		
		public cPropertyParameter( string _name, string _value )
		{
			Name = _name;
			Value = _value;
		}
		public cPropertyParameter()	
		{
		}

		public override string ToString()
		{
			// Value defaults to "", so a parameter without '=' prints as its bare name.
			return Name + ( Value.Length == 0 ? "" : "=" + Value );
		}
	}
	#endregion

	#region Parameters
	public class cPropertyParameters
	{
		private ArrayList parameters = new ArrayList();

		/// <summary>
		/// An empty string gives an empty list; for example, "CHARSET=UTF-8;HOME" gives (CHARSET,
		/// UTF-8) and (HOME, "").
		/// </summary>
		public cPropertyParameters( string _value )
		{
			if( _value.Length == 0 )
				return;

			string[] plist = _value.Split( new char[] {';'} );
			for( int i = 0; i < plist.Length; i++ )
			{
				cPropertyParameter param  = new cPropertyParameter();

				// Only the first '=' splits, so "A=b=c" gives name A and value "b=c".
				int pos = plist[ i ].IndexOf( '=' );
				if( pos == -1 )
				{
					param.Name = plist[ i ];


				}
				else
				{
					param.Name = plist[ i ].Substring( 0, pos );
					param.Value = plist[ i ].Substring( pos + 1 );
				}

				parameters.Add( param );
			}
		}
		public cPropertyParameters()
		{
		}

		public int Count
		{
			get 
			{
				if( parameters != null )
					return parameters.Count;

				return 0;
			}
		}

		public cPropertyParameter this[int index]
		{
			get 
			{
				if( index < 0 || index > parameters.Count )
					throw new ArgumentException( "index out of bounds" );
				
				return ( cPropertyParameter )parameters[ index ];
			}
		}

		public void Add( cPropertyParameter _value )
		{
			parameters.Add( _value );
		}

		public override string ToString()
		{
			string s = "";
			for( int i = 0; i < Count; i++ )
				s += ((s.Length == 0)?"":(";")) + this[ i ].ToString();
			
			return s;
		}
	}
	#endregion
}
