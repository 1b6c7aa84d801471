namespace SOLRITOR.Devices.EYE02.Configuration
{
    /// <summary>
    /// Values are positional from 0, so reordering members changes the stored numbers.
    /// </summary>
    public enum eReportLevel { Off = 0, Low, Middle, High, RL_Off = Off, RL_Low = Low, RL_Middle = Middle, RL_High = High };
    /// <summary>
    /// Admin is 1 and User is 0, the reverse of declaration order.
    /// </summary>
    public enum eUserRight { Admin = 1, User = 0, ADMIN = Admin, USER = User };
    public enum eEmailAuthorization { OFF, BASIC, SECURED };

    public enum eChannelType
    {
        SMS, CALL, MMS, EMAIL
    };

    public enum eAuthorization
    {
        OFF = 0, PAP, CHAP
    };

    public enum eDetectorSensitivity { Low = 0, Midle, High };
    public enum eDetectorAnalysis { Low = 0, Midle, High };

    public enum eDetectorReaction_v2 { Alert = 0, Immediate };
    public enum eDetectorActivity { OFF = 0, ON, WAKE, Disabled = OFF, Off = OFF, Active = ON, Wake = WAKE, Normal = ON, NON_ACTIVE_IN_DISARMED_MODE = OFF };

    public enum ePG { PG_ONOFF = 0, PG_WATCH, PG_FIRE, PG_PANIC, PG_ALARM, PG_ALERT, PG_ACFAULT, PG_LIGHT, PG_PULSE,
        // names the EYE-02 settings page uses
        PG_ON_OFF = PG_ONOFF, MANUAL_CONTROL = PG_ONOFF, PG_EXTERNAL = PG_ONOFF, PG_RELE_IMPULSE = PG_PULSE, PG_DISABLED = PG_PULSE + 1, PROG_OUT_B };

    /// <summary>
    /// BACKUP_FOR_CMS1 is stored as 2.
    /// </summary>
    public enum eCMSState { DISABLED = 0, ENABLED, BACKUP_FOR_CMS1,
        // names the EYE-02 settings page uses
        Disable = DISABLED, DISABLE = DISABLED, Disabled = DISABLED, OFF = DISABLED, Enable = ENABLED, Enabled = ENABLED, Backup = BACKUP_FOR_CMS1,
        Monitored, BackupDelegated, BACKUP_AFTER_MAIN_FAILURE };

    /// <summary>
    /// Stored in PATH as these numbers, so the order must stay fixed.
    /// </summary>
    public enum eCMSProtocol { GALSANIX_SMS = 0, CID, GALSANIX_GPRS, SOLRITOR,
        // names the EYE-02 settings page uses
        SMS = GALSANIX_SMS, Contact_ID = CID, IP = GALSANIX_GPRS, JTECHS = SOLRITOR,
        SIA, Serial, Solritor_ARC, CDC, CDC_Voice, FTP, ACCESS_AND_BACKUP, ARC, ARCGATEWAY, MONITORING, Spike2_Analog };
}
