/*
 * Drivers for GDP-04 and GDP-04I USB devices, built as an inheritance chain in which each class
 * accepts one protocol string in IsDeviceSupported and adds features to its base. Most features
 * follow one pattern: a public method wraps a private callback in a dCommunicationRequest and
 * hands it, with its arguments, to runOBEXCommunication. The callback then casts obexClient and
 * unpacks _params. Device notifications arrive as AT requested responses through handlers attached
 * in GDP04Inicialization once base initialization has succeeded, and event accessors register the
 * notification ids in atClient.RequestedResponses. The GDP-04I drivers branch off at JM41809, use
 * their own AT and OBEX clients, and override text encoding, SMSC and PIN handling with direct AT
 * commands.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using System.Text.RegularExpressions;

using SOLRITOR.IO;
using SOLRITOR.Utils;
using SOLRITOR.Utils.SMS;
using SOLRITOR.Devices.GDP04;
using SOLRITOR.Devices.GDP04.OBEX;
using SOLRITOR.Devices.GDP04.ATCOMMANDS;
using SOLRITOR.Communication;
using SOLRITOR.Communication.OBEX;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Communication.ATCOMMANDS;

namespace GDP04Driver
{
    #region Device drivers

    /// <summary>
    /// GDP-04 USB device
    /// </summary>
    public class cGDP04DriverJM41808 : cGDP04DriverJM41807, iLanguageManagement, iCallManagementAdvanced1
    {
        protected const string DEVICE_TYPE_GDP04I = "GDP-04I";

        public cGDP04DriverJM41808() : base()
        {
            
        }

        /// <summary>
        /// Base initialization runs first because the subscription below needs the AT client it
        /// sets up. On failure this returns false without subscribing, and _openFailureDetails
        /// keeps the base's text.
        /// </summary>
        protected override bool GDP04Inicialization(out string _openFailureDetails)
        {
            bool toReturn = base.GDP04Inicialization(out _openFailureDetails);
            if (!toReturn) return false;
            ((cATClientSolriTor)this.atClient).OnDeviceStateChanged += new dDeviceStateChanged(this.onDeviceStateChangedHandler);
            return true;
        }

        /// <summary>
        /// Re-raises the AT client's device-state notification on this driver's own
        /// OnDeviceStateChanged and keeps the original sender, so callers never touch the AT
        /// client. Without subscribers it does nothing.
        /// </summary>
        protected void onDeviceStateChangedHandler(object _sender, EventArgs _e)
        {
            if (this.OnDeviceStateChanged != null)
                this.OnDeviceStateChanged(_sender, _e);
        }

        /// <summary>
        /// Compares model and protocol case-insensitively by upper-casing both, and a null argument
        /// throws NullReferenceException. Each subclass overrides this with its own protocol
        /// string, so an instance accepts only its exact revision and not later ones.
        /// </summary>
        public override bool IsDeviceSupported(string _devModel, string _devProtocol)
        {
            return (_devModel.ToUpper() == DEVICE_TYPE_NAME && _devProtocol.ToUpper() == "JM41808");
        }



        /// <summary>
        /// Callback executed by runOBEXCommunication. _params and _result1 are unused here, and the
        /// OBEX client's return value becomes the request result that the public wrappers cast.
        /// </summary>
        private object getLanguages(object[] _params, ref object _result1)
        {
            return ((cObexClient_GDP04_NEW)this.obexClient).GetLanguages();
        }
        public virtual cVLangArray GetLanguages()
        {
            return (cVLangArray)this.runOBEXCommunication(new dCommunicationRequest(getLanguages));
        }
        /// <summary>
        /// Sends the same request as GetLanguages, but through
        /// runOBEXCommunication_DoNotStopObexSession instead of runOBEXCommunication.
        /// </summary>
        public virtual cVLangArray _GetLanguages()
        {
            return (cVLangArray)this.runOBEXCommunication_DoNotStopObexSession(new dCommunicationRequest(getLanguages));
        }

        /// <summary>
        /// The id arrives boxed in _params[0]. Unboxing with (ushort) needs it boxed as ushort,
        /// which the parameter types of SelectLanguage and _SelectLanguage ensure; any other boxed
        /// type throws InvalidCastException.
        /// </summary>
        private object selectLanguage(object[] _params, ref object _result1)
        {
            return ((cObexClient_GDP04_NEW)this.obexClient).SelectLanguage((ushort)_params[0]);
        }
        public virtual bool SelectLanguage(ushort _id)
        {
            return (bool)this.runOBEXCommunication(new dCommunicationRequest(selectLanguage), _id);
        }
        public virtual bool _SelectLanguage(ushort _id)
        {
            return (bool)this.runOBEXCommunication_DoNotStopObexSession(new dCommunicationRequest(selectLanguage), _id);
        }

        private object getDeviceState(object[] _params, ref object _result1)
        {
            return ((cObexClient_GDP04_NEW)this.obexClient).GetDeviceState();
        }
        /// <summary>
        /// Exceptions from the OBEX exchange are not caught here, unlike the battery and GSM
        /// helpers in the JM41810 driver.
        /// </summary>
        public virtual SOLRITOR.Communication.OBEX.cVDeviceState GetDeviceState()
        {
            return (SOLRITOR.Communication.OBEX.cVDeviceState)this.runOBEXCommunication(new dCommunicationRequest(getDeviceState));
        }
        /// <summary>
        /// Raised only by onDeviceStateChangedHandler, so it fires only after GDP04Inicialization
        /// has succeeded.
        /// </summary>
        public event dDeviceStateChanged OnDeviceStateChanged;
    }


    /// <summary>
    /// GDP-04 USB device
    /// </summary>
    public class cGDP04DriverJM41809 : cGDP04DriverJM41808, iSMSStoreAdvanced1
    {
        public cGDP04DriverJM41809()
        {
            
        }

        /// <summary>
        /// Accepts only protocol "JM41809" together with the base device name.
        /// </summary>
        public override bool IsDeviceSupported(string _devModel, string _devProtocol)
        {
            return (_devModel.ToUpper() == DEVICE_TYPE_NAME && _devProtocol.ToUpper() == "JM41809");
        }

        /// <summary>
        /// _params[0] must be a boxed uint, as DeleteSMS passes it, or the unboxing throws.
        /// </summary>
        private object deleteSMS(object[] _params, ref object _result1)
        {
            return ((cObexClient_GDP04_NEW)this.obexClient).DeleteSMSMessage((uint)_params[0]);
        }
        public virtual bool DeleteSMS(uint _smsId)
        {
            return (bool)this.runOBEXCommunication(new dCommunicationRequest(deleteSMS), _smsId);
        }
    }


    /// <summary>
    /// GDP-04 USB device
    /// </summary>
    public class cGDP04DriverJM41810 : cGDP04DriverJM41809, iBateryStateInterface, iGSMModuleStateInterface, iCallStoreChanged, iPhoneBookChanged
    {
        #region batery state

        /// <summary>
        /// Cached battery reading. It is null until first fetched, and it stays null when the
        /// device answers NOT_SUPPORTED.
        /// </summary>
        private cVBatery batery = null;
        /// <summary>
        /// Subscribers of BateryStateChanged. Whether this is null decides when "^JSTATEBATERY" is
        /// added to or removed from the AT client's requested responses.
        /// </summary>
        private EventHandler bateryStateChangedHandler = null;

        #endregion

        #region gsm module state

        /// <summary>
        /// Cached GSM module state. The properties below fill it lazily, and loadState refreshes it
        /// when "^JSTATEGSM" arrives.
        /// </summary>
        private cVGSMState gsmState = null;

        #endregion



        public cGDP04DriverJM41810() : base()
        {

        }

        public override bool IsDeviceSupported(string _devModel, string _devProtocol)
        {
            return (_devModel.ToUpper() == DEVICE_TYPE_NAME && _devProtocol.ToUpper() == "JM41810");
        }

        /// <summary>
        /// Passes every requested-response id to loadState, which ignores all but the GSM and
        /// battery ids.
        /// </summary>
        private void atClient_OnRequestedResponseReceived(object sender, cRequestedResponseEventArgs e)
        {
            this.loadState(e.Id);
        }


        /// <summary>
        /// After base init succeeds, three handlers attach to the same AT event. Each filters on
        /// the response id, so a notification reaches only its matching branch. They run in
        /// subscription order, with the state reload first.
        /// </summary>
        protected override bool GDP04Inicialization(out string _openFailureDetails)
        {
            bool toReturn = base.GDP04Inicialization(out _openFailureDetails);
            if (!toReturn) return false;
            this.atClient.OnRequestedResponseReceived += new dRequestedResponseReceivedEventHandler(this.atClient_OnRequestedResponseReceived);
            this.atClient.OnRequestedResponseReceived += new dRequestedResponseReceivedEventHandler(this.atClient_OnRequestedResponseReceived_PhoneBookChanged);
            this.atClient.OnRequestedResponseReceived += new dRequestedResponseReceivedEventHandler(this.atClient_OnRequestedResponseReceived_CallStoreChanged);
            return true;
        }


        #region iBateryStateInterface Members

        private object getBatery(object[] _params, ref object _result1)
        {
            return ((cObexClient_GDP04_NEW)this.obexClient).GetBatery();
        }
        /// <summary>
        /// Refreshes the cache and swallows only NOT_SUPPORTED, which leaves batery null so the
        /// properties return their defaults. Any other ComLibraryException reaches the caller.
        /// </summary>
        private void getBatery()
        {
            try
            {
                this.batery = (cVBatery)this.runOBEXCommunication(new dCommunicationRequest(getBatery));
            }
            catch (ComLibraryException ex)
            {
                if (ex.ErrorCode == ComLibraryException.eComLibraryErrorCode.NOT_SUPPORTED) return;
                throw ex;
            }
        }
        /// <summary>
        /// Always queries the device and overwrites the cache. Unlike getBatery, it lets
        /// NOT_SUPPORTED escape.
        /// </summary>
        public cVBatery GetBatteryState()
        {
            return this.batery = (cVBatery)this.runOBEXCommunication(new dCommunicationRequest(getBatery));
        }

        /// <summary>
        /// All battery properties follow one pattern: fetch once when the cache is empty, then read
        /// the cached object. If the device does not support the query, the cache stays null, so
        /// every access repeats the request and returns the default, here 0.
        /// </summary>
        public int BateryCapacity
        {
            get
            {
                if (this.batery == null) this.getBatery();
                if (this.batery != null) return this.batery.Capacity;
                return 0;
            }
        }
        public double BateryVolgate
        {
            get
            {
                if (this.batery == null) this.getBatery();
                if (this.batery != null) return this.batery.Voltage;
                return 0;
            }
        }
        public bool AdaptorConnected
        {
            get
            {
                if (this.batery == null) this.getBatery();
                return (this.batery != null) && this.batery.Adapter;
            }
        }
        public bool BateryCharging
        {
            get
            {
                if (this.batery == null) this.getBatery();
                return (this.batery != null) && this.batery.Charging;
            }
        }
        public cVBatery.eBatteryStateFlags BatteryStateFlags
        {
            get
            {
                if (this.batery == null) this.getBatery();
                if (this.batery != null) return this.batery.BatteryStateFlags;
                // Reported when no battery reading could be obtained.
                return cVBatery.eBatteryStateFlags.BATTERY_PRESENT_UNKNOWN;
            }
        }
        /// <summary>
        /// The first subscriber adds "^JSTATEBATERY" to RequestedResponses, and removing the last
        /// one removes it. While atClient is null the handler is neither stored nor removed, so
        /// subscribing before the client exists has no effect.
        /// </summary>
        public event EventHandler BateryStateChanged
        {
            add
            {
                if (this.atClient != null)
                {
                    if (this.bateryStateChangedHandler == null && this.atClient != null) this.atClient.RequestedResponses.Add("^JSTATEBATERY");
                    this.bateryStateChangedHandler += value;
                }
            }
            remove
            {
                if (this.atClient != null)
                {
                    this.bateryStateChangedHandler -= value;
                    if (this.bateryStateChangedHandler == null && this.atClient != null) this.atClient.RequestedResponses.Remove("^JSTATEBATERY");
                }
            }
        }

        #endregion



        #region iGSMModuleStateInterface Members

        private object getGSMModuleState(object[] _params, ref object _result1)
        {
            return ((cObexClient_GDP04_NEW)this.obexClient).GetGSMState();
        }
        /// <summary>
        /// Same as getBatery: NOT_SUPPORTED leaves gsmState null and the properties fall back to 0,
        /// false, "" or UNKNOWN values, while other errors propagate.
        /// </summary>
        private void getGSMModuleState()
        {
            try
            {
                this.gsmState = (cVGSMState)this.runOBEXCommunication(new dCommunicationRequest(getGSMModuleState));
            }
            catch (ComLibraryException ex)
            {
                if (ex.ErrorCode == ComLibraryException.eComLibraryErrorCode.NOT_SUPPORTED) return;
                throw ex;
            }
        }
        /// <summary>
        /// Always queries and overwrites the cache, with no NOT_SUPPORTED handling.
        /// </summary>
        public cVGSMState GetGSMModuleState()
        {
            return gsmState = (cVGSMState)this.runOBEXCommunication(new dCommunicationRequest(getGSMModuleState));
        }

        public int GSMSignal
        {
            get
            {
                // A raw signal of 99 is reported as 0, the same value returned when no state could
                // be read.
                if (this.gsmState == null) this.getGSMModuleState();
                if (this.gsmState == null) return 0;
                else if (this.gsmState.Signal == 99) return 0;
                return this.gsmState.Signal;
            }
        }
        public bool GSMConnected
        {
            get
            {
                if (this.gsmState == null) this.getGSMModuleState();
                if (this.gsmState == null) return false;
                return this.gsmState.GSMConnected;
            }
        }
        public eInternetConnection InternetConnected
        {
            get
            {
                if (this.gsmState == null) this.getGSMModuleState();
                if (this.gsmState == null) return eInternetConnection.UNKNOWN;
                return this.gsmState.InternetConnected;
            }
        }
        public eInternetConnection InternetAvailable
        {
            get
            {
                if (this.gsmState == null) this.getGSMModuleState();
                if (this.gsmState == null) return eInternetConnection.UNKNOWN;
                return this.gsmState.InternetAvailable;
            }
        }
        public string NetworkName
        {
            get
            {
                if (this.gsmState == null) this.getGSMModuleState();
                if (this.gsmState == null) return "";
                return this.gsmState.NetworkName;
            }
        }
        public string IMEI
        {
            get
            {
                if (this.gsmState == null) this.getGSMModuleState();
                if (this.gsmState == null) return "";
                return this.gsmState.IMEI;
            }
        }
        public string GSMVersion
        {
            get
            {
                if (this.gsmState == null) this.getGSMModuleState();
                if (this.gsmState == null) return "";
                return this.gsmState.GSMVersion;
            }
        }
        public eSIMState SIMState
        {
            get
            {
                if (this.gsmState == null) this.getGSMModuleState();
                if (this.gsmState == null) return eSIMState.SIM_UNKNOWN;
                return this.gsmState.SIMState;
            }
        }


        /// <summary>
        /// Unlike BateryStateChanged, the handler is stored even without an AT client. "^JSTATEGSM"
        /// is registered only if atClient exists when the first handler is added.
        /// </summary>
        public event EventHandler GSMStateChanged
        {
            add
            {
                if (gsmStateChangedHandler == null && this.atClient != null) this.atClient.RequestedResponses.Add("^JSTATEGSM");
                this.gsmStateChangedHandler += value;
            }
            remove
            {
                this.gsmStateChangedHandler -= value;
                if (gsmStateChangedHandler == null && this.atClient != null) this.atClient.RequestedResponses.Remove("^JSTATEGSM");
            }
        }
        /// <summary>
        /// Backing delegate for GSMStateChanged, raised from loadState after the state is re-read.
        /// </summary>
        private event EventHandler gsmStateChangedHandler = null;

        #endregion



        #region iCallStoreChanged Members

        /// <summary>
        /// Subscribing registers "^JCALLHIST" with the AT client so its notifications are
        /// delivered, and atClient_OnRequestedResponseReceived_CallStoreChanged turns them into
        /// this event.
        /// </summary>
        public event EventHandler CallStoreChanged
        {
            add
            {
                this.callStoreChanged += value;
                if (this.callStoreChanged != null && this.atClient != null) this.atClient.RequestedResponses.Add("^JCALLHIST");
            }
            remove
            {
                this.callStoreChanged -= value;
                if (value == null && this.atClient != null) this.atClient.RequestedResponses.Remove("^JCALLHIST");
            }
        }
        private EventHandler callStoreChanged = null;

        /// <summary>
        /// Raises CallStoreChanged with this driver as sender and empty arguments, only for
        /// "^JCALLHIST". Every other id is ignored.
        /// </summary>
        private void atClient_OnRequestedResponseReceived_CallStoreChanged(object sender, cRequestedResponseEventArgs e)
        {
            if (e.Id == "^JCALLHIST" && this.callStoreChanged != null) this.callStoreChanged(this, EventArgs.Empty);
        }
        #endregion



        #region iPhoneBookChanged Members

        /// <summary>
        /// Subscribing registers "^JCONTA" with the AT client, and
        /// atClient_OnRequestedResponseReceived_PhoneBookChanged turns those notifications into
        /// this event.
        /// </summary>
        public event EventHandler PhoneBookChanged
        {
            add
            {
                this.phoneBookChanged += value;
                if (this.phoneBookChanged != null && this.atClient != null) this.atClient.RequestedResponses.Add("^JCONTA");
            }
            remove
            {
                this.phoneBookChanged -= value;
                if (value == null && this.atClient != null) this.atClient.RequestedResponses.Remove("^JCONTA");
            }
        }
        private EventHandler phoneBookChanged = null;

        /// <summary>
        /// Raises PhoneBookChanged with this driver as sender, only for "^JCONTA".
        /// </summary>
        private void atClient_OnRequestedResponseReceived_PhoneBookChanged(object sender, cRequestedResponseEventArgs e)
        {
            if (e.Id == "^JCONTA" && this.phoneBookChanged != null) this.phoneBookChanged(this, EventArgs.Empty);
        }
        #endregion



        /// <summary>
        /// The id is compared through ToString. For each known id the state is re-read over OBEX
        /// before the event is raised, so handlers reading the cached properties see fresh values.
        /// Unknown ids do nothing.
        /// </summary>
        private void loadState(object _id)
        {
            switch (_id.ToString())
            {
                case "^JSTATEGSM":
                    this.getGSMModuleState();
                    if (this.gsmStateChangedHandler != null) this.gsmStateChangedHandler(this, EventArgs.Empty);
                    break;
                case "^JSTATEBATERY":
                    this.getBatery();
                    if (this.bateryStateChangedHandler != null) this.bateryStateChangedHandler(this, EventArgs.Empty);
                    break;
            }
        }
    }


    /// <summary>
    /// GDP-04 USB device
    /// </summary>
    public class cGDP04DriverJM41811 : cGDP04DriverJM41810, iTrace
    {
        public cGDP04DriverJM41811()
            : base()
        {

        }

        /// <summary>
        /// Accepts only protocol "JM41811" together with the base device name.
        /// </summary>
        public override bool IsDeviceSupported(string _devModel, string _devProtocol)
        {
            return _devModel.ToUpper() == DEVICE_TYPE_NAME && _devProtocol.ToUpper() == "JM41811";
        }

        #region trace support

        /// <summary>
        /// The trace members forward straight to the base class's tracer, which must exist before
        /// any of them is called.
        /// </summary>
        public void Start()
        {
            this.tracer.Start();
        }
        public void Stop()
        {
            this.tracer.Stop();
        }
        public bool SetParameters(eTracePort _port, uint _sourceMask, byte _level)
        {
            return this.tracer.SetParameters(_port, _sourceMask, _level);
        }
        public bool SetMemoryDump(uint _period, uint _address, byte _length)
        {
            return this.tracer.SetMemoryDump(_period, _address, _length);
        }
        /// <summary>
        /// Handlers attach directly to the tracer's event, so removing one here removes it from the
        /// tracer.
        /// </summary>
        public event dTraceEventHandler OnTrace
        {
            add
            {
                this.tracer.OnTrace += value;
            }
            remove
            {
                this.tracer.OnTrace -= value;
            }
        }
        public event dTraceErrorEventHandler OnTraceError
        {
            add
            {
                this.tracer.OnTraceError += value;
            }
            remove
            {
                this.tracer.OnTraceError -= value;
            }
        }

        #endregion
    }
    #endregion



    #region GDP-04I driver

    /// <summary>
    /// GDP-04I USB device
    /// </summary>
    public class cGDP04iDriver_XC41801 : cGDP04DriverJM41809, iCallStoreAdvanced
    {
        internal const string DEVICE_TYPE_NAME_GDP04I = "GDP-04I";

        protected override iATClientInterface createATClient()
        {
            // The GDP-04I uses its own AT and OBEX client types. The casts in the inherited
            // methods assume these types are compatible with cATClientSolriTor and
            // cObexClient_GDP04_NEW.
            return new cATClientSolriTori(this.serialPort, this.log);
        }
        protected override cObexClient createObexClient()
        {
            return new cObexClient_GDP04i(this.serialPort);
        }

        /// <summary>
        /// The inherited JM41808 initialization has already subscribed onDeviceStateChangedHandler.
        /// Removing one instance and adding it again leaves it subscribed once, as after the base
        /// call.
        /// </summary>
        protected override bool GDP04Inicialization(out string _openFailureDetails)
        {
            bool toReturn = base.GDP04Inicialization(out _openFailureDetails);
            if (!toReturn) return false;
            ((cATClientSolriTor)this.atClient).OnDeviceStateChanged -= new dDeviceStateChanged(this.onDeviceStateChangedHandler);
            ((cATClientSolriTor)this.atClient).OnDeviceStateChanged += new dDeviceStateChanged(this.onDeviceStateChangedHandler);
            return true;
        }

        /// <summary>
        /// Text that passes IsText7BitCompatible is converted to GSM alphabet bytes and returned as
        /// a string with no type prefix. Otherwise it is encoded as type 0x81 (compressed) when
        /// possible, or as type 0x80 (plain UTF-16 big-endian). gsmData2String reverses all three.
        /// </summary>
        protected override string string2GSMData(string _string)
        {
            string toReturn = null;
            if (cPDU.IsText7BitCompatible(_string))
            {
                toReturn = cConversion.ConvertByteArray2String(cPDU.ConvertUCS2GSM(_string));
            }
            else
            {
                toReturn = _string;
                byte[] bytes = Encoding.BigEndianUnicode.GetBytes(toReturn.ToCharArray());
                // Each UTF-16 code unit takes two bytes, so the compressed form holds one byte per
                // character.
                byte[] optBytes = new byte[bytes.Length / 2];
                byte shared = 0;
                bool canCompress = true;
                for (int i = 0; i < bytes.Length; i += 2)
                {
                    // Any code unit of 0x8000 or above, surrogates included, cannot be compressed.
                    if ((bytes[i] & 0x80) == 0x80)
                    {
                        canCompress = false;
                        break;
                    }
                    // extended equals the code unit shifted right by 7, built from the high byte
                    // shifted left plus the low byte's top bit. Example: 'Č' U+010C has bytes 01
                    // 0C, so extended is 0x02 and the stored byte is 0x0C | 0x80 = 0x8C.
                    byte extended = (byte)((bytes[i] << 1) | ((bytes[i + 1] & 0x80) >> 7));
                    // The first non-zero extended value becomes the shared page. A later character
                    // with a different non-zero page stops compression, while characters below
                    // 0x80 (extended 0) fit any page and are stored unchanged.
                    if (shared == 0) shared = extended;
                    if (shared != extended && extended != 0)
                    {
                        canCompress = false;
                        break;
                    }
                    if (extended == 0) optBytes[i / 2] = bytes[i + 1];
                    else optBytes[i / 2] = (byte)(bytes[i + 1] | 0x80);
                }
                if (canCompress)
                {
                    // Page and length are written as two hex digits each, and Substring keeps only
                    // the last two, so a length above 255 keeps only its low byte. Example: "Ča"
                    // gives "81", length "02", page "02", then bytes 8C 61.
                    string shared_str = "0" + shared.ToString("X");
                    shared_str = shared_str.Substring(shared_str.Length - 2);
                    string optLen_str = "0" + optBytes.Length.ToString("X");
                    optLen_str = optLen_str.Substring(optLen_str.Length - 2);
                    return String.Format("81{0}{1}{2}", optLen_str, shared_str, cConversion.ConvertByteArray2String(optBytes));
                }
                else
                {
                    // Fallback is "80" followed by the full UTF-16 big-endian bytes of the string.
                    return String.Format("80{0}", cConversion.ConvertByteArray2String(Encoding.BigEndianUnicode.GetBytes(toReturn.ToCharArray())));
                }
            }
            return toReturn;
        }
        protected override string gsmData2String(string _gsmData)
        {
            // Only input longer than two characters is checked for a type byte, taken from its
            // first two characters read as hex.
            if (_gsmData.Length > 2)
            {
                int type;
                string data;
                try
                {
                    type = Convert.ToInt32(_gsmData.Substring(0, 2), 16);
                    data = _gsmData.Substring(2, _gsmData.Length - 2);
                }
                catch { return ""; }
                // If the top bit is clear, control falls through, and the whole input, first two
                // characters included, is decoded as GSM 7-bit data.
                if ((type & 0x80) == 0x80)
                {
                    byte[] bytes;
                    string retStr;
                    switch (type)
                    {
                        case 0x80:
                            return System.Text.Encoding.BigEndianUnicode.GetString(cConversion.ConvertString2ByteArray(data));
                        //compressed text-unicode-standard
                        case 0x81:
                            // Layout is type, length, shared page, then length bytes of two
                            // characters each. Input too short for the header or body returns "".
                            // The length and page parses sit outside the try, so bad hex there
                            // throws.
                            if (_gsmData.Length < 6) return "";
                            int optLen = Convert.ToInt32(_gsmData.Substring(2, 2), 16);
                            // shared
                            byte shared = Convert.ToByte(_gsmData.Substring(4, 2), 16);
                            if (_gsmData.Length < 6 + (optLen * 2)) return "";
                            bytes = cConversion.ConvertString2ByteArray(_gsmData.Substring(6, optLen * 2));
                            retStr = "";
                            for (int i = 0; i < optLen; i++)
                            {
                                // Bytes below 0x80 are ASCII. Other bytes rebuild (shared << 7) |
                                // low 7 bits, the inverse of string2GSMData: page 0x02 and byte
                                // 0x8C give U+010C.
                                if ((bytes[i] & 0x80) != 0x80)
                                {
                                    retStr += System.Text.Encoding.ASCII.GetString(bytes, i, 1);
                                }
                                else
                                {
                                    ushort uniChar = (ushort)((shared << 7) | (bytes[i] & 0x7f));
                                    // BitConverter yields machine byte order, which matches
                                    // Encoding.Unicode's little-endian UTF-16 on little-endian
                                    // platforms.
                                    retStr += System.Text.Encoding.Unicode.GetString(BitConverter.GetBytes(uniChar));
                                }
                            }
                            return retStr;
                        //compressed text-unicode-reduced
                        case 0x82:
                            // Type 0x82 uses a 16-bit base in four hex digits instead of a page,
                            // and marked bytes add their low 7 bits to it: base 0x0400 with byte
                            // 0x90 gives U+0410. string2GSMData never produces this type.
                            if (_gsmData.Length < 8) return "";
                            optLen = Convert.ToInt32(_gsmData.Substring(2, 2), 16);
                            ushort bottom = Convert.ToUInt16(_gsmData.Substring(4, 4), 16);
                            if (_gsmData.Length < 8 + (optLen * 2)) return "";
                            bytes = cConversion.ConvertString2ByteArray(_gsmData.Substring(8, optLen * 2));
                            retStr = "";
                            for (int i = 0; i < optLen; i++)
                            {
                                if ((bytes[i] & 0x80) != 0x80)
                                {
                                    retStr += System.Text.Encoding.ASCII.GetString(bytes, i, 1);
                                }
                                else
                                {
                                    ushort uniChar = (ushort)(bottom + (bytes[i] & 0x7f));
                                    retStr += System.Text.Encoding.Unicode.GetString(BitConverter.GetBytes(uniChar));
                                }
                            }
                            return retStr;
                        default:
                            // Any other type with the top bit set returns this fixed text instead
                            // of throwing.
                            return "unsupported text format";
                    }
                }
            }
            return cPDU.ConvertGSM2UCS(cConversion.ConvertString2ByteArray(_gsmData));
        }

        /// <summary>
        /// Takes the first non-empty phone number in list order and classifies it. Any character
        /// other than digits, '+', '*' or '#' makes it ASCII ("12ab"), a leading '+' makes it
        /// international ("+4201"), and otherwise cUSSD decides between USSD and unknown. With no
        /// number, pn is "" and only the USSD check applies. The name is encoded with
        /// string2GSMData.
        /// </summary>
        protected override void getSIMNamePhoneNumberType(cVCard _item, out string _name, out string _pn, out eATClientPhoneBookMemoryPhoneNumberType _type)
        {
            string pn = "";
            eATClientPhoneBookMemoryPhoneNumberType type = eATClientPhoneBookMemoryPhoneNumberType.UNKNOWN_FORMAT;
            foreach (cPhoneNumber PN in _item.PhoneNumbers)
            {
                if (PN.PhoneNumber.Length > 0)
                {
                    pn = PN.PhoneNumber;
                    break;
                }
            }
            bool hasChar = false;
            foreach (char c in pn)
            {
                if ((c < '0' || c > '9') && c != '+' && c != '*' && c != '#')
                {
                    hasChar = true;
                    break;
                }
            }
            if (hasChar) type = eATClientPhoneBookMemoryPhoneNumberType.ASCII_FORMAT;
            else if (pn.Length > 0 && pn[0] == '+') type = eATClientPhoneBookMemoryPhoneNumberType.INTERNATIONAL_FORMAT;
            else if (cUSSD.CHECK_USSD_FORMAT(pn)) type = eATClientPhoneBookMemoryPhoneNumberType.USSD_FORMAT;
            else type = eATClientPhoneBookMemoryPhoneNumberType.UNKNOWN_FORMAT;
            string name = string2GSMData(_item.FormattedName);
            _name = name;
            _pn = pn;
            _type = type;
        }


        /// <summary>
        /// Ignores the model entirely and matches the protocol "XC41801" only.
        /// </summary>
        public override bool IsDeviceSupported(string _devModel, string _devProtocol)
        {
            return _devProtocol.ToUpper() == "XC41801";
        }

        #region GDP-04i

        /// <summary>
        /// Requires a connection. Quote, CR and LF are rejected because the number sits inside a
        /// quoted AT argument, where they would end the string or the command. A null number
        /// formats as empty quotes. Returns true only on an OK response.
        /// </summary>
        public override bool SetSMSCNumber(string _SMSCNumber)
        {
            if (!this.Connected) return false;
            if (_SMSCNumber != null && _SMSCNumber.IndexOfAny(new char[] { '"', '\r', '\n' }) >= 0) return false;

            cATResponse response;
            string cmd = string.Format("AT+CSCA=\"{0}\"", _SMSCNumber);
            response = this.SendATCommandDirectly2GSM(cmd, 1000, 3);
            if (response == null || response.Result != eATResponse.OK) return false;
            return true;
        }
        /// <summary>
        /// Returns null when disconnected, on a missing or non-OK response, on empty data, or when
        /// no line matches. Otherwise it returns the quoted text of the first "+CSCA: " line: for
        /// example, +CSCA: "+123",145 gives "+123".
        /// </summary>
        public override string GetSMSCNumber()
        {
            if (!this.Connected) return null;

            cATResponse response;
            string cmd = "AT+CSCA?";
            response = this.SendATCommandDirectly2GSM(cmd, 1000, 3);
            if (response == null || response.Result != eATResponse.OK || response.Data.Length < 1) return null;

            Regex regex;
            Match match;
            string retStr;
            foreach (string data in response.Data)
            {
                regex = new Regex(@"\+CSCA:\x20\""(.*)\""");
                match = regex.Match(data);
                if (match.Success)
                {
                    retStr = match.Groups[1].Value;
                    return retStr;
                }
            }
            return null;
        }

        /// <summary>
        /// Uses the first data line as the version text as-is, or "" when there is none.
        /// </summary>
        protected override string parseGSMVersionResponse(cATResponse _response)
        {
            string toReturn = "";
            if (_response != null && _response.Data.Length > 0)
            {
                toReturn = _response.Data[0];
            }
            return toReturn;
        }

        #endregion

        #region iCallManagement Members

        /// <summary>
        /// _params[0] must be a boxed uint, as DeleteCall passes it.
        /// </summary>
        private object deleteCall(object[] _params, ref object _result1)
        {
            return ((cObexClient_GDP04_NEW)this.obexClient).DeleteCall((uint)_params[0]);
        }
        public virtual bool DeleteCall(uint _callId)
        {
            return (bool)this.runOBEXCommunication(new dCommunicationRequest(deleteCall), _callId);
        }

        #endregion



        /// <summary>
        /// Sends AT+CPINC directly to the GSM module. The Wavecom parser fills the PIN1, PIN2, PUK1
        /// and PUK2 counts, and its result is returned.
        /// </summary>
        private bool pinPukAttemptsRemaining(out int _pin1, out int _pin2, out int _puk1, out int _puk2)
        {
            cATResponse response;
            string cmd = string.Format("AT+CPINC");
            response = this.SendATCommandDirectly2GSM(cmd, AT_RESPONSE_FAST_TIMEOUT, 3);
            return cATClientWavecom.PARSE_CSPINC_RESULT(response, out _pin1, out _pin2, out _puk1, out _puk2);
        }

        /// <summary>
        /// Reports the PIN1 and PUK1 counts. Both outputs are 0 when the query or parsing fails.
        /// </summary>
        public override bool PinPukAttemptsRemaining(out int _attemptsPIN, out int _attemptsPUK)
        {
            _attemptsPIN = 0;
            _attemptsPUK = 0;
            int pin1, pin2, puk1, puk2;
            if (this.pinPukAttemptsRemaining(out pin1, out pin2, out puk1, out puk2))
            {
                _attemptsPIN = pin1;
                _attemptsPUK = puk1;
                return true;
            }
            _attemptsPIN = 0;
            _attemptsPUK = 0;
            return false;
        }
        /// <summary>
        /// Reports the PIN2 and PUK2 counts, with both outputs set to 0 on failure.
        /// </summary>
        public override bool Pin2Puk2AttemptsRemaining(out int _attemptsPIN, out int _attemptsPUK)
        {
            _attemptsPIN = 0;
            _attemptsPUK = 0;
            int pin1, pin2, puk1, puk2;
            if (this.pinPukAttemptsRemaining(out pin1, out pin2, out puk1, out puk2))
            {
                _attemptsPUK = puk2;
                _attemptsPIN = pin2;
                return true;
            }
            _attemptsPUK = 0;
            _attemptsPIN = 0;
            return false;
        }
    }


    /// <summary>
    /// GDP-04I USB device
    /// </summary>
    public class cGDP04iDriver_XC41802 : cGDP04iDriver_XC41801, iTrace
    {
        /// <summary>
        /// Ignores the model and matches the protocol "XC41802" only.
        /// </summary>
        public override bool IsDeviceSupported(string _devModel, string _devProtocol)
        {
            return _devProtocol.ToUpper() == "XC41802";
        }

        #region trace support

        /// <summary>
        /// The trace members repeat the JM41811 forwarding to the tracer, since this class does not
        /// inherit from that driver.
        /// </summary>
        public void Start()
        {
            this.tracer.Start();
        }
        public void Stop()
        {
            this.tracer.Stop();
        }
        public bool SetParameters(eTracePort _port, uint _sourceMask, byte _level)
        {
            return this.tracer.SetParameters(_port, _sourceMask, _level);
        }
        public bool SetMemoryDump(uint _period, uint _address, byte _length)
        {
            return this.tracer.SetMemoryDump(_period, _address, _length);
        }
        public event dTraceEventHandler OnTrace
        {
            add
            {
                this.tracer.OnTrace += value;
            }
            remove
            {
                this.tracer.OnTrace -= value;
            }
        }
        public event dTraceErrorEventHandler OnTraceError
        {
            add
            {
                this.tracer.OnTraceError += value;
            }
            remove
            {
                this.tracer.OnTraceError -= value;
            }
        }
        #endregion
    }


    #endregion
}
