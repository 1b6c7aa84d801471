using System;
using System.Text.RegularExpressions;
using System.Threading;
using SOLRITOR.IO;
using SOLRITOR.Communication;
using SOLRITOR.Communication.ATCOMMANDS;
using SOLRITOR.Communication.Interfaces;

namespace SOLRITOR.Devices.GDP04.ATCOMMANDS
{
  /// <summary>
  /// AT client of the GDP-04 from protocol JM41807 on. The phone answers its own commands here
  /// (dialling, hang-up, SIM state, signal notices); commands for the GSM module go over OBEX
  /// (cObexClient_GDP04_NEW.SendATCommand2GSM). A "^JSTATE" notice line (alone or as "^JSTATE:...")
  /// tells that the phone state (mute, ring, call end) changed and raises OnDeviceStateChanged.
  /// </summary>
  public class cATClientSolriTor : cATClient
  {
    public dDeviceStateChanged OnDeviceStateChanged = null;

    /// <summary>
    /// "^SIM:" followed by the SIM state number.
    /// </summary>
    private Regex Regex_SIM = new Regex(@"\A\^SIM:\ *(\d{1,3})");

    public cATClientSolriTor(iCybeRaPortInterface _port, cSyviRexMonitor _log)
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

    /// <summary>
    /// AT^JSIM? answered with "^SIM: n"; anything else throws.
    /// </summary>
    public override eSIMState SIMState
    {
      get
      {
        cATResponse response = SendATCommandRepeated("AT^JSIM?", eATClientAccessLevel.FULL_CONTROL, eATResponse.OK, eATResponse.ERROR, AT_RESPONSE_FAST_TIMEOUT, true, 3);
        if (response != null && response.Result == eATResponse.OK && response.Data.Length > 0)
        {
          Match match = Regex_SIM.Match(response.Data[0]);
          if (match.Success) return (eSIMState)Convert.ToInt32(match.Groups[1].Value);
        }
        throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_ERROR, "AT^JSIM? failed, result: " + (response == null ? "null" : response.Result.ToString()));
      }
    }

    /// <summary>
    /// AT^JSIGNAL1 / AT^JSIGNAL0 switch the unsolicited notices on or off.
    /// </summary>
    public override bool SignalsSendingEnabled
    {
      set
      {
        string command = "AT^JSIGNAL" + (value ? "1" : "0");
        cATResponse response = SendATCommandRepeated(command, eATClientAccessLevel.FULL_CONTROL, eATResponse.OK | eATResponse.ERROR, eATResponse.ERROR, AT_RESPONSE_FAST_TIMEOUT, true, 3);
        if (response == null || response.Result != eATResponse.OK)
          throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_ERROR, command + " failed");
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
  }

  /// <summary>
  /// AT client of the GDP-04I. It speaks the same phone commands as the GDP-04 client; the GDP-04I
  /// drivers only differ in what they send to the GSM module.
  /// </summary>
  public class cATClientSolriTori : cATClientSolriTor
  {
    public cATClientSolriTori(iCybeRaPortInterface _port, cSyviRexMonitor _log)
      : base(_port, _log)
    {
    }
  }
}
