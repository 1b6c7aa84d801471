/*
 * Describes an event that is either built directly from values or parsed from a VEVENT text block.
 * Parsing reads properties line by line until END:VEVENT and hands each nested VCHANNEL block to
 * cVChannel on the same reader, so cVChannel consumes those lines. GetVEventFromStream wraps the
 * parsing constructor, and CompareTo orders events by Id.
 */
using System;
using System.IO;

namespace SOLRITOR.Communication.OBEX
{
	/// <summary>
	/// Summary description for cVEvent.
	/// </summary>
	public class cVEvent : cVBase, IComparable
	{
        private byte status;
		private bool closed = false;
		private uint id;
		private uint mediaId;
		/// <summary>
		/// -1 marks a source or event that was missing or could not be parsed.
		/// </summary>
		private int source = -1;
		private int _event = -1;
		private DateTime time = DateTime.MinValue;
		private cVChannelList channels = new cVChannelList();
        /// <summary>
        /// Set only by the value constructor; parsed events keep false.
        /// </summary>
        public bool CMS;

        /// <summary>
        /// Events made here have no channels and a status of 0.
        /// </summary>
        public cVEvent(uint Id, uint MediaId, DateTime Time, int Event, int Source, bool Closed, bool CMS)
        {
            this.CMS = CMS;
            id = Id;
            mediaId = MediaId;
            time = Time;
            _event = Event;
            source = Source;
            closed = Closed;
        }

		public cVEvent(StreamReader _reader, bool _beginConsumed) : base(_reader, _beginConsumed) 
		{
			string __temp;
			
			while ((__temp = _reader.ReadLine()) != null)
			{
				cVPropertyParser _eventProperty = new cVPropertyParser(__temp);

				if (_eventProperty.Name == "END" && _eventProperty.Value == NAME)
				{
					return;
				}
				
				else if (_eventProperty.Name == "BEGIN" && _eventProperty.Value == "VCHANNEL") 
				{
					// The switch below still sees the name BEGIN and matches no case, so this line
					// adds only the channel.
					channels.Add(new cVChannel(_reader, true));
				}
				
				switch(_eventProperty.Name)
				{
					case "ID":
						try
						{
							id = Convert.ToUInt32(_eventProperty.Value);
						}
						catch
						{
							id = 0;
						}
						break; 

					case "SOURCE":
						try
						{
							// Parsed as UInt16, so valid values are 0 to 65535 and the input can
							// never produce -1.
							source = Convert.ToUInt16(_eventProperty.Value);
						}
						catch
						{
							source = -1;
						}
						break; 

					case "EVENT":
						try
						{
							_event = Convert.ToUInt16(_eventProperty.Value);
						}
						catch
						{
							_event = -1;
						}
						break; 

					case "STATUS":
						try
						{
							status = Convert.ToByte(_eventProperty.Value);
						}
						catch
						{
							status = 0;
						}
						break; 

					case "TIME":
						try
						{
							time = cVDateTime.ParseDateTime(_eventProperty.Value);
						}
						catch
						{
							time = DateTime.MinValue;
						}
						break; 

					case "MEDIA_ID":
						try
						{
							mediaId = Convert.ToUInt32(_eventProperty.Value);
						}
						catch
						{
							mediaId = 0;
						}
						break; 

					case "CLOSED":
						try
						{
							// Any nonzero number means closed, and an unparseable value also
							// counts as closed, while a missing CLOSED line leaves the event open.
							closed = Convert.ToUInt32(_eventProperty.Value) != 0;
						}
						catch
						{
							closed = true;
						}
						break; 

				}
			}
		}

		protected override string NAME
		{
			get { return "VEVENT"; }
		}

		public bool Closed
		{ 
			get { return closed; }
		}

		public int Source
		{ 
			get { return source; }
		}

		public int Event
		{ 
			get { return _event; }
		}

		public cVChannelList Channels
		{
			get { return channels; }
		}

		public uint MediaId
		{
			get { return mediaId; }
		}

		public DateTime Time
		{
			get { return time; }
		}

		public uint Id
		{
			get { return id; }
		}

        public byte Status
		{
			get { return status; }
		}

		public override string ToString()
		{
			return string.Format("Source {0}, Event {1}", source, _event);
		}

		/// <summary>
		/// Returns null if EOF reached
		/// </summary>
		/// <param name="_reader"></param>
		/// <returns></returns>
		public static cVEvent GetVEventFromStream(StreamReader _reader)
		{
			try
			{
				return new cVEvent(_reader, false);
			}
			catch (ArgumentException)
			{
				return null;
			}
		}

        #region IComparable Members
        public int CompareTo(object obj)
        {
            // Expects another cVEvent; ordering is by Id alone, so events with equal Ids compare
            // as 0.
            cVEvent vEvent = obj as cVEvent;
            return Id.CompareTo(vEvent.Id);
        }

        #endregion
	}
}
