namespace CybeRa.UIBlocks.Interfaces.Configuration
{
    /// <summary>
    /// What registering a parameter does with a value that is already stored.
    /// </summary>
    public enum eParameterSetAction
    {
        /// <summary>
        /// A stored value is kept; the given value is only the default.
        /// </summary>
        LEAVE_CURRENT_VALUE
    }
}
