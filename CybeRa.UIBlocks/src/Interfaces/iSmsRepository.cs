using System;
using System.Data;
using SOLRITOR.Communication;
using System.Collections.Generic;

namespace CybeRa.UIBlocks.Interfaces
{
    /// <summary>
    /// Callers of SmsManager use this interface to manage messages
    /// </summary>
    public interface iSmsRepository
    {
        /// <summary>
        /// Raised with the affected folder as payload, so handlers can refresh only that folder.
        /// </summary>
        event EventHandler<TypedEventArgs<iFolder>> FolderUpdated;

        #region FoldersPublic

        /// <summary>
        /// Root folder
        /// </summary>
        iFolder FolderRoot { get; }

        /// <summary>
        /// Folder where incoming messages are placed
        /// </summary>
        iFolder FolderInbox { get; }

        /// <summary>
        /// Folder where sent messages are placed
        /// </summary>
        iFolder FolderSent { get; }

        /// <summary>
        /// FolderSentPC and FolderSentPhone sit beside FolderSent and split sent messages by where
        /// they were sent from, going by their names.
        /// </summary>
        iFolder FolderSentPC { get; }

        iFolder FolderSentPhone { get; }

        /// <summary>
        /// Outgoing message which is waiting for send are placed here
        /// </summary>
        iFolder FolderOutbox { get; }

        /// <summary>
        /// Folder where deleted items are placed
        /// </summary>
        iFolder FolderDeleted { get; }

        /// <summary>
        /// Automatically opened directory to store drafts of new messages
        /// </summary>
        iFolder FolderDrafts { get; }

        #endregion

        #region FoldersMethods

        /// <summary>
        /// Creates new Folder in parrent folder
        /// </summary>
        /// <param name="parent">parent folder</param>
        /// <param name="name">name of new folder</param>
        /// <returns>returns new folder object</returns>
        iFolder CreateFolder(iFolder parent, string name);

        /// <summary>
        /// Creates new Folder at specified path
        /// </summary>
        /// <param name="path">path of new folder</param>
        /// <returns>returns new folder object</returns>
        iFolder CreateFolder(string path);

        /// <summary>
        /// Renames folder
        /// </summary>
        /// <param name="folder"></param>
        /// <param name="newName"></param>
        void RenameFolder(iFolder folder, string newName);

        /// <summary>
        /// Deletes folder
        /// </summary>
        /// <param name="folder">folder to be deleted</param>
        /// <param name="recycle">move to recycle bin or delete immediatelly</param>
        void DeleteFolder(iFolder folder, bool recycle);

        /// <summary>
        /// Deletes all message inside folder
        /// </summary>
        /// <param name="subfolders">empty all subfolders also</param>
        /// <param name="recycle">move or delete immediatelly</param>
        void EmptyFolder(iFolder folder, bool subfolders, bool recycle);

        /// <summary>
        /// Count of messages in folder
        /// </summary>
        int MessageCountInFolder(iFolder folder);

        /// <summary>
        /// Force to check Outbox
        /// </summary>
        void CheckOutbox();

        /// <summary>
        /// NewSms and SmsRead carry no payload. Handlers must query the repository, for example
        /// CountNewMessages, to learn what changed.
        /// </summary>
        event EventHandler NewSms;
        event EventHandler SmsRead;

        #endregion


        #region MessagesPublic


        /// <summary>
        /// Returns a List rather than an array, so callers may get an empty list when nothing is
        /// new.
        /// </summary>
        List<iMessage> GetNewMessages();
        /// <summary>
        /// Creates new empty Message object
        /// </summary>
        /// <returns>new message</returns>
        iMessage CreateMessage();

        /// <summary>
        /// Creates new Message from MessageBase object
        /// </summary>
        /// <param name="msgBase">message base</param>
        /// <returns>new Message</returns>
        iMessage CreateMessage(iMessageBase msgBase);

        /// <summary>
        /// Creates new Message object from database row
        /// </summary>
        iMessage FetchMessage(DataRow dataRow);

        /// <summary>
        /// Saves changes in message in repository
        /// </summary>
        void SaveMessage(iMessage message);

        /// <summary>
        /// Deletes message
        /// </summary>
        /// <param name="message">message to delete</param>
        /// <param name="noRecycleBin">move to recycle bin or delete immediatelly</param>
        void DeleteMessage(iMessage message, bool noRecycleBin);

        /// <summary>
        /// Deletes messages
        /// </summary>
        /// <param name="messages">messages to delete</param>
        /// <param name="noRecycleBin">move to recycle bin or delete immediatelly</param>
        void DeleteMessages(iMessage[] messages, bool noRecycleBin);


        /// <summary>
        /// This overload takes only ids and has no recycle flag, unlike the iMessage overloads.
        /// Callers cannot choose between the recycle bin and immediate deletion here.
        /// </summary>
        void DeleteMessages(long[] msgIds);

        /// <summary>
        /// Copies message to another folder
        /// </summary>
        void CopyMessage(iMessage message, iFolder folder);

        /// <summary>
        /// Moves message to another folder
        /// </summary>
        void MoveMessage(iMessage message, iFolder folder);

        /// <summary>
        /// Moves multiple messages
        /// </summary>
        void MoveMessages(iMessage[] messages, iFolder folder);

        /// <summary>
        /// Restores message from Recycle Bin
        /// </summary>
        /// <param name="message">message to restore</param>
        bool RestoreMessage(iMessage message);

        /// <summary>
        /// Gets Table with message inside folder
        /// </summary>
        DataTable GetFolderContents(iFolder folder);

        /// <summary>
        /// Marks message as 'no more new'
        /// </summary>
        void UnmarkNew(iMessage msg);

        /// <summary>
        /// Counts new messages in all folders
        /// </summary>
        int CountNewMessages();

        /// <summary>
        /// The column is named by a string, so a misspelt column name is not caught at compile
        /// time. The value is always a bool.
        /// </summary>
        void MarkBoolValue(iMessage message, String column, bool value);
        #endregion

        #region Downloads

        /// <summary>
        /// The int payload carries the current number of downloads.
        /// </summary>
        event EventHandler<TypedEventArgs<int>> DownloadsChanged;

        /// <summary>
        /// Communication library exceptions are passed to handlers through this event. Callers that
        /// need to see download failures must subscribe to it.
        /// </summary>
        event EventHandler<TypedEventArgs<SOLRITOR.Communication.ComLibraryException>> ThrowException;

        /// <summary>
        /// Start Download messages from Device
        /// </summary>
        void DownloadMessages(eDownloadSource source);

        #endregion

        /// <summary>
        /// Lets the repository ask the host to show the manager window without holding a reference
        /// to iSmsManagerInterface.
        /// </summary>
        event EventHandler ShowSmsManagerRequested;

        /// <summary>
        /// Capability flag. Callers should check it before offering message deletion.
        /// </summary>
        bool SupportsDeleteMessage
        {
            get;
        }

        /// <summary>
        /// Capability flag for fetching only changed messages. Callers should check it before
        /// relying on that.
        /// </summary>
        bool SupportsGetChangedMessages
        {
            get;
        }

        /// <summary>
        /// Builds the chat view in two steps: first the contact list, then the chats for one
        /// contact taken from that list.
        /// </summary>
        List<cSmsChatContactListItem> GetSmsChatContactList();
        List<cSmsChatListItem> GetSmsChatList(cSmsChatContactListItem contact);

        /// <summary>
        /// Lets callers check a copy or move before attempting it, for example to disable a drag
        /// target. The result depends on the message, the target folder and the kind of operation.
        /// </summary>
        bool IsMovementLegal(iMessage message, iFolder folderTarget, eMessageOperation operation);
    }
}
