/*
 * Names thirteen call operations, numbered 0 (NOACTION) to 12 (STOP_RINGING) in declaration order.
 */
namespace SOLRITOR.Devices.EYE02.ATCOMMANDS
{
    public enum eCallOperation
    {
        NOACTION, STOP_ALL, MUTE, RELEASE_ACTIVE, CHANGE_HOLDSWAP,
        ACCEPT_RINGING, RELEASE_HELD, JOIN_CONFERENCE,
        EXPLICIT_TRANSFER, UNMUTE, RELEASE_X, PRIVATE_X, STOP_RINGING
    };
}
