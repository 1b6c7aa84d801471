namespace SOLRITOR.Devices.EYE02.OBEX
{
    public enum eMassStorageCommand
    {
        DISABLE = 0, ENABLE
    };

    /// <summary>
    /// SET_RESOLUTION is 2 and SET_COMPRESSION is 3, by position.
    /// </summary>
    internal enum eVStreamCommand
    {
        DISABLE_STREAMING = 0, ENABLE_STREAMING, SET_RESOLUTION, SET_COMPRESSION
    };
}
