/*
 * Defines the enumerations that the OBEX layer and its callers share: OBEX request, response and
 * header codes and header types, plus the contact, call, message and sync values they carry.
 * Several enums give one value more than one name, so a parsed alias and its primary member
 * compare equal, but ToString on such a value may return any of its names. The [Flags] enums are
 * bit sets to combine with | and test with &. The default value of each enum is its member at 0,
 * and for several enums here no named member has that value.
 */
using System;

namespace SOLRITOR.Communication.OBEX
    {
    // Address type
    public enum eAddressType
        {
        DOM = 0,
        INTL = 1,
        POSTAL = 2,
        PARCEL = 3,
        HOME = 4,
        WORK = 5,
        }

    // Call direction
    public enum eCallDir
        {
        MOC = 0,
        MTC = 1,
        }

    // Call end reason
    public enum eCallEnd
        {
        /// <summary>
        /// Numbering starts at 1, so default(eCallEnd) is 0, which names no end reason.
        /// </summary>
        AT_CE_BUSY = 1,
        AT_CE_NOANSW = 2,
        AT_CE_NOCARR = 3,
        AT_CE_NODIAL = 4,
        RESTRICTION = 5,
        }

    // Call line
    public enum eCallLine
        {
        /// <summary>
        /// UNDEFINED is -1 so it stays apart from DEFAULT, which, as 0, is also what an unset field
        /// of this type holds.
        /// </summary>
        UNDEFINED = -1,
        DEFAULT = 0,
        GSM = 1,
        FIXED_LINE = 2,
        VOIP = 3,
        INTERNAL = 4,
        EmulatedBluetooth = 5,
        VirtualSIM = 6,
        LoacalGateway = 7,
        // name CybeRa.UIBlocks.AddressBook uses
        Default = DEFAULT,
        }

    // Call line mask
    [Flags]
    public enum eCallLineMask
        {
        /// <summary>
        /// Each line has its own bit, so lines combine: GSM | VOIP is 5 and MT1T2 is 3. A mask of 0
        /// names no line.
        /// </summary>
        GSM = 1,
        FIXED_LINE = 2,
        VOIP = 4,
        // name SOLRITOR.Devices.BTP06 uses
        MT1T2 = GSM | FIXED_LINE,
        }

    // Call list type
    public enum eCallListType
        {
        IN = 0,
        OUT = 1,
        MISSED = 2,
        // names CybeRa.UIBlocks.DeviceState uses
        ITEM_IN = IN,
        ITEM_OUT = OUT,
        ITEM_MISSED = MISSED,
        }

    // Call mode
    public enum eCallMode
        {
        Voice = 0,
        Data = 1,
        Fax = 2,
        V_Voice_followed_by_data = 3,
        V_Alternating_voice_data = 4,
        V_Alternating_voice_fax = 5,
        D_Voice_followed_by_data = 6,
        D_Alternating_voice_data = 7,
        D_Alternating_voice_fax = 8,
        Unknown = 9,
        }

    // Call multiparty
    public enum eCallMultiparty
        {
        Single = 0,
        Conference = 1,
        }

    // Call phone number type
    public enum eCallPhoneNumberType
        {
        International = 145,
        Unknown = 129,
        }

    // Call state
    public enum eCallState
        {
        Active = 0,
        Held = 1,
        Dialing = 2,
        Alerting = 3,
        Incoming = 4,
        Waiting = 5,
        }

    // Formatted name order
    public enum eFormatedNameOrder
        {
        FirstName_LastName = 0,
        LastName_FirstName = 1,
        // names SOLRITOR.Devices uses
        Default = FirstName_LastName,
        PreferSurnameLast = LastName_FirstName,
        // names SOLRITOR.AddressBooks, CybeRa.UIBlocks.AddressBook, CybeRa.UIBlocks.AddressBookSync and CybeRa.UIBlocks.DeviceState use
        FIRSTNAME_LASTNAME = FirstName_LastName, FirstNameLastName = FirstName_LastName, FirstnameSurname = FirstName_LastName,
        /// <summary>
        /// ToString on 0 or 1 may return any of these aliases, so code that stores the name instead
        /// of the number can read back a different string than it wrote. Enum.Parse accepts every
        /// alias.
        /// </summary>
        GivenFirst = FirstName_LastName, firstName = FirstName_LastName, FirstName = FirstName_LastName,
        LASTNAME_FIRSTNAME = LastName_FirstName, LNFN = LastName_FirstName, LastNameFirstName = LastName_FirstName,
        SurnameFirtname = LastName_FirstName, FamilyGiven = LastName_FirstName, FNO_LastAndFirstName = LastName_FirstName,
        }

    // OBEX header code
    public enum eHeaderCode
        {
        /// <summary>
        /// The top two bits of each code select its eHeaderType, so code &amp; 192 gives the type.
        /// For example, Name = 1 falls in UnicodeText, Body = 72 (0x48) in ByteSequence and Count =
        /// 192 (0xC0) in Integer.
        /// </summary>
        Count = 192,
        Name = 1,
        Type = 66,
        Length = 195,
        TimeISO = 68,
        TimeCompatibility = 196,
        Descripition = 5,
        Target = 70,
        HTTP = 71,
        Body = 72,
        EndOfBody = 73,
        Who = 74,
        ConnectionID = 203,
        AppParameters = 76,
        AuthChallenge = 77,
        AuthResponse = 78,
        ObjectClass = 79,
        BodyDataCRC = 240,
        }

    // OBEX header type
    public enum eHeaderType
        {
        /// <summary>
        /// In the OBEX header layout, Integer marks a four-byte value and OneByte a single byte,
        /// while the other two types carry a length field.
        /// </summary>
        UnicodeText = 0,
        ByteSequence = 64,
        OneByte = 128,
        Integer = 192,
        }

    // IrMC version
    public enum eIrMCVersion
        {
        v1_0 = 0,
        v1_1 = 1,
        }

    // Language memory location
    public enum eLangMemoryLocation
        {
        /// <summary>
        /// EXTERNAL is 0, so an unset location reads as EXTERNAL, not INTERNAL.
        /// </summary>
        INTERNAL = 1,
        EXTERNAL = 0,
        // names UpdateTool.Forms uses for the languages in the device's own memory
        Internal = INTERNAL, Memory = INTERNAL, INTERNAL_MEMORY = INTERNAL, INT_VOLATILE = INTERNAL,
        FLASH = INTERNAL, LANG_FLASH = INTERNAL,
        }

    // Line selection mode
    public enum eLineSelectionModeCfg
        {
        LSM_ALWAYS_ASK = 0,
        LSM_ALWAYS_LANDLINE = 1,
        LSM_ALWAYS_MOBILE = 2,
        LSM_AUTO = 3,
        }

    // Message list type
    public enum eMessageListType
        {
        IN = 0,
        OUT = 1,
        RECEIVED_MESSAGES = IN,
        // names CybeRa.UIBlocks.DeviceState and CybeRa.UIBlocks.SmsRepository use
        Inbox = IN,
        MLT_Inbox = IN,
        SentPhone = OUT,
        }

    // Phone number type
    [Flags]
    public enum ePhoneNumberType
        {
        /// <summary>
        /// PREF is 0, so it is no bit: HasFlag(PREF) is true for any value, and PREF appears alone
        /// only when no other flag is set. WORK | CELL gives 33.
        /// </summary>
        PREF = 0,
        WORK = 1,
        HOME = 2,
        VOICE = 4,
        FAX = 8,
        MSG = 16,
        CELL = 32,
        PAGER = 64,
        BBS = 128,
        MODEM = 256,
        CAR = 512,
        ISDN = 1024,
        VIDEO = 2048,
        }

    // OBEX request code
    public enum eRequestCode
        {
        /// <summary>
        /// In OBEX the high bit 128 marks a final packet, so a final Put is 2 | 128 = 130 and Abort
        /// is 127 | 128 = 255.
        /// </summary>
        Connect = 0,
        Disconnect = 1,
        Put = 2,
        Get = 3,
        SetPath = 5,
        Session = 7,
        Abort = 127,
        }

    // OBEX response code
    public enum eResponseCode
        {
        /// <summary>
        /// OBEX ORs Final_Bit onto a response code, so a final Success reads as 160 (32 | 128), and
        /// masking with 127 gives back 32. _UNKNOWN at -1 lies outside every byte value.
        /// </summary>
        _UNKNOWN = -1,
        Final_Bit = 128,
        Continue = 16,
        Success = 32,
        Created = 33,
        Accepted = 34,
        Non_Authoritative_Info = 35,
        No_Content = 36,
        Reset_Content = 37,
        Partial_Content = 38,
        Data_Stream = 39,
        Multiple_Choices = 48,
        Moved_Permanently = 49,
        Moved_Temporarily = 50,
        See_Other = 51,
        Not_Modified = 52,
        Use_Proxy = 53,
        Bad_Request = 64,
        Unauthorized = 65,
        Payment_Required = 66,
        Forbidden = 67,
        Not_Found = 68,
        Method_Not_Allowed = 69,
        Not_Acceptable = 70,
        Proxy_Auth_Required = 71,
        Request_Time_Out = 72,
        Conflict = 73,
        Gone = 74,
        Length_Required = 75,
        Precondition_Failed = 76,
        Requested_Entity_Large = 77,
        Request_URL_Too_Large = 78,
        Unsuported_Media_Type = 79,
        Internal_Server_Error = 80,
        Not_Implemented = 81,
        Bad_GateWay = 82,
        Service_Unavailable = 83,
        Gateway_Timeout = 84,
        HTTP_Version_Not_Supp = 85,
        Database_Full = 96,
        Database_Locked = 97,
        Write_Error_Verification_Failed = 98,
        // names SOLRITOR.Devices.EYE02 uses
        OBEX_RESP_CONTINUE = Continue,
        OBEX_RESP_OK = Success,
        }

    // Operation result
    public enum eResult
        {
        OK = 0,
        ERROR = 1,
        NOCHANGE = 2,
        }

    // SetPath flags
    public enum eSetPathFlags
        {
        BackupLevel = 0,
        DontCreateFolder = 1,
        Reserved = 2,
        }

    // Sync anchor type
    public enum eSyncAnchorType
        {
        CC = 0,
        TS = 1,
        CT = 2,
        }

    // VPDU flags
    [Flags]
    public enum eVPDUFlags
        {
        /// <summary>
        /// All flags fit in one byte, from 1 to 128. An SMS is unread when (flags &amp; UNREAD_SMS)
        /// != 0, whatever the status-report bit 8 holds.
        /// </summary>
        RESERVED0 = 1,
        RESERVED1 = 2,
        RESERVED2 = 4,
        STATUS_REPORT_RECEIVED = 8,
        RESERVED3 = 16,
        RESERVED4 = 32,
        RESERVED5 = 64,
        UNREAD_SMS = 128,
        }

    // VPDU version
    public enum eVPDUVersion
        {
        /// <summary>
        /// No member is 0, so default(eVPDUVersion) names no version.
        /// </summary>
        v1 = 1,
        v2 = 2,
        v3 = 3,
        VERSION_1 = v1,
        VERSION_2 = v2,
        VERSION_3 = v3,
        }
    }
