namespace UpdateTool.Library
{
    /// <summary>
    /// Bootloader protocol number; cDataStore.FillBootloaderProtocol reads it from the two digits
    /// at the end of the protocol ident ("JM42605" gives 5). Names from several code versions
    /// stand for the same number.
    /// </summary>
    public enum eBootloaderProtocol
    {
        NONE = 0,
        UNKNOWN = 0,
        Unknown = 0,
        BOOTLOADER_PROTOCOL_UNDEFINED = 0,
        JM42603 = 3,
        GALSANIX104 = 3,
        BOOTLOADER_PROTOCOL_STANDARD = 3,
        JM42604 = 4,
        v0504 = 4,
        JM42605 = 5,
        Protocol5 = 5,
        VER_JTMCP = 5,
        TypeADvanced = 5,
        Protocol6 = 6,
        VER_JBUT_1_0 = 6,
        Protocol7 = 7,
        BOOTLOADER_PROTOCOL_JM_42607 = 7,
        BOOTLOADER_PROTOCOL_MAX = 7,
    }

    /// <summary>
    /// Error code of a CTR FIN packet or of an "ERR: xx" line; 0 means no error.
    /// </summary>
    public enum eBootloaderErrorCode
    {
        BOOTLOADER_ERROR_NONE = 0,
        BOOTLOADER_ERROR_PROT = 1,
        BOOTLOADER_ERROR_JAG = 2,
        BCHECK = 3,
        BL_SW = 4,
        BL_UND = 5,
        BE_EXECUTE_FAILED = 6,
    }

    /// <summary>
    /// Packet id of cComPacket; a SYN packet is a CTR packet.
    /// </summary>
    public enum ePacketID
    {
        UNKNOWN,
        DAT,
        CTR,
        JPPI_ID_SYN = CTR,
    }
}
