#region using

using System;
using System.Collections;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Collections.Generic;
using System.Threading;

using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Communication.OBEX;
using SOLRITOR.IO;
using SOLRITOR.Utils;

#endregion

namespace SOLRITOR.Communication.ATCOMMANDS
{
	/// <summary>
	/// Class that defines the behavior of an AT COMMANDS client (e.g. mobile phone)
	/// </summary>
	public class cATClient : iATClientInterface, IDisposable
	{
		#region constants

		/// <summary>
		/// Max timeout for response for the fast commands
		/// </summary>
		protected const int AT_RESPONSE_FAST_TIMEOUT = 2000;

		/// <summary>
		/// Max timeout for response for the slow commands
		/// </summary>
		protected const int AT_RESPONSE_SLOW_TIMEOUT = 5000;

		/// <summary>
		/// Max timeout for response for the very slow commands (+CMGF=1, initialize - sending first message ~ about minute!!!!)
		/// </summary>
		protected const int AT_RESPONSE_VERY_SLOW_TIMEOUT = 0x00020000; // 128 * 1024

		/// <summary>
		/// Max signal length
		/// </summary>
		protected const int AT_BUFFER_LENGTH = 1024;

		/// <summary>
		/// Signal to enable sending 
		/// </summary>
		protected const byte ATI_SIGNAL = 62; // '>'

		#endregion

		#region member

		/// <summary>
		/// Port to be used (refernce to opend serial port - tool jaltavel port)
		/// </summary>
		private iCybeRaPortInterface serialPort;

		/// <summary>
		/// Not depending on delimiters
		/// </summary>
		protected readonly byte[] ATI_DELIMITERS = { 0x0a, 0x0d, 0x00 }; // LF, CR!!!, EOF

		/// <summary>
		/// Buffer containing information gather in DataReceived event
		/// </summary>
		private string atCommandsBuffer = "";

		/// <summary>
		/// When was the last command sent?
		/// </summary>
		private DateTime atSendingTimeStamp = DateTime.Now;

		/// <summary>
		/// Max response timeout
		/// </summary>
		private TimeSpan atResponseTimeout;

		/// <summary>
		/// AT Command response (lastreceived)
		/// </summary>
		protected eATResponse atResponse;

		/// <summary>
		/// Non standard response defined by client application
		/// </summary>
		protected string customResponse;

		/// <summary>
		/// Data received from the port
		/// </summary>
		private ArrayList atResponseData = new ArrayList();

		/// <summary>
		/// SerialDataReceived eventHandler.
		/// </summary>
		private SerialDataReceivedEventHandler dataReceivedEventHandler;

		/// <summary>
		/// eATClientState, be default DISABLED
		/// </summary>
		private eATClientState enabled = eATClientState.DISABLED;

		/// <summary>
		/// SMS process to read all received information from GSM
		/// </summary>
		private Thread smsProcessThread;

		/// <summary>
		/// CallList process to read all received information CallList changed from GSM
		/// </summary>
		private Thread callListChangedProcessThread;

		/// <summary>
		/// SIM card change thread
		/// </summary>
		private Thread simCardStateChangedThread;

		/// <summary>
		/// Last SMS list changed
		/// </summary>
		private eMessageListType lastSMSChangeInThisListType;

		/// <summary>
		/// Data Filer used for limiting Response Data
		/// </summary>
		private string dataFilter;

		/// <summary>
		/// Log
		/// </summary>
		private cSyviRexMonitor log;

		/// <summary>
		/// GSM CMEErrorCode
		/// </summary>
		protected eCMEErrorCode cmeErrorCode;

		/// <summary>
		/// GSM CMSErrorCode
		/// </summary>
		protected eCMSErrorCode cmsErrorCode;

		/// <summary>
		/// Synchronization lock for communication
		/// </summary>
		protected cLock gsmLock = new cLock();

		/// <summary>
		/// List of responses to be captured. 
		/// </summary>
		ArrayList requestedResponses = new ArrayList();

		/// <summary>
		/// Counter on requested response events
		/// </summary>
		private ulong requestedResponseThreadCounter = 0;

		/// <summary>
		/// How many repetitions? - Default is 3 - see ATCommandsDefaultRepetition 
		/// </summary>
		private uint atCommandsDefaultRepetition = 3;

		/// <summary>
		/// Flag for synchronization thread
		/// </summary>
		private EventWaitHandle readEvent = new EventWaitHandle(false, EventResetMode.ManualReset);

		/// <summary>
		/// DataReceived event lock
		/// </summary>
		private Object dataReceivedLock = new object();

		/// <summary>
		/// Abort
		/// </summary>
		private bool aborted = false;

		/// <summary>
		/// ClosingGSMConnection
		/// </summary>
		private bool closing = false;

		/// <summary>
		/// ActiveThreads for requested response events
		/// </summary>
		private Hashtable requestedResponseThreadTable = new Hashtable();

        /// <summary>
        /// ActiveThreads for requested response events
        /// </summary>
        private Object requestedResponseThreadTableLock = new object();
        #endregion

        #region iATClientInterface Members

        #region Events

        public event dSMSEventHandler OnSMS;

		public event dCommunicationPortDisconnected OnDisconnected;

		public event dActiveCallListChanged OnActiveCallListChanged;

		public event dRequestedResponseReceivedEventHandler OnRequestedResponseReceived;

		public event dSIMCardChangeEventHandler OnSIMCardChange;

		public event dCommunicationProgressEventHandler OnProgress;

		public event dResponseReceivedEventHandler OnResponseReceived;

		#endregion

		#endregion

		#region constructor

		/// <summary>
		/// Constructor - called by SolriTorClient
		/// </summary>
		/// <param name="_port">Jaltavel tool serial port</param>
		/// <param name="_log">Log monitor</param>
		public cATClient(iCybeRaPortInterface _port, cSyviRexMonitor _log)
		{
			if (_port == null)
			{
				throw new ArgumentNullException("_port is null");
			}

			this.serialPort = _port;

			this.log = _log;

			this.dataReceivedEventHandler = new SerialDataReceivedEventHandler(this.dataReceived);
			this.Enabled = eATClientState.ENABLED_FULL_CONTROL;
		}

		/// <summary>
		/// Constructor without log monitor
		/// </summary>
		public cATClient(iCybeRaPortInterface _port) : this(_port, null)
		{
		}

        #endregion

        #region IDisposable Members

        public virtual void Dispose()
        {
            Close();
        }

        #endregion

        #region iATClientInterface Members

        public virtual void Close()
		{
			// Disabled first, so no new data events or commands start while the threads are
			// stopped.
			this.Enabled = eATClientState.DISABLED;

			// Only Running threads are aborted. A thread that is WaitSleepJoin, for example
			// blocked inside an event handler, does not match this test and is left alone.
			if (this.smsProcessThread != null &&
				this.smsProcessThread.ThreadState == System.Threading.ThreadState.Running)
			{
				this.smsProcessThread.Abort();
				this.smsProcessThread.Join(); 
			}

			if (this.callListChangedProcessThread != null &&
				this.callListChangedProcessThread.ThreadState == System.Threading.ThreadState.Running)
			{
				this.callListChangedProcessThread.Abort();
				this.callListChangedProcessThread.Join();
			}

            lock (this.requestedResponseThreadTableLock)// synchronizace ukonceni threadu je tady!
            {
                // The requested-response threads are aborted without Join. Their entries are not
                // removed here.
                foreach (Object thread in this.requestedResponseThreadTable.Values)
                {
                    if (thread is Thread)
                    {
                        Thread checkedThread = thread as Thread;
                        checkedThread.Abort();// bezpečnější na neděleném prostředky threadů, než je nevypsat vůbec !!!
                    }
                }
            }

			if (this.simCardStateChangedThread != null &&
				this.simCardStateChangedThread.ThreadState == System.Threading.ThreadState.Running)
			{
				this.simCardStateChangedThread.Abort();
				this.simCardStateChangedThread.Join();
			}
		}

		private bool readDataFromSerialPort()
		{
			lock(dataReceivedLock)
			{
				int bytes;
				byte[] buffer;

				try
				{
					bytes = this.serialPort.BytesToRead;
					if (bytes == 0)
					{
						return false;
					}
					buffer = new byte[bytes];
					this.serialPort.Read(buffer, 0, bytes);
				}
				catch (TimeoutException)
				{
					return false;
				}
				catch (IOException)
				{
					// A lost port closes the client and raises OnDisconnected. This runs while
					// dataReceivedLock is held and Close waits for gsmLock, so both run on their own thread.
					new Thread(new ThreadStart(this.closeAndDisconnect)).Start();
					return false;
				}
				catch (InvalidOperationException ex)
				{
					ex.ToString();
					Close();
					disconnectEventStart();
					return false;
				}

				this.atCommandsBuffer += new string(UTF8Encoding.UTF8.GetChars(buffer));
			}
			return true;
		}

		/// <summary>
		/// Runs on the serial port's event thread. If another thread already holds
		/// dataReceivedLock (sendATCommand draining the buffer, or an earlier event), this event
		/// waits for it and then reads whatever is still pending in the port.
		/// </summary>
		protected virtual void dataReceived(object sender, SerialDataReceivedEventArgs e)
		{
			System.Threading.Monitor.Enter(this.dataReceivedLock);

			// This exit is needed because the try/finally below has not been entered yet;
			// returning without it would leave dataReceivedLock held and block every later read.
			if (this.Enabled == eATClientState.DISABLED)
			{
				System.Threading.Monitor.Exit(this.dataReceivedLock);
				return;
			}

			try
			{
				if (this.Enabled == eATClientState.DISABLED)
				{
					return;
				}

				this.readDataFromSerialPort();

				// Each pass takes one complete line off the front of atCommandsBuffer. The loop
				// ends when no delimiter remains (an incomplete tail stays in the buffer for the
				// next event) or when Closing is set.
				while (!this.closing)
				{
					// going trough commands data buffer
					// 1) checking for respose signal (ATI)
					int signalLocation = -1;
					// The '>' prompt carries no line ending, so it is tested before delimiters. It
					// counts only at position 0; a '>' inside a line of data is left alone.
					signalLocation = this.atCommandsBuffer.IndexOf((char)ATI_SIGNAL);
					if (signalLocation == 0)
					{
						// we got the signal to start sending data
						this.atResponse |= eATResponse.SIGNAL;
						if (this.atCommandsBuffer.Length > 0)
						{
							this.atCommandsBuffer = this.atCommandsBuffer.Remove(0, 1);
						}
						continue;
					}

					int location = -1;
					// Picks the earliest of LF, CR and NUL. For "OK\r\n" the cut is at 2, giving
					// "OK" and leaving "\n", which the next pass turns into an empty line and
					// skips.
					for (int i = 0; i < this.ATI_DELIMITERS.Length && !this.closing; ++i)
					{
						int trylocation = this.atCommandsBuffer.IndexOf((char)this.ATI_DELIMITERS[i]);
						if (location > trylocation || location == -1)
						{
							if (trylocation != -1) // finally!
							{
								location = trylocation;
							}
						}
					}

					// No complete line yet: keep the partial text and wait for more bytes. The
					// finally still releases the lock.
					if (location < 0)
					{
						return;
					}

					string response = this.atCommandsBuffer.Substring(0, location);
					// Removes the line together with its one delimiter character.
					this.atCommandsBuffer = this.atCommandsBuffer.Remove(0, location + 1);

					if (response.Length == 0)
					{
						// empty response - go trough - this happens at very begining.... (or always, who knows)
						continue;
					}
					
					//  2) dispatching response according to RR only
					if (this.OnResponseReceived != null)
						this.OnResponseReceived(this, new cResponseEventArgs(response));
					
					// the custom response MUST BE checked before the OK and ERROR response!!!
					if (response == this.customResponse)
					{
						// Custom responses also wake the waiting sender. They never reach the
						// switch, so a custom response of "OK" is not counted as OK too.
						this.atResponse |= eATResponse.CUSTOMRESPONSE;
						readEvent.Set();
						continue;
					}

					switch (response)
					{
						// The result flags are OR-ed in and never cleared here. Only sendATCommand
						// resets them before each command, so several replies to one command
						// accumulate.
						case "OK":
							this.atResponse |= eATResponse.OK;
							break;
						case "ERROR":
							this.atResponse |= eATResponse.ERROR;
							break;
						// SMSR, SMSS and CALL are unsolicited notices and never set a result flag.
						// They only start the matching background thread.
						case "SMSR":
							this.onSMSListChanged(eMessageListType.IN);
							break;
						case "SMSS":
							this.onSMSListChanged(eMessageListType.OUT);
							break;
						case "CALL":
							this.onCallListChanged();
							break;						
						default:
							// Comparison is prefix and case-insensitive. Only the first matching
							// entry fires; the line still goes on to the data filter below.
							for (int i = 0; i < this.requestedResponses.Count; i++)
							{
								string requestedResponse = this.requestedResponses[i].ToString();
								// The length check keeps Substring from throwing on a line shorter
								// than the prefix.
								if (response.Length >= requestedResponse.Length &&
									response.Substring(0, requestedResponse.Length).ToUpper() == requestedResponse.ToUpper())
								{
									this.onRequestedResponseReceived(requestedResponse, response);
									break;
								}

							}

							// Null filter keeps every other line as data. Otherwise a line is kept
							// only if it starts with the filter, compared without case.
							if (this.dataFilter == null)
							{
								// data response
								this.atResponseData.Add(response);
							}
							else if (this.dataFilter.Length <= response.Length &&
								this.dataFilter.ToUpper() == response.Substring(0, this.dataFilter.Length).ToUpper())
							{
								// data response
								this.atResponseData.Add(response);
							}
							break;
					}
					// signal that response was found
					readEvent.Set();
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(dataReceivedLock);
			}
		}

		/// <summary>
		/// Runs before a command is sent. It reads what is pending and strips stale OK and ERROR
		/// text, upper or lower case, so a late reply to the previous command is not taken as this
		/// command's result. It strips the text anywhere in the buffer, not only whole lines.
		/// </summary>
		private void clearBufferResponses()
		{
			// unavailable is both in one response
			lock(dataReceivedLock)
			{
				this.readDataFromSerialPort(); // musim vsechno nakrmit sem
				this.atCommandsBuffer = this.atCommandsBuffer.Replace("OK", "");
				this.atCommandsBuffer = this.atCommandsBuffer.Replace("ok", "");
				this.atCommandsBuffer = this.atCommandsBuffer.Replace("ERROR", "");
				this.atCommandsBuffer = this.atCommandsBuffer.Replace("error", "");
			}
		}

		protected cATResponse sendATCommand(string _command, eATResponse _responseMask, int _timeOut,
			bool _addEndOfLine, eATClientAccessLevel _accessLevel)
		{
			return sendATCommand(_command, _responseMask, _timeOut, _addEndOfLine, _accessLevel, null);
		}

		/// <summary>
		/// Method sends given command to a commuication port, waitig for some desired response.
		/// <param name="_command">AT Command string</param>
		/// <param name="_responseMask">Desired ATResponse value (Match, Unavailable, Timeout etc.)</param>
		/// <param name="_timeOut">Timeout for the response</param>
		/// <param name="_addEndOfLine">Must the EndOfLine be added to the end of AT command</param>
		/// <param name="_accessLeven">AccessLevel needed for response</param> 
		/// <param name="_dataFilter">FilterBeginOfData</param>
		/// </summary>
		protected cATResponse sendATCommand(string _command, eATResponse _responseMask, int _timeOut,
			bool _addEndOfLine, eATClientAccessLevel _accessLevel, string _dataFilter)
		{
			// Returns null rather than throwing when disabled, closing, when a FULL_CONTROL
			// command meets a RESTRICTED client, or any but a FREE command meets an OFF client.
			// Callers must handle null, and the retry loop counts it as a failed attempt.
			if (this.enabled == eATClientState.DISABLED
				|| ((_accessLevel == eATClientAccessLevel.FULL_CONTROL &&
				this.enabled == eATClientState.ENABLED_RESTRICTED)
				|| (this.enabled == eATClientState.OFF && _accessLevel != eATClientAccessLevel.FREE)
				|| this.closing))
			{
				return null;
			}

			if (this.serialPort == null || !this.serialPort.IsOpen)
			{
				throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_ERROR,
					"ATClient is not inicialized, port is not open");
			}

			// Stores the timeout as a TimeSpan. 5000 ms becomes 00:00:05, checked by
			// atResponseInProcess against the send time.
			if (_timeOut != this.atResponseTimeout.TotalMilliseconds)
			{
				this.atResponseTimeout = new TimeSpan(0, 0, 0, 0, _timeOut);
			}

			this.dataFilter = _dataFilter;

			// send command to GSM terminal
			try
			{
				// Reset and clear happen before the write, so nothing received for this command
				// can be wiped afterwards.
				this.atResponse = eATResponse.NOT_DEFINED;

				this.clearBufferResponses();
				this.atResponseData.Clear();				

				if (_addEndOfLine)
				{
					// Wraps the command in CR on both sides. A leading CR ends any partial line
					// the terminal holds. The command is sent as ASCII, so characters outside
					// ASCII do not survive.
					_command = "\r" + _command + "\r";
				}

				byte[] command = System.Text.Encoding.ASCII.GetBytes(_command.ToCharArray());
				this.serialPort.Write(command, 0, command.Length);

				// Taken after the write, so the timeout counts from when the command left, not
				// from when waiting began.
				this.atSendingTimeStamp = DateTime.Now;
			}
			catch (TimeoutException ex)
			{
				throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.COM_IO_ERROR,
					"ATClient write port error - timeout exception", ex);
			}
			catch (IOException ex)
			{
				throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.COM_IO_ERROR,
					"ATClient write port error - io exception", ex);
			}

			// Waits until a flag in the mask arrives or the timeout passes, checking every 100 ms.
			// Reaching the timeout is not an exception; the caller gets the flags collected so
			// far, which may be NOT_DEFINED.
			while ((this.atResponse & _responseMask) == 0 && atResponseInProcess)
			{
				if (this.aborted)
				{
					// if the communication object wants to
					// abort actual operation - this is the way to go
					throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_ERROR,
						"ATClient write port error - io exception");
				}
				// Manual-reset event: Reset after the wait. A Set that falls between the wait and
				// the Reset is lost, but the 100 ms poll of atResponse covers it.
				readEvent.WaitOne(100, false);
				readEvent.Reset();
			}

			// The CME and CMS codes are passed as they are. This class never sets them, so derived
			// classes must.
			cATResponse result = new cATResponse(this.atResponse, (string[])this.atResponseData.ToArray(typeof(string)), this.cmeErrorCode, this.cmsErrorCode);

			return result;
		}


		public virtual eSIMState SIMState
		{
			get
			{
				throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_ERROR,
					"SIMState not implemented");
			}
		}

		public virtual string SMSCNumber
		{
			get
			{
				throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_ERROR,
					"SMSCNumber not implemented");
			}
			set
			{
				throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_ERROR,
					"SMSCNumber not implemented");
			}
		}

		#region Asynchronous events methods

		/// <summary>
		/// Static and takes the client as its argument. The list type is read from a field set just
		/// before Start, so only the latest change is reported.
		/// </summary>
		private static void smsProcess(Object _data)
		{
			try
			{
				cATClient atClient = (cATClient)_data;
				cSMSEventArgs smsEvent = new cSMSEventArgs(atClient.lastSMSChangeInThisListType);
				atClient.onSMSEvent(smsEvent);
			}
			catch (ThreadAbortException)
			{
				// ResetAbort lets Close's Abort end the handler quietly instead of failing the
				// thread.
				Thread.ResetAbort();
			}
		}

		private void requestedResponseProcess(Object _data)
		{
			try
			{
				this.onRequestedResponseEvent(new cRequestedResponseEventArgs((string[])_data));
                // removing from table
                lock(requestedResponseThreadTableLock)
                {
                    // Only on normal completion does the thread remove its own entry by name. An
                    // aborted thread stays in the table.
                    requestedResponseThreadTable.Remove(Thread.CurrentThread.Name);
                }
			}
			catch (ThreadAbortException)
			{
				Thread.ResetAbort();
			}
		}
 
		private void simStateChangedProcess(Object _state)
		{
			try
			{
				this.onSIMCardChange(new cSIMCardEventArgs((eSIMState)_state));
			}
			catch (ThreadAbortException)
			{
				Thread.ResetAbort();
			}
		}

		private void callChangedProcess()
		{
			try
			{
				this.onActiveCallListChangedEvent(new EventArgs());
			}
			catch (ThreadAbortException)
			{
				Thread.ResetAbort();
			}
		}
		
		/// <summary>
		/// Runs the event on a new thread. A handler that calls Close or disposes the port then
		/// does not run inside dataReceivedLock on the serial event thread.
		/// </summary>
		private void disconnectEventStart()
		{
			Thread disconnectedThread = new Thread(new ThreadStart(this.onDisconnectedEvent));
			disconnectedThread.Start();
		}

		/// <summary>
		/// Closes the client, then raises OnDisconnected.
		/// </summary>
		private void closeAndDisconnect()
		{
			Close();
			onDisconnectedEvent();
		}

		#endregion

		#region Event invokers

		private void onDisconnectedEvent()
		{
			if (this.OnDisconnected != null)
			{
				this.OnDisconnected(this, new EventArgs());
			}
		}

		private void onActiveCallListChangedEvent(EventArgs e)
		{
			if (this.OnActiveCallListChanged != null)
			{
				this.OnActiveCallListChanged(this, e);
			}
		}

		/// <summary>
		/// SINC, pošle to co je v responses pro ostaní sender
		/// </summary>
		private void onRequestedResponseEvent(cRequestedResponseEventArgs e)
		{
			if (this.OnRequestedResponseReceived != null)
			{
				this.OnRequestedResponseReceived(this, e);
			}
		}

		private void onSIMCardChange(cSIMCardEventArgs e)
		{
			if (this.OnSIMCardChange != null)
			{
				this.OnSIMCardChange(this, e);
			}
		}

		private void onSMSEvent(cSMSEventArgs e)
		{
			if (this.OnSMS != null)
			{
				this.OnSMS(this, e);
			}
		}

		protected void onProgressEvent(cCommunicationProgressEventArgs e)
		{
			if (this.OnProgress != null)
			{
				this.OnProgress(this, e);
			}
		}

		protected void writeLog(string _textToWrite)
		{
			if (this.log != null)
			{
				this.log.WriteErrorLine(eSyviRexErrorLevel.INFO, _textToWrite);
			}
		}

		/// <summary>
		/// Vytvoří thread pro vykonání simStateChange eventu
		/// </summary>
		protected void onSIMCardStateChanged(int _state)
		{
			// jeden na vsechny eventy!!!
			if (this.simCardStateChangedThread == null ||
				this.simCardStateChangedThread.ThreadState == System.Threading.ThreadState.Stopped)
			{
				this.simCardStateChangedThread = null;
				this.simCardStateChangedThread = new Thread(new ParameterizedThreadStart(this.simStateChangedProcess));
			}
			else
			{
				return;
			}
			this.simCardStateChangedThread.Start(_state);
		}

		/// <summary>
		/// Vytvoří thread pro každou event
		/// </summary>
		protected void onRequestedResponseReceived(string responseId, string responseData)
		{
		    lock(requestedResponseThreadTableLock)
		    {
                // Unlike SMS and call events, each requested response gets its own thread, so none
                // are dropped. Name "RR_" plus the counter is the table key, e.g. RR_0, RR_1. The
                // lock makes the counter and Add atomic, so keys are never duplicated.
                Thread requestedResponseProcessThread = new Thread(this.requestedResponseProcess);
                requestedResponseProcessThread.Name = "RR_" + requestedResponseThreadCounter;
                requestedResponseThreadCounter++; // lze použít i Interlocked metody knihovny - pokud by to mělo být ještě rychlejší...Ale teoreticky milion responses za milisekundu asi není...
                this.requestedResponseThreadTable.Add(requestedResponseProcessThread.Name, requestedResponseProcessThread);
                string[] dataReceivedParam = new string[2];
                dataReceivedParam[0] = responseId;
                dataReceivedParam[1] = responseData;
                // Start is inside the lock. The thread removes itself under the same lock, so it
                // cannot try to remove its entry before it is added.
                requestedResponseProcessThread.Start(dataReceivedParam);
		    }
        }

		protected void onCallListChanged()
		{
            // jeden na vsechny eventy!!!
			if (this.callListChangedProcessThread == null ||
				this.callListChangedProcessThread.ThreadState == System.Threading.ThreadState.Stopped)
			{
				this.callListChangedProcessThread = null;
				this.callListChangedProcessThread = new Thread(new ThreadStart(this.callChangedProcess));
			}
			else
			{
				return;
			}
			this.callListChangedProcessThread.Start();
		}

		/// <summary>
		/// Vyvolá SMS event - vezme prislusny list z  originalniho obex v SMS listu
		/// </summary>
		/// <param name="_lastSMSChangeInThisListType">Typ originalniho ObexListu SMS zpravy, ktery se ma zkonvertovat a vystavit</param>
		protected void onSMSListChanged(eMessageListType _lastSMSChangeInThisListType)
		{
			// As with SIM changes, an SMS notice is dropped while the previous SMS thread is still
			// running.
			if (this.smsProcessThread == null ||
				this.smsProcessThread.ThreadState == System.Threading.ThreadState.Stopped)
			{
				this.smsProcessThread = null;
				this.smsProcessThread = new Thread(new ParameterizedThreadStart(smsProcess));
			}
			else
			{
				return;
			}

			// Set only once a new thread is known to start, so a running thread never sees its
			// list type change.
			this.lastSMSChangeInThisListType = _lastSMSChangeInThisListType;
			this.smsProcessThread.Start(this);
		}

		#endregion

		public virtual bool SignalsSendingEnabled
		{
			set
			{
				throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_ERROR,
					"SignalsSendingEnabled not implemented");
			}
		}

		/// <summary>
		/// ClosingGSMConnection
		/// </summary>
		public bool Closing
		{
			set
			{
				this.closing = value;
			}
		}

		public eATClientState Enabled
		{
			get
			{
				return this.enabled;
			}
			set
			{

				lock (this.gsmLock)
				{
					if (this.serialPort == null)
					{
						this.enabled = eATClientState.DISABLED;
						return;
					}

					if (this.enabled == value)
					{
						return;
					}

					bool attachHandler;
					switch (value)
					{
						case eATClientState.DISABLED:
							// Unhooks on DISABLED. Moving between FULL_CONTROL, RESTRICTED and OFF
							// keeps the handler already attached, so it is never added twice.
							this.serialPort.DataReceived -= this.dataReceivedEventHandler;
							attachHandler = false;
							break;

						default:
							attachHandler = this.enabled == eATClientState.DISABLED;
							break;
					}

					if (attachHandler)
					{
						try
						{
							// Read timeout 0: reads take only what is already buffered, because
							// readDataFromSerialPort asks for exactly BytesToRead bytes.
							this.serialPort.ReadTimeout = 0;
							this.serialPort.DataReceived += this.dataReceivedEventHandler;
						}
						catch (IOException)
						{
							// On failure the state becomes DISABLED whatever was asked for; the
							// caller must read Enabled back to find out.
							this.enabled = eATClientState.DISABLED;
							return;
						}
					}

					this.enabled = value;
				}
			}
		}

		public virtual String String2GSMData(string _string)
		{
			// Text is turned to UCS-2 big-endian bytes, then to a string through cConversion.
			// GSMData2String reverses this.
			return cConversion.ConvertByteArray2String(UnicodeEncoding.BigEndianUnicode.GetBytes(_string.ToCharArray()));
		}

		public virtual string GSMData2String(string _gsmData)
		{
			return UnicodeEncoding.BigEndianUnicode.GetString(cConversion.ConvertString2ByteArray(_gsmData));
		}

		/// <summary>
		/// Default command repetition
		/// </summary>
		public uint ATCommandsDefaultRepetition
		{
			get
			{
				return this.atCommandsDefaultRepetition;
			}
			set
			{
				this.atCommandsDefaultRepetition = value;
			}
		}

		public ArrayList RequestedResponses
		{
			get
			{
				return this.requestedResponses;
			}
			set
			{
				this.requestedResponses = value;
			}
		}

		/// <summary>
		/// Testuje, zda ještě neuplynul timeout odpovědi
		/// </summary>
		private bool atResponseInProcess
		{
			get
			{
				// Uses wall-clock time, so a clock change during the wait makes the timeout longer
				// or shorter.
				return this.atSendingTimeStamp.Add(this.atResponseTimeout) > DateTime.Now;
			}
		}

		/// <summary>
		/// Sends TestCommand for keeping connection + Disconnect eventHandler tested => IOException is invoked
		/// </summary>
		public virtual bool SendTestCommand()
		{
			this.SendATCommand(
				"AT^J",
				eATClientAccessLevel.FULL_CONTROL,
				eATResponse.OK | eATResponse.ERROR,
				1000,
				true);
			return true;
		}

		public cATResponse SendATCommand(string _command)
		{
			return SendATCommand(_command,
				eATClientAccessLevel.FULL_CONTROL,
				eATResponse.OK | eATResponse.ERROR,
				AT_RESPONSE_FAST_TIMEOUT,
				true);
		}

		public cATResponse SendATCommand(string _command, eATClientAccessLevel _accessLevel)
		{
			return SendATCommand(_command,
				_accessLevel,
				eATResponse.OK | eATResponse.ERROR,
				AT_RESPONSE_FAST_TIMEOUT,
				true);
		}

		public cATResponse SendATCommand(string _command, eATClientAccessLevel _accessLevel,
			eATResponse _responseMask, int _timeOut, bool _addEndOfLine)
		{
			return SendATCommand(_command,
				_accessLevel,
				_responseMask,
				_timeOut,
				_addEndOfLine,
				null);
		}

		public cATResponse SendATCommand(string _command, eATClientAccessLevel _accessLevel,
			eATResponse _responseMask, int _timeOut)
		{
			return SendATCommand(_command, _accessLevel, _responseMask, _timeOut, true);
		}

		public cATResponse SendATCommand(string _command, eATClientAccessLevel _accessLevel,
			eATResponse _responseMask, string _customResponse, int _timeOut, bool _addEndOfLine)
		{
			cATResponse result;
			lock (this.gsmLock)
			{
				this.customResponse = _customResponse;
				result = SendATCommand(_command,
					_accessLevel,
					_responseMask,
					_timeOut,
					_addEndOfLine,
					null);
				// Cleared after the send so a later command does not match the old custom text.
				this.customResponse = null;
			}
			return result;
		}

		public cATResponse SendATCommandRepeated(string _command, eATClientAccessLevel _accessLevel,
			eATResponse _responseMask, eATResponse _repeateMask)
		{
			return SendATCommandRepeated(_command, _accessLevel, _responseMask, _repeateMask, AT_RESPONSE_FAST_TIMEOUT, true);
		}

		public cATResponse SendATCommandRepeated(string _command, eATClientAccessLevel _accessLevel,
			eATResponse _responseMask, eATResponse _repeateMask, int _timeOut, bool _addEndOfLine)
		{
			return SendATCommandRepeated(_command,
				_accessLevel,
				_responseMask,
				_repeateMask,
				_timeOut,
				_addEndOfLine,
				this.atCommandsDefaultRepetition);
		}

		public cATResponse SendATCommandRepeated(string _command, eATClientAccessLevel _accessLevel,
			eATResponse _responseMask, eATResponse _repeateMask, int _timeOut, bool _addEndOfLine, uint _attempts)
		{
			int i = 0;
			cATResponse response = null;
			// i <= attempts, so up to attempts + 1 sends. The default of 3 gives up to 4. The loop
			// stops on a non-null result with flags set and none in the repeat mask.
			while (i <= _attempts)
			{
				// senduje se samostatne a ne v !closing synchro bloku
				response = SendATCommand(_command, _accessLevel, _responseMask, _timeOut, _addEndOfLine);
				++i;
				if (response != null && (response.Result & _repeateMask) <= 0 && response.Result != 0)
				{
					// repear mask is not set and response is not null
					break;
				}
			}
			// sleepime podle počtu command repeat attemptu
			if (i > 1)
			{
				// Pause after any retry grows with the number of attempts. For example 3 sends
				// sleep 1500 ms. This happens after the loop, before returning, even when the last
				// send succeeded.
				Thread.Sleep(500 * i);
			}
			
			return response;
		}

		/// <summary>
		/// public method to send AT Command
		/// </summary>
		public cATResponse SendATCommand(string _command, eATClientAccessLevel _accessLevel,
			eATResponse _responseMask, int _timeOut, bool _addEndOfLine, string _dataFilter)
		{
			// takes care of avoiding any access in the middle of command execution
			// Enabled accessor locks this too...
			cATResponse result;
			// Cleared before taking the lock, so an Abort called while waiting for the lock is
			// lost.
			aborted = false;
			// One command at a time. The Enabled setter takes the same lock, so state cannot
			// change during a send. Abort does not take it, which is why it can stop a wait.
			lock (this.gsmLock)
			{
				this.gsmLock.Locked = true;
				try
				{
					result = this.sendATCommand(_command, _responseMask, _timeOut,
						_addEndOfLine, _accessLevel, _dataFilter);
				}
				finally
				{
					this.gsmLock.Locked = false;
				}
			}

			return result;
		}

		/// <summary>
		/// Zastavi čekání na response posílaného commandu
		/// </summary>
		public void Abort()
		{
			aborted = true;
		}

		public bool Aborted { get { return aborted; } }

		#endregion

		#region Long Running GSMCommands

		#region SIM PhoneBook

		/// <summary>
		/// Gets SIM Phonebook memory persistence info - supported formats, amount of used items etc...
		/// </summary>
		/// <param name="_storageInfo">out storage information</param>
		/// <returns>eErrorCodeSIMPhoneBook error code</returns>
		public virtual eErrorCodeSIMPhoneBook GetPhoneBookMemoryStorageInfo(out sATClientPhoneBookMemoryStorageInfo _storageInfo)
		{
			throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_ERROR, "not implemented");
		}

		/// <summary>
		/// Sets SIM Phonebook memory persistence used
		/// </summary>
		/// <param name="_storage">Selected porsistence</param>
		/// <returns>true if success</returns>
		public virtual bool SetSIMPhoneBookStorageType(eATClientPhoneBookMemoryStorageType _storage)
		{
			throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_ERROR, "not implemented");
		}

		/// <summary>
		///  Change SIM Phonebook record - slightly difference in vCard 2.1 and GSM SIM card vCard 
		/// </summary>
		/// <param name="_vcard">record to be changed</param>
		/// <param name="_index">index number</param>
		/// <returns>error code</returns>
		public virtual eErrorCodeSIMPhoneBook ChangeSIMPhoneBookRecord(cVCard _vcard, int _index)
		{
			throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_ERROR, "not implemented");
		}

		/// <summary>
		/// Delete SIM Phonebook record 
		/// </summary>
		/// <param name="_index">record index to be deleted</param>
		/// <returns>error code</returns>
		public virtual eErrorCodeSIMPhoneBook DeleteSIMPhoneBookRecord(int _index)
		{
			throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_ERROR, "not implemented");
		}
		
		/// <summary>
		/// Get supported types of SIM PhoneBooks
		/// e.g. GSM vCard, vCard 2.1
		/// </summary>
		/// <param name="_supportedTypes">out supported type</param>
		/// <returns>error code</returns>
		public virtual eErrorCodeSIMPhoneBook GetSIMPhoneBookSupportedTypes(out eATClientPhoneBookMemoryStorageType[] _supportedTypes)
		{
			throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_ERROR, "not implemented");
		}

		/// <summary>
		/// Add SIM Phonebook record - slightly difference in vCard 2.1 and GSM SIM card vCard
		/// </summary>
		/// <param name="_vcard">vCard to be added</param>
		/// <returns>error code</returns>
		public virtual eErrorCodeSIMPhoneBook AddSIMPhoneBookRecord(cVCard _vcard)
		{
			throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_ERROR, "not implemented");
		}

		/// <summary>
		/// Delete SIM PhoneBooks records
		/// </summary>
		/// <returns>error code</returns>
		public virtual eErrorCodeSIMPhoneBook DeleteAllSIMPhoneBookRecord()
		{
			throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_ERROR, "not implemented");
		}

		/// <summary>
		/// Get all SIM PhoneBooks records
		/// </summary>
		/// <param name="_phoneBook">out phone book</param>
		/// <returns>error code</returns>
		public virtual eErrorCodeSIMPhoneBook GetAllSIMPhoneBookRecords(out cVCardArray _phoneBook)
		{
			throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_ERROR, "not implemented");
		}

		protected virtual void getSIMNamePhoneNumberType(cVCard _item,
			out string _name, out string _pn, out eATClientPhoneBookMemoryPhoneNumberType _type)
		{
			throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_ERROR, "not implemented");
		}
		#endregion

		#region Call transfer
		#region Call transfer commands

		/// <summary>
		/// Hang up all initiated call - incoming, outgoing, on-hold
		/// </summary>
		/// <returns>true on success</returns>
		public virtual bool HangUpCalls()
		{
			throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_ERROR, "not implemented");
		}

		/// <summary>
		/// Dial Phone number on default line
		/// </summary>
		/// <param name="_phoneNumber">Phone number to dial</param>
		/// <returns>true on success</returns>
		public virtual bool DialPhoneNumber(string _phoneNumber)
		{
			throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_ERROR, "not implemented");
		}

		/// <summary>
		/// Dial Phone number on given line
		/// </summary>
		/// <param name="_phoneNumber">Phone number to dial</param>
		/// <param name="_line">eCallLine enum</param>
		/// <returns>true on success</returns>
		public virtual bool DialPhoneNumber(string _phoneNumber, eCallLine _line)
		{
			throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_ERROR, "not implemented");
		}

		#endregion
		#region Authentication commands

		public virtual bool AuthenticationPIN(string _pin)
		{
			throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_ERROR, "not implemented");
		}

		public virtual bool AuthenticationPUK(string _puk, string _newPin)
		{
			throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_ERROR, "not implemented");
		}

		public virtual bool AuthenticationPIN2(string _pin)
		{
			throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_ERROR, "not implemented");
		}

		public virtual bool AuthenticationPUK2(string _puk, string _newPin)
		{
			throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_ERROR, "not implemented");
		}

		#endregion
		#region FDN support

		/// <summary>
		/// FDN lock state
		/// </summary>
		/// <returns>error code</returns>
		public virtual eErrorCodeSIMPhoneBook FDNLockState(out bool _state)
		{
			throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_ERROR, "not implemented");
		}

		/// <summary>
		/// Lock FDN
		/// </summary>
		/// <returns>error code</returns>
		public virtual eErrorCodeSIMPhoneBook LockFDN(string _pin2)
		{
			throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_ERROR, "not implemented");
		}

		/// <summary>
		/// Unlock FDN
		/// </summary>
		/// <returns>error code</returns>
		public virtual eErrorCodeSIMPhoneBook UnlockFDN(string _pin2)
		{
			throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_ERROR, "not implemented");
		}
		#endregion

		#region Authentication remaining attempts Commands

		public virtual bool PinPukAttemptsRemaining(out int _attempts)
		{
			throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_ERROR, "not implemented");
		}

		public virtual bool Pin2Puk2AttemptsRemaining(out int _attempts)
		{
			throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_ERROR, "not implemented");
		}
		#endregion
		#endregion
		#endregion
	}
}
