namespace SOLRITOR.Devices.Configuration
{
    /// <summary>
    /// Class contains Position parameter that is used while parsing xml configuration file.
    /// </summary>
    class cOffSet
    {
        /// <summary>
        /// Next free address in an offset area; starts at 0 and grows by each structure's length.
        /// </summary>
        public ushort Position = 0;
    }
}
