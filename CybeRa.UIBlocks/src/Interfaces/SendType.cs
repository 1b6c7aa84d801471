namespace CybeRa.UIBlocks.Interfaces
{
    /// <summary>
    /// Routing choice for sending a message.
    /// </summary>
    public enum SendType
    {
        Outbox, DirectPhone, Auto,

        // Names the code uses for the types above.
        Repository = Outbox, Phone = DirectPhone, Background = DirectPhone, Ask = Auto
    }
}
