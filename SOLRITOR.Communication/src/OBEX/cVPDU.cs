/*
 * Wraps one stored SMS entry: a fixed-size binary header followed by the still-encoded PDU bytes.
 * The constructor picks the header length from the version byte at offset 2 (17 bytes for version
 * 1, 21 for versions 2 and 3) and copies header and PDU out of the caller's buffer. The properties
 * then decode header fields on demand. What the two timestamps at offsets 5 and 11 mean depends on
 * the message list passed in, and byte 4 is read differently from version 3 onwards.
 */
using System;
using SOLRITOR.Utils;

namespace SOLRITOR.Communication.OBEX
{
    //v 3.0
    //adding support to "unreadSMS" message. 
    //3 new methods : UnreadSMS, UnreadSMSSupported and VPDU.Version
    //if UnreadSMS flag isn't supported, the flag "StatusReportReceived" has to be evaluated in old way (length of HEADER_LENGTH_VERSION1 bytes)
    /// <summary>
    /// class for message description
    /// </summary>
    public class cVPDU//message description
    {
        protected const int HEADER_LENGTH_VERSION1 = 17;
        protected const int HEADER_LENGTH_VERSION2 = 21;
        /// <summary>
        /// received cVPDU
        /// </summary>
        private byte[] pdu;
        /// <summary>
        /// cVPDU header
        /// </summary>
        private byte[] header;
        /// <summary>
        /// what message list, if is used
        /// </summary>
        private eMessageListType list;
        private int headerLength = HEADER_LENGTH_VERSION1;

        /// <summary>
        /// Constructor
        /// </summary>
        public cVPDU(byte[] _data, int _position, int _length, eMessageListType _list)
        {
            // inicialize is virtual and is called from the constructor, so an override runs before
            // the constructor body of any derived class.
            inicialize(_data, _position, _length, _list);
        }

        protected virtual void inicialize(byte[] _data, int _position, int _length, eMessageListType _list)
        {
            list = _list;

            switch (_data[_position + 2])
            {
                case (int)eVPDUVersion.VERSION_1:
                    headerLength = HEADER_LENGTH_VERSION1;
                    break;

                case (int)eVPDUVersion.VERSION_2:
                case (int)eVPDUVersion.VERSION_3:
                    headerLength = HEADER_LENGTH_VERSION2;
                    break;

                default: //exception
                    throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.OBEX_PARSER_ERROR, "VPDU version not supported");
            }

            //allocate pdu and header array
            pdu = new byte[_length - headerLength];
            header = new byte[headerLength];
            Array.Copy(_data, _position, this.header, 0, headerLength);
            Array.Copy(_data, _position + headerLength, this.pdu, 0, pdu.Length);
        }

        /// <summary>
        /// metoda, ktora vracia datum a cas z hlavicky v tvare yymmddhhmmss. cas je v lokalnom time
        /// </summary>
        /// <param name="_position"></param>
        /// <returns></returns>
        private DateTime CreateDateTime(int _position)
        {
            try
            {
                // Six consecutive header bytes hold the year offset from 2000, then month, day,
                // hour, minute and second. Any combination DateTime rejects, such as a month byte
                // of 0, yields DateTime.MinValue instead of throwing.
                return new DateTime(2000 + header[_position], header[_position + 1], header[_position + 2], header[_position + 3], header[_position + 4], header[_position + 5]);
            }
            catch
            {
                return DateTime.MinValue;
            }
        }


        public override string ToString()
        {
            string vpdu = cConversion.ConvertByteArray2String(this.pdu);

            return string.Format("Version:{0};StatusReportReceived:{1};StatusReportCode:{2};DeliveryTime:{3} {4};SendingTime:{5} {6};PDU:{7}",
                this.Version, this.StatusReportReceived, this.StatusReport,
                this.DeliveryDateTime.ToShortDateString(), this.DeliveryDateTime.ToLongTimeString(),
                this.SendingDateTime.ToShortDateString(), this.SendingDateTime.ToShortTimeString(), vpdu);
        }

        /// <summary>
        /// version of the VPDU block
        /// </summary>
        public eVPDUVersion Version
        {
            get
            {
                return (eVPDUVersion)header[2];
            }
        }

        /// <summary>
        /// returns TRUE, if the unreadSMS flag is supported
        /// </summary>
        public bool UnreadSMSSupported
        {
            get
            {
                // Relies on the numeric order of the eVPDUVersion members.
                return (Version >= eVPDUVersion.VERSION_3);
            }
        }

        /// <summary>
        /// returns TRUE, if is the SMS message unread
        /// </summary>
        public bool UnreadSMS
        {
            get
            {
                // From version 3 onwards byte 4 is a bit field: 0x80 marks an unread message and
                // 0x08 a received status report. Older versions have no unread flag, so this
                // property throws for them.
                if (Version >= eVPDUVersion.VERSION_3)
                    return (header[4] & 0x80) > 0;

                throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.OBEX_PARSER_ERROR, "NewSMS flag is not supported by this VPDU structure version " + Version);
            }
        }

        /// <summary>
        /// status report code
        /// </summary>
        public byte StatusReport
        {
            get
            {
                return (byte)header[3];
            }
        }

        /// <summary>
        /// displys if report was received
        /// </summary>
        public bool StatusReportReceived
        {
            get
            {
                if (Version >= eVPDUVersion.VERSION_3)
                {
                    return (header[4] & 0x08) > 0;
                }
                // Before version 3, any non-zero byte 4 counts as received. For example, 0x88 is
                // true under both rules, but 0x80 is true only here.
                return header[4] > 0;
            }
        }

        /// <summary>
        /// metoda vracia cas a datum kedy bola sprava dorucena, cas je v lokalnom time
        /// </summary>
        public DateTime DeliveryDateTime
        {
            get
            {
                // For received messages, offset 5 is the delivery time and offset 11 the sending
                // time; for other lists the roles swap. In that case the delivery time is reported
                // only once a status report has arrived, otherwise MinValue is returned.
                switch (list)
                {
                    case eMessageListType.RECEIVED_MESSAGES:
                        return CreateDateTime(5);
                   
                    default:
                        if (StatusReportReceived)
                        {
                            return CreateDateTime(11);
                        }
                        return DateTime.MinValue;
                }
            }
        }

        /// <summary>
        /// metoda vracia cas kedy bola sprava odoslana, cas je v lokalnom time
        /// </summary>
        public DateTime SendingDateTime
        {
            get
            {
                if (list == eMessageListType.RECEIVED_MESSAGES)
                    return CreateDateTime(11);

                return CreateDateTime(5);
            }
        }

        /// <summary>
        /// Handle of a sent SMS. Can be used as SMSId in +CMGD AT command to erase the message from the SIM/ME memory.
        /// </summary>
        public uint SMSId
        {
            get
            {
                if (Version > eVPDUVersion.VERSION_1)
                {
                    cEndianBitConverter conv = cEndianBitConverter.CreateForLittleEndian();
                    // The four bytes right after the version 1 header, offsets 17 to 20, are read
                    // little-endian, which is why only 21-byte headers carry an id.
                    return conv.ToUInt32(header, HEADER_LENGTH_VERSION1);
                }

                throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.OBEX_PARSER_ERROR, "cVPDU version 1 doesn't support SMSId");

            }
        }

        /// <summary>
        /// metoda vracia still encoded data
        /// </summary>
        public byte[] PDU
        {
            get
            {
                return pdu;
            }
        }

        /// <summary>
        /// vrati dlzku DPU v pamati
        /// </summary>
        /// <param name="_position"></param>
        /// <param name="_data"></param>
        /// <returns></returns>
        public static int GetLenght(int _position, byte[] _data)
        {
            // Reads a 16-bit little-endian length: bytes 0x2C 0x01 give 44 + 256 = 300. The caller
            // must make sure two bytes exist at _position.
            return (_data[_position]) + (_data[_position + 1] << 8);
        }

    }
}
