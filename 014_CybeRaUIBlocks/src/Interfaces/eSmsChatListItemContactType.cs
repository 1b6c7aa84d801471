namespace CybeRa.UIBlocks.Interfaces
{
    /// <summary>
    /// Whether a chat entry comes from an SMS or a call.
    /// </summary>
    public enum eSmsChatListItemContactType
    {
        SMS,
        Call
    }
}
