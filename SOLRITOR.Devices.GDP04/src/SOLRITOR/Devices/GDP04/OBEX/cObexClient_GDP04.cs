using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using SOLRITOR.IO;
using SOLRITOR.Communication.ATCOMMANDS;
using SOLRITOR.Communication.OBEX;

namespace SOLRITOR.Devices.GDP04.OBEX
{
  /// <summary>
  /// OBEX client of the GDP-04 (protocols JM41803 to JM41806). Besides the IrMC phone book, call
  /// lists and messages of cObexClient: active calls "telecom/ach.cal"; clock
  /// "telecom/rtc.txt"; screen "telecom/display.bmp".
  /// </summary>
  public class cObexClient_GDP04 : cObexClient
  {
    public cObexClient_GDP04(iCybeRaPortInterface _port)
      : base(_port)
    {
    }

    #region calls and messages

    public cCallList GetActiveCalls()
    {
      return new cCallList(new MemoryStream(getObexObject("telecom/ach.cal")));
    }

    #endregion

    public DateTime GetRealTimeClock()
    {
      return cVDateTime.ParseDateTime(Encoding.ASCII.GetString(getObexObject("telecom/rtc.txt")));
    }

    public bool SetRealTimeClock(DateTime _dateTime)
    {
      putObexObject(OBEX_PUT_TIMEOUT, "telecom/rtc.txt", Encoding.ASCII.GetBytes(cVDateTime.CreateVDateTimeString(_dateTime)));
      return true;
    }

    /// <returns>the phone's screen as a bitmap file</returns>
    public byte[] GetDisplay()
    {
      return getObexObject("telecom/display.bmp");
    }
  }

  /// <summary>
  /// OBEX client of the GDP-04 from protocol JM41807 on. It adds: sending a message (PUT of the
  /// PDU to "telecom/msg/send.pdu"), deleting a message or a call-list entry (PUT of the 4-byte id
  /// to "telecom/msg/delete.cmd" / "telecom/callhist/delete.cmd"), the display languages
  /// ("settings/lang.lng", choice by PUT of the 2-byte id to "settings/lang_select.cmd"), the phone
  /// state "telecom/state.txt", battery "telecom/state_bat.txt", GSM module "telecom/state_gsm.txt",
  /// and AT commands for the GSM module (PUT to "telecom/atcmdsend.dat", the answer lines back).
  /// </summary>
  public class cObexClient_GDP04_NEW : cObexClient_GDP04
  {
    private static readonly Regex Regex_CME_ERROR = new Regex(@"\A\+CME\ ERROR:\ *(\d{1,3})");
    private static readonly Regex Regex_CMS_ERROR = new Regex(@"\A\+CMS\ ERROR:\ *(\d{1,3})");

    public cObexClient_GDP04_NEW(iCybeRaPortInterface _port)
      : base(_port)
    {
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

    public bool DeleteCall(uint _callId)
    {
      putObexObject(OBEX_PUT_TIMEOUT, "telecom/callhist/delete.cmd", BitConverter.GetBytes(_callId));
      return true;
    }


    public bool SelectLanguage(ushort _id)
    {
      putObexObject(OBEX_PUT_TIMEOUT, "settings/lang_select.cmd", BitConverter.GetBytes(_id));
      return true;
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

    /// <summary>
    /// Sends an AT command to the GSM module and returns its answer: OK, ERROR, +CME ERROR and
    /// +CMS ERROR lines set the result, the other non-empty lines are the data. An empty answer is
    /// sent again, up to _repeateCount more times; then it throws.
    /// </summary>
    public cATResponse SendATCommand2GSM(string _atCommand, int _commandTimeOut, int _repeateCount)
    {
      byte[] answer = null;
      for (int attempt = 0; answer == null || answer.Length == 0; attempt++)
      {
        if (attempt > _repeateCount)
          throw new SOLRITOR.Communication.ComLibraryException(SOLRITOR.Communication.ComLibraryException.eComLibraryErrorCode.AT_CLIENT_ERROR, "no answer to " + _atCommand);
        eResponseCode responseCode;
        answer = putObexObject(_commandTimeOut, "telecom/atcmdsend.dat", _atCommand + "\r", out responseCode);
      }

      eATResponse result = 0;
      eCMEErrorCode cmeError = 0;
      eCMSErrorCode cmsError = 0;
      ArrayList data = new ArrayList();
      foreach (string line in Encoding.ASCII.GetString(answer).Replace("\n", "").Split('\r'))
      {
        Match cme = Regex_CME_ERROR.Match(line), cms = Regex_CMS_ERROR.Match(line);
        if (line == "OK") result |= eATResponse.OK;
        else if (line == "ERROR") result |= eATResponse.ERROR;
        else if (cme.Success) { result |= eATResponse.CMEERROR; cmeError = (eCMEErrorCode)Convert.ToInt32(cme.Groups[1].Value); }
        else if (cms.Success) { result |= eATResponse.CMSERROR; cmsError = (eCMSErrorCode)Convert.ToInt32(cms.Groups[1].Value); }
        else if (line.Length > 0) data.Add(line);
      }
      return new cATResponse(result, (string[])data.ToArray(typeof(string)), cmeError, cmsError);
    }
  }

  /// <summary>
  /// OBEX client of the GDP-04I: the objects of the GDP-04 from JM41807 on.
  /// </summary>
  public class cObexClient_GDP04i : cObexClient_GDP04_NEW
  {
    public cObexClient_GDP04i(iCybeRaPortInterface _port)
      : base(_port)
    {
    }
  }
}
