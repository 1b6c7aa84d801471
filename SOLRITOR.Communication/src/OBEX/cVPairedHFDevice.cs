/*
 * Holds what is known about one paired hands-free device: its address, its name, whether it is
 * active, and which of calls, SMS, contacts and call history it supports. The stream constructor
 * lets cVBase take the reader, then reads lines through cVPropertyParser until an END line naming
 * VPAIREDDEVICE or the end of the stream. The parameterless constructor gives an empty object that
 * callers fill through the setters. GetVPairedHFDeviceFromStream wraps the stream constructor and
 * turns an ArgumentException into null.
 */
using System;
using System.IO;

namespace SOLRITOR.Communication.OBEX
{
    /// <summary>
    /// OBJ data item describing VPAIREDDEVICE state
    /// </summary>
    public class cVPairedHFDevice : cVBase
    {
        /// <summary>
        /// Flags describing Short message service Support
        /// The flags are sumable i.e both SENDING_SUPPORTED = 1 and RECEIVING_SUPPORTED = 2
        /// can result into SMSSupport = ALL_SUPPORTED = 3
        /// </summary>
        [Flags]
        public enum eSMSSupport  
        {
            /// <summary>
            /// The values decide the bits, not the order they are listed in: 1 is sending and 2 is
            /// receiving. Send and Receive are second names for the same numbers.
            /// </summary>
            RECEIVING_SUPPORTED = 2,
            SENDING_SUPPORTED = 1,
            // names CybeRa.UIBlocks.DeviceState uses
            None = 0, Send = SENDING_SUPPORTED, Receive = RECEIVING_SUPPORTED
        }
        /// <summary>
        /// Address and name start as empty strings, so a block without ADDRESS or NAME lines yields
        /// empty text rather than null.
        /// </summary>
        string address = "";
        string name = "";
        bool callsSupported;
        /// <summary>
        /// Starts at 0, which is None, when the block has no SMS line.
        /// </summary>
        eSMSSupport smsSupported;
        bool contactsSyncSupported;
        bool callHistorySyncSupported;
        bool active;

        /// <summary>
        /// Intended for internal use by cVPairedHFDevice only.
        /// </summary>
        public cVPairedHFDevice(StreamReader _reader, bool _beginConsumed)
            : base(_reader, _beginConsumed)
        {
            string strLine;
            while ((strLine = _reader.ReadLine()) != null)
            {
                cVPropertyParser parser = new cVPropertyParser(strLine);
                if (parser.Name == "END" && parser.Value == this.NAME)
                    return;

                // Unknown names are ignored. A repeated name overwrites the earlier value, so the
                // last line wins.
                switch (parser.Name)
                {
                    case "ADDRESS":
                        try
                        {
                            // The text is stored as given, with no check of its format.
                            address = parser.Value;
                        }
                        catch
                        {
                            address = "";
                        }
                        break;
                    case "NAME":
                        try
                        {
                            name = parser.Value;
                        }
                        catch
                        {
                            name = "";
                        }
                        break;
                    case "CALLS":
                        try
                        {
                            // The flag lines all follow one rule: a value above zero is true, and
                            // zero or a negative value is false. A value that is not an integer
                            // falls into the catch and becomes false.
                            callsSupported = Convert.ToInt32(parser.Value) > 0;
                        }
                        catch
                        {
                            callsSupported = false;
                        }
                        break;
                    case "SMS":
                        try
                        {
                            // SMS is a bit sum: 1 means sending, 2 means receiving, and 3 means
                            // both.
                            smsSupported = (eSMSSupport)Convert.ToInt32(parser.Value);
                        }
                        catch
                        {
                            // A non-numeric SMS value gives None. A numeric value outside 0 to 3
                            // is kept unchanged, because the cast does not check it.
                            smsSupported = 0;
                        }
                        break;
                    case "CONTACTS":
                        try
                        {
                            contactsSyncSupported = Convert.ToInt32(parser.Value) > 0;
                        }
                        catch
                        {
                            contactsSyncSupported = false;
                        }
                        break;
                    case "CALLHISTORY":
                        try
                        {
                            callHistorySyncSupported = Convert.ToInt32(parser.Value) > 0;
                        }
                        catch
                        {
                            callHistorySyncSupported = false;
                        }
                        break;
                    case "ACTIVE":
                        try
                        {
                            active = Convert.ToInt32(parser.Value) > 0;
                        }
                        catch
                        {
                            active = false;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Leaves every field at its starting value: empty address and name, all flags false and
        /// SMS None.
        /// </summary>
        public cVPairedHFDevice()
        {
        }

        protected override string NAME
        {
            get { return "VPAIREDDEVICE"; }
        }

        public bool Active
        {
            get { return active; }
            set { active = value; }
        }

        public string Address
        {
            get { return address; }
            set { address = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public bool CallsSupported
        {
            get { return callsSupported; }
            set { callsSupported = value; }
        }

        public eSMSSupport SMSSupported
        {
            get { return smsSupported; }
            set { smsSupported = value; }
        }

        public bool ContactsSyncSupported
        {
            get { return contactsSyncSupported; }
            set { contactsSyncSupported = value; }
        }

        /// <summary>
        /// Exposes the field filled from the CALLHISTORY line.
        /// </summary>
        public bool CallHistorySupported
        {
            get { return callHistorySyncSupported; }
            set { callHistorySyncSupported = value; }
        }

        /// <summary>
        /// Conversion ToString()
        /// </summary>
        public override string ToString()
        {
            // Only the address and name appear; the support flags and the active state are left
            // out.
            return String.Format("ADDRESS {0}, NAME {1}", address, name);
        }

        /// <summary>
        /// Create instanse from stream, if error parsing occurs return null instead of setting bad fields
        /// </summary>
        public static cVPairedHFDevice GetVPairedHFDeviceFromStream(StreamReader _reader)
        {
            // Only an ArgumentException becomes null. Any other exception from the constructor
            // reaches the caller.
            try
            {
                return new cVPairedHFDevice(_reader, false);
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

    }
}
