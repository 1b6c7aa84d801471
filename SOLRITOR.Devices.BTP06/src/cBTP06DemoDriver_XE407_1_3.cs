using System;
using System.Collections;
using System.IO;
using System.Text;

using SOLRITOR.Communication;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Communication.OBEX;


namespace SOLRITOR.Devices.BTP06
{
    /// <summary>
    /// Demo counterpart of the XE407.1.3 driver: it never talks to a device. The phone book and the call lists
    /// are kept in the device's data store (Contacts.xml, Calls.xml); the SMS lists are empty and sending
    /// succeeds; a dialled call stays in the active-call list until it is hung up; the other call operations
    /// answer with fixed results.
    /// </summary>
    public class cBTP06DemoDriver_XE407_1_3 : cPhoneDemoDriverBase, iPhoneBookAdvanced, iCallStoreAdvanced, iSMSStore, iSMSManagement,
        iCallManagementAdvanced1
    {
        #region constructors

        public override cDeviceInfo GetDeviceInfo()
        {
            String STRING_TO_CONVERT = "MANU:SOLRITOR\r\nMOD:BTP-06\r\nFW-VERSION:XE601.1.2.3\r\nHW-VERSION:XE10104\r\nSN:BTP-06 DEMO\r\nPB-TYPE-TX:VCARD2.1\r\nPB-TYPE-RX:VCARD2.1\r\nCAL-TYPE-TX:NONE\r\nCAL-TYPE-RX:NONE\r\nMSG-TYPE-TX:NONE\r\nMSG-TYPE-RX:NONE\r\nNOTE-TYPE-TX:NONE\r\nNOTE-TYPE-RX:NONE\r\nINBOX:SINGLE\r\nMSG-SENT-BOX:NO\r\nX-JABLO-VERSION:DEMO_XE407.1.3";
            return new cDeviceInfo(new StreamReader(new MemoryStream(Encoding.ASCII.GetBytes(STRING_TO_CONVERT))));
        }

        public override bool IsDeviceSupported(string _devModel, string _devProtocol)
        {
            return ((_devModel.ToUpper() == "BTP-06") && (_devProtocol.ToUpper() == "DEMO_XE407.1.3"));
        }
        #endregion

        #region iCallManagementAdvanced1

        /// <summary>
        /// The calls dialled and not yet hung up, as the device's active-call list (VCALL objects) holds them.
        /// </summary>
        private readonly StringBuilder activeCalls = new StringBuilder();
        private int activeCallCount;

        /// <summary>
        /// Puts an outgoing call to the number on the line into the active-call list at once, as a device does
        /// when the other side answers; there is nothing to dial without a number.
        /// </summary>
        protected bool dial(string _phoneNumber, eCallLine _line)
        {
            if (_phoneNumber.Length == 0) return false;
            activeCalls.Append("BEGIN:VCALL\r\nID:" + (++activeCallCount) + "\r\nDIRECTION:" + (int)eCallDir.MOC + "\r\nSTATUS:" + (int)eCallState.Active +
                "\r\nMODE:" + (int)eCallMode.Voice + "\r\nCONFERENCE:" + (int)eCallMultiparty.Single +
                "\r\nFORMAT:" + (int)(_phoneNumber.StartsWith("+") ? eCallPhoneNumberType.International : eCallPhoneNumberType.Unknown) +
                "\r\nNAME:\r\nTEL:" + _phoneNumber + "\r\nLINE:" + (int)_line + "\r\nEND:VCALL\r\n");
            if (OnActiveCallListChanged != null) OnActiveCallListChanged(this, EventArgs.Empty);
            return true;
        }

        public bool DialPhoneNumber(string _phoneNumber) { return dial(_phoneNumber, eCallLine.GSM); }

        public bool HangUpCalls()
        {
            activeCalls.Length = 0;
            activeCallCount = 0;
            if (OnActiveCallListChanged != null) OnActiveCallListChanged(this, EventArgs.Empty);
            return true;
        }

        public cCallList GetActiveCalls() { return new cCallList(new MemoryStream(Encoding.ASCII.GetBytes(activeCalls.ToString()))); }

        public event dActiveCallListChanged OnActiveCallListChanged;

        public bool ShowCallManager { get { return true; } }

        public bool ChangeCall(eCallOperation _callOperation) { return true; }

        public bool ReleaseCall(byte _callId) { return true; }

        public bool PrivateCall(byte _callId) { return true; }

        public cVDeviceState GetDeviceState() { throw notSupported(); }

        public event dDeviceStateChanged OnDeviceStateChanged;
        #endregion
    }
}
