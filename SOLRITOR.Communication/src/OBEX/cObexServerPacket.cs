/*
 * Parses an incoming OBEX response. The base constructor validates and trims the packet. The bytes
 * from firstHeaderPosition() up to the declared Length are then cut into headers with
 * cObexHeader.GetHeader and stored in a Hashtable keyed by header code. Subclasses move the first
 * header position through the virtual override.
 */
using System;
using System.Collections;

namespace SOLRITOR.Communication.OBEX
{
	public class cObexServerPacket : cObexPacket
	{
		public cObexServerPacket(byte[] _data) : base(_data)
		{

			if (_data.Length > firstHeaderPosition())
			{
				byte[] headersBuffer = new byte[Length - firstHeaderPosition()];
				Array.Copy(_data, firstHeaderPosition(), headersBuffer, 0, Length - firstHeaderPosition());

				cObexHeader header;
				int i = 0;
				// The loop stops at the first index for which GetHeader returns null.
				// Hashtable.Add throws if the same header code appears twice.
				while ((header = cObexHeader.GetHeader(headersBuffer, i++)) != null)
				{
					headers.Add(header.HeaderCode, header);
				}

				headersBuffer = null;
			}
		}


		public int HeadersCount { get { return headers.Count; } }
		public eResponseCode ResponseCode { get { return (eResponseCode)(data[0] & 0x7F); } }
		public bool ResponseFinalBit { get { return (data[0] & 0x80) > 0; } }
		/// <summary>
		/// Returns null when the response has no header with that code.
		/// </summary>
		public cObexHeader this[eHeaderCode _headerCode] { get { return (cObexHeader)headers[_headerCode]; } }

		public const ushort FIRST_HEADER_POSITION_NORMAL = 3;

		private Hashtable headers = new Hashtable();

		
		protected virtual int firstHeaderPosition()
		{
			return FIRST_HEADER_POSITION_NORMAL;
		}

		
	}
}
