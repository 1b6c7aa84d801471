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
        DISABLE_STREAMING = 0, ENABLE_STREAMING, SET_RESOLUTION, SET_COMPRESSION,
        SETRESOLUTION = SET_RESOLUTION, SETCOMPRESSION = SET_COMPRESSION
    };

    /// <summary>
    /// JPEG picture size byte sent with the vstream set-resolution command.
    /// </summary>
    internal enum ePictureSize
    {
        VGA = 0, QVGA, CIF
    };
}
