/*
 * Wraps System.IO.Ports.SerialPort as a port behind iCybeRaPortInterface. Initialize must run
 * first: it stores the port info and fixes 115200 baud, 8 data bits, no parity, one stop bit and
 * no handshake. Open then checks that the info describes a serial port, opens it and raises DTR
 * and RTS. Reads and writes go through the base port and are echoed to DataRead and DataWrite
 * subscribers. Close lowers the control lines and reports failures through the Error event instead
 * of throwing, while on Mono a background thread polls the input buffer to raise DataReceived.
 */
using System;
using System.IO.Ports;


namespace SOLRITOR.IO.SerialPort
{
	#region delegates
	#endregion

	#region cRS232PortException
	[Serializable]
	public class cRS232PortException : Exception
	{
		public cRS232PortException(String _text)
			: base(_text)
		{
		}
	}
	#endregion

	public class cSerialPort : System.IO.Ports.SerialPort, iCybeRaPortInterface, IDisposable
	{
		#region members
		/// <summary>
		/// Set only by Initialize; Open and PortName both read it, so Initialize has to run before
		/// Open.
		/// </summary>
		private iPortInfo portInfo;

		#region event variables
		private dSerialPortCommunicationEventHandler e_DataRead;
		private dSerialPortCommunicationEventHandler e_DataWrite;
		private dSerialPortInfoEventHandler e_Error;
		private dSerialPortInfoEventHandler e_Info;
		private dDisconnected e_DeviceDisconnected;
		// Mono raises no DataReceived for serial ports: there a thread raises it (as cUSBIOSerialPort does, args null)
		private SerialDataReceivedEventHandler e_DataReceived;
		/// <summary>
		/// Worked out once per process: the Mono runtime exposes the type Mono.Runtime, which other
		/// runtimes lack.
		/// </summary>
		private static readonly bool onMono = Type.GetType("Mono.Runtime") != null;
        #endregion
		#endregion

		#region event methods
		// Process to raise events object subscribe to
		private void onDataRead(cSerialPortCommunicationEventArgs e)
		{
			if (e_DataRead != null) e_DataRead(this, e);
		}
		private void onDataWrite(cSerialPortCommunicationEventArgs e)
		{
			if (e_DataWrite != null) e_DataWrite(this, e);
		}
		private void onError(cSerialPortInfoEventArgs e)
		{
			if (e_Error != null) e_Error(this, e);
		}
		/// <summary>
		/// Called only from the Mono polling thread when the port throws an IOException, so on
		/// other runtimes this class never raises Disconnected.
		/// </summary>
		private void onDisconnected()
		{
			if (e_DeviceDisconnected != null) e_DeviceDisconnected(this, new EventArgs());
		}
		#endregion
		public cSerialPort() : base() {}
        #region properties
        public iPortInfo PortInfo
        {
            get { return portInfo; }
        }
        #endregion
        #region public methods
		/// <summary>
		/// Hides rather than overrides the base Open, so a call made through a
		/// System.IO.Ports.SerialPort reference skips the port type check and the control lines. If
		/// Initialize has not run, portInfo is null and this line throws NullReferenceException.
		/// </summary>
		new public void Open()
		{
			if (portInfo.PortType != ePortType.SERIAL_PORT)
				throw new cRS232PortException(string.Format("cRS232Port doesn't support {0} device class", portInfo.ToString()));

			base.Open();
			// DTR and RTS are raised only after the base open has succeeded; Close lowers them
			// again before closing.
			DtrEnable = true;
			RtsEnable = true;
			// One polling thread is started for each Open; it ends by itself once IsOpen turns
			// false, so reopening the port starts a fresh thread.
			if (onMono)
			{
				System.Threading.Thread dataReceivedThread = new System.Threading.Thread(raiseDataReceived);
				dataReceivedThread.IsBackground = true;
				dataReceivedThread.Start();
			}
		}
		/// <summary>
		/// Polls every 10 ms while the port is open and, whenever bytes are waiting and a handler
		/// is subscribed, calls the DataReceived handlers with null event args, so handlers must
		/// not read the args. It keeps calling them on every pass until the handlers drain the
		/// buffer.
		/// </summary>
		private void raiseDataReceived()
		{
			try
			{
				while (IsOpen)
				{
					if (e_DataReceived != null && BytesToRead > 0)
						e_DataReceived(this, null);
					System.Threading.Thread.Sleep(10);
				}
			}
			catch (InvalidOperationException) { }	// closed meanwhile
			catch (System.IO.IOException) { onDisconnected(); }	// the port is gone (a pty whose device end closed)
		}
		/// <summary>
		/// Swallows every exception and turns it into an Error event, so the call itself never
		/// tells the caller whether the port closed; on a port that is already closed it does
		/// nothing.
		/// </summary>
		new public void Close()
		{
			try
			{
				if (IsOpen)
				{
					try
					{
						DtrEnable = false;
						RtsEnable = false;
						// Holds the lowered DTR and RTS for 100 ms before the base close releases
						// the port.
						System.Threading.Thread.Sleep(100);
					}
					catch (System.IO.IOException exc)
					{
						// A failure while lowering the lines is reported but doesn't stop the base
						// close below.
						this.onError(new cSerialPortInfoEventArgs("serial port Close method exception:" + exc.ToString()));
					}
					base.Close();
				}
			}
			catch (System.IO.IOException e)
			{
				this.onError(new cSerialPortInfoEventArgs("serial port Close method exception:" + e.ToString()));
			}
			catch (System.InvalidOperationException e)
			{
				this.onError(new cSerialPortInfoEventArgs("serial port Close method exception:" + e.ToString()));
			}
			catch (System.Exception e)
			{
				this.onError(new cSerialPortInfoEventArgs("serial port Close method exception:" + e.ToString()));
			}
		}
		new public void Reset()
		{
		}
		/// <summary>
		/// Sets the line settings and takes PortName from the port info; PortId must be a string
		/// here, or the cast throws InvalidCastException.
		/// </summary>
		public virtual void Initialize(iPortInfo _portInfo)
		{
			this.portInfo = _portInfo;
			this.BaudRate = 115200;
			this.Parity = Parity.None;
			this.DataBits = 8;
			this.StopBits = StopBits.One;
			this.Handshake = Handshake.None;
			if (!onMono)	// Mono's DiscardNull throws NotImplementedException; false is the default anyway
				this.DiscardNull = false;
			this.PortName = (string)portInfo.PortId;
		}
		public void Write(byte[] _buffer, int _offset, int _count)
		{
			// DataWrite is raised before the bytes are sent, so subscribers see the data even when
			// the base write then throws or times out.
			this.onDataWrite(new cSerialPortCommunicationEventArgs(_buffer, _offset, _count));
			base.Write(_buffer,_offset,_count);
		}
		public int Read(byte[] _buffer, int _offset, int _count)
		{
			// Count in the DataRead args is the number of bytes actually read, not the number
			// asked for: asking for 64 bytes when 10 have arrived reports Count 10 at the same
			// offset.
			int retVal= base.Read(_buffer,_offset,_count);
			this.onDataRead(new cSerialPortCommunicationEventArgs(_buffer, _offset, retVal));
			return retVal;
		}
		public string OpenFailureDetails
		{
			get
			{
				return "";
			}
		}
		public bool OpenFailureNeedsCloseApplication
		{
			get
			{
				return false;
			}
		}
		#endregion
		#region public events
		/// <summary>
		/// Synchronized locks on this instance, so concurrent subscribe and unsubscribe calls on
		/// these events run one at a time.
		/// </summary>
		new public event dSerialPortCommunicationEventHandler DataRead
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add { this.e_DataRead += value; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove { this.e_DataRead -= value; }
		}
		public event dSerialPortCommunicationEventHandler DataWrite
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add { this.e_DataWrite += value; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove { this.e_DataWrite -= value; }
		}
		public event dSerialPortInfoEventHandler Error
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add { this.e_Error += value; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove { this.e_Error -= value; }
		}
		public event dSerialPortInfoEventHandler Info
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add { this.e_Info += value; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove { this.e_Info -= value; }
		}
		public event dDisconnected Disconnected
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add { this.e_DeviceDisconnected += value; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove { this.e_DeviceDisconnected -= value; }
		}
		#endregion
		#region iCybeRaPortInterface Members
		#region OUT buffer methods
		/// <summary>
		/// The interface members below only forward to the base port, exposing its buffers,
		/// timeouts and state through iCybeRaPortInterface.
		/// </summary>
		void iCybeRaPortInterface.DiscardInBuffer()
		{
			base.DiscardInBuffer();
		}
		void iCybeRaPortInterface.DiscardOutBuffer()
		{
			base.DiscardOutBuffer();
		}
		#endregion
		#region Buffer Sizes
		int iCybeRaPortInterface.ReadBufferSize
		{
			get { return base.ReadBufferSize; }
			set { base.ReadBufferSize = value; }
		}
		int iCybeRaPortInterface.WriteBufferSize
		{
			get { return base.WriteBufferSize; }
			set { base.WriteBufferSize= value; }
		}
		#endregion
		#region Timeouts
		int iCybeRaPortInterface.ReadTimeout
		{
			get { return base.ReadTimeout; }
			set { base.ReadTimeout = value; }
		}
		int iCybeRaPortInterface.WriteTimeout
		{
			get { return base.WriteTimeout; }
			set { base.WriteTimeout= value; }
		}
		#endregion
		#region data buffer
		int iCybeRaPortInterface.BytesToRead
		{
			get { return base.BytesToRead; }
		}
		#endregion
		bool iCybeRaPortInterface.IsOpen
		{
			get { return base.IsOpen; }
		}

		event SerialDataReceivedEventHandler iCybeRaPortInterface.DataReceived
		{
			// Each handler goes both to the base event and to e_DataReceived, which the Mono
			// polling thread raises, so the handler is reached on either runtime; remove takes it
			// off both.
			add { base.DataReceived += value; e_DataReceived += value; }
			remove { base.DataReceived-= value; e_DataReceived -= value; }
		}
		#endregion
	}
}
