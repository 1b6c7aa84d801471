/*
 * Builds an outgoing OBEX request packet in one byte array. Byte 0 packs the request code in its
 * low seven bits and the final flag in bit 7, bytes 1–2 hold the big-endian packet length, and
 * headers are appended from firstHeaderPosition() on. Subclasses override firstHeaderPosition() to
 * reserve fixed fields after the length. Every assignment to data goes through the base setter,
 * which rewrites the length bytes from the new array size.
 */
using System;

namespace SOLRITOR.Communication.OBEX
{
	/// <summary>
	/// Summary description for cObexClientPacket.
	/// </summary>
	public class cObexClientPacket : cObexPacket
	{
		private const byte MIN_PACKET_LENGTH = 0xFF;

		private const byte REQUEST_HIGH_BIT_MASK = 0x80;

		public cObexClientPacket(eRequestCode _requestCode, bool _finalBit)
		{
			// firstHeaderPosition() is virtual, so a subclass's size is used here, for example 7
			// bytes for a connect request. The data setter has already written the length, so the
			// next line writes the same value again.
			data = new byte[firstHeaderPosition()];
			length = firstHeaderPosition();
			// The request code must be written before the final bit. The requestCode setter keeps
			// whatever bit 7 already holds, and the finalBit setter keeps the low seven bits.
			requestCode = _requestCode;
			finalBit = _finalBit;
		}

		protected void setRequestCode(eRequestCode _rCode)
		{
			data[0] = (byte)_rCode;
		}

		public bool FinalBit { get { return finalBit; } set { finalBit = value; } }
		public ushort MaxPacketLength { set { maxPacketLength = value; } }

		public void ClearObexHeaders()
		{
			// A fresh array is all zeros, which would lose the opcode byte, so the code and flag
			// are saved first and written back afterwards. Any fixed fields after the length, such
			// as connect version or flags, are not restored.
			eRequestCode c = requestCode;
			bool f = finalBit;
			data = new byte[firstHeaderPosition()];
			length = firstHeaderPosition();
			requestCode = c;
			finalBit = f;
		}

		public void AddObexHeader(cObexHeader _obexHeader)
		{
			byte[] b = new byte[_obexHeader.HeaderData.Length + data.Length];

			Array.Copy(data, b, data.Length);
			Array.Copy(_obexHeader.HeaderData, 0, b, data.Length, _obexHeader.HeaderData.Length);
			// Assigning through the data setter updates the length field. For example, appending a
			// 5-byte header to a 3-byte packet makes the length 8.
			data = b;
		}
		
		/// <summary>
		/// For example, if byte 0 is 0x83, the getter returns request code 0x03 and finalBit reads
		/// as true.
		/// </summary>
		private eRequestCode requestCode { get { return (eRequestCode)(data[0] & (~REQUEST_HIGH_BIT_MASK)); } set { data[0] = (byte)((byte)value | (data[0] & REQUEST_HIGH_BIT_MASK)); } }
		private bool finalBit { get { return (data[0] & REQUEST_HIGH_BIT_MASK) > 0; } set { data[0] = (byte)((data[0] & (~REQUEST_HIGH_BIT_MASK)) | ((value) ? (REQUEST_HIGH_BIT_MASK) : 0x00)); } }

		protected virtual ushort firstHeaderPosition()
		{
			return 3;
		}

		private ushort maxPacketLength = MIN_PACKET_LENGTH;
	}
}
