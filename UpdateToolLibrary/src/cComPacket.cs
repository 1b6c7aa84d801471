/*
 * Builds, parses and checks bootloader link packets held as one byte array. Bytes 0-2 carry an
 * ASCII packet ID (DAT or CTR), byte 3 a flag, bytes 4-5 the total length little-endian including
 * the 8-byte header, bytes 6-7 a big-endian checksum, and the rest the payload. The static Create
 * factories size a packet, set ID, flag and payload through the properties and finish with
 * CountCRC, which has to come last because the checksum covers every byte. Received bytes go
 * through CreatePacket, which finds and cuts out one packet, and then through CheckCRC and the
 * flag-specific readers GetErrorCode and GetIdentificators.
 */
using System;
using System.Collections;
using System.IO;
using UpdateTool.PackageObjectLibrary;

namespace UpdateTool.Library {
	public class cComPacket {
		#region Variables
		private const byte PACKET_ID_LENGTH = 3;
		private const byte PACKET_HEADER_LENGTH = 8;
		private const string PACKET_ID_DAT = "DAT";
		private const string PACKET_ID_CTR = "CTR";
		private const string PACKET_ID_UNK = "UNK";
		private byte[] v_packetData;
		/// <summary>
		/// Checksum handed in by CreateDataPacket and exposed as XML_CRC. It is never written into
		/// the packet bytes and stays -1 for every other packet.
		/// </summary>
		private int v_crc = -1;
		#endregion
		#region Constructors
		/// <summary>
		/// _length is the payload size and the 8 header bytes are added to it, so 7 gives a 15-byte
		/// array with bytes 4 and 5 set to 0x0F and 0x00. Anything above 65527 would overflow the
		/// 16-bit length field and is rejected.
		/// </summary>
		public cComPacket(ushort _length) {
			if (_length + PACKET_HEADER_LENGTH > UInt16.MaxValue)
				throw new ArgumentException("_length + PACKET_HEADER_LENGTH > UInt16.MaxValue");
			UInt16 packetLength = (ushort)(_length + PACKET_HEADER_LENGTH);
			v_packetData = new byte[packetLength];
			v_packetData[PACKET_ID_LENGTH + 1] = (byte)(packetLength);
			v_packetData[PACKET_ID_LENGTH + 2] = (byte)(0xFF & (packetLength >> 8));
		}
		/// <summary>
		/// Keeps the given array itself, so writes through this packet land in the caller's buffer.
		/// Only the 8-byte header minimum is checked.
		/// </summary>
		public cComPacket(byte[] _buffer) {
			if (PACKET_HEADER_LENGTH > _buffer.Length)
				throw new ArgumentException("_buffer.Length < minimum of the packet length");
			v_packetData = _buffer;
		}

		/// <summary>
		/// Only a CTR packet with flag 1, the flag CreateFinPacket uses, carries an error code. Any
		/// other packet throws FormatException, and so does a length field under 8.
		/// </summary>
		public eBootloaderErrorCode GetErrorCode() {
			if (PacketID != ePacketID.CTR || Flag != 1)
				throw new FormatException("this packet is not CRT FIN packet, and doesn't contain error code");
			if (Length < PACKET_HEADER_LENGTH)//no error
				throw new FormatException("wrong FIN packet length");
			return (eBootloaderErrorCode)errorCode;
		}

		/// <summary>
		/// Identificators arrive in CTR packets with flag 8. Any other packet, or one with an empty
		/// payload, returns null; otherwise the payload copy is passed to
		/// cIdentificators.ParseIdentificators.
		/// </summary>
		public cIdentificators GetIdentificators() {
			if (PacketID != ePacketID.CTR || Flag != 8)
				return null;
			if (Data.Length == 0) {
				return null;
			}
			byte[] _tmpIdent = this.Data;
			return cIdentificators.ParseIdentificators(_tmpIdent);
		}
		#endregion

		#region Functions
		/// <summary>
		/// Decodes the whole packet, header included, as ASCII and puts a space after every
		/// character. Length and checksum bytes therefore show up as control characters or '?'.
		/// </summary>
		public override string ToString() {
			string _return;
			string _string = "";
			System.Text.Encoding _encode;
			_encode = System.Text.Encoding.ASCII;
			_return = _encode.GetString(v_packetData);
			for (int _i = 0; _i < _return.Length; _i++)
				_string += _return[_i] + " ";
			return _string;

		}

		public string ToDataString() {
			return cConversion.ConvertByteArray2String(v_packetData);
		}

		#endregion
		#region Properties

		/// <summary>
		/// Returns the live backing array, not a copy.
		/// </summary>
		public byte[] Packet1 {
			get { return v_packetData; }
		}
		public byte[] Data {
			get {
				// Each read allocates a fresh copy of the bytes after the header, so editing the
				// returned array leaves the packet unchanged.
				byte[] _return = new byte[v_packetData.Length - PACKET_HEADER_LENGTH];
				Array.Copy(v_packetData, PACKET_HEADER_LENGTH, _return, 0, v_packetData.Length - PACKET_HEADER_LENGTH);
				return _return;
			}
			set {
				// The payload size is fixed at construction. The setter only overwrites the
				// payload and throws when the new array has a different length.
				if (value.Length + PACKET_HEADER_LENGTH != v_packetData.Length) {
					throw new System.ArgumentException("_data.Length != comPacket length");
				}
				Array.Copy(value, 0, v_packetData, PACKET_HEADER_LENGTH, value.Length);
			}
		}
		public UInt16 Length {
			get {
				// Reads the length field from bytes 4-5, not the array size. For a packet built
				// here the two agree, while a wrapped buffer reports whatever its header says.
				return (UInt16)(v_packetData[4] + (v_packetData[5] << 8));
			}
		}
		public int XML_CRC {
			get {
				return v_crc;
			}
		}
		public UInt16 ACK_CRC {
			get {
				// Reads the first two payload bytes big-endian, so 12 34 gives 0x1234. The test
				// requires at least three bytes, so a two-byte payload also returns 0.
				if (Data.Length > 2)
					return (UInt16)((Data[0] << 8) + Data[1]);
				return 0;
			}
		}
		public ePacketID PacketID {
			get {
				return DecodePacketID(v_packetData, 0);
			}
			set {
				// Writing the ID already present does nothing. Any value other than CTR or DAT
				// writes UNK, which the getter decodes as UNKNOWN; only bytes 0-2 are touched.
				if (value == this.PacketID)
					return;
				char[] _string;
				switch (value) {
					case ePacketID.CTR:
						_string = PACKET_ID_CTR.ToCharArray();
						break;
					case ePacketID.DAT:
						_string = PACKET_ID_DAT.ToCharArray();
						break;
					default:
						_string = PACKET_ID_UNK.ToCharArray();
						break;
				}
				System.Text.Encoder _encode;
				_encode = System.Text.Encoding.ASCII.GetEncoder();
				_encode.GetBytes(_string, 0, PACKET_ID_LENGTH, v_packetData, 0, true);
			}
		}
		/// <summary>
		/// counts CRC value accencodeing to supplied protocol. 
		/// Before Crc count no other values in packet schould be modified.
		/// </summary>
		/// <param name="_booltoaderProtocol">used bootloader protocol</param>
		public void CountCRC(eBootloaderProtocol _booltoaderProtocol) {
			// The checksum bytes are zeroed first so the old checksum never feeds into the new
			// one. The result is stored big-endian, so 0xED75 is written as ED then 75.
			v_packetData[6] = 0;
			v_packetData[7] = 0;
			UInt16 _crcValue = SerialComputeCRC(v_packetData, _booltoaderProtocol);
			v_packetData[6] = (byte)(_crcValue >> 8);
			v_packetData[7] = (byte)(_crcValue);
		}
		public byte Flag {
			get { return v_packetData[3]; }
			set { v_packetData[3] = value; }
		}

		public bool CheckCRC(eBootloaderProtocol _booltoaderProtocol) {
			// Saves the received checksum and zeroes its bytes to recreate the state CountCRC
			// summed over. After recomputing, it puts the original bytes back, leaving the packet
			// as it was received.
			UInt16 _crc = (UInt16)(v_packetData[6] << 8);
			_crc += v_packetData[7];
			v_packetData[6] = 0;
			v_packetData[7] = 0;
			UInt16 _crcValue = SerialComputeCRC(v_packetData, _booltoaderProtocol);
			v_packetData[6] = (byte)(_crc >> 8);
			v_packetData[7] = (byte)(_crc);
			return _crcValue == _crc;
		}


		private UInt16 errorCode {
			get {
				// A length field equal to the header size means there is no payload and gives 0.
				// Otherwise bytes 8-9 are read little-endian, so a payload of 05 01 gives 0x0105.
				if (this.Length == PACKET_HEADER_LENGTH)
					return 0;
				return (UInt16)(v_packetData[8] + (v_packetData[9] << 8));
			}
		}
		#endregion
		#region Utilities

		public static ushort SerialComputeCRC(byte[] data, eBootloaderProtocol _bootloaderProtocol) {
			return cComPacket.SerialComputeCRC(data, 0, data.Length, _bootloaderProtocol);
		}
		public static ushort SerialComputeCRC(byte[] data, int _index, int _length, eBootloaderProtocol _bootloaderProtocol) {
			// Adds the bytes as 16-bit big-endian words; with an odd count the last byte is added
			// as a low byte. For 12 34 56 the sum is 0x1234 + 0x56 = 0x128A, and the returned
			// complement is 0xED75.
			uint crc = 0;
			int i;
			for (i = _index + 1; i < _length; i = i + 2) {
				crc += (uint)((data[i - 1] << 8) + data[i]);
			}
			if ((_length % 2) == 1) {
				crc = crc + (uint)(data[_length - 1]);
			}
			// UNKNOWN and the older protocols fold the carry above bit 15 back in once, then turn
			// a result of exactly 0x1000 into 0x0FFF. Any carry left after that single fold is
			// dropped by the final 16-bit cast.
			switch (_bootloaderProtocol) {
				case eBootloaderProtocol.UNKNOWN:
				case eBootloaderProtocol.JM42603:
				case eBootloaderProtocol.JM42604://add carry bits
					crc = (crc & 0xffff) + (crc >> 16);
					if (crc == 0x1000) {
						crc--;
					}
					break;
				case eBootloaderProtocol.JM42605:
				default:
					// JM42605 and any other protocol keep folding until no carry is left. For
					// example, 0x2ABCD becomes 0xABCD + 0x2 = 0xABCF.
					while ((crc >> 16) > 0) {
						crc = (crc & 0xffff) + (crc >> 16);
					}
					break;
			}

			// Takes the one's complement, and only the low 16 bits are returned.
			crc = ~crc;
			return (ushort)crc;
		}
		/// <summary>
		/// Decodes the three bytes at _position as ASCII and matches them exactly against DAT and
		/// CTR. Anything else, including UNK, is UNKNOWN.
		/// </summary>
		private static ePacketID DecodePacketID(byte[] _data, int _position) {
			ePacketID _return = ePacketID.UNKNOWN;
			System.Text.Decoder _decodePacketID;
			char[] _packetCharID = new char[PACKET_ID_LENGTH];
			_decodePacketID = System.Text.Encoding.ASCII.GetDecoder();
			_decodePacketID.GetChars(_data, _position, PACKET_ID_LENGTH, _packetCharID, 0);
			String _strPacketID = new string(_packetCharID);
			if (_strPacketID == PACKET_ID_DAT)
				_return = ePacketID.DAT;
			else if (_strPacketID == PACKET_ID_CTR)
				_return = ePacketID.CTR;
			_packetCharID = null;
			return _return;
		}
		/// <summary>
		/// Reads the buffer as text lines and returns the code from the first line that starts with
		/// "ERR: " in any letter case. The rest of that line is parsed as hex, so "ERR: 1A" gives
		/// 26; an unparsable value or no such line returns BOOTLOADER_ERROR_NONE.
		/// </summary>
		public static eBootloaderErrorCode CheckErrorMessage(byte[] _buffer, int _buffer_length) {
			MemoryStream _mem = new MemoryStream(_buffer, 0, _buffer_length);
			StreamReader _reader = new StreamReader(_mem);
			string _readedLine;
			while ((_readedLine = _reader.ReadLine()) != null) {
				if (_readedLine.Length > 5 && _readedLine.Substring(0, 5).ToUpper() == "ERR: ") {//I found line with error message
					try {
						return (eBootloaderErrorCode)Convert.ToInt32(_readedLine.Substring(5), 16);
					} catch {
						return eBootloaderErrorCode.BOOTLOADER_ERROR_NONE;
					}
				}
			}
			return eBootloaderErrorCode.BOOTLOADER_ERROR_NONE;
		}
		/// <summary>
		/// Scans for the first DAT or CTR ID, discards the bytes before it, and cuts out exactly as
		/// many bytes as its length field states. It returns null when no ID is found, when fewer
		/// than 8 bytes follow the ID, or when the packet runs past _buffer_length; bytes after the
		/// packet are ignored.
		/// </summary>
		public static cComPacket CreatePacket(byte[] _buffer, int _buffer_length) {
			int _bufferPosition;
			UInt16 _packetLength = 0;
			for (_bufferPosition = 0; _bufferPosition <= _buffer_length - cComPacket.PACKET_ID_LENGTH; _bufferPosition++) {
				if (cComPacket.DecodePacketID(_buffer, _bufferPosition) != ePacketID.UNKNOWN)
					break;
			}
			// When no ID is found, the loop stops at _buffer_length - 2, and that position always
			// fails this test, so that case returns null too.
			if (_bufferPosition + PACKET_HEADER_LENGTH > _buffer_length)
				return null;
			_packetLength = (UInt16)(_buffer[_bufferPosition + cComPacket.PACKET_ID_LENGTH + 1] + (_buffer[_bufferPosition + cComPacket.PACKET_ID_LENGTH + 2] << 8));
			// A declared length below 8 passes this test but makes the wrapping constructor throw.
			if ((_bufferPosition + _packetLength) > _buffer_length)
				return null;
			byte[] _buffer2 = new byte[_packetLength];
			System.Array.Copy(_buffer, _bufferPosition, _buffer2, 0, _packetLength);
			cComPacket _comPacket = new cComPacket(_buffer2);
			return _comPacket;
		}
		/// <summary>
		/// Builds a 9-byte CTR packet with flag 8 and a single payload byte of 0xFF.
		/// </summary>
		public static cComPacket CreateSynPacket(eBootloaderProtocol _bootloaderProtocol) {
			cComPacket _packet = new cComPacket(1);
			byte[] _data = new byte[1];
			_data[0] = 0xFF;
			_packet.PacketID = ePacketID.CTR;
			_packet.Flag = 8;
			_packet.Data = _data;
			_packet.CountCRC(_bootloaderProtocol);
			return _packet;
		}
		/// <summary>
		/// Builds a header-only CTR packet with flag 17, 8 bytes long.
		/// </summary>
		public static cComPacket CreateSerialNumberReadPacket(eBootloaderProtocol _bootloaderProtocol) {
			cComPacket _packet = new cComPacket(0);
			_packet.PacketID = ePacketID.CTR;
			_packet.Flag = 17;
			_packet.CountCRC(_bootloaderProtocol);
			return _packet;
		}
		/// <summary>
		/// Builds a CTR packet with flag 2 and a 6-byte payload: the address in four little-endian
		/// bytes, then the length in two. Address 0x00012345 with length 0x0100 gives 45 23 01 00
		/// 00 01.
		/// </summary>
		public static cComPacket CreateEEPROMReadPacket(UInt32 _address, ushort _length, eBootloaderProtocol _bootloaderProtocol) {
			cComPacket _packet = new cComPacket(6);
			_packet.PacketID = ePacketID.CTR;
			_packet.Flag = 2;
			byte[] _data = new byte[6];
			_data[0] = (byte)(_address & 0xFF);
			_data[1] = (byte)((_address & 0xFF00) >> 8);
			_data[2] = (byte)((_address & 0xFF0000) >> 16);
			_data[3] = (byte)((_address & 0xFF000000) >> 24);
			_data[4] = (byte)(_length & 0xFF);
			_data[5] = (byte)((_length & 0xFF00) >> 8);
			_packet.Data = _data;
			_packet.CountCRC(_bootloaderProtocol);
			return _packet;
		}

		public static cComPacket CreateDataPacket(cDataBlock _dataBlock, eBootloaderProtocol _bootloaderProtocol) {
			// Takes the payload, flag and checksum from the data block.
			return CreateDataPacket(_dataBlock.EData, _dataBlock.Flag, (int)_dataBlock.CRC, _bootloaderProtocol);
		}

		/// <summary>
		/// Builds a DAT packet sized to _data. _crc is only kept for XML_CRC; the packet checksum
		/// is computed fresh over the finished bytes.
		/// </summary>
		public static cComPacket CreateDataPacket(byte[] _data, byte _flag, int _crc, eBootloaderProtocol _bootloaderProtocol) {
			cComPacket _packet = new cComPacket((ushort)_data.Length);
			_packet.PacketID = ePacketID.DAT;
			_packet.Flag = _flag;
			_packet.Data = _data;
			_packet.v_crc = _crc;
			_packet.CountCRC(_bootloaderProtocol);
			return _packet;
		}

		/// <summary>
		/// Builds a CTR packet with flag 0x10 and a 7-byte payload laid out like one FIN record: id
		/// 0x02, length 4, the offset little-endian, then the 0xFF end marker. An offset of 0x1000
		/// gives 02 04 00 10 00 00 FF.
		/// </summary>
		public static cComPacket CreateOffsetPacket(int _offset, eBootloaderProtocol _bootloaderProtocol) {
			cComPacket _comPacket = new cComPacket(7);
			_comPacket.PacketID = ePacketID.CTR;
			_comPacket.Flag = 0x10;

			byte[] _data = new byte[7];
			_data[0] = 0x02;
			_data[1] = 0x04;
			_data[2] = (byte)(_offset & 0xFF);
			_data[3] = (byte)((_offset >> 8) & 0xFF);
			_data[4] = (byte)((_offset >> 16) & 0xFF);
			_data[5] = (byte)((_offset >> 24) & 0xFF);
			_data[6] = 0xFF;
			_comPacket.Data = _data;
			_comPacket.CountCRC(_bootloaderProtocol);
			return _comPacket;
		}


		public static cComPacket CreateFinPacket(cIdentificators _deviceIdent, cIdentificators _fileIdent, eBootloaderProtocol _bootloaderProtocol) {
			// Same as the four-argument form, with device identificators written.
			return CreateFinPacket(_deviceIdent, _fileIdent, _bootloaderProtocol, true);
		}

		/// <summary>
		/// Merges device and file identificators into a list of id, length and value records ended
		/// by 0xFF, and sends it as a CTR packet with flag 1. If either set is null, the payload is
		/// empty and the packet is only the 8-byte header.
		/// </summary>
		public static cComPacket CreateFinPacket(cIdentificators _deviceIdent, cIdentificators _fileIdent, eBootloaderProtocol _bootloaderProtocol, bool _writeDeviceIdentificators) {
            int _position = 0;
			byte[] _data;
			if ((_deviceIdent == null) || (_fileIdent == null)) {
				//send empty fin packet
				_data = new byte[0];
			} else {
				//first, get device identificators
				System.Collections.Hashtable _identsHashTable = new System.Collections.Hashtable();
				// Device entries are wrapped in cIdentNew, and only DevDefined ones go into the
				// table. Hashtable.Add throws if two entries share an Id.
				if (_writeDeviceIdentificators) {
					foreach (cIdent _deviceIdentValue in _deviceIdent.Values) {
						cIdentNew _ident = new cIdentNew(_deviceIdentValue);
						if (_ident.GetIdentType() == eIdentType.DevDefined)
							_identsHashTable.Add(((cIdent)_ident).Id, _ident);
					}
				}

                    // File entries of type Header are skipped. A new Id is added only when
                    // Enabled. For an Id already in the table, a DevDefined entry is removed when
                    // Disabled or DevRevert and takes the file's value when Enabled, while a Fixed
                    // entry is removed.
                    foreach (cIdentNew _identNew in _fileIdent.Values)
                    {
						//add file identificators
                        if (_identNew.GetIdentType() != eIdentType.Header)//skip all identificators form header package
                        {
                            cIdentNew _identOld = (cIdentNew)_identsHashTable[((cIdent)_identNew).Id];
							if (_identOld == null) {//identificator exist only in file
                            if (((cIdent)_identNew).Status == eIdentStatus.Enabled) { _identsHashTable.Add(((cIdent)_identNew).Id, _identNew); }
							} else //identificator exists also in device
                            {
                            if (_identNew.GetIdentType() == eIdentType.DevDefined)
									switch (((cIdent)_identNew).Status) {
                                    case eIdentStatus.DevRevert:
                                    case eIdentStatus.Disabled: _identsHashTable.Remove(((cIdent)_identNew).Id); break;
                                    case eIdentStatus.Enabled: ((cIdent)_identOld).Value = ((cIdent)_identNew).Value; break;    
                                }
                            if (_identNew.GetIdentType() == eIdentType.Fixed)
                                _identsHashTable.Remove(((cIdent)_identNew).Id);
							}
						}
					}
                
				//Compute packet length
				int _packetLength = 1;//end of message 0xFF
				ArrayList _identsArray = new ArrayList(_identsHashTable.Values);
				// Sorted by the identificators' own comparison; the fixed device entries are then
				// placed in front of that order.
				_identsArray.Sort();
				int _fixedPosition = 0;
				ArrayList _fixedArray = new ArrayList(_deviceIdent.Values);
				// Walking backwards while inserting at a growing index puts the fixed identifiers first,
				// in the reverse of the order the table gives them.
				for (int _i = _fixedArray.Count - 1; _i >= 0; _i--) {					
					cIdentNew _ident = (cIdentNew)_fixedArray[_i];
					// Selection here uses the entry's Fixed property, not GetIdentType.
					if (_ident.Fixed) {
						_identsArray.Insert(_fixedPosition, _ident);
						_fixedPosition++;
					}
				}
				_fixedArray = null;
				// Each record takes its value length plus two bytes for id and length. Values of 3
				// and 1 characters give 5 + 3 + 1 end byte = 9 payload bytes, which makes a
				// 17-byte packet.
				for (int _i = 0; _i < _identsArray.Count; _i++) {
					_packetLength += ((cIdent)((cIdentNew)_identsArray[_i])).Value.Length + 2; //ident id, ident length
				}
                    
				_data = new byte[_packetLength];
				_position = 0;
				for (int _i = 0; _i < _identsArray.Count; _i++) {
					cIdentNew _ident = (cIdentNew)_identsArray[_i];
					// The id and the value length are each written as one byte, and each element
					// of Value is cast to a single byte.
					_data[_position] = (byte)((cIdent)_ident).Id;
					_data[_position + 1] = (byte)((cIdent)_ident).Value.Length;
					for (int _j = 0; _j < (((cIdent)_ident).Value.Length); _j++)
						_data[_position + _j + 2] = (byte)((cIdent)_ident).Value[_j];
					_position += ((cIdent)_ident).Value.Length + 2;
				}
				// _position now points at the last slot, which is reserved for the 0xFF end
				// marker.
				_data[_position] = 0xFF;
			}
			// The empty and filled cases share the same CTR flag 1 wrapping and final checksum.
			cComPacket _comPacket = new cComPacket((UInt16)_data.Length);
			_comPacket.PacketID = ePacketID.CTR;
			_comPacket.Flag = 1;
			_comPacket.Data = _data;
			_comPacket.CountCRC(_bootloaderProtocol);
			return _comPacket;
		}
		#endregion
	}
}
