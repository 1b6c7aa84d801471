using System;
using System.Threading;
using SOLRITOR.IO;
using SOLRITOR.Communication;
using SOLRITOR.Communication.ATCOMMANDS;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Communication.OBEX;

namespace SOLRITOR.Devices.BTP06.ATCOMMANDS
{
    /// <summary>
    /// AT client of the BTP-06: dialling (on the default line or on a chosen one), hang-up, and the
    /// phone's state notice. A "^JSTATE" notice line (alone or as "^JSTATE:...") tells that the
    /// phone state (mute, ring, call end) changed and raises OnDeviceStateChanged.
    /// </summary>
    public class cATClient_BTP06 : cATClient
    {
        public dDeviceStateChanged OnDeviceStateChanged = null;

        public cATClient_BTP06(iCybeRaPortInterface _port, cSyviRexMonitor _log)
            : base(_port, _log)
        {
            base.OnResponseReceived += new dResponseReceivedEventHandler(onResponseReceived);
        }

        /// <summary>
        /// The handler runs on a pool thread: it may query the phone, which the reading thread that
        /// received the notice cannot do.
        /// </summary>
        private void onResponseReceived(object _sender, cResponseEventArgs _e)
        {
            if ((_e.Data == "^JSTATE" || _e.Data.StartsWith("^JSTATE:")) && OnDeviceStateChanged != null)
            {
                ThreadPool.QueueUserWorkItem(delegate { OnDeviceStateChanged(this, EventArgs.Empty); });
            }
        }

        public override bool HangUpCalls()
        {
            cATResponse response = SendATCommand("ATH", eATClientAccessLevel.FULL_CONTROL, eATResponse.OK | eATResponse.ERROR, AT_RESPONSE_SLOW_TIMEOUT, true);
            return response != null && response.Result == eATResponse.OK;
        }

        public override bool DialPhoneNumber(string _phoneNumber)
        {
            cATResponse response = SendATCommand("ATD" + _phoneNumber + ";", eATClientAccessLevel.FULL_CONTROL, eATResponse.OK | eATResponse.ERROR, AT_RESPONSE_SLOW_TIMEOUT, true);
            return response != null && response.Result == eATResponse.OK;
        }

        /// <summary>
        /// AT^JDIAL=line,"number" with the eCallLine number (GSM 1, fixed line 2, VoIP 3); the
        /// default or an undefined line dials as DialPhoneNumber(number) does.
        /// </summary>
        public override bool DialPhoneNumber(string _phoneNumber, eCallLine _line)
        {
            if (_line == eCallLine.DEFAULT || _line == eCallLine.UNDEFINED) return DialPhoneNumber(_phoneNumber);
            string command = string.Format("AT^JDIAL={0},\"{1}\"", (int)_line, _phoneNumber);
            cATResponse response = SendATCommand(command, eATClientAccessLevel.FULL_CONTROL, eATResponse.OK | eATResponse.ERROR, AT_RESPONSE_SLOW_TIMEOUT, true);
            return response != null && response.Result == eATResponse.OK;
        }
    }
}
