using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using SOLRITOR.IO;
using SOLRITOR.Communication.Interfaces;

namespace SOLRITOR.Communication.OBEX
{
	/// <summary>
	/// OBEX client (IrOBEX framing) on the driver's port, used after the device was switched from
	/// AT into OBEX (cBasicDriver.StartObex). Requests: CONNECT, DISCONNECT, GET (repeated while
	/// the device answers Continue), PUT (Body packets, then End-of-Body with the final bit), ABORT.
	/// Parameters of a request go in the Application-Parameters header. Objects of this class:
	/// device info "telecom/devinfo.txt", identificators "setting/ident.ide", languages
	/// "settings/lang.lng", audio menus "telecom/audiomenu.txt", SD card state
	/// "telecom/state_sdc.txt", memory "setting/memory.mem" (parameters offset, address[, length],
	/// 16 bit each) and the SD card hidden section "setting/sdhidden.dat" (parameter position,
	/// 32 bit); numbers in parameters are little-endian (BitConverter), as in the model clients.
	/// The IrMC objects the phone models share: phone book "telecom/pb.vcf" (GET, application
	/// parameter 1 = changed contacts only; PUT with no body clears it), "telecom/pb/info.log", one
	/// contact "telecom/pb/luid/LUID.vcf" (PUT with body writes it, PUT without body deletes it, PUT
	/// to "telecom/pb/luid/.vcf" adds one and the answer carries the new LUID as application
	/// parameter), deleted contacts "telecom/pb/luid/del.log" (one LUID a line; PUT without body
	/// clears it); call lists "telecom/ich.vcf", "och.vcf", "mch.vcf"; messages "telecom/msg/in.pdu",
	/// "telecom/msg/out.pdu" (application parameter as for the phone book) and "telecom/msg/info.log".
	/// An error response throws a ComLibraryException with the matching OBEX_RESP_* code.
	/// </summary>
	public class cObexClient
	{
		protected const int OBEX_RESPONSE_TIMEOUT = 10000;
		protected const int OBEX_PUT_TIMEOUT = 10000;
		private const int OBEX_CONNECT_TIMEOUT = 3000;
		private const int OBEX_ABORT_TIMEOUT = 1000;
		private const ushort OBEX_MAX_PACKET_LENGTH = 0xFFFF;
		private const ushort OBEX_MIN_PACKET_LENGTH = 255;
		private const byte OBEX_VERSION = 0x10;

		protected iCybeRaPortInterface serialPort;

		private bool connected;
		private bool hasConnectionId;
		private uint connectionId;
		private ushort maxPacketLength = OBEX_MIN_PACKET_LENGTH;
		private volatile bool aborted;
		private int transferThreadId = -1;
		private int abortThreadId = -1;
		private object transferLock = new object();

		public event dCommunicationPortDisconnected OnDisconnected;
		public event dSerialPortInfoEventHandler OnInfo;
		/// <summary>
		/// Raised per packet with the number of body bytes sent (PUT) or, through
		/// standardProgressEventHandler, received (GET).
		/// </summary>
		public event dCommunicationProgressEventHandler OnProgress;
		/// <summary>
		/// Raised per GET response packet; Data is the body received so far (for a GET into a
		/// caller's stream: this packet's body), Position and ItemCount carry over between packets.
		/// </summary>
		public event dProgressEventHandler OnInternalProgress;

		public cObexClient(iCybeRaPortInterface _port)
		{
			if (_port == null)
			{
				throw new ArgumentNullException("_port is null");
			}
			serialPort = _port;
		}

		public bool Connected { get { return connected; } }

		public bool Aborted { get { return aborted; } }

		#region session

		public virtual bool Connect()
		{
			lock (transferLock)
			{
				begin();
				connected = false;
				hasConnectionId = false;
				maxPacketLength = OBEX_MIN_PACKET_LENGTH;
				try
				{
					cObexConnectClientPacket request = new cObexConnectClientPacket();
					request.ObexVersion = OBEX_VERSION;
					request.ObexFlags = 0;
					request.ObexMaxPacketSize = OBEX_MAX_PACKET_LENGTH;
					sendPacket(request);
					byte[] data = receivePacketData(OBEX_CONNECT_TIMEOUT);
					if (data == null)
					{
						return false;
					}
					cObexConnectServerPacket response = new cObexConnectServerPacket(data);
					if (response.ResponseCode != eResponseCode.Success)
					{
						onInfoEvent(new cSerialPortInfoEventArgs("OBEX connect refused: " + response.ResponseCode));
						return false;
					}
					maxPacketLength = Math.Max(OBEX_MIN_PACKET_LENGTH, Math.Min(OBEX_MAX_PACKET_LENGTH, response.ObexMaxPacketSize));
					cObexHeader id = response[eHeaderCode.ConnectionID];
					if (id != null)
					{
						hasConnectionId = true;
						connectionId = (uint)id.HeaderValue;
					}
					connected = true;
					return true;
				}
				catch (ComLibraryException _e)
				{
					if (_e.ErrorCode == ComLibraryException.eComLibraryErrorCode.COM_IO_ERROR)
					{
						throw;
					}
					onInfoEvent(new cSerialPortInfoEventArgs("OBEX connect failed: " + _e.Message));
					return false;
				}
				catch (ArgumentException)
				{
					return false;
				}
				finally
				{
					end();
				}
			}
		}

		/// <returns>true when the device confirmed the disconnect</returns>
		public virtual bool Disconnect()
		{
			lock (transferLock)
			{
				begin();
				try
				{
					cObexClientPacket request = new cObexDisconnectClientPacket();
					addConnectionId(request);
					sendPacket(request);
					byte[] data = receivePacketData(OBEX_CONNECT_TIMEOUT);
					return data != null && cObexPacket.GetPacketResponseCode(data) == eResponseCode.Success;
				}
				catch (ComLibraryException)
				{
					return false;
				}
				finally
				{
					connected = false;
					hasConnectionId = false;
					end();
				}
			}
		}

		/// <summary>
		/// Stops the running transfer: it sends ABORT to the device and ends with OBEX_ABORTED.
		/// </summary>
		public void Abort()
		{
			aborted = true;
		}

		/// <summary>
		/// Aborts only a transfer running on the given managed thread, or the next one it begins.
		/// </summary>
		public void Abort(int _managedThreadId)
		{
			abortThreadId = _managedThreadId;
			if (transferThreadId == _managedThreadId)
			{
				aborted = true;
			}
		}

		#endregion

		#region objects

		public cDeviceInfo GetDeviceInfo()
		{
			return new cDeviceInfo(new StreamReader(new MemoryStream(getObexObject("telecom/devinfo.txt"))));
		}

		public virtual byte[] GetIdentificators()
		{
			return getObexObject("setting/ident.ide");
		}

		public cVLangArray GetLanguages()
		{
			return new cVLangArray(new MemoryStream(getObexObject("settings/lang.lng")));
		}

		public cAudioMenuList GetAudioMenuList()
		{
			cAudioMenuList list = new cAudioMenuList();
			list.ParseSource(getObexObject("telecom/audiomenu.txt"));
			return list;
		}

		public cVDataDiskState GetDataDiskState()
		{
			return new cVDataDiskState(new StreamReader(new MemoryStream(getObexObject("telecom/state_sdc.txt"))));
		}

		public byte[] GetMemory(ushort _offSet, ushort _address, ushort _length)
		{
			return getObexObject("setting/memory.mem", concat(BitConverter.GetBytes(_offSet), BitConverter.GetBytes(_address), BitConverter.GetBytes(_length)));
		}

		public bool SetMemory(ushort _offSet, ushort _address, byte[] _data)
		{
			put(OBEX_RESPONSE_TIMEOUT, "setting/memory.mem", concat(BitConverter.GetBytes(_offSet), BitConverter.GetBytes(_address)), new MemoryStream(_data));
			return true;
		}

		public bool WriteSDHiddenSection(byte[] _data, uint _position)
		{
			put(OBEX_RESPONSE_TIMEOUT, "setting/sdhidden.dat", BitConverter.GetBytes(_position), new MemoryStream(_data));
			return true;
		}

		/// <summary>
		/// GET into a stream. An abort (or a negative timeout, which waits without limit until an
		/// abort) ends the transfer without an exception; the result is the last response code,
		/// Continue when the device was still sending.
		/// </summary>
		public eResponseCode GetObexObjectStream(string _objectName, byte[] _param, Stream _outputStream, int _timeOut)
		{
			return getObexObjectStream(_objectName, _param, _outputStream, _timeOut);
		}

		#endregion

		#region IrMC phone book

		protected static StreamReader reader(byte[] _data)
		{
			return new StreamReader(new MemoryStream(_data));
		}

		public cVCardArray GetPhoneBook(bool _changedOnly, eFormatedNameOrder _formatedNameOrder)
		{
			byte[] response = getObexObject("telecom/pb.vcf", new byte[] { (byte)(_changedOnly ? 1 : 0) });
			return new cVCardArray(new MemoryStream(response), _formatedNameOrder);
		}

		public cPhoneBookInfo GetPhoneBookInfo()
		{
			return new cPhoneBookInfo(reader(getObexObject("telecom/pb/info.log")));
		}

		public bool DeletePhoneBookItem(string _luid)
		{
			putObexObject(OBEX_PUT_TIMEOUT, "telecom/pb/luid/" + _luid + ".vcf");
			return true;
		}

		public bool ChangePhoneBookItem(cVCard _item)
		{
			putObexObject(OBEX_PUT_TIMEOUT, "telecom/pb/luid/" + _item.LUID + ".vcf", Encoding.UTF8.GetBytes(_item.ToString_FirstName_LastName()));
			return true;
		}

		/// <summary>
		/// The new LUID comes back as application parameter: tag, length, then the LUID in ASCII.
		/// Without it the contact counts as not added.
		/// </summary>
		public bool AddPhoneBookItem(cVCard _item, out string _luid)
		{
			_luid = null;
			cObexServerPacket response = putObexObject(OBEX_PUT_TIMEOUT, "telecom/pb/luid/.vcf", Encoding.UTF8.GetBytes(_item.ToString_FirstName_LastName()));
			if (response == null || response[eHeaderCode.AppParameters] == null) return false;
			byte[] parameter = (byte[])response[eHeaderCode.AppParameters].HeaderValue;
			_luid = Encoding.ASCII.GetString(parameter, 2, parameter[1]);
			return true;
		}

		public bool DeleteWholePhoneBook()
		{
			putObexObject(OBEX_PUT_TIMEOUT, "telecom/pb.vcf");
			return true;
		}

		/// <summary>
		/// A contact without LUID is added (and gets its new LUID), the others are changed.
		/// </summary>
		/// <returns>the number of contacts that failed</returns>
		public int ChangeOrAddPhoneBookItems(cVCardArray _items)
		{
			int failed = 0;
			foreach (cVCard item in _items)
			{
				bool done;
				try
				{
					if (string.IsNullOrEmpty(item.LUID))
					{
						string luid;
						done = AddPhoneBookItem(item, out luid);
						if (done) item.LUID = luid;
					}
					else done = ChangePhoneBookItem(item);
				}
				catch (ComLibraryException) { done = false; }
				if (!done) failed++;
			}
			return failed;
		}

		/// <returns>LUIDs (strings) of the contacts deleted on the phone since the log was cleared</returns>
		public ArrayList GetPhoneBookDeleteLog()
		{
			ArrayList luids = new ArrayList();
			foreach (string line in Regex.Split(Encoding.ASCII.GetString(getObexObject("telecom/pb/luid/del.log")), "\r?\n"))
				if (line.Length > 0) luids.Add(line);
			return luids;
		}

		public bool ClearPhoneBookDeleteLog()
		{
			putObexObject(OBEX_PUT_TIMEOUT, "telecom/pb/luid/del.log");
			return true;
		}

		#endregion

		#region IrMC calls and messages

		/// <summary>
		/// Each call is tagged with its list ("IN", "OUT", "MISSED"), which the call history shows and matches calls by.
		/// </summary>
		public cVCardArray GetCallList(eCallListType _type)
		{
			string name = _type == eCallListType.IN ? "ich" : (_type == eCallListType.OUT ? "och" : "mch");
			cVCardArray calls = new cVCardArray(new MemoryStream(getObexObject("telecom/" + name + ".vcf")));
			foreach (cVCard call in calls)
				call.Tag = new[] { "IN", "OUT", "MISSED" }[(int)_type];
			return calls;
		}

		public cVPDUArray GetSMS(eMessageListType _list, bool _changedOnly)
		{
			string name = _list == eMessageListType.IN ? "telecom/msg/in.pdu" : "telecom/msg/out.pdu";
			return new cVPDUArray(getObexObject(name, new byte[] { (byte)(_changedOnly ? 1 : 0) }), _list);
		}

		public cSMSInfo GetSMSInfo()
		{
			return new cSMSInfo(reader(getObexObject("telecom/msg/info.log")));
		}

		#endregion

		#region GET

		protected byte[] getObexObject(string _objectName)
		{
			eResponseCode responseCode;
			return getObexObject(_objectName, null, out responseCode, OBEX_RESPONSE_TIMEOUT);
		}

		protected byte[] getObexObject(string _objectName, byte[] _param)
		{
			eResponseCode responseCode;
			return getObexObject(_objectName, _param, out responseCode, OBEX_RESPONSE_TIMEOUT);
		}

		protected byte[] getObexObject(string _objectName, out eResponseCode _responseCode, int _timeOut)
		{
			return getObexObject(_objectName, null, out _responseCode, _timeOut);
		}

		protected byte[] getObexObject(string _objectName, byte[] _param, out eResponseCode _responseCode)
		{
			return getObexObject(_objectName, _param, out _responseCode, OBEX_RESPONSE_TIMEOUT);
		}

		protected byte[] getObexObject(string _objectName, byte[] _param, out eResponseCode _responseCode, int _timeOut)
		{
			MemoryStream body = new MemoryStream();
			_responseCode = get(_objectName, _param, body, _timeOut, true, true);
			return body.ToArray();
		}

		protected eResponseCode getObexObject(string _objectName, byte[] _param, Stream _outputStream)
		{
			return get(_objectName, _param, _outputStream, OBEX_RESPONSE_TIMEOUT, true, false);
		}

		protected eResponseCode getObexObjectStream(string _objectName, byte[] _param, Stream _outputStream, int _timeOut)
		{
			return get(_objectName, _param, _outputStream, _timeOut, false, false);
		}

		private eResponseCode get(string _objectName, byte[] _param, Stream _output, int _timeOut, bool _abortThrows, bool _wholeBody)
		{
			lock (transferLock)
			{
				begin();
				try
				{
					cObexClientPacket request = new cObexClientPacket(eRequestCode.Get, true);
					addConnectionId(request);
					request.AddObexHeader(new cObexHeader(eHeaderCode.Name, _objectName));
					if (_param != null)
					{
						request.AddObexHeader(new cObexHeader(eHeaderCode.AppParameters, _param));
					}

					MemoryStream whole = _wholeBody ? (MemoryStream)_output : null;
					cProgressEventArgs progress = null;
					int totalLength = 0;
					eResponseCode code = eResponseCode._UNKNOWN;
					while (true)
					{
						// an abort asked for before this request: no request goes out, whose answer would come after the ABORT's
						if (!aborted)
							sendPacket(request);
						byte[] data = receivePacketData(_timeOut);
						if (data == null)
						{
							abortTransfer();
							if (_abortThrows)
							{
								throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.OBEX_ABORTED, "OBEX GET of " + _objectName + " aborted");
							}
							return code;
						}
						cObexServerPacket response = new cObexServerPacket(data);
						code = response.ResponseCode;
						if (code != eResponseCode.Continue && code != eResponseCode.Success)
						{
							throw responseException(code, "GET " + _objectName);
						}
						if (response[eHeaderCode.Length] != null)
						{
							totalLength = (int)(uint)response[eHeaderCode.Length].HeaderValue;
						}
						byte[] chunk = bodyOf(response);
						if (chunk != null)
						{
							_output.Write(chunk, 0, chunk.Length);
							if (OnInternalProgress != null)
							{
								progress = new cProgressEventArgs(whole != null ? whole.ToArray() : chunk, totalLength,
									(progress == null || whole == null) ? 0 : progress.Position, progress == null ? 0 : progress.ItemCount);
								OnInternalProgress(this, progress);
							}
						}
						if (code == eResponseCode.Success)
						{
							return code;
						}
						if (aborted)
						{
							abortTransfer();
							if (_abortThrows)
							{
								throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.OBEX_ABORTED, "OBEX GET of " + _objectName + " aborted");
							}
							return code;
						}
						request = new cObexClientPacket(eRequestCode.Get, true);
						addConnectionId(request);
					}
				}
				finally
				{
					end();
				}
			}
		}

		/// <summary>
		/// Raises OnProgress with the number of body bytes the packet added.
		/// </summary>
		protected void standardProgressEventHandler(object sender, cProgressEventArgs e)
		{
			int received = e.Data.Length - e.Position;
			e.Position = e.Data.Length;
			onProgress(new cCommunicationProgressEventArgs(received));
		}

		#endregion

		#region PUT

		/// <summary>
		/// PUT without body: the device deletes (or runs) the object.
		/// </summary>
		protected cObexServerPacket putObexObject(int _timeOut, string _objectName)
		{
			return put(_timeOut, _objectName, null, null);
		}

		protected cObexServerPacket putObexObject(int _timeOut, string _objectName, byte[] _data)
		{
			return put(_timeOut, _objectName, null, new MemoryStream(_data));
		}

		/// <param name="_unicode">true: body in UTF-16BE, false: ASCII</param>
		protected cObexServerPacket putObexObject(int _timeOut, string _objectName, string _text, bool _unicode)
		{
			return putObexObject(_timeOut, _objectName, (_unicode ? Encoding.BigEndianUnicode : Encoding.ASCII).GetBytes(_text));
		}

		/// <returns>the body of the device's answer (null when it has none)</returns>
		protected byte[] putObexObject(int _timeOut, string _objectName, string _text, out eResponseCode _responseCode)
		{
			cObexServerPacket response = putObexObject(_timeOut, _objectName, _text, false);
			_responseCode = response.ResponseCode;
			return bodyOf(response);
		}

		/// <summary>
		/// Sends the stream from its position to its end.
		/// </summary>
		protected eResponseCode putObexObject(int _timeOut, string _objectName, Stream _data)
		{
			return put(_timeOut, _objectName, null, _data).ResponseCode;
		}

		private cObexServerPacket put(int _timeOut, string _objectName, byte[] _param, Stream _body)
		{
			lock (transferLock)
			{
				begin();
				try
				{
					cObexClientPacket request = new cObexClientPacket(eRequestCode.Put, false);
					addConnectionId(request);
					request.AddObexHeader(new cObexHeader(eHeaderCode.Name, _objectName));
					if (_body != null)
					{
						request.AddObexHeader(new cObexHeader(eHeaderCode.Length, (UInt32)(_body.Length - _body.Position)));
					}
					if (_param != null)
					{
						request.AddObexHeader(new cObexHeader(eHeaderCode.AppParameters, _param));
					}
					while (true)
					{
						int sent = 0;
						bool final = true;
						if (_body != null)
						{
							// Body header prefix is 3 bytes.
							byte[] chunk = new byte[Math.Max(0, maxPacketLength - request.Length - 3)];
							sent = readFull(_body, chunk);
							final = _body.Position >= _body.Length;
							request.AddObexHeader(new cObexHeader(final ? eHeaderCode.EndOfBody : eHeaderCode.Body, chunk, sent));
						}
						request.FinalBit = final;
						// an abort asked for before this request: no request goes out, whose answer would come after the ABORT's
						if (!aborted)
							sendPacket(request);
						byte[] data = receivePacketData(_timeOut);
						if (data == null)
						{
							abortTransfer();
							throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.OBEX_ABORTED, "OBEX PUT of " + _objectName + " aborted");
						}
						cObexServerPacket response = new cObexServerPacket(data);
						eResponseCode code = response.ResponseCode;
						if ((final && code != eResponseCode.Success) || (!final && code != eResponseCode.Continue))
						{
							throw responseException(code, "PUT " + _objectName);
						}
						if (sent > 0)
						{
							onProgress(new cCommunicationProgressEventArgs(sent));
						}
						if (final)
						{
							return response;
						}
						if (aborted)
						{
							abortTransfer();
							throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.OBEX_ABORTED, "OBEX PUT of " + _objectName + " aborted");
						}
						request = new cObexClientPacket(eRequestCode.Put, false);
						addConnectionId(request);
					}
				}
				finally
				{
					end();
				}
			}
		}

		#endregion

		#region packets

		private void begin()
		{
			transferThreadId = Thread.CurrentThread.ManagedThreadId;
			aborted = abortThreadId == transferThreadId;
			abortThreadId = -1;
		}

		private void end()
		{
			transferThreadId = -1;
		}

		private void addConnectionId(cObexClientPacket _packet)
		{
			if (hasConnectionId)
			{
				_packet.AddObexHeader(new cObexHeader(eHeaderCode.ConnectionID, connectionId));
			}
		}

		/// <returns>the Body and End-of-Body values of the packet, or null when it has neither</returns>
		private static byte[] bodyOf(cObexServerPacket _packet)
		{
			cObexHeader body = _packet[eHeaderCode.Body];
			cObexHeader endOfBody = _packet[eHeaderCode.EndOfBody];
			if (body == null && endOfBody == null)
			{
				return null;
			}
			if (endOfBody == null)
			{
				return (byte[])body.HeaderValue;
			}
			if (body == null)
			{
				return (byte[])endOfBody.HeaderValue;
			}
			return concat((byte[])body.HeaderValue, (byte[])endOfBody.HeaderValue);
		}

		private static byte[] concat(params byte[][] _parts)
		{
			MemoryStream ms = new MemoryStream();
			foreach (byte[] part in _parts)
			{
				ms.Write(part, 0, part.Length);
			}
			return ms.ToArray();
		}

		private static int readFull(Stream _stream, byte[] _buffer)
		{
			int total = 0;
			int n;
			while (total < _buffer.Length && (n = _stream.Read(_buffer, total, _buffer.Length - total)) > 0)
			{
				total += n;
			}
			return total;
		}

		private static ComLibraryException responseException(eResponseCode _code, string _what)
		{
			ComLibraryException.eComLibraryErrorCode error;
			switch (_code)
			{
				case eResponseCode.Bad_Request: error = ComLibraryException.eComLibraryErrorCode.OBEX_RESP_BAD_REQUEST; break;
				case eResponseCode.Unauthorized: error = ComLibraryException.eComLibraryErrorCode.OBEX_RESP_UNAUTHORIZED; break;
				case eResponseCode.Forbidden: error = ComLibraryException.eComLibraryErrorCode.OBEX_RESP_FORBIDDEN; break;
				case eResponseCode.Not_Found: error = ComLibraryException.eComLibraryErrorCode.OBEX_RESP_NOT_FOUND; break;
				case eResponseCode.Method_Not_Allowed: error = ComLibraryException.eComLibraryErrorCode.OBEX_ACCESS_DENIED; break;
				case eResponseCode.Conflict: error = ComLibraryException.eComLibraryErrorCode.OBEX_RESP_DEVICE_CONFLICT; break;
				case eResponseCode.Precondition_Failed: error = ComLibraryException.eComLibraryErrorCode.OBEX_RESP_PRECONDITION_FAILED; break;
				case eResponseCode.Internal_Server_Error: error = ComLibraryException.eComLibraryErrorCode.OBEX_RESP_INTERNAL_SERVER_ERROR; break;
				case eResponseCode.Service_Unavailable: error = ComLibraryException.eComLibraryErrorCode.OBEX_RESP_SERVICE_UNAVAILABLE; break;
				case eResponseCode.Database_Full: error = ComLibraryException.eComLibraryErrorCode.OBEX_RESP_DATABASE_FULL; break;
				case eResponseCode.Database_Locked: error = ComLibraryException.eComLibraryErrorCode.OBEX_RESP_LOCKED; break;
				default: error = ComLibraryException.eComLibraryErrorCode.OBEX_RESP_DEVICE_ERROR; break;
			}
			return new ComLibraryException(error, "OBEX " + _what + " failed, response " + _code);
		}

		protected void sendPacket(cObexPacket _packet)
		{
			try
			{
				serialPort.Write(_packet.Data, 0, _packet.Length);
			}
			catch (TimeoutException _e)
			{
				throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.COM_TIMEOUT_ERROR, "OBEX write timeout", _e);
			}
			catch (Exception _e)
			{
				if (!(_e is IOException || _e is InvalidOperationException))
				{
					throw;
				}
				throw portLost(_e);
			}
		}

		/// <summary>
		/// Reads one whole response packet (code, 16-bit length, rest).
		/// </summary>
		/// <param name="_timeOut">ms to wait for the packet, negative: no limit</param>
		/// <returns>the packet, or null when the transfer was aborted</returns>
		protected byte[] receivePacketData(int _timeOut)
		{
			DateTime deadline = _timeOut < 0 ? DateTime.MaxValue : DateTime.Now.AddMilliseconds(_timeOut);
			byte[] head = new byte[3];
			if (!readBytes(head, 0, 3, deadline))
			{
				return null;
			}
			int length = cObexPacket.GetPacketLength(head);
			if (length < 3)
			{
				throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.OBEX_PARSER_ERROR, "OBEX packet length " + length);
			}
			byte[] data = new byte[length];
			Array.Copy(head, data, 3);
			if (!readBytes(data, 3, length - 3, deadline))
			{
				return null;
			}
			return data;
		}

		private bool readBytes(byte[] _buffer, int _offset, int _count, DateTime _deadline)
		{
			try
			{
				while (_count > 0)
				{
					if (aborted)
					{
						return false;
					}
					int available = serialPort.BytesToRead;
					if (available > 0)
					{
						int n = serialPort.Read(_buffer, _offset, Math.Min(available, _count));
						_offset += n;
						_count -= n;
					}
					else if (DateTime.Now > _deadline)
					{
						throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.COM_TIMEOUT_ERROR, "No OBEX response");
					}
					else
					{
						Thread.Sleep(1);
					}
				}
				return true;
			}
			catch (TimeoutException)
			{
				throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.COM_TIMEOUT_ERROR, "No OBEX response");
			}
			catch (Exception _e)
			{
				if (!(_e is IOException || _e is InvalidOperationException))
				{
					throw;
				}
				throw portLost(_e);
			}
		}

		/// <summary>
		/// Sends ABORT, waits briefly for its answer and drops what else the device sent.
		/// </summary>
		private void abortTransfer()
		{
			onInfoEvent(new cSerialPortInfoEventArgs("OBEX transfer aborted"));
			aborted = false;
			try
			{
				sendPacket(new cObexClientPacket(eRequestCode.Abort, true));
				receivePacketData(OBEX_ABORT_TIMEOUT);
				serialPort.DiscardInBuffer();
			}
			catch (Exception)
			{
			}
			aborted = true;
		}

		/// <summary>
		/// The port is gone: the session ends and OnDisconnected is raised on its own thread, so
		/// a handler that closes the driver does not run inside this transfer.
		/// </summary>
		private ComLibraryException portLost(Exception _e)
		{
			connected = false;
			Thread t = new Thread(new ThreadStart(delegate
			{
				if (OnDisconnected != null)
				{
					OnDisconnected(this, new EventArgs());
				}
			}));
			t.Start();
			return new ComLibraryException(ComLibraryException.eComLibraryErrorCode.COM_IO_ERROR, "OBEX port error: " + _e.Message, _e);
		}

		#endregion

		#region events

		protected void onInfoEvent(cSerialPortInfoEventArgs _e)
		{
			if (OnInfo != null)
			{
				OnInfo(this, _e);
			}
		}

		protected void onProgress(cCommunicationProgressEventArgs _e)
		{
			if (OnProgress != null)
			{
				OnProgress(this, _e);
			}
		}

		#endregion
	}
}
