namespace SOLRITOR.Devices.EYE02.OBEX
{
    /// <summary>
    /// Helpers for OBEX object names.
    /// </summary>
    internal static class cObexUtils
    {
        /// <summary>
        /// Joins an area ("sdcard") and a path inside it with one '/'; the path may start with '/'
        /// or '\' and may use '\' as separator, e.g. ("sdcard", "\\dir\\a.ini") gives "sdcard/dir/a.ini".
        /// </summary>
        public static string CombineObexPath(string _area, string _path)
        {
            return _area.TrimEnd('/') + "/" + _path.Replace('\\', '/').TrimStart('/');
        }
    }
}
