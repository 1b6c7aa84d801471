namespace UpdateTool.Library
{
    /// <summary>
    /// Keys of cDevInfo; the number goes to the update server as cDevParam.Id. The serial number
    /// is written under several names, which all stand for the same key.
    /// </summary>
    public enum eDevParamId
    {
        SerialNumber = 1,
        SERIAL_NUMBER = 1,
        DEV_PARAM_SERIAL_NUMBER = 1,
        serial = 1,
        SNR = 1,
        DeviceID = 2,
        IMEI = 3,
        IMSI = 4,
        ICCID = 5,
        MOBILE_COUNTRY_NETWORK_CODE = 6,
        Gains_GainExternMic = 10,
        Gains_GainExternSpk,
        Gains_GainExternTone,
        Gains_GainHandyMic,
        Gains_GainHandySpk,
        Gains_GainHandyTone,
        Gains_GainLoudMic,
        Gains_GainLoudSpk,
        Gains_GainLoudTone,
        Gains_Ring_Gain,
        Gains_Ring_Melody,
        Gains_SilentMode,
        Gains_SMS_Gain,
        Gains_SMS_Melody,
        SwitchLang_AskIfMoreSMS = 30,
        SwitchLang_AutoACOn,
        SwitchLang_AutoFreeSMSStorage,
        SwitchLang_BeepProfile,
        SwitchLang_DateSep,
        SwitchLang_DateTimeFormat,
        SwitchLang_KeyboardTiming,
        SwitchLang_PinRemembering,
        SwitchLang_StatusReport,
        SwitchLang_TimeSep,
        SwitchLang_ValidityPeriod,
        SwitchPerm_DimmedBackLightAC = 50,
        SwitchPerm_DimmedBackLightBAT,
        SwitchPerm_FullBackLightAC,
        SwitchPerm_FullBackLightBAT,
        SwitchPerm_LCD_Contrast,
        SwitchPerm_ShowNetName,
    }
}
