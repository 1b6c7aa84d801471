/*
 * Builds and parses single OBEX headers held as raw bytes. The top two bits of the header code
 * (mask 0xC0) choose one of four layouts. Unicode text and byte sequences carry a 3-byte prefix:
 * the code plus a big-endian length that counts the prefix itself. One-byte headers are 2 bytes
 * long and integer headers are 5. The static helpers compute sizes straight from a buffer, so
 * GetHeader can walk a run of back-to-back headers and cut out the one at a given index.
 */
using System;
using System.Text;

namespace SOLRITOR.Communication.OBEX
{
	public class cObexHeader
	{
		private const byte HEADER_TYPE_MASK = 0xC0;

		/// <summary>
		/// Copies _length bytes of value after a 3-byte prefix and writes the prefixed length,
		/// whatever layout the code's type bits select. For example, 4 value bytes give a 7-byte
		/// header with length bytes 0x00 0x07.
		/// </summary>
		public cObexHeader(eHeaderCode _headerCode, byte[] _headerValue, int _length)
		{
			byte[] b = new byte[3 + _length];
			Array.Copy(_headerValue, 0, b, 3, _length);
			b[1] = (byte)((b.Length >> 8) & 0xff);
			b[2] = (byte)(b.Length & 0xff);
			b[0] = (byte)_headerCode;

			headerData = b;
		}

		public cObexHeader(eHeaderCode _headerCode, object _headerValue)
		{
			byte[] b;

			// The type comes only from the code's top two bits, and each case rejects a value of
			// the wrong CLR type with an ArgumentException.
			eHeaderType ht = (eHeaderType)((byte)_headerCode & HEADER_TYPE_MASK);
			switch(ht)
			{
				case eHeaderType.UnicodeText:
					if(!(_headerValue is string))
						throw new ArgumentException("_headerCode x _headerValue incompatibility");

					string s = Convert.ToString(_headerValue);
					Encoding enc = Encoding.BigEndianUnicode;
			
					if(s.Length > 0)
					{
						// Text is UTF-16 big-endian followed by a two-byte zero terminator. For
						// example, "ab" becomes 3 + 4 + 2 = 9 bytes with a length field of 0x0009.
						// An empty string produces only the 3-byte prefix, with no terminator.
						b = new byte[3 + enc.GetByteCount(s.ToCharArray()) + 2];
						enc.GetBytes(s.ToCharArray(), 0, s.Length, b, 3);
						b[b.Length - 2] = 0;
						b[b.Length - 1] = 0;
					}
					else
						b = new byte[3];

					// The big-endian length covers the whole header, prefix included.
					b[1] = (byte)((b.Length >> 8) & 0xff);
					b[2] = (byte)(b.Length & 0xff);
					break;

				case eHeaderType.OneByte:
					if(!(_headerValue is byte))
						throw new ArgumentException("_headerCode x _headerValue incompatibility");

					// A one-byte header has no length field: it is just the code followed by the
					// value.
					b = new byte[2];
					b[1] = (byte)_headerValue;
					break;

				case eHeaderType.Integer:
					if(!(_headerValue is UInt32))
						throw new ArgumentException("_headerCode x _headerValue incompatibility");

					// The integer is stored big-endian in four bytes after the code. For example,
					// 0x01020304 becomes 01 02 03 04.
					b = new byte[5];
					UInt32 i32 = (UInt32)_headerValue;
					b[1] = (byte)((i32 >> 24) & 0xff);
					b[2] = (byte)((i32 >> 16) & 0xff);
					b[3] = (byte)((i32 >> 8) & 0xff);
					b[4] = (byte)(i32 & 0xff);
					break;

				case eHeaderType.ByteSequence:
					if(!(_headerValue is byte[]))
						throw new ArgumentException("_headerCode x _headerValue incompatibility");

					byte[] b2 = (byte[])_headerValue;
					b = new byte[3 + b2.Length];
					Array.Copy(b2, 0, b, 3, b2.Length);
					b[1] = (byte)((b.Length >> 8) & 0xff);
					b[2] = (byte)(b.Length & 0xff);
					break;

				default:
					throw new Exception("Header type " + (byte)ht + " not supported");
			}

			b[0] = (byte)(_headerCode);

			headerData = b;			
		}

		/// <summary>
		/// Keeps the given array itself, so later changes through HeaderCode write into the
		/// caller's buffer.
		/// </summary>
		public cObexHeader(byte[] _headerData)
		{
			headerData = _headerData;
		}


		public byte[] HeaderData
		{
			get { return headerData; }
		}

		public eHeaderType HeaderType
		{
			get { return GetHeaderType(headerData, 0); }
		}

		public eHeaderCode HeaderCode
		{
			get { return (eHeaderCode)headerData[0]; }
			set { headerData[0] = (byte)value; }
		}
		
		public int HeaderLength
		{
			get { return GetHeaderLength(headerData, 0); }
		}
		

		public object HeaderValue
		{
			get 
			{ 
				object v;
				switch(HeaderType)
				{
					case eHeaderType.ByteSequence:
						// A byte-sequence value is everything after the 3-byte prefix.
						v = new byte[HeaderLength - 3];
						Array.Copy(headerData, 3, (byte[])v, 0, ((byte[])v).Length);
						break;
					case eHeaderType.Integer:
						uint tmp = (uint)(headerData[1] << 24);
						tmp += (uint)(headerData[2] << 16);
						tmp += (uint)(headerData[3] << 8);
						tmp += headerData[4];
						v = tmp;
						break;
					case eHeaderType.OneByte:
						v = headerData[1];
						break;
					case eHeaderType.UnicodeText:
						// The length left after removing the 3-byte prefix and the 2-byte
						// terminator. For example, a 9-byte header gives 4 bytes, which decode to
						// "ab". A 3- or 4-byte header gives a length of 0 or less and yields "".
						int textLength = HeaderLength - 5;
						v = (textLength > 0) ? Encoding.BigEndianUnicode.GetString(headerData, 3, textLength) : "";
						break;
					default:
						throw new Exception("Header type " + (byte)HeaderType + " not supported");
				}

				return v;
			}
		}

		/// <summary>
		/// Skips _headerIndex headers by adding each one's computed length, then copies the next
		/// one out. It returns null for an empty buffer, an index past the last header, or a header
		/// whose stated length runs beyond the buffer. A malformed or unsupported header throws
		/// instead.
		/// </summary>
		public static cObexHeader GetHeader(byte[] _data, int _headerIndex)
		{
			if(_data.Length == 0)
				return null;

			int position = 0;

			for(int i = 0; i < _headerIndex; i++)
			{
				position += cObexHeader.GetHeaderLength(_data, position);
				if(_data.Length <= position)
					return null;
			}

			int length = cObexHeader.GetHeaderLength(_data, position);
			// For example, a text header that claims 20 bytes when only 12 remain is treated as no
			// header rather than copied short.
			if(length > _data.Length - position)
				return null;

			byte[] buffer = new byte[length];
			Array.Copy(_data, position, buffer, 0, length);

			return new cObexHeader(buffer);
		}

		/// <summary>
		/// At least 3 bytes must remain to read the length. Because a stated length always includes
		/// the 3-byte prefix, any value below 3 is rejected.
		/// </summary>
		private static int GetPrefixedLength(byte[] _data, int _headerPosition)
		{
			if(_data.Length - _headerPosition < 3)
				throw new Exception("header length < 3");

			int length = (_data[_headerPosition + 1] << 8) + _data[_headerPosition + 2];
			if(length < 3)
				throw new Exception("header length < 3");

			return length;
		}

		private int prefixedLength()
		{
			return GetPrefixedLength(headerData, 0);
		}

		public static eHeaderType GetHeaderType(byte[] _data, int _headerPosition)
		{
			return (eHeaderType)(_data[_headerPosition] & HEADER_TYPE_MASK);
		}

		/// <summary>
		/// Only prefixed types read and check the buffer. Integer and one-byte sizes are fixed, and
		/// their bytes are not checked against the buffer length here.
		/// </summary>
		public static int GetHeaderLength(byte[] _data, int _headerPosition)
		{
			eHeaderType ht = GetHeaderType(_data, _headerPosition);

			int length;
			switch(ht)
			{
				case eHeaderType.UnicodeText:
				case eHeaderType.ByteSequence:
					length = GetPrefixedLength(_data, _headerPosition);
					break;
				case eHeaderType.Integer:
					length = 5;
					break;
				case eHeaderType.OneByte:
					length = 2;
					break;
				default:
					throw new Exception("Header type " + (byte)ht + " not supported");
			}

			return length;
		}

		private byte[] headerData;
	}
}
