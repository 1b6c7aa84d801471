/*
 * An ArrayList that admits only cVEvent items, filled from a stream by reading events until
 * GetVEventFromStream returns null. The typed indexer throws ArgumentException outside 0 to Count
 * - 1.
 */
using System;
using System.IO;
using System.Collections;

namespace SOLRITOR.Communication.OBEX
{
	/// <summary>
	/// Summary description for cVEventArray.
	/// </summary>
	public class cVEventArray : ArrayList
	{
		public cVEventArray(Stream value)
		{
			createVEventArray(value);
		}

		private void createVEventArray(Stream value)
		{
			StreamReader _streamReader = new StreamReader(value);

			cVEvent _vEvent;

			while ((_vEvent = cVEvent.GetVEventFromStream(_streamReader)) != null)
			{
				Add(_vEvent);
			}
		}

		public cVEventArray() : base()
		{ }

        public new cVEvent this[int index]
		{
		    get
		    {				
			    if(index<0 || index >= Count)
			    {
				    throw new ArgumentException("index out of bounds");
			    }
				
			    return (cVEvent) base[index];
		    }
		}

        public int Add(cVEvent _vEvent)
		{
			return base.Add(_vEvent);
		}

		public override int Add(object _item)
		{
			// Rejecting other types here also covers callers that add through a plain ArrayList
			// reference.
			if(! (_item is cVEvent))
			{
				throw new ArgumentException("argument _item has to be of type cVEvent");
			}

			return base.Add(_item);
		}

		public override string ToString() 
		{
			string str = "";

			for (int aux = 0 ; aux < Count ; aux++)
			{
				// Strings are joined with no separator, for example "Source 1, Event 2Source 3,
				// Event 4".
				str += this[aux].ToString();
			}

			return str;
		}
	}
}
