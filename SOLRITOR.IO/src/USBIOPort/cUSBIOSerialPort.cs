/*
 * Presents a USBIO bulk-pipe device as a serial-port-style stream with blocking Read and Write.
 * Initialize stores the port info; Open then opens the device by PortId, adds the interface, sets
 * the configuration, binds the read and write pipes and starts the driver's continuous reading and
 * writing, and Close stops and unhooks them. Driver read completions arrive in
 * readingFinnishedHandler, which appends them to readBuffer under readBufferLock and signals
 * readManualResetEvent, and Read drains that buffer under the same lock. Test, Reset and Cycle
 * each open the device themselves for a one-off check or device action. Buffer sizes must be set
 * before Open, which hands them to the driver.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Diagnostics;
using System.Threading;
using System.ComponentModel;
using System.Collections;
using SOLRITOR.IO.SerialPort;
using SOLRITOR.Utils;
using USBIOWrapper;

namespace SOLRITOR.IO.USBIOPort
{
	public class cUSBIOSerialPort: Component,iCybeRaPortInterface,IDisposable
	{
		#region Constants
		const byte INTERFACE_NUMBER = 1;
		const byte PIPE_SIZE = 64;
		const byte PIPE_ADDRESS_READ = 0x85;
		const byte PIPE_ADDRESS_WRITE = 0x04;
		const int INIT_BUFFER_SIZE = 4096;
		/// <summary>
		/// With this value Read waits without limit; any other value is a timeout in milliseconds.
		/// </summary>
		public const int InfiniteTimeout = int.MaxValue;
		#endregion
		
		private static event EventHandler PNP_NOTIFY_EVENT; 

		bool openFailureNeedsCloseApplication = false;
		/// <summary>
		/// A failed Open sets this to the failing step's message and sets
		/// openFailureNeedsCloseApplication at the same time.
		/// </summary>
		string openFailureDetails = "";
		bool open = false;
		cUSBIOPort usbioPort;
		iPortInfo portInfo = null;
		
		/// <summary>
		/// One size serves both directions: it is the transfer size given to AddInterface and the
		/// per-transfer size for StartReading and StartWriting.
		/// </summary>
		int	readWriteBufferSize = INIT_BUFFER_SIZE;
		int	readTimeout = InfiniteTimeout;
		int	writeTimeout = InfiniteTimeout;

		Hashtable writeStatusTable = new Hashtable();

		EventHandler pnpNotificationHander = null;
		
		dReadingFinnished readingFinnished = null;
		dWritingFinnished writingFinnished = null;
		
		object readBufferLock = new object();
		object writeBufferLock = new object();
		/// <summary>
		/// Starts at 1 and increases by one per Write under writeBufferLock, tagging each queued
		/// buffer.
		/// </summary>
		int nextWriteUserId = 1;

		/// <summary>
		/// Holds bytes delivered by the driver until Read copies them out. Its capacity is 4096
		/// until ReadBufferSize replaces it with one ten times the buffer size.
		/// </summary>
		cCircularBuffer<byte> readBuffer = new cCircularBuffer<byte>(INIT_BUFFER_SIZE);
		ManualResetEvent writeManualResetEvent = new ManualResetEvent(false);
		ManualResetEvent readManualResetEvent = new ManualResetEvent(false);
		object closeLock = new object();
		#region Event definitions
		SerialDataReceivedEventHandler				dataReceived;
		dSerialPortCommunicationEventHandler		dataRead;
		dSerialPortCommunicationEventHandler		dataWrite;
		dSerialPortInfoEventHandler					error;
		dSerialPortInfoEventHandler					info;
		dDisconnected								disconnected;
		#endregion

		#region Event handlers
		static void PNP_NOTIFICATION_HANDLER()
        {
			if(PNP_NOTIFY_EVENT != null) PNP_NOTIFY_EVENT(null,EventArgs.Empty);
		}
		
		private void	pnpNotification	(object _sender,EventArgs _e)
		{
			eUSBIOErrorCode usbioErrorCode;

			if(usbioPort != null)
			{
				// Asks the device for its descriptor, and any failure status is taken as the
				// device being gone, which raises Disconnected.
				usbioPort.GetDeviceDescriptor(out usbioErrorCode);

				if(usbioErrorCode != eUSBIOErrorCode.USBIO_ERR_SUCCESS) onDisconnected();
			}
		}
		private void	writingFinnishedHandler(object _sender,cWritingFinnishedEventArgs _e)
		{
			writeManualResetEvent.Set();
		}
		private void	readingFinnishedHandler(object _sender,cReadingFinnishedEventArgs _e)
		{
			lock (readBufferLock)
			{
				// A chunk is stored whole or not at all. An empty chunk, one larger than the
				// buffer, or one larger than the free space is dropped, with no notification and
				// no wake-up.
				if(_e.Data.Length == 0) return;
				if(_e.Data.Length > readBuffer.Capacity) return;
				if((readBuffer.Capacity - readBuffer.Count) < _e.Data.Length) return;
				readBuffer.Enqueue(_e.Data,0,_e.Data.Length);
			}
			// DataReceived is raised outside the lock with null event arguments, and then the
			// event wakes a Read that is waiting.
			onDataReceived(null);
			readManualResetEvent.Set();
		}
		#endregion
		
		public			 cUSBIOSerialPort()
		{

		}
		
		public iPortInfo		PortInfo
		{
			get	{ return portInfo; }
		}
		public string			OpenFailureDetails
		{
			get { return openFailureDetails; }
		}
		public bool			OpenFailureNeedsCloseApplication
		{
			get { return openFailureNeedsCloseApplication; }
		}
		public int ReadTimeout
		{
			get	{ return readTimeout; }
			set	{ readTimeout = value; }
		}
		public int WriteTimeout
		{
			get { return writeTimeout; }
			set { writeTimeout = value; }
		}
		public int			ReadBufferSize
		{
			get { return readWriteBufferSize; }
			set
			{
				int bufferSize;

				// Rounds down to a multiple of 64, with a minimum of 64: 1000 becomes 960, and 50
				// becomes 0 and then 64.
				lock(readBufferLock)
				{
					// can only work with "combat size" (N * 64 bytes)
					bufferSize = (value / PIPE_SIZE) * PIPE_SIZE;
					if(bufferSize == 0) bufferSize = PIPE_SIZE;

					// WriteBufferSize shares this field, so it changes too. The new read buffer
					// holds ten transfers (9600 bytes for 960), and any bytes still buffered are
					// discarded.
					readWriteBufferSize = bufferSize;

					// reinitiate read buffer
					readBuffer = new cCircularBuffer<byte>(readWriteBufferSize * 10);
				}
			}
		}
		public int			WriteBufferSize
		{
			get { return readWriteBufferSize; }
			set
			{
				int bufferSize;

				// Uses the same rounding as ReadBufferSize, but the read buffer keeps its
				// capacity.
				lock(writeBufferLock)
				{
					// can only work with "combat size" (N * 64 bytes)
					bufferSize = (value / PIPE_SIZE) * PIPE_SIZE;
					if(bufferSize == 0) bufferSize = PIPE_SIZE;

					readWriteBufferSize = bufferSize;
				}
			}
		}

		public bool			IsOpen
		{
			get { return open; }
		}
		public int				BytesToRead
		{
			get { return readBuffer.Count; }
		}

		public virtual void Initialize(iPortInfo _portInfo)
		{
			portInfo = _portInfo;
		}

		/// <summary>
		/// Any status other than success throws, carrying the step name and the status code.
		/// </summary>
		static void checkStatusCode(string _method,eUSBIOErrorCode _status)
		{
			switch(_status)
			{
				case eUSBIOErrorCode.USBIO_ERR_SUCCESS:					break;
				default:												throw new cUSBIOSerialPortException(_method,_status);
			}
		}

		void reset()
		{
		}

		public bool Test()
		{
			eUSBIOErrorCode	status;

			// Initialize must come first, and portInfo must describe a USBIO port.
			if(portInfo.PortType != ePortType.USBIO_PORT) throw new cUSBIOSerialPortException(string.Format("cUSBIOSerialPort doesn't support {0} device class",portInfo.PortType.ToString()));

			// Uses a local port object, so this instance's open flag and usbioPort are untouched.
			// The device is closed again whether the steps succeed or one returns a failed status.
			cUSBIOPort usbioPort = new cUSBIOPort();
		
			try
			{
				// open usb.io port
				status = usbioPort.Open((int)portInfo.PortId,cUSBIOEnum.Instance.DeviceList,cUSBIOEnum.Instance.DeviceClassGuid);
				checkStatusCode("cUSBIOCOM.Open PortOpenDevice",status);
				status = usbioPort.AddInterface((ushort)INTERFACE_NUMBER,(ushort)0,Convert.ToUInt32(readWriteBufferSize));
				checkStatusCode("cUSBIOCOM.Open AddInterface",status);
				// users cannot usually allocate more than 4K of non-paged pool memory, 
				// so the USB driver supports the option of allocating data buffers from the I/O system's lookaside lists. Users 
				// cannot directly control the allocation of buffers from the lookaside lists, but they can supply information to cause 
				// the driver to give preference to the lookaside lists instead of the general non-paged pool. Optional buffer size is 4 KB.
				if(readWriteBufferSize <= 4096)
				{
					status = usbioPort.SetConfiguration_4kBuffersOnly((ushort)0);
				}
				else
				{
					status = usbioPort.SetConfiguration((ushort)0);
				}

				// USBIO_ERR_ALREADY_CONFIGURED counts as success, so a device configured by an
				// earlier open still passes.
				if(status != eUSBIOErrorCode.USBIO_ERR_ALREADY_CONFIGURED)
				{
					checkStatusCode("cUSBIOCOM.Open SetConfiguration",status);
				}
				// close usb.io port
				usbioPort.Close();
			}
			catch(cUSBIOSerialPortException)
			{
				usbioPort.Close();
				// A failed status at any step makes the test return false instead of throwing.
				return false;
			}

			return true;
		}
		/// <summary>
		/// 
		/// --- [ cUSBIOCOM.Open ] --- 
		/// 
		/// Note: SEE FIRMWARE USBIO_WBTest\source\Dscptrs.asm
		///       InterfaceDescriptor:
		///       	    db 1            ; Interface number
		///             db 0            ; Alternate setting
		///             db 2            ; Number of endpoints (IN and OUT pipes)
		///             db 0FFh			; vendor specific	 
		///             db 0			; reserved	
		///             db 0          	; reserved
		///             db 4            ; String index
		///             
		///         Endpoint 0: IN, Bulk (4kB/Pkt)
		///         Endpoint 1: OUT, Bulk, (4kB/Pkt)
		/// 
		/// CALL SEQUENCE:
		///		SerialPort:	Open 
		///      cUSBIOSerialPort:  Open
		///      cUSBIOCOM:	        Open 
		///       cUSBIOPort:	  		Open()			<-- USBIO
		///        cUSBIOPort:		  	AddInterface()	<-- USBIO
		///        cUSBIOPort:		 	SetConfiguration(0)
		///        cUSBIOPort:		 	SetConfiguration()
		///       cUSBIOPort:	 		Initialize()
		///       cUSBIOPort:	 		BindReadPipe()	<-- USBIO
		///       cUSBIOPort:	 		StartReading()	<-- USBIO
		///       cUSBIOPort:	 		BindWritePipe() <-- USBIO
		///       cUSBIOPort:	  		StartWriting()	<-- USBIO
		///   
		/// </summary>
		public void Open()
		{
			Open(INTERFACE_NUMBER,PIPE_ADDRESS_READ,PIPE_ADDRESS_WRITE);
		}
		public void Open(byte _interfaceNumber,byte _readPipeAddress,byte _writePipeAddress)
		{
			eUSBIOErrorCode	status;

			if(portInfo.PortType != ePortType.USBIO_PORT) throw new cUSBIOSerialPortException(string.Format("cUSBIOSerialPort doesn't support {0} device class",portInfo.PortType.ToString()));

			// Creates a new port object on each call. The handlers are attached before opening, so
			// read and write completions reach this instance as soon as the driver starts.
			usbioPort = new cUSBIOPort();
			
			usbioPort.OnReadingFinnished += readingFinnished = new dReadingFinnished(readingFinnishedHandler);
			usbioPort.OnWritingFinnished += writingFinnished = new dWritingFinnished(writingFinnishedHandler);

			try
			{
				// open usb.io port
				status = usbioPort.Open((int)portInfo.PortId,cUSBIOEnum.Instance.DeviceList,cUSBIOEnum.Instance.DeviceClassGuid);
				checkStatusCode("cUSBIOCOM.Open PortOpenDevice",status);
				status = usbioPort.AddInterface((ushort)_interfaceNumber,(ushort)0,Convert.ToUInt32(readWriteBufferSize));
				checkStatusCode("cUSBIOCOM.Open AddInterface",status);
				// users cannot usually allocate more than 4 KB of nonpaged pool memory, so the USB driver supports the option of 
				// allocating data buffers from the I/O system's lookaside lists. Users cannot directly control the allocation of buffers 
				// from the lookaside lists, but they can supply information to cause the driver to give preference to the lookaside lists 
				// instead of the general nonpaged pool. Optional buffer size is 4 KB.
				if(readWriteBufferSize <= INIT_BUFFER_SIZE)
				{
					// Sizes up to 4096 use the configuration call limited to 4 KB buffers; larger
					// sizes use the general call.
					status = usbioPort.SetConfiguration_4kBuffersOnly((ushort)0);
				}
				else
				{
					status = usbioPort.SetConfiguration((ushort)0);
				}
				// accept status USBIO_ERR_ALREADY_CONFIGURED as OK
				if(status != eUSBIOErrorCode.USBIO_ERR_ALREADY_CONFIGURED)
				{
					checkStatusCode("cUSBIOCOM.Open SetConfiguration",status);
				}
				
				try
				{
					usbioPort.Initialize();			// a good thing to do after you have accessed a configuration. 
													// buffer for control endpoint 0x00

					status = usbioPort.BindReadPipe(_readPipeAddress);
					checkStatusCode("cUSBIOCOM.Open Bind pipe READ",status);
					status = usbioPort.StartReading((uint)readWriteBufferSize,5,16);
					checkStatusCode("cUSBIOCOM.Open StartReading",status);
					status = usbioPort.BindWritePipe(_writePipeAddress);
					checkStatusCode("cUSBIOCOM.Open Bind pipe WRITE",status);
					status = usbioPort.StartWriting((uint)readWriteBufferSize,5);
					checkStatusCode("cUSBIOCOM.Open StartWriting",status);						
				}
				catch(cUSBIOSerialPortException ex)
				{
					// An already bound pipe is reported as cSerialPortAllreadyBoundException
					// without resetting the device. Any other failure resets the device and is
					// rethrown as cUSBIOSerialPortException, which the outer catch turns into an
					// IOException.
					if(ex.Error == eUSBIOErrorCode.USBIO_ERR_PIPE_ALREADY_BOUND)
					{
						throw new cSerialPortAllreadyBoundException();
					}
					else
					{	// free resources
						usbioPort.Reset();
					}

					throw new cUSBIOSerialPortException(ex.Message,ex.Error);
				}
			}
			catch(cUSBIOSerialPortException ex)
			{
				open					= false;
				openFailureDetails				= ex.Message;
				// Only USBIO_ERR_ALREADY_OPENED marks the failure as needing the application
				// closed; the caller sees an IOException carrying the step message.
				openFailureNeedsCloseApplication= ex.Error == eUSBIOErrorCode.USBIO_ERR_ALREADY_OPENED;

				throw new IOException(ex.Message);
			}
			
			// Reached only when every step has succeeded; Read and Write check this flag.
			open = true;
		}
		public void Close()
		{
			lock(closeLock)
			{
				// Cleared first, so Read and Write refuse new calls while the pipes shut down.
				open = false;

				if(usbioPort != null)
				{
					// Each direction is stopped before its handler is removed, and the handle is
					// closed last. A later Close finds usbioPort null and only clears the flag.
					usbioPort.StopWriting();
					if(writingFinnished != null) usbioPort.OnWritingFinnished -= writingFinnished;
					usbioPort.StopReading();
					if(readingFinnished != null) usbioPort.OnReadingFinnished -= readingFinnished;
					usbioPort.Close();
					usbioPort = null;

					Trace.WriteLine("USBIO port closed");
				}
			}
		}
		public void Reset()
		{
			cUSBIOPort loopBackUsbioPort;

			// Works on the open port object if there is one, otherwise on a temporary one. Either
			// way it opens the device by PortId, resets it and closes it, and failures of the open
			// are swallowed.
			if(usbioPort == null) loopBackUsbioPort = new cUSBIOPort();
			else loopBackUsbioPort = usbioPort;

			try
			{
				eUSBIOErrorCode	status;

				// open usb.io port
				status = loopBackUsbioPort.Open((int)portInfo.PortId,cUSBIOEnum.Instance.DeviceList,cUSBIOEnum.Instance.DeviceClassGuid);
				checkStatusCode("cUSBIOCOM.Open PortOpenDevice",status);

				loopBackUsbioPort.Reset();
				loopBackUsbioPort.Close();
			}
			catch(cUSBIOSerialPortException) {}
		}
		public bool Cycle()
		{
			cUSBIOPort loopBackUsbioPort;

			if(usbioPort == null) loopBackUsbioPort = new cUSBIOPort();
			else loopBackUsbioPort = usbioPort;

			try
			{
				eUSBIOErrorCode	status;

				// open usb.io port
				status = loopBackUsbioPort.Open((int)portInfo.PortId,cUSBIOEnum.Instance.DeviceList,cUSBIOEnum.Instance.DeviceClassGuid);
				checkStatusCode("cUSBIOCOM.Open PortOpenDevice",status);

				loopBackUsbioPort.Cycle();
				loopBackUsbioPort.Close();
			}
			catch(cUSBIOSerialPortException) { return false; }
			
			return true;
		}

		void onDataReceived(SerialDataReceivedEventArgs e)			{	if(dataReceived != null) dataReceived(this,e); }
		void onDataRead(cSerialPortCommunicationEventArgs e)		{	if(dataRead != null) dataRead(this,e); }
		void onDataWrite(cSerialPortCommunicationEventArgs e)		{	if(dataWrite != null) dataWrite(this,e); }
		void onError(cSerialPortInfoEventArgs e)					{	if(error != null) error(this,e); }
		void onInfo(cSerialPortInfoEventArgs e)						{	if(info != null) info(this,e); }
		void onDisconnected()			{	if(disconnected != null) disconnected(this,new EventArgs()); }

		public void Write(byte[] _buffer,int _offset,int _count)
		{	
			if(_buffer == null) throw new ArgumentNullException("The buffer passed is a null reference.");
			if(!open) throw new InvalidOperationException("The specified port is not open.");
			// Rejects a negative offset or count and ranges that run past the end; a zero count
			// with an in-range offset passes.
			if(_offset < 0 || (_offset+_count)>_buffer.Length || _count < 0) 
				throw new ArgumentOutOfRangeException("The offset or count parameters are outside a valid region of the buffer being passed. Either offset or count is less than zero.");

			if((_offset+_count) > _buffer.Length) throw new ArgumentException ("offset + count > length of the buffer");

			int	userId;
			// The ID is taken under writeBufferLock, so concurrent writers get distinct IDs.
			lock(writeBufferLock)
			{
				userId = this.nextWriteUserId;
				nextWriteUserId++;
			}

			this.onDataWrite(new cSerialPortCommunicationEventArgs(_buffer,_offset,_count));

			
			this.writeManualResetEvent.Reset();
			// A false return from the driver becomes an IOException naming its last error code.
			if(!usbioPort.Write(new cUSBIOBuffer(_buffer,_offset,_count,userId))) throw new IOException(string.Format("WriteData error ({0})",usbioPort.LastErrorCode.ToString()));
			this.writeManualResetEvent.Reset();

			
		}
		
		public int Read(byte[] _buffer,int _offset,int _count)
		{
			if(_buffer == null) throw new ArgumentNullException("The buffer passed is a null reference.");
			if((_offset+_count) > _buffer.Length) throw new ArgumentException ("offset + count > length of the buffer");
			if(_offset < 0 || _offset >= _buffer.Length || _count < 0) 
				throw new ArgumentOutOfRangeException("The offset or count parameters are outside a valid region of the buffer being passed. Either offset or count is less than zero.");

			if(!open) throw new InvalidOperationException("The specified port is not open.");
			int	count;
			// The timeout is measured from this moment across all waits, not per wait.
			DateTime	start = DateTime.Now;
			while(true)
			{
				lock(readBufferLock)
				{
					// The event is reset under the lock that the completion handler also takes, so
					// a chunk added after this check still sets it and ends the next wait early.
					readManualResetEvent.Reset();
					count = readBuffer.Count;
					// Copies at most _count of the buffered bytes: with 10 buffered and _count 4
					// it copies 4, and with 3 buffered it copies 3.
					count = (readBuffer.Count > _count) ? _count : readBuffer.Count;
					readBuffer.CopyTo(ref _buffer,_offset,count);
				
					// Returns as soon as at least one byte is copied; the timeout is checked only
					// while nothing is available.
					if(count > 0) break;
					if( ((DateTime.Now - start).TotalMilliseconds > readTimeout) && (readTimeout != InfiniteTimeout) ) throw new TimeoutException("No bytes were available to read.");
				}
				// Waits outside the lock so the handler can enqueue. The 50 ms bound makes the
				// timeout check run again even without a signal.
				readManualResetEvent.WaitOne(50,false);
			}

			this.onDataRead(new cSerialPortCommunicationEventArgs(_buffer,_offset,count));

			return count;
		}

		public event SerialDataReceivedEventHandler DataReceived
		{
			add		{ dataReceived += value; }
			remove	{ dataReceived -= value; }
		}
		public event dSerialPortCommunicationEventHandler DataRead
		{
			add		{ dataRead += value; }
			remove	{ dataRead -= value; }
		}
		public event dSerialPortCommunicationEventHandler DataWrite
		{
			add		{ dataWrite += value; }
			remove	{ dataWrite -= value; }
		}
		public event dSerialPortInfoEventHandler Error
		{
			add		{ error += value; }
			remove	{ error -= value; }
		}
		public event dSerialPortInfoEventHandler Info
		{
			add		{ info += value; }
			remove	{ info -= value; }
		}
		public event dDisconnected Disconnected
		{
			add		{ disconnected += value; }
			remove	{ disconnected -= value; }
		}
		public void DiscardInBuffer()
		{	
			// Clears the driver's buffers and the local buffer under readBufferLock, so no
			// completion can enqueue between the two. It needs an open port, because usbioPort is
			// dereferenced.
			lock(readBufferLock)
			{
				usbioPort.ClearReadBuffers();
				readBuffer.Clear();
			}
		}
		public void DiscardOutBuffer()
		{
			lock(writeBufferLock)
			{

			}
		}

		#region IDisposable Members

		public void Dispose()
		{
			// Closes the device before Component releases its own resources.
			this.Close();
			base.Dispose();
		}

		#endregion
	}
	/// <summary>
	/// Carries the USBIO status of a failed step; the text-only constructor leaves Error at its
	/// default value.
	/// </summary>
	public class cUSBIOSerialPortException: Exception
	{
		eUSBIOErrorCode error;

		public eUSBIOErrorCode Error
		{
			get	{ return error;	}
		}

		public cUSBIOSerialPortException(string _method,eUSBIOErrorCode _error):base(String.Format("Method {0} resulted in error {1}",_method,_error))
		{
			error = _error;
		}
		public cUSBIOSerialPortException(string _text):base(_text)
		{
		}
	}

}
