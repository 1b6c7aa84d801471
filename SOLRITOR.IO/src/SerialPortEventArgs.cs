/*
 * Carry the payloads of the serial port's events: one holds a window, given as offset and count,
 * into a byte buffer, and the other holds a message text.
 */
using System;


namespace SOLRITOR.IO
{

	public class cSerialPortCommunicationEventArgs : EventArgs 
	{
		int offset;
		byte [] data;
		int count;

		public byte[] Data
		{
			get {return data;}
		}
		public int OffSet
		{
			get {return offset;}
		}
		public int Count
		{
			get {return count;}
		}

		public cSerialPortCommunicationEventArgs(byte[] _data, int _offset, int _count)
		{
			offset = _offset;
			// Keeps the caller's own array, not a copy, so only Count bytes from OffSet are the
			// payload, and the array may change after the event.
			data = _data;
			count = _count;
		}
	}
	public class cSerialPortInfoEventArgs : EventArgs 
	{

		private string text;
		public string Text
		{
			get { return text;}
		}

		public cSerialPortInfoEventArgs(string _text)
		{
            text = _text;
        }
    }

	

	[Serializable]
	public class cSerialPortAllreadyBoundException : System.Exception
	{
		public cSerialPortAllreadyBoundException() : base() {}
	}
}
