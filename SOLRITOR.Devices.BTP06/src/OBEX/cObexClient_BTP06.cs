using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using SOLRITOR.IO;
using SOLRITOR.Communication;
using SOLRITOR.Communication.OBEX;

namespace SOLRITOR.Devices.BTP06.OBEX
{
    /// <summary>
    /// OBEX client of the BTP-06. Besides the IrMC phone book, call lists and messages of cObexClient:
    /// sending a message by PUT of the PDU to "telecom/msg/send.pdu",
    /// deleting by PUT of the 4-byte id to "telecom/msg/delete.cmd"; active calls "telecom/ach.cal";
    /// clock "telecom/rtc.txt"; screen "telecom/display.bmp"; choice of display language (PUT of the
    /// 2-byte id to "settings/lang_select.cmd"); phone state
    /// "telecom/state.txt", battery "telecom/state_bat.txt", GSM "telecom/state_gsm.txt", lines
    /// "telecom/state_line.txt"; paired phones "telecom/paired.txt"; Bluetooth name
    /// "settings/devname.txt" (UTF-8).
    /// </summary>
    public class cObexClient_BTP06 : cObexClient
    {
        public cObexClient_BTP06(iCybeRaPortInterface _port)
            : base(_port)
        {
        }

        #region calls and messages

        public bool SendSMSMessage(byte[] _pduData)
        {
            putObexObject(2 * OBEX_PUT_TIMEOUT, "telecom/msg/send.pdu", _pduData);
            return true;
        }

        public bool DeleteSMSMessage(uint _smsId)
        {
            putObexObject(OBEX_PUT_TIMEOUT, "telecom/msg/delete.cmd", BitConverter.GetBytes(_smsId));
            return true;
        }

        public cCallList GetActiveCalls()
        {
            return new cCallList(new MemoryStream(getObexObject("telecom/ach.cal")));
        }

        public cVCallLineInfo GetCallLineInfo()
        {
            return new cVCallLineInfo(reader(getObexObject("telecom/state_line.txt")), false);
        }

        #endregion

        #region phone settings and state

        public DateTime GetRealTimeClock()
        {
            return cVDateTime.ParseDateTime(Encoding.ASCII.GetString(getObexObject("telecom/rtc.txt")));
        }

        public bool SetRealTimeClock(DateTime _dateTime)
        {
            putObexObject(OBEX_PUT_TIMEOUT, "telecom/rtc.txt", Encoding.ASCII.GetBytes(cVDateTime.CreateVDateTimeString(_dateTime)));
            return true;
        }


        public bool SelectLanguage(ushort _id)
        {
            putObexObject(OBEX_PUT_TIMEOUT, "settings/lang_select.cmd", BitConverter.GetBytes(_id));
            return true;
        }

        public string GetDeviceName()
        {
            return Encoding.UTF8.GetString(getObexObject("settings/devname.txt"));
        }

        public void SetDeviceName(string _name)
        {
            putObexObject(OBEX_PUT_TIMEOUT, "settings/devname.txt", Encoding.UTF8.GetBytes(_name));
        }

        /// <returns>the phone's screen as a bitmap file</returns>
        public byte[] GetDisplay()
        {
            return getObexObject("telecom/display.bmp");
        }

        public cVDeviceState GetDeviceState()
        {
            return new cVDeviceState(reader(getObexObject("telecom/state.txt")), false);
        }

        public cVBatery GetBatery()
        {
            return new cVBatery(reader(getObexObject("telecom/state_bat.txt")), false);
        }

        public cVGSMState GetGSMState()
        {
            return new cVGSMState(reader(getObexObject("telecom/state_gsm.txt")));
        }

        public cVPairedHFDeviceArray GetPairedDevices()
        {
            return new cVPairedHFDeviceArray(new MemoryStream(getObexObject("telecom/paired.txt")));
        }

        #endregion
    }
}
