/*
 * Builds a list of cVPairedHFDevice items read from a stream, or starts empty with the
 * parameterless constructor.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace SOLRITOR.Communication.OBEX
{
    /// <summary>
    /// Array of VPairedHFDevice items
    /// </summary>
    public class cVPairedHFDeviceArray : List<cVPairedHFDevice>
    {
        public cVPairedHFDeviceArray(Stream value)
        {
            createVPairedHFDeviceArray(value);
        }

        public cVPairedHFDeviceArray() { }

        private void createVPairedHFDeviceArray(Stream value)
        {
            StreamReader reader = new StreamReader(value);

            // One StreamReader is shared across calls, so each read continues where the last one
            // stopped; the first null ends the list, and a stream with no items gives an empty
            // list.
            while (true)
            {
                cVPairedHFDevice vhfd = cVPairedHFDevice.GetVPairedHFDeviceFromStream(reader);
                if (vhfd == null)
                    return;
                this.Add(vhfd);
            }
        }
    }
}
