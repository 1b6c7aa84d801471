/*
 * Splits a buffer into consecutive cVPDU entries, each tagged with the given list type. It
 * advances by the length that cVPDU.GetLenght reports for the entry at the current offset, so an
 * empty buffer gives an empty list.
 */
namespace SOLRITOR.Communication.OBEX
{
	/// <summary>
	/// Summary description for cVPDUArray.
	/// </summary>
	public class cVPDUArray : System.Collections.ArrayList
	{
		public cVPDUArray(byte[] _buffer, eMessageListType _list)
		{
			int startPosition = 0;
			int vPDULen;
			
			while(startPosition < _buffer.Length)
			{
				vPDULen = cVPDU.GetLenght(startPosition, _buffer);
				this.Add(new cVPDU(_buffer, startPosition, vPDULen, _list));
				startPosition += vPDULen;
			}
		}

	}
}
