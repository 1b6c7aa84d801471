/*
 * Parses a VDEVICESTATE block line by line into mute, ring and call-end state, stopping at
 * END:VDEVICESTATE or at end of stream; the base constructor handles the BEGIN line. Unknown
 * properties are skipped, and values that fail to parse fall back to false, false and RESTRICTION.
 */
using System;
using System.IO;

namespace SOLRITOR.Communication.OBEX
{
	/// <summary>
	/// Summary description for cVDeviceState.
	/// </summary>
	public class cVDeviceState : cVBase
	{
		private bool mute;
		private bool ring;
		private eCallEnd callEnd;

		public cVDeviceState(StreamReader _reader, bool _beginConsumed) : base(_reader, _beginConsumed) 
		{
			string __temp;
			
			while ((__temp = _reader.ReadLine()) != null)
			{
				cVPropertyParser _stateProperty = new cVPropertyParser(__temp);

				if (_stateProperty.Name == "END" && _stateProperty.Value == NAME)
				{
					return;
				}
				
				switch(_stateProperty.Name)
				{
					case "MUTE":
						try
						{
							// Any number above zero means on: "2" gives true, while "0", "-1" or
							// text give false.
							mute = Convert.ToUInt16(_stateProperty.Value) > 0;
						}
						catch
						{
							mute = false;
						}
						break; 

					case "RING":
						try
						{
							ring = Convert.ToUInt16(_stateProperty.Value) > 0;
						}
						catch
						{
							ring = false;
						}
						break; 

					case "CALLEND":
						try
						{
							// The number is cast without a range check, so values outside the
							// defined members are stored as they are.
							callEnd = (eCallEnd) Convert.ToUInt32(_stateProperty.Value);
						}
						catch
						{
							callEnd = eCallEnd.RESTRICTION;
						}
						break; 
				}
			}
		}
	
		protected override string NAME
		{
			// The END marker this parser waits for is "VDEVICESTATE".
			get { return "VDEVICESTATE"; }
		}

		public bool Mute
		{ 
			get { return mute; }
		}

		public bool Ring
		{ 
			get { return ring; }
		}

		public eCallEnd CallEnd
		{ 
			get { return callEnd; }
		}

		public override string ToString()
		{
			return string.Format("MUTE {0}, RING {1}, CALLEND {2}", mute, ring, callEnd);
		}
	}
}
