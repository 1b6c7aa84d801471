/*
 * Reads one VCHANNEL block from a text stream; the shared base constructor runs first and is told
 * whether the opening line was already read. Lines are read until END:VCHANNEL or the end of the
 * stream. Only ID and UMASK are kept, falling back to -1 and 0 when they don't convert.
 * GetVChannelFromStream turns an ArgumentException during construction into null.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace SOLRITOR.Communication.OBEX
{
	public class cVChannelList : List<cVChannel>
	{

	}


	public class cVChannel : cVBase
	{
		public cVChannel(StreamReader _reader, bool _beginConsumed)
			: base(_reader, _beginConsumed)
		{
			string line;
			while ((line = _reader.ReadLine()) != null)
			{
				cVPropertyParser propParser = new cVPropertyParser(line);

				// Name is upper-cased but Value is compared exactly, so "END:vchannel" does not
				// end the block.
				if (propParser.Name == cVPropertyParser._END_ && propParser.Value == NAME)
					break;

				switch (propParser.Name)
				{
					case "ID":
						try { id = Convert.ToInt32(propParser.Value); }
						catch { id = -1; }
						break;
					case "UMASK":
						try { mask = Convert.ToUInt16(propParser.Value); }
						catch { mask = 0x0; }
						break;
				}
			}
		}

		protected override string NAME { get { return "VCHANNEL"; } }

		public int Id { get { return this.id; } }
		public int UMask { get { return this.mask; } }

		public override string ToString()
		{
			return string.Format("Id {0}, UMask {1}", Id, UMask);
		}

		public static cVChannel GetVChannelFromStream(StreamReader _reader)
		{
			cVChannel res;
			try
			{
				res = new cVChannel(_reader, false);
			}
			catch (ArgumentException) // No vChannel was found in the stream
			{
				return null;
			}
			
			return res;
		}

		private ushort mask;
		private int id = -1;
	}
}
