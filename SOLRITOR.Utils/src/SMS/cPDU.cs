using System;
using System.Collections.Generic;
using System.Text;

namespace SOLRITOR.Utils.SMS
{
    /// <summary>
    /// SMS PDU codec (3GPP TS 23.040 / 23.038): builds SMS-SUBMIT PDUs (7-bit, 8-bit and UCS2,
    /// concatenated with a 16-bit reference), decodes SMS-DELIVER and SMS-SUBMIT PDUs, converts
    /// text to and from the GSM 7-bit default alphabet and splits long texts into parts.
    /// </summary>
    public class cPDU
    {
        private const int MAX_7BIT_SINGLE = 160;
        private const int MAX_7BIT_PART = 152;
        private const int MAX_UCS2_SINGLE = 70;
        private const int MAX_UCS2_PART = 66;
        private const byte ESCAPE = 0x1B;

        /// <summary>
        /// GSM 7-bit default alphabet; the index is the septet value (0x1B is the escape).
        /// </summary>
        private const string GSM_ALPHABET =
            "@\u00A3$\u00A5\u00E8\u00E9\u00F9\u00EC\u00F2\u00C7\n\u00D8\u00F8\r\u00C5\u00E5" +
            "\u0394_\u03A6\u0393\u039B\u03A9\u03A0\u03A8\u03A3\u0398\u039E\u001B\u00C6\u00E6\u00DF\u00C9" +
            " !\"#\u00A4%&'()*+,-./0123456789:;<=>?" +
            "\u00A1ABCDEFGHIJKLMNOPQRSTUVWXYZ\u00C4\u00D6\u00D1\u00DC\u00A7" +
            "\u00BFabcdefghijklmnopqrstuvwxyz\u00E4\u00F6\u00F1\u00FC\u00E0";

        /// <summary>
        /// Extension table: characters sent as escape + code.
        /// </summary>
        private const string GSM_EXTENSION_CHARS = "\f^{}\\[~]|\u20AC";
        private static readonly byte[] GSM_EXTENSION_CODES = { 0x0A, 0x14, 0x28, 0x29, 0x2F, 0x3C, 0x3D, 0x3E, 0x40, 0x65 };

        private byte[] pduData;
        private string serviceCenter = "";
        private string phoneNumber = "";
        private string message = "";
        private eSMSFormat format = eSMSFormat.TEXT7;
        private DateTime timeStamp = DateTime.MinValue;
        private bool inParts;
        private int inPartsID = -1;
        private int part = 1;
        private int totalParts = 1;

        private cPDU() { }

        /// <summary>
        /// The PDU as sent to the modem, starting with the service centre address.
        /// </summary>
        public byte[] PDUData { get { return pduData; } }
        /// <summary>
        /// Service centre number; empty when the PDU names none.
        /// </summary>
        public string ServiceCenter { get { return serviceCenter; } }
        /// <summary>
        /// Sender (SMS-DELIVER) or recipient (SMS-SUBMIT) number.
        /// </summary>
        public string PhoneNumber { get { return phoneNumber; } }
        public string Message { get { return message; } }
        public eSMSFormat Format { get { return format; } }
        /// <summary>
        /// Service centre time stamp of an SMS-DELIVER, in the sender's local time.
        /// </summary>
        public DateTime TimeStamp { get { return timeStamp; } }
        /// <summary>
        /// True for a part of a concatenated message; then InPartsID, Part and TotalParts are set.
        /// </summary>
        public bool InParts { get { return inParts; } }
        public int InPartsID { get { return inPartsID; } }
        public int Part { get { return part; } }
        public int TotalParts { get { return totalParts; } }

        #region Alphabet

        /// <summary>
        /// True when every character of _text is in the GSM 7-bit default alphabet or its extension.
        /// </summary>
        public static bool IsText7BitCompatible(string _text)
        {
            foreach (char c in _text)
            {
                if (c == (char)ESCAPE || (GSM_ALPHABET.IndexOf(c) < 0 && GSM_EXTENSION_CHARS.IndexOf(c) < 0))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// _text in the GSM 7-bit default alphabet, one septet per byte (extension characters as
        /// escape + code). Characters outside the alphabet become '?'.
        /// </summary>
        public static byte[] ConvertUCS2GSM(string _text)
        {
            List<byte> result = new List<byte>(_text.Length);
            foreach (char c in _text)
            {
                int index = c == (char)ESCAPE ? -1 : GSM_ALPHABET.IndexOf(c);
                if (index >= 0)
                {
                    result.Add((byte)index);
                    continue;
                }
                int ext = GSM_EXTENSION_CHARS.IndexOf(c);
                if (ext >= 0)
                {
                    result.Add(ESCAPE);
                    result.Add(GSM_EXTENSION_CODES[ext]);
                }
                else
                    result.Add((byte)'?');
            }
            return result.ToArray();
        }

        /// <summary>
        /// Text of GSM 7-bit default alphabet data, one septet per byte.
        /// </summary>
        public static string ConvertGSM2UCS(byte[] _gsmData)
        {
            StringBuilder sb = new StringBuilder(_gsmData.Length);
            for (int i = 0; i < _gsmData.Length; i++)
            {
                int b = _gsmData[i] & 0x7F;
                if (b == ESCAPE && i + 1 < _gsmData.Length)
                {
                    int ext = Array.IndexOf(GSM_EXTENSION_CODES, (byte)(_gsmData[++i] & 0x7F));
                    // An unknown extension code is shown as a space, as 23.038 asks.
                    sb.Append(ext >= 0 ? GSM_EXTENSION_CHARS[ext] : ' ');
                }
                else if (b != ESCAPE)
                    sb.Append(GSM_ALPHABET[b]);
            }
            return sb.ToString();
        }

        #endregion

        #region Message length and parts

        /// <summary>
        /// Length of _text in the message: septets for 7-bit text, octets (two per character)
        /// otherwise.
        /// </summary>
        public static int messageLength(string _text, bool _text7Bit)
        {
            return _text7Bit ? ConvertUCS2GSM(_text).Length : _text.Length * 2;
        }

        /// <summary>
        /// Number of messages needed to send _text: 160 septets (70 UCS2 characters) fit in one,
        /// each part of a concatenated message holds 152 septets (66 characters).
        /// </summary>
        public static byte MessageCount(string _text)
        {
            bool text7Bit = IsText7BitCompatible(_text);
            int single = text7Bit ? MAX_7BIT_SINGLE : MAX_UCS2_SINGLE * 2;
            if (messageLength(_text, text7Bit) <= single)
                return 1;
            int count = 0;
            while (_text.Length > 0)
            {
                _text = _text.Substring(partLength(_text, text7Bit));
                count++;
            }
            return (byte)count;
        }

        /// <summary>
        /// The leading part of _text that the next message of _messageCount carries; the whole
        /// text when it goes in one message.
        /// </summary>
        public static string GetNextMessagePart(string _text, bool _text7Bit, ushort _messageCount)
        {
            if (_messageCount <= 1)
                return _text;
            return _text.Substring(0, partLength(_text, _text7Bit));
        }

        /// <summary>
        /// Characters of _text that fit in one part; an extension character (two septets) is
        /// never split.
        /// </summary>
        private static int partLength(string _text, bool _text7Bit)
        {
            if (!_text7Bit)
                return Math.Min(_text.Length, MAX_UCS2_PART);
            int septets = 0;
            int chars = 0;
            while (chars < _text.Length)
            {
                int size = GSM_EXTENSION_CHARS.IndexOf(_text[chars]) >= 0 ? 2 : 1;
                if (septets + size > MAX_7BIT_PART)
                    break;
                septets += size;
                chars++;
            }
            return chars;
        }

        #endregion

        #region Phone numbers and texts

        /// <summary>
        /// A number may start with '+' and holds 1 to 20 digits, '*' or '#'.
        /// </summary>
        public static bool CheckPhoneNumberFormat(string _phoneNumber)
        {
            if (_phoneNumber == null)
                return false;
            string digits = _phoneNumber.StartsWith("+") ? _phoneNumber.Substring(1) : _phoneNumber;
            if (digits.Length == 0 || digits.Length > 20)
                return false;
            foreach (char c in digits)
                if (!char.IsDigit(c) && c != '*' && c != '#')
                    return false;
            return true;
        }

        /// <summary>
        /// Makes a stored message text displayable: the place holders of parts 1 to _totalParts
        /// not received yet ("\x1" part "\x1") become "...", other control characters become spaces.
        /// </summary>
        public static string ReplaceBadCharacters(string _text, int _totalParts)
        {
            if (_text == null)
                return null;
            for (int i = 1; i <= _totalParts; i++)
                _text = _text.Replace("\x1" + (char)i + "\x1", "...");
            StringBuilder sb = new StringBuilder(_text);
            for (int i = 0; i < sb.Length; i++)
                if (char.IsControl(sb[i]) && sb[i] != '\r' && sb[i] != '\n' && sb[i] != '\t')
                    sb[i] = ' ';
            return sb.ToString();
        }

        #endregion

        #region Encoding

        /// <summary>
        /// Builds the SMS-SUBMIT PDU of part _part of _totalParts of a message to _phoneNumber.
        /// The service centre is left to the modem's default; a part of a concatenated message
        /// carries _referenceId, _part and _totalParts in its user data header.
        /// </summary>
        public static cPDU MakePDU(string _text, eSMSFormat _format, string _phoneNumber, byte _part, byte _totalParts, ushort _referenceId)
        {
            List<byte> pdu = new List<byte>();
            bool concatenated = _totalParts > 1;
            pdu.Add(0x00);                              // service centre: modem default
            pdu.Add((byte)(concatenated ? 0x41 : 0x01)); // SMS-SUBMIT, UDHI when concatenated
            pdu.Add(0x00);                              // message reference: set by the modem
            pdu.AddRange(encodeAddress(_phoneNumber));
            pdu.Add(0x00);                              // protocol identifier
            pdu.Add(_format == eSMSFormat.UCS2 ? (byte)0x08 : _format == eSMSFormat.DATA8 ? (byte)0x04 : (byte)0x00);

            byte[] udh = concatenated
                ? new byte[] { 0x06, 0x08, 0x04, (byte)(_referenceId >> 8), (byte)_referenceId, _totalParts, _part }
                : new byte[0];
            if (_format == eSMSFormat.UCS2 || _format == eSMSFormat.DATA8)
            {
                byte[] data = _format == eSMSFormat.UCS2 ? Encoding.BigEndianUnicode.GetBytes(_text) : latin1Bytes(_text);
                pdu.Add((byte)(udh.Length + data.Length));
                pdu.AddRange(udh);
                pdu.AddRange(data);
            }
            else
            {
                byte[] septets = ConvertUCS2GSM(_text);
                int fillBits = udh.Length == 0 ? 0 : (7 - (udh.Length * 8) % 7) % 7;
                pdu.Add((byte)((udh.Length * 8 + fillBits) / 7 + septets.Length));
                pdu.AddRange(udh);
                pdu.AddRange(pack7(septets, fillBits));
            }

            cPDU result = new cPDU();
            result.pduData = pdu.ToArray();
            result.phoneNumber = _phoneNumber;
            result.message = _text;
            result.format = _format;
            result.inParts = concatenated;
            result.inPartsID = concatenated ? _referenceId : -1;
            result.part = _part;
            result.totalParts = _totalParts;
            return result;
        }

        private static byte[] latin1Bytes(string _text)
        {
            byte[] data = new byte[_text.Length];
            for (int i = 0; i < _text.Length; i++)
                data[i] = _text[i] <= 0xFF ? (byte)_text[i] : (byte)'?';
            return data;
        }

        /// <summary>
        /// Destination address: digit count, type (0x91 international, 0x81 unknown), BCD digits.
        /// </summary>
        private static byte[] encodeAddress(string _number)
        {
            bool international = _number.StartsWith("+");
            string digits = international ? _number.Substring(1) : _number;
            List<byte> result = new List<byte>();
            result.Add((byte)digits.Length);
            result.Add(international ? (byte)0x91 : (byte)0x81);
            result.AddRange(encodeSemiOctets(digits));
            return result.ToArray();
        }

        private static byte[] encodeSemiOctets(string _digits)
        {
            byte[] result = new byte[(_digits.Length + 1) / 2];
            for (int i = 0; i < _digits.Length; i++)
            {
                int nibble = _digits[i] == '*' ? 0xA : _digits[i] == '#' ? 0xB : _digits[i] - '0';
                result[i / 2] |= (byte)(i % 2 == 0 ? nibble : nibble << 4);
            }
            if (_digits.Length % 2 == 1)
                result[result.Length - 1] |= 0xF0;
            return result;
        }

        /// <summary>
        /// Packs septets into octets, low bits first, after _fillBits zero bits.
        /// </summary>
        private static byte[] pack7(byte[] _septets, int _fillBits)
        {
            byte[] result = new byte[(_fillBits + _septets.Length * 7 + 7) / 8];
            int bit = _fillBits;
            foreach (byte s in _septets)
                for (int j = 0; j < 7; j++, bit++)
                    if ((s & (1 << j)) != 0)
                        result[bit / 8] |= (byte)(1 << (bit % 8));
            return result;
        }

        private static byte[] unpack7(byte[] _data, int _offset, int _fillBits, int _count)
        {
            byte[] result = new byte[_count];
            int bit = _offset * 8 + _fillBits;
            for (int i = 0; i < _count; i++)
                for (int j = 0; j < 7; j++, bit++)
                    if ((_data[bit / 8] & (1 << (bit % 8))) != 0)
                        result[i] |= (byte)(1 << j);
            return result;
        }

        #endregion

        #region Decoding

        /// <summary>
        /// Decodes an SMS-DELIVER or SMS-SUBMIT PDU given as hex text that starts with the service
        /// centre address.
        /// </summary>
        /// <exception cref="FormatException">The PDU is not such a PDU or is cut short.</exception>
        public static cPDU Decode(string _pdu)
        {
            byte[] d = cConversion.ConvertString2ByteArray(_pdu);
            cPDU result = new cPDU();
            result.pduData = d;
            try
            {
                int pos = 0;
                int scaLength = d[pos++];
                if (scaLength > 0)
                    result.serviceCenter = decodeAddress(d, pos, d[pos], (scaLength - 1) * 2);
                pos += scaLength;

                byte first = d[pos++];
                int mti = first & 0x03;
                if (mti == 1)
                    pos++; // message reference
                else if (mti != 0)
                    throw new FormatException("Not an SMS-DELIVER or SMS-SUBMIT PDU.");

                int addressDigits = d[pos++];
                result.phoneNumber = decodeAddress(d, pos, d[pos], addressDigits);
                pos += 1 + (addressDigits + 1) / 2;
                pos++; // protocol identifier
                result.format = alphabet(d[pos++]);
                if (mti == 0)
                {
                    result.timeStamp = decodeTimeStamp(d, pos);
                    pos += 7;
                }
                else
                {
                    int vpf = first & 0x18;
                    pos += vpf == 0x10 ? 1 : vpf == 0 ? 0 : 7;
                }

                int udl = d[pos++];
                int udhLength = 0;
                if ((first & 0x40) != 0)
                {
                    udhLength = d[pos] + 1;
                    result.readHeader(d, pos + 1, pos + udhLength);
                }

                if (result.format == eSMSFormat.TEXT7)
                {
                    int fillBits = udhLength == 0 ? 0 : (7 - (udhLength * 8) % 7) % 7;
                    int headerSeptets = (udhLength * 8 + fillBits) / 7;
                    result.message = ConvertGSM2UCS(unpack7(d, pos + udhLength, fillBits, udl - headerSeptets));
                }
                else
                {
                    int count = udl - udhLength;
                    if (pos + udhLength + count > d.Length)
                        throw new FormatException("The PDU is cut short.");
                    if (result.format == eSMSFormat.UCS2)
                        result.message = Encoding.BigEndianUnicode.GetString(d, pos + udhLength, count);
                    else
                    {
                        StringBuilder sb = new StringBuilder(count);
                        for (int i = 0; i < count; i++)
                            sb.Append((char)d[pos + udhLength + i]);
                        result.message = sb.ToString();
                    }
                }
            }
            catch (IndexOutOfRangeException)
            {
                throw new FormatException("The PDU is cut short.");
            }
            return result;
        }

        /// <summary>
        /// Reads the concatenation element (8- or 16-bit reference) of a user data header.
        /// </summary>
        private void readHeader(byte[] _d, int _pos, int _end)
        {
            while (_pos + 1 < _end)
            {
                int iei = _d[_pos];
                int length = _d[_pos + 1];
                if (iei == 0x00 && length == 3)
                {
                    inParts = true;
                    inPartsID = _d[_pos + 2];
                    totalParts = _d[_pos + 3];
                    part = _d[_pos + 4];
                }
                else if (iei == 0x08 && length == 4)
                {
                    inParts = true;
                    inPartsID = (_d[_pos + 2] << 8) | _d[_pos + 3];
                    totalParts = _d[_pos + 4];
                    part = _d[_pos + 5];
                }
                _pos += 2 + length;
            }
        }

        private static eSMSFormat alphabet(byte _dcs)
        {
            int group = _dcs & 0xF0;
            if ((_dcs & 0xC0) == 0)
                return (eSMSFormat)((_dcs >> 2) & 0x03);
            if (group == 0xF0)
                return (_dcs & 0x04) != 0 ? eSMSFormat.DATA8 : eSMSFormat.TEXT7;
            if (group == 0xE0)
                return eSMSFormat.UCS2;
            if (group == 0xC0 || group == 0xD0)
                return eSMSFormat.TEXT7;
            return eSMSFormat.UNKNOWN;
        }

        /// <summary>
        /// An address of _length semi-octets (digits) at _pos, after its type octet _type.
        /// </summary>
        private static string decodeAddress(byte[] _d, int _pos, byte _type, int _length)
        {
            if ((_type & 0x70) == 0x50)
                return ConvertGSM2UCS(unpack7(_d, _pos + 1, 0, _length * 4 / 7));
            StringBuilder sb = new StringBuilder(_length + 1);
            if ((_type & 0x70) == 0x10)
                sb.Append('+');
            for (int i = 0; i < _length; i++)
            {
                int nibble = i % 2 == 0 ? _d[_pos + 1 + i / 2] & 0x0F : _d[_pos + 1 + i / 2] >> 4;
                if (nibble == 0x0F)
                    break;
                sb.Append(nibble < 10 ? (char)('0' + nibble) : nibble == 0xA ? '*' : nibble == 0xB ? '#' : (char)('a' + nibble - 0xC));
            }
            return sb.ToString();
        }

        private static int swappedBcd(byte _b)
        {
            return (_b & 0x0F) * 10 + (_b >> 4);
        }

        /// <summary>
        /// Service centre time stamp: year, month, day, hour, minute, second in swapped BCD, then
        /// the time zone (ignored; the time is the sender's local time).
        /// </summary>
        private static DateTime decodeTimeStamp(byte[] _d, int _pos)
        {
            return new DateTime(2000 + swappedBcd(_d[_pos]), swappedBcd(_d[_pos + 1]), swappedBcd(_d[_pos + 2]),
                swappedBcd(_d[_pos + 3]), swappedBcd(_d[_pos + 4]), swappedBcd(_d[_pos + 5]));
        }

        #endregion
    }
}
