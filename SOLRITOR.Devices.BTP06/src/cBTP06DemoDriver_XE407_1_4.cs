using System;
using System.Text;

using SOLRITOR.Communication.ATCOMMANDS;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Communication.OBEX;


namespace SOLRITOR.Devices.BTP06
{
    /// <summary>
    /// Demo counterpart of the XE407.1.4 driver: it answers call-line queries and call operations
    /// with fixed results, dials on the line asked for and never talks to a device.
    /// </summary>
    public class cBTP06DemoDriver_XE407_1_4 : cBTP06DemoDriver_XE407_1_3, iCallManagementMultiLine
    {
        public const string DEVICE_TYPE_NAME = "BTP-06L";
        #region CallManagementMultiLine

        public cVCallLineInfo GetCallLineInfo()
        {
            // Both masks are MT1T2, so every line reports as available and in the same state no
            // matter what happens.
            cVCallLineInfo resp = new cVCallLineInfo(eCallLineMask.MT1T2, eCallLineMask.MT1T2);
            return resp;
        }

        public event EventHandler CallLineInfoChanged;
        /// <summary>
        /// The call goes into the active-call list on the line given.
        /// </summary>
        public bool DialPhoneNumber(string pn, eCallLine line)
        {
            return dial(pn, line);
        }


        #endregion
        #region constructors

        public override cDeviceInfo GetDeviceInfo()
        {
            // Built in the same key:value line format a real device reports, so cDeviceInfo parses
            // it the same way. Lines end in CRLF for the reader.
            String STRING_TO_CONVERT = "MANU:SOLRITOR\r\nMOD:BTP-06L\r\nFW-VERSION:XE601.1.2.3\r\nHW-VERSION:XE10104\r\nSN:BTP-06L DEMO\r\nPB-TYPE-TX:VCARD2.1\r\nPB-TYPE-RX:VCARD2.1\r\nCAL-TYPE-TX:NONE\r\nCAL-TYPE-RX:NONE\r\nMSG-TYPE-TX:NONE\r\nMSG-TYPE-RX:NONE\r\nNOTE-TYPE-TX:NONE\r\nNOTE-TYPE-RX:NONE\r\nINBOX:SINGLE\r\nMSG-SENT-BOX:NO\r\nX-JABLO-VERSION:DEMO_XE407.1.4";
            var ascii = new ASCIIEncoding();
            using (var stream = new System.IO.MemoryStream(ascii.GetBytes(STRING_TO_CONVERT)))
            {
                System.IO.StreamReader reader = new System.IO.StreamReader(stream);
                return new cDeviceInfo(reader);
            }
        }
        /// <summary>
        /// Matching ignores case on both sides, but it needs the demo protocol string, so a real
        /// XE407.1.4 device never selects this driver.
        /// </summary>
        public override bool IsDeviceSupported(string _devModel, string _devProtocol)
        {
            return ((_devModel.ToUpper() == DEVICE_TYPE_NAME) && (_devProtocol.ToUpper() == "DEMO_XE407.1.4"));
        }
        #endregion
        #region ChangeCall
        /// <summary>
        /// Always succeeds; no call state changes.
        /// </summary>
        public bool ChangeCall(eCallOperation _callOperation, byte _callId)
        {
            return true;
        }
        #endregion
    }
}
