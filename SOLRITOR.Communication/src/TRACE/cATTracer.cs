/*
 * Captures device trace events carried in unsolicited AT responses. Start registers the ^JTRACE:
 * prefix with the AT client and subscribes a handler; Stop undoes both. The handler converts each
 * response's character data to bytes and feeds them into a buffer that persists across responses,
 * so a frame may arrive split over several responses. Each completed frame goes to
 * cTraceRecord.ParseData, and every record it returns is raised through OnTrace.
 */
using System;
using SOLRITOR.Communication.ATCOMMANDS;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Utils;

namespace SOLRITOR.Communication.TRACE
{
    /// <summary>
    /// pomocou AT prikazov snima trace udalosti
    /// </summary>
    public class cATTracer : iTrace
    {
        private const string AT_TRACE_DATA_HEADER = "^JTRACE:";
        private dRequestedResponseReceivedEventHandler requestedResponseEventHandler;
        /// <summary>
        /// Frame assembly buffer. The reset at 0x109 keeps the write index at most 265, within the
        /// 300 slots, which also covers the largest frame of 9 header bytes plus 255 payload bytes.
        /// </summary>
        private byte[] globalReceive = new byte[300];
        private iATCommands atCommandsInterface;
        /// <summary>
        /// Number of bytes of the current frame held in globalReceive; it doubles as the next write
        /// index.
        /// </summary>
        private int recvCount = 0;

        /// <summary>
        /// Constructor
        /// </summary>
        public cATTracer(iATCommands _atCommandsInterface)
        {
            this.atCommandsInterface = _atCommandsInterface;
        }

        /// <summary>
        /// zacne snimanie udalosti
        /// </summary>
        public void Start()
        {
            //setup unsollicited processing
            this.atCommandsInterface.ATClient.RequestedResponses.Add(AT_TRACE_DATA_HEADER);
            // Start and Stop must be called in pairs. A second Start replaces the stored delegate,
            // and Stop then unsubscribes only the latest one.
            requestedResponseEventHandler = new dRequestedResponseReceivedEventHandler(atClient_OnRequestedResponseReceived);
            this.atCommandsInterface.ATClient.OnRequestedResponseReceived += requestedResponseEventHandler;
        }

        /// <summary>
        /// spracuje prijate odpovede
        /// </summary>
        private void atClient_OnRequestedResponseReceived(object sender, cRequestedResponseEventArgs e)
        {
            if (OnTrace == null)
                return;

            if (e.Id.ToUpper() != AT_TRACE_DATA_HEADER)
                return;

            string traceData = e.Data.Replace(AT_TRACE_DATA_HEADER, "").Trim();
            // Dropping the last character evens the length so every byte gets two characters; the
            // dropped half byte is lost.
            if (traceData.Length % 2 != 0) //octet string can be odd!
                traceData = traceData.Substring(0, traceData.Length - 1);
            byte[] trace;
            try
            {
                trace = cConversion.ConvertString2ByteArray(traceData);
            }
            catch (ArgumentException)
            {
                if (this.OnTraceError != null)
                    this.OnTraceError(this, new cTraceErrorEventArgs("Trace data parse ERROR - possible lost of data!\n\r\n\r"+traceData));
                return;
            }
            
            // A byte is kept only once globalReceive[0] is 0xAA. Until then each byte overwrites
            // slot 0 without advancing, so assembly resynchronises on the next 0xAA. Byte 8 is the
            // payload length, so a frame is complete at 9 plus that many bytes: byte 8 = 0x10
            // completes it at 25 bytes.
            for (int i = 0; i < trace.Length; i++)
            {
                this.globalReceive[this.recvCount] = trace[i];
                if (0xAA == this.globalReceive[0])
                    this.recvCount++;

                if (this.recvCount > 0x109)
                    this.recvCount = 0;

                if (this.recvCount >= 9 && this.recvCount == this.globalReceive[8] + 9)
                {
                    if (OnTrace != null)
                    {
                        cTraceRecord[] records = cTraceRecord.ParseData(this.globalReceive, this.recvCount);
                        foreach (cTraceRecord record in records)
                            OnTrace(this, new cTraceEventArgs(record, trace.Length - i));
                    }

                    this.recvCount = 0;
                }
            }
        }

        /// <summary>
        /// zastavi snimanie udalosti
        /// </summary>
        public void Stop()
        {
            this.atCommandsInterface.ATClient.RequestedResponses.Remove(AT_TRACE_DATA_HEADER);
            this.atCommandsInterface.ATClient.OnRequestedResponseReceived -= requestedResponseEventHandler;
        }


        /// <summary>
        /// nastavi parametre snimania udalosti
        /// </summary>
        /// <param name="_port"></param>
        /// <param name="_sourceMask"></param>
        /// <param name="_level"></param>
        /// <returns></returns>
        public virtual bool SetParameters(eTracePort _port, uint _sourceMask, byte _level)
        {
            // JSIGNAL0 before and JSIGNAL1 in the finally block bracket the JTRACE command, so
            // JSIGNAL1 is sent even when the JTRACE call throws. Neither JSIGNAL result is
            // checked.
            this.atCommandsInterface.SendATCommand(string.Format("AT^JSIGNAL0"), eATResponse.OK, eATResponse.ERROR, 1000, 3);

            try
            {
                // The source mask is sent in lower-case hexadecimal (0x1F becomes 1f), while port
                // and level are sent in decimal.
                cATResponse response = this.atCommandsInterface.SendATCommand(
                    string.Format("AT^JTRACE={0},{1},{2}", (int)_port, Convert.ToString((long)_sourceMask,16), _level), 
                    eATResponse.OK, eATResponse.ERROR, 1000, 1);

                if (null == response || response.Result != eATResponse.OK)
                    return false;
            }
            finally
            {
                this.atCommandsInterface.SendATCommand(string.Format("AT^JSIGNAL1"), eATResponse.OK, eATResponse.ERROR, 1000, 3);
            }

            return true;
        }

        /// <summary>
        /// nastavi vypis pamate
        /// </summary>
        /// <param name="_period"></param>
        /// <param name="_address"></param>
        /// <param name="_length"></param>
        /// <returns></returns>
        public virtual bool SetMemoryDump(uint _period, uint _address, byte _length)
        {
            // The address is sent in lower-case hexadecimal, and period and length in decimal. The
            // method returns false when there is no response or the result is not OK.
            cATResponse response = this.atCommandsInterface.SendATCommand(
                string.Format("AT^JTRACEM={0},{1},{2}", _period, Convert.ToString((long)_address, 16), _length), 
                eATResponse.OK, eATResponse.ERROR, 1000, 1);

            if (null == response || response.Result != eATResponse.OK)
                return false;

            return true;
        }

        /// <summary>
        /// event generovany pri prijati trace zaznamu
        /// </summary>
        public event dTraceEventHandler OnTrace=null;
        public event dTraceErrorEventHandler OnTraceError = null;
    }
}
