/*
 * Carries the values of one dial notification as event data, like the first variant but with a
 * callback id and sub-entry number and without a text message; every field is public and settable.
 */
using System;

namespace SOLRITOR.Utils.RAS
{
	public class RasDialNotify2EventArgs : EventArgs
	{
		public int CallbackId;
		public int SubEntry;
		public IntPtr Handle;
		public uint Msg;
		public RASCONNSTATE ConnectionState;
		public uint Error;
		public uint ExtendedError;

		public RasDialNotify2EventArgs() { }
		public RasDialNotify2EventArgs(
			Int32 dwCallbackId,
			Int32 dwSubEntry,
			IntPtr hrasconn,
			UInt32 unMsg,
			RASCONNSTATE rascs,
			UInt32 dwError,
			UInt32 dwExtendedError)
		{
			this.CallbackId = dwCallbackId;
			this.SubEntry = dwSubEntry;
			this.Handle = hrasconn;
			this.Msg = unMsg;
			this.ConnectionState = rascs;
			this.Error = dwError;
			this.ExtendedError = dwExtendedError;
		}
	}
}
