/*
 * Drives a BTP-06 device that speaks protocol XE407.1.0 and exposes its functions through many
 * device interfaces. Each public operation pairs with a private request method of the
 * dCommunicationRequest shape, which is handed to the base driver's runOBEXCommunication or
 * runATCommunication together with the arguments; these come back to the request method, in the
 * same order, as _params. SMS, phone book, language, clock, memory, display, device state and
 * active call queries go over the OBEX client, while dialing, hang-up, call changes and raw AT
 * commands go over the AT client. An Initialize overload must succeed in the base class before
 * BTP06Inicialization wires the client events to this class, and Dispose disables the AT client
 * before the base cleanup.
 */
using System;

namespace SOLRITOR.Devices.BTP06 {

  public class cBTP06Driver_XE407_1_0 : Communication.cBasicDriver, Communication.Interfaces.iIdentification, Communication.Interfaces.iSMSStoreAdvanced, Communication.Interfaces.iSMSStore, Communication.Interfaces.iSMSManagement, Communication.Interfaces.iLanguageManagement, Communication.Interfaces.iRealTimeClock,
     Communication.Interfaces.iPhoneBookAdvanced, Communication.Interfaces.iPhoneBook, Communication.Interfaces.iMemoryManagement, Communication.Interfaces.iCallManagementAdvanced1, Communication.Interfaces.iCallManagementAdvanced, Communication.Interfaces.iCallManagement, Communication.Interfaces.iDisplayManagement,
     Communication.Interfaces.iAdaptorStateInterface, Communication.Interfaces.iResourcesInterface, Communication.Interfaces.iATCommands, Communication.Interfaces.iTrace {

    /// <summary>
    /// IsDeviceSupported compares this against an upper-cased model string, so it has to stay upper
    /// case to ever match.
    /// </summary>
    public const string DEVICE_TYPE_NAME = "BTP-06";
    #region iIdentification
    /// <summary>
    /// Each request method reads its arguments from _params and returns the client's result as an
    /// object, which the public wrapper casts back. The unboxing casts need the exact boxed type,
    /// so the wrappers pass strongly typed parameters.
    /// </summary>
    private object getIdentificators(object[] _params, ref object _result1) {
      return (obexClient as OBEX.cObexClient_BTP06).GetIdentificators();
    }

    public virtual byte[] GetIdentificators() { return (byte[])runOBEXCommunication(new dCommunicationRequest(getIdentificators)); }
    #endregion
    #region iSMSStore
    #region iSMSMgmt2
    /// <summary>
    /// Splits the text into as many PDUs as MessageCount reports. 7-bit compatibility is decided
    /// once for the whole text, and every part carries the same _concatRefId. Parts go out one at a
    /// time, and the first failure returns false with the earlier parts already sent. If
    /// MessageCount returns 0 the loop is skipped and true is returned.
    /// </summary>
    public virtual bool SendSMS(string _phoneNumber, string _smsText, ushort _concatRefId) {
      byte numOfParts = Utils.SMS.cPDU.MessageCount(_smsText);
      bool text7bitCompatible    = Utils.SMS.cPDU.IsText7BitCompatible(_smsText);

      for (byte msgPartCnt = 0; msgPartCnt < numOfParts; msgPartCnt++) {
        // GetNextMessagePart takes the next piece from the front of the remaining text.
        string msgPart = Utils.SMS.cPDU.GetNextMessagePart(_smsText, text7bitCompatible, (ushort)numOfParts);
        // Drops the piece just taken so the next pass starts after it.
        _smsText = _smsText.Substring(msgPart.Length);
        // Part numbers are 1-based: with numOfParts 3, msgPartCnt 0, 1 and 2 become parts 1, 2 and
        // 3 of 3.
        Utils.SMS.cPDU cPart = Utils.SMS.cPDU.MakePDU(msgPart, text7bitCompatible ? Utils.SMS.eSMSFormat.pduFormat7Bit : Utils.SMS.eSMSFormat.pduFormat8Bit, _phoneNumber,
          (byte)(msgPartCnt + 1), numOfParts, _concatRefId);
        // Each part goes through the byte[] overload, so each one is a separate OBEX run.
        if (!SendSMS(cPart.PDUData))
            return false;
      }
      return true;
    }
    #endregion

    private object sendSMS(object[] _params, ref object _result1) {
      return (obexClient as OBEX.cObexClient_BTP06).SendSMSMessage((byte[])_params[0]);
    }

    public virtual bool SendSMS(byte[] _pduData) {
      return (bool)runOBEXCommunication(new dCommunicationRequest(sendSMS), _pduData);
    }

    /// <summary>
    /// _params[1] is the changed-only flag. GetSMS passes false and GetChangedSMS passes true; both
    /// use this same request method.
    /// </summary>
    private object getSMS(object[] _params, ref object _result1) {
      return (obexClient as OBEX.cObexClient_BTP06).GetSMS((Communication.OBEX.eMessageListType)_params[0], (bool)_params[1]);
    }

    public virtual Communication.OBEX.cVPDUArray GetSMS(Communication.OBEX.eMessageListType _list) { return (Communication.OBEX.cVPDUArray)runOBEXCommunication(new dCommunicationRequest(getSMS), _list, false); }

    /// <summary>
    /// Subscribed to the AT client in BTP06Inicialization, and passes the AT client's sender on
    /// unchanged.
    /// </summary>
    protected void atClient_OnSMS(object sender, Communication.Interfaces.cSMSEventArgs e) {
      if (OnSMS != null)
        OnSMS(sender, e);
    }

    public virtual event Communication.Interfaces.dSMSEventHandler OnSMS;

    private object getSMSInfo(object[] _params, ref object _result1) {
      return (obexClient as OBEX.cObexClient_BTP06).GetSMSInfo();
    }

    public virtual Communication.OBEX.cSMSInfo GetSMSInfo() { return (Communication.OBEX.cSMSInfo)runOBEXCommunication(new dCommunicationRequest(getSMSInfo)); }

    public virtual Communication.OBEX.cVPDUArray GetChangedSMS(Communication.OBEX.eMessageListType _list) { return (Communication.OBEX.cVPDUArray)runOBEXCommunication(new dCommunicationRequest(getSMS), _list, true); }

    private object deleteSMS(object[] _params, ref object _result1) {
      return (obexClient as OBEX.cObexClient_BTP06).DeleteSMSMessage((uint)_params[0]);
    }

    public virtual bool DeleteSMS(uint _smsId) { return (bool)runOBEXCommunication(new dCommunicationRequest(deleteSMS), _smsId); }
    #endregion
    #region iLanguageManagement
    private object getLanguages(object[] _params, ref object _result1) {
      return (obexClient as OBEX.cObexClient_BTP06).GetLanguages();
    }

    public virtual Communication.OBEX.cVLangArray GetLanguages() { return (Communication.OBEX.cVLangArray)runOBEXCommunication(new dCommunicationRequest(getLanguages)); }

    /// <summary>
    /// Differs from GetLanguages only in the runner it uses,
    /// runOBEXCommunication_DoNotStopObexSession. The request method is the same.
    /// </summary>
    public virtual Communication.OBEX.cVLangArray _GetLanguages() { return (Communication.OBEX.cVLangArray)runOBEXCommunication_DoNotStopObexSession(new dCommunicationRequest(getLanguages)); }

    private object selectLanguage(object[] _params, ref object _result1) {
      return (obexClient as OBEX.cObexClient_BTP06).SelectLanguage((ushort)_params[0]);
    }

    public virtual bool SelectLanguage(ushort _id) { return (bool)runOBEXCommunication(new dCommunicationRequest(selectLanguage), _id); }

    /// <summary>
    /// Same request as SelectLanguage, but run through runOBEXCommunication_DoNotStopObexSession.
    /// </summary>
    public virtual bool _SelectLanguage(ushort _id) { return (bool)runOBEXCommunication_DoNotStopObexSession(new dCommunicationRequest(selectLanguage), _id); }
    #endregion
    #region iRealTimeClock

    private object setRealTimeClock(object[] _params, ref object _result1) {
      return (obexClient as OBEX.cObexClient_BTP06).SetRealTimeClock((DateTime)_params[0]);
    }

    public virtual bool SetRealTimeClock(DateTime _realTimeClockValue) { return (bool)runOBEXCommunication(new dCommunicationRequest(setRealTimeClock), _realTimeClockValue); }

    private object getRealTimeClock(object[] _params, ref object _result1) {
      return (obexClient as OBEX.cObexClient_BTP06).GetRealTimeClock();
    }

    public virtual DateTime GetRealTimeClock() { return (DateTime)runOBEXCommunication(new dCommunicationRequest(getRealTimeClock)); }

    /// <summary>
    /// An explicit interface implementation, so it can only be reached through an iRealTimeClock
    /// reference, and it always answers true.
    /// </summary>
    bool Communication.Interfaces.iRealTimeClock.ConfigureRealTimeClockAutomatically { get { return true; } }
    #endregion
    #region iPhoneBookAdvanced
    #region Capabilities

    /// <summary>
    /// Fixed capability answers. They do not depend on the connected device.
    /// </summary>
    public virtual bool CallChannelsSupported { get { return false; } }

    public virtual bool MultiPhoneBookSupported { get { return false; } }
    #endregion

    /// <summary>
    /// _params[0] is the changed-only flag. GetWholePhoneBook passes false and GetChangedPhoneBook
    /// passes true.
    /// </summary>
    private object getWholePhoneBook(object[] _params, ref object _result1) {
      return (obexClient as OBEX.cObexClient_BTP06).GetPhoneBook((bool)_params[0], (Communication.OBEX.eFormatedNameOrder)_params[1]);
    }

    public virtual Communication.OBEX.cVCardArray GetWholePhoneBook(Communication.OBEX.eFormatedNameOrder _formatedNameOrder) {
      return (Communication.OBEX.cVCardArray)runOBEXCommunication(new dCommunicationRequest(getWholePhoneBook), false, _formatedNameOrder);
    }

    private object getPhoneBookInfo(object[] _params, ref object _result1) {
      return (obexClient as OBEX.cObexClient_BTP06).GetPhoneBookInfo();
    }

    public virtual Communication.OBEX.cPhoneBookInfo GetPhoneBookInfo() { return (Communication.OBEX.cPhoneBookInfo)runOBEXCommunication(new dCommunicationRequest(getPhoneBookInfo)); }

    private object deletePhoneBookItem(object[] _params, ref object _result1) {
      return (obexClient as OBEX.cObexClient_BTP06).DeletePhoneBookItem((string)_params[0]);
    }

    public virtual bool DeletePhoneBookItem(string _luid) { return (bool)runOBEXCommunication(new dCommunicationRequest(deletePhoneBookItem), _luid); }

    private object changePhoneBookItem(object[] _params, ref object _result1) {
      return (obexClient as OBEX.cObexClient_BTP06).ChangePhoneBookItem((Communication.OBEX.cVCard)_params[0]);
    }

    public virtual bool ChangePhoneBookItem(Communication.OBEX.cVCard _item) { return (bool)runOBEXCommunication(new dCommunicationRequest(changePhoneBookItem), _item); }

    /// <summary>
    /// The second result travels back through _result1, because the request delegate can return
    /// only one object.
    /// </summary>
    private object addPhoneBookItem(object[] _params, ref object _result1) {
      string luid;
      bool result = (obexClient as OBEX.cObexClient_BTP06).AddPhoneBookItem((Communication.OBEX.cVCard)_params[0], out luid);
      _result1 = luid;
      return result;
    }

    /// <summary>
    /// luid starts as an empty string and goes by ref through the runner. The string handed out is
    /// whatever addPhoneBookItem stored in it.
    /// </summary>
    public virtual bool AddPhoneBookItem(Communication.OBEX.cVCard _item, out string _luid) {
      object luid = "";
      bool ret = (bool)runOBEXCommunication(new dCommunicationRequest(addPhoneBookItem), new object[] { _item }, ref luid);
      _luid = (string)luid;
      return ret;
    }

    private object deleteWholePhoneBook(object[] _params, ref object _result1) {
      return (obexClient as OBEX.cObexClient_BTP06).DeleteWholePhoneBook();
    }

    public virtual bool DeleteWholePhoneBook() { return (bool)runOBEXCommunication(new dCommunicationRequest(deleteWholePhoneBook)); }

    private object changeOrAddPhoneBookItems(object[] _params, ref object _result1) {
      return (obexClient as OBEX.cObexClient_BTP06).ChangeOrAddPhoneBookItems((Communication.OBEX.cVCardArray)_params[0]);
    }

    /// <summary>
    /// The int from the OBEX client is returned unchanged.
    /// </summary>
    public virtual int ChangeOrAddPhoneBookItems(Communication.OBEX.cVCardArray _items) { return (int)runOBEXCommunication(new dCommunicationRequest(changeOrAddPhoneBookItems), _items); }

    private object getPhoneBookDeleteLog(object[] _params, ref object _result1) {
      return (obexClient as OBEX.cObexClient_BTP06).GetPhoneBookDeleteLog();
    }

    public virtual System.Collections.ArrayList GetPhoneBookDeleteLog() { return (System.Collections.ArrayList)runOBEXCommunication(new dCommunicationRequest(getPhoneBookDeleteLog)); }

    private object clearPhoneBookDeleteLog(object[] _params, ref object _result1) {
      return (obexClient as OBEX.cObexClient_BTP06).ClearPhoneBookDeleteLog();
    }

    public virtual bool ClearPhoneBookDeleteLog() { return (bool)runOBEXCommunication(new dCommunicationRequest(clearPhoneBookDeleteLog)); }

        public virtual Communication.OBEX.cVCardArray GetChangedPhoneBook(Communication.OBEX.eFormatedNameOrder _formatedNameOrder) {
            return (Communication.OBEX.cVCardArray)runOBEXCommunication(new dCommunicationRequest(getWholePhoneBook), true, _formatedNameOrder);
        }
    #endregion
    #region iMemoryManagement
    /// <summary>
    /// Calls the base cObexClient members directly, with no cast to the BTP-06 client.
    /// </summary>
    private object getMemory(object[] _params, ref object _result1) {
      return obexClient.GetMemory((ushort)_params[0], (ushort)_params[1], (ushort)_params[2]);
    }

    public virtual byte[] GetMemory(ushort _offSet, ushort _address, ushort _length) {
      return (byte[])runOBEXCommunication(new dCommunicationRequest(getMemory), _offSet, _address, _length);
    }

    private object setMemory(object[] _params, ref object _result1) {
      return obexClient.SetMemory((ushort)_params[0], (ushort)_params[1], (byte[])_params[2]);
    }

    /// <summary>
    /// The argument order offset, address, data must match the indexes read in setMemory.
    /// </summary>
    public virtual bool SetMemory(ushort _offSet, ushort _address, byte[] _data) {
      return (bool)runOBEXCommunication(new dCommunicationRequest(setMemory), _offSet, _address, _data);
    }

    public bool MemoryChangedEventSupported { get { return false; } }

    public event EventHandler MemoryChanged;
    #endregion
    #region iCallManagementAdvanced1
    private object getActiveCalls(object[] _params, ref object _result1) {
      return (obexClient as OBEX.cObexClient_BTP06).GetActiveCalls();
    }

    public virtual Communication.OBEX.cCallList GetActiveCalls() { return (Communication.OBEX.cCallList)runOBEXCommunication(new dCommunicationRequest(getActiveCalls)); }

    /// <summary>
    /// A call-control request, so it runs through runATCommunication and not the OBEX runner.
    /// </summary>
    private object dialPhoneNumber(object[] _params, ref object _result1) {
      return atClient.DialPhoneNumber((string)_params[0]);
    }

    public virtual bool DialPhoneNumber(string _phoneNumber) {
      return (bool)runATCommunication(new dCommunicationRequest(dialPhoneNumber), _phoneNumber);
    }

    private object hangUpCalls(object[] _params, ref object _result1) {
      return atClient.HangUpCalls();
    }

    public virtual bool HangUpCalls() { return (bool)runATCommunication(new dCommunicationRequest(hangUpCalls)); }

    public bool ShowCallManager { get { return true; } }

    /// <summary>
    /// Subscribed to the AT client in BTP06Inicialization. It re-raises the change on this driver's
    /// event.
    /// </summary>
    protected void atClient_OnActiveCallListChanged1(object sender, EventArgs e) {
      if (OnActiveCallListChanged != null)
        OnActiveCallListChanged(sender, e);
    }

    public event Communication.Interfaces.dActiveCallListChanged OnActiveCallListChanged;

    /// <summary>
    /// Builds the command from the decimal value of the operation, for example 26 gives
    /// "AT^JCALL26". It waits for OK or ERROR with no repeat mask, a timeout of 100000 and 0
    /// attempts. It returns true only for a non-null OK response; ERROR or null gives false.
    /// </summary>
    protected bool changeCall(int _callOperation) {
      string commandToExec = String.Format("AT^JCALL{0}", _callOperation);
      Communication.ATCOMMANDS.cATResponse acknowledge = SendATCommand(commandToExec, Communication.ATCOMMANDS.eATResponse.OK | Communication.ATCOMMANDS.eATResponse.ERROR, Communication.ATCOMMANDS.eATResponse.NOT_DEFINED, 100000, 0);
      return (acknowledge != null ? acknowledge.Result == Communication.ATCOMMANDS.eATResponse.OK : false);
    }

    /// <summary>
    /// Passes the numeric value of the enum unchanged into the AT^JCALL command.
    /// </summary>
    public bool ChangeCall(Communication.Interfaces.eCallOperation _callOperation) {
      return changeCall((int)_callOperation);
    }
    #endregion

    public bool ReleaseCall(byte _callId) {
      // The low nibble 0x0A selects the operation and the high nibble holds callId+1 masked to 4
      // bits. callId 0 gives 0x1A = 26, which is "AT^JCALL26". callId 15 gives (16 & 0x0F) = 0,
      // which leaves plain 0x0A.
      int callOperation = 0x0A | ((_callId + 1) & 0x0F) << 4;
      return changeCall(callOperation);
    }

    public bool PrivateCall(byte _callId) {
      // Same packing as ReleaseCall with low nibble 0x0B: callId 2 gives 0x30 | 0x0B = 0x3B = 59.
      int callOperation = 0x0B | ((_callId + 1) & 0x0F) << 4;
      return changeCall(callOperation);
    }

    #region Device state changes
    private object getDeviceState(object[] _params, ref object _result1) {
      return (obexClient as OBEX.cObexClient_BTP06).GetDeviceState();
    }

    public virtual Communication.OBEX.cVDeviceState GetDeviceState() { return (Communication.OBEX.cVDeviceState)runOBEXCommunication(new dCommunicationRequest(getDeviceState)); }

    /// <summary>
    /// Wired to the cATClient_BTP06 device state event during BTP06Inicialization.
    /// </summary>
    protected void onDeviceStateChangedHandler(object _sender, EventArgs _e) {
      if (OnDeviceStateChanged != null) {
        OnDeviceStateChanged(_sender, _e);
      }
    }

    public event Communication.Interfaces.dDeviceStateChanged OnDeviceStateChanged;
    #endregion

    #region iDisplayManagement
    private object getDisplay(object[] _params, ref object _result1) {
      return (obexClient as OBEX.cObexClient_BTP06).GetDisplay();
    }

    /// <summary>
    /// Uses as rather than a cast, so a result that is not a byte[] comes back as null instead of
    /// throwing.
    /// </summary>
    public virtual byte[] GetDisplay() { return runOBEXCommunication(new dCommunicationRequest(getDisplay)) as byte[]; }
    #endregion


    public bool IsDeviceUpdateReady { get { return true; } }

    public cBTP06Driver_XE407_1_0()
      : base() { }

    /// <summary>
    /// Returns the base result unchanged. The BTP-06 wiring is done in the Initialize overloads
    /// instead.
    /// </summary>
    protected override bool initClass(IO.iPortInfo _portInfo, bool _createLogFile, bool _appendLogFile, out string _openFailureDetails, int _bufferSize) {
      if (base.initClass(_portInfo, _createLogFile, _appendLogFile, out _openFailureDetails, _bufferSize)) {
        return true;
      }
      else {
        return false;
      }
    }

    /// <summary>
    /// Runs after every successful Initialize overload. Each call adds the handlers again, so
    /// calling it twice would forward every event twice. The cast to cATClient_BTP06 works because
    /// createATClient builds that type.
    /// </summary>
    protected virtual bool BTP06Inicialization(out string _openFailureDetails) {
      _openFailureDetails = "";
      // Stored in the assembly field.
      assembly = System.Reflection.Assembly.GetAssembly(typeof(cBTP06Driver_XE407_1_0));
      atClient.OnActiveCallListChanged += new Communication.Interfaces.dActiveCallListChanged(atClient_OnActiveCallListChanged1);
      atClient.OnSMS += new Communication.Interfaces.dSMSEventHandler(atClient_OnSMS);
      obexClient.OnProgress += new Communication.Interfaces.dCommunicationProgressEventHandler(communicationProgress);
      atClient.OnProgress += new Communication.Interfaces.dCommunicationProgressEventHandler(communicationProgress);

      (atClient as ATCOMMANDS.cATClient_BTP06).OnDeviceStateChanged += new Communication.Interfaces.dDeviceStateChanged(onDeviceStateChangedHandler);

      return true;
    }

    /// <summary>
    /// The base uses this factory. The casts to cATClient_BTP06 elsewhere depend on it returning
    /// that type.
    /// </summary>
    protected override Communication.ATCOMMANDS.iATClientInterface createATClient() {
      return new ATCOMMANDS.cATClient_BTP06(serialPort, log);
    }

    /// <summary>
    /// The base uses this factory. Every cast of obexClient to cObexClient_BTP06 in this class
    /// depends on it returning that type.
    /// </summary>
    protected override Communication.OBEX.cObexClient createObexClient() {
      return new OBEX.cObexClient_BTP06(serialPort);
    }

    /// <summary>
    /// Disables the AT client first, and only when it is not already disabled, before the base
    /// releases its resources.
    /// </summary>
    public override void Dispose() {
      if (atClient != null) {
        if (atClient.Enabled != Communication.ATCOMMANDS.eATClientState.DISABLED)
          atClient.Enabled = Communication.ATCOMMANDS.eATClientState.DISABLED;
      }
      base.Dispose();
    }

    /// <summary>
    /// All three Initialize overloads follow one pattern: a base failure returns false straight
    /// away, and otherwise the result of BTP06Inicialization is returned.
    /// </summary>
    public override bool Initialize(IO.iPortInfo _portInfo) {
      if (!base.Initialize(_portInfo))
        return false;
      else {
        string openFailureDetails;
        return BTP06Inicialization(out openFailureDetails);
      }
    }

    public override bool Initialize(IO.iPortInfo _portInfo, bool _createLogFile, bool _appendLogFile) {
      if (!base.Initialize(_portInfo, _createLogFile, _appendLogFile))
        return false;
      else {
        string openFailureDetails;
        return BTP06Inicialization(out openFailureDetails);
      }
    }

    /// <summary>
    /// This overload alone passes BTP06Inicialization's failure details back to the caller; the
    /// others discard them.
    /// </summary>
    public override bool Initialize(IO.iPortInfo _portInfo, bool _createLogFile, bool _appendLogFile, out string _openFailureDetails, int _bufferSize) {
      if (!base.Initialize(_portInfo, _createLogFile, _appendLogFile, out _openFailureDetails, _bufferSize))
        return false;
      else
        return BTP06Inicialization(out _openFailureDetails);
    }

    /// <summary>
    /// ToUpper makes the match case-insensitive, so "btp-06" with "xe407.1.0" is accepted. A null
    /// argument throws NullReferenceException.
    /// </summary>
    public override bool IsDeviceSupported(string _devModel, string _devProtocol) {
      return (_devModel.ToUpper() == DEVICE_TYPE_NAME && _devProtocol.ToUpper() == "XE407.1.0");
    }

    /// <summary>
    /// All three 16x16 icons return the same resource.
    /// </summary>
    public System.Drawing.Image Icon16x16_Update { get { return Properties.Resources.phone16x16_B; } }
    public System.Drawing.Image Icon16x16_Error { get { return Properties.Resources.phone16x16_B; } }

    public System.Drawing.Image Icon16x16 { get { return Properties.Resources.phone16x16_B; } }

    public System.Drawing.Image Icon32x32 { get { return Properties.Resources.phone32x32_B; } }
    public System.Drawing.Image Icon48x48 { get { return Properties.Resources.phone48x48_B; } }

    public System.Drawing.Image Photo { get { return Properties.Resources.BTP; } }

    /// <summary>
    /// Reads _params in this order: command, response mask, repeat mask, timeout (int), attempts
    /// (uint). The order and the boxed types must match SendATCommand. The access level is always
    /// FULL_CONTROL.
    /// </summary>
    private object sendATCommand(object[] _params, ref object _result1) {

      return atClient.SendATCommandRepeated((string)_params[0], Communication.ATCOMMANDS.eATClientAccessLevel.FULL_CONTROL, (Communication.ATCOMMANDS.eATResponse)_params[1],
        (Communication.ATCOMMANDS.eATResponse)_params[2], (int)_params[3], true, (uint)_params[4]);
    }

    /// <summary>
    /// Routes the command through runATCommunication. changeCall also sends its AT^JCALL commands
    /// through this method.
    /// </summary>
    public override Communication.ATCOMMANDS.cATResponse SendATCommand(string _command, Communication.ATCOMMANDS.eATResponse _responseMask, Communication.ATCOMMANDS.eATResponse _repeateMask, int _timeOut, uint _attempts) {
      return (Communication.ATCOMMANDS.cATResponse)runATCommunication(new dCommunicationRequest(sendATCommand), _command, _responseMask, _repeateMask, _timeOut, _attempts);
    }

    #region iTrace
    /// <summary>
    /// Every trace member forwards to tracer. The events add and remove handlers directly on
    /// tracer's events.
    /// </summary>
    public void Start() { tracer.Start(); }

    public void Stop() { tracer.Stop(); }

    public bool SetParameters(Communication.Interfaces.eTracePort _port, uint _sourceMask, byte _level) { return tracer.SetParameters(_port, _sourceMask, _level); }

    public bool SetMemoryDump(uint _period, uint _address, byte _length) { return tracer.SetMemoryDump(_period, _address, _length); }

    public event Communication.Interfaces.dTraceEventHandler OnTrace { add { tracer.OnTrace += value; } remove { tracer.OnTrace -= value; } }

    public event Communication.Interfaces.dTraceErrorEventHandler OnTraceError { add { tracer.OnTraceError += value; } remove { tracer.OnTraceError -= value; } }
    #endregion

    /// <summary>
    /// Set by BTP06Inicialization to the assembly that contains this driver type.
    /// </summary>
    protected System.Reflection.Assembly assembly;
  }
}
