namespace CybeRa.UIBlocks.Interfaces
{
    public enum eDownloadSource
    {
        /// <summary>
        /// What started a message download.
        /// </summary>
        UserClick, Startup, NewMessage, Init
    }
}
