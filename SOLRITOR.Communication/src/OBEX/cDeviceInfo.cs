/*
 * Parses device info text into a table keyed by name, one "NAME;PARAMS:VALUE" line at a time, and
 * keeps the accepted lines verbatim for GetStreamLines. Each property getter looks up its own
 * fixed key in that table. The Exist* getters and ResetCounter test for the key first, while the
 * other getters assume it is present. FirmwareDate passes its text through ParseDateTime.
 */
using System;
using System.Collections;
using System.IO;

namespace SOLRITOR.Communication.OBEX
{
    public class cDeviceInfo
    {
        /// <summary>
        /// Keys match case-sensitively; a missing key yields null, so a getter without an Exist*
        /// check throws NullReferenceException for it.
        /// </summary>
        private Hashtable properties = new Hashtable();
        /// <summary>
        /// Holds each accepted line with a trailing \n, in input order; a line that throws is not
        /// appended.
        /// </summary>
        private string streamLines = "";

        public cDeviceInfo(StreamReader _reader)
        {
            string strLine;
            while ((strLine = _reader.ReadLine()) != null)
            {
                int nStartColon = strLine.IndexOf(":");
                // Any line without ':', including an empty line, stops parsing with an exception.
                if (nStartColon == -1)
                    throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.OBEX_PARSER_ERROR, "Device info parameter doesn't have value");
                int nStartSemicolon = strLine.IndexOf(";");
                // Without a ';' both indexes are equal, so the name ends at the colon and the
                // parameters are empty.
                if (nStartSemicolon == -1)
                    nStartSemicolon = nStartColon;
                // E.g. "SN;P:123" gives name "SN", parameters "P" and value "123"; in "A:B;C" the
                // ';' comes after the colon, so the name is "A", the value "B;C" and there are no
                // parameters.
                string strPropertyName = strLine.Substring(0, nStartColon > nStartSemicolon ? nStartSemicolon : nStartColon);
                string strValue = strLine.Substring(nStartColon + 1);
                cPropertyParameters param = new cPropertyParameters(nStartSemicolon >= nStartColon ? "" : strLine.Substring(nStartSemicolon + 1, nStartColon - (nStartSemicolon + 1)));

                // A repeated name makes Hashtable.Add throw ArgumentException.
                properties.Add(strPropertyName, new cInfoProperty(param, strValue));

                streamLines += strLine + "\n";
            }
        }

        public string Manufacture
        {
            get { return (properties["MANU"] as cInfoProperty).Value; }
        }
        public string DeviceModel
        {
            get { return (properties["MOD"] as cInfoProperty).Value; }
        }
        public string SerialNumber
        {
            get { return (properties["SN"] as cInfoProperty).Value; }
        }

        public string PhonebookTypeRX
        {
            get { return (properties["PB-TYPE-RX"] as cInfoProperty).Value; }
        }
        public string PhonebookTypeTX
        {
            get { return (properties["PB-TYPE-TX"] as cInfoProperty).Value; }
        }
        public string CalendarTypeTX
        {
            get { return (properties["CAL-TYPE-TX"] as cInfoProperty).Value; }
        }
        public string CalendarTypeRX
        {
            get { return (properties["CAL-TYPE-RX"] as cInfoProperty).Value; }
        }
        public string MessageTypeTX
        {
            get { return (properties["MSG-TYPE-TX"] as cInfoProperty).Value; }
        }
        public string MessageTypeRX
        {
            get { return (properties["MSG-TYPE-RX"] as cInfoProperty).Value; }
        }
        public string NoteTypeTX
        {
            get { return (properties["NOTE-TYPE-TX"] as cInfoProperty).Value; }
        }
        public string NoteTypeRX
        {
            get { return (properties["NOTE-TYPE-RX"] as cInfoProperty).Value; }
        }
        public string InboxCapability
        {
            get { return (properties["INBOX"] as cInfoProperty).Value; }
        }
        public string SentBoxCapability
        {
            get { return (properties["MSG-SENT-BOX"] as cInfoProperty).Value; }
        }
        public bool ExistSyviRexVersion
        {
            // Presence check only; SyviRexVersion reads the value itself.
            get { return (properties["X-JABLO-VERSION"] != null); }
        }
        public string SyviRexVersion
        {
            get { return (properties["X-JABLO-VERSION"] as cInfoProperty).Value; }
        }
        public int ResetCounter
        {
            get 
            {
                // -1 marks a missing counter; a non-numeric value throws from Convert.ToInt32.
                if (properties["X-RESET-COUNTER"] != null)
                    return Convert.ToInt32((properties["X-RESET-COUNTER"] as cInfoProperty).Value);
                else return -1;
            }
        }
        public bool ExistFirmwareVersion
        {
            get { return (properties["FW-VERSION"] != null); }
        }
        public string FirmwareVersion
        {
            get { return (properties["FW-VERSION"] as cInfoProperty).Value; }
        }
        public bool ExistHardwareVersion
        {
            get { return (properties["HW-VERSION"] != null); }
        }
        public string HardwareVersion
        {
            get { return (properties["HW-VERSION"] as cInfoProperty).Value; }
        }
        public int AuthorizationLevel
        {
            // Throws when X-AUTH-LEVEL is missing, so check ExistAuthorizationLevel first.
            get { return Convert.ToInt32((properties["X-AUTH-LEVEL"] as cInfoProperty).Value); }
        }
        public bool ExistAuthorizationLevel
        {
            get { return (properties["X-AUTH-LEVEL"] != null); }
        }
        public bool ExistFirmwareDate
        {
            get { return (properties["FW-DATE"] != null); }
        }
        public DateTime FirmwareDate
        {
            get 
            {
                string strProperty = (properties["FW-DATE"] as cInfoProperty).Value;
                return ParseDateTime(strProperty);
            }
        }

        private DateTime ParseDateTime(string value)
        {
            try {
                // Expects yyyyMMdd, then any single character, then HHmmss; e.g. "20070510T141500"
                // gives 10 May 2007 14:15:00.
                return new DateTime(Convert.ToInt32(value.Substring(0, 4)),
                                    Convert.ToInt32(value.Substring(4, 2)),
                                    Convert.ToInt32(value.Substring(6, 2)),
                                    Convert.ToInt32(value.Substring(9, 2)),
                                    Convert.ToInt32(value.Substring(11, 2)),
                                    Convert.ToInt32(value.Substring(13, 2)));
            } catch {
                // Any failure, such as a short string, non-digits or an invalid date, becomes a
                // FormatException.
                throw new FormatException("wrong date time format");
            }
        }

        public string GetStreamLines()
        {
            return streamLines;
        }
    }
}
