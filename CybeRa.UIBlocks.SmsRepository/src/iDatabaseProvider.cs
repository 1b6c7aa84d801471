/*
 * Contract for the storage behind the SMS repository. It covers creating, removing, renaming and
 * looking up folders, inserting, updating and deleting messages by object or by id, and queries
 * that return DataTables for folders and chats.
 */
using System.Collections.Generic;
using System.Data;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.DeviceManager;

namespace CybeRa.UIBlocks.SmsRepository
{
   public interface iDatabaseProvider
    {
       /// <summary>
       /// Write-only: callers supply the device but cannot read it back through this interface.
       /// </summary>
       iDevice Device
       {
           set;
       }
        void CheckDatabaseVersion();

        //generic operations
        void CreateFolder(iFolder folder);
        void DeleteFolder(long folderID);
        void RenameFolder(long folderId, string newName);
        iFolder GetFolderById(long folderId);
        List<long> GetFoldersByParent(long parentId);

        //mesages operations
        void InsertMessage(iMessage message);
        void InsertMessages(iMessage[] messages);
        void DeleteMessage(iMessage message);
        void DeleteMessage(long MessageID);
        void DeleteMessages(long[] msgIds);
        void UpdateMessage(iMessage message);
        void UpdateMessages(iMessage[] messages);
        /// <summary>
        /// Sets one named column to a value of the given DbType for one message; the plural form
        /// does the same for several ids.
        /// </summary>
        void UpdateMessage(long msgID, string column, object value, DbType valueType);
        void UpdateMessages(long[] msgIDs, string column, object value, DbType valueType);
        DataTable SelectMessages(iFolder folder);
        void EmptyFolder(iFolder folder);
        int GetMessageCount(iFolder folder);
        long FindSmsID(long smsId, long folderId);
        System.Data.DataTable GetContactsForSmsChat();
        System.Data.DataTable GetSmsChat(string[] numbers);
        int CountNewMessages();
        void MarkBoolValue(long msgId, string column, bool value);

        /// <summary>
        /// provede pres query library
        /// </summary>
        void ExecuteReader(string command);
    }
}
