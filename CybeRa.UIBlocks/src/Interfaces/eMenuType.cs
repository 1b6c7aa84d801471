using System;

namespace CybeRa.UIBlocks.Interfaces
{
    /// <summary>
    /// Marked as flags, but the values 0 to 6 overlap as bits, for example 3 equals 1 combined with
    /// 2. Compare values with equality, not bit tests.
    /// </summary>
    [Flags]
    public enum eMenuType
    {
        /// <summary>
        /// displayed in QuickLaunch menu
        /// </summary>
        QUICKLAUNCHMENU = 0,

        /// <summary>
        /// displayed in MainForm menu, bar
        /// </summary>
        MAINFORM_CONFIGURATION = 1,

        /// <summary>
        /// displayed in MainForm menu, bar
        /// </summary>
        MAINFORM_DEVICE = 2,

        /// <summary>
        /// displayed on MainForm as device title, modules can change this label icon
        /// </summary>
        MAINFORM_DEVICE_LABEL = 3,

        /// <summary>
        /// displayed in context popup menu of device MainForm MainForm_DeviceLabel
        /// </summary>
        MAINFORM_DEVICE_POPUP = 4,

        /// <summary>
        /// Item shown in the tray icon menu.
        /// </summary>
        TRAYICON = 5,

        SUBMENUITEM = 6
    }
}
