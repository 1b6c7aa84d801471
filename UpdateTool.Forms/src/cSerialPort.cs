/*
 * Drives a bootloader firmware update over a serial or USB-IO port through one shared instance.
 * ConnectPort opens the port, and SearchDevice sends SYN packets until the device answers with its
 * identification. LoadFirmware then sends every data block of the loaded package, waits for an
 * acknowledgement of each, reports progress, and can close the session with a FIN packet.
 * KeepConnected, GetSerial, SendOptionPacket and ConnectDevice are side paths that use the same
 * port and the same DataReceived signal. Another thread coordinates through the locked
 * OperationState and Progress properties; setting STOP ends the SYN loops.
 */
using System;
using System.IO.Ports;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using SOLRITOR.IO;
using SOLRITOR.Utils;
using SOLRITOR.IO.SerialPort;
using SOLRITOR.IO.USBIOPort;
using UpdateTool.Library;
using SOLRITOR.Communication;
using SOLRITOR.Communication.OBEX;
using UpdateTool.PackageObjectLibrary;
using cConversion = UpdateTool.Library.cConversion;

namespace UpdateTool.Forms
{
	//*** class cSerialPort ****************************************************

	 class cSerialPort
	{
		//*** constants *****************************************************

		private const int SERIAL_BAUD_RATE = 9600;
		/// <summary>
		/// The 10 ms read timeout makes each Read throw TimeoutException almost at once when
		/// nothing is pending. Every receive loop catches that exception and keeps polling until
		/// its own deadline from the TIMEOUT_* constants below runs out.
		/// </summary>
		private const int SERIAL_PORT_WRITE_TIMEOUT = 1000;
		private const int SERIAL_PORT_READ_TIMEOUT = 10;

		private const int MAX_PACKET_SIZE = 1024;
		/// <summary>
		/// These are millisecond deadlines for one receive window. Each is compared against
		/// (DateTime.Now - sendTime).TotalMilliseconds, so a window restarts on every retry.
		/// </summary>
		private const double TIMEOUT_SEARCHING_ERROR = 1000;
		private const double TIMEOUT_ANSWER_SYNC = 1000;
		private const double TIMEOUT_ANSWER_FIN = 3000;
		private const double TIMEOUT_ANSWER_DATA = 2000;
		
		/// <summary>
		/// Pause in milliseconds between two keep-alive SYN packets in KeepConnected.
		/// </summary>
		private const int TIMEOUT_KEEPCONNECTION = 300;
		/// <summary>
		/// Longest wait in milliseconds for the DataReceived signal between two parse attempts, so
		/// polling does not spin.
		/// </summary>
		private const int TIMEOUT_SLEEP = 20;

		/// <summary>
		/// Number of sends per data block in LoadFirmware and per option packet in SendOptionPacket
		/// before giving up.
		/// </summary>
		private const int SEND_ATEMPTS_COUNT = 3;

		//*** variables *****************************************************

		private bool running;
		private eSoftwareDownloadAccessRight updateAccessRights;
		/// <summary>
		/// ConnectPort replaces this port; closePortSafe and Free set it to null. The request
		/// methods check for null and IsOpen before writing, while SearchDevice and LoadFirmware
		/// use it without a check.
		/// </summary>
		private iCybeRaPortInterface serialPort = null;
		private iSolriTorPortInfo serialPortInfo = null;

		/// <summary>
		/// Separate locks let the progress value and the operation state be read and written from
		/// different threads without blocking each other.
		/// </summary>
		private object lockProgress = new object();
		private object lockOperationState = new object();

		private eDeviceProtocol deviceProtocolMask = eDeviceProtocol.SERIAL | eDeviceProtocol.UPDATE | eDeviceProtocol.OBEX;

		/// <summary>
		/// ConnectPort does not set this flag; SendFinPacket sets it once it has sent a FIN and
		/// waits for the answer. While it is set, GetSerial, SendOptionPacket and SendFinPacket
		/// return false at once. A successful SearchDevice or a call to Initialize clears it.
		/// </summary>
		private bool finPacketSend;
		private double progress = 0;
		private string requestedUniquePortId;
		private string deviceAuthorizationPassword;
		private string deviceName  = "";
		/// <summary>
		/// Holds both the result of LoadFirmware or KeepConnected and the stop request from another
		/// thread. Access it through OperationState so that the lock is taken.
		/// </summary>
		private eProcessingStatus operationState;

		/// <summary>
		/// Last error code reported by the bootloader. ConnectPort and Initialize reset it to NONE,
		/// and the receive paths fill it when the device reports an error.
		/// </summary>
		private eBootloaderErrorCode v_bootloaderErrorCode;

		private bool switch_USD;

		/// <summary>
		/// Backing delegate for the LoadingFirmwareProgress event. LoadFirmware invokes it directly
		/// after each acknowledged block.
		/// </summary>
		private EventHandler<LoadingFirmwareEventArgs> LoadingFirmwareProgressEvent;

		/// <summary>
		/// Manual-reset event signalled from the port's DataReceived callback. The receive loops
		/// wait on it briefly and then reset it by hand.
		/// </summary>
		private System.Threading.ManualResetEvent dataReceivedEvent =
			new System.Threading.ManualResetEvent(false);

		//*** properties ****************************************************

		public static cSerialPort Instance
		{
			// Returns the single static instance built at type load. Several methods write through
			// Instance instead of this, and both refer to the same object.
			get { return instance; }
		}
        
		/// <summary>
		/// Closes, disposes and forgets the port, then forces a garbage collection. If Close or
		/// Dispose throws, the method logs the error and returns false, and serialPort keeps the
		/// old object.
		/// </summary>
		private bool closePortSafe()
		{
			try
			{
                if(this.serialPort != null)
                {
                    this.serialPort.Close();
                    this.serialPort.Dispose();
                    this.serialPort = null;
                    GC.Collect();
                }
			}
			catch (System.Threading.ThreadAbortException)
			{
				// Cancels the pending thread abort so the calling thread keeps running, and
				// reports the close as failed.
				System.Threading.Thread.ResetAbort();
				cLogWriter.Instance.WriteLog("ThreadAbortException exception when closing port.");

			    return false;
			}
			catch (System.IO.IOException)
			{
				cLogWriter.Instance.WriteLog("IOException exception when closing port.");
				// Waits briefly after an I/O failure so the caller does not retry immediately.
				System.Threading.Thread.Sleep(100);
			    return false;
			}
			catch (System.ObjectDisposedException)
			{
				cLogWriter.Instance.WriteLog("ObjectDisposedException exception when closing port.");
			    return false;
			}
			catch (Exception ex)
			{
				cLogWriter.Instance.WriteLog(String.Concat("unknown exception when closing port: ", ex.ToString()));
			    return false;
			}
			return true;
		}

		//*** properties ************************************************

		public bool SWITCH_USD
		{
			get { return this.switch_USD; }
			set { this.switch_USD = value; }

		}

		public string DeviceName
		{
			get { return this.deviceName; }
			set { this.deviceName = value; }
		}

		public eSoftwareDownloadAccessRight UpdateAccessRights
		{
			get { return this.updateAccessRights; }
			set { this.updateAccessRights = value; }
		}

		public bool Running
		{
			get { return this.running; }
			set { this.running = value; }
		}

		public eDeviceProtocol DeviceProtocolMask
		{
			get { return this.deviceProtocolMask; }
			set { this.deviceProtocolMask = value; }
		}

		public string DeviceAuthorizationPassword
		{
			get { return this.deviceAuthorizationPassword; }
			set { this.deviceAuthorizationPassword = value; }
		}

		public string RequestedUniquePortId
		{
			get { return this.requestedUniquePortId; }
			set { this.requestedUniquePortId = value; }
		}

		public eBootloaderErrorCode BootloaderErrorCode
		{
			get { return this.v_bootloaderErrorCode; }
			set { this.v_bootloaderErrorCode = value; }
		}

		public iSolriTorPortInfo PortInfo
		{
			get { return this.serialPortInfo; }
			set { this.serialPortInfo = value; }
		}
        
		public iCybeRaPortInterface SerialPort
		{
			get { return this.serialPort; }
		}

		/// <summary>
		/// Both accessors take lockOperationState, so a STOP written by a UI thread is seen by the
		/// worker loops that poll this property.
		/// </summary>
		public eProcessingStatus OperationState
		{
			get 
			{ 
				eProcessingStatus tmp;

				// zamek nastaveni operace
				lock (this.lockOperationState)
				{
					tmp = this.operationState;
				}

				return tmp;
			}
			set 
			{ 
				// zamek nastaveni operace
				lock (this.lockOperationState)
				{
					this.operationState = value;
				}
			}
		}
		
		/// <summary>
		/// Holds the percentage of the current memory area, from 0 to 100. Reads and writes go
		/// through lockProgress.
		/// </summary>
		public double Progress
		{
			get 
			{ 
				double tmp;

				// zamek nastaveni operace
				lock (this.lockProgress)
				{
					tmp = this.progress;
				}

				return tmp; 
			}
			set 
			{ 
				// zamek nastaveni operace
				lock (this.lockProgress)
				{
					this.progress = value;
				}
			}
		}
		
		//*** methods *******************************************************

		public void ClosePort()
		{
		    // Drops the success flag that closePortSafe returns, so callers cannot tell whether
		    // the close worked.
		    this.closePortSafe();
		}
		
		//*** methods *******************************************************

		public bool Free()
		{
			try
			{
				// Drops the reference without calling Close or Dispose. This differs from
				// ClosePort, which closes the port first.
				this.serialPort = null;
				GC.Collect();
			}
			catch
			{
				return false;
			}

			return true;
		}
    
		public bool ConnectPort(iSolriTorPortInfo _deviceInfo, bool _logConnecting)
		{
		    // Any earlier port is released first, and the 500 ms pause that follows gives it time
		    // to close before a new one is opened.
		    this.ClosePort();

		    System.Threading.Thread.Sleep(500);

		    // Picks the port class from PortType. For any other type no object is created, the
		    // call to Initialize below throws, and the method returns false.
		    switch (_deviceInfo.PortType)
		    {
				case ePortType.SERIAL_PORT:
					this.serialPort = new SOLRITOR.IO.SerialPort.cSerialPort();
					break;
				case ePortType.USBIO_PORT:
					this.serialPort = new cUSBIOSerialPort();
					break;
		    }
		    
		    this.serialPortInfo = _deviceInfo;

		    if (_logConnecting)
		    {
		        cLogWriter.Instance.LogDetailsWindowAction(
		            String.Format(cResourceReader.Instance.GetText(
		            "Message.ConnectingComPort"), this.PortInfo.Name));
		    }
            
		    try
		    {
				this.serialPort.Initialize(_deviceInfo);
				this.serialPort.WriteTimeout = SERIAL_PORT_WRITE_TIMEOUT;
				this.serialPort.ReadTimeout = SERIAL_PORT_READ_TIMEOUT;
				this.serialPort.ReadBufferSize = 4096;
				this.serialPort.WriteBufferSize = 4096;
                // Clears any error left from a previous session before the new port is opened.
                this.v_bootloaderErrorCode = eBootloaderErrorCode.BOOTLOADER_ERROR_NONE;

				this.serialPort.Open();
		    }
		    catch (Exception ex)
		    {
				cLogWriter.Instance.WriteLog("Unable to open serial port: " + this.PortInfo.Name + " " + ex.ToString());

				if (_logConnecting)
				{
					cLogWriter.Instance.LogDetailsWindowResult(cResourceReader.Instance.GetText("Message.ERR"));
				}

				return false;
		    }

		    // Open can return without an exception and still leave the port closed. This check
		    // catches that case and reports failure.
		    if (!(this.serialPort.IsOpen))
		    {
		        cLogWriter.Instance.WriteLog("Unable to open serial port: " + this.PortInfo.Name);

		        if (_logConnecting)
		        {
		            cLogWriter.Instance.LogDetailsWindowResult(cResourceReader.Instance.GetText("Message.ERR"));
		        }

		        return false;
		    }

		    if (_logConnecting)
		    {
		        cLogWriter.Instance.LogDetailsWindowResult(cResourceReader.Instance.GetText("Message.OK"));
		    }

			// The handler is attached only after a successful open. Each port object created here
			// gets its own subscription, and the receive loops depend on it being set.
			this.serialPort.DataReceived +=
				new SerialDataReceivedEventHandler(this.dataReceivedHandler);

		    return true;
		}

		private void dataReceivedHandler(object sender, SerialDataReceivedEventArgs e)
		{
			// Only signals that bytes arrived. The receive loops read and parse the data
			// themselves.
			this.dataReceivedEvent.Set();
		}

		/// <summary>
		/// Makes one Read into a scratch buffer that is then dropped, which discards up to 1000
		/// pending bytes. Any exception is ignored, including the read timeout when nothing is
		/// pending.
		/// </summary>
		public void FlushDevice()
		{
			try
			{
				byte[] packetBuffer = new byte[1000];

				this.serialPort.Read(packetBuffer, 0, 1000);

				return;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Sends up to _attemptsOfSending SYN packets built for protocol MAX and listens 1000 ms
		/// after each one. The device is found when a SYN packet flagged ID arrives; it is stored
		/// in cDataStore and DONE is returned. An ERR flag, a fatal error message or a port error
		/// returns ERROR; running out of attempts returns TIMEOUT; STOP returns STOP. Example: with
		/// 3 attempts and a silent device, the method returns TIMEOUT after about 3 s.
		/// </summary>
		public eProcessingStatus SearchDevice(int _attemptsOfSending)
		{
			int totalBytesRead = 0;
			DateTime startMoment;

			try
			{
				byte[] packetBuffer = new byte[MAX_PACKET_SIZE];
				startMoment = DateTime.Now;

				int attempt = 0;
				cComPacket txComPacket;

				while (true)
				{
					// STOP is checked only before each new attempt. A request made during a 1000
					// ms listening window takes effect at the next attempt.
					if (this.OperationState == eProcessingStatus.PROCESSING_STATUS_STOP)
						return eProcessingStatus.PROCESSING_STATUS_STOP;
					
					// With _attemptsOfSending of zero or less, the method returns TIMEOUT before
					// sending anything.
					if (attempt >= _attemptsOfSending)
						return eProcessingStatus.PROCESSING_STATUS_TIMEOUT;
					
					attempt++;
					
					// The SYN is built for protocol MAX because the device's protocol is not known
					// yet. The answer is accepted with either the MAX or the UNDEFINED CRC check.
					txComPacket = cComPacket.CreateSynPacket(eBootloaderProtocol.BOOTLOADER_PROTOCOL_MAX);
					
					try
					{
						// Stale input is discarded before every SYN, so bytes from an earlier
						// attempt cannot be taken for the answer to this one.
						this.serialPort.DiscardInBuffer();
						this.serialPort.Write(txComPacket.Packet1, 0, txComPacket.Packet1.Length);
						DateTime messagesentTime = DateTime.Now;
						cLogWriter.Instance.WriteLog(String.Format(">> {0}", txComPacket.ToString()));
						cLogWriter.Instance.WriteLog(String.Format(">> {0}", txComPacket.ToDataString()));
					}
					catch (System.InvalidOperationException)
					{
						cLogWriter.Instance.WriteLog(String.Format("Write error - {0}",
							"DiscardInBuffer INVALIDOPERATION exception"));
						return eProcessingStatus.PROCESSING_STATUS_ERROR;
					}
					catch (System.TimeoutException)
					{
						cLogWriter.Instance.WriteLog(String.Format("Write error - {0}",
							"write TIMEOUT exception"));

						return eProcessingStatus.PROCESSING_STATUS_ERROR;
					}
					catch (System.IO.IOException)
					{
						cLogWriter.Instance.WriteLog(String.Format("Write error - {0}",
							"IO exception"));
						return eProcessingStatus.PROCESSING_STATUS_ERROR;
					}

					DateTime sendTime = DateTime.Now;
					// Each attempt starts filling the buffer from offset 0 again and overwrites
					// the previous attempt's bytes.
					totalBytesRead = 0;

					while ((DateTime.Now - sendTime).TotalMilliseconds < TIMEOUT_SEARCHING_ERROR)
					{
						try
						{
							// Bytes accumulate across reads until a complete packet can be parsed.
							// Each read asks only for the space left in the 1024-byte buffer.
							totalBytesRead += this.serialPort.Read(packetBuffer,
								totalBytesRead,
								packetBuffer.Length - totalBytesRead);
						}
						catch (System.TimeoutException)
						{
							continue;
						}
						catch (System.IO.IOException)
						{
							cLogWriter.Instance.WriteLog(String.Format("read error - {0}",
								"IOException"));

							return eProcessingStatus.PROCESSING_STATUS_ERROR;
						}
						catch (System.InvalidOperationException)
						{
							cLogWriter.Instance.WriteLog(String.Format("read error - {0}",
								"InvalidOperationException"));

							return eProcessingStatus.PROCESSING_STATUS_ERROR;
						}
						catch (Exception ex)
						{
							cLogWriter.Instance.WriteLog(String.Format("read error - unexpected exception - {0}",
								ex.ToString()));

							return eProcessingStatus.PROCESSING_STATUS_ERROR;
						}

						// NONE, JAG and PROT let parsing go on. Any other code is recorded in
						// BootloaderErrorCode and ends the search with ERROR.
						eBootloaderErrorCode bootloaderErrorCode =
							cComPacket.CheckErrorMessage(packetBuffer, totalBytesRead);

						switch (bootloaderErrorCode)
						{
							case eBootloaderErrorCode.BOOTLOADER_ERROR_NONE:
								break;
							case eBootloaderErrorCode.BOOTLOADER_ERROR_JAG:
								break;
							case eBootloaderErrorCode.BOOTLOADER_ERROR_PROT:
								break;
							default:
								cLogWriter.Instance.WriteLog(String.Format("bootloaderErrorCode - {0}",
									bootloaderErrorCode.ToString()));
								
								Instance.BootloaderErrorCode = bootloaderErrorCode;
								
								return eProcessingStatus.PROCESSING_STATUS_ERROR;
						}

						// CreatePacket returns null while the bytes do not yet form a packet. In
						// that case the loop waits for more data below.
						cComPacket synPacket = cComPacket.CreatePacket(packetBuffer, totalBytesRead);

						if (synPacket != null)
						{
							DateTime responetime = DateTime.Now;
							cLogWriter.Instance.WriteLog(String.Format("<< {0}", synPacket.ToString()));
							cLogWriter.Instance.WriteLog(String.Format("<< {0}", synPacket.ToDataString()));
							
							// A packet is rejected only if it fails both checks, so a device that
							// answers with either CRC variant is accepted.
							if ((!synPacket.CheckCRC(eBootloaderProtocol.BOOTLOADER_PROTOCOL_MAX)) &&
								(!synPacket.CheckCRC(eBootloaderProtocol.BOOTLOADER_PROTOCOL_UNDEFINED)))

							{
								cLogWriter.Instance.WriteLog(String.Format("error - {0}", "CRC"));
								// Leaves the listening window early. The attempt loop dumps the
								// raw bytes and sends a new SYN.
								break;
							}

							if ((synPacket.PacketID == ePacketID.JPPI_ID_SYN) &&
								(synPacket.Flag == (int)ePacketFlag.JPPI_FLAG_ERR))
							{
								cLogWriter.Instance.WriteLog(String.Format("bootloaderErrorCode - {0}", synPacket.GetErrorCode().ToString()));
								Instance.BootloaderErrorCode = synPacket.GetErrorCode();
								return eProcessingStatus.PROCESSING_STATUS_ERROR;
							}

							if ((synPacket.PacketID == ePacketID.JPPI_ID_SYN) &&
								(synPacket.Flag == (int)ePacketFlag.JPPI_FLAG_ID))
							{
								// The identification packet is kept in cDataStore for later use.
								// finPacketSend is cleared so the request methods are allowed
								// again in the new session.
								cDataStore.Instance.SynPacket = synPacket;
							    this.finPacketSend = false;
							    cLogWriter.Instance.WriteLog("Searching device was sucessfull, identification obtained");
							    return eProcessingStatus.PROCESSING_STATUS_DONE;
							}

							// Some other packet was parsed. The loop reads again at once, skipping
							// the wait, and keeps appending to the same buffer until the window
							// closes.
							continue;
						}

						// Wakes as soon as DataReceived fires or after 20 ms, whichever comes
						// first. The reset arms the event for the next wait.
						this.dataReceivedEvent.WaitOne(TIMEOUT_SLEEP, false);
						this.dataReceivedEvent.Reset();
					}
				
					// Logs the unparsed bytes of a failed attempt, first in the form returned by
					// cConversion.ConvertByteArray2String and then as ASCII text.
					if (totalBytesRead != 0)
					{
					    byte[] tmpBuffer = new byte[totalBytesRead];
					    
					    Array.Copy(packetBuffer, tmpBuffer, totalBytesRead);
					    cLogWriter.Instance.WriteLog(String.Format("<< {0} {1}",
							DateTime.Now.ToLongTimeString(), cConversion.ConvertByteArray2String(tmpBuffer)));
					    
					    Encoding ascii = Encoding.ASCII;
					    cLogWriter.Instance.WriteLog(String.Format("<< {0} {1}",
							DateTime.Now.ToLongTimeString(), ascii.GetString(tmpBuffer)));
					    
					    tmpBuffer = null;
					}
							
				}
			}
			catch (System.ObjectDisposedException)
			{
				cLogWriter.Instance.WriteLog(String.Format("error - SearchDevice - {0}",
					"ObjectDisposedException exception"));

			    return eProcessingStatus.PROCESSING_STATUS_ERROR;
			}
		}

		/// <summary>
		/// Sends the SYN packet for the current protocol every 300 ms until another thread sets
		/// OperationState to STOP. No answers are read here; each send discards pending input
		/// first. A write timeout is logged and the loop carries on, while an IOException or a
		/// disposed port ends it with ERROR.
		/// </summary>
		public void KeepConnected()
		{
			try
			{
				
				// The state is set to NONE on entry, so a STOP set before this call is
				// overwritten. The stop request has to come after the loop has started.
				this.OperationState = eProcessingStatus.PROCESSING_STATUS_NONE;

				// One SYN packet is built once and the same bytes are sent every round.
				cComPacket txComPacket =
					cComPacket.CreateSynPacket(cDataStore.Instance.BootloaderProtocol);
            
				while (this.OperationState != eProcessingStatus.PROCESSING_STATUS_STOP)
				{
					try
					{
						this.serialPort.DiscardInBuffer();
						this.serialPort.Write(txComPacket.Packet1, 0, txComPacket.Packet1.Length);
						DateTime messagesendtime = DateTime.Now;

						cLogWriter.Instance.WriteLog(String.Format(">> {0}", txComPacket.ToString()));
						cLogWriter.Instance.WriteLog(String.Format(">> {0}", txComPacket.ToDataString()));
					}
					catch (System.TimeoutException)
					{
						// A write timeout is only logged. The loop keeps running and tries again
						// after the pause.
						DateTime dt = DateTime.Now;
						cLogWriter.Instance.WriteLog(String.Format("{0} {1} TimeoutException - unable to write data to the serial port",
							dt.ToLongTimeString(), dt.Millisecond));
					}
					catch (System.IO.IOException)
					{
						DateTime dt = DateTime.Now;
						cLogWriter.Instance.WriteLog(String.Format("{0} {1} IOException - unable to write data to the serial port",
							dt.ToLongTimeString(), dt.Millisecond));

						this.OperationState = eProcessingStatus.PROCESSING_STATUS_ERROR;
						break;
					}
    
					// Setting STOP takes effect within this 300 ms pause plus one write.
					Thread.Sleep(TIMEOUT_KEEPCONNECTION);
				}
			}
			catch (System.ObjectDisposedException)
			{
				cLogWriter.Instance.WriteLog(String.Format("error - KeepConnected - {0}",
					"ObjectDisposedException exception"));
            
			    this.OperationState = eProcessingStatus.PROCESSING_STATUS_ERROR;
			}
		}

		/// <summary>
		/// Add and remove are synchronized, so subscribers can be added or removed from other
		/// threads while LoadFirmware is raising the event.
		/// </summary>
		public event EventHandler<LoadingFirmwareEventArgs> LoadingFirmwareProgress
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.LoadingFirmwareProgressEvent += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.LoadingFirmwareProgressEvent -= value;
			}
		}
		
		/// <summary>
		/// The shorter overloads fill the missing flags with true: send FIN, write the device
		/// identifiers, raise progress events.
		/// </summary>
		public void LoadFirmware()
		{
			LoadFirmware(true, true);
		}

		public void LoadFirmware(bool _sendFinPacket)
		{
			LoadFirmware(_sendFinPacket, true);
		}

		public void LoadFirmware(bool _sendFinPacket, bool _writeDeviceIdentificators)
		{
			LoadFirmware(_sendFinPacket, _writeDeviceIdentificators, true);
		}

		/// <summary>
		/// Goes through every memory area of cDataStore.Package2Load and sends each data block with
		/// up to three tries, waiting 2000 ms for an acknowledgement each time. Any failure sets
		/// OperationState to ERROR and returns. At the end OperationState is DONE, or it reflects
		/// the result of SendFinPacket when a FIN is requested. The method returns no value;
		/// callers read OperationState, Progress and BootloaderErrorCode afterwards.
		/// </summary>
		public void LoadFirmware(bool _sendFinPacket, bool _writeDeviceIdentificators, bool _callProgressEventHandler)
		{
			try
			{
				byte[] packetBuffer = new byte[MAX_PACKET_SIZE];
				int packetLength;
				int memIndex = 0;
                // A package with no memory areas counts as finished at once: Percentage becomes
                // 100, the state becomes DONE and no FIN is sent.
                if (cDataStore.Instance.Package2Load.MemoryArray.Count == 0)
                {
                    cDataStore.Instance.Percentage = 100;
                    // This early exit writes the field directly rather than through
                    // OperationState, so it does not take lockOperationState.
                    operationState = eProcessingStatus.PROCESSING_STATUS_DONE;

                    return;
                }

                foreach (cMemory cm in cDataStore.Instance.Package2Load.MemoryArray)
				{
					memIndex = 0;
                    // Percentage in cDataStore and the Progress computed below both start again
                    // from 0 for each memory area. Progress is not a total across all areas.
                    cDataStore.Instance.Percentage = 0;
					while (memIndex < cm.DataBlocks.Count)
					{
						cDataBlock block = cm.DataBlocks[memIndex];

						cComPacket txComPacket =
							cComPacket.CreateDataPacket(block, cDataStore.Instance.BootloaderProtocol);

						// memIndex is raised before the block is sent, so after the k-th block is
						// acknowledged it equals k, which the progress calculation uses.
						memIndex++;
				
						bool packetAccepted = false;

						int attempt = 0;

						// A retry sends the same packet again. The loop ends after the third send
						// or at the first acknowledgement.
						while ((attempt < SEND_ATEMPTS_COUNT) && (!packetAccepted))
						{
							attempt++;
						
							try
							{
								DateTime messagesendtime = DateTime.Now;
								cLogWriter.Instance.WriteLog(String.Format(">> {0}", txComPacket.ToString()));
								cLogWriter.Instance.WriteLog(String.Format(">> {0}", txComPacket.ToDataString()));
								
								//clear buffer before writing new data to the serial port
								this.serialPort.DiscardInBuffer();
								
								this.serialPort.Write(txComPacket.Packet1, 0, txComPacket.Packet1.Length);
							}
							catch (System.InvalidOperationException)
							{
								cLogWriter.Instance.WriteLog(String.Format("error - {0}",
									"write INVALIDOPERATION exception"));

								this.OperationState = eProcessingStatus.PROCESSING_STATUS_ERROR;
								return;
							}
							catch (System.TimeoutException)
							{
								cLogWriter.Instance.WriteLog(String.Format("error - {0}",
									"write TIMEOUT exception"));

								this.OperationState = eProcessingStatus.PROCESSING_STATUS_ERROR;
								return;
							}
							catch (System.IO.IOException)
							{
								cLogWriter.Instance.WriteLog(String.Format("error - {0}",
									"IO exception"));

								this.OperationState = eProcessingStatus.PROCESSING_STATUS_ERROR;
								return;
							}

							DateTime sendTime = DateTime.Now;
							packetLength = 0;

							while ((DateTime.Now - sendTime).TotalMilliseconds < TIMEOUT_ANSWER_DATA)
							{
							    // Stops listening when the 1024-byte buffer is full, because a
							    // further Read would ask for zero bytes.
							    if (packetLength >= packetBuffer.Length)
							    {
							        break;
							    }
								try
								{
									packetLength +=
										this.serialPort.Read(packetBuffer,
										packetLength, packetBuffer.Length - packetLength);
								}
								catch (System.TimeoutException)
								{
									continue;
								}
								catch (System.IO.IOException)
								{
									this.OperationState = eProcessingStatus.PROCESSING_STATUS_ERROR;

									return;
								}

								// With the STANDARD protocol any error code other than NONE is
								// fatal here. SearchDevice also lets JAG and PROT through.
								if (cDataStore.Instance.BootloaderProtocol == eBootloaderProtocol.BOOTLOADER_PROTOCOL_STANDARD)
								{
									eBootloaderErrorCode tmpErrorCode =
										cComPacket.CheckErrorMessage(packetBuffer, packetLength);

									if (tmpErrorCode != eBootloaderErrorCode.BOOTLOADER_ERROR_NONE)
									{
										cLogWriter.Instance.WriteLog(String.Format("bootloaderErrorCode - {0}",
											tmpErrorCode.ToString()));

										Instance.BootloaderErrorCode = tmpErrorCode;

										Instance.OperationState = eProcessingStatus.PROCESSING_STATUS_ERROR;

										return;
									}
								}

								cComPacket packet = cComPacket.CreatePacket(packetBuffer, packetLength);
								if (packet != null)
								{
									DateTime ackTime = DateTime.Now;
									cLogWriter.Instance.WriteLog(String.Format("<< {0}", packet.ToString()));
									cLogWriter.Instance.WriteLog(String.Format("<< {0}", packet.ToDataString()));

									// A bad CRC ends this listening window without an
									// acknowledgement, which leads to a resend while tries remain.
									if (!packet.CheckCRC(cDataStore.Instance.BootloaderProtocol))
									{
										cLogWriter.Instance.WriteLog(String.Format("error - {0}",
											"CRC"));

										break;
									}

									// Only protocols other than STANDARD report errors as a SYN
									// packet flagged ERR. STANDARD errors were already found by
									// CheckErrorMessage above.
									if (cDataStore.Instance.BootloaderProtocol != eBootloaderProtocol.BOOTLOADER_PROTOCOL_STANDARD)
									{
										if ((packet.PacketID == ePacketID.JPPI_ID_SYN) &&
											(packet.Flag == (int)ePacketFlag.JPPI_FLAG_ERR))
										{
											cLogWriter.Instance.WriteLog(String.Format("bootloaderErrorCode - {0}",
												packet.GetErrorCode().ToString()));

											Instance.BootloaderErrorCode = packet.GetErrorCode();

											this.OperationState = eProcessingStatus.PROCESSING_STATUS_ERROR;

											return;
										}
									}

									// For protocol MAX and higher the data CRC in the
									// acknowledgement is compared with the one carried by the sent
									// packet. A mismatch is only logged and does not cause a
									// retry; a value of -1 skips the check.
									if ((int)cDataStore.Instance.BootloaderProtocol >= (int)eBootloaderProtocol.BOOTLOADER_PROTOCOL_MAX)
									{
										//koukat se na CRC DAT
										//pokud se neshoduje, nedelat nic - jen necham neprirazeny packetAccepted = true
										//system tu zaloguje chybu s tim rozdilem
										if (txComPacket.XML_CRC != -1 && packet.ACK_CRC != txComPacket.XML_CRC)
										{
											//vypsat chybu 
											cLogWriter.Instance.WriteLog(String.Format("error - DAT CRC ACK:{0} XML:{1}",
												packet.ACK_CRC, txComPacket.XML_CRC
												));
										}
									}

									// Only a SYN packet flagged DAT counts as the acknowledgement.
									// Any other valid packet ends the window and triggers a
									// resend.
									if ((packet.PacketID != ePacketID.JPPI_ID_SYN) ||
										(packet.Flag != (int)ePacketFlag.JPPI_FLAG_DAT))
									{
										cLogWriter.Instance.WriteLog(String.Format("error - FORMAT PacketID{0} Flag{1} ACK expected", 
											packet.PacketID, packet.Flag));
										break;
									}
							
									packetAccepted = true;
									break;
								}

								this.dataReceivedEvent.WaitOne(100, false);
								this.dataReceivedEvent.Reset();
							}
					
							// Logs the raw bytes of every failed window, first in cConversion form
							// and then as ASCII.
							if (!packetAccepted)
							{
								byte[] tmpBuffer = new byte[packetLength];

								Array.Copy(packetBuffer, tmpBuffer, packetLength);
								
								cLogWriter.Instance.WriteLog(String.Format("<< {0} {1}", DateTime.Now.ToLongTimeString(),
									cConversion.ConvertByteArray2String(tmpBuffer)));

								Encoding ascii = Encoding.ASCII;

								cLogWriter.Instance.WriteLog(String.Format("<< {0} {1}", DateTime.Now.ToLongTimeString(),
									ascii.GetString(tmpBuffer)));

								tmpBuffer = null;
							}

						}//while acknowledge

						// Three windows without an acknowledgement abort the whole load. Blocks
						// already written are not sent again.
						if (!packetAccepted)
						{
							cLogWriter.Instance.WriteLog(String.Format("error - {0}",
								"packet not acknowledged"));
							
							this.OperationState = eProcessingStatus.PROCESSING_STATUS_ERROR;

							return;
						}

						// Example: after the 3rd of 8 blocks is acknowledged, 3 / 8.0 * 100 gives
						// 37.5.
						double percent = memIndex / (double)cm.DataBlocks.Count * 100.0;
						
						this.Progress = percent;

						//raise event
						if(LoadingFirmwareProgressEvent != null)
						{
							// The handler runs on the loading thread. Subscribers that update a UI
							// have to switch threads themselves.
							if(_callProgressEventHandler)
							{
								this.LoadingFirmwareProgressEvent(this, new LoadingFirmwareEventArgs(percent));
							}
						}

					}//while packets

				}//for Flash & EEPROM memory

				//send packet FIN 
				if (_sendFinPacket)
				{
					// The FIN is sent with wait-for-answer set, so the device identifiers are
					// included and the device's answer decides between DONE and ERROR.
					bool result = this.SendFinPacket(true, _writeDeviceIdentificators);
					if (result)
						this.OperationState = eProcessingStatus.PROCESSING_STATUS_DONE;
					else
						this.OperationState = eProcessingStatus.PROCESSING_STATUS_ERROR;
				}
				else
				{
					this.OperationState = eProcessingStatus.PROCESSING_STATUS_DONE;
				}
				return;
			}
			catch (System.ObjectDisposedException)
			{
				cLogWriter.Instance.WriteLog(String.Format("error - LoadFirmware - {0}",
					"ObjectDisposedException exception"));

			    this.OperationState = eProcessingStatus.PROCESSING_STATUS_ERROR;
			}

		}

		/// <summary>
		/// Reads 21 bytes of external memory and takes the serial number from them as 15 ASCII
		/// characters. It returns false after a FIN, without an open port, on a CRC or type error,
		/// on a wrong length, or when nothing arrives within 2000 ms.
		/// </summary>
		public bool GetSerial_directly_from_externalmemory(out string _imei)
		{
			ushort version = 0;
			_imei = "";

			try
			{
				if (this.finPacketSend)
				{
					return false;
				}
				
				if (this.serialPort == null)
				{
					return false;
				}
				
				if (!this.serialPort.IsOpen)
				{
					return false;
				}
				// The request is for 21 bytes, and the length check below requires exactly that
				// much data in the answer.
				cComPacket txComPacket =
					cComPacket.CreateEEPROMReadPacket(0, 21,
					cDataStore.Instance.BootloaderProtocol);

				if (txComPacket == null)
				{
					return false;
				}

				try
				{
					DateTime messagesendtime = DateTime.Now;
					cLogWriter.Instance.WriteLog(String.Format(">> {0}", txComPacket.ToString()));
					cLogWriter.Instance.WriteLog(String.Format(">> {0}", txComPacket.ToDataString()));
					// No DiscardInBuffer runs before this write, so bytes already waiting in the
					// input buffer are parsed first.
					this.serialPort.Write(txComPacket.Packet1, 0, txComPacket.Packet1.Length);
				}
				catch (System.TimeoutException)
				{
					cLogWriter.Instance.WriteLog(String.Format("error - GetIMEI - {0}",
						"write TimeoutException"));
					return false;
				}
				catch (System.IO.IOException)
				{
					cLogWriter.Instance.WriteLog(String.Format("error - GetIMEI - {0}",
						"write IOException"));
					return false;
				}

				DateTime sendTime = DateTime.Now;
				int packetLength = 0;
				byte[] packetBuffer = new byte[MAX_PACKET_SIZE];
				cComPacket packet = null;

				while ((DateTime.Now - sendTime).TotalMilliseconds < TIMEOUT_ANSWER_DATA)
				{
					try
					{
						packetLength +=
							this.serialPort.Read(packetBuffer,
							packetLength, packetBuffer.Length - packetLength);
					}
					catch (System.TimeoutException)
					{
						continue;
					}
					catch (System.IO.IOException)
					{
						cLogWriter.Instance.WriteLog(String.Format("error - GetIMEI - {0}",
							"read IOException"));
						return false;
					}

					// The first packet that can be parsed settles the result. The checks below
					// accept it or return false; they never keep reading.
					packet = cComPacket.CreatePacket(packetBuffer, packetLength);

					if (packet != null)
					{
						DateTime ackTime = DateTime.Now;
						cLogWriter.Instance.WriteLog(String.Format("<< {0}", packet.ToString()));
						cLogWriter.Instance.WriteLog(String.Format("<< {0}", packet.ToDataString()));
					}
					else
					{
						this.dataReceivedEvent.WaitOne(TIMEOUT_SLEEP, false);
						this.dataReceivedEvent.Reset();

						continue;
					}

					if (!packet.CheckCRC(cDataStore.Instance.BootloaderProtocol))
					{
						cLogWriter.Instance.WriteLog(String.Format("error - GetIMEI - {0}",
							"CRC error"));

						return false;
					}

					if (packet.PacketID != ePacketID.JPPI_ID_SYN)
					{
						cLogWriter.Instance.WriteLog(String.Format("error - GetIMEI - {0}",
							"wrong response type (CRC and EEP expected)"));

						return false;
					}

					// The data must be exactly 21 bytes: the version is at offsets 0 to 1 and the
					// serial number is 15 characters at offset 4 or 6. From offset 6 it ends on
					// the last byte.
					if (packet.Data.Length != 21)
					{
						cLogWriter.Instance.WriteLog(String.Format("error - GetIMEI - {0}",
							"wrong response data length (" + packet.Data.Length + ")"));
						return false;
					}
										
					byte[] dataTmp = packet.Data;

					// The version is read big-endian. Example: data bytes 0x12 0x34 give 0x1234 =
					// 4660, which is below the threshold, so the serial number starts at offset 4.
					version = (ushort)(dataTmp[0] << 8);
					version += (ushort)(dataTmp[1]);

					// The version decides where the serial number starts in the returned data.
					if (version < 21766)
					{
						_imei = Encoding.ASCII.GetString(dataTmp, 4, 15);
					}
					else
					{
						_imei = Encoding.ASCII.GetString(dataTmp, 6, 15);
					}

					return true;
				}
				return false;
			}
			catch (System.ObjectDisposedException)
			{
				cLogWriter.Instance.WriteLog(String.Format("error - GetIMEI - {0}",
					"ObjectDisposedException exception"));
			    return false;
			}
		}

		/// <summary>
		/// Asks the bootloader for its serial number with a dedicated request and returns the whole
		/// data part of the first SYN answer, not flagged 8, as ASCII. The preconditions and the
		/// 2000 ms window are the same as in the external-memory variant, but there is no length
		/// check on the data.
		/// </summary>
		public bool GetSerial_fromBootloaderProtocol_JM42607(out string _serialNumber)
		{
			_serialNumber = "";
			try
			{
				if (this.finPacketSend)
				{
					return false;
				}

				if (this.serialPort == null)
				{
					return false;
				}

				if (!this.serialPort.IsOpen)
				{
					return false;
				}

				cComPacket txComPacket =
					cComPacket.CreateSerialNumberReadPacket(cDataStore.Instance.BootloaderProtocol);

				if (txComPacket == null)
				{
					return false;
				}

				try
				{
					DateTime messagesendtime = DateTime.Now;
					cLogWriter.Instance.WriteLog(String.Format(">> {0}", txComPacket.ToString()));
					cLogWriter.Instance.WriteLog(String.Format(">> {0}", txComPacket.ToDataString()));
					// as the other requests: the keep-alive's SYN answer left in the buffer is not read as the serial number
					this.serialPort.DiscardInBuffer();
					this.serialPort.Write(txComPacket.Packet1, 0, txComPacket.Packet1.Length);
				}
				catch (System.TimeoutException)
				{
					cLogWriter.Instance.WriteLog(String.Format("error - GetIMEI - {0}",
						"write TimeoutException"));
					return false;
				}
				catch (System.IO.IOException)
				{
					cLogWriter.Instance.WriteLog(String.Format("error - GetIMEI - {0}",
						"write IOException"));
					return false;
				}

				DateTime sendTime = DateTime.Now;
				int packetLength = 0;
				byte[] packetBuffer = new byte[MAX_PACKET_SIZE];
				cComPacket packet = null;

				while ((DateTime.Now - sendTime).TotalMilliseconds < TIMEOUT_ANSWER_DATA)
				{
					try
					{
						packetLength +=
							this.serialPort.Read(packetBuffer,
							packetLength, packetBuffer.Length - packetLength);
					}
					catch (System.TimeoutException)
					{
						continue;
					}
					catch (System.IO.IOException)
					{
						cLogWriter.Instance.WriteLog(String.Format("error - GetSERIAL - {0}",
							"read IOException"));
						return false;
					}

					packet = cComPacket.CreatePacket(packetBuffer, packetLength);
					// a SYN answer (flag 8) is the keep-alive's, whose SYN went out before the request, not the serial
					// number: it is dropped and the reading goes on
					while (packet != null && packet.Flag == 8)
					{
						// Example: a 10-byte keep-alive answer followed by 6 bytes of the reply
						// leaves packetLength at 6. Those 6 bytes are moved to the front of the
						// buffer and parsed again.
						packetLength -= packet.Packet1.Length;
						Array.Copy(packetBuffer, packet.Packet1.Length, packetBuffer, 0, packetLength);
						packet = cComPacket.CreatePacket(packetBuffer, packetLength);
					}

					if (packet != null)
					{
						DateTime ackTime = DateTime.Now;
						cLogWriter.Instance.WriteLog(String.Format("<< {0}", packet.ToString()));
						cLogWriter.Instance.WriteLog(String.Format("<< {0}", packet.ToDataString()));
					}
					else
					{
						this.dataReceivedEvent.WaitOne(TIMEOUT_SLEEP, false);
						this.dataReceivedEvent.Reset();

						continue;
					}

					if (!packet.CheckCRC(cDataStore.Instance.BootloaderProtocol))
					{
						cLogWriter.Instance.WriteLog(String.Format("error - GetSERIAL - {0}",
							"CRC error"));

						return false;
					}

					if (packet.PacketID != ePacketID.JPPI_ID_SYN)
					{
						cLogWriter.Instance.WriteLog(String.Format("error - GetSERIAL - {0}",
							"wrong response type (CRC and EEP expected)"));

						return false;
					}

					byte[] dataTmp = packet.Data;

					// Every data byte becomes one ASCII character. Example: 8 data bytes give an
					// 8-character serial number.
					_serialNumber = Encoding.ASCII.GetString(dataTmp, 0, dataTmp.Length);

					return true;
				}
				return false;
			}
			catch (System.ObjectDisposedException)
			{
				cLogWriter.Instance.WriteLog(String.Format("error - GetSERIAL - {0}",
					"ObjectDisposedException exception"));
				return false;
			}
		}

		/// <summary>
		/// Chooses the request by the ordering of eBootloaderProtocol: JM_42607 and any later value
		/// use the bootloader request, and older protocols read external memory.
		/// </summary>
		public bool GetSerial(out string _serialNumber)
		{
			if (cDataStore.Instance.BootloaderProtocol >= eBootloaderProtocol.BOOTLOADER_PROTOCOL_JM_42607)
			{
				return GetSerial_fromBootloaderProtocol_JM42607(out _serialNumber);
			}

			return GetSerial_directly_from_externalmemory(out _serialNumber);
		}
        
		/// <summary>
		/// Sends the caller's packet up to three times and returns true only when a SYN packet
		/// flagged OPT arrives within the 3000 ms window. A write error returns false immediately.
		/// The answer's CRC is not checked, and the input buffer is not cleared before sending.
		/// </summary>
		public bool SendOptionPacket(cComPacket _packet)
		{
			try
			{
				cComPacket rxComPacket = null;
				if (this.finPacketSend)
				{
					return false;
				}
				if (this.serialPort == null)
				{
					return false;
				}
				if (!this.serialPort.IsOpen)
				{
					return false;
				}

				bool packetAccepted = false;
				bool readFailed = false;

				int packetLength = 0;
				byte[] packetBuffer = new byte[MAX_PACKET_SIZE];

				for (int i = 0; i < SEND_ATEMPTS_COUNT; i++)
				{
					try
					{
						DateTime messagesendtime = DateTime.Now;
						cLogWriter.Instance.WriteLog(String.Format(">> {0}", _packet.ToString()));
						cLogWriter.Instance.WriteLog(String.Format(">> {0}", _packet.ToDataString()));
						this.serialPort.Write(_packet.Packet1, 0, _packet.Packet1.Length);
					}
					catch (System.TimeoutException)
					{
						return packetAccepted;
					}
					catch (System.IO.IOException)
					{
						return packetAccepted;
					}

					DateTime sendTime = DateTime.Now;
					packetLength = 0;

					// Uses the FIN timeout of 3000 ms, not the data timeout, for the option
					// answer.
					while ((DateTime.Now - sendTime).TotalMilliseconds < TIMEOUT_ANSWER_FIN)
					{
						try
						{
							packetLength +=
								this.serialPort.Read(packetBuffer,
								packetLength, packetBuffer.Length - packetLength);
						}
						catch (System.TimeoutException)
						{
							continue;
						}
						catch (System.IO.IOException)
						{
							readFailed = true;
							break;
						}

						rxComPacket = cComPacket.CreatePacket(packetBuffer, packetLength);
						if (rxComPacket != null)
						{
							DateTime ackTime = DateTime.Now;
							cLogWriter.Instance.WriteLog(String.Format("<< {0}", rxComPacket.ToString()));
							cLogWriter.Instance.WriteLog(String.Format("<< {0}", rxComPacket.ToDataString()));
						}

						// A parsed packet of another type is not accepted. The window goes on
						// reading into the same buffer until it times out.
						if ((rxComPacket != null) &&
							(rxComPacket.PacketID == ePacketID.JPPI_ID_SYN) &&
							(rxComPacket.Flag == (int)ePacketFlag.JPPI_FLAG_OPT))
						{
							packetAccepted = true;
							break;
						}

						this.dataReceivedEvent.WaitOne(TIMEOUT_SLEEP, false);
						this.dataReceivedEvent.Reset();

					}
					// Resending happens only if nothing could be parsed in the whole window. Any
					// parsed packet or a read failure ends the tries.
					if ((rxComPacket != null) || readFailed)
					{
						break;
					}
				}

				// The raw bytes are dumped only when nothing could be parsed, after the last
				// window that was tried.
				if (rxComPacket == null)
				{
					byte[] tmpBuffer = new byte[packetLength];

					Array.Copy(packetBuffer, tmpBuffer, packetLength);
					cLogWriter.Instance.WriteLog(String.Format("<< {0} {1}",
						DateTime.Now.ToLongTimeString(),
						cConversion.ConvertByteArray2String(tmpBuffer)));

					Encoding ascii = Encoding.ASCII;
					cLogWriter.Instance.WriteLog(String.Format("<< {0} {1}",
						DateTime.Now.ToLongTimeString(),
						ascii.GetString(tmpBuffer)));

					tmpBuffer = null;
				}

				return packetAccepted;
			}
			catch (System.ObjectDisposedException)
			{
				cLogWriter.Instance.WriteLog(String.Format("error - SendOptionPacket - {0}",
					"ObjectDisposedException exception"));

			    return false;
			}
		}

		public bool SendFinPacket(bool _waitForAnswer)
		{
			return SendFinPacket(_waitForAnswer, true);
		}

		/// <summary>
		/// Sends the FIN packet that ends the bootloader session. Without waiting, it returns true
		/// once the write succeeds. With waiting, it marks the session as finished and listens 3000
		/// ms for the answer. For STANDARD, success means at least 8 bytes with a tolerated error
		/// code. Other protocols need a SYN packet flagged ERR whose code is NONE.
		/// </summary>
		public bool SendFinPacket(bool _waitForAnswer, bool _writeDeviceIdentificators)
		{
			try
			{
				if (this.finPacketSend)
				{
					return false;
				}

				if (this.serialPort == null)
				{
					return false;
				}
				if (!this.serialPort.IsOpen)
				{
					return false;
				}

				bool result = false;

				cComPacket txComPacket;
                // Only the waiting form carries identifiers: the stored package identifiers, those
                // of Package2Load when it is set, and the flag that says whether the device
                // identifiers are to be written. The fire-and-forget form sends a FIN with none.
                if (_waitForAnswer)
                {
                    txComPacket = cComPacket.CreateFinPacket(cDataStore.Instance.Package2LoadIndetificators,
                        cDataStore.Instance.Package2Load != null ? cDataStore.Instance.Package2Load.Identificators : null,
                        cDataStore.Instance.BootloaderProtocol, _writeDeviceIdentificators);
                }
                else
                {
                    txComPacket = cComPacket.CreateFinPacket(null, null, cDataStore.Instance.BootloaderProtocol);
                }

				if (txComPacket == null)
				{
					return false;
				}

				try
				{
					DateTime messagesendtime = DateTime.Now;
					cLogWriter.Instance.WriteLog(String.Format(">> {0}", txComPacket.ToString()));
					cLogWriter.Instance.WriteLog(String.Format(">> {0}", txComPacket.ToDataString()));
					this.serialPort.Write(txComPacket.Packet1, 0, txComPacket.Packet1.Length);
				}
				catch (System.TimeoutException)
				{
					return result;
				}
				catch (System.IO.IOException)
				{
					return result;
				}


				// A FIN sent without waiting does not set finPacketSend, so the other request
				// methods stay usable after it.
				if (_waitForAnswer == false)
				{
					result = true;
				}
				else
				{
					// The flag is set before any answer arrives. Even a failed or timed-out FIN
					// blocks further requests until a successful SearchDevice or Initialize clears
					// it.
					this.finPacketSend = true;
					DateTime sendFINTime = DateTime.Now;
					int packetLength = 0;
					byte[] packetBuffer = new byte[MAX_PACKET_SIZE];
					cComPacket packet = null;

					while ((DateTime.Now - sendFINTime).TotalMilliseconds < TIMEOUT_ANSWER_FIN)
					{
						try
						{
							packetLength +=
								this.serialPort.Read(packetBuffer,
								packetLength, packetBuffer.Length - packetLength);
						}
						catch (System.TimeoutException)
						{
							continue;
						}
						catch (System.IO.IOException)
						{
							break;
						}

						packet = cComPacket.CreatePacket(packetBuffer, packetLength);
						if (packet != null)
						{
							DateTime ackTime = DateTime.Now;
							cLogWriter.Instance.WriteLog(String.Format("<< {0}", packet.ToString()));
							cLogWriter.Instance.WriteLog(String.Format("<< {0}", packet.ToDataString()));
						}

						switch (cDataStore.Instance.BootloaderProtocol)
						{
							case eBootloaderProtocol.BOOTLOADER_PROTOCOL_STANDARD:
								{
									eBootloaderErrorCode tmpErrorCode =
										cComPacket.CheckErrorMessage(packetBuffer, packetLength);

									switch (tmpErrorCode)
									{
										case eBootloaderErrorCode.BOOTLOADER_ERROR_NONE:
											break;
										case eBootloaderErrorCode.BOOTLOADER_ERROR_PROT:
											break;
										case eBootloaderErrorCode.BOOTLOADER_ERROR_JAG:
											break;
										default:
											cLogWriter.Instance.WriteLog(String.Format("bootloaderErrorCode - {0}",
												tmpErrorCode.ToString()));
											Instance.BootloaderErrorCode = tmpErrorCode;
											return false;
									}

									// STANDARD answers are not parsed as packets here. Any 8 or
									// more bytes with a tolerated error code count as success.
									if (packetLength >= 8)
									{
										//bootloader 2
										cLogWriter.Instance.WriteLog(String.Format("FIN OK length > 8"));
										result = true;
										break;
									}

									break;
								}
							default:
								{
									if (packet != null)
									{
										if ((packet.PacketID == ePacketID.JPPI_ID_SYN) &&
											(packet.Flag == (int)ePacketFlag.JPPI_FLAG_ERR))
										{
											cLogWriter.Instance.WriteLog(String.Format("bootloader FIN CODE - {0}", packet.GetErrorCode().ToString()));
											Instance.BootloaderErrorCode = packet.GetErrorCode();
											// ERR is the carrier of the result code. The FIN is
											// successful only when that code is NONE, and the code
											// is stored in both cases.
											return packet.GetErrorCode() == eBootloaderErrorCode.BOOTLOADER_ERROR_NONE;
										}
									}
									break;
								}

						}

						if (result)
						{
							break;
						}

						this.dataReceivedEvent.WaitOne(TIMEOUT_SLEEP, false);
						this.dataReceivedEvent.Reset();
					}//end while
					// Logs the raw bytes only when the last read produced nothing that could be
					// parsed.
					if (packet == null)
					{
						byte[] tmpBuffer = new byte[packetLength];

						Array.Copy(packetBuffer, tmpBuffer, packetLength);
						cLogWriter.Instance.WriteLog(String.Format("<< {0} {1}",
							DateTime.Now.ToLongTimeString(),
							cConversion.ConvertByteArray2String(tmpBuffer)));

						Encoding ascii = Encoding.ASCII;
						cLogWriter.Instance.WriteLog(String.Format("<< {0} {1}",
							DateTime.Now.ToLongTimeString(),
							ascii.GetString(tmpBuffer)));

						tmpBuffer = null;
					}

				}//end send fin packet with waiting for an answer

				return result;
			}
			catch (System.ObjectDisposedException)
			{
				cLogWriter.Instance.WriteLog(String.Format("error - SendFinPacket - {0}",
					"ObjectDisposedException exception"));
			    
            return false;
			}
		}

		/// <summary>
		/// Resets the per-session state before a new update. It installs fresh lock objects and a
		/// new ManualResetEvent instead of resetting the old ones; the DataReceived handler always
		/// sets whichever event the field holds at that moment. The open port and the event
		/// subscribers are left as they are.
		/// </summary>
		public void Initialize()
		{
			this.finPacketSend = false;
			this.lockProgress = new object();
			this.progress = 0;
			this.lockOperationState = new object();
			this.operationState = eProcessingStatus.PROCESSING_STATUS_NONE;
			this.dataReceivedEvent = new System.Threading.ManualResetEvent(false);
			this.v_bootloaderErrorCode = eBootloaderErrorCode.BOOTLOADER_ERROR_NONE;
			
		}
    
		/// <summary>
		/// Serial numbers in the same recognised format, both SN or both IMEI, must match exactly.
		/// Otherwise each side is first reduced by cSerialNumbers to its serializable part, or left
		/// as it is when in neither format, and the results are compared. Example: an IMEI and an
		/// SN are equal when their reduced forms match.
		/// </summary>
		public bool CompareSerialNumbers(string _ser1, string _ser2)
		{
			//oba serialy mají správné formáty
			if (cCheck.CheckSN(_ser1) && cCheck.CheckSN(_ser2))
			{
				return _ser1 == _ser2;
			}

			if (cCheck.CheckIMEI(_ser1) && cCheck.CheckIMEI(_ser2))
			{
				return _ser1 == _ser2;
			}

			//vygeneruju si serialy
			//IMEI se pak zkracuje - z 15 znaku na 14
			string ser1;
			// The same reduction is applied to each argument, so the order of the arguments does
			// not change the result.
			if (cCheck.CheckIMEI(_ser1))
			{
				ser1 = cSerialNumbers.GetSerializableIMEIPart(_ser1);
			}
			else if (cCheck.CheckSN(_ser1))
			{
				ser1 = cSerialNumbers.GetSerializableSNPart(_ser1);
			}
			else
			{
				ser1 = _ser1;
			}


			//IMEI se pak zkracuje - z 15 znaku na 14
			string ser2;
			if (cCheck.CheckIMEI(_ser2))
			{
				ser2 = cSerialNumbers.GetSerializableIMEIPart(_ser2);
			}
			else if (cCheck.CheckSN(_ser2))
			{
				ser2 = cSerialNumbers.GetSerializableSNPart(_ser2);
			}
			else
			{
				ser2 = _ser2;
			}

			return ser2 == ser1;

		}
		
		/// <summary>
		/// Power-cycles a USB-IO device through a separate port object, for example after a failed
		/// initialisation. Serial ports are skipped.
		/// </summary>
		private void CycleUSBIOPort(iSolriTorPortInfo portInfo)
		{
			if (portInfo.PortType == ePortType.USBIO_PORT)
			{
				cLogWriter.Instance.WriteLog("CycleUSBIOPort device path:" + portInfo.DevicePath);

				cUSBIOSerialPort usbIO = new cUSBIOSerialPort();

				usbIO.Initialize(portInfo);

				usbIO.Cycle();
			}
		}
		
		/// <summary>
		/// Polls for up to 30 s for UPDATE-capable USB-IO devices and opens a cBasicDriver on each
		/// one. The first device accepted is stored as cDataStore.DeviceInterface and the method
		/// returns true. With no stored serial number, only a single attached device is accepted;
		/// otherwise the serial number read must match the stored one. A timeout or any exception
		/// sets OperationState to ERROR and fills cDataStore.ErrorMessage with ERR_SD_002.
		/// </summary>
		public bool ConnectDevice()
		{
			cLogWriter.Instance.WriteLog("ConnectDevice START");

			try
			{
				DateTime startTime = DateTime.Now;
				// The list of devices is enumerated again on every pass, so a device that appears
				// later within the 30 s is still found. There is no pause between passes.
				while ((DateTime.Now - startTime).TotalMilliseconds < 30000)
				{
					iSolriTorPortInfo[] devices = cCybeRaUSBIOPortInfo.EnumCybeRaDevices(eDeviceProtocol.UPDATE);

					foreach (iSolriTorPortInfo deviceInfo in devices)
					{
						cBasicDriver objCom = new cBasicDriver();

						objCom.StopObexATAttempts = 3;

						bool initOK;

						try
						{
							initOK = objCom.Initialize(deviceInfo, false, false);
						}
						catch (Exception exx)
						{
							cLogWriter.Instance.WriteLog("ConnectDevice serial - init error - " + exx.Message);
							// A device that fails to initialise is power-cycled, and it may show
							// up again on a later pass.
							CycleUSBIOPort(deviceInfo);
							continue;
						}

						if (!initOK)
						{
							cLogWriter.Instance.WriteLog("ConnectDevice serial - init error");
							CycleUSBIOPort(deviceInfo);
							continue;
						}

						cDeviceInfo devInfo = objCom.GetDeviceInfo();

						if (devInfo == null)
						{
							cLogWriter.Instance.WriteLog("ConnectDevice serial - devinfo null");
							objCom.Close();
							CycleUSBIOPort(deviceInfo);
						}
						else
						{
							// With no stored serial number there is nothing to match against. The
							// decision then depends on how many devices are attached.
							if (cDataStore.Instance.DevInfo[eDevParamId.SERIAL_NUMBER] == null)
							{
								if (devices.Length == 1)//factory USB
								{
									cDataStore.Instance.DeviceInterface = objCom;
									cLogWriter.Instance.WriteLog("ConnectDevice serial - empty - accepted first available device");
									return true;
								}
								else
								{
									cLogWriter.Instance.WriteLog("ConnectDevice serial - empty - connected device count = "
										+ devices.Length);
								}
							}
							else
							{
								// Dashes are removed from both serial numbers before
								// CompareSerialNumbers, so formatting differences do not prevent a
								// match.
								if (!CompareSerialNumbers(devInfo.SerialNumber.ToString().Replace("-", ""),
									cDataStore.Instance.DevInfo[eDevParamId.SERIAL_NUMBER].ToString().Replace("-", "")))
								{
									cLogWriter.Instance.WriteLog("ConnectDevice serial - " +
										devInfo.SerialNumber.ToString() + " - " +
										((cDataStore.Instance.DevInfo[eDevParamId.SERIAL_NUMBER] == null) ?
										"empty" :
										cDataStore.Instance.DevInfo[eDevParamId.SERIAL_NUMBER].ToString())
										);
									//close usb
									objCom.Close();
								}
								else
								{
									cDataStore.Instance.DeviceInterface = objCom;
									return true;
								}
							}
						}
					}

				}

			}
			catch (Exception ex)
			{
				cLogWriter.Instance.WriteLog("ConnectDevice error - " + ex.Message);
			}

			// This is reached both after the 30 s timeout and after an exception that left the
			// loop.
			Instance.OperationState = eProcessingStatus.PROCESSING_STATUS_ERROR;
			cLogWriter.Instance.WriteLog("ConnectDevice serial - time out");

			cDataStore.Instance.ErrorMessage = String.Format(cResourceReader.Instance.GetText("JT_UT_ERROR"), eErrorCodes.ERR_SD_002);

			return false;
		}
		
		//*** events ********************************************************

		//*** class LoadingFirmwareEventArgs ********************************

		public class LoadingFirmwareEventArgs : EventArgs
		{
			/// <summary>
			/// Percentage of the current memory area, from 0 to 100, as computed in LoadFirmware.
			/// </summary>
			public double percentage;
			public LoadingFirmwareEventArgs(double _percentage)
			{
				this.percentage = _percentage;
			}
		}

		//*** instance ******************************************************

		static readonly cSerialPort instance = new cSerialPort();
	}

}
