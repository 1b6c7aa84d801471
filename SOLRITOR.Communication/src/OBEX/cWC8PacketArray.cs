/*
 * Reads VWC8 records back to back from one stream via cWC8Packet.GetFromStream, stopping at the
 * first null, and exposes them through a typed indexer. The reader is never disposed, so the
 * stream stays open.
 */
using System.Collections;
using System.IO;

namespace SOLRITOR.Communication.OBEX
{
    /// <summary>
    /// list of VWC8 packets read from a stream
    /// </summary>
    public class cWC8PacketArray : ArrayList
    {
        public cWC8PacketArray(Stream _source)
        {
            StreamReader sr = new StreamReader(_source);
            while(true)
            {
                cWC8Packet packet = cWC8Packet.GetFromStream(sr);
                if (packet == null)
                    break;
                this.Add(packet);
            }
        }

        public cWC8Packet this[ int index ]
        {
            get { return  (cWC8Packet)base[index]; }
        }
    }
}
