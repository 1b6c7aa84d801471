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
    /// OBEX client of the BTP-06. Objects, IrMC style:
    /// phone book "telecom/pb.vcf" (GET, application parameter 1 = changed contacts only; PUT with no
    /// body clears it), "telecom/pb/info.log", one contact "telecom/pb/luid/LUID.vcf" (PUT with body
    /// writes it, PUT without body deletes it, PUT to "telecom/pb/luid/.vcf" adds one and the answer
    /// carries the new LUID as application parameter), deleted contacts "telecom/pb/luid/del.log"
    /// (one LUID a line; PUT without body clears it); call lists "telecom/ich.vcf", "och.vcf",
    /// "mch.vcf"; messages "telecom/msg/in.pdu", "telecom/msg/out.pdu" (application parameter as for
    /// the phone book), "telecom/msg/info.log", sending by PUT of the PDU to "telecom/msg/send.pdu",
    /// deleting by PUT of the 4-byte id to "telecom/msg/delete.cmd"; active calls "telecom/ach.cal";
    /// clock "telecom/rtc.txt"; screen "telecom/display.bmp"; choice of display language (PUT of the
    /// 2-byte id to "settings/lang_select.cmd"); phone state
    /// "telecom/state.txt", battery "telecom/state_bat.txt", GSM "telecom/state_gsm.txt", lines
    /// "telecom/state_line.txt"; paired phones "telecom/paired.txt"; Bluetooth name
    /// "settings/devname.txt" (UTF-8).
    /// </summary>
    public class cObexClient_BTP06 : cObexClient
    {
        private const int OBEX_PUT_TIMEOUT = 10000;

        public cObexClient_BTP06(iCybeRaPortInterface _port)
            : base(_port)
        {
        }

        private static StreamReader reader(byte[] _data)
        {
            return new StreamReader(new MemoryStream(_data));
        }

        #region phone book

        public cVCardArray GetPhoneBook(bool _changedOnly, eFormatedNameOrder _formatedNameOrder)
        {
            byte[] response = getObexObject("telecom/pb.vcf", new byte[] { (byte)(_changedOnly ? 1 : 0) });
            return new cVCardArray(new MemoryStream(response), _formatedNameOrder);
        }

        public cPhoneBookInfo GetPhoneBookInfo()
        {
            return new cPhoneBookInfo(reader(getObexObject("telecom/pb/info.log")));
        }

        public bool DeletePhoneBookItem(string _luid)
        {
            putObexObject(OBEX_PUT_TIMEOUT, "telecom/pb/luid/" + _luid + ".vcf");
            return true;
        }

        public bool ChangePhoneBookItem(cVCard _item)
        {
            putObexObject(OBEX_PUT_TIMEOUT, "telecom/pb/luid/" + _item.LUID + ".vcf", Encoding.UTF8.GetBytes(_item.ToString_FirstName_LastName()));
            return true;
        }

        /// <summary>
        /// The new LUID comes back as application parameter: tag, length, then the LUID in ASCII.
        /// Without it the contact counts as not added.
        /// </summary>
        public bool AddPhoneBookItem(cVCard _item, out string _luid)
        {
            _luid = null;
            cObexServerPacket response = putObexObject(OBEX_PUT_TIMEOUT, "telecom/pb/luid/.vcf", Encoding.UTF8.GetBytes(_item.ToString_FirstName_LastName()));
            if (response == null || response[eHeaderCode.AppParameters] == null) return false;
            byte[] parameter = (byte[])response[eHeaderCode.AppParameters].HeaderValue;
            _luid = Encoding.ASCII.GetString(parameter, 2, parameter[1]);
            return true;
        }

        public bool DeleteWholePhoneBook()
        {
            putObexObject(OBEX_PUT_TIMEOUT, "telecom/pb.vcf");
            return true;
        }

        /// <summary>
        /// A contact without LUID is added (and gets its new LUID), the others are changed.
        /// </summary>
        /// <returns>the number of contacts that failed</returns>
        public int ChangeOrAddPhoneBookItems(cVCardArray _items)
        {
            int failed = 0;
            foreach (cVCard item in _items)
            {
                bool done;
                try
                {
                    if (string.IsNullOrEmpty(item.LUID))
                    {
                        string luid;
                        done = AddPhoneBookItem(item, out luid);
                        if (done) item.LUID = luid;
                    }
                    else done = ChangePhoneBookItem(item);
                }
                catch (ComLibraryException) { done = false; }
                if (!done) failed++;
            }
            return failed;
        }

        /// <returns>LUIDs (strings) of the contacts deleted on the phone since the log was cleared</returns>
        public ArrayList GetPhoneBookDeleteLog()
        {
            ArrayList luids = new ArrayList();
            foreach (string line in Regex.Split(Encoding.ASCII.GetString(getObexObject("telecom/pb/luid/del.log")), "\r?\n"))
                if (line.Length > 0) luids.Add(line);
            return luids;
        }

        public bool ClearPhoneBookDeleteLog()
        {
            putObexObject(OBEX_PUT_TIMEOUT, "telecom/pb/luid/del.log");
            return true;
        }

        #endregion

        #region calls and messages

        public cVCardArray GetCallList(eCallListType _type)
        {
            string name = _type == eCallListType.IN ? "ich" : (_type == eCallListType.OUT ? "och" : "mch");
            return new cVCardArray(new MemoryStream(getObexObject("telecom/" + name + ".vcf")));
        }

        public cVPDUArray GetSMS(eMessageListType _list, bool _changedOnly)
        {
            string name = _list == eMessageListType.IN ? "telecom/msg/in.pdu" : "telecom/msg/out.pdu";
            return new cVPDUArray(getObexObject(name, new byte[] { (byte)(_changedOnly ? 1 : 0) }), _list);
        }

        public cSMSInfo GetSMSInfo()
        {
            return new cSMSInfo(reader(getObexObject("telecom/msg/info.log")));
        }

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
