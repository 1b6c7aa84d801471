using System;
using System.IO.Ports;
using SOLRITOR.Communication.Interfaces;
using log4net;

namespace SOLRITOR.Communication.TRACE
{
    /// <summary>
    /// cTracer class allows to monitor debug traces on 127 and newer instruments.
    /// It utilize third port (USB or COM port) exclusively and cannot be shared with other applications.
    /// 
    /// In terms of architecture Tracer is only serial port plugin.
    /// </summary>
    public class cSerialPortTracer : SerialPort, iTrace
    {
        byte[] globalReceive = new byte[300];
        int recvCount;
        SerialDataReceivedEventHandler delegateDataReceived;
        bool started = false;

        public cSerialPortTracer()
        {
        }
        #region PlugIn specific members

        private void spDataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Reads byte by byte while started, assembling a single record in globalReceive. Any
            // read error, including a timeout, ends this handler call and leaves the partial
            // buffer for the next DataReceived.
            while (started)
            {
                try
                {
                    byte bCount = Convert.ToByte(this.ReadByte());
                    globalReceive[recvCount] = bCount;
                    // Until the first byte is the 0xAA start marker, the count is not advanced, so
                    // each new byte overwrites slot 0. This resynchronises on the next marker.
                    if (0xaa == globalReceive[0])
                        recvCount++;
                    // The count returns to 0 after more than 265 bytes, the largest possible
                    // record being 9 + 255 = 264.
                    if (recvCount > 265)
                        recvCount = 0;
                    // A record is complete when the header plus the payload length from byte 8
                    // have arrived. For example, a length of 12 completes at 21 bytes.
                    if (recvCount >= 9 && recvCount == globalReceive[8] + 9)
                    {
                        if (OnTrace != null)
                        {
                            cTraceRecord[] recordArr =
                                cTraceRecord.ParseData(globalReceive, recvCount);
                            foreach (cTraceRecord _record in recordArr)
                            {
                                // The unread byte count is passed so that subscribers can see
                                // whether reception is falling behind.
                                OnTrace(this, new cTraceEventArgs(_record, this.BytesToRead));
                            }
                        }
                        recvCount = 0;
                    }

                }
                catch
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Starts reception, called by the library automatically
        /// </summary>
        public void Start()
        {
            delegateDataReceived = new SerialDataReceivedEventHandler(spDataReceived);
            this.DataReceived += delegateDataReceived;
            this.started = true;
        }

        /// <summary>
        /// Stops reception, called by the library automatically
        /// </summary>
        public void Stop()
        {
            // Clears any partial record so that a later Start begins on a fresh start marker.
            recvCount = 0;
            this.DataReceived -= delegateDataReceived;
            this.started = false;
        }

        /// <summary>
        /// Method setups contents of AT^JTRACE command. Intended for internal use only.
        /// In case of tracer plugin sends the specified AT command to the instrument.
        /// </summary>
        /// <param name="_port">trace export port - either COM or USB</param>
        /// <param name="_sourceMask">source mask of expected trace data</param>
        /// <param name="_level">one of eTraceLevel enumerated value</param>
        /// <returns>return true on success otherwise false</returns>
        public virtual bool SetParameters(eTracePort _port, uint _sourceMask, byte _level)
        {
            try
            {
                this.WriteLine(
                    String.Format(
                        "AT^JTRACE={0},{1},{2}", (int)_port, Convert.ToString(_sourceMask, 16), _level)
                    );
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Method setups contents of AT^JTRACEM command. Intended for internal use only.
        /// In case of tracer plugin sends the specified AT command to the instrument.
        /// </summary>
        /// <param name="_period">specifies period with which memory dump record will be sent to the TRACE port in miliseconds</param>
        /// <param name="_address">32bit address from which the memory dump is requested</param>
        /// <param name="_length">specified the number of bytes to dump</param>
        public virtual bool SetMemoryDump(uint _period, uint _address, byte _length)
        {
            try
            {
                this.WriteLine(
                    String.Format(
                        "AT^JTRACEM={0},{1},{2}", _period, Convert.ToString(_address, 16), _length)
                    );
            }
            catch
            {
                return false;
            }
            return true;
        }

        public event dTraceEventHandler OnTrace;
        public event dTraceErrorEventHandler OnTraceError;

        #endregion
    }
}
