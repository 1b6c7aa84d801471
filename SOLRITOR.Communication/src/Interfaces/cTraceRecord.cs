/*
 * Splits a raw trace buffer into records and decodes each record's 9-byte header. ParseData scans
 * for the start byte 170. It checks that the header and the data length given in header byte 8 fit
 * in the buffer, then copies that slice into a new cTraceRecord. The properties read the header
 * bit fields on demand, and ToString joins them with the data shown as text and hex.
 */
using System;
using SOLRITOR.Utils;
using System.Collections;

namespace SOLRITOR.Communication.Interfaces
{
	/// <summary>
	/// Record from trace instrument
	/// </summary>
    public class cTraceRecord 
    {
        byte[] traceheader, tracedata;

        /// <summary>
        /// Creates TraceRecord instance. For internal use only
        /// </summary>
        public cTraceRecord(byte[] _buffer, int _position)
        {
            // Header byte 8 is the data length, so a record spans 9 + length bytes; e.g. length 4
            // at _position 10 copies header bytes 10..18 and data bytes 19..22.
            int nLength = _buffer[_position + 8];
            traceheader = new byte[9];
            tracedata = new byte[nLength];
            Array.Copy(_buffer, _position, traceheader, 0, 9);
            Array.Copy(_buffer, _position + 9, tracedata, 0, nLength);
        }

        public static cTraceRecord[] ParseData(byte[] _data, int _dataLength)
        {
            ArrayList recordArr = new ArrayList();
            int nPosition = 0;
            while (nPosition < _dataLength)
            {
                // Bytes other than 170 are skipped one at a time until a record start is found.
                if (170 == _data[nPosition])
                {
                    // The first test makes sure header byte 8 exists and the second that the whole
                    // record fits; a truncated trailing record throws instead of being returned.
                    if (_dataLength <= nPosition + 8 || _dataLength - nPosition < _data[nPosition + 8] + 9)
                    {
                        if (_dataLength > nPosition)
                            throw new Exception("Possible lost of data");
                        break;
                    }
                    cTraceRecord traceRecord = new cTraceRecord(_data, nPosition);
                    recordArr.Add(traceRecord);
                    // Jump past the whole record so that its data bytes are never taken for a new
                    // start byte.
                    nPosition += _data[nPosition + 8] + 9;
                }
                else nPosition++;
            }
            return (cTraceRecord[])recordArr.ToArray(typeof(cTraceRecord));
        }

        /// <summary>
        /// Trace data array
        /// </summary>
        public byte[] Data
        {
            get { return tracedata; }
        }

        /// <summary>
        /// Returns Trace level
        /// </summary>
        public eTraceLevel Level
        {
            // Byte 6 packs the level in its low 3 bits and the source in its upper 5; e.g. 0x1B
            // gives Level 3 and Source 3.
            get { return (eTraceLevel)(traceheader[6] & 7); }
        }

        /// <summary>
        /// Returns Trace source
        /// </summary>
        public byte Source
        {
            get { return (byte)(((traceheader[6] & 0xf8) >> 3)); }
        }

        /// <summary>
        /// Returns Overflow flag
        /// </summary>
        public byte Overflow
        {
            // Byte 5 holds the overflow flag in bit 7, the reserved flag in bit 6 and the task id
            // in its low 6 bits.
            get { return (byte)((traceheader[5] & 0x80) > 0 ? 1 : 0) ; }
        }

        /// <summary>
        /// Returns reserved flag
        /// </summary>
        public byte Reserved
        {
            get { return (byte)((traceheader[5] & 0x40) > 0 ? 1 : 0); }
        }

        /// <summary>
        /// returns Task id
        /// </summary>
        public byte Task
        {
            get { return (byte)(traceheader[5] & 0x3f); }
        }
        /// <summary>
        /// returns Event
        /// </summary>
        public byte Event
        {
            get { return (byte)(traceheader[7] & 0xff); }
        }

        /// <summary>
        /// returns time stamp
        /// </summary>
        public uint TimeStamp
        {
            // Bytes 1 to 4 of the header, read in the platform's byte order.
            get { return BitConverter.ToUInt32(traceheader, 1); }
        }

        /// <summary>
        /// Conversion ToString()
        /// </summary>
        public override string ToString()
        {
            return String.Format("TimeStamp:{0}\tSource:{1}\tEvent:{2}\tLevel:{3}\tTask:{4}\tOverFlow:{5}\tDataCHAR:{6}\tDataHEX:{7}", this.TimeStamp, this.Source, this.Event, (int)this.Level, this.Task, this.Overflow, this.DataASCII(this.Data), cConversion.ConvertByteArray2String(this.Data));
        }

        public string DataASCII(byte[] fData)
        {
            string str = "";
            foreach (byte b in fData)
            {
                int k = Convert.ToInt16(b);
                // Bytes below 33 or above 127, including space, are shown as '.'; e.g. {0x41,
                // 0x20} gives "A.".
                if ((k < 33) || (k > 127))
                    str += '.'.ToString();
                else
                    str += Convert.ToChar(b).ToString();
            }

            return str;
        }
	}
}
