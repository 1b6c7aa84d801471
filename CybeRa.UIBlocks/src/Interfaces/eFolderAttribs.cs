/*
 * Bit flags for folder properties, meant to be combined with bitwise OR. All (31) sets the five
 * lowest flags, and AllExceptInPhone (15) is the same without InPhone (16); VISIBLE, DELETABLE and
 * RENAMABLE lie outside All. The aliases share values, so a stored value cannot tell which name
 * was used.
 */
namespace CybeRa.UIBlocks.Interfaces
{
    public enum eFolderAttribs
    {
        None = 0,
        Constant = 1,
        SubfoldersAllowed = 2,
        AcceptFromSameType = 4,
        AcceptFromOtherType = 8,
        InPhone = 16,
        All = 31,
        AllExceptInPhone = 15,
        VISIBLE = 32,
        DELETABLE = 64,
        RENAMABLE = 128,

        // Names the code uses for the attributes above.
        SystemFolder = Constant,
        CanMkdir = SubfoldersAllowed,
        CUSTOM_ORDER = AcceptFromSameType,
        LIMIT_RECEIVED_SMS = AcceptFromOtherType,
        eSmsEvenLess = InPhone
    }
}
