namespace CybeRa.UIBlocks.Interfaces
{
    public enum eDownloadSource
    {
        /// <summary>
        /// What started a message download.
        /// </summary>
        UserClick, Startup, NewMessage, Init,

        // Names the code uses for the sources above.
        MANUAL = UserClick, JaltavelDevice = UserClick, ONSMS = NewMessage, INIT = Init
    }
}
