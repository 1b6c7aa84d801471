/*
 * Declares the settings enums, whose integer codes follow declaration order. Codes such as
 * PRM_PROTOCOL and PRM_STATE are stored as numbers, so inserting or reordering members changes
 * what stored values mean.
 */
namespace SOLRITOR.Devices.EYE02.Configuration
{
    public enum eReportLevel { Off = 0, Low, Middle, High };
    /// <summary>
    /// Admin is 1 and User is 0, whatever the declaration order.
    /// </summary>
    public enum eUserRight { Admin = 1, User = 0 };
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
    public enum eDetectorActivity { OFF = 0, ON, WAKE };

    public enum ePG { PG_ONOFF = 0, PG_WATCH, PG_FIRE, PG_PANIC, PG_ALARM, PG_ALERT, PG_ACFAULT, PG_LIGHT, PG_PULSE,
        // names the EYE-02 settings page uses
        PG_DISABLED, PROG_OUT_B };

    public enum eCMSState { DISABLED = 0, ENABLED, BACKUP_FOR_CMS1 };

    /// <summary>
    /// Later members keep counting, so SIA is 4 and Spike2_Analog is 14.
    /// </summary>
    public enum eCMSProtocol { GALSANIX_SMS = 0, CID, GALSANIX_GPRS, SOLRITOR,
        // names the EYE-02 settings page uses
        SIA, Serial, Solritor_ARC, CDC, CDC_Voice, FTP, ACCESS_AND_BACKUP, ARC, ARCGATEWAY, MONITORING, Spike2_Analog };
}
