using System;

namespace SOLRITOR.Communication.Interfaces
{
	/// <summary>
	/// Summary description for cTextParseException.
	/// </summary>
	public class cTextParseException : Exception
	{
		/// <summary>
		/// Thrown when a required entry is missing from a text group.
		/// </summary>
		public cTextParseException(string _text) : base(_text)
		{
		}
	}
}
