using System;
using System.Text;


namespace SOLRITOR.Communication
{
	/// <summary>
	/// Event arguments for monitor output, built in one of three ways. One takes a copied slice of
	/// raw bytes, one takes text, and both of these also record a mode and direction. The third
	/// takes an error level and text and fixes the group to ERROR. Data and Text are derived from
	/// whichever of the bytes or text was supplied, and Mode and Direction can be read only for the
	/// OBEX group.
	/// </summary>
	public class cMonitorWriteLineEventArgs : EventArgs
	{
		private eSyviRexMonitorGroup group;
		private eSyviRexCommunicationMode mode;
		private eSyviRexCommunicationDirection direction;

		private eSyviRexErrorLevel errorLevel;

		private int writeBytesLimit;

		private string text;
		private byte[] data;
		

		public cMonitorWriteLineEventArgs(eSyviRexMonitorGroup _group, eSyviRexCommunicationMode _mode, eSyviRexCommunicationDirection _direction, byte[] _data, int _position, int _count, int _writeLineLimit)
		{
			writeBytesLimit = _writeLineLimit;

			group = _group;			
			
			mode = _mode;
			direction = _direction;


			// Array.Copy copies _count bytes starting at _position, so the buffer holds _count bytes.
			data = new byte[_count];
			Array.Copy(_data, _position, data, 0, _count);
		}

		public cMonitorWriteLineEventArgs(eSyviRexMonitorGroup _group, eSyviRexCommunicationMode _mode, eSyviRexCommunicationDirection _direction, string _text)
		{
			group = _group;
			
			
			mode = _mode;
			direction = _direction;
			
			text = _text;
		}

		/// <summary>
		/// Mode and direction stay at their default values here, and since the group is ERROR,
		/// reading them throws.
		/// </summary>
		public cMonitorWriteLineEventArgs(eSyviRexErrorLevel _errorLevel, string _text)
		{
			group = eSyviRexMonitorGroup.ERROR;

			errorLevel = _errorLevel;

			text = _text;
		}

		/// <summary>
		/// Returns the bytes if any were given, or an empty array for text-only arguments. It
		/// returns null only when neither was set, for example when null text was passed.
		/// </summary>
		public byte[] Data { get { if(data != null) return data; if(text != null) return new byte[0]; return null; } }

		public eSyviRexErrorLevel ErrorLevel { get { return errorLevel; } }
		public string TextHexa { get { return ""; } }
		/// <summary>
		/// Byte-only arguments are decoded as ASCII, so any byte above 0x7F becomes '?'.
		/// </summary>
		public string Text { get { if(text != null) return text; if(data != null) return Encoding.ASCII.GetString(data); return ""; } }


		public eSyviRexMonitorGroup Group { get { return group; } }

		/// <summary>
		/// Checked against the group rather than the constructor used, so a byte or text argument
		/// built with a non-OBEX group throws here as well.
		/// </summary>
		public eSyviRexCommunicationMode Mode { get { if(group != eSyviRexMonitorGroup.OBEX) throw new cSyviRexMonitorException("Monitor group doesn't support communication mode parameter"); return mode; } }
		public eSyviRexCommunicationDirection Direction { get { if(group != eSyviRexMonitorGroup.OBEX) throw new cSyviRexMonitorException("Monitor group doesn't support communication direction parameter"); return direction; } }
	}


	/// <summary>
	/// Keeps the caller's array without copying it, along with a separate count.
	/// </summary>
	public class cMonitorDataReceivedEventArgs : EventArgs
	{
		private byte[] data;
		private int count;

		public cMonitorDataReceivedEventArgs(byte[] _data, int _count)
		{
			data = _data;
			count = _count;
		}

		public byte[] Data { get { return data; } }
		public int Count { get { return count; } }
	}

}
