/*
 * Defines a shared comma character constant, FILTER_DELIMITER, for other code in the library to
 * reference.
 */
namespace UpdateTool.PackageObjectLibrary
{
    public class cConstants
    {
        #region constants
        /// <summary>
        /// Filter delimiter.
        /// </summary>
        public const char FILTER_DELIMITER = ',';
        #endregion constants
    }
}
