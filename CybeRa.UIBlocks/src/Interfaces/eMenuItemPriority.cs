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
        HIGHEST=4,

        // Names the blocks use for the priorities above.
        Development = LOW,
        Maintenance = LOW,
        NORMAL_LOWER = LOW,
        eMidLowPriority = LOW,
        Medium = MIDDLE,
        normal = MIDDLE,
        eMidPriority = MIDDLE,
        P2 = MIDDLE,
        DEVICE = MIDDLE,
        DEVICE_CONFIGURATION = MIDDLE,
        APPLICATION = MIDDLE,
        PREFERRED = HIGH,
        TOP = HIGHEST
    }
}
