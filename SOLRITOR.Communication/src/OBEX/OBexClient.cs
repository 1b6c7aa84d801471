/*
 * Turns serial-port traffic into readable monitor lines and, optionally, a log file. It also
 * defines progress event data and a small reader for BEGIN/END framed records, which parses error
 * indicators. cSyviRexMonitor subscribes to a port's events when SerialPort is assigned. In OBEX
 * mode it buffers bytes until cObexPacket.BufferLengthOK accepts the buffer; in ATCMD mode it
 * splits bytes into text lines. Either way it raises MonitorWriteLine. cSyviRexLog subscribes to
 * its own MonitorWriteLine and writes timestamped lines to a file. Close sets a flag that makes
 * every handler stop processing, even partway through a chunk.
 */
using System;
using System.IO.Ports;
using System.IO;
using System.Windows.Forms;
using SOLRITOR.IO;
using SOLRITOR.Communication.OBEX;
using log4net;

namespace SOLRITOR.Communication.OBEX
{
	#region class cProgressEventArgs

	/// <summary>
	/// Carries a byte buffer with its length, a position and an item count; Data and Length are
	/// fixed at construction, while Position and ItemCount can be updated as progress advances.
	/// </summary>
	public class cProgressEventArgs : EventArgs
    {
        private byte[] data;
        private int position;
        private int itemCount;
        private int length;

        public byte[] Data
        {
            get { return data; }
        }

        public int Position
        {
            get { return position; }
            set { position = value; }
        }

        public int ItemCount
        {
            get { return itemCount; }
            set { itemCount = value; }
        }

        public int Length
        {
            get { return length; }
        }

        /// <summary>
        /// Parameters come in the order data, length, position, item count, which differs from the
        /// order of the properties.
        /// </summary>
        public cProgressEventArgs(byte[] _data, int _length, int _position, int _itemCount)
        {
            this.data = _data;
            this.length = _length;
            this.position = _position;
            this.itemCount = _itemCount;
        }
    }

	#endregion
}

namespace SOLRITOR.Communication.OBEX
{
	#region Object

	/// <summary>
	/// Base for records read line by line from a StreamReader, where the reader constructor may
	/// consume the opening BEGIN line itself.
	/// </summary>
	public class cVBase
	{
		protected			String						strContent = "";						    // Vollesnder Inhalt der vCard
		private				cPropertyParameters			beginParameters;							// Parameter der BEGIN-Zeile
		public cVBase()
		{
		}
		/// <summary>
		/// With _beginConsumed false, reads one line and throws ArgumentException at end of stream,
		/// or when the property name is neither BEGIN (any case) nor exactly NAME; NAME is virtual,
		/// so a derived class's override is used here.
		/// </summary>
		public cVBase( StreamReader _reader, bool _beginConsumed)
		{
			if ( ! _beginConsumed)
			{
				String aTempBuffer=_reader.ReadLine();
				if( aTempBuffer == null)
				    throw new ArgumentException("wrong source format");
				// The line is kept with a trailing newline so GetStreamLines can return it.
				strContent = strContent + aTempBuffer + "\n";
				cVPropertyParser	aParser = new cVPropertyParser( aTempBuffer);
				if (aParser.Name.ToUpper() !="BEGIN" && aParser.Name != NAME) throw new ArgumentException("wrong source format");
				// Stays null when the caller has already consumed the BEGIN line.
				beginParameters = aParser.Parameters;
			}
		}

		#region protected override string NAME
		/// <summary>
		/// zugehöriger Kartentyp (in Grossbuchstaben)
		/// </summary>
		protected virtual string NAME
		{
			// Derived classes override this; the base constructor uses it for the opening-line
			// check and derived parsers use it to find their END line.
			get{ return "BASE";}
		}
		#endregion

		#region string GetStreamLines
		/// <summary>
		/// gibt ungeparst den Originalinhalt des Streams zurück
		/// </summary>
		/// <returns></returns> 
		public string GetStreamLines()
		{
			// Returns only what was appended to strContent; the derived parser shown here does not
			// append its body lines, so this holds at most the opening line.
			return strContent;
		}
		#endregion
	}

	#endregion

	#region class cVErrorIndicators
	/// <summary>
	/// Record holding an integer error-indicator value and a critical flag, built either directly
	/// or by parsing lines until its END line.
	/// </summary>
	public class cVErrorIndicators : cVBase
	{
		private			int									intErrorIndicators				=0;
		private			bool								boolCriticalFlag				=false;

		/// <summary>
		/// Builds the record from values, without a stream, so strContent stays empty.
		/// </summary>
		public cVErrorIndicators(int _errorIndicators, bool _criticalFlag)
		{
			this.intErrorIndicators		=	_errorIndicators;
			this.boolCriticalFlag		=	_criticalFlag;
		}

		/// <summary>
		/// After the base constructor handles the opening line, reads until END with value NAME or
		/// end of stream; a missing END is not an error, and if a property repeats, its later value
		/// wins.
		/// </summary>
		public cVErrorIndicators( StreamReader _reader, bool _beginConsumed) : base(_reader, _beginConsumed)
        {
			String					strBuffer;

            while ((strBuffer = _reader.ReadLine()) != null)
            {
				cVPropertyParser aParser = new cVPropertyParser(strBuffer);

                // An END line with any other value falls through to the switch and is ignored, as
                // are unknown property names; these comparisons are case-sensitive, unlike the
                // BEGIN check.
                if	(aParser.Name == "END" && aParser.Value == NAME)
                break;

				switch (aParser.Name)
				{
					case "ERRINDICATORS":
						try
						{
							// Any conversion failure, such as non-numeric text or a value outside
							// Int32, leaves the indicators at 0.
							intErrorIndicators = Convert.ToInt32(aParser.Value);
						}
						catch
						{
							intErrorIndicators = 0;
						}
						break;

					case "CRITICALFLAG":
						try
						{
							// Any positive number sets the flag, so "1" gives true and "0" or "-1"
							// give false; non-numeric text also gives false.
							boolCriticalFlag = Convert.ToInt32(aParser.Value) > 0;
						}
						catch
						{
							boolCriticalFlag = false;
						}
						break;
                } //switch

			} //while (_reader.ReadLine())
		} //constructor

		#region string NAME
		protected override string NAME
		{
			get{ return "VERRINDICATORS";}
		}
		#endregion

		public bool CriticalFlag
		{
			get
			{
				return boolCriticalFlag;
			}
		}

		public int ErrorIndicators
		{
			get
			{
				return intErrorIndicators;
			}
		}

		/// <summary>
		/// For example, a critical record with indicators 3 gives "CriticalFlag True,
		/// ErrorIndicators 3".
		/// </summary>
		public override string ToString()
		{
			return string.Format("CriticalFlag {0}, ErrorIndicators {1}",
				   boolCriticalFlag, intErrorIndicators);
		}


		/// <summary>
		/// Returns null only on ArgumentException, that is, an empty stream or a wrong opening
		/// line; other exceptions from the reader or parser propagate to the caller.
		/// </summary>
		public static cVErrorIndicators GetVErrorIndicatorsFromStream(StreamReader _reader)
		{
			cVErrorIndicators aCommand;
			try
			{
				aCommand = new cVErrorIndicators(_reader, false);
			}
			catch(ArgumentException)
			{
				return null;
			}        
			return aCommand;
		}
	}
#endregion
}

namespace SOLRITOR.Communication
{
    #region class cSyviRexMonitor
    //########################################################################
    /// <summary>
    /// represents the SyviRex monitor window 
    /// </summary>
    public class cSyviRexMonitor 
    {
        /// <summary>
        /// Sizes both OBEX buffers; 65535 is also the largest value the ushort fill counters can
        /// hold.
        /// </summary>
        private const int MAX_OBEX_PACKET_LENGTH = 65535;

        /// <summary>
        /// Set by Close and checked before and during each chunk, so processing can stop partway
        /// through one.
        /// </summary>
        private bool closeRequest;
        private iCybeRaPortInterface serialPort;
        /// <summary>
        /// Number of bytes gathered so far toward the current outgoing OBEX packet.
        /// </summary>
        private ushort obexDataOutLength;
        /// <summary>
        /// Number of bytes gathered so far toward the current incoming OBEX packet.
        /// </summary>
        private ushort obexDataInLength;
        private eSyviRexCommunicationMode mode;

        /// <summary>
        /// Caps how many incoming OBEX bytes go into a monitor line and how long an outgoing AT
        /// line may grow; it is also passed on with OBEX lines.
        /// </summary>
        private int writeBytesLimit = 256;
        private string inLine = "";
        private string inLineHexa = "";
        private string outLine = "";
        private string outLineHexa = "";
        private byte[] obexDataOut = new byte[MAX_OBEX_PACKET_LENGTH];
        private byte[] obexDataIn = new byte[MAX_OBEX_PACKET_LENGTH];

        public event dMonitorWriteLineEventHandler MonitorWriteLine;
        public event dMonitorDataReceivedEventHandler MonitorDataReceived;

        #region constructor
        //---------------------------------------------------------------------
        public cSyviRexMonitor()
        {
        }
        #endregion
        #region int WriteBytesLimit
        //---------------------------------------------------------------------
        public int WriteBytesLimit
        {
            get
            {
                return this.writeBytesLimit;
            }
            set
            {
                this.writeBytesLimit = value;
            }
        }
        #endregion
        #region void SerialPort
        //---------------------------------------------------------------------
        public iCybeRaPortInterface SerialPort
        {
            get
            {
                return serialPort;
            }
            // Each assignment adds all five handlers again and removes none from a port set
            // earlier.
            set
            {
                serialPort = value;
                if (serialPort != null)
                {
                    serialPort.DataReceived += new SerialDataReceivedEventHandler(onDataReceived);
                    serialPort.DataRead += new dSerialPortCommunicationEventHandler(onDataRead);
                    serialPort.DataWrite += new dSerialPortCommunicationEventHandler(onDataWrite);
                    serialPort.Error += new dSerialPortInfoEventHandler(onError);
                    serialPort.Info += new dSerialPortInfoEventHandler(onInfo);
                }
            }
        } //SerialPort
        #endregion
        #region eSyviRexCommunicationMode Mode
        //---------------------------------------------------------------------
        public eSyviRexCommunicationMode Mode
        {
            get
            {
                return this.mode;
            }
            set
            {
                // Clears partial lines and OBEX buffers only on an actual change, so bytes
                // gathered under one mode are never interpreted under another.
                if (mode != value)
                {
                    mode = value;
                    outLine = "";
                    outLineHexa = "";
                    inLine = "";
                    inLineHexa = "";
                    obexDataInLength = 0;
                    obexDataOutLength = 0;
                }
            }
        }
        #endregion

        #region void onMonitorWriteLine(cMonitorWriteLineEventArgs e)
        //---------------------------------------------------------------------
        private void onMonitorWriteLine(cMonitorWriteLineEventArgs e)
        {
            // The null check lets the monitor run with no subscribers.
            if (MonitorWriteLine != null) 
            {
                MonitorWriteLine(this, e);
            }
        } //onMonitorWriteLine
        #endregion
        #region onMonitorDataReceived
        //-------------------------------------------------------------------------
        private void onMonitorDataReceived(cMonitorDataReceivedEventArgs e)
        {
            if (MonitorDataReceived != null)
                MonitorDataReceived(this, e);
        } //onMonitorDataReceived(e)
        #endregion
        #region void onDataRead(object sender, 
        //---------------------------------------------------------------------
        private void onDataRead(object _sender, cSerialPortCommunicationEventArgs _e)
        {
            int dataBytesToRead;
            // The raw MonitorDataReceived report below is skipped as well once Close has been
            // called.
            if (this.closeRequest) return;

            // Only the first 4096 bytes of a chunk are parsed, although the full count is reported
            // raw; with Count 5000, all 5000 bytes are reported but bytes 4096 to 4999 never reach
            // the OBEX buffer or an AT line.
            dataBytesToRead = _e.Count > 4096 ? 4096 : _e.Count;

            this.onMonitorDataReceived(new cMonitorDataReceivedEventArgs(_e.Data, _e.Count));

            switch (this.mode)
            {
                case eSyviRexCommunicationMode._OBEX:
                    int n;
                    for (n = 0; n < dataBytesToRead; n++)
                    {
                        if (this.closeRequest) return;

                        // When the buffer is full, the counter drops to 0 and the current byte is
                        // not stored, so the partial packet is discarded and collection restarts
                        // with the next byte.
                        if (this.obexDataIn.Length > this.obexDataInLength)
                        {
                            this.obexDataIn[this.obexDataInLength++] = _e.Data[_e.OffSet + n];
                        } //if
                        else 
                        {
                            // array overflow
                            this.obexDataInLength = 0;
                        }
                    } //for
                    // Checked once per chunk after all of its bytes are buffered; on success at
                    // most writeBytesLimit bytes are shown, so a 300-byte packet with the default
                    // 256 shows 256, and the buffer is then emptied for the next packet.
                    if (cObexPacket.BufferLengthOK(obexDataIn, obexDataInLength))
                    {
						// display what we have got to do now 
						onMonitorWriteLine(new cMonitorWriteLineEventArgs(
							eSyviRexMonitorGroup.COMMUNICATION, // Group
							this.mode, // Mode
							eSyviRexCommunicationDirection.IN, // Direction
							this.obexDataIn,  // DataIn
							0, 
							(int) (this.obexDataInLength > this.writeBytesLimit ? this.writeBytesLimit : this.obexDataInLength),
							this.writeBytesLimit));

                        this.obexDataInLength = 0;
                    } //if
                    break;

                case eSyviRexCommunicationMode.ATCMD:
                    int i;
                    string aStringToWrite;
                    // CR and LF are kept out of the line; every other byte is appended as a char,
                    // and as two hex digits to inLineHexa.
                    for (i = _e.OffSet; i < _e.OffSet + dataBytesToRead; i++)
                    {
                        if (this.closeRequest) return;

                        if ((_e.Data[i] != 0x0a) && (_e.Data[i] != 0x0d))
                        {
                            // Convert.ToString gives lowercase hex without padding, so a leading
                            // "0" is added and the last two characters are kept: 0x07 becomes
                            // "007" and then "07", while 0x41 becomes "041" and then "41".
                            aStringToWrite = "0" + Convert.ToString(_e.Data[i], 16);
                            aStringToWrite = aStringToWrite.Substring(aStringToWrite.Length - 2);
                            this.inLine += (char) _e.Data[i];
                            this.inLineHexa += aStringToWrite;
                        } 
                        // Only LF ends an incoming line, and empty lines are not emitted, so the
                        // CR/LF pair in "OK\r\n" yields a single "OK" entry; the hex text is
                        // cleared but never sent.
                        if ((_e.Data[i] == 0x0a) && (this.inLine != null) && (this.inLine.Length > 0))
                        {
                            this.onMonitorWriteLine(new cMonitorWriteLineEventArgs(
                                eSyviRexMonitorGroup.COMMUNICATION, this.mode, 
                                eSyviRexCommunicationDirection.IN, this.inLine));
                            this.inLine = this.inLineHexa = "";
                        } //if
                    } //for
                    break;
            } //switch
        } //onDataRead
        #endregion
        #region void onDataReceived(object sender, 		SerialDataReceivedEventArgs e)
        //---------------------------------------------------------------------
        private void onDataReceived(object _sender, System.IO.Ports.SerialDataReceivedEventArgs _e)
        {
            // not implemented, using cSerialPort.DataRead instead
        } //onDataReceived
        #endregion
        #region void onDataWrite(object 
        //---------------------------------------------------------------------
        private void onDataWrite(object _sender, cSerialPortCommunicationEventArgs _e)
        {
            if (this.closeRequest) return;

            switch (this.mode)
            {
                case eSyviRexCommunicationMode._OBEX:
                    int n;
                    // Unlike the read side, the whole chunk is taken here, with no 4096 cap.
                    for (n = 0; n < _e.Count; n++)
                    {
                        if (this.closeRequest) return;

                        // The counter resets before the next write would reach the last slot, so
                        // at most 65534 bytes are buffered and the partial packet is lost on wrap.
                        if (this.obexDataOutLength + 1 >= this.obexDataOut.Length) this.obexDataOutLength = 0;
                        this.obexDataOut[this.obexDataOutLength++] = _e.Data[_e.OffSet + n];
                    } //for
                    // Outgoing packets are shown at full length; writeBytesLimit is only passed
                    // along.
                    if (cObexPacket.BufferLengthOK(this.obexDataOut, this.obexDataOutLength))
                    {
						onMonitorWriteLine(new cMonitorWriteLineEventArgs(
							eSyviRexMonitorGroup.COMMUNICATION, // Group
							this.mode, // Mode
							eSyviRexCommunicationDirection.OUT, // Direction
							this.obexDataOut, // Data
							0, 
							(int) this.obexDataOutLength,
							this.writeBytesLimit));
                        this.obexDataOutLength = 0;
                    } //if
                    break;

                case eSyviRexCommunicationMode.ATCMD:
                // Any mode other than _OBEX is split into lines here, whereas on the read side
                // such modes get only the raw report.
                default:
                    for (int i = _e.OffSet; i < _e.OffSet + _e.Count; i++)
                    {
                        if (this.closeRequest) return;

                        // Characters beyond writeBytesLimit are dropped from the line; LF is
                        // ignored.
                        if (this.outLine.Length < this.writeBytesLimit && (_e.Data[i] != 0x0a) && (_e.Data[i] != 0x0d))
                        {
                            this.outLine += (char) _e.Data[i];
                        } 
                        // CR ends an outgoing line and the line is emitted even if empty, so
                        // "AT\r\n" yields "AT" at the CR.
                        if (_e.Data[i] == 0x0d)
                        {
                            onMonitorWriteLine(new cMonitorWriteLineEventArgs(
                                eSyviRexMonitorGroup.COMMUNICATION, this.mode,
                                eSyviRexCommunicationDirection.OUT, this.outLine));
                            this.outLine = "";
                        } //if
                    } //for
                    break;
            } //switch
        } //onDataWrite
        #endregion
        #region void onError(object sender, cSerialPortInfoEventArgs error)
        //---------------------------------------------------------------------
        private void onError(object _sender, cSerialPortInfoEventArgs _error)
        {
            // Port errors are shown at HIGH level, and port info at INFO level below.
            onMonitorWriteLine(new cMonitorWriteLineEventArgs(eSyviRexErrorLevel.HIGH, _error.Text));
        } //onError
        #endregion
        #region void onInfo(object sender, cSerialPortInfoEventArgs info)
        //---------------------------------------------------------------------
        private void onInfo(object _sender, cSerialPortInfoEventArgs _info)
        {
            onMonitorWriteLine(new cMonitorWriteLineEventArgs(eSyviRexErrorLevel.INFO, _info.Text));
        } //onInfo
        #endregion

        #region void Close()
        //---------------------------------------------------------------------
        public virtual void Close()
        {
            // Handlers stay subscribed; they simply return from now on.
            this.closeRequest = true;
        } //Close
        #endregion

        #region void WriteErrorLine(eSyviRexErrorLevel _level, string _text)
        //---------------------------------------------------------------------
        public void WriteErrorLine(eSyviRexErrorLevel _level, string _text)
        {
            // Lets callers add their own error or info lines to the same stream of monitor lines.
            onMonitorWriteLine(new cMonitorWriteLineEventArgs(_level, _text));
        } //WriteErrorLine
        #endregion
    } //class cSyviRexMonitor
	#endregion

    #region class cSyviRexLog
    //########################################################################
    /// <summary>
    /// represents the SyviRex log window 
    /// </summary>
    public class cSyviRexLog : cSyviRexMonitor , IDisposable
    {
        /// <summary>
        /// Gates writeLog; closeLog clears it before taking the lock, so writes arriving after that
        /// return early.
        /// </summary>
        private bool createLogFile;
        private bool appendLogFile;
        private TextWriter log;
        private FileInfo fiLog;
        /// <summary>
        /// Serialises writing a line against closing the writer.
        /// </summary>
        private object monitorLock = new object();

        /// <summary>
        /// Direction prefixes written in front of communication lines.
        /// </summary>
        private const string DIRECTION_IN = "<< ";
        private const string DIRECTION_OUT = ">> ";
        //---------------------------------------------------------------------
        public cSyviRexLog(bool _createLogFile, bool _appendLogFile)
        {
            // Must be assigned before CreateLogFile, because createLog reads it to choose the file
            // name and the open mode.
            appendLogFile = _appendLogFile;
            CreateLogFile = _createLogFile;
        } //constructor
        #region bool AppendLogFile
        //---------------------------------------------------------------------
        public bool AppendLogFile
        {
            // Has no effect on a log that is already open, since createLog keeps an existing file
            // and writer.
            set
            {
                this.appendLogFile = value;												   
            }
        }
        #endregion
        #region bool CreateLogFile
        //---------------------------------------------------------------------
        public bool CreateLogFile
        {
            set
            {
                // Removing before adding keeps exactly one subscription, even when true is set
                // repeatedly.
                if (value)
                {
                    this.createLog();
                    MonitorWriteLine -= new dMonitorWriteLineEventHandler(onWriteLineEventHandler);
                    MonitorWriteLine += new dMonitorWriteLineEventHandler(onWriteLineEventHandler);
                } //if
                else
                {
                    this.closeLog();
                } //else
                // Assigned last: on false, closeLog has already cleared it; on true, writes are
                // enabled only once the writer exists.
                this.createLogFile = value;
            }
        }
        #endregion

        #region void Close()
        //---------------------------------------------------------------------
        public override void Close()
        {
            // The log is closed before the base flag is set, so closing twice, for example Close
            // followed by Dispose, only finds the writer already gone.
            this.closeLog();
            base.Close();
        } //Close
        //---------------------------------------------------------------------
        public void Dispose()
        {
            this.Close();
        }
        #endregion

        #region void createLog
        //---------------------------------------------------------------------
        private void createLog()
        {
            DirectoryInfo di = new DirectoryInfo(Application.UserAppDataPath);
            // Application.UserAppDataPath ends in company, product and version folders, so two
            // levels up is the company folder, where "log" is created if it does not exist.
            DirectoryInfo diArea = di.Parent.Parent;
            DirectoryInfo di2 = diArea.CreateSubdirectory("log");

            if (fiLog == null) 
            {
                // Append mode writes to a file per day, named with unpadded day, month and year;
                // otherwise one fixed Communication.log is overwritten by CreateText.
                if (appendLogFile)
                    fiLog = new FileInfo(di2.ToString()+string.Format("\\Communication_{0}_{1}_{2}.log",
                        System.DateTime.Now.Day,System.DateTime.Now.Month,System.DateTime.Now.Year));
                else
                    fiLog = new FileInfo(di2.ToString()+"\\Communication.log");
            }
            if (log == null) 
            {
                if (appendLogFile)
                    log = TextWriter.Synchronized(fiLog.AppendText());
                else
                    log = TextWriter.Synchronized(fiLog.CreateText());
            }
        } //createLog
        #endregion
        #region void writeLog
        //---------------------------------------------------------------------
        private void writeLog(string data)
        {
            if (!createLogFile) return;
            lock (monitorLock)
            {
                // A line consisting of a bare direction prefix is skipped.
                if ((data == DIRECTION_IN) || (data == DIRECTION_OUT))
                    return;

                if (log == null) return;

                // Pads the millisecond to three digits: 7 gives "007" and then "007", while 45
                // gives "0045" and then "045".
                string ms = ("00" + System.DateTime.Now.Millisecond);
                ms = ms.Substring(ms.Length - 3);

                log.WriteLine(string.Format("{0} {1} {2}",System.DateTime.Now.ToLongTimeString(),ms,data));
            }
        } //writeLog
        #endregion
        #region void onWriteLineEventHandler
        //---------------------------------------------------------------------
        private void onWriteLineEventHandler(object _sender, cMonitorWriteLineEventArgs _e)
        {
            string tmp = "";
            // Communication lines become prefix, mode name and text; HIGH errors become ERROR
            // lines, INFO and LOW become INFO lines; other groups or levels leave tmp empty and
            // nothing is written.
            switch (_e.Group)
            {
                case eSyviRexMonitorGroup.COMMUNICATION:
                    tmp = string.Format("{0} {1} {2}",(_e.Direction==eSyviRexCommunicationDirection.IN?DIRECTION_IN:DIRECTION_OUT)
                        ,_e.Mode.ToString(),_e.Text);
                    break;
                case eSyviRexMonitorGroup.ERROR:
                    switch (_e.ErrorLevel) 
                    {
                        case eSyviRexErrorLevel.HIGH:
                            tmp = string.Format("ERROR {0}", _e.Text);
                            break;
                        case eSyviRexErrorLevel.INFO:
                        case eSyviRexErrorLevel.LOW:
                            tmp = string.Format("INFO {0}", _e.Text);
                            break;
                    }
                    break;
            }
            if (tmp.Length > 0 ) writeLog(tmp);
        } //onWriteLineEventHandler
        #endregion
        #region void closeLog()
        //---------------------------------------------------------------------
        // closes the log file and frees related ressources
        //---------------------------------------------------------------------
        private void closeLog()
        {
            // Cleared before the lock so that concurrent writeLog calls stop at their first check.
            createLogFile = false;
            lock (monitorLock)
            {
                if (fiLog != null) 
                {
                    // Clearing the file reference makes the next createLog choose the file name
                    // afresh from appendLogFile.
                    fiLog = null;
                }
                if (log != null) 
                {
                    this.log.Flush();
                    this.log.Close();
                    this.log.Dispose();
                    this.log = null;
                    System.GC.Collect();
                }
            }
        }
        #endregion
    } //class cSyviRexLog
	#endregion
} //namespace
