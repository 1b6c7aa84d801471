/*
 * Holds device switch settings as a fixed byte layout that can be marshalled to and from native
 * memory. Most raw fields are single bytes. Private flag bytes are exposed as bool properties, and
 * the four backlight levels are exposed as int properties bounded by the backlight constants.
 */
namespace SOLRITOR.Devices.GDP04.Configuration
{
	using System.Runtime.InteropServices;

	using SOLRITOR.Devices.Configuration;
	using SOLRITOR.Devices;
	using SOLRITOR.IO;
	using SOLRITOR.Utils;

    /// <summary>
    /// Sequential layout with Pack = 1 places fields in declaration order with no padding, so
    /// reordering, inserting or retyping a field shifts the offset of every later field.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sSwitches1155_GDP04IW
    {
        #region constants
        /// <summary>
        /// Bounds for the four backlight levels, passed to cConversion.ReturnValueLimited on every
        /// read and write.
        /// </summary>
        private const int BACK_LIGHT_LOWEST = 0;
        private const int BACK_LIGHT_HIGHEST = 20;
        #endregion

        #region fields
        byte keyboardTiming;
        public byte ValidityPeriod;
        byte autoACOn;
        public byte BeepProfile;
        public byte DateTimeFormat;		// SMS date/time format
        public char DateSep;			// Date separator for SMS date/time format
        public char TimeSep;			// Time separator for SMS date/time format
        byte pinRemembering;
        byte autoFreeSMSStorage;
        byte askIfMoreSMS;
        byte statusReport;
        /// <summary>
        /// Marshalled inline as exactly 8 bytes within the packed layout.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        byte[] languageId;
        public byte LanguageAuto;
        public byte LCD_Contrast;
        public byte showNetName;
        public byte fullBackLightAC;
        public byte fullBackLightBAT;
        public byte dimmedBackLightAC;
        public byte dimmedBackLightBAT;
        public byte STK_Active;
        public byte CLIR_mode;
        public byte HSS_Active;
        /// <summary>
        /// Two-byte field at the end of the layout.
        /// </summary>
        public ushort KeyLayout;
        #endregion

        #region properties
        public int LanguageId
        {
            get { return 0;}
        }

        /// <summary>
        /// In this and the other bool properties, any nonzero byte reads as true, but the setter
        /// writes only 0 or 1, so a raw 2 reads true and is stored back as 1.
        /// </summary>
        public bool ShowNetName
        {
            get { return showNetName > 0; }
            set { showNetName = (byte)(value ? 1 : 0); }
        }

        public int FullBackLightAC
        {
            get { return cConversion.ReturnValueLimited(fullBackLightAC, BACK_LIGHT_LOWEST, BACK_LIGHT_HIGHEST); }
            // Limiting happens before the cast to byte, so the stored byte takes the limited
            // value; casting an unlimited 300 would wrap it to 44.
            set { fullBackLightAC = (byte)cConversion.ReturnValueLimited(value, BACK_LIGHT_LOWEST, BACK_LIGHT_HIGHEST); }
        }

        public int FullBackLightBAT
        {
            // Bounded on read as well, so a raw byte outside 0..20 arriving from the device goes
            // through the same limit.
            get { return cConversion.ReturnValueLimited(fullBackLightBAT, BACK_LIGHT_LOWEST, BACK_LIGHT_HIGHEST); }
            set { fullBackLightBAT = (byte)cConversion.ReturnValueLimited(value, BACK_LIGHT_LOWEST, BACK_LIGHT_HIGHEST); }
        }

        public int DimmedBackLightAC
        {
            get { return cConversion.ReturnValueLimited(dimmedBackLightAC, BACK_LIGHT_LOWEST, BACK_LIGHT_HIGHEST); }
            set { dimmedBackLightAC = (byte)cConversion.ReturnValueLimited(value, BACK_LIGHT_LOWEST, BACK_LIGHT_HIGHEST); }
        }

        public int DimmedBackLightBAT
        {
            get { return cConversion.ReturnValueLimited(dimmedBackLightBAT, BACK_LIGHT_LOWEST, BACK_LIGHT_HIGHEST); }
            set { dimmedBackLightBAT = (byte)cConversion.ReturnValueLimited(value, BACK_LIGHT_LOWEST, BACK_LIGHT_HIGHEST); }
        }

        public bool StatusReport
        {
            get { return statusReport > 0; }
            set { statusReport = (byte)(value ? 1 : 0); }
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

        public bool AutoFreeSMSStorage
        {
            get { return autoFreeSMSStorage > 0; }
            set { autoFreeSMSStorage = (byte)(value ? 1 : 0); }
        }
        #endregion
    }
}
