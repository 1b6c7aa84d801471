namespace CybeRa.UIBlocks.Interfaces
{
    /// <summary>
    /// Where a message ended up after sending, or why it did not.
    /// </summary>
    public enum SendResult
    {
        Outbox,
        Phone,
        Failed,
        NoNumber,
        Exception,

        // Names the code uses for the results above.
        Queued = Outbox,
        Success = Phone,
        Sent = Phone,
        NumberMalformed = NoNumber,
        ComLibraryError = Exception
    }
}
