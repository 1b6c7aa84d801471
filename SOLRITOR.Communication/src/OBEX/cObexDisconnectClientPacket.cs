namespace SOLRITOR.Communication.OBEX
{
	/// <summary>
	/// Summary description for cObexDisconnectClientPacket.
	/// </summary>
	public class cObexDisconnectClientPacket : cObexClientPacket
	{
		/// <summary>
		/// Disconnect request with the final bit set and no fixed fields after the length.
		/// </summary>
		public cObexDisconnectClientPacket() : base(eRequestCode.Disconnect, true)
		{}
	}
}
