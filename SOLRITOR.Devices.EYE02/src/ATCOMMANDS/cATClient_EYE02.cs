/*
 * Implements the EYE02 AT command client on top of cATClient, and every device exchange goes
 * through the base SendATCommand or SendATCommandRepeated calls. The SIM state query, the
 * signal-sending switch, hang-up and dial each send one AT command and treat only an OK result as
 * success. The phone book, PIN, FDN and SMSC overrides throw a ComLibraryException without sending
 * anything. Device state changes reach OnDeviceStateChanged on a separate worker thread, and at
 * most one such thread runs at a time. Close shuts the base client first and then aborts that
 * worker if it is running.
 */
using System;
using System.Text.RegularExpressions;
using System.Threading;

using SOLRITOR.IO;
using SOLRITOR.Communication;
using SOLRITOR.Communication.ATCOMMANDS;
using SOLRITOR.Communication.Interfaces;
using System.Diagnostics;

namespace SOLRITOR.Devices.EYE02.ATCOMMANDS
{
	public class cATClient_EYE02 : cATClient	
	{
		/// <summary>
		/// Worker that runs the current state-change notification; it is replaced only after the
		/// previous one has stopped.
		/// </summary>
		private Thread	deviceStateChangedThread = null;
		/// <summary>
		/// Handlers run on deviceStateChangedThread, not on the thread that raised the change, so
		/// they must do their own marshalling and locking.
		/// </summary>
		public dDeviceStateChanged OnDeviceStateChanged = null;

		/// <summary>
		/// Anchored at the start of the first data line: "^SIM:", optional spaces, then 1 to 3
		/// digits captured. For example, "^SIM: 1" captures "1".
		/// </summary>
		private Regex Regex_SIM = new Regex(@"\A\^SIM:\ *(\d{1,3})");

		public	cATClient_EYE02(iCybeRaPortInterface _port, cSyviRexMonitor _log) : base(_port, _log) { }

		override
		public eSIMState SIMState
		{
			get
			{
				// Sends AT^JSIM? and converts the captured number straight to eSIMState. A missing
				// response, a non-OK result, no data lines, or a first line that fails Regex_SIM
				// all throw ComLibraryException instead of returning a default.
				cATResponse at_response = null;
				string      command     = "AT^JSIM?";

				at_response = base.SendATCommandRepeated
					(command,
					eATClientAccessLevel.RESTRICTED,
					eATResponse.OK,
					eATResponse.ERROR,
					2000, true, 3);
				
				if (at_response == null || 
					at_response.Result != eATResponse.OK ||
					at_response.Data.Length < 1)
				{
					throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_INVALID_RESULT, "ATClient AT^JSIM? command execution failed, result:" + (at_response == null ? "null" : at_response.Result.ToString()));
				}

				Match match = Regex_SIM.Match(at_response.Data[0]);
				if (match.Success)
				{
					// No range check here, so a number such as 255 becomes an eSIMState value that
					// the enum may not name.
					return (eSIMState)Convert.ToInt32(match.Groups[1].Value);
				}
				else
				{
					throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_INVALID_RESULT, "ATClient AT^JSIM? command execution failed, result:" + (at_response == null ? "null" : at_response.Result.ToString()));
				} 
			}
		}

		override
		public String SMSCNumber
		{
			// Both accessors throw, so even reading this property on EYE02 raises an exception.
			get	{ throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_INVALID_RESULT, "Not implemented"); }
			set { throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_INVALID_RESULT, "Not implemented"); }
		}

		override
		public bool SignalsSendingEnabled
		{
			set
			{
                // Value true sends "AT^JSIGNAL1" and false sends "AT^JSIGNAL0".
                cATResponse at_response = null;
                string      command     = "AT^JSIGNAL" + (value ? "1" : "0");
			
			    at_response = base.SendATCommandRepeated
					(command,
					eATClientAccessLevel.RESTRICTED,
					eATResponse.OK | eATResponse.ERROR,
					eATResponse.ERROR,
					100, true, 5);

                // The first attempt uses the arguments 100 and 5. If it returns null or anything
                // but OK, the same command is sent once more with 1000 and 10, and only a second
                // failure throws.
                if (at_response == null || at_response.Result != eATResponse.OK)
                {
                    at_response = base.SendATCommandRepeated
                        (command,
                         eATClientAccessLevel.RESTRICTED,
                         eATResponse.OK | eATResponse.ERROR,
                         eATResponse.ERROR,
                         1000, true, 10);
                }

                if (at_response == null || at_response.Result != eATResponse.OK)
				{
					throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_INVALID_RESULT, "ATClient AT^JSIGNAL command execution failed");
				}
			}
		}

		override
		public void Close() 
		{
			// The base client is closed before the worker is touched.
			base.Close();
			
			// Only a worker whose state is exactly Running is aborted and then joined. The abort
			// is absorbed by the catch in deviceStateChangedProcess.
			if (deviceStateChangedThread != null && deviceStateChangedThread.ThreadState == System.Threading.ThreadState.Running)
			{
				deviceStateChangedThread.Abort();
				deviceStateChangedThread.Join();
			}
		}

		#region HasNoFunction

		/// <summary>
		/// Every override in this region throws ComLibraryException with AT_CLIENT_INVALID_RESULT
		/// instead of returning a false or error code, so callers must catch rather than test the
		/// result.
		/// </summary>
		public override eErrorCodeSIMPhoneBook 
					GetPhoneBookMemoryStorageInfo(out sATClientPhoneBookMemoryStorageInfo _storageInfo)
		{
			throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_INVALID_RESULT, "not implemented");
		}

		public override bool	SetSIMPhoneBookStorageType(eATClientPhoneBookMemoryStorageType _storage)
		{
			throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_INVALID_RESULT, "not implemented");
		}

		public override eErrorCodeSIMPhoneBook GetSIMPhoneBookSupportedTypes(out eATClientPhoneBookMemoryStorageType[] _storageTypes)
		{
			throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_INVALID_RESULT, "not implemented");
		}

		public override eErrorCodeSIMPhoneBook ChangeSIMPhoneBookRecord(
			SOLRITOR.Communication.OBEX.cVCard _vcard, int _index)
		{
			throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_INVALID_RESULT, "not implemented");
		}

		public override eErrorCodeSIMPhoneBook AddSIMPhoneBookRecord(
			SOLRITOR.Communication.OBEX.cVCard _vcard)
		{
			throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_INVALID_RESULT, "not implemented");
		}

		public override eErrorCodeSIMPhoneBook DeleteAllSIMPhoneBookRecord()
		{
			throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_INVALID_RESULT, "not implemented");
		}

		public override eErrorCodeSIMPhoneBook GetAllSIMPhoneBookRecords(out SOLRITOR.Communication.OBEX.cVCardArray _phoneBook)
		{
			throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_INVALID_RESULT, "not implemented");
		}

		#region PIN

		public override bool AuthenticationPIN(string _pin)
		{
			throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_INVALID_RESULT, "not implemented");
		}

		public override bool AuthenticationPUK(string _puk, string _newPin)
		{
			throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_INVALID_RESULT, "not implemented");
		}

		public override bool AuthenticationPIN2(string _pin)
		{
			throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_INVALID_RESULT, "not implemented");
		}

		public override bool AuthenticationPUK2(string _puk, string _newPin)
		{
			throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_INVALID_RESULT, "not implemented");
		}

		#endregion 

		public override eErrorCodeSIMPhoneBook FDNLockState(out bool _state)
		{
			throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_INVALID_RESULT, "not implemented");
		}

		public override eErrorCodeSIMPhoneBook	LockFDN(string _pin2)
		{
			throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_INVALID_RESULT, "not implemented");
		}

		public override eErrorCodeSIMPhoneBook	UnlockFDN(string _pin2)
		{
			throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_INVALID_RESULT, "not implemented");
		}

		#region NUM_OF_ATTEMPTS

		public override bool PinPukAttemptsRemaining(out int _attempts)
		{
			throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_INVALID_RESULT, "not implemented");
		}

		public override bool Pin2Puk2AttemptsRemaining(out int _attempts)
		{
			throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_INVALID_RESULT, "not implemented");
		}

		#endregion

		#endregion

		override
		public bool HangUpCalls()
		{
			// True only for an OK result; a null response or ERROR gives false.
			cATResponse response = base.SendATCommand("ATH", eATClientAccessLevel.RESTRICTED, eATResponse.OK | eATResponse.ERROR, 5000, true);

			return 
				response != null &&
				response.Result == eATResponse.OK;
		}

		override
		public bool DialPhoneNumber(string _phoneNumber)
		{
			// A null number is treated as empty, and CR and LF are removed so the number stays on
			// one command line. For example, "123\r\n" is sent as "ATD123".
			string phoneNumber = Regex.Replace(_phoneNumber ?? "", "[\r\n]", "");
			cATResponse response = base.SendATCommand("ATD" + phoneNumber, eATClientAccessLevel.RESTRICTED, eATResponse.OK | eATResponse.ERROR, 5000, true);
			
			if (response == null)
			{
				return false;
			}

			return 
				response != null &&
				response.Result == eATResponse.OK;
		}
				
		#region threadProcessing

		/// <summary>
		/// Thread body. It invokes the handler once and ends. ResetAbort cancels an abort raised by
		/// Close, so the thread finishes normally instead of rethrowing.
		/// </summary>
		private void deviceStateChangedProcess()
		{
			try
			{
				if (OnDeviceStateChanged != null)
				{
					OnDeviceStateChanged(this, new EventArgs());
				}
			}
			catch (ThreadAbortException)
			{ 
				Thread.ResetAbort(); 
			}
		}

		#endregion

		protected
		void onDeviceStateChanged()
		{
			// A new worker is created only when none exists or the last one has Stopped. In any
			// other state the call returns, so a change raised while a notification is still in
			// progress is dropped, not queued.
			if (deviceStateChangedThread == null || 
				deviceStateChangedThread.ThreadState == System.Threading.ThreadState.Stopped)
			{
				deviceStateChangedThread = null;
				deviceStateChangedThread = new Thread(deviceStateChangedProcess);
			}
			else
			{
				return;
			}

			deviceStateChangedThread.Start();
		}
	}
}
