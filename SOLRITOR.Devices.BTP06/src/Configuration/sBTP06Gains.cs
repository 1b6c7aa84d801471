using System;
using System.Runtime.InteropServices;

namespace SOLRITOR.Devices.BTP06.Configuration
{
    /// <summary>
    /// Gains, melodies and sound switches of a BTP-06 (map 1855). One byte each, in this order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sGains1855
    {
        public byte GainLoudSpk;
        public byte GainLoudTone;
        public byte GainHandySpk;
        public byte GainHandyTone;
        public byte SMS_Gain;
        public byte SMS_Melody;
        public byte Ring_Gain;
        public byte Ring_Melody;
        byte silentMode;
        /// <summary>
        /// Key sound level 1..3; the configuration window shows it 0-based.
        /// </summary>
        public byte KEYSOUND_Level;

        /// <summary>
        /// Reads any nonzero byte as true and writes 1 or 0.
        /// </summary>
        public bool SilentMode
        {
            get { return silentMode > 0; }
            set { silentMode = (byte)(value ? 1 : 0); }
        }
    }

    /// <summary>
    /// Gains of a BTP-06L (map 1955): the 1855 gains followed by the land-line microphone and
    /// speaker gains of the hands-free and the handset.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sGains1955
    {
        public byte GainLoudSpk;
        public byte GainLoudTone;
        public byte GainHandySpk;
        public byte GainHandyTone;
        public byte SMS_Gain;
        public byte SMS_Melody;
        public byte Ring_Gain;
        public byte Ring_Melody;
        byte silentMode;
        public byte KEYSOUND_Level;
        public byte GainLineLoudMic;
        public byte GainLineLoudSpk;
        public byte GainLineHandyMic;
        public byte GainLineHandySpk;

        public bool SilentMode
        {
            get { return silentMode > 0; }
            set { silentMode = (byte)(value ? 1 : 0); }
        }
    }
}
