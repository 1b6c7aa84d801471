/*
 * Base class for OBEX packets, holding the whole packet in one byte array whose bytes 1–2 carry
 * the big-endian packet length. Assigning data always rewrites those two bytes from the array
 * size. The parsing constructors copy the requested range, reject buffers shorter than 3 bytes or
 * shorter than their declared length, and cut off any bytes past the declared length.
 */
using System;

namespace SOLRITOR.Communication.OBEX
{
	/// <summary>
	/// Summary description for cObexPacket.
	/// </summary>
	public abstract class cObexPacket
	{
		public cObexPacket()
		{
		}

		public cObexPacket(byte[] _data)
		{
			initializeClass(_data, 0, _data.Length);
		}

		public cObexPacket(byte[] _data, int _index, int _length)
		{
			initializeClass(_data, _index, _length);
		}

		private void initializeClass(byte[] _data, int _index, int _length)
		{
			if(_data == null)
				throw new ArgumentNullException("parameter _data is null");

			byte[] b;
			// The array is copied only when a sub-range is asked for. Otherwise the caller's array
			// is kept as-is.
			if((_data.Length != _length)||(_index != 0))
			{
				b = new byte[_length];
				Array.Copy(_data, _index, b, 0, _length);
			}
			else
				b = _data;

			if(!BufferLengthOK(b, (ushort)b.Length))
				throw new ArgumentException("packet length error");

			ushort packetLength = GetPacketLength(b);
			// For example, a 10-byte buffer that declares 7 keeps only its first 7 bytes, so
			// trailing data is dropped.
			if(b.Length > packetLength)
			{
				byte[] t = new byte[packetLength];
				Array.Copy(b, 0, t, 0, packetLength);
				b = t;
			}

			data = b;
		}


		// HEADER

		public static eResponseCode GetPacketResponseCode(byte[] buffer)
		{
			// Masks off bit 7, the final flag, and leaves only the code.
			return ((eResponseCode)(buffer[0] & 0x7F));
		}

		public static ushort GetPacketLength(byte[] _buffer)
		{
			return Convert.ToUInt16((_buffer[1] << 8) + _buffer[2]);
		}

		public static bool BufferLengthOK(byte[] _buffer, ushort _length)
		{
			if(_length < 3)
				return false;
			return GetPacketLength(_buffer) <= _length;
		}

		/// <summary>
		/// The setter writes the length into bytes 1–2 of the new array, so any array assigned must
		/// have at least 3 bytes.
		/// </summary>
		protected byte[] data { get { return v_data; } set { v_data = value; length = (ushort)v_data.Length;} }
		protected ushort length { get { return GetPacketLength(data); } set { data[1] = Convert.ToByte((value >> 8) & 0xFF); data[2] = Convert.ToByte(value & 0xFF); } }
		public ushort Length { get { return length; } }
		public byte[] Data { get { return data; } }

		private byte[] v_data;

	}

}
