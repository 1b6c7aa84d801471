/*
 * Drives a whole device update over a serial link, in up to two phases. The serial phase switches
 * the device into its bootloader, loads the bootloader, language and firmware packages through
 * cSerialPort, and waits for the device to come back. The SD phase then writes packages into
 * consecutive slots of the SD card's hidden section over OBEX and finally rereads the
 * identificators to check update counters. UpdateDevice is the public entry point and reports
 * progress through three static events. All steps share state through the cDataStore and
 * cSerialPort singletons: OperationState, ErrorMessage, Package2Load and the selected package
 * lists. A static reset event, set by CancelUpdate, is polled by the waiting loops.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SOLRITOR.Communication;
using SOLRITOR.Communication.ATCOMMANDS;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Communication.OBEX;
using System.Threading;
using SOLRITOR.IO;
using UpdateTool.PackageObjectLibrary;
using UpdateTool.Library;
using System.IO;
using System.Reflection;

namespace UpdateTool.Forms.EasyForms
{
	/// <summary>
	/// Every member is static, so all state lives in the two static reset events, the log handler
	/// field and the cDataStore and cSerialPort singletons.
	/// </summary>
	public class cUpdateProcessMethods
	{
		/// <summary>
		/// testSDCardFormated resets this before it sends AT^JFORMAT.
		/// ATClient_OnRequestedResponseReceived sets it when ^JFORMATDONE arrives, and
		/// testSDCardFormated waits up to 60000 ms for that.
		/// </summary>
		private static ManualResetEvent mreFormat = new ManualResetEvent(false);
		/// <summary>
		/// This is a manual-reset event, so once CancelUpdate sets it, it stays signalled. Every
		/// 100 ms poll in waitBootProcess and connectBootloader then sees the cancel until
		/// UpdateDevice resets the event at its next start.
		/// </summary>
		private static ManualResetEvent mre_CancelUpdate = new ManualResetEvent(false);

        /// <summary>
        /// Carries the percentage forwarded by Instance_LoadingFirmwareProgress from cSerialPort's
        /// firmware loading progress.
        /// </summary>
        public class UpdateProcessPercentDoneEventArgs:EventArgs
        {
            public double Percent = 0;
            public UpdateProcessPercentDoneEventArgs(double percent)
                : base()
            {
                Percent = percent;
            }
        }
        /// <summary>
        /// Steps is 1 for most callers here; loadSDCardPackage passes 0.
        /// </summary>
        public class UpdateProcessStartedArgs:EventArgs
        {
            public string ProcessName = "";
            public int Steps = 0;
            public UpdateProcessStartedArgs(string processName, int steps)
                : base()
            {
                ProcessName = processName;
                Steps = steps;
            }
        }
        /// <summary>
        /// Result is false when the step failed; callers derive it from their local result or from
        /// OperationState.
        /// </summary>
        public class UpdateProcessFinishedArgs:EventArgs
        {
            public bool Result = false;
            public UpdateProcessFinishedArgs(bool result)
                : base()
            {
                Result = result;
            }
        }
        /// <summary>
        /// The event is static, so it is raised with a null sender.
        /// </summary>
        public static event EventHandler<UpdateProcessPercentDoneEventArgs> UpdateProcessPercentDone;
        /// <summary>
        /// Handlers run synchronously on whatever thread is running the update; nothing happens
        /// when there is no subscriber.
        /// </summary>
        private static void updateProcessPercentDone(double _percent)
		{
			if (UpdateProcessPercentDone != null)
				UpdateProcessPercentDone(null,new UpdateProcessPercentDoneEventArgs(_percent));
		}
		public static event EventHandler<UpdateProcessStartedArgs> UpdateProcessStarted;

		/// <summary>
		/// Raises the start of a named step; the text is usually a localized resource string and is
		/// empty for the SD slot steps.
		/// </summary>
		private static void updateProcessStarted(string _text, int _steps)
		{
			if (UpdateProcessStarted != null)
				UpdateProcessStarted(null,new UpdateProcessStartedArgs(_text, _steps));
		}
		public static event EventHandler<UpdateProcessFinishedArgs> UpdateProcessFinished;
		
		/// <summary>
		/// Callers raise this from finally blocks, so it fires on failing exits as well.
		/// </summary>
		private static void updateProcessFinished(bool _result)
		{
			if (UpdateProcessFinished != null)
				UpdateProcessFinished(null, new UpdateProcessFinishedArgs(_result));
		}

		#region serial methods

		/// <summary>
		/// Waits for the device to reappear after it restarts. It closes the current interface and
		/// serial port, sleeps 3 s, and then polls for up to 60 s. With Bootloader, the first port
		/// enumerated with the bootloader protocol is accepted without any check. With Software,
		/// each application port is opened and accepted only when its serial number matches the
		/// stored one. Returns false on timeout or cancel. ProcessingStatusDownload ends as Success
		/// or Timeout, and stays InProgress on cancel.
		/// </summary>
		private static bool waitBootProcess(eDriverTypeRequired _driverTypeRequired)
		{
			bool result = true;
			updateProcessStarted(cResourceReader.Instance.GetText("JT_UT_FINISHING_UPDATE"), 1);
			try
			{
				if (cDataStore.Instance.DeviceInterface != null)
				{
					// Setting the interface to null means later steps such as getIdentificators
					// fall back to creating their own clients on the serial port.
					cDataStore.Instance.DeviceInterface.Close();
					cDataStore.Instance.DeviceInterface = null;
				}
				cSerialPort.Instance.SerialPort.Close();
				// pockame 3 sec nez se port pripadne uvolni
				Thread.Sleep(3000);
				// The 60 s limit is counted from after the 3 s pause, so the whole wait can exceed
				// a minute.
				DateTime dateStart = DateTime.Now;
				cDataStore.Instance.ProcessingStatusDownload = eProcessingStatus.InProgress;
				do
				{
					if (_driverTypeRequired == eDriverTypeRequired.Bootloader)
					{
						// Only the first bootloader port is taken. With several bootloader devices
						// attached, enumeration order decides which one wins.
						iSolriTorPortInfo[] portInfos = cDeviceEnum.GET_CONNECTED_DEVICES(eDeviceProtocol.BOOTLOADER_PROTOCOL);
						iSolriTorPortInfo portInfoBoot = portInfos.Length > 0 ? portInfos[0] : null;
						if (portInfoBoot != null)
						{
							cSerialPort.Instance.PortInfo = portInfoBoot;
							cDataStore.Instance.ProcessingStatusDownload = eProcessingStatus.Success;
							return true;
						}
					}
					else
					{
						iSolriTorPortInfo[] portInfos = cDeviceEnum.GET_CONNECTED_DEVICES(eDeviceProtocol.JABLOSUITE_PROTOCOL);
						foreach (iSolriTorPortInfo info in portInfos)
						{
							// A fresh driver is created for each candidate port. Any failure to
							// initialize it or read its device info just skips to the next port.
							cBasicDriver driver = new cBasicDriver();
							try
							{
								if (!driver.Initialize(info, false, false))
								{
									cLogWriter.Instance.WriteLog("waitBootProcess serial - init error");
									continue;
								}
							}
							catch (Exception ex)
							{
								cLogWriter.Instance.WriteLog("waitBootProcess serial - init error - " + ex.Message);
								continue;
							}
							cDeviceInfo cDevInfo;
							try
							{
								cDevInfo = driver.GetDeviceInfo();
							}
							catch (Exception ex)
							{
								cLogWriter.Instance.WriteLog("waitBootProcess serial - get devinfo error - " + ex.Message);
								continue;
							}
							if (cDevInfo == null)
							{
								cLogWriter.Instance.WriteLog("waitBootProcess serial - devinfo null");
								driver.Close();
								continue;
							}
							// When no serial number is stored, a port is accepted only if it is
							// the sole application port. With two or more ports, every one is
							// skipped and the loop keeps polling until timeout or cancel.
							if (cDataStore.Instance.DevInfo[eDevParamId.SerialNumber] == null)
							{
								if (portInfos.Length == 1)
								{
									driver.Close();
									cSerialPort.Instance.PortInfo = info;
									cDataStore.Instance.ProcessingStatusDownload = eProcessingStatus.Success;
									return true;
								}
								cLogWriter.Instance.WriteLog("waitBootProcess serial - empty - connected device count = " + portInfos.Length);
								continue;
							}
							// Both serial numbers have '-' removed before CompareSerialNumbers
							// sees them, so dash placement cannot cause a mismatch.
							if (cSerialPort.Instance.CompareSerialNumbers(cDevInfo.SerialNumber.ToString().Replace("-", ""), cDataStore.Instance.DevInfo[eDevParamId.SerialNumber].ToString().Replace("-", "")))
							{
								cLogWriter.Instance.WriteLog("waitBootProcess serial found - " + cDevInfo.SerialNumber + " - " + (cDataStore.Instance.DevInfo[eDevParamId.SerialNumber] == null ? "empty" : cDataStore.Instance.DevInfo[eDevParamId.SerialNumber]));
								driver.Close();
								cSerialPort.Instance.PortInfo = info;
								cDataStore.Instance.ProcessingStatusDownload = eProcessingStatus.Success;
								return true;
							}
							cLogWriter.Instance.WriteLog("waitBootProcess serial not the same - " + cDevInfo.SerialNumber + " - " + (cDataStore.Instance.DevInfo[eDevParamId.SerialNumber] == null ? "empty" : cDataStore.Instance.DevInfo[eDevParamId.SerialNumber]));
							driver.Close();
						}
					}

					// The timeout is checked only after a full pass over the ports. A device found
					// in a pass that ends just past 60 s is still accepted.
					if (dateStart.AddSeconds(60) < DateTime.Now)
					{
						cDataStore.Instance.ProcessingStatusDownload = eProcessingStatus.Timeout;
						result = false;
						return false;
					}
					// pri zruseni vypneme 
					if (mre_CancelUpdate.WaitOne(100, false))
					{
						result = false;
						return false;
					}
				} while (true);
			}//end try
			finally
			{
				updateProcessFinished(result);
			}
		}//------------------------------------------
		/// <summary>
		/// Brings the device into the bootloader and opens the port to it. For an
		/// application-protocol port it sends AT^JBOOT, waits for the old port to disappear and a
		/// bootloader port to appear, connects, searches for the device and checks its serial
		/// number. In that branch it returns before the _forceConnect step. For any other protocol
		/// it only opens the port if needed and, when _forceConnect is set, searches the device and
		/// refreshes BootloaderProtocol. Most failures set OperationState to Error and an
		/// ErrorMessage. Cancels and the 30 s reconnect timeouts return false without a message.
		/// </summary>
		private static bool connectBootloader(bool _forceConnect)
		{
			try
			{
				// pro USB zatim nemusime resit
				if (cSerialPort.Instance.PortInfo.Protocol == eDeviceProtocol.JABLOSUITE_PROTOCOL)
				{
					if (cSerialPort.Instance.SerialPort != null && cSerialPort.Instance.SerialPort.IsOpen)
						cSerialPort.Instance.ClosePort();
					if (cDataStore.Instance.DeviceInterface != null)
						cDataStore.Instance.DeviceInterface.Close();
					if (!cSerialPort.Instance.ConnectPort(cSerialPort.Instance.PortInfo, false))
					{
						cSerialPort.Instance.OperationState = eProcessingStatus.Error;
						cDataStore.Instance.ErrorMessage = cResourceReader.Instance.GetText("UT0603");// JT_UT_DEVICES;							
						return false;
					}
					// A temporary AT client on the open serial port is used only to send the boot
					// command.
					cATClient atClient = new cATClient(cSerialPort.Instance.SerialPort, null);
					atClient.Enabled = SOLRITOR.Communication.ATCOMMANDS.eATClientState.OFF;
					try
					{
						cLogWriter.Instance.WriteLog(">> AT^JBOOT");
						try
						{
							// An exception from the repeated send is the only failure detected
							// here. It is logged and reported as the UT0711 message.
							atClient.SendATCommandRepeated("AT^JBOOT", SOLRITOR.Communication.ATCOMMANDS.eATClientAccessLevel.FREE,
												SOLRITOR.Communication.ATCOMMANDS.eATResponse.OK, SOLRITOR.Communication.ATCOMMANDS.eATResponse.ERROR, 5000, true, 3);
						}
						catch (Exception ex)
						{
							cLogWriter.Instance.WriteLog("Failed to start bootloader mode: " + ex.Message);
							cSerialPort.Instance.OperationState = eProcessingStatus.Error;
							cDataStore.Instance.ErrorMessage = cResourceReader.Instance.GetText("UT0711");// T_UT_NOT_FOUND_UT_BOOTLOADER;
							return false;
						}
					}
					finally
					{
						// Closing the AT client in finally releases it on both the success and the
						// failure path before the port itself is closed.
						atClient.Close();
					}
					// The port is closed so the device can drop it and enumerate again in
					// bootloader mode.
					cSerialPort.Instance.ClosePort();

					// Reconnect bootloader

					String oriDevicePath = cSerialPort.Instance.PortInfo.DevicePath;
					iSolriTorPortInfo oriPortInfo = cSerialPort.Instance.PortInfo;
					DateTime dateTime2 = DateTime.Now;
					do
					{
						iSolriTorPortInfo oriUsb = cDeviceEnum.GET_CONNECTED_BOOTLOADER_UT();
						// The first loop ends as soon as any of these holds: the old port no
						// longer exists, its path changed, or a bootloader port is already
						// visible. The last case covers a device that switches before the old port
						// is seen to vanish.
						if (!oriPortInfo.Exist || oriPortInfo.DevicePath != oriDevicePath || oriUsb != null)
						{
							break;
						}
						else
						{
							if (mre_CancelUpdate.WaitOne(100, false))
							{
								return false;
							}
							// Each of the two loops has its own 30 s limit, so reconnecting can
							// take up to about a minute.
							if ((DateTime.Now - dateTime2).TotalSeconds > 30)
							{
								return false;
							}
						}
					}
					while (true);
					// The second loop waits for the bootloader port itself and makes it the
					// current PortInfo.
					DateTime dateTime = DateTime.Now;
					do
					{
						iSolriTorPortInfo bootInfo = cDeviceEnum.GET_CONNECTED_BOOTLOADER_UT();
						if (bootInfo != null)
						{
							cSerialPort.Instance.PortInfo = bootInfo;
							break;
						}
						else
						{
							if (mre_CancelUpdate.WaitOne(100, false))
							{
								return false;
							}
							if ((DateTime.Now - dateTime).TotalSeconds > 30)
							{
								return false;
							}
						}
					}
					while (true);
					if (!cSerialPort.Instance.ConnectPort(cSerialPort.Instance.PortInfo, false))
					{
						cSerialPort.Instance.OperationState = eProcessingStatus.Error;
						cLogWriter.Instance.WriteLog("Failed to open communication port in bootloader mode.");
						cDataStore.Instance.ErrorMessage = cResourceReader.Instance.GetText("UT0710");// R_UCC_COMMUNICATION_PROTOCOL;
						return false;
					}

					// After the port opens, the device must also answer the search, or the port is
					// closed again and UT0711 is reported.
					eProcessingStatus eStatus = cSerialPort.Instance.SearchDevice(16);
					if (eStatus != eProcessingStatus.Success)
					{
						cSerialPort.Instance.OperationState = eProcessingStatus.Error;
						cLogWriter.Instance.WriteLog("Failed connecting bootloader.");
						cDataStore.Instance.ErrorMessage = cResourceReader.Instance.GetText("UT0711");// T_UT_NOT_FOUND_UT_BOOTLOADER;							
						cSerialPort.Instance.ClosePort();
						return false;
					}

					// vycteni serioveho cisla z bootloaderu
					String sn;
					// A serial number read from the bootloader must match the stored one with its
					// dashes removed, and a missing stored number is also an error. If the read
					// itself fails, that is tolerated only when BootloaderProtocol is at most
					// VER_JBUT_1_0.
					if (cSerialPort.Instance.GetSerial(out sn))
					{
						if (cDataStore.Instance.DevInfo[eDevParamId.SerialNumber] == null || !cSerialPort.Instance.CompareSerialNumbers(sn, cDataStore.Instance.DevInfo[eDevParamId.SerialNumber].ToString().Replace("-", "")))
						{
							cSerialPort.Instance.OperationState = eProcessingStatus.Error;
							cLogWriter.Instance.WriteLog("Serial number error.");
							cDataStore.Instance.ErrorMessage = cResourceReader.Instance.GetText("UT0718");
							cSerialPort.Instance.ClosePort();
							return false;
						}
					}
					else
					{
						if (cDataStore.Instance.BootloaderProtocol > eBootloaderProtocol.VER_JBUT_1_0)
						{
							cSerialPort.Instance.OperationState = eProcessingStatus.Error;
							cLogWriter.Instance.WriteLog("Serial number error.");
							cDataStore.Instance.ErrorMessage = cResourceReader.Instance.GetText("UT0718");
							cSerialPort.Instance.ClosePort();
							return false;
						}
					}
					return true;
				}
				else
				{
					// In this branch an already open port is reused as it is.
					if (cSerialPort.Instance.SerialPort == null || !cSerialPort.Instance.SerialPort.IsOpen)
					{
						if (!cSerialPort.Instance.ConnectPort(cSerialPort.Instance.PortInfo, false))
						{
							cSerialPort.Instance.OperationState = eProcessingStatus.Error;
							cDataStore.Instance.ErrorMessage = cResourceReader.Instance.GetText("UT0603");// JT_UT_DEVICES;							
							return false;
						}
					}
				}
				if (_forceConnect)
				{
					// BootloaderProtocol is refreshed from the sync packet before the search
					// status is checked, so it is updated even when the search fails.
					eProcessingStatus eStatus = cSerialPort.Instance.SearchDevice(16);
					if (cDataStore.Instance.SynPacket != null)
						cDataStore.Instance.FillBootloaderProtocol(cDataStore.Instance.SynPacket.GetIdentificators());
					if (eStatus != eProcessingStatus.Success)
					{
						cSerialPort.Instance.OperationState = eProcessingStatus.Error;
						cDataStore.Instance.ErrorMessage = cResourceReader.Instance.GetText("UT0711");// T_UT_NOT_FOUND_UT_BOOTLOADER;							
						return false;
					}
				}
				return true;
			}
			catch (Exception)
			{
				cSerialPort.Instance.OperationState = eProcessingStatus.Error;
				cDataStore.Instance.ErrorMessage = cResourceReader.Instance.GetText("UT0711");// T_UT_NOT_FOUND_UT_BOOTLOADER;							
				return false;
			}
		}//------------------------------------------
		/// <summary>
		/// Loads only the first selected bootloader package and returns true without doing anything
		/// when none is selected. The device is expected to restart into the new bootloader.
		/// waitBootProcess finds the bootloader port, and connectBootloader(true) reconnects and
		/// rereads BootloaderProtocol for it.
		/// </summary>
		private static bool loadBootloader()
		{
			// Bootloader load				
			if (cDataStore.Instance.SelectedPackages[ePackageType.BOOTLOADER].Count > 0)
			{
				bool result = false;
				updateProcessStarted(cResourceReader.Instance.GetText("JT_UT_UpdatingBootloader"), 1);
				try
				{
					cPackageFile	packageFile = cDataStore.Instance.SelectedPackages[ePackageType.BOOTLOADER][0];

					// bootloader nacitame az po roztrideni
					cSerialPort.Instance.OperationState = eProcessingStatus.InProgress;
					cDataStore.Instance.Package2Load = packageFile;
					// The bootloader is loaded against HwIdentificators, unlike firmware and
					// languages, which use IdentificatorsLevel1.
					cDataStore.Instance.Package2LoadIndetificators = cDataStore.Instance.HwIdentificators;
					// LoadFirmware reports its outcome through OperationState rather than a return
					// value, so that state is checked next.
					cSerialPort.Instance.LoadFirmware();
					if (cSerialPort.Instance.OperationState != eProcessingStatus.Success)
					{
						cSerialPort.Instance.OperationState = eProcessingStatus.Error;
						cDataStore.Instance.ErrorMessage = cResourceReader.Instance.GetText("UT0706");// R_UCC_COMMUNICATION_PROTOCOL;
						return false;
					}
					result = true;
				}//end try
				finally
				{
					updateProcessFinished(result);
				}
				if (!waitBootProcess(eDriverTypeRequired.Bootloader))
				{
					cSerialPort.Instance.OperationState = eProcessingStatus.Error;
					cDataStore.Instance.ErrorMessage = cResourceReader.Instance.GetText("UT0707");// T_UT_NOT_FOUND_UT_BOOTLOADER;
					return false;
				}
				return connectBootloader(true);
			}
			return true;
		}//------------------------------------------
		#endregion
		#region SD Card methods

		/// <summary>
		/// Writes one byte block at an address in the SD card's hidden section, using one OBEX
		/// session per call that is started, used and stopped in finally. Returns false when the
		/// interface is missing or disconnected, OBEX cannot start, or the write fails or throws.
		/// Each failure is logged.
		/// </summary>
		private static bool write2HiddenSectionOnSDCard(byte[] _data, uint _memPosition)
		{
			if (cDataStore.Instance.DeviceInterface == null || !cDataStore.Instance.DeviceInterface.Connected)
				return false;
			// If the interface does not implement the OBEX interface, obexDevice is null and the
			// resulting exception is caught below as a start failure.
			iObexClientInterface obexDevice = cDataStore.Instance.DeviceInterface as iObexClientInterface;
			try
			{
				if (!obexDevice.StartObex())
				{
					cLogWriter.Instance.WriteLog("Failed to write SD card hidden section: failed to start obex");
					return false;
				}
			}
			catch (Exception ex)
			{
				cLogWriter.Instance.WriteLog("Failed to write SD card hidden section: failed to start obex: " + ex.Message);
				return false;
			}
			cDataStore.Instance.Percentage = 0;
			try
			{
				// Only the first 100 bytes are decoded for the log, so a 512-byte header logs 100
				// bytes of text.
				int debug_length = _data.Length > 100 ? 100 : _data.Length;
				cLogWriter.Instance.WriteLog(String.Format("Address:{0} Length:{1} Data:{2}", _memPosition, _data.Length, Encoding.UTF8.GetString(_data, 0, debug_length).Replace('\n', '?').Replace('\n', '?')));
				if (!obexDevice.ObexClient.WriteSDHiddenSection(_data, _memPosition))
				{
					cLogWriter.Instance.WriteLog("Failed to write SD card hidden section: send obex paket failed");
					return false;
				}
				cLogWriter.Instance.WriteLog(String.Format("OK - Address:{0} Length:{1} Data:{2}", _memPosition, _data.Length, Encoding.UTF8.GetString(_data, 0, debug_length).Replace('\n', '?').Replace('\n', '?')));
			}
			catch (Exception ex)
			{
				cLogWriter.Instance.WriteLog("Failed to write SD card hidden section: " + ex.Message);
				return false;
			}
			finally
			{
				// Errors while stopping OBEX are swallowed so they cannot change the result
				// already decided above.
				try
				{
					obexDevice.StopObex();
				}
				catch { }
			}
			return true;
		}//------------------------------------------
		// returns false on error
		private static bool write2HiddenSectionOnSDCard(cMemory _mem, uint _memPosition)
		{
			byte[] data;
			uint memPosition;
			try
			{
				memPosition = _memPosition;
				foreach (cDataBlock db in _mem.DataBlocks) {
					data = db.EData;
					if (!write2HiddenSectionOnSDCard(data, memPosition))
					{
						cLogWriter.Instance.WriteLog("Failed to write SD card hidden section: false");
						return false;
					}
					memPosition += (uint)(data.Length);
				}
			}
			catch (Exception ex)
			{
				cLogWriter.Instance.WriteLog("Failed to write SD card hidden section: " + ex.Message);
				return false;
			}
			return true;
		}//------------------------------------------
		/// <summary>
		/// Writes a null-terminated record whose ISO field is XXX, the same marker
		/// loadVoiceMenuPackages uses for a removed menu, at the start of a voice menu slot. On
		/// success the position skips the whole slot, not just the bytes written. For _memLen 4096,
		/// the text "3.XXX,0.0,4096,0" plus a 0 byte makes 17 bytes, and _memPos advances by 4096.
		/// </summary>
		private static bool sdCardDeleteVoiceMenu(ref uint _memPos, uint _memLen)
		{
			string memIdentificator = String.Format("3.XXX,0.0,{0},0", _memLen);
			byte[] memIdentificatorBytes = Encoding.UTF8.GetBytes(memIdentificator.ToCharArray());
			byte[] data = new byte[memIdentificatorBytes.Length + 1];
			Array.Copy(memIdentificatorBytes, data, memIdentificatorBytes.Length);
			data[data.Length - 1] = 0;
			if (!write2HiddenSectionOnSDCard(data, _memPos))
			{
				cSerialPort.Instance.OperationState = eProcessingStatus.Error;
				cDataStore.Instance.ErrorMessage = String.Format(cResourceReader.Instance.GetText("JT_UT_ERROR"), eErrorCodes.ERR_SD_010);
				return false;
			}
			_memPos += _memLen;
			return true;
		}//------------------------------------------
		/// <summary>
		/// Builds the header from the identificator string that cIdentificators returns for this
		/// package type and update counter.
		/// </summary>
		private static byte[] createSDCardPackageHeader(int updateCounter, ePackageType _packageType, cIdentificators _idents)
		{
			string memoryIdentificator = _idents.GetMemoryIdentificator(_packageType, updateCounter);
			return createSDCardPackageHeader(memoryIdentificator);
		}
		/// <summary>
		/// Builds the header from the identificator string for this package type, with the empty
		/// flag passed through.
		/// </summary>
		private static byte[] createSDCardPackageHeader(bool empty, ePackageType _packageType, cIdentificators _idents)
		{
			string memoryIdentificator = _idents.GetMemoryIdentificator(_packageType, empty);
			return createSDCardPackageHeader(memoryIdentificator);
		}
		/// <summary>
		/// Always returns 512 bytes. The UTF-8 text is cut at 512 bytes, the rest is padded with
		/// spaces (32) and the last byte is forced to 0. A 20-byte identificator gives text in
		/// bytes 0–19, spaces in 20–510 and 0 in 511. A text of 512 bytes or more loses its last
		/// byte to the terminator.
		/// </summary>
		private static byte[] createSDCardPackageHeader(String _memoryIdentificator)
		{
			byte[] memIdentificatorBytes = new byte[512];
			int memIdentificatorBytesLength = 0;
			String memoryIdentificator = _memoryIdentificator;
			byte[] bRawMemIdent = Encoding.UTF8.GetBytes(memoryIdentificator.ToCharArray());
			memIdentificatorBytesLength = bRawMemIdent.Length;
			if (memIdentificatorBytesLength > 512)
				memIdentificatorBytesLength = 512;
			Array.Copy(bRawMemIdent, 0, memIdentificatorBytes, 0, memIdentificatorBytesLength);
			for (int i = memIdentificatorBytesLength; i < 512; i++)
				memIdentificatorBytes[i] = 32;
			memIdentificatorBytes[511] = 0;
			return memIdentificatorBytes;
		}
        /// <summary>
        /// These overloads differ only in where the identificator text comes from.
        /// _clearUpdateCounter is passed as the empty flag, and the numeric overload passes an
        /// update counter.
        /// </summary>
        private static bool writeSDCardPackageHeader(ePackageType _packageType, bool _clearUpdateCounter, ref uint _memPos)
		{
            byte[] memIdentificatorBytes = createSDCardPackageHeader(_clearUpdateCounter, _packageType, cDataStore.Instance.HwIdentificators);
			return writeSDCardPackageHeader(memIdentificatorBytes, ref _memPos);
		}//------------------------------------------
        private static bool writeSDCardPackageHeader(ePackageType _packageType, int _updateCounter, ref uint _memPos)
		{
			byte[] memIdentificatorBytes = createSDCardPackageHeader(_updateCounter, _packageType, cDataStore.Instance.HwIdentificators);
			return writeSDCardPackageHeader(memIdentificatorBytes, ref _memPos);
		}//------------------------------------------
        private static bool writeSDCardPackageHeader(cPackageFile _package, bool _clearUpdateCounter, ref uint _memPos)
        {
            byte[] memIdentificatorBytes = createSDCardPackageHeader(_clearUpdateCounter, _package.Type, _package.Identificators);
            return writeSDCardPackageHeader(memIdentificatorBytes, ref _memPos);
        }//------------------------------------------
        /// <summary>
        /// Used for explicit identificator strings such as the voice menu filler record.
        /// </summary>
        private static bool writeSDCardPackageHeader(String _memoryIdentificator, ref uint _memPos)
        {
            byte[] memIdentificatorBytes = createSDCardPackageHeader(_memoryIdentificator);
            return writeSDCardPackageHeader(memIdentificatorBytes, ref _memPos);
        }//------------------------------------------
        /// <summary>
        /// On success the position advances by the header length, which is 512 for every header
        /// built above. A failed write is reported as ERR_SD_012.
        /// </summary>
        private static bool writeSDCardPackageHeader(byte[] _memIdentificatorBytes, ref uint _memPos)
        {
            if (!write2HiddenSectionOnSDCard(_memIdentificatorBytes, _memPos))
			{
				cSerialPort.Instance.OperationState = eProcessingStatus.Error;
				cDataStore.Instance.ErrorMessage = String.Format(cResourceReader.Instance.GetText("JT_UT_ERROR"), eErrorCodes.ERR_SD_012);
				return false;
			}
			_memPos += (uint)_memIdentificatorBytes.Length;
			return true;
		}//------------------------------------------
		/// <summary>
		/// Fills one firmware or bootloader slot. First a header with the cleared flag goes at the
		/// slot start. Then comes a blob of a 4-byte length prefix, one data packet per block and a
		/// fin packet, followed by 4 zero bytes. Only then is the header rewritten with update
		/// counter 1, so an interrupted write leaves the slot marked cleared. The position always
		/// ends at memStart + _memSize, whatever was written.
		/// </summary>
		private static bool loadFWOrBoot2SDCard(int _memSize, ref uint _memPos, cPackageFile packageFile)
		{
			uint memStart = _memPos;
			if (!writeSDCardPackageHeader(packageFile.Type, true, ref _memPos))
				return false;
			int memOffset = 0;
			cComPacket cP;
			// With no memory blocks, only the cleared header stays on the card, progress is
			// reported as complete and the position moves on to the end of the slot.
			if (packageFile.MemoryArray.Count == 0)
			{
				cDataStore.Instance.Percentage = 100;
				_memPos = memStart + (uint)_memSize;
				return true;
			}
			using (MemoryStream ms = new MemoryStream())
			{
                // These four bytes reserve room for the length prefix. It is later overwritten
                // with the length of everything after it, in BitConverter's byte order; a
                // 1000-byte blob gets the prefix 996.
                ms.Write(new byte[4], 0, 4);
                foreach (cMemory mem in packageFile.MemoryArray)
                {
                    // Percentage is reset for each memory but is not advanced inside this loop.
                    cDataStore.Instance.Percentage = 0;
                    memOffset = 0;
                    while (memOffset < mem.DataBlocks.Count)
                    {
                        cDataBlock dataBlock = mem.DataBlocks[memOffset];
                        cP = cComPacket.CreateDataPacket(dataBlock, eBootloaderProtocol.VER_JTMCP);
                        memOffset++;
                        ms.Write(cP.Packet1, 0, cP.Packet1.Length);
                    }
                }
                cP = cComPacket.CreateFinPacket(cDataStore.Instance.HwIdentificators, packageFile == null ? null : packageFile.Identificators, cDataStore.Instance.BootloaderProtocol, true);
                ms.Write(cP.Packet1, 0, cP.Packet1.Length);
                byte[] data = ms.ToArray();
                byte[] size = BitConverter.GetBytes(data.Length - 4);
                size.CopyTo(data, 0);
                if (!write2HiddenSectionOnSDCard(data, _memPos))
                {
                    cSerialPort.Instance.OperationState = eProcessingStatus.Error;
                    cDataStore.Instance.ErrorMessage = String.Format(cResourceReader.Instance.GetText("JT_UT_ERROR"), eErrorCodes.ERR_SD_013);
                    return false;
                }
                _memPos += (uint)data.Length;
            }

			// Four zero bytes follow the blob and end the slot's content.
			byte[] mem2 = new byte[4];
			if (!write2HiddenSectionOnSDCard(mem2, _memPos))
			{
				cSerialPort.Instance.OperationState = eProcessingStatus.Error;
				cDataStore.Instance.ErrorMessage = String.Format(cResourceReader.Instance.GetText("JT_UT_ERROR"), eErrorCodes.ERR_SD_011);
				return false;
			}
			// Going back to memStart rewrites the header over the cleared one written at the start
			// of this method.
			_memPos = memStart;
			if (!writeSDCardPackageHeader(packageFile.Type, 1, ref _memPos))
				return false;
			_memPos = memStart + (uint)_memSize;
			return true;
		}//------------------------------------------
		/// <summary>
		/// Handles the firmware slot. A negative size means there is no firmware slot, and nothing
		/// is written or skipped. When no firmware is selected, or _useSDCard2Load is false (as it
		/// is after the serial phase already loaded firmware), only a cleared header is written and
		/// the position skips the slot.
		/// </summary>
		private static bool loadFirmware2SDCard(ref uint _memPos, bool _useSDCard2Load)
		{
			int memSize;
			uint memStart = _memPos;
		// ak neni fw tak v identifikatore TII je 0x0E00 tak nacitask identu poda toho co je nastaveno v tabulke IdentificatorsLevel2 na fw
            // fw je module type 1
			if ((memSize = cDataStore.Instance.IdentificatorsLevel2.GetMemorySize(ePackageType.FIRMWARE)) < 0) {
                return true;
            }
				
			if (cDataStore.Instance.SelectedPackages[ePackageType.FIRMWARE].Count == 0 || !_useSDCard2Load)
			{
				if (!writeSDCardPackageHeader(ePackageType.FIRMWARE, true, ref _memPos))
					return false;
				_memPos = memStart + (uint)memSize;
				return true;
			}
			cPackageFile packageFile = cDataStore.Instance.SelectedPackages[ePackageType.FIRMWARE][0];
			return loadFWOrBoot2SDCard(memSize, ref _memPos, packageFile);
		}//--------------------------------------------
		/// <summary>
		/// Handles the GSM module firmware slot the same way, except that the package goes through
		/// loadSDCardPackage, which gets the position by value. The position is then set to the
		/// slot end whatever that call did.
		/// </summary>
		private static bool loadGSMModuleFirmware2SDCard(ref uint _memPos)
		{
			int memSize;
			uint memStart = _memPos;
			if ((memSize = cDataStore.Instance.IdentificatorsLevel2.GetMemorySize(ePackageType.GSMMODULEFW)) < 0)
				return true;
			if (cDataStore.Instance.SelectedPackages[ePackageType.GSMMODULEFW].Count == 0)
			{
				if (!writeSDCardPackageHeader(ePackageType.GSMMODULEFW, true, ref _memPos))
					return false;
				_memPos = memStart + (uint)memSize;
				return true;
			}
			bool result = loadSDCardPackage(ePackageType.GSMMODULEFW, true, _memPos);
			_memPos = memStart + (uint)memSize;
			return result;
		}//------------------------------------------
		/// <summary>
		/// Handles the bootloader slot with the same rules as loadFirmware2SDCard.
		/// </summary>
		private static bool loadBootloader2SDCard(ref uint _memPos, bool _useSDCard2Load)
		{
			int memSize;
			uint memStart = _memPos;
			if ((memSize = cDataStore.Instance.IdentificatorsLevel2.GetMemorySize(ePackageType.BOOTLOADER)) < 0)
				return true;
			if (cDataStore.Instance.SelectedPackages[ePackageType.BOOTLOADER].Count == 0 || !_useSDCard2Load)
				{
					if (!writeSDCardPackageHeader(ePackageType.BOOTLOADER, true, ref _memPos))
						return false;
					_memPos = memStart + (uint)memSize;
					return true;
				}
				cPackageFile packageFile = cDataStore.Instance.SelectedPackages[ePackageType.BOOTLOADER][0];
				return loadFWOrBoot2SDCard(memSize, ref _memPos, packageFile);
			}//------------------------------------------
		/// <summary>
		/// Writes one package into its slot. It writes a cleared header, then each memory in turn,
		/// failing with ERR_SD_001 if the total would pass the size reserved in
		/// IdentificatorsLevel2. With reserved 10000 and memories of 6000 and 5000, the second
		/// fails because 10000 - 6000 &lt; 5000. Then come 4 zero bytes and a rewritten non-cleared
		/// header. The position ends at memStart plus the package's own memory size, read from its
		/// identificators rather than from the reserved size.
		/// </summary>
		private static bool loadSDCardPackage(cPackageFile _pf, ref uint _memPos)
		{
			uint memStart = _memPos;
            int reserved = cDataStore.Instance.IdentificatorsLevel2.GetMemorySize(_pf.Type);
			if (!writeSDCardPackageHeader(_pf, true, ref _memPos))
				return false;
			int size = 0;
			cPackageFile pf = _pf;
			// Passing 0 steps starts a step without a step count.
			updateProcessStarted(String.Format(cResourceReader.Instance.GetText("JT_UT_UpdatingSD"), pf.Text), 0);
			try
			{
				foreach (cMemory mem in pf.MemoryArray)
				{
					if (reserved - size < mem.Size)
					{
						cSerialPort.Instance.OperationState = eProcessingStatus.Error;
						cDataStore.Instance.ErrorMessage = String.Format(cResourceReader.Instance.GetText("JT_UT_ERROR"), eErrorCodes.ERR_SD_001);
						return false;
					}
					if (!write2HiddenSectionOnSDCard(mem, _memPos))
					{
						cSerialPort.Instance.OperationState = eProcessingStatus.Error;
						cDataStore.Instance.ErrorMessage = String.Format(cResourceReader.Instance.GetText("JT_UT_ERROR"), eErrorCodes.ERR_SD_004);
						return false;
					}
					size += mem.Size;
					_memPos += (uint)mem.Size;
				}
                // A package whose identificators give no memory size for its type fails with
                // ERR_SD_008 after its data is already written.
                int memorySize = pf.Identificators.GetMemorySize(pf.Type);
				if (memorySize < 0)
				{
					cSerialPort.Instance.OperationState = eProcessingStatus.Error;
					cDataStore.Instance.ErrorMessage = String.Format(cResourceReader.Instance.GetText("JT_UT_ERROR"), eErrorCodes.ERR_SD_008);
					return false;
				}
				byte[] mem2 = new byte[4];
				if (!write2HiddenSectionOnSDCard(mem2, _memPos))
				{
					cSerialPort.Instance.OperationState = eProcessingStatus.Error;
					cDataStore.Instance.ErrorMessage = String.Format(cResourceReader.Instance.GetText("JT_UT_ERROR"), eErrorCodes.ERR_SD_011);
					return false;
				}
				_memPos = memStart;
				if (!writeSDCardPackageHeader(_pf, false, ref _memPos))
					return false;
				_memPos = memStart + (uint)memorySize;
			}//end try
			finally
			{
				// The reported result comes from OperationState, so any Error state set before
				// this call also reports false here.
				updateProcessFinished(cSerialPort.Instance.OperationState == eProcessingStatus.Error ? false : true);
			}
			return true;

		}//------------------------------------------
		/// <summary>
		/// Loads the selected packages of one type starting at _memPos, which is taken by value so
		/// the caller advances its own position. With _onlyOne only the first selected package is
		/// written; otherwise all are written one after another. With nothing selected, a cleared
		/// header is written only when the update counter in HwIdentificators for this type is 0.
		/// </summary>
		private static bool loadSDCardPackage(ePackageType _packageType, bool _onlyOne, uint _memPos)
		{
			if (cDataStore.Instance.SelectedPackages[_packageType].Count == 0)
			{
                // tak nadhozeni pokud jeste neni nadhozeny clear bit v UpdateCounteru
                int updcnt = cDataStore.Instance.HwIdentificators.GetUpdateCounter(_packageType);
                if (updcnt == 0 && !writeSDCardPackageHeader(_packageType, true, ref _memPos))   // nuluj na zacatku pouze pokud nema nulovany clear bit v update counteru
                    return false;
				return true;
			}
            if (cDataStore.Instance.SelectedPackages[_packageType].Count > 0)
            {
                int count;
                if (_onlyOne)
                    count = 1;
                else
                    count = cDataStore.Instance.SelectedPackages[_packageType].Count;
                uint pos = _memPos;
                for (int i = 0; i < count; i++)
                {
                    cPackageFile pf = cDataStore.Instance.SelectedPackages[_packageType][i];
                    if (!loadSDCardPackage(pf, ref pos))
                        return false;
                }
            }
			return true;
		}//--------------------------------------------
		// unchanged + deleted + new
		private static bool loadVoiceMenuPackages(ref uint _sdMemoryPosition)
		{
			uint memStart = _sdMemoryPosition;
			int minLength = cDataStore.Instance.IdentificatorsLevel2.GetMemorySize(ePackageType.VOICEMENU);
			if (cDataStore.Instance.AudioMenuList != null)
			{
				foreach (cAudioMenu am in cDataStore.Instance.AudioMenuList)
				{
					// A temporary package carrying only the menu's ISO code and version lets
					// CheckMarjorVersion judge the menu on the card.
					cPackageFile pf = new cPackageFile();
					pf.Text = am.Version;
					pf.Identificators.Add(new cIdentNew(eIdentId.vIsoCode, am.ISO,"","", eIdentStatus.Updated)); 
					pf.Identificators.Add(new cIdentNew(eIdentId.vPremierAudioMenuIdenficators, String.Format("3.{0},{1},0,0", am.ISO, am.Version),"","",eIdentStatus.Updated)); 
					if (!cDataStore.Instance.IdentificatorsLevel2.CheckMarjorVersion(pf.Identificators, ePackageType.VOICEMENU))
					{
						am.ISO = "XXX";
						// sdCardDeleteVoiceMenu moves memStart past the slot itself, so the
						// continue skips the increment below.
						if (!sdCardDeleteVoiceMenu(ref memStart, am.MemSize))
							return false;
						continue;
					}
					memStart += am.MemSize;
				}
				// smaz stejnojazycne starsi verze, plati si ale
				//    musime dat pozor na poradi posilani requestu
				memStart = _sdMemoryPosition;
				// Removes older menus sharing an ISO code. Example: A (ISO code CZE, counter 2,
				// 1000 bytes) is followed by B (CZE, counter 5, 2000 bytes). At i=0, A matches
				// itself and then B. A has the lower counter, so a delete record goes at memStart,
				// the start of A, and the loop breaks. At i=1, A is now XXX and only B matches
				// itself, so B stays.
				for (int i = 0; i < cDataStore.Instance.AudioMenuList.Count; i++)
				{
					cAudioMenu am = cDataStore.Instance.AudioMenuList[i];
					if (am.ISO == "XXX")
						continue;
					int count = 0;
					uint removePosition = _sdMemoryPosition;
					for (int j = 0; j < cDataStore.Instance.AudioMenuList.Count; j++)
					{
						cAudioMenu amTest = cDataStore.Instance.AudioMenuList[j];
						if (am.ISO == amTest.ISO)
						{
							count ++;
							if (count > 1)
							{
								cAudioMenu amDelete;
								uint deletePosition;
								// When counters are equal, the other menu is deleted, at
								// removePosition, which tracks the start of menu j.
								if (am.UpdateCounter < amTest.UpdateCounter)
								{
									amDelete = am;
									deletePosition = memStart;
								}
								else
								{
									amDelete = amTest;
									deletePosition = removePosition;
								}
								amDelete.ISO = "XXX";
								if (!sdCardDeleteVoiceMenu(ref deletePosition, amDelete.MemSize))
									return false;
							}
							if (am.ISO == "XXX")
								break;
						}
						removePosition += amTest.MemSize;
					}
					memStart += am.MemSize;
				}
				// append new
				memStart = _sdMemoryPosition;
				// Each menu on the card is replaced by the last selected package with the same ISO
				// code. loadSDCardPackage advances memStart by that package's size; otherwise the
				// position skips the menu's own slot.
				foreach (cAudioMenu am in cDataStore.Instance.AudioMenuList)
				{
					bool	append = false;
					for (int i = cDataStore.Instance.SelectedPackages[ePackageType.VOICEMENU].Count - 1; i >= 0; i--)
					{
						cPackageFile pf = cDataStore.Instance.SelectedPackages[ePackageType.VOICEMENU][i];
						String strISO = (pf.Identificators[eIdentId.vIsoCode] == null) ? "" : ((cIdent)pf.Identificators[eIdentId.vIsoCode]).Value;
						int size = pf.Identificators.GetMemorySize(pf.Type);
						if (am.ISO == strISO)
						{
							if (!loadSDCardPackage(pf, ref memStart))
								return false;
							cDataStore.Instance.SelectedPackages[ePackageType.VOICEMENU].RemoveAt(i);
							append = true;
							break;
						}
					}
					if (!append)
						memStart += am.MemSize;
				}
				// delete if it is on first position in sd card
				memStart = _sdMemoryPosition;
				// A deleted slot is reused only by a package of exactly the slot's size. A size
				// mismatch stops this pass with memStart at the start of that slot, so the
				// remaining packages are appended from there.
				foreach (cAudioMenu am in cDataStore.Instance.AudioMenuList)
				{
					if (am.ISO == "XXX")
					{
						if (cDataStore.Instance.SelectedPackages[ePackageType.VOICEMENU].Count == 0)
						{
							memStart += am.MemSize;
							continue;
						}
						int size = cDataStore.Instance.SelectedPackages[ePackageType.VOICEMENU][0].Identificators.GetMemorySize(ePackageType.VOICEMENU);
						if (size != am.MemSize)
							break;
						if (!loadSDCardPackage(cDataStore.Instance.SelectedPackages[ePackageType.VOICEMENU][0], ref memStart))
							return false;
						cDataStore.Instance.SelectedPackages[ePackageType.VOICEMENU].RemoveAt(0);
					}
					else
						memStart += am.MemSize;
				}
				// Packages still selected are appended one after another from memStart.
				foreach (cPackageFile pf  in cDataStore.Instance.SelectedPackages[ePackageType.VOICEMENU])
				{
					// An append is refused when it would pass the reserved area, measured from
					// the area's start.
					if ((uint)minLength < memStart - _sdMemoryPosition + pf.Identificators.GetMemorySize(ePackageType.VOICEMENU))
						return false;
					if (!loadSDCardPackage(pf, ref memStart))
						return false;
				}
			}
			else
			{ // pouze zmenit identifikatory
				// With no list of menus on the card, all selected packages are written from the
				// start of the area, subject to the same size limit.
				foreach (cPackageFile pf in cDataStore.Instance.SelectedPackages[ePackageType.VOICEMENU])
				{
					if ((uint)minLength < memStart - _sdMemoryPosition + pf.Identificators.GetMemorySize(ePackageType.VOICEMENU))
						return false;
					if (!loadSDCardPackage(pf, ref memStart))
						return false;
				}
			}
			// Unused space at the end of the area is marked with a filler header. With a reserved
			// size of 50000 and 30000 used, the header text is "3.XXX,1.0,20000,0".
			if ((uint)(memStart - _sdMemoryPosition) < minLength)
			{
				int fillEnd = (int)(minLength - (memStart - _sdMemoryPosition));
				String strVoiceMenu = String.Format("3.XXX,1.0,{0},0", fillEnd);
				if (!writeSDCardPackageHeader(strVoiceMenu, ref memStart))
					return false;

			}
			_sdMemoryPosition += (uint)minLength;
			return true;
		}//--------------------------------------------


		#endregion

		#region firmware methods
		/// <summary>
		/// Loads the first selected firmware package over the serial link against
		/// IdentificatorsLevel1. The production build also passes the WRITE_DEVICE_IDENTS flag.
		/// With no firmware selected it only sends a fin packet and pauses 1 s, and that branch
		/// returns true.
		/// </summary>
		private static bool loadFirmware()
		{
			if (cDataStore.Instance.SelectedPackages[ePackageType.FIRMWARE].Count > 0)
			{
				updateProcessStarted(String.Format(cResourceReader.Instance.GetText("JT_UT_UpdatingFirmware"), ""), 1);
				try
				{
					cPackageFile packageFile = cDataStore.Instance.SelectedPackages[ePackageType.FIRMWARE][0];

					cDataStore.Instance.Package2Load = packageFile;
					cDataStore.Instance.Package2LoadIndetificators = cDataStore.Instance.IdentificatorsLevel1;
                    // v demo verzi neukladame identificatory
                    if (cDataStore.PRODUCTION_VERSION)
                    {
                        cSerialPort.Instance.LoadFirmware(true, UpdateTool.Forms.PRODUCTION.FProductionMain.WRITE_DEVICE_IDENTS);
                    }
                    else
                    {
                        cSerialPort.Instance.LoadFirmware(true);
                    }
					// Like the bootloader load, success is read from OperationState after
					// LoadFirmware returns.
					if (cSerialPort.Instance.OperationState != eProcessingStatus.Success)
					{
						cSerialPort.Instance.OperationState = eProcessingStatus.Error;
						cDataStore.Instance.ErrorMessage = cResourceReader.Instance.GetText("UT0714");
						return false;
					}
				}
				finally
				{
					updateProcessFinished(cSerialPort.Instance.OperationState == eProcessingStatus.Error ? false : true);
				}
			}
			else // nastav pouze identifikatory
			{
				cSerialPort.Instance.SendFinPacket(false);
				Thread.Sleep(1000);
			}
			return true;
		}//------------------------------------------
		#endregion

		#region SD card test, connecting methods - before SD card operations
		/// <summary>
		/// Returns true only when the interface is connected, OBEX starts, a card is inserted and
		/// it reports Formated as Yes. Every exception yields false.
		/// </summary>
		private static bool isSDCardFormated()
		{
			if (cDataStore.Instance.DeviceInterface == null || !cDataStore.Instance.DeviceInterface.Connected)
				return false;
			iObexClientInterface obexDevice = cDataStore.Instance.DeviceInterface as iObexClientInterface;
			try
			{
				if (!obexDevice.StartObex())
				{
					return false;
				}
				try
				{
					cVDataDiskState ddState = obexDevice.ObexClient.GetDataDiskState();
					if (!ddState.Inserted)
					{
						return false;
					}
					return ddState.Formated == cVDataDiskState.eFormated.Yes;
				}
				catch
				{
					return false;
				}
			}
			catch
			{
				return false;
			}
		}//------------------------------------------
		#endregion
		#region connect  - disconnect  fake bootloader
		/// <summary>
		/// Writes the selected language packages into external memory through offset packets. Each
		/// package goes at the current address, which then advances by the sum of its memory sizes.
		/// An embedded LANG_END.dat package is loaded after the last one when at least 4 bytes
		/// remain. The offset is then reset to 0. It is skipped for bootloader protocols below
		/// VER_JBUT_1_0 or when no external language area exists.
		/// </summary>
		private static bool loadLanguages()
		{
			int languageBaseAddress;
			int languageMaxSize;
			if (cDataStore.Instance.BootloaderProtocol < eBootloaderProtocol.VER_JBUT_1_0)
				return true;
			cDataStore.Instance.IdentificatorsLevel2.GetExternalMemoryAddressAndSize(ePackageType.LANGUAGE, out languageBaseAddress, out languageMaxSize);
			if (languageMaxSize == 0)
				return true;
			// With base 1000 and size 2000, the end is 3000. After packages of 300 and 200 bytes
			// the address is 1500, and since 3000 ≥ 1504 the end marker is written at 1500.
			int languageEndAddress = languageBaseAddress + languageMaxSize;
			cComPacket cP = cComPacket.CreateOffsetPacket(languageBaseAddress, cDataStore.Instance.BootloaderProtocol);
			if (!cSerialPort.Instance.SendOptionPacket(cP))
			{
				cSerialPort.Instance.OperationState = eProcessingStatus.Error;
				cDataStore.Instance.ErrorMessage = String.Format(cResourceReader.Instance.GetText("UT0716"), eErrorCodes.ERR_LANG_001);
				return false;
			}
			// With no language selected, the loop does nothing and the end marker goes at the base
			// address, which clears the area's content.
			foreach (cPackageFile pf in cDataStore.Instance.SelectedPackages[ePackageType.LANGUAGE])
			{
				try
				{
					updateProcessStarted(String.Format(cResourceReader.Instance.GetText("JT_UT_UpdatingLanguage"), pf.Text), 1);
					cP = cComPacket.CreateOffsetPacket(languageBaseAddress, cDataStore.Instance.BootloaderProtocol);
					if (!cSerialPort.Instance.SendOptionPacket(cP))
					{
						cSerialPort.Instance.OperationState = eProcessingStatus.Error;
						cDataStore.Instance.ErrorMessage = String.Format(cResourceReader.Instance.GetText("UT0716"), eErrorCodes.ERR_LANG_002);						
						return false;
					}
					cDataStore.Instance.Package2Load = pf;
					cDataStore.Instance.Package2LoadIndetificators = cDataStore.Instance.IdentificatorsLevel1;
					cSerialPort.Instance.LoadFirmware(false);
					if (cSerialPort.Instance.OperationState != eProcessingStatus.Success)
					{
						cSerialPort.Instance.OperationState = eProcessingStatus.Error;
						cDataStore.Instance.ErrorMessage = String.Format(cResourceReader.Instance.GetText("UT0716"), eErrorCodes.ERR_LANG_003);
						return false;
					}
					foreach (cMemory mem in pf.MemoryArray)
					{
						languageBaseAddress += mem.Size;
					}
				}
				finally
				{
					updateProcessFinished(cSerialPort.Instance.OperationState == eProcessingStatus.Error ? false : true);
				}
			}
			if (languageEndAddress >= (languageBaseAddress + 4))
			{
				cP = cComPacket.CreateOffsetPacket(languageBaseAddress, cDataStore.Instance.BootloaderProtocol);
				if (!cSerialPort.Instance.SendOptionPacket(cP))
				{
					cSerialPort.Instance.OperationState = eProcessingStatus.Error;
					cDataStore.Instance.ErrorMessage = String.Format(cResourceReader.Instance.GetText("UT0716"), eErrorCodes.ERR_LANG_004);
					return false;
				}
				// The end marker is deserialized from a manifest resource embedded in this
				// assembly.
				Assembly assembl = Assembly.GetAssembly(typeof(cUpdateProcessMethods));
				Stream data = assembl.GetManifestResourceStream("UpdateTool.Forms.Resources.LANG_END.dat");
				cPackageFile pf = (cPackageFile)cPackageSerializer.Deserialize(data, typeof(cPackageFile));
				cDataStore.Instance.Package2Load = pf;
				cSerialPort.Instance.LoadFirmware(false, true, false);
				cDataStore.Instance.Package2LoadIndetificators = cDataStore.Instance.IdentificatorsLevel1;
				if (cSerialPort.Instance.OperationState != eProcessingStatus.Success)
				{
					cSerialPort.Instance.OperationState = eProcessingStatus.Error;
					cDataStore.Instance.ErrorMessage = String.Format(cResourceReader.Instance.GetText("UT0716"), eErrorCodes.ERR_LANG_005);
					return false;
				}
			}
			// The offset is reset to 0 after language loading so that later loads start from the
			// default offset.
			cP = cComPacket.CreateOffsetPacket(0, cDataStore.Instance.BootloaderProtocol);
			if (!cSerialPort.Instance.SendOptionPacket(cP))
			{
				cSerialPort.Instance.OperationState = eProcessingStatus.Error;
				cDataStore.Instance.ErrorMessage = String.Format(cResourceReader.Instance.GetText("UT0716"), eErrorCodes.ERR_LANG_006);
				return false;
			}
			// update identificatorsLevel1 - language ident
			if (cDataStore.Instance.SelectedPackages[ePackageType.FIRMWARE].Count == 0)
			{
				if (!cSerialPort.Instance.SendFinPacket(true))
				{
					cSerialPort.Instance.OperationState = eProcessingStatus.Error;
					cDataStore.Instance.ErrorMessage = String.Format(cResourceReader.Instance.GetText("UT0716"), eErrorCodes.ERR_LANG_007);
					return false;
				}
				cSerialPort.Instance.OperationState = eProcessingStatus.Success;
			}
			return true;
		}//------------------------------------------
		/// <summary>
		/// In UpdateDevice this reconnects to the device in its application mode after the serial
		/// phase, before the SD card is tested.
		/// </summary>
		private static bool connectFakeBootloader()
		{
			return cSerialPort.Instance.ConnectDevice();
		}//------------------------------------------
		/// <summary>
		/// Makes sure an SD card is present and formatted before the SD phase. If the card is
		/// present but not formatted, it asks the device to format it and waits up to 60 s for the
		/// ^JFORMATDONE notice. OBEX is stopped in finally. Each failure sets OperationState to
		/// Error with an ERR_SD code or the no-card message.
		/// </summary>
		private static bool testSDCardFormated()
		{
			if (cDataStore.Instance.DeviceInterface == null || !cDataStore.Instance.DeviceInterface.Connected)
			{
				cSerialPort.Instance.OperationState = eProcessingStatus.Error;
				cDataStore.Instance.ErrorMessage = String.Format(cResourceReader.Instance.GetText("JT_UT_ERROR"), eErrorCodes.ERR_SD_005);
				return false;
			}
			iObexClientInterface obexDevice = cDataStore.Instance.DeviceInterface as iObexClientInterface;
			try
			{
				if (!obexDevice.StartObex())
				{
					cLogWriter.Instance.WriteLog("Failed to test SD card: failed to start obex");
					cSerialPort.Instance.OperationState = eProcessingStatus.Error;
					cDataStore.Instance.ErrorMessage = String.Format(cResourceReader.Instance.GetText("JT_UT_ERROR"), eErrorCodes.ERR_SD_005);
					return false;
				}
				try
				{
					cVDataDiskState ddState = obexDevice.ObexClient.GetDataDiskState();
					// uz je vyjmuta pri kontrole
					if (!ddState.Inserted)
					{
						cSerialPort.Instance.OperationState = eProcessingStatus.Error;
						cDataStore.Instance.ErrorMessage = cResourceReader.Instance.GetText("JT_UT_ERROR_NOSDCARD");
						return false;
					}
					if (ddState.Formated != cVDataDiskState.eFormated.Yes)
					{
						cLogWriter.Instance.WriteLog("SD card format start");
						// format sd card - ma to smysl jen pokud mame spojeni - vraci a caka
						iATCommands atDevice = (cDataStore.Instance.DeviceInterface as iATCommands);
						cATResponse response = null;
						// The handler is registered and the event reset before any command is
						// sent, so a quick ^JFORMATDONE is not missed and an earlier signal does
						// not count.
						atDevice.ATClient.RequestedResponses.Add("^JFORMATDONE");
						atDevice.ATClient.OnRequestedResponseReceived += new SOLRITOR.Communication.ATCOMMANDS.dRequestedResponseReceivedEventHandler(ATClient_OnRequestedResponseReceived);
						mreFormat.Reset();

						// Communicate only in service mode otherwise client will not receive ^JFORMATDONE response after format command

						try
						{
							response = atDevice.SendATCommand("AT^JSIGNAL1", SOLRITOR.Communication.ATCOMMANDS.eATResponse.OK, SOLRITOR.Communication.ATCOMMANDS.eATResponse.ERROR, 1000, 3);
							if (response == null || response.Result != SOLRITOR.Communication.ATCOMMANDS.eATResponse.OK)
							{
								cSerialPort.Instance.OperationState = eProcessingStatus.Error;
								cDataStore.Instance.ErrorMessage = String.Format(cResourceReader.Instance.GetText("JT_UT_ERROR"), eErrorCodes.ERR_SD_005);
								return false;
							}

							// Exceptions from either command are swallowed. A null response then
							// fails with ERR_SD_007, while any other response moves on to the
							// wait, which decides the outcome.
							response = atDevice.SendATCommand("AT^JFORMAT", SOLRITOR.Communication.ATCOMMANDS.eATResponse.OK, SOLRITOR.Communication.ATCOMMANDS.eATResponse.ERROR, 1000, 1);
						}
						catch
						{
						}

						if (response == null)
						{
							cSerialPort.Instance.OperationState = eProcessingStatus.Error;
							cDataStore.Instance.ErrorMessage = String.Format(cResourceReader.Instance.GetText("JT_UT_ERROR"), eErrorCodes.ERR_SD_007);
							return false;
						}
						if (!mreFormat.WaitOne(60000, false))
						{
							cSerialPort.Instance.OperationState = eProcessingStatus.Error;
							cDataStore.Instance.ErrorMessage = String.Format(cResourceReader.Instance.GetText("JT_UT_ERROR"), eErrorCodes.ERR_SD_006);
							return false;
						}
						atDevice.ATClient.OnRequestedResponseReceived -= new SOLRITOR.Communication.ATCOMMANDS.dRequestedResponseReceivedEventHandler(ATClient_OnRequestedResponseReceived);
					}
				}
				finally
				{
					obexDevice.StopObex();
				}
			}
			catch (Exception ex)
			{
				cLogWriter.Instance.WriteLog("Failed to test SD card: " + ex.Message);
				cSerialPort.Instance.OperationState = eProcessingStatus.Error;
				cDataStore.Instance.ErrorMessage = String.Format(cResourceReader.Instance.GetText("JT_UT_ERROR"), eErrorCodes.ERR_SD_005);
				return false;
			}
			return true;
		}//------------------------------------------
		/// <summary>
		/// Other requested responses are ignored; only ^JFORMATDONE releases testSDCardFormated.
		/// </summary>
		private static void ATClient_OnRequestedResponseReceived(object sender, SOLRITOR.Communication.ATCOMMANDS.cRequestedResponseEventArgs e)
		{
			if (e.Id == "^JFORMATDONE")
				mreFormat.Set();
		}//------------------------------------------
		/// <summary>
		/// Sends AT^JBOOTQ when the interface is connected and then waits, through
		/// waitBootProcess(Software), for the device with the stored serial number to come back. A
		/// null response fails with ERR_SD_003. With no connected interface it returns true at
		/// once.
		/// </summary>
		private static bool closeFakeBootloader()
		{
			if (cDataStore.Instance.DeviceInterface != null && cDataStore.Instance.DeviceInterface.Connected)
			{
				iATCommands atDevice = (cDataStore.Instance.DeviceInterface as iATCommands);
				cATResponse response = null;
				try
				{
					response = atDevice.SendATCommand("AT^JBOOTQ", SOLRITOR.Communication.ATCOMMANDS.eATResponse.OK, SOLRITOR.Communication.ATCOMMANDS.eATResponse.ERROR, 2000, 5);
				}
				catch	{}
				if (response == null)
				{
					cSerialPort.Instance.OperationState = eProcessingStatus.Error;
					cDataStore.Instance.ErrorMessage = String.Format(cResourceReader.Instance.GetText("JT_UT_ERROR"), eErrorCodes.ERR_SD_003);
					return false;
				}
				return waitBootProcess(eDriverTypeRequired.Software);
			}
			return true;
		}
		#endregion
		#region SD card available checks
		// pouze kdyz se modifikuji identifikatory
		private static bool voiceMenuSelectedAreIdnetical()
		{
			// True when no voice menu package is selected.
			return cDataStore.Instance.SelectedPackages[ePackageType.VOICEMENU].Count == 0;
		}//------------------------------------------
		/// <summary>
		/// Decides whether the selected languages match the external languages already in the
		/// device. The comma-separated available-types value is read first. With fewer than 3
		/// fields, or with the first or third field equal to "0", the answer is true; "1,0,1" goes
		/// on to the checks, "1,0,0" does not. After that, a missing language list or advanced mode
		/// gives false. Otherwise the counts must match, and each non-internal language needs a
		/// selected package with the same ISO code.
		/// </summary>
		private static bool languagesSelectedAreIdentical(bool advancedMode)
		{
			if (cDataStore.Instance.HwIdentificators[eIdentId.vAdditionalMemoryConfigurationAvailableTypes] == null)
				return true;
			String availableTypesString = ((cIdent)cDataStore.Instance.HwIdentificators[eIdentId.vAdditionalMemoryConfigurationAvailableTypes]).Value;
			String[] availableTypes = availableTypesString.Split(',');
			if (availableTypes.Length < 3)
				return true;
			if (availableTypes[0] == "0" || availableTypes[2] == "0")
				return true;
			if (cDataStore.Instance.Languages == null)
				return false;
			if (cDataStore.Instance.Languages.ExternalCount == 0 && cDataStore.Instance.SelectedPackages[ePackageType.LANGUAGE].Count == 0)
				return true;
			if (advancedMode)
				return false;
			if (cDataStore.Instance.SelectedPackages[ePackageType.LANGUAGE].Count != cDataStore.Instance.Languages.ExternalCount)
				return false;
			bool equals = true;
			foreach (cVLang vLang in cDataStore.Instance.Languages)
			{
				bool founded = false;
                if (vLang.Location != eLangMemoryLocation.Internal)
                {
                    foreach (cPackageFile pf in cDataStore.Instance.SelectedPackages[ePackageType.LANGUAGE])
                    {
                        String strISO = (pf.Identificators[eIdentId.vLanguageISOCode] == null) ? "" : ((cIdent)pf.Identificators[eIdentId.vLanguageISOCode]).Value.ToString();
                        if (vLang.ISO == strISO)
                        {
                            founded = true;
                            break;
                        }
                    }
                    if (!founded)
                    {
                        equals = false;
                        break;
                    }
                }
			}
			return equals;
		}//------------------------------------------
		#endregion

		#region serial port events
		/// <summary>
		/// Sets a 4096-byte write limit on the interface monitor and subscribes its lines to the
		/// log. The delegate is kept in monitorWriteLineHandler so deregisterDeviceInterfaceLog can
		/// remove that same instance.
		/// </summary>
		private static void registerDeviceInterfaceLog()
		{
			if (cDataStore.Instance.DeviceInterface != null)
			{
				cDataStore.Instance.DeviceInterface.Monitor.WriteBytesLimit = 4096;
                cDataStore.Instance.DeviceInterface.Monitor.MonitorWriteLine += monitorWriteLineHandler = new dMonitorWriteLineEventHandler(Monitor_MonitorWriteLine);
			}
		}//------------------------------------------
        /// <summary>
        /// Holds the last handler registered by registerDeviceInterfaceLog.
        /// </summary>
        private static dMonitorWriteLineEventHandler monitorWriteLineHandler = null;

		private static void deregisterDeviceInterfaceLog()
		{
			if (cDataStore.Instance.DeviceInterface != null)
			{
				cDataStore.Instance.DeviceInterface.Monitor.MonitorWriteLine -= monitorWriteLineHandler;
			}
		}//------------------------------------------
		/// <summary>
		/// Packet lines are logged as direction, error level, mode and text separated by tabs;
		/// other groups as error level and text.
		/// </summary>
		private static void Monitor_MonitorWriteLine(object sender, cMonitorWriteLineEventArgs e)
		{
			string s;
			if (e.Group == eSyviRexMonitorGroup.Packet)
			{
				s = String.Format("{0}\t{1}\t{2}\t{3}", e.Direction, e.ErrorLevel, e.Mode, e.Text);
			}
			else
			{
				s = String.Format("{0}\t{1}", e.ErrorLevel, e.Text);
			}
			Forms.cLogWriter.Instance.WriteLog(s);
		}//------------------------------------------
		/// <summary>
		/// Takes effect only where mre_CancelUpdate is polled: the device wait loops in
		/// waitBootProcess and connectBootloader. A cancel raised before UpdateDevice starts is
		/// cleared by its reset.
		/// </summary>
		public static void CancelUpdate()
		{
			mre_CancelUpdate.Set();
		}//------------------------------------------
		#endregion
		#region standard information methods

		/// <summary>
		/// Reads and parses the identificators over OBEX. It uses the interface's AT and OBEX
		/// clients when an interface exists, and otherwise new clients on the raw serial port. OBEX
		/// is started only if not already connected and is stopped in finally. ComLibraryException
		/// yields Error; other exceptions reach the caller.
		/// </summary>
		private static eProcessingStatus getIdentificators(out cIdentificators idents)
		{
			idents = null;
			try
			{
				iATClientInterface atClient;
				cObexClient obexClient;
				if (cDataStore.Instance.DeviceInterface != null)
				{
					// nyni je obex driver v locartu
					atClient = (cDataStore.Instance.DeviceInterface as iATCommands).ATClient;
					obexClient = (cDataStore.Instance.DeviceInterface as iObexClientInterface).ObexClient;
				}
				else
				{
					atClient = new cATClient(cSerialPort.Instance.SerialPort, null);
					obexClient = new cObexClient(cSerialPort.Instance.SerialPort);
				}
				string errorMessage;
				if (!obexClient.Connected)
					if (!cBasicDriver.StartObex(obexClient, atClient, out errorMessage, null))
						return eProcessingStatus.Error;
				try
				{
					byte[] raw;
					try
					{
						raw = obexClient.GetIdentificators();
					}
					catch (ComLibraryException ex)
					{
						errorMessage = ex.Message;
						return eProcessingStatus.Error;
					}
					idents = cIdentificators.ParseIdentificators(raw);
				}
				finally
				{
					cBasicDriver.StopObex(obexClient, atClient, null);
				}
				atClient.Close();
			}
            catch (ComLibraryException ex)
            {
                cLogWriter.Instance.WriteLog("Get identificators error:" + ex.Message);  
                return eProcessingStatus.Error;
			}
			return eProcessingStatus.Success;
		}//------------------------------------------
		#endregion
		/// <summary>
		/// Verifies the device after the update against the expected identificators. The PCBA ID
		/// must match when both sides have it, and must exist on the device when expected. Each
		/// present BrandPack, CustomerNetType and voice menu identificator must have a non-zero
		/// update counter. Only the read failure also sets OperationState to Error; the other
		/// checks set only ErrorMessage.
		/// </summary>
		private static bool checkUpdate(cIdentificators _requestedIdentificators)
		{
			cSerialPort.Instance.ConnectDevice();
			cIdentificators CurrentIdentificators;
			if (getIdentificators(out CurrentIdentificators) != eProcessingStatus.Success)
			{
				cSerialPort.Instance.OperationState = eProcessingStatus.Error;
				cDataStore.Instance.ErrorMessage = String.Format(cResourceReader.Instance.GetText("JT_UT_UPDATE_CHECK_FAILURE"), eUpdateCheckErrorCodes.UC_001);
				return false;
			}

			if (CurrentIdentificators[eIdentId.vIEEE_PCBAID] != null && _requestedIdentificators[eIdentId.vIEEE_PCBAID] != null)
			{
				if (((cIdent)_requestedIdentificators[eIdentId.vIEEE_PCBAID]).Value2Show != ((cIdent)CurrentIdentificators[eIdentId.vIEEE_PCBAID]).Value2Show)
				{
					cDataStore.Instance.ErrorMessage = String.Format(cResourceReader.Instance.GetText("JT_UT_UPDATE_CHECK_FAILURE"), eUpdateCheckErrorCodes.UC_002);
					return false;
				}
			}
			else if (_requestedIdentificators[eIdentId.vIEEE_PCBAID] != null)
			{
				cDataStore.Instance.ErrorMessage = String.Format(cResourceReader.Instance.GetText("JT_UT_UPDATE_CHECK_FAILURE"), eUpdateCheckErrorCodes.UC_003);
				return false;
			}
			if (CurrentIdentificators[eIdentId.vJPlusIdentifikators] != null)
			{
				int updCounter = CurrentIdentificators.GetUpdateCounter(ePackageType.BrandPack); // jiny typ je treba CustomerNetType
				if (updCounter == 0)
				{
					cDataStore.Instance.ErrorMessage = String.Format(cResourceReader.Instance.GetText("JT_UT_UPDATE_CHECK_FAILURE"), eUpdateCheckErrorCodes.UC_004);
					return false;
				}
			}
			if (CurrentIdentificators[eIdentId.vCustomerNetIdentificators] != null)
			{
				int updCounter = CurrentIdentificators.GetUpdateCounter(ePackageType.CustomerNetType); 
				if (updCounter == 0)
				{
					cDataStore.Instance.ErrorMessage = String.Format(cResourceReader.Instance.GetText("JT_UT_UPDATE_CHECK_FAILURE"), eUpdateCheckErrorCodes.UC_005);
					return false;
				}
			}
			if (CurrentIdentificators[eIdentId.vPremierAudioMenuIdenficators] != null)
			{
				int updCounter = CurrentIdentificators.GetUpdateCounter(ePackageType.VOICEMENU);
				if (updCounter == 0)
				{
					cDataStore.Instance.ErrorMessage = String.Format(cResourceReader.Instance.GetText("JT_UT_UPDATE_CHECK_FAILURE"), eUpdateCheckErrorCodes.UC_006);
					return false;
				}
			}
			return true;
		}//------------------------------------------
		/// <summary>
		/// Updates device
		/// </summary>
		public static bool UpdateDevice()
		{
			try
			{
				// Clearing the cancel event first means an earlier CancelUpdate does not stop this
				// run.
				mre_CancelUpdate.Reset();
				cSerialPort.Instance.LoadingFirmwareProgress += new EventHandler<cSerialPort.LoadingFirmwareEventArgs>(Instance_LoadingFirmwareProgress);

				// zatim nechceme pri aplikaci FW updatu nahrasovat language
                cIdentificators identificatorsLevelX;
                // These identificators decide whether the SD phase runs, through
                // vAdditionalMemoryConfiguration, and are the expectation that checkUpdate
                // compares against.
                if (cDataStore.Instance.SelectedPackages[ePackageType.FIRMWARE].Count > 0)
                {
                    identificatorsLevelX = cDataStore.Instance.SelectedPackages[ePackageType.FIRMWARE][0].Identificators;
                }
                else
                {
                    identificatorsLevelX = cDataStore.Instance.IdentificatorsLevel2;
                }

				// pokud ma dostupny sd - formatovany - neipoustime upgrade nejen bootloader ale i firmaware language
				bool prepareSDCard;
                // The serial phase is skipped only when SWITCH_USD is on, the identificators
                // define additional memory, the port is not a bootloader port, and the card is
                // already formatted. In that case the log is hooked to the existing interface.
                if (!cSerialPort.Instance.SWITCH_USD)
                {
                    prepareSDCard = true;
                }
                else
                {
                    if (identificatorsLevelX[eIdentId.vAdditionalMemoryConfiguration] == null || cSerialPort.Instance.PortInfo.Protocol ==  eDeviceProtocol.BOOTLOADER_PROTOCOL || !isSDCardFormated())
                    {
                        prepareSDCard = true;
                    }
                    else
                    {
                        prepareSDCard = false; // pokud uz je sd formatovana tak nechceme nahravat do jiz formatovane sdroy
                        registerDeviceInterfaceLog();
                    }
                }

				bool result;
				// Serial phase order: connect to the bootloader, then load bootloader, languages
				// and firmware, then wait for the device to restart into its application. A
				// failing step stops the update.
				if (prepareSDCard)
				{
					updateProcessStarted(cResourceReader.Instance.GetText("JT_UT_UPDATE_START"), 1);
					result = true;
					try
					{
						if (!connectBootloader(false))
						{
							cSerialPort.Instance.OperationState = eProcessingStatus.Error;
							// Keeps a more specific message set by connectBootloader and falls
							// back to UT0711 only when none was set.
							if(string.IsNullOrEmpty(cDataStore.Instance.ErrorMessage))
								cDataStore.Instance.ErrorMessage = cResourceReader.Instance.GetText("UT0711");// T_UT_NOT_FOUND_UT_BOOTLOADER;
							return false;
						}
					}
					finally
					{
						updateProcessFinished(result);
					}
					if (!loadBootloader())
						return false;
					if (!loadLanguages())
						return false;
					if (!loadFirmware())
						return false;
					if (!waitBootProcess(eDriverTypeRequired.Software))
					{
						cSerialPort.Instance.OperationState = eProcessingStatus.Error;
						cDataStore.Instance.ErrorMessage = cResourceReader.Instance.GetText("UT0707");// T_UT_NOT_FOUND_UT_BOOTLOADER;
						return false;
					}
				}
				// nyni aplikujem sd a potom bootloader pokud odkrtnut tak se reconnectne
				if (identificatorsLevelX[eIdentId.vAdditionalMemoryConfiguration] != null)
				{
					cDataStore.Instance.Package2Load = null;
					// After the serial phase the device must be reconnected and its card checked.
					// Otherwise the connection used by isSDCardFormated is still in use.
					if (prepareSDCard)
					{
						if (!connectFakeBootloader())
						{
							return false;
						}
						registerDeviceInterfaceLog();
						if (!testSDCardFormated())
							return false;
					}
                    bool closeSD = true;
                    bool memorySizeError = false;
					try
					{
						
						// Slots are laid out from address 0 in this order: BrandPack,
						// GSMModemFlashManager if sized, CustomerNetType, voice menus, firmware,
						// GSM module firmware and bootloader. With BrandPack 4096 and
						// CustomerNetType 8192 and no flash manager, CustomerNetType starts at
						// 4096 and the voice menus at 12288.
						uint memPos = 0;
						updateProcessStarted("", 1);
                        int memorySize;
						if (!loadSDCardPackage(ePackageType.BrandPack, true, memPos))
						{
							return false;
						}
						memorySize = cDataStore.Instance.IdentificatorsLevel2.GetMemorySize(ePackageType.BrandPack);
						// A slot size of zero or less sets memorySizeError, which the finally
						// block turns into ERR_SD_008.
						if (memorySize > 0)
							memPos += (uint)memorySize;
						else
						{
							memorySizeError = true;
							return false;
						}
						updateProcessStarted("", 1);
                        if (cDataStore.Instance.IdentificatorsLevel2.GetMemorySize(ePackageType.GSMModemFlashManager) != -1)
                        {
                            if (!loadSDCardPackage(ePackageType.GSMModemFlashManager, true, memPos))
                            {
                                return false;
                            }
                            memorySize = cDataStore.Instance.IdentificatorsLevel2.GetMemorySize(ePackageType.GSMModemFlashManager);
                            if (memorySize > 0)
                                memPos += (uint)memorySize;
                            else
                            {
                                memorySizeError = true;
                                return false;
                            }
                        }
						updateProcessStarted("", 1);
						if (!loadSDCardPackage(ePackageType.CustomerNetType, true, memPos))
						{
							return false;
						}
						memorySize = cDataStore.Instance.IdentificatorsLevel2.GetMemorySize(ePackageType.CustomerNetType);
						if (memorySize > 0)
							memPos += (uint)memorySize;
						else
						{
							memorySizeError = true;
							return false;
						}
						updateProcessStarted("", 1);
						if (!loadVoiceMenuPackages(ref memPos))
						{
							return false;
						}
						updateProcessStarted("", 1);
						// Firmware and bootloader are written to SD slots only when the serial
						// phase was skipped; otherwise their slots get cleared headers.
						if (!loadFirmware2SDCard(ref memPos, !prepareSDCard))
						{
							return false;
						}
						updateProcessStarted("", 1);
						if (!loadGSMModuleFirmware2SDCard(ref memPos))
						{
							return false;
						}
						updateProcessStarted("", 1);
						if (!loadBootloader2SDCard(ref memPos, !prepareSDCard))
						{
							return false;
						}
						cSerialPort.Instance.OperationState = eProcessingStatus.Success;
					}
					finally
					{
						// The device is released from the SD session even when a step returned
						// false. When the try block returns early, that return stands and closeSD
						// is never examined. ERR_SD_008 is set after closeFakeBootloader, so it
						// replaces any message that call left.
						if (prepareSDCard)
						{
							closeSD = closeFakeBootloader();
						}
						if (memorySizeError)
						{
							cSerialPort.Instance.OperationState = eProcessingStatus.Error;
							cDataStore.Instance.ErrorMessage = String.Format(cResourceReader.Instance.GetText("JT_UT_ERROR"), eErrorCodes.ERR_SD_008);
							updateProcessFinished(false);
						}
					}
					if (closeSD == false)
					{
						cSerialPort.Instance.OperationState = eProcessingStatus.Error;
						cDataStore.Instance.ErrorMessage = cResourceReader.Instance.GetText("UT0707");// T_UT_NOT_FOUND_UT_BOOTLOADER;
						return false;
					}
					// When the serial phase was skipped, the device is switched into its
					// bootloader after the SD writes and the bootloader port is awaited before the
					// log hook is removed.
					if (!prepareSDCard)
					{
						if (!connectBootloader(false))
							return false;
						if (!waitBootProcess(eDriverTypeRequired.Bootloader))
						{
							cSerialPort.Instance.OperationState = eProcessingStatus.Error;
							cDataStore.Instance.ErrorMessage = cResourceReader.Instance.GetText("UT0707");// T_UT_NOT_FOUND_UT_BOOTLOADER;
							return false;
						}

						deregisterDeviceInterfaceLog();
					}
					// The update's final result is the verification of the device's
					// identificators.
					return checkUpdate(identificatorsLevelX);
				}
				return true;
			}
			catch (Exception)
			{
				// Any exception not handled by a step ends the update with the generic "Internal
				// error" message.
				cSerialPort.Instance.OperationState = eProcessingStatus.Error;
				cDataStore.Instance.ErrorMessage = "Internal error";
				return false;
			}
		}//------------------------------------------

		/// <summary>
		/// Forwards cSerialPort's loading progress to this class's static percent event.
		/// </summary>
		private static void Instance_LoadingFirmwareProgress(object sender, cSerialPort.LoadingFirmwareEventArgs e)
		{
			updateProcessPercentDone(e.percentage);
		}      
    
		/// <summary>
		/// Returns true if there is any configuration items changed
		/// </summary>
		public static bool DeviceUpdateConfigurationChanged(bool _expressMode)
		{
			// Returns false only when nothing at all is selected for firmware, brand, flash
			// manager, GSM module firmware, customer net or voice menus, and the languages match.
			// Advanced mode is the inverse of express mode, and there differing external languages
			// count as a change. Because of short-circuiting, the language check runs only when no
			// firmware is selected.
			if (cDataStore.Instance.SelectedPackages[ePackageType.FIRMWARE].Count == 0 &&
				languagesSelectedAreIdentical(!_expressMode) &&
				cDataStore.Instance.SelectedPackages[ePackageType.BrandPack].Count == 0 &&
				cDataStore.Instance.SelectedPackages[ePackageType.GSMModemFlashManager].Count == 0 &&
				cDataStore.Instance.SelectedPackages[ePackageType.GSMMODULEFW].Count == 0 &&
				cDataStore.Instance.SelectedPackages[ePackageType.CustomerNetType].Count == 0 &&
				voiceMenuSelectedAreIdnetical())
				return false;
			return true;
		}//------------------------------------------

        /// <summary>
        /// Software makes waitBootProcess match application ports by serial number; Bootloader
        /// makes it take the first bootloader port.
        /// </summary>
        private enum eDriverTypeRequired
        {
            Software = 0,
            Bootloader
        }
        /// <summary>
        /// Formatted by name into JT_UT_UPDATE_CHECK_FAILURE. UC_001 is a read failure, UC_002 a
        /// PCBA mismatch, UC_003 a missing PCBA ID, and UC_004–UC_006 zero counters for BrandPack,
        /// CustomerNetType and voice menus.
        /// </summary>
        private enum eUpdateCheckErrorCodes
        {
            UC_001 = 0,
            UC_002,
            UC_003,
            UC_004,
            UC_005,
            UC_006
        }
    }
}
