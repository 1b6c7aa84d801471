/*
 * A connect request, always sent with the final bit set. It reserves bytes 3–6 for the version,
 * the flags and a big-endian maximum packet size, so headers start at byte 7.
 */
namespace SOLRITOR.Communication.OBEX
{
	/// <summary>
	/// Summary description for cObexConnectClientPacket.
	/// </summary>
	public class cObexConnectClientPacket : cObexClientPacket
	{
		public cObexConnectClientPacket() : base(eRequestCode.Connect, true)
		{}

		public byte ObexVersion { set { data[3] = value; } }
		public byte ObexFlags { set { data[4] = value; } }
		/// <summary>
		/// For example, 0x1000 is stored as data[5]=0x10 and data[6]=0x00.
		/// </summary>
		public ushort ObexMaxPacketSize { set { data[5] = (byte)((value >> 8) & 0xFF); data[6] = (byte)(value & 0xFF); } }

		protected override ushort firstHeaderPosition()
		{
			return 7;
		}
	}
}
