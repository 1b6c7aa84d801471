/*
 * Folder kinds: six base values plus Filter, numbered 0 to 6. Every alias maps to one of these, so
 * a switch cannot list an alias and its base as separate cases.
 */
namespace CybeRa.UIBlocks.Interfaces
{
    public enum eFolderType
    {
        Inbox, Sent, Outbox, Deleted, Drafts, Root,
        Filter,

        // Names the code uses for the types above.
        INBOX = Inbox, eInbox = Inbox, InBox = Inbox,
        SENT = Sent, eSentPhone = Sent,
        OUTBOX = Outbox, eOutbox = Outbox, OutBox = Outbox,
        DELETED = Deleted, eDeleted = Deleted, Trash = Deleted, Special1 = Deleted,
        DRAFTS = Drafts, eDrafts = Drafts, Special2 = Drafts,
        OTHER = Root, Base = Root
    }
}
