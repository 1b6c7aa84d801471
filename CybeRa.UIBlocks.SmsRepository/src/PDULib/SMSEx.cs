using SOLRITOR.Utils.SMS;

namespace CybeRa.UIBlocks.SmsRepository.PDULib
{
    /// <summary>
    /// One SMS-DELIVER or SMS-SUBMIT taken from the front of a PDU hex string (service centre
    /// address first), decoded by cPDU.Decode.
    /// </summary>
    public class SMSEx
    {
        private string phoneNumber;
        private string message;
        private bool inParts;
        private int inPartsID = -1;
        private int part = 1;
        private int totalParts = 1;
        private int tpduIndex;

        public string PhoneNumber { get { return phoneNumber; } }
        public string Message { get { return message; } }
        public bool InParts { get { return inParts; } }
        public int InPartsID { get { return inPartsID; } }
        public int Part { get { return part; } }
        public int TotalParts { get { return totalParts; } }
        /// <summary>
        /// Hex characters of the string that the decoded PDU took.
        /// </summary>
        public int TpduIndex { get { return tpduIndex; } }

        /// <summary>
        /// Decodes the first PDU of pdu into sms and removes it from pdu.
        /// </summary>
        public static void Fetch(SMSEx sms, ref string pdu)
        {
            cPDU decoded = cPDU.Decode(pdu);
            sms.phoneNumber = decoded.PhoneNumber;
            sms.message = decoded.Message;
            sms.inParts = decoded.InParts;
            sms.inPartsID = decoded.InPartsID;
            sms.part = decoded.Part;
            sms.totalParts = decoded.TotalParts;
            sms.tpduIndex = System.Math.Min(2 * length(decoded), pdu.Length);
            pdu = pdu.Substring(sms.tpduIndex);
        }

        /// <summary>
        /// Octets of the PDU up to the end of its user data.
        /// </summary>
        private static int length(cPDU decoded)
        {
            byte[] d = decoded.PDUData;
            int pos = d[0] + 1;                     // service centre address
            byte first = d[pos++];
            bool deliver = (first & 0x03) == 0;
            if (!deliver)
                pos++;                              // message reference
            pos += 2 + (d[pos] + 1) / 2;            // address: digit count, type, digits
            pos += 2;                               // protocol identifier, coding scheme
            if (deliver)
                pos += 7;                           // service centre time stamp
            else
                pos += (first & 0x18) == 0x10 ? 1 : (first & 0x18) == 0 ? 0 : 7;
            int udl = d[pos++];
            return pos + (decoded.Format == eSMSFormat.TEXT7 ? (udl * 7 + 7) / 8 : udl);
        }
    }
}
