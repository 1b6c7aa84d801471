/*
 * Reads the fixed fields of a connect response from bytes 3–6, with the size in big-endian order,
 * and moves header parsing to start at byte 7.
 */
namespace SOLRITOR.Communication.OBEX
{
	public class cObexConnectServerPacket : cObexServerPacket
	{
		public const ushort FIRST_HEADER_POSITION_CONNECT = 7;

		public cObexConnectServerPacket(byte[] _data) : base(_data)
		{}


		public byte ObexVersion { get { return data[3]; } }
		public byte ObexFlags { get { return data[4]; } } 
		public ushort ObexMaxPacketSize { get { return (ushort)((data[5] << 8) + data[6]); } }

		/// <summary>
		/// The base constructor calls this virtual method while splitting headers, so this offset
		/// is already in effect during construction.
		/// </summary>
		protected override int firstHeaderPosition()
		{
			return FIRST_HEADER_POSITION_CONNECT;
		}

	}
}
