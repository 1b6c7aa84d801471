/*
 * Carries the values of one dial notification as event data: connection handle, message number,
 * connection state, error and extended error codes, and a text message.
 */
using System;

namespace SOLRITOR.Utils.RAS
{
	public class RasDialNotify1EventArgs : EventArgs
	{
		public IntPtr Handle;
		public uint Msg;
		public RASCONNSTATE ConnectionState;
		public uint Error;
		public uint ExtendedError;
		public string Message;

		public RasDialNotify1EventArgs() { }

		public RasDialNotify1EventArgs(
			IntPtr hrasconn,
			UInt32 unMsg,
			RASCONNSTATE rascs,
			UInt32 dwError,
			UInt32 dwExtendedError,
			string message)
		{
			this.Handle = hrasconn;
			this.Msg = unMsg;
			this.ConnectionState = rascs;
			this.Error = dwError;
			this.ExtendedError = dwExtendedError;
			this.Message = message;
		}
	}
}
