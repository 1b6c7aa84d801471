/*
 * Reads an external memory state block from a text stream into a read-only object. The constructor
 * hands the reader to cVBase, then reads the following lines one by one. It splits each line
 * through cVPropertyParser into a name and a value and fills the four fields from the names it
 * knows. It stops at an END line naming VDISKSTATE or at the end of the stream. The getters only
 * return what was read.
 */
using System;
using System.IO;
using SOLRITOR.Communication;

namespace SOLRITOR.Communication.OBEX
{
    /// <summary>
    /// Represents external memory state.
    /// </summary>
    public class cVDataDiskState : cVBase
    {
        /// <summary>
        /// Formated flag
        /// </summary>
        public enum eFormated
        {
            /// <summary>
            /// UNKNOWN marks a FORMATED value that failed to convert. NO is 0, so NO is also what
            /// Formated returns when no FORMATED line was read at all.
            /// </summary>
            UNKNOWN = -1, NO, YES,
            // names SOLRITOR.Devices.EYE02 and UpdateTool.Forms use
            Formated = YES, Successfull = YES, Yes = YES
        };

        bool inserted;
        /// <summary>
        /// Capacities are long so that sizes beyond 2^31 fit. Missing fields stay 0.
        /// </summary>
        long capacity, freeCapacity;
        eFormated formated;

        /// <summary>
        /// called only by cVObjectFactory
        /// </summary>
        public cVDataDiskState(StreamReader _reader)
            : base(_reader, false)
        {
            string strLine;
            // Reading stops at the matching END line. If the stream ends first, the object keeps
            // whatever was read up to then and no error is raised.
            while ((strLine = _reader.ReadLine()) != null)
            {
                cVPropertyParser parser = new cVPropertyParser(strLine);
                if (parser.Name == "END" && parser.Value == this.NAME)
                    return;

                // Names not listed below are skipped, and a name seen twice keeps its last value.
                switch (parser.Name)
                {
                    case "INSERTED":
                        try
                        {
                            // Any value above zero means inserted. "0" or a negative number gives
                            // false, and text that is not an integer also gives false through the
                            // catch.
                            inserted = Convert.ToInt32(parser.Value) > 0;
                        }
                        catch
                        {
                            inserted = false;
                        }
                        break;
                    case "CAPACITY":
                        try
                        {
                            capacity = Convert.ToInt64(parser.Value);
                        }
                        catch
                        {
                            capacity = 0;
                        }
                        break;
                    case "FREECAP":
                        try
                        {
                            freeCapacity = Convert.ToInt64(parser.Value);
                        }
                        catch
                        {
                            freeCapacity = 0;
                        }
                        break;
                    case "FORMATED":
                        try
                        {
                            // The cast does not check the range, so any integer is accepted. Only
                            // -1, 0 and 1 match named members.
                            formated = (eFormated)Convert.ToInt32(parser.Value);
                        }
                        catch
                        {
                            formated = eFormated.UNKNOWN;
                        }
                        break;
                }
            }
        }

        protected override string NAME
        {
            // This is also the value expected on the END line that closes the block.
            get { return "VDISKSTATE"; }
        }

        public bool Inserted
        {
            get { return inserted; }
        }

        public long Capacity
        {
            get { return capacity; }
        }

        public long FreeCapacity
        {
            get { return freeCapacity; }
        }

        public eFormated Formated
        {
            get { return formated; }
        }

        /// <summary>
        /// Conversion ToString()
        /// </summary>
        public override string ToString()
        {
            return String.Format("Capacity {0}", capacity);
        }
    }
}
