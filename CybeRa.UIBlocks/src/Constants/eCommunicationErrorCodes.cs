/*
 * Declares a single communication error code value, EYE02_FACTORYRESET.
 */
namespace CybeRa.UIBlocks.Constants 
{
    public enum eCommunicationErrorCodes 
    {
        EYE02_FACTORYRESET
    }
}
