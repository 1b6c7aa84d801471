/*
 * Reads one VEXTDEV block from a text stream into a device type, an event and a slot. The
 * constructor passes the reader to cVBase. It then reads lines through cVPropertyParser until
 * END:VEXTDEV or the end of the stream, storing DEV, EV and SLOT and ignoring other names.
 * GetFromStream turns an ArgumentException raised during construction into null.
 */
using System;
using System.IO;
using SOLRITOR.Communication;

namespace SOLRITOR.Communication.OBEX
{
    /// <summary>
    /// Summary description for cWC8ExtPacket.
    /// </summary>
    public class cWC8ExtPacket : cVBase
    {
        /// <summary>
        /// DEV numbers map in declared order, from 0 (not supported) to 5 (siren).
        /// </summary>
        public enum eWC8DeviceType
        {
            WC8_DEV_NOTSUPP = 0,
            /// <summary>
            /// 4 buttons
            /// </summary>
            WC8_DEV_4BUTTON,
            /// <summary>
            /// IR sensor
            /// </summary>
            WC8_DEV_SENSOR,
            /// <summary>
            /// KBD DO
            /// </summary>
            WC8_DEV_KBD_DO,
            /// <summary>
            /// Two way control
            /// </summary>
            WC8_DEV_CONTROL,
            /// <summary>
            /// Siren
            /// </summary>
            WC8_DEV_SIREN
        }

        /// <summary>
        /// Fields that no line sets keep 0, so a block without DEV reports WC8_DEV_NOTSUPP.
        /// </summary>
        eWC8DeviceType dev;
        uint ev, slot;

        public cWC8ExtPacket(StreamReader _reader, bool _beginConsumed)
            : base(_reader, _beginConsumed)
        {
            string strLine;
            while ((strLine = _reader.ReadLine()) != null)
            {
                cVPropertyParser parser = new cVPropertyParser(strLine);
                // END must carry this block's own name; an END naming another block matches no
                // case and is ignored.
                if (parser.Name == "END" && parser.Value == this.NAME)
                    return;

                switch (parser.Name)
                {
                    case "DEV":
                        // The number is cast without a range check, so a value above 5 gives an
                        // undefined enum value.
                        dev = (eWC8DeviceType)Convert.ToUInt32(parser.Value);
                        break;
                    case "EV":
                        // Non-numeric or negative text throws FormatException or
                        // OverflowException, and GetFromStream does not catch these.
                        ev = Convert.ToUInt32(parser.Value);
                        break;
                    case "SLOT":
                        slot = Convert.ToUInt32(parser.Value);
                        break;
                }
            }
        }

        protected override string NAME
        {
            get { return "VEXTDEV"; }
        }

        public eWC8DeviceType Device
        {
            get { return dev; }
        }
        public uint Event
        {
            get { return ev; }
        }
        public uint Slot
        {
            get { return slot; }
        }

        public override string ToString()
        {
            return string.Format("Device {0}, Event {1}, Slot {2}", dev, ev, slot);
        }

        /// <summary>
        /// Create instanse from stream, if error parsing occurs return null instead of setting bad fields
        /// </summary>
        public static cWC8ExtPacket GetFromStream(StreamReader _reader)
        {
            try
            {
                return new cWC8ExtPacket(_reader, false);
            }
            catch (ArgumentException)
            {
                return null;
            }
        }
    }
}
