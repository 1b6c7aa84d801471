/*
 * Drivers for successive BTP-06 protocol versions, each class extending the previous one and
 * matching exactly one protocol string in IsDeviceSupported. Public members call
 * runOBEXCommunication or runATCommunication with small private adapters that unpack the object[]
 * arguments and call the OBEX client or atClient. Each event registers its notification id in
 * atClient.RequestedResponses when subscribed and drops it when its last handler is removed.
 * BTP06Inicialization chains to the base version first and then attaches that version's listeners
 * to OnRequestedResponseReceived, which filter by id and raise the matching event. Battery and GSM
 * readings are cached, read on first use, and refetched when the device sends a state
 * notification.
 */
using System;
using System.Collections.Generic;
using System.Text;

using SOLRITOR.Communication;
using SOLRITOR.Communication.ATCOMMANDS;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Communication.OBEX;
using SOLRITOR.Devices.BTP06.OBEX;

namespace SOLRITOR.Devices.BTP06
{
    public class cBTP06Driver_XE407_1_1 : cBTP06Driver_XE407_1_0, iPhoneBookChanged, iBateryStateInterface, iGSMModuleStateInterface, iPairedHandsfreeDevices
    {
        #region iPhoneBookChanged implementation

        /// <summary>
        /// Reported as true for this version and every subclass shown, since none of them overrides
        /// it.
        /// </summary>
        public override bool MultiPhoneBookSupported
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Backing delegate for PhoneBookChanged; whether it is null decides if ^JCONTA stays
        /// registered with atClient.
        /// </summary>
        private EventHandler phoneBookChanged;
        public event EventHandler PhoneBookChanged
        {
            add
            {
                phoneBookChanged += value;
                // Every subscription adds ^JCONTA again while atClient exists, whereas removal
                // drops it only once no handler is left.
                if ((phoneBookChanged != null) && (atClient != null))
                {
                    atClient.RequestedResponses.Add("^JCONTA");
                }
            }
            remove
            {
                phoneBookChanged -= value;
                if ((phoneBookChanged == null) && (atClient != null))
                {
                    atClient.RequestedResponses.Remove("^JCONTA");
                }
            }
        }
        /// <summary>
        /// Every requested response reaches each attached listener, so this one ignores all ids
        /// except ^JCONTA.
        /// </summary>
        void atClient_OnRequestedResponseReceived_PhoneBookChanged(object sender, cRequestedResponseEventArgs e)
        {
            if ((e.Id == "^JCONTA") && (phoneBookChanged != null))
            {
                phoneBookChanged(this, EventArgs.Empty);
            }
        }

        #endregion
        #region BateryState implementation

        /// <summary>
        /// Cached battery reading: null until the first successful read, and it stays null if the
        /// device answers NOT_SUPPORTED.
        /// </summary>
        private cVBatery batery = null;
        private EventHandler bateryStateChangedHandler;
        void atClient_OnRequestedResponseReceived(object sender, cRequestedResponseEventArgs e)
        {
            loadState(e.Id);
        }
        /// <summary>
        /// Adapter in the shape runOBEXCommunication expects; it uses neither the parameters nor
        /// _result1.
        /// </summary>
        private object getBatery(object[] _params, ref object _result1)
        {
            return (this.obexClient as cObexClient_BTP06).GetBatery();
        }
        /// <summary>
        /// Refresh that tolerates a device without battery reporting: NOT_SUPPORTED leaves the
        /// previous cache in place, while any other ComLibraryException is thrown again.
        /// </summary>
        private void getBatery()
        {
            try
            {
                batery = (cVBatery)runOBEXCommunication(this.getBatery, null);
            }
            catch (SOLRITOR.Communication.ComLibraryException ex)
            {
                if (ex.ErrorCode == ComLibraryException.eComLibraryErrorCode.NOT_SUPPORTED) { return; }
                throw ex;
            }
        }
        /// <summary>
        /// Unlike the private refresh, a NOT_SUPPORTED error reaches the caller here. A successful
        /// read also replaces the cache that the properties below return.
        /// </summary>
        public cVBatery GetBatteryState()
        {
            return batery = (cVBatery)runOBEXCommunication(this.getBatery, null);
        }
        /// <summary>
        /// Only the first read fetches from the device; later reads return the cached value until
        /// loadState refetches it on ^JSTATEBATERY. Gives 0 when no reading could be obtained.
        /// </summary>
        public int BateryCapacity
        {
            get
            {
                if (batery == null) { getBatery(); }
                if (batery != null) { return batery.Capacity; }
                else { return 0; }
            }
        }
        public double BateryVolgate
        {
            get
            {
                if (batery == null) { getBatery(); }
                if (batery != null) { return batery.Voltage; }
                else { return 0; }
            }
        }
        /// <summary>
        /// False both when the adapter is absent and when no battery reading is available.
        /// </summary>
        public bool AdaptorConnected
        {
            get
            {
                if (batery == null) { getBatery(); }
                return ((batery != null) && (batery.Adapter));
            }
        }
        public bool BateryCharging
        {
            get
            {
                if (batery == null) { getBatery(); }
                return ((batery != null) && (batery.Charging));
            }
        }

        public cVBatery.eBatteryStateFlags BatteryStateFlags
        {
            get
            {
                if (batery == null) { getBatery(); }
                if (batery != null)
                {
                    return batery.BatteryStateFlags;
                }
                // With no reading, the result is the flags enum's zero value.
                return new cVBatery.eBatteryStateFlags();
            }
        }

        public event EventHandler BateryStateChanged
        {
            add
            {
                // The id is registered only when the first handler is added while atClient exists;
                // later subscriptions do not register it again.
                if ((atClient != null) && (bateryStateChangedHandler == null))
                {
                    atClient.RequestedResponses.Add("^JSTATEBATERY");
                }
                bateryStateChangedHandler += value;
            }
            remove
            {
                bateryStateChangedHandler -= value;
                // ^JSTATEBATERY is unregistered only after the last handler has been removed.
                if ((atClient != null) && (bateryStateChangedHandler == null))
                {
                    atClient.RequestedResponses.Remove("^JSTATEBATERY");
                }
            }
        }

        #endregion
        #region GSMState implementation

        /// <summary>
        /// GSM cache that follows the same rules as batery: lazily read, kept if NOT_SUPPORTED, and
        /// refreshed by loadState.
        /// </summary>
        cVGSMState gsmState = null;
        /// <summary>
        /// Declared as a private event so it can serve as delegate storage that is tested for null
        /// and invoked directly inside this class.
        /// </summary>
        private event EventHandler gsmStateChangedHandler;
        private object getGSMModuleState(object[] _params, ref object _result1)
        {
            return (this.obexClient as cObexClient_BTP06).GetGSMState();
        }
        private void getGSMModuleState()
        {
            try
            {
                gsmState = (cVGSMState)runOBEXCommunication(this.getGSMModuleState, null);
            }
            catch (SOLRITOR.Communication.ComLibraryException ex)
            {
                if (ex.ErrorCode == ComLibraryException.eComLibraryErrorCode.NOT_SUPPORTED) { return; }
                throw ex;
            }
        }
        public cVGSMState GetGSMModuleState()
        {
            return gsmState = (cVGSMState)runOBEXCommunication(this.getGSMModuleState, null);
        }
        /// <summary>
        /// Gives 0 when no GSM state can be read.
        /// </summary>
        public int GSMSignal
        {
            get
            {
                if (gsmState == null) { getGSMModuleState(); }
                if (gsmState == null) { return 0; }
                if (gsmState.Signal == 99) { return 0; } //99 correspond to (not known or not detectable)
                return gsmState.Signal;
            }
        }
        public bool GSMConnected
        {
            get
            {
                if (gsmState == null) { getGSMModuleState(); }
                if (gsmState == null) { return false; } 
                return gsmState.GSMConnected;
            }
        }
        public eInternetConnection InternetConnected
        {
            get
            {
                if (gsmState == null) { getGSMModuleState(); }
                // Gives UNKNOWN instead of failing when the device reports no GSM state.
                if (gsmState == null) { return eInternetConnection.UNKNOWN; } 
                return gsmState.InternetConnected;
            }
        }
        public eInternetConnection InternetAvailable
        {
            get
            {
                if (gsmState == null) { getGSMModuleState(); }
                if (gsmState == null) { return eInternetConnection.UNKNOWN; } 
                return gsmState.InternetAvailable;
            }
        }
        public string NetworkName
        {
            get
            {
                if (gsmState == null) { getGSMModuleState(); }
                // The string properties fall back to an empty string when no state was obtained.
                if (gsmState == null) { return ""; } 
                return gsmState.NetworkName;
            }
        }
        public string IMEI
        {
            get
            {
                if (gsmState == null) { getGSMModuleState(); }
                if (gsmState == null) { return ""; } 
                return gsmState.IMEI;
            }
        }
        public string GSMVersion
        {
            get
            {
                if (gsmState == null) { getGSMModuleState(); }
                if (gsmState == null) { return ""; } 
                return gsmState.GSMVersion;
            }
        }
        public eSIMState SIMState
        {
            get
            {
                if (gsmState == null) { getGSMModuleState(); }
                if (gsmState == null) { return eSIMState.SIM_UNKNOWN; } 
                return gsmState.SIMState;
            }
        }

        /// <summary>
        /// Registers and unregisters ^JSTATEGSM under the same first-handler and last-handler rule
        /// as BateryStateChanged.
        /// </summary>
        public event EventHandler GSMStateChanged
        {
            add
            {
                if ((atClient != null) && (gsmStateChangedHandler == null))
                {
                    atClient.RequestedResponses.Add("^JSTATEGSM");
                }
                gsmStateChangedHandler += value;
            }
            remove
            {
                gsmStateChangedHandler -= value;
                if ((atClient != null) && (gsmStateChangedHandler == null))
                {
                    atClient.RequestedResponses.Remove("^JSTATEGSM");
                }
            }
        }
        #endregion
        #region constructors
        public cBTP06Driver_XE407_1_1()
        {
        }
        public override bool IsDeviceSupported(string _devModel, string _devProtocol)
        {
            return ((_devModel.ToUpper() == DEVICE_TYPE_NAME) && (_devProtocol.ToUpper() == "XE407.1.1"));
        }
        /// <summary>
        /// The base initialization runs first, and if it fails, its failure details are returned
        /// unchanged and no listener is attached. Subclasses reach this through base calls, so an
        /// XE407.1.4 driver ends up with the listeners of 1.1, 1.2 and 1.4.
        /// </summary>
        protected override bool BTP06Inicialization(out string _openFailureDetails)
        {
            bool result = base.BTP06Inicialization(out _openFailureDetails);

            if (!result) { return false; }

            //Attach XE407.1.1 event handlers
            atClient.OnRequestedResponseReceived += this.atClient_OnRequestedResponseReceived;
            atClient.OnRequestedResponseReceived += this.atClient_OnRequestedResponseReceived_ActiveDeviceHanged;
            atClient.OnRequestedResponseReceived += this.atClient_OnRequestedResponseReceived_PhoneBookChanged;
            return true;
        }
        /// <summary>
        /// Receives every requested response id and ignores anything other than the two state ids.
        /// For a state id, it refetches through the tolerant getter and then raises the event, even
        /// when the fetch hit NOT_SUPPORTED and the cache did not change.
        /// </summary>
        private void loadState(Object _id)
        {
            switch (_id.ToString())
            {
                case "^JSTATEGSM":
                    getGSMModuleState();
                    if (gsmStateChangedHandler != null) { gsmStateChangedHandler(this, EventArgs.Empty); }
                    break;
                case "^JSTATEBATERY":
                    getBatery();
                    if (bateryStateChangedHandler != null) { bateryStateChangedHandler(this, EventArgs.Empty); }
                    break;
            }
        }
        #endregion
        #region PairedHandsfreeDevices

        private object getPairedDevices(object[] _params, ref object _result1)
        {
            return (this.obexClient as cObexClient_BTP06).GetPairedDevices();
        }
        /// <summary>
        /// Not cached: every call is a new OBEX exchange.
        /// </summary>
        public virtual cVPairedHFDeviceArray GetPairedDevices()
        {
            return (cVPairedHFDeviceArray)this.runOBEXCommunication(this.getPairedDevices, null);
        }

        private EventHandler activeDeviceChanged;
        public event EventHandler ActiveDeviceChanged
        {
            add
            {
                // Same registration pattern as PhoneBookChanged, here for ^JPAIRED.
                activeDeviceChanged += value;
                if ((activeDeviceChanged != null) && (atClient != null))
                {
                    atClient.RequestedResponses.Add("^JPAIRED");
                }
            }
            remove
            {
                activeDeviceChanged -= value;
                if ((activeDeviceChanged == null) && (atClient != null))
                {
                    atClient.RequestedResponses.Remove("^JPAIRED");
                }
            }
        }
        /// <summary>
        /// Passes on only ^JPAIRED notifications, and only while someone is subscribed.
        /// </summary>
        void atClient_OnRequestedResponseReceived_ActiveDeviceHanged(object sender, cRequestedResponseEventArgs e)
        {
            if ((e.Id == "^JPAIRED") && (activeDeviceChanged != null))
            {
                activeDeviceChanged(this, EventArgs.Empty);
            }
        }
        #endregion
    }

    /// <summary>
    /// Adds call history notifications and call list reading, but not call store synchronisation.
    /// </summary>
    public class cBTP06Driver_XE407_1_2 : cBTP06Driver_XE407_1_1, iCallStoreChanged
    {
        #region iCallStoreChanged


        private EventHandler callStoreChanged;
        public event EventHandler CallStoreChanged
        {
            add
            {
                callStoreChanged += value;
                // Like PhoneBookChanged, every subscription adds ^JCALLHIST again while atClient
                // exists.
                if ((atClient != null) && (callStoreChanged != null))
                {
                    atClient.RequestedResponses.Add("^JCALLHIST");
                }
            }
            remove
            {
                callStoreChanged -= value;
                if ((atClient != null) && (callStoreChanged == null))
                {
                    atClient.RequestedResponses.Remove("^JCALLHIST");
                }
            }
        }
        void atClient_OnRequestedResponseReceived_CallStoreChanged(object sender, cRequestedResponseEventArgs e)
        {
            if ((e.Id == "^JCALLHIST") && (callStoreChanged != null))
            {
                callStoreChanged(this, EventArgs.Empty);
            }
        }
        private object getCallList(object[] _params, ref object _result1)
        {
            // _params[0] holds the list type passed by GetCallList, boxed, and is cast back here.
            return (this.obexClient as cObexClient_BTP06).GetCallList((eCallListType)_params[0]);
        }
        public virtual cVCardArray GetCallList(eCallListType _type)
        {
            return (cVCardArray)this.runOBEXCommunication(this.getCallList, _type);
        }

        /// <summary>
        /// False here, and DeleteCall below always throws, so callers should check this flag first.
        /// </summary>
        public virtual bool CallStoreSyncSupported
        {
            get { return false; }
        }

        public virtual bool DeleteCall(uint _callId)
        {
            throw new NotSupportedException("BTP-06 doesn't support call store synchronization - method DeleteCall is not supported");
        }
        #endregion

        public cBTP06Driver_XE407_1_2()
        {
        }
        public override bool IsDeviceSupported(string _devModel, string _devProtocol)
        {
            return ((_devModel.ToUpper() == DEVICE_TYPE_NAME) && (_devProtocol.ToUpper() == "XE407.1.2"));
        }
        /// <summary>
        /// Chains to the 1.1 initialization, which attaches its own listeners, and then adds the
        /// call store listener.
        /// </summary>
        protected override bool BTP06Inicialization(out string _openFailureDetails)
        {
            bool result = base.BTP06Inicialization(out _openFailureDetails);

            if (!result) { return false; }

            //Attach XE407.1.2 event handlers
            atClient.OnRequestedResponseReceived += this.atClient_OnRequestedResponseReceived_CallStoreChanged;
            return true;
        }
    }
    /// <summary>
    /// Adds reading and writing of the device name; it relies on the 1.2 initialization unchanged.
    /// </summary>
    public class cBTP06Driver_XE407_1_3 : cBTP06Driver_XE407_1_2
    {
        public cBTP06Driver_XE407_1_3()
        {
        }
        public override bool IsDeviceSupported(string _devModel, string _devProtocol)
        {
            return ((_devModel.ToUpper() == DEVICE_TYPE_NAME) && (_devProtocol.ToUpper() == "XE407.1.3"));
        }
        #region DeviceName

        public override bool DeviceNameSupported
        {
            get { return true; }
        }

        private object getDeviceName(object[] _params, ref object _result1)
        {
            return (this.obexClient as cObexClient_BTP06).GetDeviceName();
        }
        /// <summary>
        /// Returns null only because runOBEXCommunication expects an object result; the name
        /// travels in _params[0].
        /// </summary>
        private object setDeviceName(object[] _params, ref object _result1)
        {
            (this.obexClient as cObexClient_BTP06).SetDeviceName((string)_params[0]);
            return null;
        }

        /// <summary>
        /// Neither get nor set caches the name: each access is a separate OBEX exchange.
        /// </summary>
        public override string DeviceName
        {
            get
            {
                return (string)this.runOBEXCommunication(this.getDeviceName);
            }
            set
            {
                this.runOBEXCommunication(this.setDeviceName, value);
            }
        }

        public override bool CheckDeviceNameLength(string _deviceName)
        {
            // Counts UTF-8 bytes rather than characters, so accented letters count twice. For
            // example, 15 characters like é make 30 bytes and pass, while 16 make 32 and fail. A
            // null name throws at ToCharArray.
            int deviceNameByteLength = UTF8Encoding.UTF8.GetByteCount(_deviceName.ToCharArray());
            return (deviceNameByteLength <= 30);
        }
        #endregion
    }
    /// <summary>
    /// Adds multi-line call handling: reading call line info, dialing on a chosen line, and
    /// operations on individual calls.
    /// </summary>
    public class cBTP06Driver_XE407_1_4 : cBTP06Driver_XE407_1_3, iCallManagementMultiLine
    {
        #region CallManagementMultiLine

        private object getCallLineInfo(object[] _params, ref object _result1)
        {
            return (this.obexClient as cObexClient_BTP06).GetCallLineInfo();
        }

        public cVCallLineInfo GetCallLineInfo()
        {
            // Not cached: each call asks the device again over OBEX.
            return (cVCallLineInfo)this.runOBEXCommunication(this.getCallLineInfo, null);
        }

        private object dialPhoneNumber(object[] _params, ref object _result1)
        {
            // The order of _params matches the argument order of DialPhoneNumber: number first,
            // then line.
            return this.atClient.DialPhoneNumber((string)_params[0], (eCallLine)_params[1]);
        }

        public bool DialPhoneNumber(string _phoneNumber, eCallLine _line)
        {
            return (bool)this.runATCommunication(this.dialPhoneNumber, _phoneNumber, _line);
        }

        private EventHandler callLineInfoChanged;
        public bool ChangeCall(eCallOperation _callOperation, byte _callId)
        {
            // The operation value fills the low bits unmasked, and callId+1 is placed in bits 4 to
            // 7. For example, operation 2 with callId 0 gives 2 | (1 << 4) = 0x12. The mask means
            // callId 15 or 255 wraps to 0 in that field.
            int _parameter = (int)_callOperation | (((_callId+1) & 0x0F) << 4);
            return changeCall(_parameter);
        }
        public event EventHandler CallLineInfoChanged
        {
            add
            {
                callLineInfoChanged += value;
                if ((atClient != null) && (callLineInfoChanged != null))
                {
                    // Same registration pattern as CallStoreChanged, here for ^JCALLLINE.
                    atClient.RequestedResponses.Add("^JCALLLINE");
                }
            }
            remove
            {
                callLineInfoChanged -= value;
                if ((atClient != null) && (callLineInfoChanged == null))
                {
                    atClient.RequestedResponses.Remove("^JCALLLINE");
                }
            }
        }
        void atClient_OnRequestedResponseReceived_CallLineInfoChanged(object sender, cRequestedResponseEventArgs e)
        {
            if ((e.Id == "^JCALLLINE") && (callLineInfoChanged != null))
            {
                callLineInfoChanged(this, EventArgs.Empty);
            }
        }


        #endregion
        #region constructors
        public cBTP06Driver_XE407_1_4()
        {
        }
        public override bool IsDeviceSupported(string _devModel, string _devProtocol)
        {
            return ((_devModel.ToUpper() == DEVICE_TYPE_NAME) && (_devProtocol.ToUpper() == "XE407.1.4"));
        }
        /// <summary>
        /// Chains through the 1.2 and 1.1 initializations before attaching the call line listener,
        /// so all earlier notifications stay wired up.
        /// </summary>
        protected override bool BTP06Inicialization(out string _openFailureDetails)
        {
            bool result = base.BTP06Inicialization(out _openFailureDetails);

            if (!result) { return false; }

            //Attach XE407.1.4 event handlers
            atClient.OnRequestedResponseReceived += this.atClient_OnRequestedResponseReceived_CallLineInfoChanged;
            return true;
        }
        #endregion
    }
}
