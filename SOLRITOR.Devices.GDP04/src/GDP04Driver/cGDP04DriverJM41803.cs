/*
 * Implements a phone driver for the "GDP-04" device with protocol "JM41803" on top of
 * cBasicDriver, serving the phone book, call, SMS, SIM, PIN, clock, memory, version and
 * adaptor-state interfaces. Almost every public operation follows one pattern: it wraps a private
 * worker of the form (object[] params, ref object result1) in a dCommunicationRequest and hands
 * it, with its arguments, to runATCommunication or runOBEXCommunication; the worker casts the
 * parameters back and calls the Siemens AT client or the GDP04 OBEX client. A second output
 * travels back through result1 and is cast by the public method. After base initialization,
 * GDP04Inicialization configures the AT client and connects its events to the driver's own events.
 * The adaptor-state query coordinates with an AT response handler through a lock, a flag and a
 * reset event.
 */
namespace GDP04Driver
{
  using System;
  using System.Drawing;
  using System.IO;
  using System.Reflection;
  using System.Text.RegularExpressions;
  using System.Threading;

  using SOLRITOR.Communication.ATCOMMANDS;

  using SOLRITOR.IO;
  using SOLRITOR.Communication.Interfaces;

  using SOLRITOR.Communication.OBEX;
  using SOLRITOR.Utils.SMS;
  using SOLRITOR.Communication;
  using OBEX = SOLRITOR.Devices.GDP04.OBEX;
  using Properties = SOLRITOR.Devices.GDP04.Properties;

  /// <summary>
  /// The driver answers for one model/protocol pair (see IsDeviceSupported) and casts atClient to
  /// cATClientSiemens and obexClient to OBEX.cObexClient_GDP04 throughout, so these casts only hold
  /// while createATClient and createObexClient return those types.
  /// </summary>
  public class cGDP04DriverJM41803 : cBasicDriver, iPhoneBook, iCallStore, iSMSStore,
    iSMSManagement, iCallManagement, iSMSConfiguration, iRealTimeClock, iATCommands, iMemoryManagement, iGSMVersion, iSIMManagement, iSIMPhoneBook, iSIMPINManagement, iResourcesInterface,
    iAdaptorStateInterface, iGSMNetworkInfo
  {
    public const string DEVICE_TYPE_NAME = "GDP-04";

    /// <summary>
    /// Set during GDP04Inicialization to the assembly holding this class, which is also where the
    /// embedded memory map resource is looked up.
    /// </summary>
    protected Assembly assembly = null;

    /// <summary>
    /// Runs the base setup first and subscribes to SIM card change notifications only when it
    /// succeeded, so a failed open leaves no handler attached to the AT client.
    /// </summary>
    protected override bool initClass(iPortInfo _portInfo, bool _createLogFile, bool _appendLogFile, out string _openFailureDetails, int _bufferSize)
    {
      bool ret = base.initClass(_portInfo, _createLogFile, _appendLogFile, out _openFailureDetails, _bufferSize);

      if (ret)
      {
        this.atClient.OnSIMCardChange += new dSIMCardChangeEventHandler(atClient_OnSIMCardChange);
      }

      return ret;
    }

    /// <summary>
    /// Finishes setup after a successful base Initialize: switches the Siemens AT client to long
    /// result codes with echo off and quiet mode off, enables SMS sending and SIM events, selects
    /// SIM (SM) phone book storage, forwards call-list and SMS events, and routes progress from
    /// both clients to base.communicationProgress. It always returns true and leaves the failure
    /// details empty.
    /// </summary>
    protected virtual bool GDP04Inicialization(out string _openFailureDetails)
    {
      _openFailureDetails = "";
      ((cATClientSiemens)this.atClient).QuietMode = false;
      ((cATClientSiemens)this.atClient).ResultCodeFormat = eATClientResultCodeFormat.Long;
      ((cATClientSiemens)this.atClient).Echo = false;
      ((cATClientSiemens)this.atClient).SendingSMSEnabled = true;
      ((cATClientSiemens)this.atClient).SIMEvents = true;
      ((cATClientSiemens)this.atClient).PhoneBookMemoryStorageType = eATClientPhoneBookMemoryStorageType.SM;


      // The manifest resource name "GDP04Driver.memory_map.xml" is resolved inside this assembly,
      // so the XML must stay embedded under that exact name.
      this.assembly = System.Reflection.Assembly.GetAssembly(typeof(cGDP04DriverJM41803));
      Stream attributeStream = this.assembly.GetManifestResourceStream("GDP04Driver.memory_map.xml");

      this.atClient.OnActiveCallListChanged += new dActiveCallListChanged(atClient_OnActiveCallListChanged);
      this.atClient.OnSMS += new dSMSEventHandler(atClient_OnSMS);

      this.obexClient.OnProgress += new dCommunicationProgressEventHandler(base.communicationProgress);
      this.atClient.OnProgress += new dCommunicationProgressEventHandler(base.communicationProgress);

      // The connection is rechecked every 1000 units of ConnectionCheckPeriod as used by the base
      // class.
      this.ConnectionCheckPeriod = 1000;

      return true;
    }

    /// <summary>
    /// Forwards the AT client's active call list change to subscribers of this driver's event,
    /// passing the original sender and arguments; with no subscribers the notification is dropped.
    /// </summary>
    protected void atClient_OnActiveCallListChanged(object sender, EventArgs e)
    {
      #region Event data registration
      if (OnActiveCallListChanged == null)
        return;
      #endregion Event data registration

#pragma warning disable 0618
      OnActiveCallListChanged(sender, e);
#pragma warning restore 0618
    }

    /// <summary>
    /// Supplies the AT client used by the base class; the driver's many casts to cATClientSiemens
    /// depend on this returning that type.
    /// </summary>
    protected override iATClientInterface createATClient()
    {
      return new cATClientSiemens(serialPort, (cSyviRexMonitor)log);
    }

    /// <summary>
    /// Supplies the OBEX client; the phone book, call list, SMS store, clock and active call
    /// workers all cast obexClient to this GDP04 type.
    /// </summary>
    protected override cObexClient createObexClient()
    {
      return new OBEX.cObexClient_GDP04(serialPort);
    }

    /// <summary>
    /// Relays incoming SMS notifications from the AT client to OnSMS subscribers, unchanged;
    /// nothing happens when no one is subscribed.
    /// </summary>
    protected void atClient_OnSMS(object sender, cSMSEventArgs e)
    {
      #region Event data registration
      if (OnSMS == null)
        return;
      #endregion Event data registration

      OnSMS(sender, e);
    }

    /// <summary>
    /// Relays SIM card changes, subscribed in initClass, to OnSIMCardChange subscribers.
    /// </summary>
    protected void atClient_OnSIMCardChange(object sender, cSIMCardEventArgs e)
    {
      #region Event data registration
      if (OnSIMCardChange == null)
        return;
      #endregion Event data registration

      OnSIMCardChange(sender, e);
    }


    #region devices



    #endregion

    /// <summary>
    /// Disables the AT client before the base disposal, and only if it is not already disabled, so
    /// the client stops working before base.Dispose releases the rest.
    /// </summary>
    public override void Dispose()
    {
      if (this.atClient != null)
      {
        if (this.atClient.Enabled != eATClientState.DISABLED)
          this.atClient.Enabled = eATClientState.DISABLED;
      }
      base.Dispose();

    }

    #region iDriver
    /// <summary>
    /// Initializes the driver.
    /// </summary>
    /// <returns>True if the initialization was done sucessful otherwise false.</returns>
    public override bool Initialize(iPortInfo _portInfo)
    {
      // Stops at a base failure so GDP04Inicialization never runs against an unopened port.
      if (!base.Initialize(_portInfo))
        return false;

      // The failure details from GDP04Inicialization are discarded by this overload.
      string openFailureDetails;

      return GDP04Inicialization(out openFailureDetails);
    }

    /// <summary>
    /// Initializes the driver.
    /// </summary>
    /// <param name="_createLogFile"></param>
    /// <param name="_appendLogFile"></param>
    /// <returns>True if the initialization was done sucessful otherwise false.</returns>
    public override bool Initialize(iPortInfo _portInfo, bool _createLogFile, bool _appendLogFile)
    {
      // Same order as the single-argument overload: base setup with logging options, then the
      // GDP04 configuration.
      if (!base.Initialize(_portInfo, _createLogFile, _appendLogFile))
        return false;

      string openFailureDetails;

      return GDP04Inicialization(out openFailureDetails);
    }

    public override bool Initialize(iPortInfo _portInfo, bool _createLogFile, bool _appendLogFile, out string _openFailureDetails, int _bufferSize)
    {
      // Unlike the other overloads, this one passes the failure details back to the caller from
      // both stages.
      if (!base.Initialize(_portInfo, _createLogFile, _appendLogFile, out _openFailureDetails, _bufferSize))
        return false;

      return GDP04Inicialization(out _openFailureDetails);
    }

    /// <summary>
    /// Determines whether tdriver supports the device.
    /// </summary>
    /// <param name="_devModel"></param>
    /// <param name="_devProtocol"></param>
    /// <returns></returns>
    public override bool IsDeviceSupported(string _devModel, string _devProtocol)
    {
      // Comparison is case-insensitive through ToUpper, so "gdp-04" with "jm41803" is accepted; a
      // null model or protocol throws NullReferenceException.
      return _devModel.ToUpper() == cGDP04DriverJM41803.DEVICE_TYPE_NAME &&
        _devProtocol.ToUpper() == "JM41803";
    }

    #endregion iDriver

    #region iPhoneBook

    /// <summary>
    /// The driver reports a single phone book.
    /// </summary>
    public bool MultiPhoneBookSupported { get { return false; } }

    /// <summary>
    /// Worker for GetWholePhoneBook: the first parameter is the name order; the false first
    /// argument is passed unchanged to the OBEX client.
    /// </summary>
    private object getWholePhoneBook(object[] _params, ref object _result1)
    {
      return ((OBEX.cObexClient_GDP04)this.obexClient).GetPhoneBook(false,
        (eFormatedNameOrder)_params[0]);
    }

    /// <summary>
    /// Gets the whole phone book data.
    /// </summary>
    /// <param name="_formatedNameOrder"></param>
    /// <returns></returns>
    public virtual cVCardArray GetWholePhoneBook(eFormatedNameOrder _formatedNameOrder)
    {
      // The name order enum is boxed into the parameter array by runOBEXCommunication and cast
      // back in the worker.
      return (cVCardArray)runOBEXCommunication(new dCommunicationRequest(getWholePhoneBook), _formatedNameOrder);
    }


    private object getPhoneBookInfo(object[] _params, ref object _result1)
    {
      return ((OBEX.cObexClient_GDP04)this.obexClient).GetPhoneBookInfo();
    }

    /// <summary>
    /// Gets the phone book info data.
    /// </summary>
    /// <returns></returns>
    public virtual cPhoneBookInfo GetPhoneBookInfo()
    {
      return (cPhoneBookInfo)runOBEXCommunication(new dCommunicationRequest(getPhoneBookInfo), null);
    }

    /// <summary>
    /// The luid string identifies the record on the device.
    /// </summary>
    private object deletePhoneBookItem(object[] _params, ref object _result1)
    {
      return ((OBEX.cObexClient_GDP04)this.obexClient).DeletePhoneBookItem((string)_params[0]);
    }

    /// <summary>
    /// Deletes the specified phone book record.
    /// </summary>
    /// <param name="_luid">luid of the record to be deleted</param>
    /// <returns>True on success, otherwise false.</returns>
    public virtual bool DeletePhoneBookItem(string _luid)
    {
      return (bool)runOBEXCommunication(new dCommunicationRequest(deletePhoneBookItem), _luid);
    }

    private object changePhoneBookItem(object[] _params, ref object _result1)
    {
      return ((OBEX.cObexClient_GDP04)this.obexClient).ChangePhoneBookItem((cVCard)_params[0]);
    }

    /// <summary>
    /// Changes or adds the specified phone book item to the phone book.
    /// </summary>
    /// <param name="_item">The item.</param>
    /// <returns>True on success, otherwise false.</returns>
    public virtual bool ChangePhoneBookItem(cVCard _item)
    {
      return (bool)runOBEXCommunication(new dCommunicationRequest(changePhoneBookItem), _item);
    }

    /// <summary>
    /// The OBEX call returns the success flag and the new record's luid; the luid is placed in
    /// _result1 so AddPhoneBookItem can return it through its out parameter.
    /// </summary>
    private object addPhoneBookItem(object[] _params, ref object _result1)
    {
      string luid;
      bool ret = ((OBEX.cObexClient_GDP04)this.obexClient).AddPhoneBookItem((cVCard)_params[0], out luid);
      _result1 = luid;
      return ret;
    }

    /// <summary>
    /// Adds the specified vCard.
    /// </summary>
    /// <param name="_item">The vCard to be added.</param>
    /// <param name="_luid">The luid of added item.</param>
    /// <returns>True if addition was done sucessfull, otherwise false.</returns>
    public virtual bool AddPhoneBookItem(cVCard _item, out string _luid)
    {
      object result = null;
      // This overload takes an explicit parameter array and a ref result, which carries the luid
      // set by the worker.
      bool ret = (bool)runOBEXCommunication(new dCommunicationRequest(addPhoneBookItem), new object[] { _item }, ref result);
      // Result stays null if the worker did not assign it, so _luid is then null.
      _luid = (string)result;

      return ret;
    }

    private object deleteWholePhoneBook(object[] _params, ref object _result1)
    {
      return ((OBEX.cObexClient_GDP04)this.obexClient).DeleteWholePhoneBook();
    }

    /// <summary>
    /// Deletes the whole phone book.
    /// </summary>
    /// <returns>True on success, otherwise false.</returns>
    public virtual bool DeleteWholePhoneBook()
    {
      return (bool)runOBEXCommunication(new dCommunicationRequest(deleteWholePhoneBook), null);
    }

    /// <summary>
    /// Sends all cards in one OBEX session; the count returned is the number of items that failed.
    /// </summary>
    private object changeOrAddPhoneBookItems(object[] _params, ref object _result1)
    {
      return ((OBEX.cObexClient_GDP04)this.obexClient).ChangeOrAddPhoneBookItems((cVCardArray)_params[0]);
    }

    /// <summary>
    /// Changes or adds the specified phone book.
    /// </summary>
    /// <param name="_items">The items.</param>
    /// <returns>The number of fail additions.</returns>
    public virtual int ChangeOrAddPhoneBookItems(cVCardArray _items)
    {
      return (int)runOBEXCommunication(new dCommunicationRequest(changeOrAddPhoneBookItems), _items);
    }

    #endregion

    #region iCallStore

    /// <summary>
    /// The call list type selects which list is read over OBEX.
    /// </summary>
    private object getCallList(object[] _params, ref object _result1)
    {
      return ((OBEX.cObexClient_GDP04)this.obexClient).GetCallList((eCallListType)_params[0]);
    }

    /// <summary>
    /// Gets the call list based on the type.
    /// </summary>
    /// <param name="_type"></param>
    /// <returns></returns>
    public virtual cVCardArray GetCallList(eCallListType _type)
    {
      return (cVCardArray)runOBEXCommunication(new dCommunicationRequest(getCallList), _type);
    }

    /// <summary>
    /// Call store synchronization is reported as supported.
    /// </summary>
    public virtual bool CallStoreSyncSupported { get { return true; } }


    #endregion

    #region iSMSStore

    /// <summary>
    /// Worker for GetSMS: parameter 0 is the message list type and parameter 1 a boolean passed on
    /// as-is.
    /// </summary>
    private object getSMS(object[] _params, ref object _result1)
    {
      return ((OBEX.cObexClient_GDP04)this.obexClient).GetSMS((eMessageListType)_params[0],
        (bool)_params[1]);
    }

    /// <summary>
    /// Gets a list of SMS based on the message list type.
    /// </summary>
    /// <param name="_list"></param>
    /// <returns></returns>
    public virtual cVPDUArray GetSMS(eMessageListType _list)
    {
      // The second OBEX argument is always false from this public method.
      return (cVPDUArray)runOBEXCommunication(new dCommunicationRequest(getSMS), _list, false);
    }

    public virtual event dSMSEventHandler OnSMS;

    #endregion

    #region iSMS

    /// <summary>
    /// Splits a text into as many PDUs as cPDU.MessageCount says and sends them one by one over AT.
    /// Encoding is UCS2 when the text is not 7-bit compatible, otherwise 7-bit, and the same choice
    /// is used for all parts. Parts are numbered from 1 and share _concatRefId, so for a three-part
    /// text the PDUs carry numbers 1, 2 and 3 of 3.
    /// </summary>
    public virtual bool SendSMS(string _phoneNumber, string _smsText, ushort _concatRefId)
    {
      byte messageCount = cPDU.MessageCount(_smsText);
      bool unicode = !cPDU.IsText7BitCompatible(_smsText);

      for (byte messageNo = 0; messageNo < messageCount; messageNo++)
      {
        // Waits one second between parts; the first part is sent at once.
        if (messageNo > 0)
          Thread.Sleep(1000);

        string messageToSend = cPDU.GetNextMessagePart(_smsText, !unicode, messageCount);

        // Removes the part just taken so the next GetNextMessagePart call starts at the remaining
        // text.
        _smsText = _smsText.Substring(messageToSend.Length);

        cPDU pdu = cPDU.MakePDU(messageToSend, unicode ? eSMSFormat.SMS_UCS2 : eSMSFormat.SMS_7BIT, _phoneNumber, (byte)(messageNo + 1), messageCount, _concatRefId);

        // Stops at the first failed part and returns false; parts already sent are not recalled.
        if (!SendSMS(pdu.PDUData))
          return false;
      }

      return true;
    }


    /// <summary>
    /// Sends a ready-made PDU through the Siemens client.
    /// </summary>
    private object sendSMS(object[] _params, ref object _result1)
    {
      return ((cATClientSiemens)this.atClient).SendSMS((byte[])_params[0]);
    }

    /// <summary>
    /// Sends raw PDU bytes as a single message; the text overload uses this for each part.
    /// </summary>
    public virtual bool SendSMS(byte[] _pduData)
    {
      return (bool)runATCommunication(new dCommunicationRequest(sendSMS), _pduData);
    }
    #endregion

    #region iCallManager

    /// <summary>
    /// Active calls are read over OBEX, while dialing and hang-up below go over AT.
    /// </summary>
    private object getActiveCalls(object[] _params, ref object _result1)
    {
      return ((OBEX.cObexClient_GDP04)this.obexClient).GetActiveCalls();
    }

    public virtual cCallList GetActiveCalls()
    {
      return (cCallList)runOBEXCommunication(new dCommunicationRequest(getActiveCalls));
    }

    /// <summary>
    /// Dials through the AT client with the number as given.
    /// </summary>
    private object dialPhoneNumber(object[] _params, ref object _result1)
    {
      return this.atClient.DialPhoneNumber((string)_params[0]);
    }

    public virtual bool DialPhoneNumber(string _phoneNumber)
    {
      return (bool)runATCommunication(new dCommunicationRequest(dialPhoneNumber), _phoneNumber);
    }

    private object hangUpCalls(object[] _params, ref object _result1)
    {
      return this.atClient.HangUpCalls();
    }

    public virtual bool HangUpCalls()
    {
      return (bool)runATCommunication(new dCommunicationRequest(hangUpCalls));
    }

    /// <summary>
    /// Gets a value indicating whether driver interface is able to shows its own CallManager.
    /// </summary>
    /// <value>True if driver interface is able to show its CallManager, otherwise false.</value>
    public bool ShowCallManager { get { return true; } }

    public event dActiveCallListChanged OnActiveCallListChanged;




    #endregion

    #region iSMSConfiguration

    /// <summary>
    /// Assigns the SMSC number property of the AT client and reports true whenever the assignment
    /// does not throw.
    /// </summary>
    private object setSMSCNumber(object[] _params, ref object _result1)
    {
      this.atClient.SMSCNumber = (string)_params[0];
      return true;
    }

    /// <summary>
    /// Sets SMSC number to the mobile device.
    /// </summary>
    /// <param name="_SMSCNumber">The SMSC number.</param>
    /// <returns></returns>
    public virtual bool SetSMSCNumber(string _SMSCNumber)
    {
      return (bool)(bool)runATCommunication(new dCommunicationRequest(setSMSCNumber), _SMSCNumber);
    }


    /// <summary>
    /// Reads the SMSC number from the AT client property inside the AT communication wrapper.
    /// </summary>
    private object getSMSCNumber(object[] _params, ref object _result1)
    {
      return this.atClient.SMSCNumber;
    }

    /// <summary>
    /// Gets the SMSC number from the device.
    /// </summary>
    /// <returns></returns>
    public virtual string GetSMSCNumber()
    {
      return (string)runATCommunication(new dCommunicationRequest(getSMSCNumber));
    }

    #endregion iSMSConfiguration

    #region iRealTimeClock

    /// <summary>
    /// The clock is set and read over OBEX, not through an AT command.
    /// </summary>
    private object setRealTimeClock(object[] _params, ref object _result1)
    {
      return ((OBEX.cObexClient_GDP04)this.obexClient).SetRealTimeClock((DateTime)_params[0]);
    }

    /// <summary>
    /// 
    /// <example>
    /// <seealso cref="iRealTimeClock.SetRealTimeClock"/>
    /// </example>
    /// </summary>
    /// <param name="_realTimeClockValue"></param>
    /// <returns></returns>
    public virtual bool SetRealTimeClock(DateTime _realTimeClockValue)
    {
      return (bool)runOBEXCommunication(new dCommunicationRequest(setRealTimeClock), _realTimeClockValue);
    }

    private object getRealTimeClock(object[] _params, ref object _result1)
    {
      return ((OBEX.cObexClient_GDP04)this.obexClient).GetRealTimeClock();
    }

    /// <summary>
    /// 
    /// <example>
    /// <seealso cref="iRealTimeClock.GetRealTimeClock"/>
    /// </example>
    /// </summary>
    /// <returns></returns>
    public virtual DateTime GetRealTimeClock()
    {
      return (DateTime)runOBEXCommunication(new dCommunicationRequest(getRealTimeClock));
    }

    /// <summary>
    /// Explicit interface implementation: the clock is reported as configured automatically.
    /// </summary>
    bool iRealTimeClock.ConfigureRealTimeClockAutomatically
    {
      get { return true; }
    }

    #endregion

    #region iSIMPhoneBook

    /// <summary>
    /// Removes all records from the currently selected SIM phone book storage and returns the AT
    /// client's error code.
    /// </summary>
    private object deleteSIMPhoneBook(object[] _params, ref object _result1)
    {
      return this.atClient.DeleteAllSIMPhoneBookRecord();
    }


    /// <summary>
    /// Deletes the sim phone book.
    /// </summary>
    /// <returns></returns>
    public virtual eErrorCodeSIMPhoneBook DeleteSIMPhoneBook()
    {
      return (eErrorCodeSIMPhoneBook)runATCommunication(new dCommunicationRequest(deleteSIMPhoneBook), null);
    }

    /// <summary>
    /// Chooses which SIM phone book memory later record operations work on; GDP04Inicialization
    /// starts with SM.
    /// </summary>
    private object setSIMPhoneBookStorageType(object[] _params, ref object _result1)
    {
      return this.atClient.SetSIMPhoneBookStorageType((eATClientPhoneBookMemoryStorageType)_params[0]);
    }

    /// <summary>
    /// Sets the type of the phone book storage.
    /// </summary>
    /// <param name="_storage">The storage type.</param>
    /// <returns>True on success, otherwise false.</returns>
    public virtual bool SetSIMPhoneBookStorageType(eATClientPhoneBookMemoryStorageType _storage)
    {
      return (bool)runATCommunication(new dCommunicationRequest(setSIMPhoneBookStorageType), _storage);
    }

    /// <summary>
    /// Reads all records into vCards and passes them out through _result1 while the error code is
    /// the return value.
    /// </summary>
    private object getSIMPhoneBook(object[] _params, ref object _result1)
    {
      cVCardArray vCards;
      object ret = this.atClient.GetAllSIMPhoneBookRecords(out vCards);
      _result1 = vCards;
      return ret;
    }

    /// <summary>
    /// Gets the SIM phone book.
    /// </summary>
    /// <param name="_phoneBook">The phone book read.</param>
    /// <returns>The error code of the operation.</returns>
    public virtual eErrorCodeSIMPhoneBook GetSIMPhoneBook(out cVCardArray _phoneBook)
    {
      // The error code and the cards come back separately: one as the return value, the other
      // through res.
      object res = null;
      eErrorCodeSIMPhoneBook ret = (eErrorCodeSIMPhoneBook)runATCommunication(new dCommunicationRequest(getSIMPhoneBook), null, ref res);
      _phoneBook = (cVCardArray)res;
      return ret;
    }

    private object addSIMPhoneBookItem(object[] _params, ref object _result1)
    {
      return this.atClient.AddSIMPhoneBookRecord((cVCard)_params[0]);
    }

    /// <summary>
    /// Adds the SIM phone book item.
    /// </summary>
    /// <param name="_vcard">The _vcard.</param>
    /// <returns>The error code of the operation.</returns>
    public virtual eErrorCodeSIMPhoneBook AddSIMPhoneBookItem(cVCard _vcard)
    {
      return (eErrorCodeSIMPhoneBook)runATCommunication(new dCommunicationRequest(addSIMPhoneBookItem), _vcard);
    }

    /// <summary>
    /// Parameter 0 is the card and parameter 1 the record index on the SIM.
    /// </summary>
    private object changeSIMPhoneBookItem(object[] _params, ref object _result1)
    {
      return this.atClient.ChangeSIMPhoneBookRecord((cVCard)_params[0], (int)_params[1]);
    }

    /// <summary>
    /// Changes the SIM phone book item.
    /// </summary>
    /// <param name="_item">The _item.</param>
    /// <param name="_index">The _index.</param>
    /// <returns>The error code of the operation.</returns>
    public virtual eErrorCodeSIMPhoneBook ChangeSIMPhoneBookItem(cVCard _item, int _index)
    {
      return (eErrorCodeSIMPhoneBook)runATCommunication(new dCommunicationRequest(changeSIMPhoneBookItem), _item, _index);
    }

    private object deleteSIMPhoneBookItem(object[] _params, ref object _result1)
    {
      return this.atClient.DeleteSIMPhoneBookRecord((int)_params[0]);
    }

    /// <summary>
    /// Deletes the SIM phone book item.
    /// </summary>
    /// <param name="_index">The phone book item index.</param>
    /// <returns>The error code of the operation.</returns>
    public virtual eErrorCodeSIMPhoneBook DeleteSIMPhoneBookItem(int _index)
    {
      return (eErrorCodeSIMPhoneBook)runATCommunication(new dCommunicationRequest(deleteSIMPhoneBookItem), _index);
    }

    /// <summary>
    /// The AT client reports the FDN lock state through an out value, passed back through _result1.
    /// </summary>
    private object fdnLockState(object[] _params, ref object _result1)
    {
      bool res = false;
      object ret = this.atClient.FDNLockState(out res);
      _result1 = res;
      return ret;
    }

    public virtual eErrorCodeSIMPhoneBook FDNLockState(out bool _state)
    {
      object res = null;
      eErrorCodeSIMPhoneBook ret = (eErrorCodeSIMPhoneBook)runATCommunication(new dCommunicationRequest(fdnLockState), null, ref res);
      // Unboxes the state set by the worker; the operation's error code is returned separately.
      _state = (bool)res;
      return ret;
    }

    /// <summary>
    /// PIN2 is given to the AT client to enable FDN.
    /// </summary>
    private object lockFDN(object[] _params, ref object _result1)
    {
      return this.atClient.LockFDN((string)_params[0]);
    }

    /// <summary>
    /// Locks the FDN.
    /// </summary>
    /// <param name="_pin2">The pin2.</param>
    /// <returns>The error code of the operation.</returns>
    public virtual eErrorCodeSIMPhoneBook LockFDN(string _pin2)
    {
      return (eErrorCodeSIMPhoneBook)runATCommunication(new dCommunicationRequest(lockFDN), _pin2);
    }

    private object unlockFDN(object[] _params, ref object _result1)
    {
      return this.atClient.UnlockFDN((string)_params[0]);
    }

    /// <summary>
    /// Unlocks the FDN.
    /// </summary>
    /// <param name="_pin2">The pin2.</param>
    /// <returns>The error code of the operation.</returns>
    public virtual eErrorCodeSIMPhoneBook UnlockFDN(string _pin2)
    {
      return (eErrorCodeSIMPhoneBook)runATCommunication(new dCommunicationRequest(unlockFDN), _pin2);
    }

    /// <summary>
    /// Returns the supported storage types through _result1 and the error code as the result.
    /// </summary>
    private object getSIMPhoneBookSupportedTypes(object[] _params, ref object _result1)
    {
      eATClientPhoneBookMemoryStorageType[] tmp;
      object ret = this.atClient.GetSIMPhoneBookSupportedTypes(out tmp);
      _result1 = tmp;
      return ret;
    }

    /// <summary>
    /// Gets the type of the SIM phone book supported.
    /// </summary>
    /// <param name="_supportedTypes">The supported types.</param>
    /// <returns>The error code of the operation.</returns>
    public virtual eErrorCodeSIMPhoneBook GetSIMPhoneBookSupportedTypes(out eATClientPhoneBookMemoryStorageType[] _supportedTypes)
    {
      object res = null;
      eErrorCodeSIMPhoneBook ret = (eErrorCodeSIMPhoneBook)runATCommunication(new dCommunicationRequest(getSIMPhoneBookSupportedTypes), null, ref res);
      _supportedTypes = (eATClientPhoneBookMemoryStorageType[])res;

      return ret;
    }

    /// <summary>
    /// Queries the memory storage info of the phone book and passes the structure back through
    /// _result1.
    /// </summary>
    private object getSIMPhoneBookInfo(object[] _params, ref object _result1)
    {
      sATClientPhoneBookMemoryStorageInfo tmp;
      object ret = this.atClient.GetPhoneBookMemoryStorageInfo(out tmp);
      _result1 = tmp;
      return ret;
    }

    /// <summary>
    /// Gets the  phone book info.
    /// </summary>
    /// <param name="_phoneBookInfo">The phone book info.</param>
    /// <returns>The error code of the operation.</returns>
    public virtual eErrorCodeSIMPhoneBook GetSIMPhoneBookInfo(out sATClientPhoneBookMemoryStorageInfo _phoneBookInfo)
    {
      object res = null;
      eErrorCodeSIMPhoneBook ret = (eErrorCodeSIMPhoneBook)runATCommunication(new dCommunicationRequest(getSIMPhoneBookInfo), null, ref res);
      _phoneBookInfo = (sATClientPhoneBookMemoryStorageInfo)res;
      return ret;
    }

    #endregion

    #region iSIMManagement
    /// <summary>
    /// Reads the SIM state property of the AT client inside the AT communication wrapper.
    /// </summary>
    private object getSIMState(object[] _params, ref object _result1)
    {
      return atClient.SIMState;
    }

    /// <summary>
    /// Gets the state of the SIM.
    /// </summary>
    /// <returns>The SIM state.</returns>
    public virtual eSIMState GetSIMState()
    {
      return (eSIMState)runATCommunication(new dCommunicationRequest(getSIMState));
    }
    #endregion

    #region iSIMPinManagement

    public bool RememberPIN(string _pin)
    {
      return true;
    }

    /// <summary>
    /// Disables the SIM PIN with "AT+CLCK" on the "SC" facility. A null or non-numeric PIN returns
    /// false without sending anything, e.g. "12a4". For "1234" the command is AT+CLCK="SC",0,1234,
    /// sent with full-control access and a 10000 timeout. An incorrect-password CME error returns
    /// false, OK returns true, and any other outcome throws ComLibraryException naming the command.
    /// </summary>
    private object disablePINProtection(object[] _params, ref object _result1)
    {
      string pin = _params[0] as string;
      // The regex requires one or more digits from start to end, so an empty PIN is also rejected.
      if (pin == null || !Regex.IsMatch(pin, @"\A\d+\z"))
        return false;

      string command = string.Format("AT+CLCK=\"SC\",0,{0}", pin);
      cATResponse r = ((this.ATClient.SendATCommandRepeated(command, eATClientAccessLevel.FULL_CONTROL, eATResponse.CMEERROR | eATResponse.OK,
           eATResponse.ERROR, 10000, true)));
      if (r.Result == eATResponse.CMEERROR)
      {
        if (r.CMEErrorCode == eCMEErrorCode.Incorrect_password)
        {
          return false;
        }
      }

      if (r.Result == eATResponse.OK)
      {
        return true;
      }

      throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_COMMAND_INVALID_RESPONSE, "wrong " + command + " response");

    }

    /// <summary>
    /// Worker for AuthenticationPIN: hands the PIN to the AT client.
    /// </summary>
    private object authenticationPIN(object[] _params, ref object _result1)
    {
      return atClient.AuthenticationPIN((string)_params[0]);
    }

    public virtual bool AuthenticationPIN(string _pin)
    {
      return (bool)runATCommunication(new dCommunicationRequest(authenticationPIN), _pin);
    }

    /// <summary>
    /// Parameter 0 is the PUK and parameter 1 the new PIN, in that order.
    /// </summary>
    private object authenticationPUK(object[] _params, ref object _result1)
    {
      return atClient.AuthenticationPUK((string)_params[0], (string)_params[1]);
    }

    public virtual bool AuthenticationPUK(string _puk, string _newPin)
    {
      return (bool)runATCommunication(new dCommunicationRequest(authenticationPUK), _puk, _newPin);
    }

    private object authenticationPIN2(object[] _params, ref object _result1)
    {
      return atClient.AuthenticationPIN2((string)_params[0]);
    }

    public virtual bool AuthenticationPIN2(string _pin)
    {
      return (bool)runATCommunication(new dCommunicationRequest(authenticationPIN2), _pin);
    }

    /// <summary>
    /// Runs the digit check and AT+CLCK worker above inside the AT communication wrapper.
    /// </summary>
    public virtual bool DisablePINProtection(string _pin)
    {
      return (bool)runATCommunication(new dCommunicationRequest(disablePINProtection), _pin);
    }

    /// <summary>
    /// Parameter 0 is the PUK2 and parameter 1 the new PIN2.
    /// </summary>
    private object authenticationPUK2(object[] _params, ref object _result1)
    {
      return atClient.AuthenticationPUK2((string)_params[0], (string)_params[1]);
    }

    public virtual bool AuthenticationPUK2(string _puk, string _newPin)
    {
      return (bool)runATCommunication(new dCommunicationRequest(authenticationPUK2), _puk, _newPin);
    }


    /// <summary>
    /// Reads the remaining PIN or PUK attempts with Siemens ^SPIC commands. "AT^SPIC?" tells which
    /// code is pending; when it is "SIM PIN", AT^SPIC="SC" gives the PIN count and the PUK count is
    /// the fixed 8. When it is "SIM PUK", the PIN count is 0 and the query result is the PUK count.
    /// Any other state, including a failed or unparsed first query, yields the fixed 3 and 8. Only
    /// a failed parse of the count query returns false.
    /// </summary>
    private bool pinPukAttemptsRemaining(out int _attemptsPIN, out int _attemptsPUK)
    {
      _attemptsPIN = 0;
      _attemptsPUK = 0;

      cATResponse atResponse;
      string atCommand;

      // Check the current state first...
      atCommand = "AT^SPIC?";
      // Goes through this driver's SendATCommand, so each query runs inside the AT communication
      // wrapper with a 3000 timeout.
      atResponse = this.SendATCommand(atCommand, eATResponse.OK, eATResponse.ERROR, 3000);

      string pinType = null;
      cATClientSiemens.PARSE_CSPIC_CODE(atResponse, out pinType);

      int result = 0;

      // Check which PIN/PUK is currently required
      if (pinType == "SIM PIN")
      {
        atCommand = string.Format("AT^SPIC=\"SC\"");
        atResponse = this.SendATCommand(atCommand, eATResponse.OK, eATResponse.ERROR, 3000);
        if (!cATClientSiemens.PARSE_CSPIC_RESULT(atResponse, out result))
          return false;

        _attemptsPIN = result;
        // The PUK count is not queried in this state.
        _attemptsPUK = 8;

        return true;
      }
      if (pinType == "SIM PUK")
      {
        atCommand = string.Format("AT^SPIC=\"SC\"");
        atResponse = this.SendATCommand(atCommand, eATResponse.OK, eATResponse.ERROR, 3000);

        if (!cATClientSiemens.PARSE_CSPIC_RESULT(atResponse, out result))
          return false;

        _attemptsPIN = 0;
        _attemptsPUK = result;

        return true;
      }

      // No PIN or PUK is pending, so fixed counts are returned without a second query.
      _attemptsPIN = 3;
      _attemptsPUK = 8;

      return true;
    }

    /// <summary>
    /// Same flow as pinPukAttemptsRemaining but for PIN2/PUK2: it looks for "SIM PIN2" and "SIM
    /// PUK2" and queries the "PS" facility with AT^SPIC="PS". An unrecognized state gives the fixed
    /// 3 and 8.
    /// </summary>
    private bool pin2Puk2AttemptsRemaining(out int _attemptsPIN, out int _attemptsPUK)
    {
      _attemptsPIN = 0;
      _attemptsPUK = 0;

      cATResponse atResponse;
      string atCommand;

      // Check the current state first...
      atCommand = "AT^SPIC?";
      atResponse = this.SendATCommand(atCommand, eATResponse.OK, eATResponse.ERROR, 3000);

      string pinType = null;
      cATClientSiemens.PARSE_CSPIC_CODE(atResponse, out pinType);

      int result = 0;

      // Check which PIN/PUK is currently required
      if (pinType == "SIM PIN2")
      {
        atCommand = string.Format("AT^SPIC=\"PS\"");
        atResponse = this.SendATCommand(atCommand, eATResponse.OK, eATResponse.ERROR, 3000);
        if (!cATClientSiemens.PARSE_CSPIC_RESULT(atResponse, out result))
          return false;

        _attemptsPIN = result;
        _attemptsPUK = 8;

        return true;
      }
      if (pinType == "SIM PUK2")
      {
        atCommand = string.Format("AT^SPIC=\"PS\"");
        atResponse = this.SendATCommand(atCommand, eATResponse.OK, eATResponse.ERROR, 3000);

        if (!cATClientSiemens.PARSE_CSPIC_RESULT(atResponse, out result))
          return false;

        _attemptsPIN = 0;
        _attemptsPUK = result;

        return true;
      }

      _attemptsPIN = 3;
      _attemptsPUK = 8;

      return true;
    }

    /// <summary>
    /// Public entry for the PIN/PUK counts; both outputs are zero unless the private method sets
    /// them.
    /// </summary>
    public virtual bool PinPukAttemptsRemaining(out int _attemptsPIN, out int _attemptsPUK)
    {
      _attemptsPIN = 0;
      _attemptsPUK = 0;
      return pinPukAttemptsRemaining(out _attemptsPIN, out _attemptsPUK);
    }

    public virtual bool Pin2Puk2AttemptsRemaining(out int _attemptsPIN, out int _attemptsPUK)
    {
      _attemptsPIN = 0;
      _attemptsPUK = 0;
      return pin2Puk2AttemptsRemaining(out _attemptsPIN, out _attemptsPUK);
    }

    public event dSIMCardChangeEventHandler OnSIMCardChange;
    #endregion



    #region iATCommands

    /// <summary>
    /// Unpacks SendATCommand's parameters in order: command, response mask, repeat mask, timeout
    /// and attempts. It always sends with full-control access and true for the flag passed before
    /// the attempt count.
    /// </summary>
    private object sendATCommand(object[] _params, ref object _result1)
    {
      return atClient.SendATCommandRepeated((string)_params[0],
        eATClientAccessLevel.FULL_CONTROL, (eATResponse)_params[1], (eATResponse)_params[2],
        (int)_params[3], true, (uint)_params[4]);
    }


    #region ISAATCommands

    /// <summary>
    /// Overrides the base five-argument SendATCommand so that raw AT commands also run through
    /// runATCommunication.
    /// </summary>
    public override cATResponse SendATCommand(string _command, eATResponse _responseMask, eATResponse _repeateMask, int _timeOut, uint _attempts)
    {
      return (cATResponse)runATCommunication(new dCommunicationRequest(sendATCommand), _command,
        _responseMask, _repeateMask, _timeOut, _attempts);
    }

    #endregion


    #endregion

    #region iGSMVersion

    /// <summary>
    /// Parses the response of the revision request.
    /// </summary>
    /// <returns>The GSM firmware version</returns>
    protected virtual string parseGSMVersionResponse(cATResponse _response)
    {
      // Takes only the first data line and returns what follows "REVISION " up to its end, e.g.
      // "REVISION 01.23" gives "01.23"; a null response, no data or no match gives "".
      string revision = "";

      if (_response != null && _response.Data.Length > 0)
      {
        Regex regEx = new Regex(@"\AREVISION\ (.*)\Z");
        Match match = regEx.Match(_response.Data[0]);
        if (match.Success && match.Groups.Count >= 2)
        {
          revision = match.Groups[1].Value;
        }
      }

      return revision;
    }

    /// <summary>
    /// Gets the version of the GSM firmware.
    /// </summary>
    /// <returns>The GSM firmware version. Or return empty string ("") if the operation fails.</returns>
    public virtual string GSMVersion
    {
      // Sends AT+CGMR with a 1000 timeout, accepts OK and passes the response to
      // parseGSMVersionResponse, so a failure shows as an empty string rather than an exception
      // from parsing.
      get
      {
        string command = "AT+CGMR";

        cATResponse response = null;

        response = SendATCommand(command, eATResponse.OK, eATResponse.NOT_DEFINED, 1000);

        return parseGSMVersionResponse(response);
      }
    }

    #endregion

    #region iMemoryManagement

    /// <summary>
    /// Uses the base OBEX client type; parameters are offset, address and length, in that order.
    /// </summary>
    private object getMemory(object[] _params, ref object _result1)
    {
      return obexClient.GetMemory((ushort)_params[0], (ushort)_params[1], (ushort)_params[2]);
    }

    public virtual byte[] GetMemory(ushort _offSet, ushort _address, ushort _length)
    {
      return (byte[])runOBEXCommunication(new dCommunicationRequest(getMemory), _offSet, _address, _length);
    }

    /// <summary>
    /// Writes the byte array at the given offset and address over OBEX and returns the client's
    /// success flag.
    /// </summary>
    private object setMemory(object[] _params, ref object _result1)
    {
      return obexClient.SetMemory((ushort)_params[0], (ushort)_params[1], (byte[])_params[2]);
    }

    public virtual bool SetMemory(ushort _offSet, ushort _address, byte[] _data)
    {
      return (bool)runOBEXCommunication(new dCommunicationRequest(setMemory), _offSet, _address, _data);
    }

    /// <summary>
    /// Reports that memory change notifications are not supported.
    /// </summary>
    public virtual bool MemoryChangedEventSupported
    {
      get { return false; }
    }

    public virtual event EventHandler MemoryChanged;
    #endregion

    #region iResourcesInterface

    /// <summary>
    /// All three 16x16 variants return the same image.
    /// </summary>
    public Image Icon16x16 { get { return Properties.Resources.phone16x16_B; } }
    public Image Icon16x16_Update { get { return Properties.Resources.phone16x16_B; } }
    public Image Icon16x16_Error { get { return Properties.Resources.phone16x16_B; } }
    public Image Icon32x32 { get { return Properties.Resources.phone32x32_B; } }
    public Image Icon48x48 { get { return Properties.Resources.phone48x48_B; } }
    public Image Photo { get { return Properties.Resources.GDP; } }

    #endregion

    #region iAdaptorState

    /// <summary>
    /// trLock guards trReceived and trAdapterOn, which are written by onTestResponse and read by
    /// IsDeviceUpdateReady.
    /// </summary>
    private object trLock = new object();   //obj for guard 
    /// <summary>
    /// Signalled by onTestResponse so the waiting loop in IsDeviceUpdateReady wakes before its 100
    /// ms wait runs out.
    /// </summary>
    private ManualResetEvent trResetEvent = new ManualResetEvent(false);
    /// <summary>
    /// Adapter state from the last parsed ^JTEST line; only meaningful after trReceived is true.
    /// </summary>
    private bool trAdapterOn;
    /// <summary>
    /// Set when a ^JTEST line arrives; cleared at the start of each query so an earlier reply is
    /// not reused.
    /// </summary>
    private bool trReceived;

    /// <summary>
    /// Asks the device for its test status and returns whether the adapter is reported on. It sends
    /// "\nAT^JTEST2" (400 timeout, 3 attempts) and, after OK, polls for the unsolicited ^JTEST line
    /// for up to about 1000 ms. Each round checks the flag under the lock, then waits up to 100 ms
    /// on the event. A non-OK reply or no ^JTEST line in time throws ComLibraryException.
    /// </summary>
    public bool IsDeviceUpdateReady
    {
      get
      {
        // Clears the flag and the event before sending so that only a reply to this request ends
        // the wait.
        lock (trLock)
        {
          trReceived = false;
          trResetEvent.Reset();
        }

        // Replaces any previously requested responses with "^JTEST" so the AT client reports that
        // line to onTestResponse.
        this.atClient.RequestedResponses.Clear();
        this.atClient.RequestedResponses.Add("^JTEST");
        // Removing the handler before adding it keeps exactly one subscription even when this
        // property is read many times.
        this.atClient.OnRequestedResponseReceived -= new dRequestedResponseReceivedEventHandler(onTestResponse);
        this.atClient.OnRequestedResponseReceived +=new dRequestedResponseReceivedEventHandler(onTestResponse);
      
        cATResponse response = this.SendATCommand("\nAT^JTEST2", eATResponse.OK | eATResponse.ERROR, eATResponse.ERROR, 400, 3);

        if (response.Result == eATResponse.OK)
        {
          DateTime start = DateTime.Now;

          while (true)
          {
            //lock mutex for safe cycle waiting
            lock(trLock)
            {
              if (trReceived)
                return trAdapterOn;
            }

            // The 1000 ms limit is measured from the OK reply, so a reply arriving during the last
            // 100 ms wait is still caught by the next check.
            if ((DateTime.Now - start).TotalMilliseconds > 1000)
              throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_COMMAND_INVALID_RESPONSE, "Unable to get adaptor state");

            trResetEvent.WaitOne(100, false);
          }
        }

        throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_COMMAND_INVALID_RESPONSE, "Unable to get adaptor state");
      }
    }

    /// <summary>
    /// Runs when the AT client delivers the requested ^JTEST line. It parses up to three numeric
    /// fields and records the third as the adapter flag under the lock, then signals the event
    /// outside the lock.
    /// </summary>
    private void onTestResponse(object _sender, cRequestedResponseEventArgs _e)
    {


      //lock monitor
      lock (trLock)
      {
        // The flag is set even when the line does not parse, so the waiting query returns instead
        // of timing out.
        trReceived = true;
        // \x5E is the caret, so the pattern matches lines such as "^JTEST:0,3800,1"; the three
        // groups take 1–3, 1–4 and 1–4 digits.
        Regex regEx = new Regex(@"\A\x5EJTEST:(?<result>\d{1,3}),(?<batery>\d{1,4}),(?<adapter>\d{1,4})");
        Match match = regEx.Match(_e.Data);

        // For "^JTEST:0,3800,1" the adapter group is "1" and the result is true. If the line does
        // not match, the group's value is empty and the adapter is reported off.
        trAdapterOn = match.Groups["adapter"] == null || match.Groups["adapter"].Value == "1";

      }

      //system unlock
      trResetEvent.Set();
    }


    #endregion

    #region iGSMNetworkInfo

    /// <summary>
    /// Parses the IMSI query response.
    /// </summary>
    /// <param name="_response">The response.</param>
    /// <returns></returns>
    protected virtual bool parseIMSIResponse(cATResponse _response, out string _imsi)
    {
      // _imsi is "" on every path that returns false.
      _imsi = "";
      if (_response != null)
      {
        if (_response.Result == eATResponse.OK && _response.Data.Length > 0)
        {
          // Accepts the first data line only when it consists entirely of 14 or 15 digits, e.g.
          // "123456789012345"; otherwise false.
          Regex regEx = new Regex(@"\A(\d{14,15})\Z");
          Match match = regEx.Match(_response.Data[0]);
          if (match.Success)
            if (match.Groups.Count >= 2)
          {
            _imsi = match.Groups[1].Value;
            return true;
          }
        }
      }

      return false;
    }

    public virtual bool GetIMSI(out string _imsi)
    {
      // Sends AT+CIMI with a 1000 timeout and parses the reply; the outcome depends on
      // parseIMSIResponse, including when the reply is not OK.
      string command = "AT+CIMI";

      cATResponse response = null;

      response = SendATCommand(command, eATResponse.OK, eATResponse.NOT_DEFINED, 1000);

      return parseIMSIResponse(response, out _imsi);
    }
    #endregion

    
  }
}
