namespace SOLRITOR.Devices.EYE02
{
  using System;
  using System.Reflection;
  using SOLRITOR.Communication;
  using SOLRITOR.Communication.ATCOMMANDS;
  using SOLRITOR.Communication.Interfaces;
  using SOLRITOR.Communication.OBEX;
  using SOLRITOR.Devices.EYE02.OBEX;

  /// <summary>
  /// Extended to support new functionality from JR425.1.7. (Thi second parameter ^JPG for PGX/PGY control and new parameter in ^JDINFO)
  /// </summary>
  public class cEYE02Driver_JR425_1_7 : cEYE02Driver_JR425_1_6, iEventStore, iEventStoreBasic, iPGXYControl, iErrorIndicatorInterface, iGSMTestInterface
  {

    /// <summary>
    /// Flag values combine bitwise; the gaps between them (8, 16, 512 and others) are not defined
    /// here. The top bit is reached through unchecked because it does not fit a positive int.
    /// </summary>
    [System.Flags]
    public enum eErrorIndicators_EYE02_v1_0
    {
      /// <summary>SD card error</summary>
      ML_Error_SDcard = 1,
      /// <summary>Reformat request</summary>
      ML_Error_FATformat = 2,
      /// <summary>SD card full</summary>
      ML_Error_SDfull = 4,
      /// <summary>GSM error SIM failure</summary>
      ML_Error_SIMfailure = 32,
      /// <summary>GSM error Pin required</summary>
      ML_Error_SIMpin = 64,
      /// <summary>GSM error Module on fault</summary>
      ML_Error_GSMon = 128,
      /// <summary>GSM error Registration</summary>
      ML_Error_GSMreg = 256,
      /// <summary>Battery error Not inserted</summary>
      ML_Error_BatNotIns = 1024,
      /// <summary>Battery error Discharged</summary>
      ML_Error_BatDischarged = 2048,
      /// <summary>Battery error Fault</summary>
      ML_Error_BatFault = 4096,
      /// <summary>Internal error Detectors</summary>
      ML_Error_IntDetectors = 65536,
      /// <summary>Internal error Radio link</summary>
      ML_Error_RFlost = 131072,
      /// <summary>Battery error RF charged</summary>
      ML_Error_RFbattery = 262144,
      /// <summary>AC test feedback (this is only inverse information)</summary>
      ML_NonError_AC = 1073741824,
      /// <summary>One of the error indicator is critical requires service.</summary>
      ML_Error_Critical = unchecked((int)0x80000000),
    }

    /// <summary>PGX state changed event handler.</summary>
    private EventHandler pgxStateChanged;
    /// <summary>PGY state changed event handler.</summary>
    private EventHandler pgyStateChanged;

    /// <summary>Overriden method to support longer event names.</summary>
    public override cEventTextTableParser EventShortcuts
    {
      get
      {
        // Lazy load: the table is built on first read and reused afterwards, so a failed stream
        // open surfaces here and not in the constructor.
        if (this.eventShortcuts == null)
        {
          // The resources are looked up in the assembly of the 1.0 driver, so the table file must
          // be embedded there.
          Assembly assembly = System.Reflection.Assembly.GetAssembly(typeof(cEYE02Driver_JR425_1_0));
          // The numbers 3 and 5 are passed unchanged to cEventTextTableParser; they differ from
          // the 0 and 2 used for the sources table.
          this.eventShortcuts = new cEventTextTableParser(assembly.GetManifestResourceStream("SOLRITOR.Devices.EYE02.EventTables.JR43002_Events.csv"), 3, 5);
        }
        return this.eventShortcuts;
      }
    }

    /// <summary>Overriden method to support longer event names.</summary>
    public override cEventTextTableParser SourceShortcuts
    {
      get
      {
        if (this.sourceShortcuts == null)
        {
          Assembly assembly = System.Reflection.Assembly.GetAssembly(typeof(cEYE02Driver_JR425_1_0));
          this.sourceShortcuts = new cEventTextTableParser(assembly.GetManifestResourceStream("SOLRITOR.Devices.EYE02.EventTables.JR43002_Sources.csv"), 0, 2);
        }
        return this.sourceShortcuts;
      }

    }


    #region iPGXYControl derivatives

    /// <summary>
    /// Set PGX or PGY output on/off.
    /// </summary>
    /// <param name="_params">True for PGX, false for PGY; true to switch on.</param>
    /// <param name="_result1"></param>
    /// <returns></returns>
    private object setPGState(object[] _params, ref object _result1)
    {
      // The caller must pass exactly two booleans in this order: output selector first (true is
      // PGX, false is PGY), then the requested state.
      bool _pgx = (bool)_params[0];
      bool _on = (bool)_params[1];

      // Example: PGX with on gives "AT^JPGX=1", and PGY with off gives "AT^JPGY=0".
      string atcommand = string.Format("AT^JPG{0}={1}", _pgx ? 'X' : 'Y', _on ? '1' : '0');
      cATResponse response = this.atClient.SendATCommand(atcommand);
      // Any result other than OK becomes an exception, so callers of SetPGXState and SetPGYState
      // never get a silent failure.
      if (response.Result != eATResponse.OK)
      {
        throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.FailureInCommunication, "AT command " + atcommand + " " + response.Result);
      }
      return null;
    }

    /// <summary>
    /// Set PGX on/off
    /// </summary>
    /// <param name="_on"></param>
    public void SetPGXState(bool _on)
    {
      this.runATCommunication(new dCommunicationRequest(this.setPGState), true, _on);
    }

    /// <summary>
    /// Set PGY on/off
    /// </summary>
    /// <param name="_on"></param>
    public void SetPGYState(bool _on)
    {
      this.runATCommunication(new dCommunicationRequest(this.setPGState), false, _on);
    }

    /// <summary>
    /// Request pgx/pgy state
    /// </summary>
    /// <param name="_params"></param>
    /// <param name="_result1"></param>
    /// <returns></returns>
    private object getPGState(object[] _params, ref object _result1)
    {
      bool _pgx = (bool)_params[0];
      string atcommand = string.Format("AT^JPG{0}=?", _pgx ? 'X' : 'Y');
      cATResponse response = this.atClient.SendATCommand(atcommand);
      if (response.Result != eATResponse.OK)
      {
        throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.FailureInCommunication, "AT command " + atcommand + " " + response.Result);
      }
      else
      {
        // An OK reply with no data lines is treated as a communication failure, not as "off".
        if (response.Data.Length < 1)
        {
          throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.FailureInCommunication, "AT command " + atcommand + " resp.length=" + response.Data.Length);
        }
        else
        {
          string sData = "";
          // Lines are scanned in order and the first one beginning with "^JPG:" decides the
          // result; the others are only kept for the error text.
          foreach (string line in response.Data)
          {
            sData += line + ";";
            // Substring(0, 5) throws on a line shorter than five characters, so a short line ahead
            // of the "^JPG:" line ends the read with an exception.
            if (line.Substring(0, 5).ToUpper() == "^JPG:")
            {
              // Only the exact text "1" after the prefix means on; any other value, including one
              // with spaces, reads as off.
              return line.Substring(5) == "1";              
            }
          }
          throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.FailureInCommunication, "AT command " + atcommand + " resp.data=" + sData);
        }
      }
    }

    /// <summary>
    /// True means PGX state is on.
    /// </summary>
    /// <param name="_on"></param>
    public void GetPGXState(out bool _on)
    {
      // The cast assumes runATCommunication returns the boolean produced by getPGState.
      _on = (bool)runATCommunication(new dCommunicationRequest(this.getPGState), true);
    }

    /// <summary>
    /// True means PGY state is on.
    /// </summary>
    /// <param name="_on"></param>
    public void GetPGYState(out bool _on)
    {
      _on = (bool)runATCommunication(new dCommunicationRequest(this.getPGState), false);
    }


    /// <summary>
    /// Event handler for pgx/pgy state changes.
    /// </summary>
    void atClient_OnRequestedResponseReceived_PGChanged(object sender, cRequestedResponseEventArgs e)
    {
      // Ids are compared exactly and case-sensitively; any other id is ignored here, because other
      // handlers on the same client event deal with them.
      if (e.Id == "^JPGX")
      {
        if (this.pgxStateChanged != null)
          this.pgxStateChanged(this, System.EventArgs.Empty);

        return;
      }

      if (e.Id == "^JPGY")
      {
        if (this.pgyStateChanged != null)
          this.pgyStateChanged(this, System.EventArgs.Empty);

        return;
      }
    }


    /// <summary>
    /// Notification for change in state of PGX output.
    /// </summary>
    public event EventHandler PGXStateChanged
    {
      add
      {
        this.pgxStateChanged += value;
        // The response id is added on every subscription, so the RequestedResponses collection
        // decides whether duplicates pile up.
        if (this.pgxStateChanged != null && this.atClient != null)
        {
          this.atClient.RequestedResponses.Add("^JPGX");
        }
      }
      remove
      {
        this.pgxStateChanged -= value;
        // The id is removed only when the last handler is gone. If atClient is still null at
        // subscribe time, nothing is registered, and later subscriptions do not catch up.
        if (this.pgxStateChanged == null && this.atClient != null)
        {
          this.atClient.RequestedResponses.Remove("^JPGX");
        }
      }
    }

    /// <summary>
    /// Notification for change in state of PGY output.
    /// </summary>
    public event EventHandler PGYStateChanged
    {
      add
      {
        this.pgyStateChanged += value;
        if (this.pgyStateChanged != null && this.atClient != null)
        {
          this.atClient.RequestedResponses.Add("^JPGY");
        }
      }
      remove
      {
        this.pgyStateChanged -= value;
        if (this.pgyStateChanged == null && this.atClient != null)
        {
          this.atClient.RequestedResponses.Remove("^JPGY");
        }
      }
    }

    /// <summary>
    /// If true devices supports PGX and PGY output setting
    /// </summary>
    public bool PGXYSupported
    {
      get { return true; }
    }

    #endregion iPGXYControl derivatives

    /// <summary>
    /// Ctor.
    /// </summary>
    public cEYE02Driver_JR425_1_7() { }

    /// <summary>
    /// Check device type string and version.
    /// </summary>
    /// <param name="_devModel">Device model string and version read from device.</param>
    /// <returns>True if device is supported.</returns>
    public override bool IsDeviceSupported(string _devModel, string _devProtocol)
    {
      // Both strings are upper-cased before comparing, so DEVICE_TYPE_NAME has to be upper case
      // for a match.
      return (_devModel.ToUpper() == cEYE02Driver_JR425_1_6.DEVICE_TYPE_NAME && _devProtocol.ToUpper() == "JR425.1.7");
    }

    protected override bool EYE02Inicialization(out string _openFailureDetails)
    {
      // The base initialisation must succeed first, because atClient is used right after it.
      if (!base.EYE02Inicialization(out _openFailureDetails))
      {
        return false;
      }


      // Add handlers for requested AT responses
      this.atClient.OnRequestedResponseReceived += new dRequestedResponseReceivedEventHandler(atClient_OnRequestedResponseReceived_GSMTest);

      // All three handlers share one client event, and each one filters by response id.
      this.atClient.OnRequestedResponseReceived += this.atClient_OnRequestedResponseReceived_PGChanged;

      this.atClient.OnRequestedResponseReceived += new dRequestedResponseReceivedEventHandler(atClient_OnRequestedResponseReceived_ErrIndicators);

      return true;
    }

    public override bool CheckDeviceNameLength(string _deviceName)
    {
      // The limit counts UTF-8 bytes, not characters: 31 ASCII characters pass, but 16 two-byte
      // characters make 32 bytes and fail.
      return System.Text.Encoding.UTF8.GetByteCount(_deviceName.ToCharArray()) < 32;
    }


    #region Error indicator derivatives
    /// <summary>
    /// Request error indicators from the device.
    /// </summary>
    /// <param name="_params"></param>
    /// <param name="_result1"></param>
    /// <returns></returns>
    private object getErrorIndicators(object[] _params, ref object _result1)
    {
      // If obexClient is not a cObexClient_EYE02, the 'as' yields null and the call throws.
      return (this.obexClient as cObexClient_EYE02).GetErrorIndicators();
    }

    /// <summary>
    /// Request error indicators from the device.
    /// </summary>
    private void getErrorIndicators()
    {
      try
      {
        this.errorIndicators = (cVErrorIndicators)this.runOBEXCommunication(new SOLRITOR.Communication.cBasicDriver.dCommunicationRequest(this.getErrorIndicators), null);
      }
      catch (ComLibraryException cle)
      {
        // AlreadyOpen is swallowed, which leaves errorIndicators unchanged, possibly still null;
        // every other error is rethrown.
        if (cle.ErrorCode != ComLibraryException.eComLibraryErrorCode.AlreadyOpen)
          throw cle;
      }
    }

    private cVErrorIndicators errorIndicators;

    private bool errorIndicatorsFormShown;

    private int errorIndicatorsShownErrorCode;

    /// <summary>
    /// Load error indicators from device to this class (only for a first time).
    /// </summary>
    public void LoadErrorIndicators()
    {
      this.getErrorIndicators();
    }

    /// <summary>
    ///  Returns true if any errors indicator is critical. Call getErrorIndicators before using.
    /// </summary>
    public bool CriticalFlag
    {
      get
      {
        // Loaded once and then cached; later reads do not refresh from the device unless
        // LoadErrorIndicators is called.
        if (this.errorIndicators == null)
          this.getErrorIndicators();

        return this.errorIndicators != null && this.errorIndicators.CriticalFlag;
      }
    }

    /// <summary>
    /// Returns device type "EYE02". 
    /// </summary>
    public string DeviceType { get { return "EYE02"; } }

    /// <summary>
    /// Property taht gets and sets the state error indivator display form.
    /// </summary>
    public bool ErrorIndicatorsShown
    {
      get { return this.errorIndicatorsFormShown; }
      set { this.errorIndicatorsFormShown = value; }
    }

    /// <summary>
    /// Property taht gets and sets the id of the last error indicator code shown.
    /// </summary>
    public int ErrorIndicatorsShownErrorCode
    {
      get { return this.errorIndicatorsShownErrorCode; }
      set { this.errorIndicatorsShownErrorCode = value; }
    }

    /// <summary>
    /// Error codes tat need attention of the user.
    /// </summary>
    public int ErrorCodes2Show
    {
      // Mask of every bit except FATformat, SIMpin, the AC feedback bit and the Critical bit.
      // Example: ~(2|64|1073741824|0x80000000) = 0x3FFFFFBD.
      get { return (int)~(eErrorIndicators_EYE02_v1_0.ML_Error_FATformat
        | eErrorIndicators_EYE02_v1_0.ML_Error_SIMpin
        | eErrorIndicators_EYE02_v1_0.ML_NonError_AC
        | eErrorIndicators_EYE02_v1_0.ML_Error_Critical); }
    }


    /// <summary>
    /// Returns actual error indicators or 0 if they could not be read. Call getErrorIndicators before using.
    /// </summary>
    public int ErrorCodes
    {
      get
      {
        if (this.errorIndicators == null)
          this.getErrorIndicators();

        // 0 means the indicators could not be read, which matches "no errors".
        return this.errorIndicators == null ? 0 : this.errorIndicators.ErrorIndicators;
      }
    }

    public bool SDCardInserted
    {
      get
      {
        // When the indicators cannot be read, ErrorCodes is 0, so this reports the card as
        // inserted.
        return (this.ErrorCodes & (int)(eErrorIndicators_EYE02_v1_0.ML_Error_SDcard)) == 0;
      }
    }


    #endregion Error indicator derivatives

    #region Error indicators on demand

    /// <summary>
    /// Error indicators on demand feature.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    void atClient_OnRequestedResponseReceived_ErrIndicators(object sender, cRequestedResponseEventArgs e)
    {
      string data = e.Id.ToString();

      // Unlike the PG handler, this check ignores case.
      if (data.ToUpper() == "^JERRINDICATOR")
      {
        if (this.errIndicatorsChangedHandler != null)
          this.errIndicatorsChangedHandler(this, System.EventArgs.Empty);
      }
    }

    EventHandler errIndicatorsChangedHandler;

    public event EventHandler ErrIndicatorsChanged
    {
      add
      {
        // The id is registered before the first handler is attached, and only when no handler
        // exists yet.
        if (this.errIndicatorsChangedHandler == null && this.atClient != null)
        {
          this.atClient.RequestedResponses.Add("^JERRINDICATOR");
        }
        this.errIndicatorsChangedHandler += value;
      }
      remove
      {
        this.errIndicatorsChangedHandler -= value;
        if (this.errIndicatorsChangedHandler == null && this.atClient != null)
        {
          this.atClient.RequestedResponses.Remove("^JERRINDICATOR");
        }
      }
    }

    #endregion Error indicators on demand

    #region iGSMTestInterface derivates

    /// <param name="_contactId"></param>
    /// <returns>Returns false in case of device failure otherwise true.</returns>
    public bool StartEmailTest(int _contactId)
    {
      // Returns right after the device accepts the command; the test result arrives later through
      // EmailTestFinished.
      cATResponse response = this.SendATCommand("AT^JTESTEML=" + _contactId, eATResponse.OK, eATResponse.ERROR, 1000, 1);
      return (response.Result == eATResponse.OK);
    }

    /// <param name="_contactId"></param>
    /// <returns>Returns false in case of device failure otherwise true.</returns>
    public bool StartMMSTest(int _contactId)
    {
      cATResponse response = this.SendATCommand("AT^JTESTMMS=" + _contactId, eATResponse.OK, eATResponse.ERROR, 1000, 1);
      return (response.Result == eATResponse.OK);
    }

    /// <returns>Returns false in case of device failure otherwise true.</returns>
    public bool StartInternetTest()
    {
      // The argument is passed to the device as written.
      cATResponse response = this.SendATCommand("AT^JCON=00000000", eATResponse.OK, eATResponse.ERROR, 1000, 1);
      return (response.Result == eATResponse.OK);
    }

    /// <summary>
    /// Method for logon error details on device.
    /// </summary>
    /// <param name="_res">Error details.</param>
    /// <returns>True if called succesfuly.</returns>
    public bool GetLastErrorDetails(out string[] _res)
    {
      // An empty array is assigned first, so the out value is never null even when the command
      // fails.
      _res = new string[] { };
      cATResponse response = this.SendATCommand("AT^JTESTRES", eATResponse.OK, eATResponse.ERROR, 1000, 1);

      if (response.Result != eATResponse.OK)
        return false;

      _res = response.Data;

      return true;
    }


    public event dGSMTestResultReceived EmailTestFinished
    {
      add
      {
        if (this.emailTestFinishedHandler == null && this.atClient != null)
          this.atClient.RequestedResponses.Add("^JEMLDONE:");

        this.emailTestFinishedHandler += value;
      }
      remove
      {
        this.emailTestFinishedHandler -= value;

        if (this.emailTestFinishedHandler == null && this.atClient != null)
          this.atClient.RequestedResponses.Remove("^JEMLDONE:");
      }
    }

    public event dGSMTestResultReceived MMSTestFinished
    {
      add
      {
        if (this.mmsTestFinishedHandler == null && this.atClient != null)
          this.atClient.RequestedResponses.Add("^JMMSDONE:");

        this.mmsTestFinishedHandler += value;
      }
      remove
      {
        this.mmsTestFinishedHandler -= value;

        if (this.mmsTestFinishedHandler == null && this.atClient != null)
          this.atClient.RequestedResponses.Remove("^JMMSDONE:");
      }
    }

    public event dGSMTestResultReceived InternetTestFinished
    {
      add
      {
        if (this.internetTestFinishedHandler == null && this.atClient != null)
          this.atClient.RequestedResponses.Add("^JJTWDONE:");

        this.internetTestFinishedHandler += value;
      }
      remove
      {
        this.internetTestFinishedHandler -= value;

        if (this.internetTestFinishedHandler == null && this.atClient != null)
          this.atClient.RequestedResponses.Remove("^JJTWDONE:");
      }
    }

    /// <summary>
    /// Matches by prefix, because these ids carry a trailing result value.
    /// </summary>
    void atClient_OnRequestedResponseReceived_GSMTest(object sender, cRequestedResponseEventArgs e)
    {
      string data = e.Id.ToString();

      if (data.StartsWith("^JJTWDONE:"))
      {
        if (this.internetTestFinishedHandler != null)
        {
          int res;
          // The result is read from position 10 onward, just past a 10-character prefix such as
          // "^JEMLDONE:". Missing or non-numeric data counts as 0, which means failure; only a
          // positive value counts as success.
          if (e.Data.Length < 10 || !int.TryParse(e.Data.Substring(10), out res))
            res = 0;

          this.internetTestFinishedHandler(res > 0);
        }
      }
      else if (data.StartsWith("^JEMLDONE:"))
      {
        if (this.emailTestFinishedHandler != null)
        {
          int res;
          if (e.Data.Length < 10 || !int.TryParse(e.Data.Substring(10), out res))
            res = 0;

          this.emailTestFinishedHandler(res > 0);
        }
      }
      else if (data.StartsWith("^JMMSDONE:"))
      {
        if (this.mmsTestFinishedHandler != null)
        {
          int res;
          if (e.Data.Length < 10 || !int.TryParse(e.Data.Substring(10), out res))
            res = 0;

          this.mmsTestFinishedHandler(res > 0);
        }
      }

    }

    dGSMTestResultReceived emailTestFinishedHandler;
    dGSMTestResultReceived mmsTestFinishedHandler;
    dGSMTestResultReceived internetTestFinishedHandler;

    #endregion iGSMTestInterface derivates
  }
}
