/*
 * Plain value-type records, one per layout of an older GDP-04 memory-map section. Several types
 * carry identical fields and differ only in name, so the layout a section came from is carried by
 * its type rather than by any field.
 */
namespace SOLRITOR.Devices.GDP04.Configuration
{
    // Configuration sections of older GDP-04 memory maps that cConfigurationLoader recognises by
    // type (memoryMap["SwitchLang"], ["SwitchPerm"], ["Gains"], ["Switches"]). Field names and
    // types follow sSwitches1155_GDP04IW; the gains are plain byte levels.

    public struct sSwitchLang
    {
        /// <summary>
        /// PinRemembering appears only here. The combined sSwitches layouts drop it and carry
        /// ShowNetName instead.
        /// </summary>
        public bool AskIfMoreSMS, AutoACOn, AutoFreeSMSStorage, KeyboardTiming, StatusReport, PinRemembering;
        public byte BeepProfile, DateTimeFormat, ValidityPeriod;
        /// <summary>
        /// A default-constructed section leaves both separators as '\0', every flag false and every
        /// number 0.
        /// </summary>
        public char DateSep, TimeSep;
    }

    /// <summary>
    /// This has the same fields as sSwitchPerm0555, but C# gives no conversion between distinct
    /// struct types. Moving values between them means copying field by field.
    /// </summary>
    public struct sSwitchPerm
    {
        public int DimmedBackLightAC, DimmedBackLightBAT, FullBackLightAC, FullBackLightBAT;
        public byte LCD_Contrast;
        public bool ShowNetName;
    }

    public struct sSwitchPerm0555
    {
        public int DimmedBackLightAC, DimmedBackLightBAT, FullBackLightAC, FullBackLightBAT;
        public byte LCD_Contrast;
        public bool ShowNetName;
    }

    public struct sGains
    {
        public byte GainExternMic, GainExternSpk, GainExternTone, GainHandyMic, GainHandySpk, GainHandyTone, GainLoudMic, GainLoudSpk, GainLoudTone, Ring_Gain, Ring_Melody, SilentMode, SMS_Gain, SMS_Melody;
    }

    /// <summary>
    /// This matches sGains and sGains0E55_GDP04i field for field. A gain added to one is not
    /// present in the others.
    /// </summary>
    public struct sGains0B55
    {
        public byte GainExternMic, GainExternSpk, GainExternTone, GainHandyMic, GainHandySpk, GainHandyTone, GainLoudMic, GainLoudSpk, GainLoudTone, Ring_Gain, Ring_Melody, SilentMode, SMS_Gain, SMS_Melody;
    }

    public struct sGains0E55_GDP04i
    {
        public byte GainExternMic, GainExternSpk, GainExternTone, GainHandyMic, GainHandySpk, GainHandyTone, GainLoudMic, GainLoudSpk, GainLoudTone, Ring_Gain, Ring_Melody, SilentMode, SMS_Gain, SMS_Melody;
    }

    /// <summary>
    /// This merges the sSwitchLang fields, without PinRemembering, with all the sSwitchPerm fields
    /// into one section. sSwitches0A55 and sSwitches0B55 repeat it exactly.
    /// </summary>
    public struct sSwitches0655
    {
        public bool AskIfMoreSMS, AutoACOn, AutoFreeSMSStorage, KeyboardTiming, StatusReport, ShowNetName;
        public byte BeepProfile, DateTimeFormat, ValidityPeriod, LCD_Contrast;
        public char DateSep, TimeSep;
        public int DimmedBackLightAC, DimmedBackLightBAT, FullBackLightAC, FullBackLightBAT;
    }

    public struct sSwitches0A55
    {
        public bool AskIfMoreSMS, AutoACOn, AutoFreeSMSStorage, KeyboardTiming, StatusReport, ShowNetName;
        public byte BeepProfile, DateTimeFormat, ValidityPeriod, LCD_Contrast;
        public char DateSep, TimeSep;
        public int DimmedBackLightAC, DimmedBackLightBAT, FullBackLightAC, FullBackLightBAT;
    }

    /// <summary>
    /// Being structs, these sections are copied on assignment, so an edited copy has no effect
    /// until it is stored back.
    /// </summary>
    public struct sSwitches0B55
    {
        public bool AskIfMoreSMS, AutoACOn, AutoFreeSMSStorage, KeyboardTiming, StatusReport, ShowNetName;
        public byte BeepProfile, DateTimeFormat, ValidityPeriod, LCD_Contrast;
        public char DateSep, TimeSep;
        public int DimmedBackLightAC, DimmedBackLightBAT, FullBackLightAC, FullBackLightBAT;
    }
}
