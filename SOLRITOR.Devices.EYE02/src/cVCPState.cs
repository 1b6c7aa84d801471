/*
 * Holds an eCPState value, built either directly or by reading it from a text stream. The stream
 * constructor reads line by line and parses each line with cVPropertyParser. It takes the STATE
 * value as an integer, ignores other names, and stops at the END line whose value is NAME
 * ("VCPSTATE") or at the end of the stream.
 */
using System;
using SOLRITOR.Communication.Interfaces;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using SOLRITOR.Communication;
using SOLRITOR.Communication.OBEX;
using SOLRITOR.IO;

namespace SOLRITOR.Devices.EYE02
{
    public class cVCPState : cVBase
    {
        private eCPState state;

        public cVCPState(eCPState _cpState)
        {
            state = _cpState;
        }

        public cVCPState(StreamReader _reader) : base(_reader, false)
        {
            String Line;
            while ((Line = _reader.ReadLine()) != null)
            {
                cVPropertyParser p = new cVPropertyParser(Line);

                if (p.Name == "END" && p.Value == NAME)
                {
                    return;
                }

                switch (p.Name)
                {
                    case "STATE":
                        try
                        {
                            state = (eCPState)Convert.ToInt32(p.Value);
                        }
                        catch
                        {
                            // Non-numeric or out-of-range text falls back to FS_TEST instead of
                            // aborting the read.
                            state = eCPState.FS_TEST;
                        }
                        break;
                }
            }
        }

        protected override String NAME
        {
            get
            {
                return "VCPSTATE";
            }
        }

        public eCPState State
        {
            get { return state; }
            set { state = value; }
        }

        override public String ToString()
        {
            // Prints the enum by its member name, for example "state FS_TEST".
            return String.Format("state {0}", this.state);
        }

    }
}
