using System;

namespace SOLRITOR.Communication.Interfaces
{
	/// <summary>
	/// Summary description for cMassStorageInfoException.
	/// </summary>
	public class cMassStorageInfoException : Exception
	{
		/// <summary>
		/// Wraps the underlying error as the inner exception.
		/// </summary>
		public cMassStorageInfoException(string _text, Exception _innerException) : base(_text, _innerException)
		{ }
	}
}
