/*
 * Declares the sync priority choices and the handler signatures for message boxes, progress and
 * folder configuration, which returns the chosen folder ID through an out parameter.
 */
namespace CybeRa.UIBlocks.AddressBookSync
{
    public delegate bool dBoolVoidParam();

    public enum SyncPriority
    {
        Computer,
        Phone,
        AskUser
    }

    public delegate void ShowMessageBoxEventHandler(object sender, MessageBoxEventArgs e);

    public delegate void ProgressEventHandler(object sender, ProgressEventArgs e);

    public delegate void ShowFolderConfigurationEventHandler(object sender, out string folderId);
}
