namespace CybeRa.UIBlocks.Interfaces
{
    /// <summary>
    /// Whether a chat entry comes from an SMS or a call.
    /// </summary>
    public enum eSmsChatListItemContactType
    {
        SMS,
        Call,

        // Names the code uses for the types above.
        eContact = SMS,
        CALLHISTORY = Call
    }
}
