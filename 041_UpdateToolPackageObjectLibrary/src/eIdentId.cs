namespace UpdateTool.PackageObjectLibrary
{
    public enum eIdentId
    {
        // firmware fixed identificators
        Device = 0x01,
        Hardware = 0x02,
        Keyboard_hardware = 0x03,
        Keyboard_software = 0x04,

        // FW fixed identificators
        Bootloader = 0x10,
        UpdateProtocol = 0x12,
        UpdateCounterBootloader = 0x13,

        // application variable identificators
        Firmware_Main = 0x20,
        Firmware_Build = 0x21,
        SyncProtocol = 0x22,
        CustomerId = 0x23,
        LanguageVersion = 0x24,
        UpdateCounter = 0x25,
        ExternalLanguageMemory = 0x26,
        ExternalMemoryMain = 0x27,
        GSMNetworkCfgMemory = 0x28,
        LanguagePackMemory = 0x29,
        AudioMenuMemory = 0x2A,
        FirmwareMemory = 0x2B,
        GSMModuleFirmwareMemory = 0x2C,
        BootloaderMemory = 0x2D,
        ExternalLibraryMemory = 0x2E,

        /// <summary>
        /// Values from 0x100 lie outside the single-byte ranges above.
        /// </summary>
        Languages = 0x100,
        AudioMenuList = 0x101,
    };
}
