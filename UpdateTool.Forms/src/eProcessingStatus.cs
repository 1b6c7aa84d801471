namespace UpdateTool.Forms
{
    /// <summary>
    /// State of a search, download or load step of the update tool (cSerialPort.OperationState,
    /// cDataStore.ProcessingStatusDownload). The forms were written against several namings of
    /// the same states; names of one state share its number, so a state set under one name is
    /// recognised under the others.
    /// </summary>
    public enum eProcessingStatus
    {
        NONE = 0,
        NA = 0,
        INIT = 0,
        INVALID = 0,
        Unknown = 0,
        PROCESSING_STATUS_NONE = 0,

        InProgress = 1,
        Processing = 1,
        Running = 1,

        WAITING = 2,
        Waiting = 2,

        SUCCESS = 3,
        Success = 3,
        Successful = 3,
        OK = 3,
        Ok = 3,
        Completed = 3,
        Processed = 3,
        PROCESSING_STATUS_DONE = 3,

        Error = 4,
        ERROR = 4,
        FAILURE = 4,
        Failed = 4,
        PROCESSING_STATUS_ERROR = 4,

        FATAL_ERROR = 5,

        CANCELED = 6,
        Canceled = 6,
        Cancel = 6,
        CANCELLING = 6,
        Abort = 6,
        Stop = 6,
        PROCESSING_STATUS_STOP = 6,

        Aborting = 7,

        /// <summary>No device answered in time (SearchDevice); the bootloader connection then reboots the device.</summary>
        Timeout = 8,
        PROCESSING_STATUS_TIMEOUT = 8,
        NOT_SUCCESS = 8,

        Device_Not_Supported = 9,
        CONNECTED = 10,
        DOWNLOADING = 11,
        /// <summary>FSearchingDevice tells a failed search apart from an error by this state.</summary>
        ProcessFail = 12,
    }

    /// <summary>
    /// Flag byte of a bootloader CTR ("SYN") packet, as cComPacket reads it: 1 carries an error
    /// code, 8 the identificators.
    /// </summary>
    public enum ePacketFlag
    {
        JPPI_FLAG_ERR = 1,
        JPPI_FLAG_DAT = 4,
        JPPI_FLAG_ID = 8,
        JPPI_FLAG_OPT = 0x10,
    }

    /// <summary>
    /// Identificator ids from NEW_IDENT_ID up are the tool's own (eIdentId.Languages and later),
    /// not read from the device.
    /// </summary>
    public enum eIdent
    {
        NEW_IDENT_ID = 0x100,
    }
}
