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
  /// OBEX client of the GDP-04 (protocols JM41803 to JM41806). Objects, IrMC style:
  /// phone book "telecom/pb.vcf" (GET, application parameter 1 = changed contacts only; PUT with no
  /// body clears it), "telecom/pb/info.log", one contact "telecom/pb/luid/LUID.vcf" (PUT with body
  /// writes it, PUT without body deletes it, PUT to "telecom/pb/luid/.vcf" adds one and the answer
  /// carries the new LUID as application parameter), deleted contacts "telecom/pb/luid/del.log"
  /// (one LUID a line; PUT without body clears it); call lists "telecom/ich.vcf", "och.vcf",
  /// "mch.vcf"; messages "telecom/msg/in.pdu", "telecom/msg/out.pdu" (application parameter as for
  /// the phone book) and "telecom/msg/info.log"; active calls "telecom/ach.cal"; clock
  /// "telecom/rtc.txt"; screen "telecom/display.bmp".
  /// </summary>
  public class cObexClient_GDP04 : cObexClient
  {
    protected const int OBEX_PUT_TIMEOUT = 10000;

    public cObexClient_GDP04(iCybeRaPortInterface _port)
      : base(_port)
    {
    }

    protected static StreamReader reader(byte[] _data)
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
        catch (SOLRITOR.Communication.ComLibraryException) { done = false; }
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
