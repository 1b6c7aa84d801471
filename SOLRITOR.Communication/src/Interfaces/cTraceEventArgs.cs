using System;

namespace SOLRITOR.Communication.Interfaces
{
	/// <summary>
	/// Contains data supplied to OnTrace event
	/// </summary>
	public class cTraceEventArgs : System.EventArgs
	{
        private cTraceRecord traceRecord;
        private int bytesInReceiveBuffer;

        /// <summary>
        /// _bytesInReceiveBuffer is the port's BytesToRead at the moment the record was raised.
        /// </summary>
        public cTraceEventArgs(cTraceRecord _record, int _bytesInReceiveBuffer)
		{
			traceRecord = _record;
            bytesInReceiveBuffer = _bytesInReceiveBuffer;
		}

		/// <summary>
		/// Gets instance of received trace record.
		/// </summary>
		public cTraceRecord TraceRecord
		{
			get { return traceRecord; }
		}

        /// <summary>
        /// Gets number of received and unprocessed bytes. Can be used to detect data overflow problem.
        /// </summary>
        public int BytesInReceiveBuffer
        {
            get { return bytesInReceiveBuffer; }
        }
	}
}
