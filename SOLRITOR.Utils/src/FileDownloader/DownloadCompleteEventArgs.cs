using System;

namespace SOLRITOR.Utils.FileDownloader
{
	// This class extends the EventArgs class, 
	// to add file downloiad complet information.
	public class DownloadCompleteEventArgs : EventArgs
	{
		/// <summary>
		/// Both values are fixed at construction and have no setters; the message may be null if
		/// the raiser passes null.
		/// </summary>
		private Boolean success;
		private string message = "";

		public DownloadCompleteEventArgs(Boolean _success, string _message)
		{
			success = _success;
			message = _message;
		}

		public Boolean Success
		{
			get { return success; }
		}
		public string Message
		{
			get { return message; }
		}
	}


}
