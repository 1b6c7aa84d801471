using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SOLRITOR.Communication.OBEX
{
    /// <summary>
    /// A list of cEvent items
    /// </summary>
    public class cEventList : System.Collections.Generic.List<cEvent>
    {
        /// <summary>
        /// Parse input array of bytes and add parsed events into list
        /// </summary>
        public void ParseAndAddEvents(byte[] _data)
        {
            ParseAndAddEvents(_data, 0);
        }

        /// <summary>
        /// Parse input array of bytes (from position _position) and add parsed events into list
        /// </summary>
        public void ParseAndAddEvents(byte[] _data, int _position)
        {
            // A null buffer adds nothing. _position must lie within _data, or GetString throws.
            if (_data != null)
            {
                string str = System.Text.Encoding.UTF8.GetString(_data, _position, _data.Length - _position);
                // Line feeds are dropped and the text is split on carriage returns, so both CR and
                // CRLF line endings give one record per line. Empty or unparsable lines are
                // skipped silently.
                string strResult = str.Replace("\n", "");

                string[] strEvents = strResult.Split('\r');
                foreach (string strEvent in strEvents)
                {
                    cEvent ev;
                    if (cEvent.ParseEvent(strEvent, out ev))
                    {
                        // Counter is the duplicate key. An event whose counter is already in the
                        // list is ignored, even when its other fields differ. The linear scan
                        // makes adding n events O(n²).
                        bool bExistEvent = false;
                        foreach (cEvent item in this)
                            if (item.Counter == ev.Counter)
                                bExistEvent = true;
                        if (!bExistEvent)
                            this.Add(ev);
                    }
                }
            }
        }
    }
}
