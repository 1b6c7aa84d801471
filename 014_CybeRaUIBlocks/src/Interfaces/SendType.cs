namespace CybeRa.UIBlocks.Interfaces
{
    /// <summary>
    /// Routing choice for sending a message.
    /// </summary>
    public enum SendType
    {
        Outbox, DirectPhone, Auto
    }
}
