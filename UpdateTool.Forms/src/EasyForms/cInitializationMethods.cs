/*
 * Static helpers that bring a device on the serial port into a usable state and fill the shared
 * cDataStore singleton with what they read from it. Most public entry points branch on
 * cSerialPort.Instance.PortInfo.Protocol. Bootloader-type connections use cSerialPort's sync
 * search and serial read. The other protocol uses an AT client and an OBEX session: these come
 * from cDataStore.Instance.DeviceInterface when it supports them, or are built on the raw serial
 * port otherwise. OpenPort sets DeviceInterface, which the later readers depend on. CheckAdapter
 * and GetAudioMenuList index HwIdentificators, which ConnectBootloader or GetIdentificators fill.
 * Several readers stop OBEX in a finally block so they leave OBEX mode on exit.
 */
using System;
using UpdateTool.Library;

namespace UpdateTool.Forms.EasyForms
{
  /// <summary>
  /// Class with some methods for device initialization.
  /// </summary>
  public class cInitializationMethods
  {
    /// <summary>
    /// Stores the device serial in DevInfo under the serial-number key, split into three
    /// dash-joined parts. It only runs when the bootloader protocol level is TypeADvanced or
    /// higher. It returns false, leaving DevInfo untouched, when the level is lower, GetSerial
    /// fails or CheckIMEI rejects the value.
    /// </summary>
    private static bool readIMEI()
    {
      string imei;

      // The >= comparison relies on the enum's declared order, so any level declared after
      // TypeADvanced also qualifies.
      if (cDataStore.Instance.BootloaderProtocol
        >= eBootloaderProtocol.TypeADvanced)
      {
        if (cSerialPort.Instance.GetSerial(out imei))
        {
          if (SOLRITOR.Utils.cCheck.CheckIMEI(imei))
          {
            // The three substrings need at least 15 characters, and anything past the fifteenth is
            // dropped; e.g. 123456789012345 becomes 12345678-901234-5.
            cDataStore.Instance
              .DevInfo[eDevParamId.DEV_PARAM_SERIAL_NUMBER]
              = imei.Substring(0, 8) + "-" + imei.Substring(8, 6)
              + "-" + imei.Substring(14, 1);
            return true;
          }
        }
      }
      return false;
    }
    /// <summary>
    /// Restarts normal software and enumerates. In the case of 
    /// for example Capone/NC3 device. Bootloader will be ran on
    /// device. Waiting for it and than it try to connect.
    /// </summary>
    public static eProcessingStatus ConnectBootloader()
    {
      // Phase one tries up to three times to reach a device already in bootloader mode. Only when
      // that search reports NOT_SUCCESS does phase two run: it sends the reboot command, waits for
      // the old port to vanish and a new one to enumerate, then retries connecting up to eight
      // times.
      try
      {
        eProcessingStatus searchResult = eProcessingStatus.INVALID;

        // The first pass reuses an already open port, while passes two and three always reconnect.
        // A failed ConnectPort skips to the next pass and leaves searchResult unchanged.
        for (int i = 0; i < 3; i++)
        {
          if ((i != 0)
            || (cSerialPort.Instance.SerialPort == null)
            || (!cSerialPort.Instance.SerialPort.IsOpen))
          {
            if (!cSerialPort.Instance.ConnectPort(cSerialPort.Instance.PortInfo, false))
            {
              continue;
            }
          }

          //I have connectected to Bootloader
          //It mean that cphone is in bootloader mode.
          //It is good.
          searchResult = cSerialPort.Instance.SearchDevice(16);
          if (searchResult == eProcessingStatus.SUCCESS)
          {
            break;
          }
        }

        // A successful first phase records identifiers and the serial right away; the boolean from
        // readIMEI is ignored.
        if (searchResult == eProcessingStatus.SUCCESS)
        {
          cDataStore.Instance.HwIdentificators =
           cDataStore.Instance.SynPacket.GetIdentificators();
          readIMEI();
        }

        // Any outcome other than NOT_SUCCESS ends here. That includes SUCCESS, CANCELED, and
        // INVALID when all three connects failed.
        if (searchResult != eProcessingStatus.NOT_SUCCESS)
        {
          return searchResult;
        }

        //Reboot device and wait for reconnection
        SOLRITOR.Communication.ATCOMMANDS.cATClient atClient
           = new SOLRITOR.Communication.ATCOMMANDS.cATClient(cSerialPort.Instance.SerialPort, null);
        SOLRITOR.Communication.ATCOMMANDS.cATResponse empty;
        // The reboot command is sent up to three times with a 400 timeout, stopping at the first
        // OK. If none returns OK, the code still closes the port and waits for re-enumeration.
        for (int i=0; i<3; i++)
        {
          empty = atClient.SendATCommand("\nAT^JBOOT",
            SOLRITOR.Communication.ATCOMMANDS.eATClientAccessLevel.FREE,
            SOLRITOR.Communication.ATCOMMANDS.eATResponse.OK
            | SOLRITOR.Communication.ATCOMMANDS.eATResponse.ERROR, 400, true);
          if (empty.Result == SOLRITOR.Communication.ATCOMMANDS.eATResponse.OK)
          {
            break;
          }
        }

        // Both the AT client and the port are closed before waiting for the device to reappear on
        // a new port.
        atClient.Close();
        cSerialPort.Instance.ClosePort();

        // PortInfo is captured before the wait loops so the old port's Exist flag can be polled.
        SOLRITOR.IO.iSolriTorPortInfo currentPortInfo = cSerialPort.Instance.PortInfo;

        // Sometimes it is too fast - test if current port info exitsts before looking for for a new port
        while (currentPortInfo.Exist)
        {
          // The surrounding loop polls every millisecond with no upper bound. It ends only when
          // the old port disappears or OperationState becomes CANCELED.
          if (cSerialPort
            .Instance.OperationState == eProcessingStatus.CANCELED)
          {
            return eProcessingStatus.CANCELED;
          }

          System.Threading.Thread.Sleep(1);
        }

        SOLRITOR.IO.iSolriTorPortInfo newPortInfo;

        // Polls device enumeration every 100 ms until GET_CONNECTED_DEVICE_UT returns a port.
        // There is no timeout; only cancellation ends it early.
        while(true)
        {
          if (cSerialPort
            .Instance.OperationState == eProcessingStatus.CANCELED)
          {
            return eProcessingStatus.CANCELED;
          }
          newPortInfo = cDeviceEnum.GET_CONNECTED_DEVICE_UT();

          if (newPortInfo != null)
          {
            break;
          }
          System.Threading.Thread.Sleep(100);
        }

        // The new port becomes the shared PortInfo used by the following ConnectPort calls and by
        // the other methods here.
        cSerialPort.Instance.PortInfo = newPortInfo;

        System.Threading.Thread.Sleep(100);

        // Sometimes it takes some time to become a device available

        int count = 0;
        // count is incremented before the check, so ConnectPort is attempted at most eight times
        // and the ninth pass returns FAILURE. A failed connect sleeps 200 ms. A connect whose
        // search is not SUCCESS loops again without sleeping.
        eProcessingStatus result1 = eProcessingStatus.INVALID;
        do
        {
          count++;
          if (count > 8)
          {
            return eProcessingStatus.FAILURE;
          }

          if (!cSerialPort.Instance.ConnectPort(cSerialPort.Instance.PortInfo, false))
          {
            System.Threading.Thread.Sleep(200);
            continue;
          }

          result1 = cSerialPort.Instance.SearchDevice(16);
        } while(result1 != eProcessingStatus.SUCCESS);

        //Get device HW identificators 
        cDataStore.Instance.HwIdentificators
          = cDataStore.Instance.SynPacket.GetIdentificators();

        readIMEI();

        // result1 can only be SUCCESS here, because the loop exits on no other value.
        return result1;
      }
      finally
      {
        if (cSerialPort.Instance.SerialPort == null)
        {
          cSerialPort.Instance.SerialPort.Close();
        }
      }
    }

    /// <summary>
    /// Result of authorization.
    /// </summary>
    public enum eAuthorizeResult
    {
      /// <summary>
      /// Canceled comes from a declined password prompt. AuthFailure comes from a typed password
      /// that is rejected or grants too low a level. Error comes from a communication library
      /// exception.
      /// </summary>
      Canceled = 0,
      Success = 1,
      Error = 2,
      AuthFailure = 3
    };

    /// <summary>
    /// Shows a password prompt. Returns true with the typed password, or false when the user
    /// declines.
    /// </summary>
    public delegate bool dAskForPassword(out string password);

    /// <summary>
    /// Authorizes device. If authorization interface is not supported
    /// function returns Success. Returns Canceled if authorization
    /// is declined by user.
    /// </summary>
    public static eAuthorizeResult Authorize(dAskForPassword askForPassword)
    {
      // Connections on the two listed protocols skip authorization and count as Success.
      if (cSerialPort.Instance.PortInfo.Protocol == SOLRITOR.IO.eDeviceProtocol.BOOTLOADER_PROTOCOL
        || cSerialPort.Instance.PortInfo.Protocol == SOLRITOR.IO.eDeviceProtocol.JABLO_PHONE)
      {
        return eAuthorizeResult.Success;
      }

      // A missing device interface, or one that does not implement the authorization interface,
      // also counts as Success.
      if ((cDataStore.Instance.DeviceInterface == null)
        || (!(cDataStore.Instance.DeviceInterface is SOLRITOR.Communication.Interfaces.iAuthorizationInterface)))
      {
        return eAuthorizeResult.Success;
      }

      SOLRITOR.Communication.Interfaces.iAuthorizationInterface authorization
        = cDataStore.Instance.DeviceInterface as SOLRITOR.Communication.Interfaces.iAuthorizationInterface;
      // Each attempt passes only if Authorize returns true and the granted level is at least this
      // one; e.g. required 2 with granted 1 fails.
      int requiedLevel = authorization.FirmwareUpdateAuthorizationLevelRequired;
      int actualLevel;

      // Use authorization password from config file
      if (cSerialPort.Instance.DeviceAuthorizationPassword != null)
      {
        // The configured password is tried first. If it is rejected or grants too little, the
        // method falls through to the empty password; only a library exception ends it with Error.
        try
        {
          if (authorization.Authorize(
            cSerialPort.Instance.DeviceAuthorizationPassword,
            out actualLevel)
            &&
            (actualLevel >= requiedLevel))
          {
            return eAuthorizeResult.Success;
          }
        }
        catch (SOLRITOR.Communication.ComLibraryException ex)
        {
          TransEng.cLogging.LOG_WRITELINE("Authorization failed: "
            + ex.Message);
          return eAuthorizeResult.Error;
        }
      }

      // The empty password is tried next, so the prompt only appears when both earlier attempts
      // fall short.
      try
      {
        // Try with general password
       if (authorization.Authorize(
            string.Empty,
            out actualLevel)
            &&
            (actualLevel >= requiedLevel))
        {
          return eAuthorizeResult.Success;
        }
      }
      catch(SOLRITOR.Communication.ComLibraryException ex)
      {
        TransEng.cLogging.LOG_WRITELINE("Authorization failed: "
            + ex.Message);
        return eAuthorizeResult.Error;
      }

      // Only the typed password separates a rejected password from an insufficient level. Each
      // case is logged before returning AuthFailure.
      string password = null;
      // Call user dialog to  type general password
      if (askForPassword(out password))
      {
        try
        {
          if (!authorization.Authorize(
            password,
            out actualLevel))
          {
            TransEng.cLogging.LOG_WRITELINE("Authorization failed: "
              + "wrong password");
            return eAuthorizeResult.AuthFailure;
          }
          else if (actualLevel < requiedLevel)
          {
            TransEng.cLogging.LOG_WRITELINE("Authorization failed: "
              + "wrong password authorization level");
            return eAuthorizeResult.AuthFailure;
          }
        }
        catch (SOLRITOR.Communication.ComLibraryException ex)
        {
          TransEng.cLogging.LOG_WRITELINE("Authorization failed: "
            + ex.Message);
          return eAuthorizeResult.Error;
        }
        return eAuthorizeResult.Success;
      }
      else
      {
        TransEng.cLogging.LOG_WRITELINE("Authorization failed: "
            +"canceled");
        return eAuthorizeResult.Canceled;
      }
    }
   

    /// <summary>
    /// Sets DeviceInterface for the current port and reports whether a connection is usable. For
    /// the suite protocol, a basic driver first reads device info. If a matching plugin exists, the
    /// basic driver is closed and the plugin driver is initialized on the shared serial port.
    /// Exceptions during this setup are swallowed.
    /// </summary>
    public static bool OpenPort()
    {
      bool connected = false;
      // Cleared first so an interface from an earlier connection cannot remain in place.
      cDataStore.Instance.DeviceInterface = null;

      if (cSerialPort.Instance.PortInfo.Protocol == SOLRITOR.IO.eDeviceProtocol.JABLOSUITE_PROTOCOL)
      {
        // First use basic driver to enumerate device
        SOLRITOR.Communication.cBasicDriver basicDriver
          = new SOLRITOR.Communication.cBasicDriver();

        try
        {
          bool initialized;
          // An already open port is handed to the driver directly; otherwise the driver is given
          // PortInfo to open the port itself.
          if ((cSerialPort.Instance.SerialPort != null)
              && (cSerialPort.Instance.SerialPort.IsOpen))
          {
            initialized = basicDriver.Initialize(cSerialPort.Instance.SerialPort, false, false);
          }
          else
          {
            initialized = basicDriver.Initialize(cSerialPort.Instance.PortInfo, false, false);
          }

          // devInfo stays null when the basic driver fails to initialize. That skips the plugin
          // lookup and leaves connected false before the fallback below.
          SOLRITOR.Communication.OBEX.cDeviceInfo devInfo = null;
          if (initialized)
          {
            devInfo = basicDriver.GetDeviceInfo();
          }

          if (devInfo != null)
          {
            // Set basic driver as device interface
            // Just for GetDeviceInfo function
            cDataStore.Instance.DeviceInterface = basicDriver;

            // Try to find driver compatible with device        
            cDevicePlugInManager manager
              = new cDevicePlugInManager(devInfo);
            // Stays true when no plugin exists or GetPlugin returns null. The later Connected
            // check can still discard the interface.
            bool driverInitialized = true;
            if (manager.ExistPlugin())
            {
              //Close port with basic driver
              basicDriver.Close(false);

              // GetPlugin gets an empty argument array. A result of another type fails the cast,
              // which the catch below absorbs before the fallback runs.
              SOLRITOR.Communication.Interfaces.iBasicDevice driver
                = (SOLRITOR.Communication.Interfaces.iBasicDevice)manager.GetPlugin(new object[0]);
              if (driver != null)
              {
                cDataStore.Instance.DeviceInterface = driver;
                //Initilize found device driver
                driverInitialized = cDataStore.Instance.DeviceInterface.Initialize(cSerialPort.Instance.SerialPort, false, false);
              }
            }

            if (driverInitialized)
            {
              connected = true;
            }
          }
        }
        catch (Exception)
        {
        }
      }

      // Fallback path, reached for non-suite protocols (DeviceInterface still null) and whenever
      // the interface reports not connected. connected becomes true if the raw port is open or can
      // be opened.
      if ((cDataStore.Instance.DeviceInterface == null)
            || (!cDataStore.Instance.DeviceInterface.Connected))
      {
        cDataStore.Instance.DeviceInterface = null;
        if ((cSerialPort.Instance.SerialPort == null)
            || (!cSerialPort.Instance.SerialPort.IsOpen))
        {
          if (cSerialPort.Instance.ConnectPort(cSerialPort.Instance.PortInfo, false))
          {
            connected = true;
          }
        }
        else
        {
          connected = true;
        }
      }
      return connected;
    }

    /// <summary>
    /// Gets HW identifikators. 
    /// </summary>
    private static eProcessingStatus getIdentificatorsBootloader()
    {
      cSerialPort.Instance.FlushDevice();
      eProcessingStatus res = cSerialPort.Instance.SearchDevice(16);
      // On SUCCESS both the raw sync packet bytes and their parsed form are stored. CANCELED
      // passes through, and every other status maps to FAILURE.
      switch (res)
      {
        case eProcessingStatus.SUCCESS:
          cDataStore.Instance.HwIdentificatorsByteArray
              = cDataStore.Instance.SynPacket.Data;
          cDataStore.Instance.HwIdentificators =
            cDataStore.Instance.SynPacket.GetIdentificators();
          return eProcessingStatus.SUCCESS;
        case eProcessingStatus.CANCELED:
          return eProcessingStatus.CANCELED;
        default:
          return eProcessingStatus.FAILURE;
      }
    }

    /// <summary>
    /// Gets HW identifikators. 
    /// </summary>
    private static eProcessingStatus getIdentificatorsCybeRa()
    {
      // Reads the identifier file over OBEX and stores both raw bytes and the parsed form. The AT
      // and OBEX clients come from DeviceInterface when it supports AT commands; otherwise new
      // clients are built on the shared serial port. A failed OBEX start or a library exception
      // yields FAILURE, and StopObex runs in the finally block.
      try
      {

        SOLRITOR.Communication.ATCOMMANDS.iATClientInterface atClient;
        SOLRITOR.Communication.OBEX.cObexClient obexClient;

        if ((cDataStore.Instance.DeviceInterface != null) &&
          (cDataStore.Instance.DeviceInterface is
          SOLRITOR.Communication.Interfaces.iATCommands))
        {
          atClient = (cDataStore.Instance.DeviceInterface as
            SOLRITOR.Communication.Interfaces.iATCommands).ATClient;
          obexClient = (cDataStore.Instance.DeviceInterface as
            SOLRITOR.Communication.Interfaces.iObexClientInterface).ObexClient;
        }
        else
        {
          atClient = new SOLRITOR.Communication.ATCOMMANDS.cATClient
            (cSerialPort.Instance.SerialPort, null);
          obexClient = new SOLRITOR.Communication.OBEX.cObexClient
            (cSerialPort.Instance.SerialPort);
        }

        string error;

        try
        {
          //Enter OBEX mode
          if (!obexClient.Connected)
          {
            // StartObex is called only when the OBEX client is not already connected.
            if (!SOLRITOR.Communication.cBasicDriver.StartObex(obexClient, atClient, out error, TransEng.cLogging.Instance))
            {
              return eProcessingStatus.FAILURE;
            }
          }

          byte[] ret;

          try
          {
            ret = obexClient.GetIdentificators();

            TransEng.cLogging
              .LOG_WRITELINE("HW Identificator file size is " + ret.Length);
          }
          catch (SOLRITOR.Communication.ComLibraryException e)
          {
            error = e.Message;
            return eProcessingStatus.FAILURE;
          }

          // Both values are stored only after a successful read, so a failure keeps the previous
          // identifiers.
          cDataStore.Instance.HwIdentificatorsByteArray = ret;
          cDataStore.Instance.HwIdentificators
            = UpdateTool.PackageObjectLibrary.cIdentificators
            .ParseIdentificators(ret);

        }
        finally
        {
          //Leave OBEX mode - always leave obex mode
          
          SOLRITOR.Communication.cBasicDriver.StopObex(obexClient, atClient, TransEng.cLogging.Instance);
        }
      }
      catch (SOLRITOR.Communication.ComLibraryException e)
      {
        TransEng.cLogging.LOG_WRITELINE("Initialization error:" + e.Message);
        return eProcessingStatus.FAILURE;
      }
      return eProcessingStatus.SUCCESS;
    }

    /// <summary>
    /// Dispatches by protocol. Any protocol other than the two handled throws ApplicationException
    /// instead of returning a status.
    /// </summary>
    public static eProcessingStatus GetIdentificators()
    {
      if (cSerialPort.Instance.PortInfo.Protocol
        == SOLRITOR.IO.eDeviceProtocol.BOOTLOADER_PROTOCOL)
      {
        return getIdentificatorsBootloader();
      }
      else if (cSerialPort.Instance.PortInfo.Protocol
        == SOLRITOR.IO.eDeviceProtocol.JABLOSUITE_PROTOCOL)
      {
        return getIdentificatorsCybeRa();
      }
      else
      {
        throw new System.ApplicationException("FGetIdentificators does"
          + " not support protocol:"
          + cSerialPort.Instance.PortInfo.Protocol);
      }
    }
    /// <summary>
    /// trLock guards trReceived and trAdapterOn, which onTestResponse writes and CheckAdapter's
    /// wait loop reads. trResetEvent lets that loop wake before its 100 ms wait ends.
    /// </summary>
    private static object trLock = new object();
    private static bool trAdapterOn = false;
    private static bool trReceived = false;
    private static System.Threading.ManualResetEvent trResetEvent
      = new System.Threading.ManualResetEvent(false);

    /// <summary>
    /// Handles a requested ^JTEST response: it marks the reply received, then matches it against a
    /// pattern of three comma-separated numbers anchored at the start. trAdapterOn is true when the
    /// third number, the adapter group, is exactly 1; e.g. ^JTEST:0,3700,1 gives true and
    /// ^JTEST:0,3700,0 gives false.
    /// </summary>
    private static void onTestResponse(object _sender
      , SOLRITOR.Communication.ATCOMMANDS.cRequestedResponseEventArgs _e)
    {
      lock (trLock)
      {
        trReceived = true;

        System.Text.RegularExpressions.Regex regex;
        System.Text.RegularExpressions.Match match;

        regex = new System.Text.RegularExpressions.Regex(
          "\\A\\x5EJTEST:(?<result>\\d{1,3}),(?<batery>\\d{1,4}),(?<adapter>\\d{1,4})");
        match= regex.Match(_e.Data);

        if (!match.Success)
        {
          // Adapter is ON
          trAdapterOn = true;
        }

        // Adapter is ON
        trAdapterOn = (match.Groups[3] == null)
          || (match.Groups[3].Value == "1");
      }

      // Signalled outside the lock so CheckAdapter's WaitOne returns and it rechecks trReceived.
      cInitializationMethods.trResetEvent.Set();
    }

    /// <summary>
    /// Decides whether the device is ready for an update, and bootloader connections always pass.
    /// Otherwise, inside an OBEX session, an interface reporting adaptor state decides directly.
    /// For two specific device names, an AT test reports the adapter state. CANCELED means not
    /// ready and FAILURE a communication error. SUCCESS means ready, or that readiness could not be
    /// determined.
    /// </summary>
    public static eProcessingStatus CheckAdapter()
    {
      string error;

      if (cSerialPort.Instance.PortInfo.Protocol
        == SOLRITOR.IO.eDeviceProtocol.BOOTLOADER_PROTOCOL)
      {
        return eProcessingStatus.SUCCESS;
      }


      SOLRITOR.Communication.ATCOMMANDS.iATClientInterface atClient;
      SOLRITOR.Communication.OBEX.cObexClient obexClient;

      // Uses the same client selection as getIdentificatorsCybeRa: the interface's clients if it
      // supports AT commands, new ones on the raw port otherwise.
      if ((cDataStore.Instance.DeviceInterface != null) &&
          (cDataStore.Instance.DeviceInterface is
          SOLRITOR.Communication.Interfaces.iATCommands))
      {
        atClient = (cDataStore.Instance.DeviceInterface as
          SOLRITOR.Communication.Interfaces.iATCommands).ATClient;
        obexClient = (cDataStore.Instance.DeviceInterface as
          SOLRITOR.Communication.Interfaces.iObexClientInterface).ObexClient;
      }
      else
      {
        atClient = new SOLRITOR.Communication.ATCOMMANDS.cATClient
          (cSerialPort.Instance.SerialPort, null);
        obexClient = new SOLRITOR.Communication.OBEX.cObexClient
          (cSerialPort.Instance.SerialPort);
      }

      try
      {
        //Enter OBEX mode
        if (!obexClient.Connected)
        {
          if (!SOLRITOR.Communication.cBasicDriver.StartObex(obexClient, atClient, out error, TransEng.cLogging.Instance))
          {
            return eProcessingStatus.FAILURE;
          }
        }

        try
        {
          try
          {
            // An interface without the adaptor-state interface, or one throwing NOT_SUPPORTED,
            // falls through to the device-name test. Any other library error returns FAILURE.
            if ((cDataStore.Instance.DeviceInterface != null) &&
            (cDataStore.Instance.DeviceInterface is
            SOLRITOR.Communication.Interfaces.iAdaptorStateInterface))
            {
              if (!(cDataStore.Instance.DeviceInterface as
            SOLRITOR.Communication.Interfaces.iAdaptorStateInterface).IsDeviceUpdateReady)
              {
                return eProcessingStatus.CANCELED;
              }

              return eProcessingStatus.SUCCESS;
            }
          }
          catch (SOLRITOR.Communication.ComLibraryException ex)
          {
            if (ex.ErrorCode
              != SOLRITOR.Communication.ComLibraryException.eComLibraryErrorCode.NOT_SUPPORTED)
            {
              TransEng.cLogging.LOG_WRITELINE(
                "Check device update failed:" + ex.Message);
              return eProcessingStatus.FAILURE;
            }
          }

          //Is phone GDP-04
          if (cDataStore.Instance.HwIdentificators[UpdateTool.PackageObjectLibrary.eIdentId.DEVICE_NAME] != null)
          {
            // The name is compared after ToUpper, so case does not matter. Any other name skips
            // the test and ends with SUCCESS.
            if (((UpdateTool.PackageObjectLibrary.cIdent)cDataStore.Instance.HwIdentificators[UpdateTool.PackageObjectLibrary.eIdentId.DEVICE_NAME]).Value2Show.ToUpper() == "GDP-04" ||
              ((UpdateTool.PackageObjectLibrary.cIdent)cDataStore.Instance.HwIdentificators[UpdateTool.PackageObjectLibrary.eIdentId.DEVICE_NAME]).Value2Show.ToUpper() == "GDP-04I"
              )
            {
              // Reset before subscribing so a reply from an earlier run is not mistaken for this
              // one.
              trReceived = false;

              // Only ^JTEST replies are requested, and onTestResponse is attached to receive them.
              atClient.RequestedResponses.Clear();
              atClient.RequestedResponses.Add("^JTEST");
              atClient.OnRequestedResponseReceived
                += onTestResponse;

              // The command is sent with up to three repetitions and a 400 timeout, with OK as
              // success and ERROR as failure. The test values themselves arrive through the
              // requested-response event.
              SOLRITOR.Communication.ATCOMMANDS.cATResponse retResp
                  = atClient.SendATCommandRepeated(
                  "\nAT^JTEST2",
                  SOLRITOR.Communication.ATCOMMANDS.eATClientAccessLevel.FREE,
                  SOLRITOR.Communication.ATCOMMANDS.eATResponse.OK,
                  SOLRITOR.Communication.ATCOMMANDS.eATResponse.ERROR, 400, true, 3);

              // Without an OK acknowledgement the wait is skipped and the method returns SUCCESS.
              if (retResp.Result == SOLRITOR.Communication.ATCOMMANDS.eATResponse.OK)
              {
                //Wait for response but maximaly 1 second
                DateTime start = DateTime.Now;

                // Wait for response unless it is not received or timeout
                while (true)
                {
                  // Response is received end loop and check result
                  lock (cInitializationMethods.trLock)
                  {
                    // Once the handler has run, adapter off returns CANCELED and adapter on breaks
                    // out to SUCCESS. With no reply after about 1000 ms the loop also ends with
                    // SUCCESS.
                    if (trReceived)
                    {
                      if (!trAdapterOn)
                      {
                        return eProcessingStatus.CANCELED;
                      }
                      break;
                    }
                  }

                  // Timeout is up end loop
                  if((DateTime.Now - start).TotalMilliseconds
                    > 1000)
                  {
                    break;
                  }

                  // Waits up to 100 ms or until onTestResponse signals, then rechecks.
                  trResetEvent.WaitOne(100, false);
                }
              }
            }
          }

        }
        finally
        {
          //Leave OBEX mode - always leave obex mode
          
          SOLRITOR.Communication.cBasicDriver.StopObex(obexClient, atClient, TransEng.cLogging.Instance);
        }
      }
      finally
      {
        // Runs after StopObex, so the AT client is closed last on every exit path, including the
        // early returns.
        atClient.Close();
      }

      return eProcessingStatus.SUCCESS;
    }

    /// <summary>
    /// Clears the stored serial first, so a false return leaves it null. Unlike readIMEI, the value
    /// is stored as read, without CheckIMEI or dashes.
    /// </summary>
    private static bool getSNBootloader()
    {
        cDataStore.Instance.DevInfo[UpdateTool.Library.eDevParamId.DEV_PARAM_SERIAL_NUMBER] = null;

        string imei;
        if (cDataStore.Instance.BootloaderProtocol
           >= eBootloaderProtocol.TypeADvanced)
        {
          if (cSerialPort.Instance.GetSerial(out imei))
          {
            cDataStore.Instance.DevInfo[UpdateTool.Library.eDevParamId.DEV_PARAM_SERIAL_NUMBER] = imei;
            return true;
          }
        }
        return false;
    }

    /// <summary>
    /// Reads the serial number from OBEX device info and stores it. With a device interface, that
    /// interface's own StartObex and StopObex are used; without one, an OBEX client is built on the
    /// raw port. The serial is cleared first, so any false return leaves it null. GetDeviceInfo
    /// exceptions become false, and the AT client is closed in the outer finally.
    /// </summary>
    private static bool getSNCybeRa()
    {
      string error;
      cDataStore.Instance.DevInfo[UpdateTool.Library.eDevParamId.DEV_PARAM_SERIAL_NUMBER] = null;

      SOLRITOR.Communication.ATCOMMANDS.iATClientInterface atClient;

      if ((cDataStore.Instance.DeviceInterface == null) ||
          (!(cDataStore.Instance.DeviceInterface is
          SOLRITOR.Communication.Interfaces.iATCommands)))
      {
        atClient = new SOLRITOR.Communication.ATCOMMANDS.cATClient
          (cSerialPort.Instance.SerialPort, null);
      }
      else
      {
        atClient = (cDataStore.Instance.DeviceInterface as
          SOLRITOR.Communication.Interfaces.iATCommands).ATClient;
      }

      try
      {
        SOLRITOR.Communication.OBEX.cDeviceInfo devInfo;

        if (cDataStore.Instance.DeviceInterface != null)
        {
          cDataStore.Instance.DeviceInterface.StartObex();
          try
          {
            try
            {
              devInfo = cDataStore.Instance.DeviceInterface.GetDeviceInfo();
            }
            catch
            {
              return false;
            }
            cDataStore.Instance.DevInfo[UpdateTool.Library.eDevParamId.DEV_PARAM_SERIAL_NUMBER]
             = devInfo.SerialNumber;
          }
          finally
          {
            cDataStore.Instance.DeviceInterface.StopObex();
          }
        }
        else
        {

          SOLRITOR.Communication.OBEX.cObexClient obexClient
            = new SOLRITOR.Communication.OBEX.cObexClient(cSerialPort.Instance.SerialPort);

          //Enter OBEX mode
          if (!SOLRITOR.Communication.cBasicDriver.StartObex(obexClient, atClient, out error, TransEng.cLogging.Instance))
          {
            return false;
          }
          try
          {
            try
            {
              devInfo = obexClient.GetDeviceInfo();
            }
            catch
            {
              return false;
            }

            cDataStore.Instance.DevInfo[UpdateTool.Library.eDevParamId.DEV_PARAM_SERIAL_NUMBER]
              = devInfo.SerialNumber;
          }
          finally
          {
            
            SOLRITOR.Communication.cBasicDriver.StopObex(obexClient, atClient, TransEng.cLogging.Instance);
          }
        }
      }
      finally
      {
        atClient.Close();
      }

      return true;
    }

    /// <summary>
    /// The two listed protocols read the serial through the bootloader path; all others go through
    /// OBEX device info.
    /// </summary>
    public static bool GetSerialNumber()
    {
      if ((cSerialPort.Instance.PortInfo.Protocol
        == SOLRITOR.IO.eDeviceProtocol.BOOTLOADER_PROTOCOL)
        || (cSerialPort.Instance.PortInfo.Protocol
        == SOLRITOR.IO.eDeviceProtocol.JABLO_PHONE))
      {
        return getSNBootloader();
      }
      else
      {
        return getSNCybeRa();
      }
    }

    /// <summary>
    /// Loads the language list through the device interface's OBEX client, starting OBEX only if
    /// needed. Languages is reset to null first and stays null on failure. The result is true only
    /// when a non-null list was read. Start and finish are logged, the finish line with the count
    /// or null.
    /// </summary>
    private static bool getLanguagesCybeRa()
    {
      cDataStore.Instance.Languages = null;
      cLogWriter.Instance.WriteLog("getLanguages start");
      try
      {
        if ((cDataStore.Instance.DeviceInterface == null) ||
          (!(cDataStore.Instance.DeviceInterface is
          SOLRITOR.Communication.Interfaces.iObexClientInterface)))
        {
          return false;
        }

        try
        {
          // Entered here and released in the inner finally, so CommunicationLock is held for the
          // whole OBEX exchange.
          System.Threading.Monitor.Enter(
            cDataStore.Instance.DeviceInterface.CommunicationLock);
          try
          {
            SOLRITOR.Communication.Interfaces.iObexClientInterface obexDevice
              = cDataStore.Instance.DeviceInterface
              as SOLRITOR.Communication.Interfaces.iObexClientInterface;

            // An already connected OBEX client is reused. StopObex is called after the read in
            // both cases.
            if (!obexDevice.ObexClient.Connected)
            {
              //we are not connected to obex
              if (!obexDevice.StartObex())
              {
                string logMsg = "getLanguages error: failed to start obex";
                cLogWriter.Instance.WriteLog(logMsg);
                return false;
              }
            }

            cDataStore.Instance.Languages = obexDevice.ObexClient.GetLanguages();
          
            obexDevice.StopObex();

            return (cDataStore.Instance.Languages != null);
          }
          finally
          {
            System.Threading.Monitor.Exit(
              cDataStore.Instance.DeviceInterface.CommunicationLock);
          }
        }
        catch (Exception ex)
        {
          string logMsg = "getLanguages error: " + ex.Message;
          cLogWriter.Instance.WriteLog(logMsg);
          return false;
        }
      }
      finally
      {
        cLogWriter.Instance.WriteLog("getLanguages finished, count="
          + ((cDataStore.Instance.Languages != null)
          ? cDataStore.Instance.Languages.Count.ToString() : "null"));
      }
    }
	 
    /// <summary>
    /// Languages are only read over OBEX. The two listed protocols return false without touching
    /// Languages.
    /// </summary>
    public static bool GetLanguages()
    {
      if ((cSerialPort.Instance.PortInfo.Protocol
        == SOLRITOR.IO.eDeviceProtocol.BOOTLOADER_PROTOCOL)
        || (cSerialPort.Instance.PortInfo.Protocol
        == SOLRITOR.IO.eDeviceProtocol.JABLO_PHONE))
      {
        return false;
      }

      return getLanguagesCybeRa(); // need a CYBERA protocol
    }

    /// <summary>
    /// Reads the audio menu list over OBEX under the interface's CommunicationLock and stores it in
    /// AudioMenuList. OBEX start failure or any exception sets AudioMenuList to null and returns
    /// false. An interface without OBEX support returns false without changing it. The AT client is
    /// closed in the finally block.
    /// </summary>
    public static bool getAudioMenuCybeRa()
    {
      SOLRITOR.Communication.ATCOMMANDS.iATClientInterface atClient;

      if ((cDataStore.Instance.DeviceInterface == null)
        || (!(cDataStore.Instance.DeviceInterface is
         SOLRITOR.Communication.Interfaces.iATCommands)))
      {
        atClient = new SOLRITOR.Communication.ATCOMMANDS.cATClient
          (cSerialPort.Instance.SerialPort, null);
      }
      else
      {
        atClient = (cDataStore.Instance.DeviceInterface as
          SOLRITOR.Communication.Interfaces.iATCommands).ATClient;
      }

      try
      {
        SOLRITOR.Communication.OBEX.cAudioMenuList audioMenuList = null;

        if ((cDataStore.Instance.DeviceInterface != null)
          && (cDataStore.Instance.DeviceInterface is
          SOLRITOR.Communication.Interfaces.iObexClientInterface))
        {
          try
          {
            SOLRITOR.Communication.Interfaces.iObexClientInterface obexDevice
            = cDataStore.Instance.DeviceInterface
            as SOLRITOR.Communication.Interfaces.iObexClientInterface;

            // Locking CommunicationLock serializes this OBEX start, read and stop with other code
            // that locks the same object.
            lock (cDataStore.Instance.DeviceInterface.CommunicationLock)
            {
              // start obex
              if (obexDevice.StartObex())
              {
                audioMenuList = obexDevice.ObexClient.GetAudioMenuList();
                obexDevice.StopObex();
              }
              else
              {
                cDataStore.Instance.AudioMenuList = null;
                return false;
              }
            }
          }
          catch (Exception)
          {
            cDataStore.Instance.AudioMenuList = null;
            return false;
          }

          // Whatever GetAudioMenuList returned, null included, is stored, and the method reports
          // true.
          cDataStore.Instance.AudioMenuList = audioMenuList;
          return true;
        }
        return false;
      }
      finally
      {
        atClient.Close();
      }
    }

    /// <summary>
    /// Identifiers without an audio-menu version entry need no list, so the method returns true.
    /// With the entry present, the two listed protocols return false and all others read the list
    /// over OBEX.
    /// </summary>
    public static bool GetAudioMenuList()
    {
      if (cDataStore.Instance.HwIdentificators[UpdateTool.PackageObjectLibrary.eIdentId.AUDIO_MENU_VERSION] != null)
      {
        if ((cSerialPort.Instance.PortInfo.Protocol
          == SOLRITOR.IO.eDeviceProtocol.BOOTLOADER_PROTOCOL)
          || (cSerialPort.Instance.PortInfo.Protocol
          == SOLRITOR.IO.eDeviceProtocol.JABLO_PHONE))
        {
          return false;
        }

        return getAudioMenuCybeRa();
      }
      else
      {
        return true;
      }
    }

  }
}
