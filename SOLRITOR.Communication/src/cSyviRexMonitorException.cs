using System;

namespace SOLRITOR.Communication
{
	/// <summary>
	/// Summary description for cSyviRexMonitorException.
	/// </summary>
	public class cSyviRexMonitorException : Exception
	{
		public cSyviRexMonitorException(string text) : base(text)
		{}
	}
}
