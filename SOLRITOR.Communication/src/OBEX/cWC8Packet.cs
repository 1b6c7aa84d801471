/*
 * Parses a VWC8 record, four data bytes and a 32-bit address, from property lines read off a
 * shared StreamReader, stopping at the matching END line or end of input. GetFromStream returns
 * null when construction raises ArgumentException, and cWC8PacketArray uses that null as its
 * end-of-stream signal.
 */
using System;
using System.IO;
using SOLRITOR.Utils;

namespace SOLRITOR.Communication.OBEX
{
    /// <summary>
    /// VWC8 packet - four data bytes and an address
    /// </summary>
    public class cWC8Packet : cVBase
    {
        public cWC8Packet(StreamReader _reader, bool _beginConsumed):base(_reader,_beginConsumed)
        {
            string line;
            while((line = _reader.ReadLine()) != null)
            {
                cVPropertyParser p =  new cVPropertyParser(line);
                if (p.Name == "END" && p.Value == NAME)
                    break;

                // There is no fallback here: a value outside 0 to 255 for DATAn, or outside the
                // UInt32 range for ADDRESS, throws. Those exceptions are not ArgumentException, so
                // GetFromStream passes them on to its caller. Missing properties stay 0.
                switch (p.Name)
                {
                    case "DATA0":
                        this.data0 = Convert.ToByte(p.Value);
                        break;

                    case "DATA1":
                        this.data1 = Convert.ToByte(p.Value);
                        break;

                    case "DATA2":
                        this.data2 = Convert.ToByte(p.Value);
                        break;

                    case "DATA3":
                        this.data3 = Convert.ToByte(p.Value);
                        break;

                    case "ADDRESS":
                        this.address = Convert.ToUInt32(p.Value);
                        break;

                    default:
                        break;
                }
            }
        }

        Byte data0;
        Byte data1;
        Byte data2;
        Byte data3;
        UInt32 address;

        protected override string NAME
        {
            get { return "VWC8"; }
        }

        public Byte Data0
        {
            get { return this.data0; }
        }

        public Byte Data1
        {
            get { return this.data1; }
        }
        
        public Byte Data2
        {
            get { return this.data2; }
        }
        
        public Byte Data3
        {
            get { return this.data3; }
        }

        public UInt32 Address
        {
            get { return this.address; }
        }

        /// <summary>
        /// All five values print in decimal.
        /// </summary>
        public override string ToString()
        {
            return string.Format("D0 {0}, D1 {1}, D2 {2}, D3 {3}, adr {4}",this.data0, this.data1, this.data2, this.data3, this.address);
        }

        /// <summary>
        /// The reader is not rewound when construction throws, so lines consumed before the failure
        /// are gone for the next read.
        /// </summary>
        public static cWC8Packet GetFromStream(StreamReader _reader)
        {
            cWC8Packet card;
           
            try
            {
                card = new cWC8Packet(_reader, false);
            }
            catch (System.ArgumentException)
            {
                return null;
            }
            return card;
        }
    }
}
