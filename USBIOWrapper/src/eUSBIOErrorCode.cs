namespace USBIOWrapper
{
    // === Enums ===
    public enum eUSBIOErrorCode { 
        /// <summary>
        /// Underlying type is int. A code outside this list still casts without error, but
        /// Enum.IsDefined returns false for it and ToString prints the bare number, so callers
        /// should handle unnamed values. Zero is the only success value.
        /// </summary>
        USBIO_ERR_SUCCESS = 0,
        USBIO_ERR_CRC = 0x00000001,
        USBIO_ERR_BTSTUFF = 0x00000002,
        USBIO_ERR_DATA_TOGGLE_MISMATCH = 0x00000003,
        USBIO_ERR_STALL_PID = 0x00000004,
        USBIO_ERR_DEV_NOT_RESPONDING = 0x00000005,
        USBIO_ERR_PID_CHECK_FAILURE = 0x00000006,
        USBIO_ERR_UNEXPECTED_PID = 0x00000007,
        USBIO_ERR_DATA_OVERRUN = 0x00000008,
        USBIO_ERR_DATA_UNDERRUN = 0x00000009,
        USBIO_ERR_RESERVED1 = 0x0000000A,
        USBIO_ERR_RESERVED2 = 0x0000000B,
        USBIO_ERR_BUFFER_OVERRUN = 0x0000000C,
        USBIO_ERR_BUFFER_UNDERRUN = 0x0000000D,
        /// <summary>
        /// 0x0E has no member, so a raw 0x0E status shows up only as a number.
        /// </summary>
        USBIO_ERR_NOT_ACCESSED = 0x0000000F,
        USBIO_ERR_FIFO = 0x00000010,
        USBIO_ERR_XACT_ERROR = 0x00000011,
        USBIO_ERR_BABBLE_DETECTED = 0x00000012,
        USBIO_ERR_DATA_BUFFER_ERROR = 0x00000013,
        USBIO_ERR_ENDPOINT_HALTED = 0x00000030,
        /// <summary>
        /// From here to 0x0F00, codes step by 0x100, so they never collide with the single-step
        /// codes above.
        /// </summary>
        USBIO_ERR_NO_MEMORY = 0x00000100,
        USBIO_ERR_INVALID_URB_FUNCTION = 0x00000200,
        USBIO_ERR_INVALID_PARAMETER = 0x00000300,
        USBIO_ERR_ERROR_BUSY = 0x00000400,
        USBIO_ERR_REQUEST_FAILED = 0x00000500,
        USBIO_ERR_INVALID_PIPE_HANDLE = 0x00000600,
        USBIO_ERR_NO_BANDWIDTH = 0x00000700,
        USBIO_ERR_INTERNAL_HC_ERROR = 0x00000800,
        USBIO_ERR_ERROR_SHORT_TRANSFER = 0x00000900,
        USBIO_ERR_BAD_START_FRAME = 0x00000A00,
        USBIO_ERR_ISOCH_REQUEST_FAILED = 0x00000B00,
        USBIO_ERR_FRAME_CONTROL_OWNED = 0x00000C00,
        USBIO_ERR_FRAME_CONTROL_NOT_OWNED = 0x00000D00,
        USBIO_ERR_NOT_SUPPORTED = 0x00000E00,
        USBIO_ERR_INVALID_CONFIGURATION_DESCRIPTOR = 0x00000F00,
        /// <summary>
        /// This value has bits set above 0x1000, so it is distinct from USBIO_ERR_FAILED (0x1000).
        /// Comparing only the low bits would merge the two.
        /// </summary>
        USBIO_ERR_INSUFFICIENT_RESOURCES = 0x08001000,
        /// <summary>
        /// Not the same as USBIO_ERR_SET_CONFIGURATION_FAILED (0x101D). The timeout, parameter and
        /// device-missing codes also come in two numeric forms each, so match on the exact member.
        /// </summary>
        USBIO_ERR_SET_CONFIG_FAILED = 0x00002000,
        USBIO_ERR_USBD_BUFFER_TOO_SMALL = 0x00003000,
        USBIO_ERR_USBD_INTERFACE_NOT_FOUND = 0x00004000,
        USBIO_ERR_INVALID_PIPE_FLAGS = 0x00005000,
        USBIO_ERR_USBD_TIMEOUT = 0x00006000,
        USBIO_ERR_DEVICE_GONE = 0x00007000,
        USBIO_ERR_STATUS_NOT_MAPPED = 0x00008000,
        /// <summary>
        /// Codes from 0x10000 to 0x50000 step by 0x10000.
        /// </summary>
        USBIO_ERR_CANCELED = 0x00010000,
        USBIO_ERR_ISO_NOT_ACCESSED_BY_HW = 0x00020000,
        USBIO_ERR_ISO_TD_ERROR = 0x00030000,
        USBIO_ERR_ISO_NA_LATE_USBPORT = 0x00040000,
        USBIO_ERR_ISO_NOT_ACCESSED_LATE = 0x00050000,
        /// <summary>
        /// Declared after larger values, but the member order has no effect. From here on, codes
        /// run upward by one from 0x1000.
        /// </summary>
        USBIO_ERR_FAILED = 0x00001000,
        USBIO_ERR_INVALID_INBUFFER = 0x00001001,
        USBIO_ERR_INVALID_OUTBUFFER = 0x00001002,
        USBIO_ERR_OUT_OF_MEMORY = 0x00001003,
        USBIO_ERR_PENDING_REQUESTS = 0x00001004,
        USBIO_ERR_ALREADY_CONFIGURED = 0x00001005,
        USBIO_ERR_NOT_CONFIGURED = 0x00001006,
        USBIO_ERR_OPEN_PIPES = 0x00001007,
        USBIO_ERR_ALREADY_BOUND = 0x00001008,
        USBIO_ERR_NOT_BOUND = 0x00001009,
        USBIO_ERR_DEVICE_NOT_PRESENT = 0x0000100A,
        USBIO_ERR_CONTROL_NOT_SUPPORTED = 0x0000100B,
        USBIO_ERR_TIMEOUT = 0x0000100C,
        USBIO_ERR_INVALID_RECIPIENT = 0x0000100D,
        USBIO_ERR_INVALID_TYPE = 0x0000100E,
        USBIO_ERR_INVALID_IOCTL = 0x0000100F,
        USBIO_ERR_INVALID_DIRECTION = 0x00001010,
        USBIO_ERR_TOO_MUCH_ISO_PACKETS = 0x00001011,
        USBIO_ERR_POOL_EMPTY = 0x00001012,
        USBIO_ERR_PIPE_NOT_FOUND = 0x00001013,
        USBIO_ERR_INVALID_ISO_PACKET = 0x00001014,
        USBIO_ERR_OUT_OF_ADDRESS_SPACE = 0x00001015,
        USBIO_ERR_INTERFACE_NOT_FOUND = 0x00001016,
        USBIO_ERR_INVALID_DEVICE_STATE = 0x00001017,
        USBIO_ERR_INVALID_PARAM = 0x00001018,
        USBIO_ERR_DEMO_EXPIRED = 0x00001019,
        USBIO_ERR_INVALID_POWER_STATE = 0x0000101A,
        USBIO_ERR_POWER_DOWN = 0x0000101B,
        USBIO_ERR_VERSION_MISMATCH = 0x0000101C,
        USBIO_ERR_SET_CONFIGURATION_FAILED = 0x0000101D,
        USBIO_ERR_ADDITIONAL_EVENT_SIGNALLED = 0x0000101E,
        USBIO_ERR_INVALID_PROCESS = 0x0000101F,
        USBIO_ERR_DEVICE_ACQUIRED = 0x00001020,
        USBIO_ERR_DEVICE_OPENED = 0x00001021,
        /// <summary>
        /// The restriction codes form their own run, starting at 0x1080.
        /// </summary>
        USBIO_ERR_VID_RESTRICTION = 0x00001080,
        USBIO_ERR_ISO_RESTRICTION = 0x00001081,
        USBIO_ERR_BULK_RESTRICTION = 0x00001082,
        USBIO_ERR_EP0_RESTRICTION = 0x00001083,
        USBIO_ERR_PIPE_RESTRICTION = 0x00001084,
        USBIO_ERR_PIPE_SIZE_RESTRICTION = 0x00001085,
        USBIO_ERR_CONTROL_RESTRICTION = 0x00001086,
        USBIO_ERR_INTERRUPT_RESTRICTION = 0x00001087,
        USBIO_ERR_DEVICE_NOT_FOUND = 0x00001100,
        /// <summary>
        /// 0x1101 and 0x1103 have no member.
        /// </summary>
        USBIO_ERR_DEVICE_NOT_OPEN = 0x00001102,
        USBIO_ERR_NO_SUCH_DEVICE_INSTANCE = 0x00001104,
        USBIO_ERR_INVALID_FUNCTION_PARAM = 0x00001105,
        USBIO_ERR_LOAD_SETUP_API_FAILED = 0x00001106,
        USBIO_ERR_DEVICE_ALREADY_OPENED = 0x00001107,
        // names SOLRITOR.IO uses for the same codes
        USBIO_ERR_ALREADY_OPENED = USBIO_ERR_DEVICE_ALREADY_OPENED,
        USBIO_ERR_PIPE_ALREADY_BOUND = USBIO_ERR_ALREADY_BOUND,
    };
}
