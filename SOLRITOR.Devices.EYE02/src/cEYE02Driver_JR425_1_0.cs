/*
 * Driver for one device model on a serial port: it serves each request either over an OBEX session
 * or through an AT-command client, and it turns unsolicited AT notifications into .NET events.
 * Each public operation wraps a private worker in a dCommunicationRequest and passes it to
 * runOBEXCommunication (here) or runATCommunication (base), which serialize access on
 * CommunicationLock. EYE02Inicialization subscribes five handlers to the AT client's
 * requested-response event, and each event accessor adds or removes its notification id in
 * atClient.RequestedResponses as subscribers come and go. Battery, control-panel and GSM state are
 * cached in fields, loaded lazily by properties and refreshed by loadState when a notification
 * arrives. The sharpness section scores raw line profiles and smooths the results with small ring
 * buffers kept across calls.
 */
#region Using directives
using System;
using System.IO;
using System.Text;
using System.Collections;
using System.Reflection;
using System.Drawing;
using System.Threading;

using SOLRITOR.Utils.SMS;
using SOLRITOR.Utils.DriveInfo;
using SOLRITOR.Utils;
using SOLRITOR.Communication;
using SOLRITOR.Communication.OBEX;
using SOLRITOR.Communication.ATCOMMANDS;
using SOLRITOR.Devices.EYE02.OBEX;
using SOLRITOR.Devices.EYE02.ATCOMMANDS;
using SOLRITOR.Devices.EYE02.Properties;
using SOLRITOR.Devices.EYE02.Configuration;
using SOLRITOR.Communication.Interfaces;
using System.Text.RegularExpressions;
#endregion

namespace SOLRITOR.Devices.EYE02
{
	/// <summary>
	/// One instance serves all the listed interfaces; nearly every member is a thin public wrapper
	/// plus a private worker whose signature matches dCommunicationRequest, so the locking and
	/// error wrapping live in the run*Communication methods.
	/// </summary>
	public class cEYE02Driver_JR425_1_0 : cEYE02DriverBase, 
		iDirectPortAccessInterface,
		iSIMPINManagement,
		iCallManagement,
		iMassStorageInfo,
		iTexts,
		iResourcesInterface,
		iSMSConfiguration,
		iIdentification,
		iTrace,
		iEventMask,
		iExceptionInterface,
		iVideoSharpnessInterface,
		iButtonsInterface,
		iAuthorizationInterface,
		iSensorsInterface,
		iWC8TestInterface,
		iEventStore,
		iEventStoreBasic,
		iSIMManagement,
		iSDCard,
		iConfigurationCOM,
		iVideo,
		iAdaptorStateInterface,
		iBateryStateInterface,
		iControlPanelState,
		iGSMModuleStateInterface,
		iATCommandsAdvanced,
		iATCommands
	{
		#region Campaniolo
		public const string DEVICE_TYPE_NAME = "EYE-02";

		/// <summary>
		/// Timeout passed, with a single attempt, to SendATCommandDirectly2GSM by the SMS
		/// service-centre methods; the PIN commands use 10000 with three attempts instead.
		/// </summary>
		internal const int AT_RESPONSE_FAST_TIMEOUT = 5000;
		#endregion


		#region privatni datove promenne
		/// <summary>
		/// Set only after LockPort has fully succeeded, so UnlockPort does nothing unless this
		/// thread's lock is in place.
		/// </summary>
		private bool locked = false;

		/// <summary>
		/// Width of one raw line profile in the sharpness buffers; sharpness() reads a row at off
		/// and the following row at off + RAW_WIDTH, which is why calculateSharpness2 advances by 2
		/// * RAW_WIDTH per sample.
		/// </summary>
		private const int RAW_WIDTH=644;

		private long threadId;

		#endregion


		private eGSMModuleType gsmModuleType = eGSMModuleType.UNKNOWN;

		public bool Locked
		{
			get
			{
				return locked;
			}
		}

		/// <summary>
		/// Holds CommunicationLock from here until UnlockPort, which blocks every driver request
		/// meanwhile. OBEX is disconnected and the AT client disabled so the caller has the serial
		/// port to itself. Monitor ownership is per thread, so UnlockPort must run on the thread
		/// that called this. If disconnecting OBEX or disabling the AT client throws, the lock is
		/// released before the exception passes on, and the port stays unlocked.
		/// </summary>
		public void LockPort()
		{
			System.Threading.Monitor.Enter(CommunicationLock);

			try
			{
				if (obexClient.Connected)
				{
					obexClient.Disconnect();
				}
				atClient.Enabled = eATClientState.DISABLED;
			}
			catch
			{
				System.Threading.Monitor.Exit(CommunicationLock);
				throw;
			}

			locked = true;
		}

		public void UnlockPort()
		{
			if (locked)
			{
				// The AT client is re-enabled before the monitor is released, so the next request
				// waiting on CommunicationLock finds it in full-control mode.
				atClient.Enabled = eATClientState.ENABLED_FULL_CONTROL;
				// Monitor.Exit throws SynchronizationLockException when the calling thread doesn't
				// own the lock; locked is cleared only afterwards, so in that case it stays true.
				System.Threading.Monitor.Exit(CommunicationLock);
				locked = false;
			}
		}


		public SOLRITOR.IO.iCybeRaPortInterface Port
		{
			get
			{
				return serialPort;
			}
		}



		#region private metody

		/// <summary>
		/// Sends AT+CPIN over the OBEX channel with a 10000 timeout and 3 attempts. Only the CME
		/// "incorrect password" error gives false; OK gives true; any other result, such as plain
		/// ERROR or a different CME code, throws DEVICE_COMMUNICATION. The other three
		/// authentication helpers and disablePINProtection follow the same three-way mapping.
		/// </summary>
		private bool authenticationPIN(string _pin)
		{
            //access level requirement = APPLICATION
			cATResponse response;
			
			string command = String.Format("AT+CPIN={0}", _pin);
  			response = SendATCommandDirectly2GSM(command, 10000, 3);
   
			if (response.Result == eATResponse.CMEERROR && response.CMEErrorCode == eCMEErrorCode.Incorrect_password)
			{
				return false;
			}
			else if (response.Result == eATResponse.OK)
			{
				return true;
			}
			else
			{
	    		throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.DEVICE_COMMUNICATION, "wrong " + command + " response");
			}
		}

		private bool authenticationPUK(string _puk, string _newPin)
		{
            //access level requirement = APPLICATION
			cATResponse response;
			// Two-argument form: the PUK first, then the PIN that replaces the blocked one.
			string command = String.Format("AT+CPIN={0},{1}",_puk,_newPin);
  			response = SendATCommandDirectly2GSM(command, 10000, 3);
			
			if (response.Result == eATResponse.CMEERROR && response.CMEErrorCode == eCMEErrorCode.Incorrect_password)
			{
				return false;
			}
			else if (response.Result == eATResponse.OK)
			{
				return true;
			}
			else
			{
	    		throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.DEVICE_COMMUNICATION, "wrong " + command + " response");
			}
		}
		
		private bool authenticationPIN2(string _pin)
		{
            //access level requirement = APPLICATION
			cATResponse response;
			// Same exchange as authenticationPIN, but it checks the second PIN with AT+CPIN2.
			string command = String.Format("AT+CPIN2={0}",_pin);
  			response = SendATCommandDirectly2GSM(command, 10000, 3);

			if (response.Result == eATResponse.CMEERROR && response.CMEErrorCode == eCMEErrorCode.Incorrect_password)
			{
				return false;
			}
			else if (response.Result == eATResponse.OK)
			{
				return true;
			}
			else
			{
	    		throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.DEVICE_COMMUNICATION, "wrong " + command + " response");
			}
		}

		private bool authenticationPUK2(string _puk, string _newPin)
		{
            //access level requirement = APPLICATION
			cATResponse response;
			// Unblocks PIN2 with its PUK and sets the new PIN2, with the same result mapping as
			// authenticationPUK.
			string command = String.Format("AT+CPIN2={0},{1}", _puk, _newPin);
  			response = SendATCommandDirectly2GSM(command, 10000, 3);
			
			if (response.Result == eATResponse.CMEERROR && response.CMEErrorCode == eCMEErrorCode.Incorrect_password)
			{
				return false;
			}
			else if (response.Result == eATResponse.OK)
			{
				return true;
			}
			else
			{
	    		throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.DEVICE_COMMUNICATION, "wrong " + command + " response");
			}
		}

        /// <summary>
        /// Precondition: gsmState must already be loaded (by GetGSMModuleState, a GSM property or a
        /// ^JSTATEGSM refresh), because its GSMVersion is read before anything is sent; a null
        /// gsmState throws NullReferenceException here.
        /// </summary>
        private bool disablePINProtection(string _pin)
        {
            //access level requirement = APPLICATION
            cATResponse response;
			string command;
			// Modules whose version text starts with this prefix take the PIN quoted. For PIN 1234
			// that gives AT+CLCK="SC",0,"1234"; every other module gets AT+CLCK="SC",0,1234.
			if (gsmState.GSMVersion.StartsWith("EU3-E"))
			{
				command = String.Format("AT+CLCK=\"SC\",0,\"{0}\"", _pin);
			}
			else
			{
				command = String.Format("AT+CLCK=\"SC\",0,{0}", _pin);
			}
  			response = SendATCommandDirectly2GSM(command, 10000, 3);

			if (response.Result == eATResponse.CMEERROR && response.CMEErrorCode == eCMEErrorCode.Incorrect_password)
			{
				return false;
			}
			else if (response.Result == eATResponse.OK)
			{
				return true;
			}
			else
			{
	    		throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.DEVICE_COMMUNICATION, "wrong " + command + " response");
			}
        }

		#endregion

        #region SIM PIN
		public virtual bool AuthenticationPIN(string _pin)
        {
            return authenticationPIN(_pin);
        }

		public virtual bool AuthenticationPUK(string _puk, string _newPin)
        {
            return authenticationPUK(_puk, _newPin);
		}

		public virtual bool AuthenticationPIN2(string _pin)
        {
            return authenticationPIN2(_pin);
        }

		public virtual bool AuthenticationPUK2(string _puk, string _newPin)
        {
			return authenticationPUK2(_puk, _newPin);
		}

		/// <summary>
		/// Queries all four remaining-attempt counters with one AT+CPINC exchange; the static
		/// parser fills the out values and its bool result says whether the reply could be read.
		/// </summary>
		private bool pinPukAttemptsRemaining(out int _pin1, out int _pin2, out int _puk1, out int _puk2)
		{
            //access level requirement = APPLICATION
			cATResponse response;
			string command = String.Format("AT+CPINC");
  			response = SendATCommandDirectly2GSM(command, 10000, 3);

			return cATClientWavecom.PARSE_CSPINC_RESULT(response, out _pin1, out _pin2, out _puk1, out _puk2);
		}

		/// <summary>
		/// Exposes only the PIN1/PUK1 pair from the shared query. If parsing fails, both outputs
		/// become -1 rather than 0, so a caller can tell "unknown" apart from "no attempts left".
		/// The zero assignments above only satisfy definite assignment.
		/// </summary>
		public virtual bool PinPukAttemptsRemaining(out int _attemptsPIN, out int _attemptsPUK )
		{
            _attemptsPIN = 0;
            _attemptsPUK = 0;

			int pin1 = 0;
			int pin2 = 0;
			int puk1 = 0;
			int puk2 = 0;

            if(pinPukAttemptsRemaining(out pin1, out pin2, out puk1, out puk2))
            {
                _attemptsPIN = pin1;
    			_attemptsPUK = puk1;
                return true;
            }
            else
            {                
                _attemptsPIN = -1;
                _attemptsPUK = -1;
                return false;
            }            
		}
		
		/// <summary>
		/// Same query as PinPukAttemptsRemaining, but it reports the PIN2/PUK2 pair; -1 in both
		/// outputs again means the reply couldn't be parsed.
		/// </summary>
		public virtual bool Pin2Puk2AttemptsRemaining(out int _attemptsPIN, out int _attemptsPUK )
		{
            _attemptsPIN = 0;
            _attemptsPUK = 0;

			int pin1 = 0;
			int puk1 = 0;
			int pin2 = 0;
			int puk2 = 0;

			if(pinPukAttemptsRemaining(out pin1, out pin2, out puk1, out puk2))
            {                
                _attemptsPUK = puk2;
                _attemptsPIN = pin2;
                return true;
            }
            else
            {                
                _attemptsPUK = -1;
                _attemptsPIN = -1;
                return false;
            }
		}
		

		/// <summary>
		/// Starts from an empty configuration so that ToStringChangesOnly emits only the PIN entry,
		/// leaving other settings untouched. It returns what SetDeviceConfiguration returns, so a
		/// write the device rejects gives false; a communication failure throws.
		/// </summary>
		public bool RememberPIN(string _pin)
		{            
            cConfig_v2 cfg = new cConfig_v2(new byte[0]);
            cfg.SIM.PRM_PIN = _pin;
            string str =  cfg.ToStringChangesOnly();
            // The UTF-8 bytes of the change-only text go to SetDeviceConfiguration(byte[]), which
            // writes the whole array starting at position 0.
            return SetDeviceConfiguration(System.Text.Encoding.UTF8.GetBytes(str.ToCharArray()));
		}


        public bool DisablePINProtection(string _pin)
        {
            return disablePINProtection(_pin);
        }

        #endregion

        #region Call Management
        /// <summary>
        /// Re-raises the AT client's call-list notification with the driver as sender and empty
        /// arguments, so subscribers never see the AT client object.
        /// </summary>
        private void atClient_OnActiveCallListChanged(object sender, EventArgs e)
        {
            if (OnActiveCallListChanged != null)
            {
                OnActiveCallListChanged(this, EventArgs.Empty);
            }
        }

        private object getActiveCalls(object[] _params, ref object _result1)
        {
            return (obexClient as cObexClient_EYE02).GetActiveCalls();
        }

        public virtual cCallList GetActiveCalls()
        {
            // The call list comes over OBEX, while dialing and hang-up below go through the AT
            // client, so the two kinds of call operation use different channels under the same
            // lock.
            cCallList res =  (cCallList)runOBEXCommunication(new cEYE02DriverBase.dCommunicationRequest(getActiveCalls), null);
            return res;
        }

        private object dialPhoneNumber(object[] _params, ref object _result1)
        {
            // _params[0] is the number packed by DialPhoneNumber; the bool result is boxed and
            // unboxed by the caller.
            return atClient.DialPhoneNumber((string)_params[0]);
        }

        public virtual bool DialPhoneNumber(string _phoneNumber)
        {
            bool res =  (bool)runATCommunication(new cEYE02DriverBase.dCommunicationRequest(dialPhoneNumber), new object[]{_phoneNumber});
            return res;
        }

        private object hangUpCalls(object[] _params, ref object _result1)
        {
            return atClient.HangUpCalls();
        }

        public virtual bool HangUpCalls()
        {
            bool res =  (bool)runATCommunication(new cEYE02DriverBase.dCommunicationRequest(hangUpCalls), null);
            return res;
        }

        public event dActiveCallListChanged OnActiveCallListChanged;

        public bool ShowCallManager
        {
            get
            {
                return false;
            }
        }
        #endregion Call Management

        #region Video sharpness

        /// <summary>
        /// Scales the gradient energy sg in sharp(): hod = sg * sensitivity, so lowering it
        /// enlarges the magnitude of each row's score. For example, sg 1000 at 0.5 gives a divisor
        /// of 500.
        /// </summary>
        private double sensitivity = 0.5;  

        private int center;
        private int treshold;
        private int zone;
        private int zone_size;
        /// <summary>
        /// Ring of the last six per-frame score sums from calculateSharpness, indexed by
        /// rs_prum_ind % 6; InitSharpnessTest clears it.
        /// </summary>
        private int[] rs_prum = new int[8];
        private uint rs_prum_ind = 0;
        /// <summary>
        /// Ring of the last five top-five sums from calculateSharpness2, indexed by sh_prum_ind %
        /// 5.
        /// </summary>
        private int[] sh_prum = new int[8];
        /// <summary>
        /// Ring of the last six per-frame kind totals, written with the same rs_prum_ind slot as
        /// rs_prum before the index is incremented.
        /// </summary>
        private ulong[] mm_prum = new ulong[8];
        private uint sh_prum_ind = 0;

        #endregion

        public cEYE02Driver_JR425_1_0()
        {
            // Binds onGSMStateChanged once, so the add and remove accessors of OnSIMCardChange
            // attach and detach the same delegate on GSMStateChanged.
            _gsmStateChangedHandler = new EventHandler(onGSMStateChanged);
        }

        /// <summary>
        /// Runs after the base has opened the port. Every unsolicited response reaches all five
        /// handlers; each one switches on e.Id and ignores ids it doesn't own, so registering a new
        /// id means adding a case to exactly one of them.
        /// </summary>
        protected override bool EYE02Inicialization(out string _openFailureDetails)
        {
            if (!base.EYE02Inicialization(out _openFailureDetails))
            {
                return false;
            }

            atClient.OnRequestedResponseReceived += new dRequestedResponseReceivedEventHandler(atClient_OnRequestedResponseReceived);
            atClient.OnRequestedResponseReceived += new dRequestedResponseReceivedEventHandler(atClient_OnRequestedResponseReceived_sensors);
            atClient.OnRequestedResponseReceived += new dRequestedResponseReceivedEventHandler(atClient_OnRequestedResponseReceived_buttons);
            atClient.OnRequestedResponseReceived += new dRequestedResponseReceivedEventHandler(atClient_OnRequestedResponseReceived_wc8);
            atClient.OnRequestedResponseReceived += new dRequestedResponseReceivedEventHandler(atClient_OnRequestedResponseReceived_configuration);

            atClient.OnActiveCallListChanged += new dActiveCallListChanged(atClient_OnActiveCallListChanged);

            return true;
        }

        protected override iATClientInterface createATClient()
        {
            return new cATClient_EYE02(serialPort, log);
        }

        protected override cObexClient createObexClient()
        {
			cObexClient res =  new cObexClient_EYE02(serialPort);

            return res;
        }

        /// <summary>
        /// Takes CommunicationLock, refuses to run while the driver isn't connected, makes sure an
        /// OBEX session is up, then runs the worker. Because C# lock is re-entrant, a worker may
        /// itself call another OBEX request, as getGSMModuleState does through getCPState. A
        /// ComLibraryException is rethrown with the same code and message, with CachedDeviceInfo
        /// attached and the original kept as the inner exception; other exception types pass
        /// through unchanged.
        /// </summary>
        protected override object runOBEXCommunication(dCommunicationRequest _communicationRequest, object[] _params, ref object _result1)
        {
            lock (CommunicationLock)
            {
                if (!this.Connected)
                {
                    throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.DRIVER_NOT_INITIALIZED, "Driver is not initialized!", this.CachedDeviceInfo);
                }

                try
                {
                    if (!this.StartObex())
                    {
                        throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.OBEX_NO_RESPONSE, "Failed to start OBEX session", this.CachedDeviceInfo);
                    }

                    return _communicationRequest(_params, ref _result1);
                }
                catch (ComLibraryException ex)
                {
                    throw new ComLibraryException(ex.ErrorCode, ex.Message, this.CachedDeviceInfo, ex);
                }
            }
        }

        #region iBasicDriver interface implementation
        public override bool DeviceNameSupported
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// The device exposes no name: the getter returns empty text and the setter ignores its
        /// value, matching DeviceNameSupported.
        /// </summary>
        public override string DeviceName
        {
            get
            {
                return "";
            }
            set
            {
            }
        }

        /// <summary>
        /// Only this overload enlarges the read buffer to 65535 after the base opens the port; the
        /// failure details from EYE02Inicialization are discarded, so callers see only the bool.
        /// </summary>
        public override bool Initialize(SOLRITOR.IO.iPortInfo _portInfo)
        {
            if (!base.Initialize(_portInfo))
            {
                return false;
            }

            this.serialPort.ReadBufferSize = 65535;

            string openFailureDetails;
            return EYE02Inicialization(out openFailureDetails);
        }

        public override bool Initialize(SOLRITOR.IO.iPortInfo _portInfo, bool _createLogFile, bool _appendLogFile)
        {
            if (!base.Initialize(_portInfo, _createLogFile, _appendLogFile))
            {
                return false;
            }

            string openFailureDetails;
            return EYE02Inicialization(out openFailureDetails);
        }

        /// <summary>
        /// The caller's _bufferSize goes to the base, and the same out parameter reports failures
        /// from both the base and EYE02Inicialization.
        /// </summary>
        public override bool Initialize(SOLRITOR.IO.iPortInfo _portInfo, bool _createLogFile, bool _appendLogFile, out string _openFailureDetails, int _bufferSize)
        {
            if (!base.Initialize(_portInfo, _createLogFile, _appendLogFile, out _openFailureDetails, _bufferSize))
            {
                return false;
            }

            return EYE02Inicialization(out _openFailureDetails);
        }

        public override bool IsDeviceSupported(string _devModel, string _devProtocol)
        {
            // Both arguments are upper-cased, so the match ignores case; for example, a lower-case
            // model and "jr425.1.0" still match. A null argument throws NullReferenceException.
            return (_devModel.ToUpper() == DEVICE_TYPE_NAME && _devProtocol.ToUpper() == "JR425.1.0");
        }

        public override void Close()
        {
            base.Close();
        }

        /// <summary>
        /// One worker serves both MassStorageEnable and MassStorageDisable; the command value
        /// arrives boxed in _params[0].
        /// </summary>
        private object massStorageEnable(object[] _params, ref object _result1)
        {
            return (obexClient as cObexClient_EYE02).MassStorageCommand((eMassStorageCommand)_params[0]);
        }

        public bool MassStorageEnable()
        {
            bool res = (bool)runOBEXCommunication(new cEYE02DriverBase.dCommunicationRequest(massStorageEnable), new object[] { eMassStorageCommand.ENABLE });
            return res;
        }

        public bool MassStorageDisable()
        {
            bool res = (bool)runOBEXCommunication(new cEYE02DriverBase.dCommunicationRequest(massStorageEnable), new object[] { eMassStorageCommand.DISABLE });
            return res;
        }

        /// <summary>
        /// Cache for Disks. It is reused only when it holds at least one drive, so an empty scan is
        /// repeated on the next read, while a non-empty result is kept for the lifetime of the
        /// driver.
        /// </summary>
        string[] drives;
        /// <summary>
        /// Ziska logicka disky pro eMMC v PC pro OS Win7
        /// </summary>
        public string[] Disks
        {
            get
            {
                if(drives != null && drives.Length > 0)
                    return drives;
                
                // Walks USB volumes only and collects the logical drive of each one that has a
                // disk whose upper-cased path contains the marker and that has a non-empty drive
                // letter.
                System.Collections.ArrayList lst = new System.Collections.ArrayList();

                SOLRITOR.Utils.DriveInfo.VolumeDeviceClass dlg1 = new VolumeDeviceClass();
                foreach (Volume deviceObject in dlg1.Devices)
                {
					if (deviceObject.IsUsb)
					{
	                    try
	                    {
                          foreach (Device eMMCObject in deviceObject.Disks)
	                      {
	                            if (eMMCObject.Path != null && eMMCObject.Path.ToUpper().Contains("EYE-02_MSD") &&
                                    deviceObject.LogicalDrive != null && deviceObject.LogicalDrive.Length > 0)
	                            {
	                               lst.Add(deviceObject.LogicalDrive );
	                            }
	                        }
                      }
	                    catch (System.ComponentModel.Win32Exception) { }
					}
                }

                drives = (string[])lst.ToArray(typeof(string));
                return drives;
            }
        }
        #endregion

        #region metody pro aplikace

        private object getTextGroup(object[] _params, ref object _result1)
        {
            // Convert.ToByte throws OverflowException for a group id above 255, so only ids 0–255
            // reach the OBEX client even though the public parameter is a ushort.
            return (obexClient as cObexClient_EYE02).GetTextGroup(System.Convert.ToByte(_params[0]), System.Convert.ToBoolean(_params[1]));
        }

        public cTextGroup GetTextGroup(ushort _groupeId, bool _shortCut)
        {
            cTextGroup res =  (cTextGroup)runOBEXCommunication(new cEYE02DriverBase.dCommunicationRequest(getTextGroup), new object[] { _groupeId, _shortCut });
            return res;
        }

        private object getZeroTextGroup(object[] _params, ref object _result1)
        {
            return (obexClient as cObexClient_EYE02).GetZeroTextGroup();
        }

        public cZeroTextGroup GetZeroTextGroup()
        {
            cZeroTextGroup res = (cZeroTextGroup)runOBEXCommunication(new cEYE02DriverBase.dCommunicationRequest(getZeroTextGroup), null);
            return res;
        }

        /// <summary>
        /// The icon and photo properties return embedded resources and make no device call.
        /// </summary>
        public Image Icon16x16
        {
            get
            {
                return Resources.camera_16x16;
            }
        }

        public Image Icon16x16_Error
        {
            get
            {
                return Resources.camera_error_16x16;
            }
        }

        public Image Icon16x16_Update
        {
            get
            {
                return Resources.camera_update_16x16;
            }
        }

        public Image Icon32x32
        {
            get
            {
                return Resources.camera_32x32;
            }
        }

        public Image Icon48x48
        {
            get
            {
                return Resources.camera_48x48;
            }
        }

        public Image Photo
        {
            get
            {
                return Resources.EYE_02;
            }
        }

        #endregion

        # region iSMSConfiguration implementation

        /// <summary>
        /// The number is encoded with string2GSMData before it is quoted into AT+CSCA. It is sent
        /// once over the OBEX channel; no response or a non-OK result gives false rather than an
        /// exception.
        /// </summary>
        public virtual bool SetSMSCNumber(string _SMSCNumber)
        {
			cATResponse response;
			string command = String.Format("AT+CSCA=\"{0}\"",string2GSMData(_SMSCNumber)); 
            response = SendATCommandDirectly2GSM(command, AT_RESPONSE_FAST_TIMEOUT, 1);
            if (response == null || response.Result != eATResponse.OK)
			{
                return false;
            }
            return true;
        }

        public virtual string GetSMSCNumber()
        {
			cATResponse response;
			string command = "AT+CSCA?"; 
  			response = SendATCommandDirectly2GSM(command, AT_RESPONSE_FAST_TIMEOUT, 1);
			// Returns null when there is no response, the result isn't OK or there are no data
			// lines; otherwise the first line matching the +CSCA pattern is decoded.
			if (response == null || response.Result != eATResponse.OK || response.Data.Length < 1)
			{
    			return null;
			}
			foreach (string line in response.Data)
			{
				// Captures the text between the first and last quote on the line. For +CSCA:
				// "0123",145 the capture is 0123, which is then decoded with gsmData2String.
				Regex r = new Regex(@"\+CSCA:\x20\""(.*)\""");
				Match m = r.Match(line);
				if (m.Success)
				{
					return gsmData2String(m.Groups[1].Value);
				}
			}
			return null;
		}

		/// <summary>
		/// Encodes text for quoting in an AT command. Text that fits the 7-bit alphabet becomes the
		/// hex of its GSM bytes. Otherwise it tries the compact "81" form, where every character
		/// must fall in 0x0000–0x007F or in one shared 128-character page. If that fails, it uses
		/// "80" followed by the full big-endian UTF-16 hex. gsmData2String reverses all three
		/// forms.
		/// </summary>
		protected virtual string string2GSMData(string _string)
		{
			if (cPDU.IsText7BitCompatible(_string))
			{
				return cConversion.ConvertByteArray2String(cPDU.ConvertUCS2GSM(_string));
			}
			else
			{
				byte[] ucs = System.Text.Encoding.BigEndianUnicode.GetBytes(_string.ToCharArray());
				byte[] gsmData = new byte[ucs.Length / 2];
				byte octetTypePresent = 0;
				bool compressible = true;
				for(int i = 0; i < ucs.Length; i += 2)
				{
					// A high byte with bit 7 set can't be represented, and the check also keeps
					// high << 1 within a byte, so octetType (bits 15–7 of the code point) always
					// fits.
					if ((ucs[i] & 0x80) == 0x80)
					{
						compressible = false;
						break;
					}
					
					// octetType is the character's 128-character page: U+010C gives (0x01 << 1) |
					// 0 = 2, and U+0061 gives 0.
					byte octetType = (byte)((ucs[i] << 1) | ((ucs[i + 1] & 0x80) >> 7));
					// The first character's page is recorded, and page 0 is replaced as soon as a
					// non-zero page appears; after that, any other non-zero page makes the text
					// incompressible.
					if (octetTypePresent == 0)
					{
						octetTypePresent = octetType;
					}

					if (octetTypePresent != octetType && octetType != 0)
					{
						compressible = false;
						break;
					}

					// Page-0 characters are stored as their low byte; characters on the shared
					// page keep their low 7 bits with bit 7 set as a flag. For "Ča", U+010C
					// becomes 0x8C and 'a' stays 0x61.
					if (octetType == 0)
					{
						gsmData[i / 2] = ucs[i + 1];
					}
					else
					{
						gsmData[i / 2] = (byte)(ucs[i + 1] | 0x80);
					}
				}
				
				if (compressible)
				{
					// Pads to two uppercase hex digits, e.g. page 2 becomes "02" and length 10
					// becomes "0A". For "Ča" the result is "81", length "02", page "02", then the
					// hex of 8C 61.
					string strOctetType = "0" + octetTypePresent.ToString("X");
					strOctetType = strOctetType.Substring(strOctetType.Length - 2);
					string strDataLength = "0" + gsmData.Length.ToString("X");
					strDataLength = strDataLength.Substring(strDataLength.Length - 2);
					return String.Format("81{0}{1}{2}", strDataLength, strOctetType, cConversion.ConvertByteArray2String(gsmData));
				}
				else
				{
					return String.Format("80{0}", cConversion.ConvertByteArray2String(System.Text.Encoding.BigEndianUnicode.GetBytes(_string.ToCharArray())));
				}
			}
        }

        /// <summary>
        /// Decodes the encodings made by string2GSMData. Two leading hex digits with bit 7 set
        /// select the 80, 81 or 82 form; anything else, including text of two characters or fewer,
        /// is treated as hex of GSM-alphabet bytes. An unreadable prefix gives empty text, and
        /// short 81/82 headers give empty text.
        /// </summary>
        protected virtual string gsmData2String(string _gsmData)
        {
			if (_gsmData.Length > 2)
			{
                int nTypeOfText;
				string actualData;
				try
				{
					nTypeOfText = System.Convert.ToInt32(_gsmData.Substring(0, 2), 16);
					actualData = _gsmData.Substring(2, _gsmData.Length - 2);
				}
				catch
				{
					return "";
				}

				if ((nTypeOfText & 0x80) == 0x80)
				{
					switch(nTypeOfText)
					{
						case 0x80: //10000000b + UCS-2 IRA string encoded as UCS-2 (UTF-16) character string (Note 2)
									return System.Text.Encoding.BigEndianUnicode.GetString(cConversion.ConvertString2ByteArray(actualData));

						case 0x81: //10000001b + UCS-2 IRA string length identifier+ Octet Type + string containing as many information elements as indicated by the length identifier. The string is base GSM data string
									if (_gsmData.Length < 6)
									{
										return "";
									}
									// Header of the 81 form: the byte count at characters 2–3, the
									// shared page at 4–5, then nLen data bytes; the length check
									// above ensures all nLen bytes are present before they are
									// sliced.
									int nLen = System.Convert.ToInt32(_gsmData.Substring(2, 2), 16);
									byte octetType = System.Convert.ToByte(_gsmData.Substring(4, 2), 16);
									if(_gsmData.Length < (6 + nLen * 2))
									{
										return "";
									}
									actualData = _gsmData.Substring(6, nLen * 2);
									byte[] data = cConversion.ConvertString2ByteArray(actualData);
									string res = "";
									for(int i = 0; i < nLen; i++)
									{
										if ((data[i] & 0x80) != 0x80)
										{
											res += System.Text.Encoding.ASCII.GetString(data, i, 1);
										}
										else
										{
											// Rebuilds the code point from the page and the low 7
											// bits: page 2 with byte 0x8C gives (2 << 7) | 0x0C =
											// U+010C. Bytes without bit 7 are plain ASCII.
											ushort currentChar = (ushort)(((ushort)(octetType << 7)) | (ushort)(data[i] & 0x7f));
											// BitConverter writes the ushort in machine byte order
											// and Encoding.Unicode reads little-endian UTF-16, so
											// the two agree on little-endian hosts.
											res += System.Text.Encoding.Unicode.GetString(BitConverter.GetBytes(currentChar));
										}
									}
									return res;

						case 0x82: //10000010b + UCS-2 IRA string length identifier+ first UCS-2 character + string containing as many information elements as indicated by the length identifier. The string is base
									if (_gsmData.Length < 8)
									{
										return "";
									}
									nLen = System.Convert.ToInt32(_gsmData.Substring(2, 2), 16);
									// The 82 form carries a 16-bit base character instead of a
									// page; a flagged byte adds its low 7 bits to it, so base
									// 0x0400 with byte 0x90 gives U+0410.
									ushort firstUnicodeChar = System.Convert.ToUInt16(_gsmData.Substring(4, 4), 16);
									data = cConversion.ConvertString2ByteArray(_gsmData.Substring(8));
									res = "";
									for(int i = 0; i < nLen; i++)
									{
										if ((data[i] & 0x80) != 0x80)
										{
											res += System.Text.Encoding.ASCII.GetString(data, i, 1);
										}
										else
										{
											ushort currentChar = (ushort)(firstUnicodeChar + ((ushort)(data[i] & 0x7f)));
											res += System.Text.Encoding.Unicode.GetString(BitConverter.GetBytes(currentChar));
										}
									}
									return res;

						default:
									// Unknown 0x8X prefixes come back as this literal text rather
									// than throwing, so callers receive it as if it were the
									// decoded value.
									return "unsupported text format";
					}
				}
				else
				{
					return cPDU.ConvertGSM2UCS(cConversion.ConvertString2ByteArray(_gsmData));
				}
			}
			else
			{
				return cPDU.ConvertGSM2UCS(cConversion.ConvertString2ByteArray(_gsmData));
			}
        }
        #endregion

        #region iIdentification implementation

        private object getIdentificators(object[] _params, ref object _result1)
        {
            return (obexClient as cObexClient_EYE02).GetIdentificators();
        }

        public virtual byte[] GetIdentificators()
        {
            byte[] res = (byte[])runOBEXCommunication(new cEYE02DriverBase.dCommunicationRequest(getIdentificators), null);
            return res;
        }

        #endregion

        #region iTracer

        /// <summary>
        /// The tracer members simply forward to the tracer object; they don't take
        /// CommunicationLock or go through the run*Communication helpers.
        /// </summary>
        public void Start()
        {
            tracer.Start();
        }

        public void Stop()
        {
            tracer.Stop();
        }

        public bool SetParameters(SOLRITOR.Communication.Interfaces.eTracePort _port, uint _sourceMask, byte _level)
        {
            return tracer.SetParameters(_port, _sourceMask, _level);
        }

        public bool SetMemoryDump(uint _period, uint _address, byte _length)
        {
            return tracer.SetMemoryDump(_period, _address, _length);
        }

        /// <summary>
        /// Handlers are attached directly to the tracer, so trace events are raised with whatever
        /// sender the tracer uses.
        /// </summary>
        public event SOLRITOR.Communication.Interfaces.dTraceEventHandler OnTrace
        {
            add
            {
                tracer.OnTrace += value;
            }
            remove
            {
                tracer.OnTrace -= value;
            }
        }

        public event SOLRITOR.Communication.Interfaces.dTraceErrorEventHandler OnTraceError
        {
            add
            {
                tracer.OnTraceError += value;
            }
            remove
            {
                tracer.OnTraceError -= value;
            }
        }

        #endregion

        #region iEventMask implementation

        private object getEventMask(object[] _params, ref object _result1)
        {
            return (obexClient as cObexClient_EYE02).GetEventMask();
        }

        public int[] GetEventMask()
        {
            int[] res = (int[])runOBEXCommunication(new cEYE02DriverBase.dCommunicationRequest(getEventMask), null);
            return res;
        }
        #endregion

        #region iExceptionInterface

        private object getExceptions(object[] _params, ref object _result1)
        {
            return (obexClient as cObexClient_EYE02).GetExceptions();
        }

        public cVExceptionArray GetExceptions()
        {
            cVExceptionArray res = (cVExceptionArray)runOBEXCommunication(new cEYE02DriverBase.dCommunicationRequest(getExceptions), null);
            return res;
        }

        #endregion iExceptionInterface

        #region iVideoSharpnessInterface implementation

		/// <summary>
		/// Sums n elements starting at off; for example, sum(a, 633, 6) adds a[633] through a[638].
		/// </summary>
		private int sum(int[] a, int off, int n)
		{
			int i, s = 0;
			for (i = 0; i < n; i++) s += a[i + off];
			return s;
		}

		/// <summary>
		/// In-place ascending Hoare quicksort over the inclusive range lo..hi, with the middle
		/// element as pivot. After partitioning, j &lt; i, and each side is sorted recursively.
		/// </summary>
		private void quicksort(int[] a, int lo, int hi)
		{
			int i = lo, j = hi;
			int h;
			int x = a[(lo + hi) / 2];
			// partition
			do
			{
				while (a[i] < x) i++;
				while (a[j] > x) j--;
				if (i <= j)
				{
					h = a[i]; a[i] = a[j]; a[j] = h;
					i++; j--;
				}
			} while (i <= j);
			// recursion
			if (lo < j) quicksort(a, lo, j);
			if (i < hi) quicksort(a, i, hi);
		}

		/// <summary>
		/// Returns the value in d[ilo..ihi] with the largest magnitude, keeping its sign; on a tie
		/// the negative one wins. For {-7, 3, 5}, max is 5 and min is -7, and since 5 &lt;= 7 the
		/// result is -7.
		/// </summary>
		private int extreme(int[] d, int ilo, int ihi)
		{
				int max = -int.MaxValue;
				int min = int.MaxValue;
				int i;

				for(i=ilo; i<=ihi; i++)
				{
					max = System.Math.Max( max, d[i] );
					min = System.Math.Min( min, d[i] );
				}

				if ( max <= -min ) // mensi moznost je vetsi, prepis ji
					return min;

				return max;
		}

		// d[] ma rozmer size
		// pro prvky d3[] != 0 se provede normalizace (podeleni) prvky d[] coz omezi vliv impulsniho garanta
		private void difdiv(int[] d3, int[] d1, int size, int overlap, int treshold, int mul)
		{
			int i;

			// normalizuj
			for (i=0; i<size; i++)
				if ( d3[i] != 0 ) // 0 se pocita jako takova
				{
					int divisor = extreme( d1, System.Math.Max(i-overlap,0), System.Math.Min(i+overlap,size-1) );	// maximum ve vzdalenosti +-overlap

					if ( System.Math.Abs(divisor) > treshold )	// pokud je delitel v jasove urovni vetsi nez prah, pak normalizuj
						d3[i] = mul * d3[i] / divisor;
					else
						d3[i] = 0;	// jinak zanedbej miru kaostu
				}
		}

		// spocita sharpness pro radek o dane pozici lp v bufferu
		private int sharpness(byte[] lp, int off)
		{
			int[] g = new int[RAW_WIDTH], gx2 = new int[RAW_WIDTH], d1b=new int[RAW_WIDTH], g3=new int[RAW_WIDTH], d3=new int[RAW_WIDTH], gx=new int[RAW_WIDTH];
			int i, j = 0;
			{
				// obrazek ma width = 644 zobrazenych + 2 ve vyrovnavaci pameti jako by byl vedle sebe a jsou tam odshora odspoda . 3 tam chybi

				for (i = 0; i < RAW_WIDTH; i++) g[i] = lp[i + off] << 4;

				// gx holds horizontal differences of the following row (offset RAW_WIDTH), which
				// the window test below compares against d1.
				for (i = 1; i < RAW_WIDTH - 1; i++) gx[i] = (lp[RAW_WIDTH + i - 1 + off] - lp[RAW_WIDTH + i + 1 + off]) << 4;
				for (i = 5; i < RAW_WIDTH - 5; i++)
				{
					int d1 = g[i - 1] - g[i + 1];
					int dd3 = (-g[i - 3] + 3 * g[i - 1] - 3 * g[i + 1] + g[i + 3]);
					int d5 = (-g[i - 3] - g[i - 2] + 3 * g[i - 1] + 3 * g[i] - 3 * g[i + 1] - 3 * g[i + 2] + g[i + 3] + g[i + 4]);
					int dg = g[i - 1] + g[i] - g[i + 1] - g[i + 2];

					// i-3 az i+3 maji stejne znamenko a i-3 je nenulove
					int lemax, temin;
					lemax = -(1 << 28) + 1;
					temin = (1 << 28) - 1;
					for (j = -3; j <= 3; j++)
					{
						lemax = System.Math.Max(lemax, gx[i + j]);
						temin = System.Math.Min(temin, gx[i + j]);
					}
					// Uses the extremes of gx over i-3..i+3. For d1 > 0 the position survives only
					// if 3 * -temin > d1 and 8 * lemax < d1; for d1 < 0 the mirrored bounds apply.
					// Rejected positions are zeroed in all four arrays so the later sort treats
					// them as empty.
					if ((d1 > 0 && (3 * -temin <= d1 || 8 * lemax >= d1))
						|| (d1 < 0 && (3 * lemax <= -d1 || 8 * -temin >= -d1)))
					{
						d1b[i] = d3[i] = g3[i] = gx2[i] = 0;
						continue;
					}
					// details is the contrast across ±5 pixels and dg2 the larger change at the
					// two outer ends. The edge is kept only when the contrast is large, both ends
					// are flat and the central slope doesn't exceed the overall contrast.
					int details = System.Math.Abs(g[i - 1 - 4] - g[i + 1 + 4]);
					int dg2 = System.Math.Max( System.Math.Abs(g[i - 1 - 4] - g[i - 1 - 3]), System.Math.Abs(g[i + 1 + 3] - g[i + 1 + 4]));
					if (details < 512 || dg2 > 160 // tohle ponechano proto, ze to snazsiho stroje affinne transformuje na lepsi
						|| 5 * dg2 > System.Math.Abs(d1)
						|| details < System.Math.Abs(d1))
					{
						d1b[i] = d3[i] = g3[i] = gx2[i] = 0;
						continue;
					}
					else
					{
						if (details == 0)
							return 0;
						// Each measure is scaled to the edge contrast and made non-positive, so
						// difdiv divides two negatives and produces positive normalised values.
						d1b[i] = -System.Math.Abs(2048 * d1 / details);
						d3[i] = -System.Math.Abs(2048 * dd3 / details);
						g3[i] = -System.Math.Abs(2048 * d5 / details);
						gx2[i] = -System.Math.Abs(2048 * dg / details);
					}
				}

				// normalizace dif-deriv //3
				difdiv(d3, d1b, RAW_WIDTH, 5, 800, 1000);
				difdiv(g3, gx2, RAW_WIDTH, 5, 1600, 1000);
				// serad
				quicksort(d3, 5, RAW_WIDTH - 4 - 2);
				quicksort(g3, 5, RAW_WIDTH - 4 - 2);
				// nejostrejsi hrany
				int sharpism = sum(g3, RAW_WIDTH - 11, 6) + sum(d3, RAW_WIDTH - 11, 6);
				return sharpism / 220;
			}
		}

		/*
		   variantu pouziva kod fce sharp, coz takto volane jistotne ma zpomaleni oproti sharp zvysit
		*/
		private int sharp(byte[] lp, int position, ref uint sharpness)
		{
			int k=265;
			int alpha = 0;
			int beta = 0;

			int[]
			dd = new int[RAW_WIDTH],// dif
			ddg = new int[RAW_WIDTH],// dif
			gg = new int[RAW_WIDTH];// 3+1

			for (int i = 1; i < RAW_WIDTH - 2; i++)
			{
				dd[i] = lp[position + i] - lp[position + i + 1];
				ddg[i] = -lp[position + i - 1] + 3 * lp[position + i] - 3 * lp[position + i + 1] + lp[position + i + 2];
				gg[i] = ddg[i] * ddg[i] / 2;
			}

			// alpha and beta add up absolute first and third differences over the central indices
			// 129..513 only, so the row ends don't affect kind.
			for (int i = 129; i < RAW_WIDTH - 130; i++)
			{
				alpha+=System.Math.Abs(dd[i]);
				beta+=System.Math.Abs(ddg[i]);
			}

			long
				sg=0,
				sumz=0,
				sumgz=0;

			// mj is the gg-weighted mean of 2j, the energy centroid in half-pixel units; sg is
			// forced to 1 when the row has no energy, to avoid dividing by zero.
			for(int j=1;j<RAW_WIDTH-2;j++)
			{
				sg+=gg[j];
				long d=2*j;
				sumz+=gg[j]*d;
			}
			if(sg==0) sg=1;
			int mj=(int)(sumz/(sg));

			sumz=0; sg=0; sumgz=0;

			// mz is the energy-weighted mean distance from the row centre (2i - 643 is zero
			// halfway between pixels 321 and 322), and mgz the weighted mean distance from the
			// centroid mj, both in half-pixel units.
			for(int i=1;i<RAW_WIDTH-2;i++)
			{
				sg+=gg[i];
				long lz=System.Math.Abs(2*i-643);
				long lgz=System.Math.Abs(2*i-mj);
				sumz+=gg[i]*lz;
				sumgz+=gg[i]*lgz;
			}
			if(sg==0) sg=1;
			int mz=(int)(sumz/(sg));
			int mgz=(int)(sumgz/(sg));

			int dz=mz-k;
			int dgz=mgz-k;
			int vz=System.Math.Abs(dz);
			int vgz=System.Math.Abs(dgz);

			// When either distance is more than 50 from k, or they differ by more than 70, the one
			// farther from k counts twice; otherwise both are added. The result is compared with
			// 2k below.
			int mnv=(vz>50||vgz>50||System.Math.Abs(dz-dgz)>70)? vz>vgz?2*mz:2*mgz:mz+mgz;

			int kind=(4096*beta/alpha);

			// Rows with little texture (beta under 5000 or alpha under 2500) have kind capped at
			// beta/4 and alpha/2, so a flat row can't report a high ratio.
			if (beta < 5000 || alpha < 2500)
				kind=System.Math.Min( System.Math.Min(kind,beta/4), alpha/2 );

			double hod=sg;
			hod*=sensitivity;
			double meritko=(mnv-k*2)/(double)hod;

            sharpness = (uint)kind;

			// The curve is asymmetric: meritko 0.001 gives 35 * 1^0.7 = 35, while -0.001 gives
			// -(int)(50 * 4^0.7) = -131.
			return ((meritko > 0) ? (int)(35 * System.Math.Pow(1000 * meritko, 0.7)) : -(int)(50 * System.Math.Pow(4000 * -meritko, 0.7)));
		}

		// pro nahravany snimek
		private int calculateSharpness2(byte[] lineprofs)
		{
			int i;
			int[] sz = new int[100];
			for (i = 0; i < 50; i++)
				sz[i] = sharpness(lineprofs, i * 2 * RAW_WIDTH);

			// serad
			quicksort(sz, 0, 50 - 1);
			sh_prum[sh_prum_ind++ % 5] = sum(sz, 50 - 5, 5);	// soucet nejvetsich

			// All five slots are always added, so right after InitSharpnessTest the empty slots
			// count as zero and the result builds up over the first five frames.
			return (sh_prum[0]+sh_prum[1]+sh_prum[2]+sh_prum[3]+sh_prum[4])/25;
		}

		/// <summary>
		/// Scores 16 consecutive rows (at least 10304 bytes) and keeps the frame's score and kind
		/// totals in six-slot rings. The returned value is the six-frame per-row average score
		/// clamped to ±100 and then overridden by texture checks; Sharpness is derived from the
		/// averaged kind total. LensErr is always false on this path.
		/// </summary>
		private int calculateSharpness(byte[] lineprofs, out bool LensErr, out int Sharpness)
		{
			// vypocet sharpness
			ulong big_alpha = 0;
			int big_meritko = 0;

			uint big_kind = 0;
			for (int i = 0; i < 16; i++)
			{
				big_meritko += sharp(lineprofs, i * RAW_WIDTH, ref big_kind);
				big_alpha += big_kind;
			}
			mm_prum[rs_prum_ind % 6]=big_alpha;
			rs_prum[rs_prum_ind++ % 6] = big_meritko;
			// precteni minuleho vypoctu
			big_meritko = (rs_prum[0]+rs_prum[1]+rs_prum[2]+rs_prum[3]+rs_prum[4]+rs_prum[5])/(16*6);
			big_alpha = (mm_prum[0]+mm_prum[1]+mm_prum[2]+mm_prum[3]+mm_prum[4]+mm_prum[5])/(6);
			big_meritko = System.Math.Min( System.Math.Max(big_meritko, -100), 100);

			// Low texture replaces the score by its sign: an alpha under 20000 gives ±200 and one
			// under 40000 gives ±100, with zero counting as positive. For example, alpha 30000
			// with score 50 becomes 100.
			if(big_alpha < 40000)
			{
				if(big_alpha < 20000) 	big_meritko = big_meritko<0? -200 : 200;
				else					big_meritko = big_meritko<0? -100 : 100;
			}

			// The score's magnitude lowers the texture bar: alpha 42000 with score 30 gives 64000
			// - 19200 = 44800, so the result becomes -200, while alpha 50000 keeps 30.
			if((long)big_alpha < 64000-System.Math.Abs(big_meritko*160*4))
				big_meritko= -200;

			LensErr = false;

			// For example, alpha 105000 gives (100000)^0.42 ≈ 125.
			Sharpness = (int)(System.Math.Pow( System.Math.Max((long)big_alpha-5000,1), 0.42));

			return big_meritko;
		}

        /**** kalibrace sharp ****/
        public double Sensitivity
        {
            get { return sensitivity; }
            set { sensitivity = value; }
        }

        public int Center
        {
            set { center = value; }
        }

        public int Treshold
        {
            set { treshold = value; }
        }

        public int Zone
        {
            set { zone = value; }
        }

        public int ZoneSize
        {
            set { zone_size = value; }
        }

        // vize nakalibrovane kamery se ve skutecnosti kvuli nastavenim kamery nechovaji standardne,
		// je treba prvni udelat behem 4+4*4 snimku, a ulozit si je do souboru se vsemi souvisejicimi nastavenimi
		// ( obdobne zacatek sigmy stoper )
		public void InitSharpnessTest()
        {
			System.Array.Clear(rs_prum, 0, rs_prum.Length);
            System.Array.Clear(mm_prum, 0, mm_prum.Length);
			System.Array.Clear(sh_prum, 0, sh_prum.Length);
		}

        // Param = 0 0 0 0 - vypocet sharpness
        //         1 0 0 0 - vypocet obrazu sharpness (pro generalni kontrolu)
        // nektere kombinace nemusi byt podporovane
		// pro nahravany snimek
		public int GetVideoSharpness(uint _param, out bool _lensError, out int _imageSharpness2)
		{
            _lensError = false;
            _imageSharpness2 = 0;

			try
			{
				byte[] data1 = GetVideoSharpnessData(_param);

				if (_param == 1)
				{
					return calculateSharpness2(data1);
				}
				else
				{
					int res = calculateSharpness(data1, out _lensError, out _imageSharpness2);
					return res;
				}
			}
			catch (Exception)
			{
				return 104;
			}
		}

        private object getVideoSharpnessData(object[] _params, ref object _result1)
        {
            return (obexClient as cObexClient_EYE02).GetVideoSharpnessPacket((uint)_params[0]);
        }

        public byte[] GetVideoSharpnessData(uint _param)
        {
            byte[] res = (byte[])runOBEXCommunication(new cEYE02DriverBase.dCommunicationRequest(getVideoSharpnessData), new object[] { _param });
            return res;
        }
        #endregion

		#region iButtonsInterface
		private event dButtonDown buttonDownHandler;
		private event dButtonUp buttonUpHandler;

        /// <summary>
        /// Button notifications carry no data; both events are raised with argument 0.
        /// </summary>
        private void atClient_OnRequestedResponseReceived_buttons(object sender, cRequestedResponseEventArgs e)
        {
            switch (e.Id)
            {
                case "^JBTNUP":
                    onButtonUp();
                    break;
                case "^JBTNDOWN":
                    onButtonDown();
                    break;
                default:
                    return;
            }
        }

		private void onButtonUp()
		{
			if (buttonUpHandler != null)
			{
				buttonUpHandler(0);
			}
		}

		private void onButtonDown()
		{
			if (buttonDownHandler != null)
			{
				buttonDownHandler(0);
			}
		}

		/// <summary>
		/// The first subscriber registers the notification id with the AT client and the last
		/// unsubscribe removes it, so the device's notifications are forwarded only while someone
		/// listens. The same pattern is used by every event accessor below.
		/// </summary>
		public event dButtonDown ButtonDown
		{
			add
			{
				if (buttonDownHandler == null)
				{
					this.atClient.RequestedResponses.Add("^JBTNDOWN");
				}

				buttonDownHandler += value;
			}
			remove
			{
				buttonDownHandler -= value;
				
				if (buttonDownHandler == null)
				{
					this.atClient.RequestedResponses.Remove("^JBTNDOWN");
				}
			}
		}

		public event dButtonUp ButtonUp
		{
			add
			{
				if (buttonUpHandler == null)
				{
					this.atClient.RequestedResponses.Add("^JBTNUP");
				}

				buttonUpHandler += value;
			}
			remove
			{
				buttonUpHandler -= value;
				
				if (buttonUpHandler == null)
				{
					this.atClient.RequestedResponses.Remove("^JBTNUP");
				}
			}
		}

        #endregion

        #region iAuthorizationInterface

        private object authorize(object[] _params, ref object _result1)
        {
            int tmpAccessLevel;
            // The access level goes back through _result1 because the worker delegate returns only
            // one object; Authorize starts it at a boxed 0 and unboxes it after the call.
            bool result = (obexClient as cObexClient_EYE02).Authorize((string)_params[0], out tmpAccessLevel);
            _result1 = tmpAccessLevel;
            return result;
        }

        public bool Authorize(string _password, out int _authorizationLevel)
        {
            object result = 0;
            bool res = (bool)runOBEXCommunication(new cEYE02DriverBase.dCommunicationRequest(authorize), new object[] { _password }, ref result);
            _authorizationLevel = (int)result;
            return res;
        }

        public int FirmwareUpdateAuthorizationLevelRequired
        {
            get
            {
                return 2;
            }
        }

        #endregion

		#region iSensorsInterface
		private event dSensorActivated sensorActivatedHandler;

        /// <summary>
        /// Maps each sensor notification id to its eSensorType; ids not listed fall through and are
        /// left to the other handlers.
        /// </summary>
        private void atClient_OnRequestedResponseReceived_sensors(object sender, cRequestedResponseEventArgs e)
		{
            switch (e.Id)
            {
                case "^JPIR":
				    onSensorActivated(eSensorType.PIR);
                    break;
                case "^JSHAKE":
				    onSensorActivated(eSensorType.SHAKE);
                    break;
                case "^JTILT":
				    onSensorActivated(eSensorType.TILT);
                    break;
                case "^JMOTION":
				    onSensorActivated(eSensorType.MOTION);
                    break;
                case "^JGLASSBREAK":
				    onSensorActivated(eSensorType.GLASS_BREAK);
                    break;
                case "^JNOISE":
				    onSensorActivated(eSensorType.NOISE);
                    break;
                case "^JDOOR":
				    onSensorActivated(eSensorType.DOOR);
                    break;
                default:
                    return;
            }
		}

        private void onSensorActivated(eSensorType _sensorType)
        {
            if (sensorActivatedHandler != null)
            {
				sensorActivatedHandler(_sensorType);
            }
        }

        private object enableSensorEvents(object[] _params, ref object _result1)
        {
			// Sensor reporting is switched on and off on the device with AT commands over the AT
			// client, separately from subscribing to SensorActivated, which only controls which
			// ids are forwarded.
			cATResponse response = atClient.SendATCommand("AT^JDETECT1");
			return (response.Result == eATResponse.OK);
        }

		public bool EnableSensorEvents()
		{
            bool res = (bool)runATCommunication(new cEYE02DriverBase.dCommunicationRequest(enableSensorEvents), null);
            return res;
        }

        private object disableSensorEvents(object[] _params, ref object _result1)
        {
			cATResponse response = atClient.SendATCommand("AT^JDETECT0");
			return (response.Result == eATResponse.OK);
        }

		public bool DisableSensorEvents()
		{
			bool res = (bool)runATCommunication(new cEYE02DriverBase.dCommunicationRequest(disableSensorEvents), null);
            return res;
        }

		/// <summary>
		/// All seven sensor ids are registered together on the first subscription and removed
		/// together when the last handler leaves.
		/// </summary>
		public event dSensorActivated SensorActivated
		{
			add 
			{
				if (sensorActivatedHandler == null)
				{
					this.atClient.RequestedResponses.Add("^JPIR");
					this.atClient.RequestedResponses.Add("^JSHAKE");
					this.atClient.RequestedResponses.Add("^JMOTION");
					this.atClient.RequestedResponses.Add("^JGLASSBREAK");
					this.atClient.RequestedResponses.Add("^JNOISE");
					this.atClient.RequestedResponses.Add("^JTILT");
					this.atClient.RequestedResponses.Add("^JDOOR");
				}
				sensorActivatedHandler += value;
			}
			remove 
			{
				sensorActivatedHandler -= value;
				
				if (sensorActivatedHandler == null)
				{
					this.atClient.RequestedResponses.Remove("^JPIR");
					this.atClient.RequestedResponses.Remove("^JSHAKE");
					this.atClient.RequestedResponses.Remove("^JMOTION");
					this.atClient.RequestedResponses.Remove("^JGLASSBREAK");
					this.atClient.RequestedResponses.Remove("^JNOISE");
					this.atClient.RequestedResponses.Remove("^JTILT");
					this.atClient.RequestedResponses.Remove("^JDOOR");
				}
			}
		}
		#endregion

		#region iWC8TestInterface
        private void atClient_OnRequestedResponseReceived_wc8(object sender, cRequestedResponseEventArgs e)
        {
            switch (e.Id)
            {
                case "^JWC8":
				    // Unlike the other handlers, this passes the AT client's sender and the
				    // original event arguments through unchanged, so subscribers receive the
				    // cRequestedResponseEventArgs.
				    if (wc8PacketReceivedHandler != null)
				    {
                        wc8PacketReceivedHandler(sender, e);
                    }
                    break;
                default:
                    return;
            }
        }

        private object sendWC8Packet(object[] _params, ref object _result1)
        {
			return (obexClient as cObexClient_EYE02).SendWC8Packet((uint)_params[0], (byte[])_params[1]);
		}
		
		public bool SendWC8Packet(uint _address, byte[] _data)
		{
            bool res = (bool)runOBEXCommunication(new cEYE02DriverBase.dCommunicationRequest(sendWC8Packet), new object[]{_address, _data});
            return res;
        }

        private object enableReceivingWC8Packets(object[] _params, ref object _result1)
        {
			// Returns the raw response; EnableReceivingWC8Packets turns a missing response into
			// false and otherwise checks for OK.
			return atClient.SendATCommand("AT^JWC81");
		}
		
		public bool EnableReceivingWC8Packets()
		{
			cATResponse response = (cATResponse)runATCommunication(new cEYE02DriverBase.dCommunicationRequest(enableReceivingWC8Packets), null);
			if (response == null)
			{
				return false;
			}
			return (response.Result == eATResponse.OK);
        }

        private object disableReceivingWC8Packets(object[] _params, ref object _result1)
        {
			return atClient.SendATCommand("AT^JWC80");
		}
		
		public bool DisableReceivingWC8Packets()
		{
			cATResponse response = (cATResponse)runATCommunication(new cEYE02DriverBase.dCommunicationRequest(disableReceivingWC8Packets), null);
			if (response == null)
			{
				return false;
			}
			return (response.Result == eATResponse.OK);
        }

        private object getWC8Packets(object[] _params, ref object _result1)
        {
			return (obexClient as cObexClient_EYE02).GetWC8Packets();
		}
		
		public cWC8PacketArray GetWC8Packets()
		{
			cWC8PacketArray res = (cWC8PacketArray)runOBEXCommunication(new cEYE02DriverBase.dCommunicationRequest(getWC8Packets), null);
            return res;
        }

        private EventHandler wc8PacketReceivedHandler;

		public event EventHandler WC8PacketReceived
		{
			add
			{
				if (wc8PacketReceivedHandler == null)
				{
					this.atClient.RequestedResponses.Add("^JWC8");
				}

				wc8PacketReceivedHandler += value;
			}

			remove
			{
				wc8PacketReceivedHandler -= value;
				
				if (wc8PacketReceivedHandler == null)
				{
					this.atClient.RequestedResponses.Remove("^JWC8");
				}
			}
		}
		#endregion

		#region iEventStore implementation

		private EventHandler eventStoreChanged;

        private object getEvents(object[] _params, ref object _result1)
        {
            // With no parameters, every event is requested; otherwise _params[0] is the first
            // event id to return.
            if (_params == null || _params.Length == 0)
            {
                return (obexClient as cObexClient_EYE02).GetEvents();
            }
            else
            {
                return (obexClient as cObexClient_EYE02).GetEvents((uint)_params[0]);
            }
        }

        public cVEventArray GetEvents()
        {
            cVEventArray res = (cVEventArray)runOBEXCommunication(new cEYE02DriverBase.dCommunicationRequest(getEvents), null);
            return res;
        }

        public cVEventArray GetEvents(uint _firstEventId)
        {
            cVEventArray res = (cVEventArray)runOBEXCommunication(new cEYE02DriverBase.dCommunicationRequest(getEvents), new object[] { _firstEventId });
            return res;
        }

        private object getEventMediaDescriptorFile(object[] _params, ref object _result1)
        {
            byte[] fileData;
            // The file bytes go back through _result1 while the return value carries the
            // eSDCardResult.
            object result = (obexClient as cObexClient_EYE02).GetEventMediaDescriptorFile((uint)_params[0], out fileData);
            _result1 = fileData;
            return result;
        }

        public eSDCardResult GetEventMediaDescriptorFile(uint _mediaId, out byte[] _fileData)
        {
            object result = null;
            eSDCardResult res = (eSDCardResult)(runOBEXCommunication(new cEYE02DriverBase.dCommunicationRequest(getEventMediaDescriptorFile), new object[] { _mediaId }, ref result));
            _fileData = (byte[])result;
            return res;
        }

		/// <summary>
		/// Unlike the other events, registration depends on Contains rather than on the handler
		/// being null, and it happens only if atClient exists when the handler is added; ^JEVENT is
		/// dispatched by loadState.
		/// </summary>
		public event EventHandler OnEventStoreChanged
		{
			add
			{
				eventStoreChanged += value;
				if (atClient != null && !atClient.RequestedResponses.Contains("^JEVENT"))
				{
					atClient.RequestedResponses.Add("^JEVENT");
				}
			}
			remove
			{
				eventStoreChanged -= value;
				if (eventStoreChanged == null && atClient != null)
				{
					atClient.RequestedResponses.Remove("^JEVENT");
				}
			}
		}

		#endregion

		#region iEventStoreBasic implementation
        private object getEventThumbnailHead(object[] _params, ref object _result1)
        {
            return (obexClient as cObexClient_EYE02).GetEventThumbnailHead();
        }

        public byte[] GetEventThumbnailHead()
        {
            byte[] res = (byte[])runOBEXCommunication(new cEYE02DriverBase.dCommunicationRequest(getEventThumbnailHead), null);
            return res;
        }

        private object getEventThumbnailBody(object[] _params, ref object _result1)
        {
            return (obexClient as cObexClient_EYE02).GetEventThumbnailBody((uint)_params[0], (uint)_params[1]);
        }

        public byte[] GetEventThumbnailBody(uint _firstEventId, uint _maxCount)
        {
            byte[] res = (byte[])runOBEXCommunication(new cEYE02DriverBase.dCommunicationRequest(getEventThumbnailBody), new object[] {_firstEventId, _maxCount});
            return res;
        }

		/// <summary>
		/// Parsed once from an embedded CSV resource on first read and then cached in
		/// eventShortcuts; SourceShortcuts does the same with its own resource.
		/// </summary>
		public virtual cEventTextTableParser EventShortcuts
		{
			get
			{
				if (eventShortcuts == null)
				{
					Assembly myAssembly = Assembly.GetAssembly(typeof(cEYE02Driver_JR425_1_0));
					eventShortcuts = new cEventTextTableParser(myAssembly.GetManifestResourceStream("SOLRITOR.Devices.EYE02.EventTables.JR43001_Events.csv"), 0, 4);
				}
				return eventShortcuts;
			}
		}

		public virtual cEventTextTableParser SourceShortcuts
		{
			get
			{
				if (sourceShortcuts == null)
				{
					Assembly myAssembly = Assembly.GetAssembly(typeof(cEYE02Driver_JR425_1_0));
					sourceShortcuts = new cEventTextTableParser(myAssembly.GetManifestResourceStream("SOLRITOR.Devices.EYE02.EventTables.JR43001_Sources.csv"), 0, 2);
				}
				return sourceShortcuts;
			}
		}

		protected cEventTextTableParser sourceShortcuts;
		protected cEventTextTableParser eventShortcuts;
		#endregion

		#region iSIMManagement implementation
		private EventHandler _gsmStateChangedHandler;

		private event dSIMCardChangeEventHandler simCardChangedHandler;

		/// <summary>
		/// Starts at SIM_FAILURE, so the first GSM refresh that reports any other SIM state raises
		/// OnSIMCardChange.
		/// </summary>
		private eSIMState oldSIMState = eSIMState.SIM_FAILURE; 
		

		/// <summary>
		/// Runs on every GSMStateChanged and raises OnSIMCardChange only when the refreshed
		/// gsmState reports a SIM state different from the last one seen.
		/// </summary>
		private void onGSMStateChanged(object _sender, EventArgs _e)
		{
			if (oldSIMState != this.gsmState.SIMState)
			{
				oldSIMState = this.gsmState.SIMState;
				if (simCardChangedHandler != null)
				{
					simCardChangedHandler(this, new cSIMCardEventArgs(gsmState.SIMState));
				}
			}
		}
		

		public virtual eSIMState GetSIMState()
		{
			// Unlike the SIMState property, this always makes a fresh OBEX query; a null state,
			// such as with no control-panel state or state FS_NONE, reads as SIM_FAILURE.
			cVGSMState gsm = GetGSMModuleState();
			if (gsm == null)
			{
				return eSIMState.SIM_FAILURE;
			}
			return gsm.SIMState;
		}
		

		/// <summary>
		/// Each subscription also attaches the shared internal handler to GSMStateChanged, which
		/// registers ^JSTATEGSM. With two subscribers it is attached twice; the second run per
		/// notification finds no change and raises nothing. Each remove detaches one copy.
		/// </summary>
		public event dSIMCardChangeEventHandler OnSIMCardChange
		{
			add
			{
				simCardChangedHandler += value;
				GSMStateChanged += _gsmStateChangedHandler;
			}
			remove
			{
				simCardChangedHandler -= value;
				GSMStateChanged -= _gsmStateChangedHandler;
			}
		}

		#endregion

		#region iSDCard implementation
        private object writeFile(object[] _params, ref object _result1)
        {
            return (obexClient as cObexClient_EYE02).WriteFile((string)_params[0], (Stream)_params[1]);
        }

        public eSDCardResult WriteFile(string _fileName, Stream _stream)
        {
			eSDCardResult res;
			try
			{
				res = (eSDCardResult)runOBEXCommunication(new cEYE02DriverBase.dCommunicationRequest(writeFile), new object[] { _fileName, _stream });
			}
			catch (ComLibraryException exc)
			{
				// The device's access-denied reply on a write is reported as WRITE_PROTECT instead
				// of an exception; every other communication error is rethrown.
				if (exc.ErrorCode == ComLibraryException.eComLibraryErrorCode.OBEX_ACCESS_DENIED)
				{
					return eSDCardResult.WRITE_PROTECT;
				}
				else
				{
					throw exc;
				}
			}
			return res;
        }


        private object getFile(object[] _params, ref object _result1)
        {
            byte[] config;
            object result = (obexClient as cObexClient_EYE02).GetFile((string)_params[0], out config);
            _result1 = config;
            return result;
        }

        public eSDCardResult GetFile(string _fileName, out byte[] _file)
        {
            object result = null;
            eSDCardResult res = (eSDCardResult)runOBEXCommunication(new cEYE02DriverBase.dCommunicationRequest(getFile), new object[] { _fileName }, ref result);
            _file = (byte[])result;
            return res;
        }
		#endregion

		#region iConfigurationCOM implementation
		private EventHandler configurationChanged;

        private void atClient_OnRequestedResponseReceived_configuration(object sender, cRequestedResponseEventArgs e)
        {
            switch (e.Id)
            {
                case "^JCONFIG":
				    if (configurationChanged != null)
				    {
                        configurationChanged(this, EventArgs.Empty);
                    }
                    break;
                default:
                    return;
            }
        }

		private int changeCounter=0;
		
		public int DeviceConfigurationChangeCounter
		{
			get
			{
				return changeCounter;
			}
		}

        private object getDeviceConfiguration(object[] _params, ref object _result1)
        {
            return (obexClient as cObexClient_EYE02).GetDeviceConfiguration();
        }

        public virtual byte[] GetDeviceConfiguration()
        {
            byte[] res = (byte[])runOBEXCommunication(new cEYE02DriverBase.dCommunicationRequest(getDeviceConfiguration), null);
            return res;
        }

        private object setDeviceConfiguration(object[] _params, ref object _result1)
        {
            return (obexClient as cObexClient_EYE02).SetDeviceConfiguration((byte[])_params[0], (int)_params[1], (int)_params[2]);
        }

		public bool SetDeviceConfiguration(byte[] _data, int _position, int _length)
		{
            bool res = (bool)runOBEXCommunication(new cEYE02DriverBase.dCommunicationRequest(setDeviceConfiguration), new object[]{_data, _position, _length});
            return res;
		}

		public bool SetDeviceConfiguration(byte[] _data)
		{
            // Writes the whole array from position 0; a null array throws NullReferenceException
            // before any communication.
            bool res = (bool)runOBEXCommunication(new cEYE02DriverBase.dCommunicationRequest(setDeviceConfiguration), new object[] { _data, 0, _data.Length });
            return res;
		}

        private object factoryReset(object[] _params, ref object _result1)
        {
			// The command runs with full control and accepts either OK or ERROR as a final result
			// within 30000. No response throws; ERROR gives false.
			cATResponse resp = atClient.SendATCommand("AT^JFACT" , eATClientAccessLevel.FULL_CONTROL, eATResponse.OK | eATResponse.ERROR, 30000, true);
			if (resp == null)
			{
			    throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.DEVICE_COMMUNICATION, "AT^JFACT no response.");
			}

			return (resp.Result == eATResponse.OK);
        }

		public bool FactoryReset()
		{
            bool res = (bool)runATCommunication(new cEYE02DriverBase.dCommunicationRequest(factoryReset), null);
            return res;
		}

        private object factoryReset_finaltest(object[] _params, ref object _result1)
        {
			// The final-test variant tries AT^JFACT1 first; when that returns ERROR, the plain
			// AT^JFACT is sent and its result decides the return value.
			cATResponse resp = atClient.SendATCommand("AT^JFACT1" , eATClientAccessLevel.FULL_CONTROL, eATResponse.OK | eATResponse.ERROR, 30000, true);
			if (resp == null)
			{
			    throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.DEVICE_COMMUNICATION, "AT^JFACT no response.");
			}

			if (resp.Result == eATResponse.ERROR)
			{
				//Device firmware was updated. Forcing additional factory reset
			    resp = atClient.SendATCommand("AT^JFACT" , eATClientAccessLevel.FULL_CONTROL, eATResponse.OK | eATResponse.ERROR, 30000, true);
				if (resp == null)
				{
				    throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.DEVICE_COMMUNICATION, "AT^JFACT no response.");
				}
			}

			return (resp.Result == eATResponse.OK);
        }

		public bool FactoryReset_FinalTest()
		{
			bool res = (bool)runATCommunication(new cEYE02DriverBase.dCommunicationRequest(factoryReset_finaltest), null);
            return res;
		}

		public event EventHandler ConfigurationChanged
		{
			add
			{
				// Registration also requires a non-null RequestedResponses, so subscribing before
				// the AT client exists adds the handler without registering ^JCONFIG.
				if (configurationChanged == null && atClient != null && atClient.RequestedResponses != null)
				{
					atClient.RequestedResponses.Add("^JCONFIG");
				}
				
				configurationChanged += value;
			}
			remove
			{
				configurationChanged -= value;

				if (configurationChanged == null && atClient != null && atClient.RequestedResponses != null)
				{
					atClient.RequestedResponses.Remove("^JCONFIG");
				}
			}
		}


		#endregion

		#region iVideo implementation

        private object startJpegStreaming(object[] _params, ref object _result1)
        {
            return (obexClient as cObexClient_EYE02).StartJpegStreaming();
        }

        public bool StartJpegStreaming()
        {
            bool res = (bool)runOBEXCommunication(new cEYE02DriverBase.dCommunicationRequest(startJpegStreaming), null);
            return res;
        }


        private object stopJpegStreaming(object[] _params, ref object _result1)
        {
            return (obexClient as cObexClient_EYE02).StopJpegStreaming();
        }

        public bool StopJpegStreaming()
        {
            bool res = (bool)runOBEXCommunication(new cEYE02DriverBase.dCommunicationRequest(stopJpegStreaming), null);
            return res;
        }


        private object getJpegVideoStreamSample(object[] _params, ref object _result1)
        {
            int bytesPerSample = (int)_params[0];
            return (obexClient as cObexClient_EYE02).GetJpegVideoStreamSample(bytesPerSample);
        }

        public byte[] GetJpegVideoStreamSample(int _bytesPerSample)
        {
            byte[] res = (byte[])runOBEXCommunication(new cEYE02DriverBase.dCommunicationRequest(getJpegVideoStreamSample), new object[] { _bytesPerSample });
            return res;
        }


        private object setJpegVideoResolution(object[] _params, ref object _result1)
        {
            eResolution resolution = (eResolution)_params[0];
            return (obexClient as cObexClient_EYE02).SetJpegVideoResolution(resolution);
        }

        public bool SetJpegVideoResolution(eResolution _resolution)
        {
            bool res = (bool)runOBEXCommunication(new cEYE02DriverBase.dCommunicationRequest(setJpegVideoResolution), new object[]{_resolution});
            return res;
        }


        private object setJpegVideoCompression(object[] _params, ref object _result1)
        {
            byte compression = (byte)_params[0];
            return (obexClient as cObexClient_EYE02).SetJpegVideoCompression(compression);
        }

		public bool SetJpegVideoCompression(byte _compression)
		{
			// Validated before any communication, so an out-of-range value never reaches the
			// device.
			if (_compression > 100)
			{
				throw new ArgumentException("_compression argument has to be in range 0 - 100");
			}

            bool res = (bool)runOBEXCommunication(new cEYE02DriverBase.dCommunicationRequest(setJpegVideoCompression), new object[] { _compression });
            return res;
		}


		/// <summary>
		/// Pulls 10000-byte samples until a complete JPEG, from FF D8 to FF D9, has been collected,
		/// then decodes it. Markers are detected only when both bytes lie in the same sample.
		/// Errors from fetching a sample propagate, while indexing or decode errors, including a
		/// frame over 200000 bytes, return null.
		/// </summary>
		public Image GetImage()
		{
			byte[] data = new byte[200000];
			bool startDelimReady = false;
			int dataOut = 0;

			while (true)
			{
				byte[] dataReceived = GetJpegVideoStreamSample(10000);
				try
				{
					for (int i = 0; i < dataReceived.Length; i++)
					{
						// Seeing FF D8 starts collection; the FF byte is appended by the check at
						// the end of this iteration and D8 as an ordinary byte in the next one, so
						// the buffer begins with the start marker.
						if (dataReceived.Length > (i + 1) && dataReceived[i] == 0xff && dataReceived[i + 1] == 0xd8)
						{
							startDelimReady = true;
						}
						else if (dataReceived.Length > (i + 1) && dataReceived[i] == 0xff && dataReceived[i + 1] == 0xd9)
						{
							if (startDelimReady)
							{
								startDelimReady = false;
								// Both end-marker bytes are appended explicitly because the method
								// returns before the loop would append them.
								data[dataOut++] = dataReceived[i];
								data[dataOut++] = dataReceived[i + 1];
								MemoryStream memStream = new MemoryStream(data, 0 , dataOut);
								try
								{
									System.Drawing.Image imgResult = System.Drawing.Image.FromStream(memStream);
									return imgResult;
								}
								catch
								{
									return null;
								}
							}
						}
						if (startDelimReady)
						{
							data[dataOut++] = dataReceived[i];
						}
					}
				}
				catch (Exception)
				{
					return null;
				}
			}//while
		}

		/// <summary>
		/// Starts streaming, sets the resolution and grabs one frame; the finally block stops
		/// streaming even if setting the resolution or decoding fails.
		/// </summary>
		public Image GetImage(eResolution _resolution)
		{
			StartJpegStreaming();
			try
			{
				SetJpegVideoResolution(_resolution);
				return GetImage();
			}
			finally
			{
				StopJpegStreaming();
			}
		}

		#endregion

		#region iAdaptorStateInterface, iBateryStateInterface, iGSMModuleStateInterface, iControlPanelState

		#region internal events and methods
		/// <summary>
		/// Refreshes the cached value that matches the notification id and then raises its event.
		/// The refresh helpers swallow OBEX_ACCESS_DENIED and leave the previous value, so the
		/// event is raised even when nothing was reloaded. Each refresh is an OBEX round trip under
		/// CommunicationLock.
		/// </summary>
		private void loadState(object _id)
		{
			switch (_id.ToString())
			{
				case "^JEVENT":
					if (eventStoreChanged != null)
					{
						eventStoreChanged(this, EventArgs.Empty);
					}
					break;
				case "^JSTATEGSM":
					getGSMModuleState();
					if (gsmStateChangedHandler != null)
					{
						gsmStateChangedHandler(this, EventArgs.Empty);
					}
					break;
				case "^JSTATEBATERY":
					getBatery();
					if (bateryStateChangedHandler != null)
					{
						bateryStateChangedHandler(this, EventArgs.Empty);
					}
					break;
				case "^JSTATECP":
					getCPState();
					if (cpStateChangedHandler != null)
					{
						cpStateChangedHandler(this, EventArgs.Empty);
					}
					Monitor.WriteErrorLine(eSyviRexErrorLevel.VERBOSE, "^JSTATECP PROCESSED");
					break;
				default:
					break;
			}
		}

		private void atClient_OnRequestedResponseReceived(object sender, cRequestedResponseEventArgs e)
		{
			loadState(e.Id);
		}
		#endregion

        #region batery

		private cVBatery batery;

        private object getBatery(object[] _params, ref object _result1)
        {
            return (obexClient as cObexClient_EYE02).GetBatery();
        }

		/// <summary>
		/// Refresh used by loadState and the lazy properties: an access-denied reply leaves batery
		/// as it was, and every other communication error propagates.
		/// </summary>
		private void getBatery()
		{
			try
			{
				batery = (cVBatery)runOBEXCommunication(new cEYE02DriverBase.dCommunicationRequest(getBatery), null);
			}
			catch (ComLibraryException exc)
			{
				if (exc.ErrorCode == ComLibraryException.eComLibraryErrorCode.OBEX_ACCESS_DENIED)
				{
					return;
				}
				else
				{
					throw exc;
				}
			}
		}

		/// <summary>
		/// Public query: unlike the private refresh, it lets access-denied errors propagate and
		/// always overwrites the cache.
		/// </summary>
		public cVBatery GetBatteryState()
		{
			batery = (cVBatery)runOBEXCommunication(new cEYE02DriverBase.dCommunicationRequest(getBatery), null);
			return batery;
		}

		/// <summary>
		/// The battery properties load the state only while batery is null; afterwards they read
		/// the cache until a ^JSTATEBATERY notification or GetBatteryState replaces it. Without
		/// state, they return 0 or false.
		/// </summary>
		public int BateryCapacity
		{
			get
			{
				if (batery == null)
				{
					getBatery();
				}

				if (batery != null)
				{
					return batery.Capacity;
				}
				else
				{
					return 0;
				}
			}
		}

		public double BateryVolgate
		{
			get
			{
				if (batery == null)
				{
					getBatery();
				}

				if (batery != null)
				{
					return batery.Voltage;
				}
				else
				{
					return 0;
				}
			}
		}

		public bool AdaptorConnected
		{
			get
			{
				if (batery == null)
				{
					getBatery();
				}

				return (batery != null && batery.Adapter);
			}
		}

		/// <summary>
		/// With no battery data at all, the result is true. Otherwise a capacity above 3 qualifies,
		/// or above 2 while charging: capacity 3 while charging is ready, and capacity 3 while not
		/// charging isn't.
		/// </summary>
		public bool IsDeviceUpdateReady
		{
			get
			{
				if (batery == null)
				{
					getBatery();
				}

				if (batery == null)
				{
					return true;
				}

				return (batery.Capacity > 3 || (batery.Charging && batery.Capacity > 2));
			}
		}

		public bool BateryCharging
		{
			get
			{
				if (batery == null)
				{
					getBatery();
				}

				return (batery != null && batery.Charging);
			}
		}

		public cVBatery.eBatteryStateFlags BatteryStateFlags
		{
			get
			{
				if (batery == null)
				{
					getBatery();
				}
				if (batery != null)
				{
					return batery.BatteryStateFlags;
				}
				return 0;
			}
		}

		private EventHandler bateryStateChangedHandler;

		public event EventHandler BateryStateChanged
		{
			add
			{
				if (bateryStateChangedHandler == null && atClient != null)
				{
					this.atClient.RequestedResponses.Add("^JSTATEBATERY");
				}

				bateryStateChangedHandler += value;
			}
			remove
			{
				bateryStateChangedHandler -= value;
				
				if (bateryStateChangedHandler == null && atClient != null)
				{
					this.atClient.RequestedResponses.Remove("^JSTATEBATERY");
				}
			}
		}
		#endregion

        #region CP State

        private object getCPState(object[] _params, ref object _result1)
        {
            return (obexClient as cObexClient_EYE02).GetCPState();
        }
		private cVCPState cpState = null;

		/// <summary>
		/// Same refresh pattern as getBatery: access-denied leaves cpState unchanged and other
		/// errors propagate.
		/// </summary>
		private void getCPState()
		{
			try
			{
				cpState = (cVCPState)runOBEXCommunication(new cEYE02DriverBase.dCommunicationRequest(getCPState), null);
			}
			catch (ComLibraryException exc)
			{
				if (exc.ErrorCode == ComLibraryException.eComLibraryErrorCode.OBEX_ACCESS_DENIED)
				{
					return;
				}
				else
				{
					throw exc;
				}
			}
		}

		public eCPState CPState
		{
			get
			{
				if (cpState == null)
				{
					getCPState();
				}

				if (cpState != null)
				{
					return cpState.State;
				}

				// Without control-panel state, the numeric default 0 of eCPState is returned.
				return 0;
			}
		}

        private object setCPState(object[] _params, ref object _result1)
        {
            eCPState state = (eCPState)_params[0];
            return (obexClient as cObexClient_EYE02).SetCPState(state);
        }

        public eCPStateResult SetCPState(eCPState _state)
		{
            eCPStateResult res = (eCPStateResult)runOBEXCommunication(new cEYE02DriverBase.dCommunicationRequest(setCPState), new object[] { _state });
            return res;
		}

		/// <summary>
		/// Always refreshes before reading, unlike the CPState property, which loads only once.
		/// </summary>
		public eCPState GetCPState()
		{
			getCPState();
			if (cpState != null)
			{
				return cpState.State;
			}
			return 0;
		}

		private EventHandler cpStateChangedHandler;

		public event EventHandler CPStateChanged
		{
			add
			{
				if (cpStateChangedHandler == null && atClient != null)
				{
					this.atClient.RequestedResponses.Add("^JSTATECP");
				}

				cpStateChangedHandler += value;
			}
			remove
			{
				cpStateChangedHandler -= value;
				
				if (cpStateChangedHandler == null && atClient != null)
				{
					this.atClient.RequestedResponses.Remove("^JSTATECP");
				}
			}
		}

        #endregion

        #region GSM state
        private EventHandler gsmStateChangedHandler;

		private cVGSMState gsmState;

		/// <summary>
		/// GSM state is requested only when the control-panel state is known and isn't FS_NONE;
		/// otherwise null is returned and the GSM properties use their fallbacks. The nested
		/// getCPState call re-enters CommunicationLock on the same thread.
		/// </summary>
		private object getGSMModuleState(object[] _params, ref object _result1)
		{
			if (cpState == null)
			{
				getCPState();
			}

			if (cpState != null && cpState.State != eCPState.FS_NONE)
			{
				return (obexClient as cObexClient_EYE02).GetGSMState();
			}
			return null;
		}

		private void getGSMModuleState()
		{
			try
			{
				gsmState = (cVGSMState)runOBEXCommunication(new cEYE02DriverBase.dCommunicationRequest(getGSMModuleState), null);
			}
			catch (ComLibraryException exc)
			{
				if (exc.ErrorCode == ComLibraryException.eComLibraryErrorCode.OBEX_ACCESS_DENIED)
				{
					return;
				}
				else
				{
					throw exc;
				}
			}
		}

		public cVGSMState GetGSMModuleState()
		{
			gsmState = (cVGSMState)runOBEXCommunication(new cEYE02DriverBase.dCommunicationRequest(getGSMModuleState), null);
			return gsmState;
		}

		/// <summary>
		/// The GSM properties load state only while gsmState is null, so with control-panel state
		/// FS_NONE each read repeats an OBEX request that returns null.
		/// </summary>
		public int GSMSignal
		{
			get
			{
				if (gsmState == null)
				{
					getGSMModuleState();
				}
				if (gsmState == null)
				{
					return 0;
				}
				// 99 is the AT signal-quality value for "not known or not detectable", so it is
				// reported as 0.
				if (gsmState.Signal == 99)
				{
					return 0;
				}
				return gsmState.Signal;
			}
		}

		public bool GSMConnected
		{
			get
			{
				if (gsmState == null)
				{
					getGSMModuleState();
				}

				if (gsmState == null)
				{
					return false;
				}

				return gsmState.GSMConnected;
			}
		}

		public eInternetConnection InternetConnected
		{
			get
			{
				if (gsmState == null)
				{
					getGSMModuleState();
				}

				if (gsmState == null)
				{
					// -1 is returned cast to the enum to mark "no GSM state", which is distinct
					// from any reported connection state.
					return (eInternetConnection)(-1);
				}

				return gsmState.InternetConnected;
			}
		}

        public eInternetConnection InternetAvailable
        {
            get
            {
				if (gsmState == null)
				{
					getGSMModuleState();
				}

				if (gsmState == null)
				{
					return (eInternetConnection)(-1);
				}

				return gsmState.InternetAvailable;
            }
        }

		public string NetworkName
		{
			get
			{
				if (gsmState == null)
				{
					getGSMModuleState();
				}

				if (gsmState == null)
				{
					return "";
				}

				return gsmState.NetworkName;
			}
		}

		public string IMEI
		{
			get
			{
				if (gsmState == null)
				{
					getGSMModuleState();
				}

				if (gsmState == null)
				{
					return "";
				}

				return gsmState.IMEI;
			}
		}

		public string GSMVersion
		{
			get
			{
				if (gsmState == null)
				{
					getGSMModuleState();
				}

				if (gsmState == null)
				{
					return "";
				}

				return gsmState.GSMVersion;
			}
		}

		public eSIMState SIMState
		{
			get
			{
				if (gsmState == null)
				{
					getGSMModuleState();
				}

				if (gsmState == null)
				{
					return eSIMState.SIM_FAILURE;
				}

				return gsmState.SIMState;
			}
		}

		/// <summary>
		/// Subscribed both by outside callers and, through OnSIMCardChange, by the driver itself,
		/// so ^JSTATEGSM stays registered until every subscription of either kind is removed.
		/// </summary>
		public event EventHandler GSMStateChanged
		{
			add
			{
				if (gsmStateChangedHandler == null && atClient != null)
				{
					this.atClient.RequestedResponses.Add("^JSTATEGSM");
				}

				gsmStateChangedHandler += value;
			}
			remove
			{
				gsmStateChangedHandler -= value;
				
				if (gsmStateChangedHandler == null && atClient != null)
				{
					this.atClient.RequestedResponses.Remove("^JSTATEGSM");
				}
			}
		}
		#endregion
		#endregion

        #region iATCommandsAdvanced implementation
        private object sendATCommand(object[] _params, ref object _result1)
        {
            // The params are unpacked in the order SendATCommand packs them: command, response
            // mask, repeat mask, timeout, attempts. The command always runs with full-control
            // access.
            return atClient.SendATCommandRepeated((string)_params[0], eATClientAccessLevel.FULL_CONTROL, (eATResponse)_params[1], (eATResponse)_params[2], (int)_params[3], true, (uint)_params[4]);
        }

		public override cATResponse SendATCommand(string _command, eATResponse _responseMask, eATResponse _repeateMask, int _timeOut, uint _attempts)
		{
            cATResponse res = (cATResponse)runATCommunication(new cEYE02DriverBase.dCommunicationRequest(sendATCommand), new object[]{_command, _responseMask, _repeateMask, _timeOut, _attempts});
            return res;
		}

        private enum eGSMModuleType
        {
            UNKNOWN = 0,
            CINTERION = 1,
            WAVECOM = 2
        }
        #endregion

        #region iATCommands implementation
       
        /// <summary>
        /// The command is carried by the OBEX client rather than by atClient, so it is serialized
        /// with other OBEX requests; the PIN and SMS service-centre methods all go through this
        /// path.
        /// </summary>
        private object sendATCommandDirectly2GSM(object[] _params, ref object _result1)
        {
            return (obexClient as cObexClient_EYE02).SendATCommand2GSM((string)_params[0], (int)_params[1], (int)_params[2]);
        }
       
        public cATResponse SendATCommandDirectly2GSM(string _command, int _commandTimeOut, int _repeateCount)
        {
            cATResponse res = (cATResponse)runOBEXCommunication(new cEYE02DriverBase.dCommunicationRequest(sendATCommandDirectly2GSM), new object[]{_command, _commandTimeOut, _repeateCount});
            return res;
        }
        #endregion
        
	}
}
