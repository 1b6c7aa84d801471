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

        SUBMENUITEM = 6,

        // Names the blocks use for the places above; each has the value of the place it means,
        // so every item lands where its type says.
        MENU_ITEM = QUICKLAUNCHMENU,
        eQuickBar = QUICKLAUNCHMENU,
        TOOLBOX_MENU = QUICKLAUNCHMENU,
        FirstMenu = QUICKLAUNCHMENU,
        ToolstripContacts = QUICKLAUNCHMENU,
        MainFunction = QUICKLAUNCHMENU,
        CONFIGURATION = MAINFORM_CONFIGURATION,
        Settings = MAINFORM_CONFIGURATION,
        TOOLBAR = MAINFORM_CONFIGURATION,
        APPLICATION = MAINFORM_CONFIGURATION,
        MAIN_MENU = MAINFORM_DEVICE,
        eLevelMenu = MAINFORM_DEVICE,
        Tools = MAINFORM_DEVICE,
        ToolStripMenu = MAINFORM_DEVICE,
        Service = MAINFORM_DEVICE,
        FUNCTION = MAINFORM_DEVICE,
        UTILITIES = MAINFORM_DEVICE,
        Test = MAINFORM_DEVICE,
        UserSettings = MAINFORM_DEVICE,
        CYBERA = TRAYICON,
        ServiceSamples = SUBMENUITEM
    }
}
