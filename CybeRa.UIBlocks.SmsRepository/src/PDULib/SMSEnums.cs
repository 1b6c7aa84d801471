/*
 * Enums for SMS direction, message versus status report, and the validity-period format field of a
 * PDU.
 */
namespace CybeRa.UIBlocks.SmsRepository.PDULib
{
    public enum SMSDirection
    {
        Received,
        Submited
    }

    public enum SMSType
    {
        SMS,
        StatusReport
    }

    public enum ValidityPeriodFormat
    {
        FieldNotPresent = 0x00,
        Relative = 0x10,
        Enhanced = 0x08,
        Absolute = 0x18
    }
}
