using System;



namespace SOLRITOR.IO
{
	#region stop bits enumeration
	/// <summary>
	/// Enumeration of stop bits
	/// </summary>
	public enum eStopBits
	{
		/// <summary>
		/// No bits
		/// </summary>
		sbNone = 0,
		/// <summary>
		/// One bit
		/// </summary>
		sbOne,
		/// <summary>
		/// Two bits
		/// </summary>
		sbTwo,
		/// <summary>
		/// On and half bits
		/// </summary>
		sbOneAndHalf
	}
	#endregion

	#region cPortInfo  class - general port properties
	/// <summary>
	/// Carries a port description to event handlers; the reference is kept as given and may be
	/// null.
	/// </summary>
	public class cPortInfoEventArgs : EventArgs
	{
		public cPortInfoEventArgs(iPortInfo _portInfo)
		{
			portInfo = _portInfo;
		}
		private iPortInfo portInfo;
		virtual public iPortInfo PortInfo
		{
			get { return portInfo; }
		}	
	}
	#endregion

}
