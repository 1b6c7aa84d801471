/*
 * Runs device initialization on a BackgroundWorker started when the form is first shown, then
 * closes the form when the work ends. worker_DoWork opens the port, then runs numbered steps in a
 * fixed order: authorization, identificators, IMEI and SIM data, languages, audio menu list, and
 * local data packages. Results go into the shared cDataStore singleton, and any failure is
 * recorded in the result field that the Result property exposes. Progress values pack the step
 * number into the low byte, for PB_1, and a second value into the next byte, for PB_2. Cancel sets
 * the serial port's OperationState and requests worker cancellation, and the worker checks for
 * this between steps.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using SOLRITOR.Communication;
using SOLRITOR.Communication.ATCOMMANDS;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Communication.OBEX;
using SOLRITOR.IO;
using SOLRITOR.Utils;
using UpdateTool.Library;
using UpdateTool.PackageObjectLibrary;


namespace UpdateTool.Forms {
	public partial class FInitialization : FUpdateParent {
		/// <summary>
		/// Runs worker_DoWork off the UI thread. Its ProgressChanged and RunWorkerCompleted
		/// handlers run on the thread that called RunWorkerAsync, which is the Shown handler, so
		/// they may touch controls.
		/// </summary>
		private System.ComponentModel.BackgroundWorker worker = new System.ComponentModel.BackgroundWorker();
		/// <summary>
		/// Stays OK unless a step sets a failure code. worker_RunWorkerCompleted overrides it with
		/// CANCELED when cancellation was requested.
		/// </summary>
		private eInitializeResult result = eInitializeResult.OK;

		private string baseDirectory;
		/// <summary>
		/// trAdapterOn and trReceived are written by onTestResponse and read by the polling loop in
		/// getIdentificatorsJabloSuite, always under trLock. trResetEvent wakes that loop early
		/// instead of letting it wait out its 100 ms poll.
		/// </summary>
		private bool trAdapterOn;
		private bool trReceived;
		private object trLock = new object();
		private ManualResetEvent trResetEvent = new ManualResetEvent(false);

		/// <summary>
		/// Matches a line that consists of exactly 15 digits and nothing else. The pattern has no
		/// capture group, so the whole line is what gets stored as the IMSI.
		/// </summary>
		private Regex regex_IMSI = new Regex(@"\A\d{15}\Z");
		/// <summary>
		/// The ICCID regexes capture 19 digits, quoted in the +CCID reply and unquoted in the
		/// +CXXCID reply.
		/// </summary>
		private Regex regex_ICCID = new Regex(@"\+CCID:\s""(\d{19})""");
		private Regex regex_ICXXCID = new Regex(@"\+CXXCID:\s(\d{19})");
		/// <summary>
		/// Captures the 5-digit numeric operator code from a +COPS read reply, with or without
		/// quotes. For example, +COPS: 0,2,"12345" yields 12345.
		/// </summary>
		private Regex regex_COPS = new Regex(@"\+COPS:\s\d,\d,""?(\d{5})""?");

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="_baseDirectory">Working directory. Where I can find stuff.</param>
		public FInitialization(string _baseDirectory) {
			InitializeComponent();

			// Replaces the designer texts with localized resource strings.
			BT_Cancel1.Text = cResourceReader.Instance.GetText("UT0805");
			GB_DeviceIdentification.Text = cResourceReader.Instance.GetText("UT0806");

			this.baseDirectory = System.Windows.Forms.Application.LocalUserAppDataPath;
			// Cancellation and progress reporting must be enabled here: CancelAsync and
			// ReportProgress throw InvalidOperationException when their flag is false.
			worker.WorkerSupportsCancellation = true;
			worker.WorkerReportsProgress = true;
			worker.DoWork += new System.ComponentModel.DoWorkEventHandler(worker_DoWork);
			worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
			worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(worker_ProgressChanged);
		}

		/// <summary>
		/// Result of the operation
		/// </summary>
		public eInitializeResult Result { get { return result; } }

		private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e) {
			// Splits the packed progress value. For example, 7685 (30 << 8 | 5) gives 5 for PB_1,
			// which is the step out of a maximum of 6, and 30 for PB_2, which is the percentage
			// within the step.
			int p1 = e.ProgressPercentage & 0xFF;
			int p2 = (e.ProgressPercentage & 0xFF00) >> 8;
			PB_1.Value = p1;
			PB_2.Value = p2;
			// Every ReportProgress call in this class passes a string, so UserState is never null
			// here.
			L_Info.Text = e.UserState.ToString();
		}

		//ak je zariadenie v pohotovostnom rezime pri zapnutom AC/DC adaptery, 
		//prikaz AT*CCID kemosa. Prikaz pre istotu posielam aj so znakom na zaciatku 
		//riadku \x5E. Na overenie pritomnosti adaptera sa da pouzit prikaz AT^JTEST (ak 
		//to FW nove nepodporuje, je nutne zariadenie prebudit prikazom AT^JDISC)
		private void onTestResponse(object _sender, cRequestedResponseEventArgs _e) {
			// The lock keeps the waiting loop from reading trReceived before trAdapterOn has been
			// set.
			lock (trLock) {
				trReceived = true;
				
				// Expects a reply starting with ^JTEST: followed by three comma-separated numbers.
				// The third number, the adapter field, must be 1 for the adapter to count as
				// connected.
				Regex regex = new Regex(@"\A\x5EJTEST:(?<result>\d{1,3}),(?<batery>\d{1,4}),(?<adapter>\d{1,4})");
				Match match = regex.Match(_e.Data);

				// A reply that does not parse is treated as adapter on, so an unexpected format
				// does not block the update.
				if (!match.Success) {
					trAdapterOn = true;
				} 
				else {
					// All three groups are named and there are no unnamed groups, so index 3 is
					// the adapter group.
					trAdapterOn = match.Groups[3] == null || match.Groups[3].Value == "1";
				}
			}

			// Set outside the lock so the waiting thread can take trLock as soon as it wakes.
			trResetEvent.Set();
		}

		/// <summary>
		/// Querying identificators in SOLRITOR protocol mode.
		/// </summary>
		private bool getIdentificatorsBootloader () { 
			// Flushes stale data before searching, so the SYN packet read afterwards belongs to
			// this search.
			cSerialPort.Instance.FlushDevice();

			// On OK, the identificators come from the SYN packet that SearchDevice leaves in
			// cDataStore. CANCELED and every other status are mapped to failure codes.
			eProcessingStatus returnVal = cSerialPort.Instance.SearchDevice (16);
			switch (returnVal) {
				case eProcessingStatus.OK:
					cDataStore.Instance.HwIdentificatorsByteArray = cDataStore.Instance.SynPacket.Data;
					cDataStore.Instance.HwIdentificators = cDataStore.Instance.SynPacket.GetIdentificators ();
					result = eInitializeResult.OK;
					return true;
				case eProcessingStatus.CANCELED:
					result = eInitializeResult.CANCELED;
                    return false;
				default:
					result = eInitializeResult.COMMUNICATION_FAILURE;
                    return false;
			}

		}

		private bool getIdentificatorsJabloSuite() {
			string s = null;
			iATClientInterface atc;
			cObexClient oc;

			// Reuses the AT and OBEX clients of an already initialized device interface. Otherwise
			// it builds new clients on the raw serial port.
			if (cDataStore.Instance.DeviceInterface != null && cDataStore.Instance.DeviceInterface is iATCommands) {
				atc = (cDataStore.Instance.DeviceInterface as iATCommands).ATClient;
				oc = (cDataStore.Instance.DeviceInterface as iObexClientInterface).ObexClient;
            } else {
				atc = new cATClient(cSerialPort.Instance.SerialPort);
				oc = new cObexClient(cSerialPort.Instance.SerialPort);
			}


			try {
				// OBEX is started only when it is not already connected. It is stopped in the
				// inner finally, even when reading the identificators throws.
				if (!oc.Connected) {
					if (!cBasicDriver.StartObex(oc, atc, out s, TransEng.cLogging.Instance)) {
						result = eInitializeResult.COMMUNICATION_FAILURE;
						return false;
					}
				}

				byte [] identificatorsData;

				try {
					try {
						identificatorsData = oc.GetIdentificators();
					}
					catch (ComLibraryException ex) {
						result = eInitializeResult.COMMUNICATION_FAILURE;
						s = ex.Message;
						return false;
					}

					// Both the raw bytes and the parsed form are stored. Later steps look up
					// entries such as PRODUCT_ID and OBEX_ANNOUNCE in the parsed form.
					cDataStore.Instance.HwIdentificatorsByteArray = identificatorsData;
					cDataStore.Instance.HwIdentificators = UpdateTool.PackageObjectLibrary.cIdentificators.ParseIdentificators(identificatorsData);
				}
				finally {
					cBasicDriver.StopObex(oc, atc, TransEng.cLogging.Instance);
				}

				// requested identifications are not supported in older products
				if (cDataStore.Instance.DeviceInterface != null && cDataStore.Instance.DeviceInterface is iAdaptorStateInterface) {
					try {
						// When the interface can report readiness, its answer is final and the
						// ^JTEST check below is skipped.
						if (!(cDataStore.Instance.DeviceInterface as iAdaptorStateInterface).IsDeviceUpdateReady) {
							result = eInitializeResult.ADAPTER_NOT_CONNECTED;
							return false;
						}
						return true;
					}
					catch (ComLibraryException ex) {
						// Only FEATURE_NOT_SUPPORTED falls through to the GDP-04 ^JTEST check
						// below. Any other communication error is a communication failure.
						if (ex.ErrorCode != ComLibraryException.eComLibraryErrorCode.NOT_SUPPORTED) {
							result = eInitializeResult.COMMUNICATION_FAILURE;
							return false;
						}
					}
				}

				// The ^JTEST adapter check runs only for the two product ids compared below, using
				// a case-insensitive comparison through ToUpper.
				if (cDataStore.Instance.HwIdentificators[eIdentId.PRODUCT_ID] != null) {
					if ((cDataStore.Instance.HwIdentificators[eIdentId.PRODUCT_ID] as cIdent).Value2Show.ToUpper() == "GDP-04" ||
					((cDataStore.Instance.HwIdentificators[eIdentId.PRODUCT_ID] as cIdent).Value2Show.ToUpper() == "GDP-04I")) {

						// Reset before the command is sent, so a reply left over from an earlier
						// run cannot satisfy the wait.
						trReceived = false;

						// Clearing the requested responses first means only lines starting with
						// ^JTEST raise OnRequestedResponseReceived, which is handled by
						// onTestResponse.
						atc.RequestedResponses.Clear();
						atc.RequestedResponses.Add("^JTEST");
						atc.OnRequestedResponseReceived += onTestResponse;

						// Sent with up to 3 repeats. The ^JTEST: data line arrives through the
						// event, not in atResponse, so the loop below waits for it.
						cATResponse atResponse = atc.SendATCommandRepeated("\nAT^JTEST2", eATClientAccessLevel.FULL_CONTROL, eATResponse.OK | eATResponse.ERROR, eATResponse.ERROR, 400, true, 3);

						// If the command itself fails, the adapter state is never checked and the
						// method returns true.
						if (atResponse.Result == eATResponse.OK) {

							DateTime t1 = DateTime.Now;
							while (true) {
								lock (trLock) {
									if (trReceived) {
										if (trAdapterOn) {
											break;
										} 
										else {
											result = eInitializeResult.ADAPTER_NOT_CONNECTED;
											return false;
										}
									}
								}
								// Waits at most about one second for the event. After a timeout,
								// identification still counts as successful.
								if ((DateTime.Now - t1).TotalMilliseconds > 1000) {
									break;
								}
								// Wakes at the latest every 100 ms to re-check the timeout.
								trResetEvent.WaitOne(100, false);
							}
						}
					}
				}

			}
			finally {
				// The AT client is closed on every path, including the early returns above.
				atc.Close();
			}

			return true;
		}


		//getIdentificators
		private bool step_getIdentificators(int _stepId) {
			bool ret;
			String info = cResourceReader.Instance.GetText("UT0801");
			// Two reports: the first, with a high byte of 0, moves PB_1 to this step and resets
			// PB_2. The second puts INPROGRESS into PB_2.
			worker.ReportProgress(_stepId, info);
			worker.ReportProgress(((int)cFirmware.ePrsStatus.INPROGRESS) << 8 | _stepId, info);

			// Only BOOTLOADER_PROTOCOL and JABLOSUITE_PROTOCOL can supply identificators.
			if (cSerialPort.Instance.PortInfo.Protocol == eDeviceProtocol.BOOTLOADER_PROTOCOL) {
				ret = getIdentificatorsBootloader();
			}
            else if (cSerialPort.Instance.PortInfo.Protocol == eDeviceProtocol.JABLOSUITE_PROTOCOL) {
				ret = getIdentificatorsJabloSuite();
			}
			else {
				// Only the BOOTLOADER and SOLRITOR protocols can supply identifiers. Any other
				// protocol ends the worker with an exception.
				throw new ApplicationException("FGetIdentificators does not support protocol:" + cSerialPort.Instance.PortInfo.Protocol.ToString());
			}

			// Reached only when no exception was thrown, so DONE is shown even if ret is false.
			worker.ReportProgress(((int)cFirmware.ePrsStatus.DONE) << 8 | _stepId, info);
			return ret;
		}

		private bool getIMEIBootloader() {
			// Cleared first, so a failed read leaves no IMEI from an earlier device.
			cDataStore.Instance.DevInfo[eDevParamId.IMEI] = null;

			string strIMEI;
			// Only bootloader protocol versions at or above TypeADvanced can report a serial. On
			// older versions the method returns false without asking the device.
			if (cDataStore.Instance.BootloaderProtocol >= eBootloaderProtocol.TypeADvanced && cSerialPort.Instance.GetSerial(out strIMEI)) {
				cDataStore.Instance.DevInfo[eDevParamId.IMEI] = strIMEI;
				return true;
			}
			return false;
		}

		private bool getAudioMenuJabloSuite() {
			iATClientInterface atc;

			// atc is only closed in the finally block. The audio menu list itself is read through
			// the device interface's OBEX client.
			if (cDataStore.Instance.DeviceInterface != null && cDataStore.Instance.DeviceInterface is iATCommands) {
				atc = (cDataStore.Instance.DeviceInterface as iATCommands).ATClient;
			}
			else {
				atc = new cATClient(cSerialPort.Instance.SerialPort);
			}

			try {
				cAudioMenuList amList = null;
				if (cDataStore.Instance.DeviceInterface != null && cDataStore.Instance.DeviceInterface is iObexClientInterface) {
					try {
						iObexClientInterface i = cDataStore.Instance.DeviceInterface as iObexClientInterface;
						// CommunicationLock keeps other users of the same device interface from
						// interleaving with this OBEX session.
						lock (cDataStore.Instance.DeviceInterface.CommunicationLock) {
							// When StartObex returns false, amList stays null, and the method
							// still stores null and returns true.
							if (i.StartObex()) {
								amList = i.ObexClient.GetAudioMenuList();
								i.StopObex();
							}
						}
					}
					catch (Exception) {
						// Any exception clears the stored list, so later code sees no audio menu
						// rather than a stale one.
						cDataStore.Instance.AudioMenuList = null;
						return false;
					}
					cDataStore.Instance.AudioMenuList = amList;
					return true;
				}
				else {
					return false;
				}
			}
			finally {
				atc.Close();
			}
		}

		private bool getLanguagesJabloSuite() {
			// this method is usually called in separate thread, 
			// that's why registration of driver log to cLogWriter can not be added to this method
			cDataStore.Instance.Languages = null;
			// Logged so the finally block below can pair this entry with the resulting count.
			cLogWriter.Instance.WriteLog("getLanguages start");

			try {
				// Languages are read only through a device interface that provides an OBEX client.
				if (cDataStore.Instance.DeviceInterface == null || cDataStore.Instance.DeviceInterface is iObexClientInterface == false) {
					return false;
				}
				try {
					lock (cDataStore.Instance.DeviceInterface.CommunicationLock) {
						iObexClientInterface i = cDataStore.Instance.DeviceInterface as iObexClientInterface;
						// StartObex is called only when the OBEX session is not already connected.
						// StopObex is called in either case once the read succeeds.
						if (!i.ObexClient.Connected) {
							if (!i.StartObex()) {
								cLogWriter.Instance.WriteLog("getLanguages error: failed to start obex");
								return false;
							}
						}

						// A null result counts as failure, but it is still stored, so the finally
						// block logs "null".
						cDataStore.Instance.Languages = i.ObexClient.GetLanguages();
						i.StopObex();
						return (cDataStore.Instance.Languages != null);
					}
				}
				catch (Exception ex) {
					cLogWriter.Instance.WriteLog("getLanguages error: " + ex.Message);
					return false;
				}
			}
			finally {
				cLogWriter.Instance.WriteLog("getLanguages finished, count=" + (cDataStore.Instance.Languages != null ? cDataStore.Instance.Languages.Count.ToString() : "null"));
			}
		}

		private void registerDeviceInterfaceLog() {
			if (cDataStore.Instance.DeviceInterface != null) {
				// Caps each monitor write at 4096 bytes.
				cDataStore.Instance.DeviceInterface.Monitor.WriteBytesLimit = 4096;
				// The handler is kept in monitorWriteLineHandler so deregisterDeviceInterfaceLog
				// can remove this exact delegate.
				cDataStore.Instance.DeviceInterface.Monitor.MonitorWriteLine += monitorWriteLineHandler = new dMonitorWriteLineEventHandler(Monitor_MonitorWriteLine);
			}
		}

		private void deregisterDeviceInterfaceLog() {
			if (cDataStore.Instance.DeviceInterface != null) {
				cDataStore.Instance.DeviceInterface.Monitor.MonitorWriteLine -= monitorWriteLineHandler;
			}
		}

		private dMonitorWriteLineEventHandler monitorWriteLineHandler;
		private void Monitor_MonitorWriteLine(object sender, cMonitorWriteLineEventArgs e) {
			string logMessage;
			// Basic-group lines are logged with direction, error level, mode and text. Other
			// groups are logged with error level and text only, separated by tabs.
			if (e.Group == eSyviRexMonitorGroup.Basic) {
				logMessage = string.Format("{0}\t{1}\t{2}\t{3}", e.Direction, e.ErrorLevel, e.Mode, e.Text);
			}
			else {
				logMessage = string.Format("{0}\t{1}", e.ErrorLevel, e.Text);
			}
			cLogWriter.Instance.WriteLog(logMessage);
		}

		private bool getIMEIJabloSuite() {
			// Cleared first, so an early false return never leaves another device's IMEI behind.
			cDataStore.Instance.DevInfo[eDevParamId.IMEI] = null;

			iATClientInterface atc;

			if (cDataStore.Instance.DeviceInterface != null && cDataStore.Instance.DeviceInterface is iATCommands) {
				atc = (cDataStore.Instance.DeviceInterface as iATCommands).ATClient;
			}
			else {
				atc = new cATClient(cSerialPort.Instance.SerialPort);
			}
			try {
				// With a device interface, the IMEI comes from GetDeviceInfo and IMSI, ICCID and
				// operator code come from AT commands. Without one, only the IMEI is read over a
				// temporary OBEX session.
				if (cDataStore.Instance.DeviceInterface != null) {
					cDataStore.Instance.DeviceInterface.StartObex();
					try {
						cDeviceInfo deviceInfo;
						try {
							deviceInfo = cDataStore.Instance.DeviceInterface.GetDeviceInfo();
						}
						catch {
							return false;
						}
						// The IMEI is stored before the SIM checks, so it survives even when the
						// method later returns false.
						cDataStore.Instance.DevInfo[eDevParamId.IMEI] = deviceInfo.SerialNumber;

						// Returns false when the interface cannot report SIM state or the SIM is
						// not SIM_OK. The IMSI, ICCID and operator queries are skipped in those
						// cases.
						if (cDataStore.Instance.DeviceInterface is iSIMManagement) {
							iSIMManagement sim = cDataStore.Instance.DeviceInterface as iSIMManagement;
							try {
								if (sim.GetSIMState() != eSIMState.SIM_OK) {
									return false;
								}
							}
							catch {
								return false;
							}
						}
						else {
							return false;
						}

						// The three queries below go straight to the GSM module, each with a 5000
						// timeout and 3 attempts. Any exception from them makes the method return
						// false.
						if (cDataStore.Instance.DeviceInterface is iATCommandsAdvanced) {
							iATCommandsAdvanced dAtc = cDataStore.Instance.DeviceInterface as iATCommandsAdvanced;

							try {
								cATResponse response = dAtc.SendATCommandDirectly2GSM("at+cimi", 5000, 3);
								if (response != null && response.Data.Length > 0) {
									foreach (string line in response.Data) {
										Match match = regex_IMSI.Match(line);
										if (match.Success) {
											// regex_IMSI has no group, so Groups.Count is 1 and
											// the whole matching line is stored.
											cDataStore.Instance.DevInfo[eDevParamId.IMSI] = match.Groups.Count > 1 ? match.Groups[1].Value : line;
										}
									}
								}
							}
							catch {
								return false;
							}

							try {
								// AT+CCID is tried first. If it does not answer OK, AT+CXXCID is
								// tried, and both fill the same ICCID entry.
								cATResponse response = dAtc.SendATCommandDirectly2GSM("at+ccid", 5000, 3);
								if (response != null && response.Result == eATResponse.OK && response.Data.Length > 0) {
									foreach (string line in response.Data) {
										Match match = regex_ICCID.Match(line);
										if (match.Success) {
											cDataStore.Instance.DevInfo[eDevParamId.ICCID] = match.Groups.Count > 1 ? match.Groups[1].Value : line;
										}
									}
								}
								else {
									response = dAtc.SendATCommandDirectly2GSM("at+cxxcid", 5000, 3);
									if (response != null && response.Data.Length > 0) {
										foreach (string line in response.Data) {
											Match match = regex_ICXXCID.Match(line);
											if (match.Success) {
												cDataStore.Instance.DevInfo[eDevParamId.ICCID] = match.Groups.Count > 1 ? match.Groups[1].Value : line;
											}
										}
									}

								}
							}
							catch {
								return false;
							}

							try {
								// Selects the numeric operator format, so that the AT+COPS? read
								// below returns the 5-digit code regex_COPS expects. If this
								// fails, the method returns false.
								cATResponse response = dAtc.SendATCommandDirectly2GSM("at+cops=3,2", 5000, 3);
								if (response == null || response.Result != eATResponse.OK) {
									return false;
								}

								response = dAtc.SendATCommandDirectly2GSM("at+cops?", 5000, 3);
								if (response != null && response.Data.Length > 0) {
									foreach (string line in response.Data) {
										Match match = regex_COPS.Match(line);
										if (match.Success) {
											// If several lines match, the last match wins. The
											// same holds for the IMSI and ICCID loops above.
											cDataStore.Instance.DevInfo[eDevParamId.MOBILE_COUNTRY_NETWORK_CODE] = match.Groups.Count > 1 ? match.Groups[1].Value : line;
										}
									}
								}
							}
							catch {
								return false;
							}
						}
						else {
							return false;
						}

						return true;
					}
					finally {
						// OBEX is stopped on every exit from this block, including each early
						// return false.
						cDataStore.Instance.DeviceInterface.StopObex();
					}
				}
				else {
					// A temporary OBEX client is opened on the raw serial port and stopped in the
					// finally block.
					cObexClient oc = new cObexClient(cSerialPort.Instance.SerialPort);

					string s = null;
					if (cBasicDriver.StartObex(oc, atc, out s, TransEng.cLogging.Instance)) {
						try {
							cDeviceInfo deviceInfo;
							try {
								deviceInfo = oc.GetDeviceInfo();
							}
							catch {
								return false;
							}
							cDataStore.Instance.DevInfo[eDevParamId.IMEI] = deviceInfo.SerialNumber;
						}
						finally {
							cBasicDriver.StopObex(oc, atc, TransEng.cLogging.Instance);
						}
					}
					return false;
				}
			}
			finally {
				atc.Close();
			}
		}

		//get GSM-IMEI
		private bool step_getIMEI(int _stepId) {
			bool ret;
			String info = cResourceReader.Instance.GetText("UT0802");
			worker.ReportProgress(_stepId, info);
			worker.ReportProgress(((int)cFirmware.ePrsStatus.INPROGRESS) << 8 | _stepId, info);

			// The TEST protocol takes the bootloader path as well.
			if (cSerialPort.Instance.PortInfo.Protocol == eDeviceProtocol.BOOTLOADER_PROTOCOL || cSerialPort.Instance.PortInfo.Protocol == eDeviceProtocol.TEST) {
				ret = getIMEIBootloader();
			}
			else {
				ret = getIMEIJabloSuite();
			}

			worker.ReportProgress(((int)cFirmware.ePrsStatus.DONE) << 8 | _stepId, info);
			return ret;
		}

        private bool step_checkAuthorization(int _stepId) {
            string info = cResourceReader.Instance.GetText("JT_UT_AUTHPROCESSING");

			worker.ReportProgress(_stepId, info);
			// authorization for bootloader
            if (cSerialPort.Instance.PortInfo.Protocol == eDeviceProtocol.BOOTLOADER_PROTOCOL || cSerialPort.Instance.PortInfo.Protocol == eDeviceProtocol.TEST) {
                // Bootloader and TEST connections need no authorization.
                return true;
            }

            // A device interface that does not support authorization is treated as authorized.
            if (cDataStore.Instance.DeviceInterface == null || cDataStore.Instance.DeviceInterface is iAuthorizationInterface == false) {
                return true;
            }

            iAuthorizationInterface t = cDataStore.Instance.DeviceInterface as iAuthorizationInterface;
            // Each attempt below succeeds only when Authorize returns true and the granted level
            // is at least this required level.
            int LevelRequiredForFirmware = t.FirmwareUpdateAuthorizationLevelRequired;
            int Level = 0;

            // automatic authorization using stored password
            if (cSerialPort.Instance.DeviceAuthorizationPassword != null) {
                // The stored password is tried first. When it gives too low a level, the code
                // falls through to the empty-password attempt instead of failing.
                try {
                    if (t.Authorize(cSerialPort.Instance.DeviceAuthorizationPassword, out Level)) {
                        if (Level >= LevelRequiredForFirmware) {
                            return true;
                        }
                    }
                }
                catch (ComLibraryException ex) {
                    result = eInitializeResult.COMMUNICATION_FAILURE;
                    cLogWriter.Instance.WriteLog("Authorization failed 1: " + ex.Message);
                    return false;
                }
            }
            // authorization without password
            try {
                // The empty-password attempt covers devices that grant a high enough level without
                // a password.
                if (t.Authorize("", out Level)) {
                    if (Level >= LevelRequiredForFirmware) {
                        return true;
                    }
                }
            }
            catch (ComLibraryException ex) {
                result = eInitializeResult.COMMUNICATION_FAILURE;
                cLogWriter.Instance.WriteLog("Authorization failed 2: " + ex.Message);
                return false;
            }

            // authorization with password
            if (askForPassword()) {
                // The password from the dialog is the last attempt. A wrong password and a too-low
                // level both end as AUTHORIZATION_ERROR.
                try {
                    if (!t.Authorize(password, out Level)) {
                        result = eInitializeResult.AUTHORIZATION_ERROR;
                        cLogWriter.Instance.WriteLog("Authorization failed: wrong password");
                        return false;
                    }
                    else if (Level >= LevelRequiredForFirmware) {
                        return true;
                    }
                    else {
                        result = eInitializeResult.AUTHORIZATION_ERROR;
                        cLogWriter.Instance.WriteLog("Authorization failed: wrong password authorization level");
                        return false;
                    }
                }
                catch (ComLibraryException ex) {
                    result = eInitializeResult.COMMUNICATION_FAILURE;
                    cLogWriter.Instance.WriteLog("Authorization failed 3: " + ex.Message);
                    return false;
                }
            }
            else {
                // askForPassword already sets CANCELED when the dialog is dismissed. It is set
                // again here together with the log entry.
                result = eInitializeResult.CANCELED;
                cLogWriter.Instance.WriteLog("Authorization failed: canceled");
                return false;
            }
        }

        /// <summary>
        /// Written only by askForPassword on the UI thread, and read by the worker after the Invoke
        /// call has returned.
        /// </summary>
        private string password;
        private delegate bool dAskForPassword();
        private bool askForPassword() {
            if (this.InvokeRequired) {
                dAskForPassword d = new dAskForPassword(askForPassword);
                // This is called from the worker thread, so the call is marshalled to the UI
                // thread and the worker blocks until the dialog closes.
                return (bool)this.Invoke(d);
            }
            else {
                bool ret = false;
                // The form is hidden while the modal dialog is up and shown again afterwards,
                // whatever the dialog result was.
                this.Hide();
                FAuthorization fa = new FAuthorization();
                // Only OK provides a password. Any other dialog result is treated as cancel.
                switch (fa.ShowDialog(this)) {
                    case DialogResult.OK:
                        password = fa.Password;
                        ret = true;
                        break;
                    case DialogResult.Cancel:
                    default:
                        result = eInitializeResult.CANCELED;
                        break;
                }
                this.Show();
                return ret;
            }
        }

		// get Supported Languages
        private bool step_getLanguages(int _stepId) {
            bool ret;
            string info = cResourceReader.Instance.GetText("UT0803");

            worker.ReportProgress(_stepId, info);
            worker.ReportProgress(((int)cFirmware.ePrsStatus.INPROGRESS) << 8 | _stepId, info);

            // Bootloader and TEST connections cannot supply languages, so the step reports false.
            if (cSerialPort.Instance.PortInfo.Protocol == eDeviceProtocol.BOOTLOADER_PROTOCOL || cSerialPort.Instance.PortInfo.Protocol == eDeviceProtocol.TEST) {
                ret = false;
            }
            else {
                ret = getLanguagesJabloSuite();
            }

            worker.ReportProgress(((int)cFirmware.ePrsStatus.DONE) << 8 | _stepId, info);
            return ret;
        }

		// get AudioMenuList
		private bool step_getAudioMenuList(int _stepId) {
			// Runs only when the identificators include OBEX_ANNOUNCE. Without it the step is
			// skipped and counts as successful.
			if (cDataStore.Instance.HwIdentificators[eIdentId.OBEX_ANNOUNCE] != null) {
				bool ret;
				string info = cResourceReader.Instance.GetText("JT_UT_LoadingAudioMenuList");
				worker.ReportProgress(_stepId, info);
				worker.ReportProgress(((int)cFirmware.ePrsStatus.INPROGRESS) << 8 | _stepId, info);

				// Bootloader and TEST connections cannot supply the audio menu list, so the step
				// reports false.
				if (cSerialPort.Instance.PortInfo.Protocol == eDeviceProtocol.BOOTLOADER_PROTOCOL || cSerialPort.Instance.PortInfo.Protocol == eDeviceProtocol.TEST) {
					ret = false;
				} else {
					ret = getAudioMenuJabloSuite();
				}

				worker.ReportProgress(((int)cFirmware.ePrsStatus.DONE) << 8 | _stepId, info);
				return ret;
			}
			return true;
		}


		//load data packages
		private bool step_loadDataPackages(int _stepId) {
			String info = cResourceReader.Instance.GetText("UT0804");
			worker.ReportProgress(_stepId, info);

			ArrayList localPackages = new ArrayList();

			// A missing data folder is not an error. There is simply nothing to load.
			if (!Directory.Exists(cFirmware.DATA_PATH(baseDirectory)))
				return true;

			string[] files = Directory.GetFiles(cFirmware.DATA_PATH(baseDirectory), "*.dat");

			// The loop also stops early once ProcessingStatusDownload leaves NONE.
			for (int i = 0; i < files.Length && cDataStore.Instance.ProcessingStatusDownload == eProcessingStatus.NONE; i++) {
				// check FCancel
				if (cSerialPort.Instance.OperationState == eProcessingStatus.CANCELLING) {
					// Cancel pressed during loading makes the step fail, which ends the worker.
					return false;
				}

				try {
					cPackageFile item;
					// The stream is closed in the finally block even when deserialization throws.
					// The outer catch then skips that file.
					System.IO.Stream reader = new FileStream(files[i], FileMode.Open, FileAccess.Read);
					try {
						item = (cPackageFile)cPackageSerializer.Deserialize(reader, typeof(cPackageFile));
					}
					finally {
						reader.Close();
					}

					// Marks the package as coming from a local file and remembers its path.
					item.Location = ePackageLocation.LOCAL;
					item.FileNameAndPath = files[i];

					cDataStore.Instance.Add2LocalPackages(item);

					// Percentage of files handled so far. With 4 files, i = 3 gives round(3 / 4 *
					// 100) = 75, which goes into PB_2 through the high byte.
					int p = (int)System.Math.Round((double)i / (double)files.Length * 100.0);
					worker.ReportProgress((p << 8) | _stepId, info);
				}
				catch (Exception ex) {
					ex.ToString();
					continue;
				}
			}
			return true;
		}

		private bool open_port() {
			// True when a device interface is initialized, or when the plain serial port is open
			// or could be opened.
			bool existsProtocolDetection = false;

			// Cleared first, so a device interface left from an earlier run is never reused.
			cDataStore.Instance.DeviceInterface = null;

			if (cSerialPort.Instance.PortInfo.Protocol == eDeviceProtocol.JABLOSUITE_PROTOCOL) {
				cBasicDriver driver = new cBasicDriver();
				try {
					// Initializes the driver on the already open port if there is one. Otherwise
					// it opens the port from the port info.
					if ((cSerialPort.Instance.SerialPort != null && cSerialPort.Instance.SerialPort.IsOpen) ?
						driver.Initialize(cSerialPort.Instance.SerialPort, false, false) :
						driver.Initialize(cSerialPort.Instance.PortInfo, false, false)) {

						cDeviceInfo deviceInfo = driver.GetDeviceInfo();
						if (deviceInfo != null) {
							cDataStore.Instance.DeviceInterface = driver;
							// A plugin matching the reported device info replaces the basic
							// driver.
							cDevicePlugInManager pm = new cDevicePlugInManager(deviceInfo);
							bool initialized = true;
							if (pm.ExistPlugin()) {
								// The basic driver is closed before the plugin initializes on the
								// same serial port.
								driver.Close(false);
								iBasicDevice instance = (iBasicDevice)pm.GetPlugin(new object[0]);
								if (instance != null) {
									cDataStore.Instance.DeviceInterface = instance;
									initialized = cDataStore.Instance.DeviceInterface.Initialize(cSerialPort.Instance.SerialPort, false, false);
								}
							}
							
							// Any exception during driver or plugin setup is swallowed, and the
							// code falls back to the raw serial port below.
							existsProtocolDetection = initialized;
						}
					}
				}
				catch (Exception) {
				}
			}

			// A device interface that exists but is not connected is discarded. The raw serial
			// port is then used instead.
			if (cDataStore.Instance.DeviceInterface == null || !cDataStore.Instance.DeviceInterface.Connected) {
				cDataStore.Instance.DeviceInterface = null;
				if (cSerialPort.Instance.SerialPort == null || !cSerialPort.Instance.SerialPort.IsOpen) {
					if (cSerialPort.Instance.ConnectPort(cSerialPort.Instance.PortInfo, false)) {
						existsProtocolDetection = true;
					}
				}
				else {
					existsProtocolDetection = true;
				}
			}
			return existsProtocolDetection;
		}

		private void worker_DoWork(object sender, DoWorkEventArgs e) {
			String info = cResourceReader.Instance.GetText("UT0801");
			worker.ReportProgress(0, info);

			//open port
			if (!open_port()) {
				result = eInitializeResult.FAILED_OPEN_PORT;
				return;
			}

			// Registered before the try block. The finally block deregisters it, whichever step
			// ends the work.
			registerDeviceInterfaceLog();

			// Each step below uses the step number as its PB_1 position. A step can end the work
			// by returning false, or the user can end it by pressing cancel between steps.
			try {
				//cancel pressed
				if (worker.CancellationPending) {
					return;
				}

				//autorize
                if (!step_checkAuthorization(0)) {
					return;
				}

				//cancel pressed
				if (worker.CancellationPending)
					return;

				//Import output from syn packet, if no any identificator existing
				if (cDataStore.Instance.HwIdentificators == null) {
					// Identificators are read only when none are stored yet, for example from an
					// earlier run.
					if (!step_getIdentificators(1))
						return;
				}

				//cancel pressed
				if (worker.CancellationPending)
					return;

				// The results of the IMEI, language and audio menu steps are ignored, so a failure
				// there does not stop initialization.
				step_getIMEI(2);

				//cancel pressed
				if (worker.CancellationPending)
					return;

				step_getLanguages(3);

				//cancel pressed
				if (worker.CancellationPending)
					return;

				step_getAudioMenuList(4);

				//cancel pressed
				if (worker.CancellationPending) {
					return;
				}

				//load data packages
				if (!step_loadDataPackages(5)) {
					return;
				}

				// Final report: PB_1 reaches its maximum of 6, PB_2 shows DONE, and the label is
				// cleared.
				worker.ReportProgress((((int)cFirmware.ePrsStatus.DONE) << 8) | 6, "");
			} finally {
				deregisterDeviceInterfaceLog();
			}
		}

        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
			// CancellationPending stays true after a CancelAsync call, so a cancel pressed at any
			// time during the work ends as CANCELED.
			if (worker.CancellationPending)
				result = eInitializeResult.CANCELED;
			Close();
		}

		private void FGetIdentificators_Shown(object sender, EventArgs e) {
			// Six steps are reported, so the last report, step 6, fills PB_1.
			PB_1.Maximum = 6;

			//start working
			worker.RunWorkerAsync();
		}

		private void BT_Cancel1_Click(object sender, EventArgs e) {
			// The serial port state is set first so that running port operations and the package
			// loop can see the cancel. CancelAsync only raises the flag that the worker checks
			// between steps.
			cSerialPort.Instance.OperationState = eProcessingStatus.CANCELLING;
			worker.CancelAsync();
		}
	}
}
