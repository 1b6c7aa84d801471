/*
 * A SetPath request, always sent with the final bit set, with its flags at byte 3, a constants
 * byte at byte 4 and headers from byte 5.
 */
using System;

namespace SOLRITOR.Communication.OBEX
{
	/// <summary>
	/// Summary description for cObexSetPathClientPacket.
	/// </summary>
	public class cObexSetPathClientPacket : cObexClientPacket
	{
		private const ushort FIRST_HEADER_POSITION_SETPATH = 5;

		public cObexSetPathClientPacket() : base(eRequestCode.SetPath, true)
		{}

		public eSetPathFlags Flags{ set { data[3] = (byte)value; } }
		public byte Constants { set { data[4] = value; } }

		protected override ushort firstHeaderPosition()
		{
			return FIRST_HEADER_POSITION_SETPATH;
		}

	}
}
