namespace CybeRa.UIBlocks.Interfaces
{
    /// <summary>
    /// properties affecting menu item priority priority
    /// </summary>
    public enum eMenuItemPriority
    {
        /// <summary>
        /// Higher value means higher priority; menu items sort from LOWEST upward.
        /// </summary>
        LOWEST=0,
        LOW=1,
        MIDDLE=2,
        HIGH=3,
        HIGHEST=4
    }
}
