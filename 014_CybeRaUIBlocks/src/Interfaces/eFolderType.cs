namespace CybeRa.UIBlocks.Interfaces
{
    /// <summary>
    /// Standard folder kinds, with Root as the top of the tree.
    /// </summary>
    public enum eFolderType
    {
        Inbox, Sent, Outbox, Deleted, Drafts, Root
    }
}
