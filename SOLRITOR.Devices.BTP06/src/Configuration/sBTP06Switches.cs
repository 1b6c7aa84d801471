/*
 * Two byte-packed structures mirror the switch block of a BTP-06 memory image, one for map 1855
 * and one for map 1955. Raw bytes sit in private fields and are exposed through properties that
 * convert them to int or bool, while public byte fields pass through unchanged. The 1955 structure
 * repeats the 1855 layout byte for byte and appends a single byte.
 */
using System;
using System.Runtime.InteropServices;
using SOLRITOR.Utils;

namespace SOLRITOR.Devices.BTP06.Configuration
{
    /// <summary>
    /// Display and behaviour switches of a BTP-06 (map 1855). One byte each, in this order.
    /// Backlight levels are kept within 0..20 on read and write.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sSwitches1855
    {
        /// <summary>
        /// Field order fixes each byte's offset in the memory image, so reordering or inserting a
        /// field shifts every later byte. With Pack = 1 there is no padding: this structure is 9
        /// bytes.
        /// </summary>
        byte fullBackLightAC;
        byte dimmedBackLightAC;
        public byte LCD_Contrast;
        byte keyboardTiming;
        byte autoACOn;
        byte askIfMoreSMS;
        public byte ValidityPeriod;
        public byte HSS_Active;
        public byte InternalContacts;

        public int FullBackLightAC
        {
            // The limit is applied on read as well, so an out-of-range byte already in device
            // memory never reaches the caller as a raw value.
            get { return cConversion.ReturnValueLimited(fullBackLightAC, 0, 20); }
            set { fullBackLightAC = (byte)cConversion.ReturnValueLimited(value, 0, 20); }
        }

        public int DimmedBackLightAC
        {
            get { return cConversion.ReturnValueLimited(dimmedBackLightAC, 0, 20); }
            set { dimmedBackLightAC = (byte)cConversion.ReturnValueLimited(value, 0, 20); }
        }

        /// <summary>
        /// Any nonzero byte reads as true, and the setter stores only 1 or 0, so a stored 2 that is
        /// read and written back becomes 1.
        /// </summary>
        public bool KeyboardTiming
        {
            get { return keyboardTiming > 0; }
            set { keyboardTiming = (byte)(value ? 1 : 0); }
        }

        public bool AutoACOn
        {
            get { return autoACOn > 0; }
            set { autoACOn = (byte)(value ? 1 : 0); }
        }

        public bool AskIfMoreSMS
        {
            get { return askIfMoreSMS > 0; }
            set { askIfMoreSMS = (byte)(value ? 1 : 0); }
        }
    }

    /// <summary>
    /// Switches of a BTP-06L (map 1955): the 1855 switches followed by the index of the land-line
    /// country setting (cDeviceConstants.PSTN_COUNTRIES).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sSwitches1955
    {
        /// <summary>
        /// Same order as sSwitches1855 for the first 9 bytes, which keeps the shared offsets
        /// identical; this structure is 10 bytes.
        /// </summary>
        byte fullBackLightAC;
        byte dimmedBackLightAC;
        public byte LCD_Contrast;
        byte keyboardTiming;
        byte autoACOn;
        byte askIfMoreSMS;
        public byte ValidityPeriod;
        public byte HSS_Active;
        public byte InternalContacts;
        /// <summary>
        /// Unlike the backlight levels, this byte is neither limited nor checked here, so any index
        /// is passed through unchanged.
        /// </summary>
        public byte CountrySettingIndex;

        public int FullBackLightAC
        {
            get { return cConversion.ReturnValueLimited(fullBackLightAC, 0, 20); }
            set { fullBackLightAC = (byte)cConversion.ReturnValueLimited(value, 0, 20); }
        }

        public int DimmedBackLightAC
        {
            get { return cConversion.ReturnValueLimited(dimmedBackLightAC, 0, 20); }
            set { dimmedBackLightAC = (byte)cConversion.ReturnValueLimited(value, 0, 20); }
        }

        public bool KeyboardTiming
        {
            get { return keyboardTiming > 0; }
            set { keyboardTiming = (byte)(value ? 1 : 0); }
        }

        public bool AutoACOn
        {
            get { return autoACOn > 0; }
            set { autoACOn = (byte)(value ? 1 : 0); }
        }

        public bool AskIfMoreSMS
        {
            get { return askIfMoreSMS > 0; }
            set { askIfMoreSMS = (byte)(value ? 1 : 0); }
        }
    }
}
