/*
 * Drives devices that report protocol XC41854. It builds on the XC41853 driver and adds PGX/PGY
 * output switching, RF controller learning and a memory-changed notification. Commands are built
 * as AT^JPG… and AT^JLEARN… strings inside private worker methods. The public methods hand these
 * workers to runATCommunication with an object[] of arguments. Unsolicited device messages come
 * back through one handler, attached during initialization, which raises the matching event by
 * response id. Each custom event accessor keeps the atClient's RequestedResponses list in step
 * with whether its event has any handlers.
 */
using System;
using System.Collections.Generic;
using SOLRITOR.Communication;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Communication.ATCOMMANDS;
using SOLRITOR.Communication.OBEX;
using SOLRITOR.Utils;
using SOLRITOR.Devices.GDP04.Configuration;
using SOLRITOR.Devices;
using System.IO;
using Microsoft.Win32;
using System.Globalization;

namespace GDP04Driver
{
  public class cGDP04iDriver_XC41854 : cGDP04iDriver_XC41853, iPGXYControl, iRFControl, iMemoryManagement
  {
    /// <summary>
    /// Backing delegates for the custom event accessors below. A null delegate means no handler is
    /// attached, and the accessors use that to decide whether a response id stays requested.
    /// </summary>
    private EventHandler pgxStateChanged, pgyStateChanged, memoryChanged, rfControllerLearningCanceled;
    private dRFDeviceLearned rfControllerLearned;

    /// <summary>
    /// The response handler is attached only after the base initialization succeeds; if that fails,
    /// false is returned and nothing is subscribed.
    /// </summary>
    protected override bool GDP04Inicialization(out string _openFailureDetails)
    {
      bool result = base.GDP04Inicialization(out _openFailureDetails);
      if (!result) return false;
      atClient.OnRequestedResponseReceived += new SOLRITOR.Communication.ATCOMMANDS.dRequestedResponseReceivedEventHandler(atClient_OnRequestedResponseReceived_PGChanged);
      return true;
    }
    /// <summary>
    /// Matches on protocol alone, compared upper-cased, so "xc41854" is accepted; the model string
    /// is ignored.
    /// </summary>
    public override bool IsDeviceSupported(string _devModel, string _devProtocol)
    {
      return _devProtocol.ToUpper() == "XC41854";
    }

#region iPGControl Members

    /// <summary>
    /// Worker for runATCommunication: _params[0] picks the output (true for X, false for Y) and
    /// _params[1] the state, so SetPGXState(true) sends "AT^JPGX=1" and SetPGYState(false) sends
    /// "AT^JPGY=0". Any result other than OK throws ComLibraryException; on success null is
    /// returned.
    /// </summary>
    private object setPGState(object[] _params, ref object _result1)
    {
      bool _x = (bool)_params[0], _y = (bool)_params[1];
      string atcommand = String.Format("AT^JPG{0}={1}", _x ? "X" : "Y", _y ? "1" : "0");
      cATResponse atResponse = atClient.SendATCommand(atcommand);
      if (atResponse.Result != eATResponse.OK)
      {
        throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.ATCommunicationError, "AT command " + atcommand + " " + atResponse.Result);
      }
      return null;
    }

    public void SetPGXState(bool _on)
    {
      runATCommunication(setPGState, new object[] { true, _on });
    }
    public void SetPGYState(bool _on)
    {
      runATCommunication(setPGState, new object[] { false, _on });
    }

    /// <summary>
    /// Sends "AT^JPGX=?" or "AT^JPGY=?" and scans the response lines for the first one starting
    /// with "^JPG:" in any case. The text after those five characters decides the result: "^JPG:1"
    /// gives true, while "^JPG:0" or anything else gives false. It throws on a non-OK result, on an
    /// empty response, or when no line matches; the last case puts all lines, joined by ';', into
    /// the message.
    /// </summary>
    private object getPGState(object[] _params, ref object _result1)
    {
      bool _x = (bool)_params[0];
      string atcommand = String.Format("AT^JPG{0}=?", _x ? "X" : "Y");
      cATResponse atResponse = atClient.SendATCommand(atcommand);
      if (atResponse.Result != eATResponse.OK)
      {
        throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.ATCommunicationError, "AT command " + atcommand + " " + atResponse.Result);
      }
      if (atResponse.Data.Length < 1)
      {
        throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.ATCommunicationError, "AT command " + atcommand + " resp.length=" + atResponse.Data.Length);
      }
      string allData = "";
      foreach (string line in atResponse.Data)
      {
        allData += line + ";";
        if (line.Length >= 5 && line.Substring(0, 5).ToUpper() == "^JPG:") return line.Substring(5) == "1";
      }
      throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.ATCommunicationError, "AT command " + atcommand + " resp.data=" + allData);
    }

    /// <summary>
    /// The boxed bool that getPGState returns through runATCommunication is unboxed here.
    /// </summary>
    public void GetPGXState(out bool _on)
    {
      _on = (bool)runATCommunication(getPGState, new object[] { true });
    }
    public void GetPGYState(out bool _on)
    {
      _on = (bool)runATCommunication(getPGState, new object[] { false });
    }

    /// <summary>
    /// Dispatches unsolicited responses by exact id. For "^JLEARN:" the data after its first eight
    /// characters is parsed as hex. "^JLEARN:1A" yields 26 and raises RFControllerLearned with 26,
    /// while "^JLEARN:00" yields 0 and raises RFControllerLearningCanceled. Non-hex text, or
    /// nothing after the prefix, raises neither event.
    /// </summary>
    void atClient_OnRequestedResponseReceived_PGChanged(object sender, cRequestedResponseEventArgs e)
    {
      if (e.Id == "^JPGX" && pgxStateChanged != null)
      {
        pgxStateChanged(this, EventArgs.Empty);
      }
      if (e.Id == "^JPGY" && pgyStateChanged != null)
      {
        pgyStateChanged(this, EventArgs.Empty);
      }
      if (e.Id == "^JCONFIG" && memoryChanged != null)
      {
        memoryChanged(this, EventArgs.Empty);
      }
      if (e.Id == "^JLEARN:" && e.Data.Length > 8)
      {
        string _mode = e.Data.Substring(8);
        int mode;
        if (Int32.TryParse(_mode, NumberStyles.HexNumber, null, out mode))
        {
          if (mode == 0)
          {
            if (rfControllerLearningCanceled != null) rfControllerLearningCanceled(this, EventArgs.Empty);
          }
          else
          {
            if (rfControllerLearned != null) rfControllerLearned(this, mode);
          }
        }
      }
    }
    /// <summary>
    /// The id is added to RequestedResponses while at least one handler is attached and removed
    /// when the last one goes; while atClient is null nothing is registered.
    /// </summary>
    public event System.EventHandler PGXStateChanged
    {
      add
      {
        pgxStateChanged += value;
        if (pgxStateChanged != null && atClient != null) atClient.RequestedResponses.Add("^JPGX");
      }
      remove
      {
        pgxStateChanged -= value;
        if (pgxStateChanged == null && atClient != null) atClient.RequestedResponses.Remove("^JPGX");
      }
    }
    public event System.EventHandler PGYStateChanged
    {
      add
      {
        pgyStateChanged += value;
        if (pgyStateChanged != null && atClient != null) atClient.RequestedResponses.Add("^JPGY");
      }
      remove
      {
        pgyStateChanged -= value;
        if (pgyStateChanged == null && atClient != null) atClient.RequestedResponses.Remove("^JPGY");
      }
    }
    /// <summary>
    /// Reads the device header with the embedded radio_memory_map_basic.xml map, passing this
    /// driver in both driver roles. It returns false if the configuration could not be read.
    /// Otherwise it returns true only when the radio config version is above 51, so 52 gives true
    /// and 51 gives false.
    /// </summary>
    private object getSupported(object[] _params, ref object _result1)
    {
      System.Reflection.Assembly ownAsembly = System.Reflection.Assembly.GetAssembly(typeof(cRadioVersionMemoryMap));
      Stream memMap = ownAsembly.GetManifestResourceStream("SOLRITOR.Devices.GDP04.Configuration.GDP04ICR.radio_memory_map_basic.xml");
      cRadioVersionMemoryMap map = new cRadioVersionMemoryMap(memMap, ownAsembly, this, this);
      bool gotDataOK = map.GetDeviceConfigurationWait();
      if (!gotDataOK) return false;
      //extract configuration version
      return ((sVersion_GDP04ICR_0333)map["Header"].Structure).VersionCheckerRadioConfig > 51;
    }
    /// <summary>
    /// Runs getSupported over the OBEX channel rather than AT, so every read of this property loads
    /// the map and queries the device anew.
    /// </summary>
    public bool PGXYSupported
    {
      get { return (bool)runOBEXCommunication(getSupported); }
    }
#endregion
#region learning mode
    /// <summary>
    /// _params[0] is appended as a decimal number: 1 enters learning (AT^JLEARN1), 0 cancels it and
    /// 2 sends the learn sequence. A non-OK result throws.
    /// </summary>
    private object learnMode(object[] _params, ref object _result1)
    {
      int mode = (int)_params[0];
      string atcommand = String.Format("AT^JLEARN{0}",mode);
      cATResponse atResponse = atClient.SendATCommand(atcommand);
      if (atResponse.Result != eATResponse.OK)
      {
        throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.ATCommunicationError, "AT command " + atcommand + " " + atResponse.Result);
      }
      return null;
    }
    public void Switch2LearnMode()
    {
      runATCommunication(learnMode,new object[]{1});
    }
    public void CancelLearnMode()
    {
      runATCommunication(learnMode, new object[] { 0 });
    }
    /// <summary>
    /// Both learning events register the same "^JLEARN:" id; the response handler tells them apart
    /// by the parsed mode.
    /// </summary>
    public event dRFDeviceLearned RFControllerLearned
    {
      add
      {
        rfControllerLearned += value;
        if (rfControllerLearned != null && atClient != null) atClient.RequestedResponses.Add("^JLEARN:");
      }
      remove
      {
        rfControllerLearned -= value;
        if (rfControllerLearned == null && atClient != null) atClient.RequestedResponses.Remove("^JLEARN:");
      }
    }
    public event EventHandler RFControllerLearningCanceled
    {
      add
      {
        rfControllerLearningCanceled += value;
        if (rfControllerLearningCanceled != null && atClient != null) atClient.RequestedResponses.Add("^JLEARN:");
      }
      remove
      {
        rfControllerLearningCanceled -= value;
        if (rfControllerLearningCanceled == null && atClient != null) atClient.RequestedResponses.Remove("^JLEARN:");
      }
    }

    public void SendLearnSequence()
    {
      runATCommunication(learnMode,new object[]{2});
    }
#endregion
#region iMemoryManagement Members

    /// <summary>
    /// Constant true: the MemoryChanged event is always offered, and it fires on a "^JCONFIG"
    /// response.
    /// </summary>
    public bool MemoryChangedEventSupported
    {
      get { return true; }
    }

    public event System.EventHandler MemoryChanged
    {
      add
      {
        memoryChanged += value;
        if (memoryChanged != null && atClient != null) atClient.RequestedResponses.Add("^JCONFIG");
      }
      remove
      {
        memoryChanged -= value;
        if (memoryChanged == null && atClient != null) atClient.RequestedResponses.Remove("^JCONFIG");
      }
    }
#endregion
  }
}
