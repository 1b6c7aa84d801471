/*
 * Parses a VCALLLINEINFO record from a text reader into two call-line bit masks and a
 * line-selection mode, or builds one directly from two masks. After the base constructor runs,
 * this constructor reads property lines until the matching END line or end of input. On return the
 * shared reader sits after the record, so the next record can be read from it. Unparsable values
 * fall back to defaults instead of throwing.
 */
using System;
using System.IO;
using SOLRITOR.Utils;

namespace SOLRITOR.Communication.OBEX
{
    /// <summary>
    /// Call line information (existing and enabled lines, line selection mode).
    /// </summary>
    public class cVCallLineInfo : cVBase
    {
        public cVCallLineInfo(StreamReader _reader, bool _beginConsumed) : base(_reader,_beginConsumed)
        {
            string line;
            while((line = _reader.ReadLine()) != null)
            {
                cVPropertyParser p =  new cVPropertyParser(line);
                if (p.Name == "END" && p.Value == NAME)
                    break;

                // Unknown property names are ignored. Each known one overwrites its field, so a
                // repeated property keeps its last value.
                switch (p.Name)
                {
                    case "EXISTLMASK":
                    {
                        try
                        {
                            // Any conversion failure falls back to an empty mask (0), including
                            // values above 65535, which overflow UInt16.
                            this.channelMask = (eCallLineMask)Convert.ToUInt16(p.Value);
                        }
                        catch
                        {
                            this.channelMask = 0;
                        }
                        break;
                    }
                    
                    case "ENABLEDLMASK":
                    {
                        try
                        {
                            this.enabledChannelMask = (eCallLineMask)Convert.ToUInt16(p.Value);
                        }
                        catch
                        {
                            this.enabledChannelMask = 0;
                        }
                        break;
                    }
                    
                    case "LINESELECTMODE":
                    {
                        try
                        {
                            // The number is cast without range checking, so a value outside the
                            // defined eLineSelectionModeCfg members is kept as is. Only unparsable
                            // input falls back to LSM_ALWAYS_ASK.
                            this.lineSelectionMode = (eLineSelectionModeCfg)Convert.ToUInt16(p.Value);
                        }
                        catch
                        {
                            this.lineSelectionMode = eLineSelectionModeCfg.LSM_ALWAYS_ASK;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Leaves LineSelectionMode at the enum's zero value, since no reader is involved.
        /// </summary>
        public cVCallLineInfo( eCallLineMask aChannelMask, eCallLineMask anEnabledChannelMask )
        {
            channelMask = aChannelMask;
            enabledChannelMask = anEnabledChannelMask;
        }

        #region Public Properties
        protected override string NAME
        {
            get { return "VCALLLINEINFO"; }
        }
        
        private eCallLineMask channelMask;
        private eCallLineMask enabledChannelMask;
        private eLineSelectionModeCfg lineSelectionMode;

        /// <summary>
        /// Demanded line selection mode
        /// </summary>
        public eLineSelectionModeCfg LineSelectionMode
        {
            get { return lineSelectionMode; }	
        }

        /// <summary>
        /// Indicates existing call lines in CPU.
        /// </summary>
        public eCallLineMask ExistingLines
        {
            get{ return this.channelMask; }
        }

        /// <summary>
        /// Indicated enabled call lines in the CPU.
        /// </summary>
        public eCallLineMask EnabledLines
        {
            get{ return this.enabledChannelMask; }
        }



        #endregion
        /// <summary>
        /// Prints only the two masks; the line selection mode is left out.
        /// </summary>
        public override string ToString()
        {
            return  string.Format("Existing channels: {0},Enabled channels: {1}", this.ExistingLines,this.EnabledLines);
        }
    }
}
