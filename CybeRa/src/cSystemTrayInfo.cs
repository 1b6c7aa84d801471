using System.Drawing;
using System.Windows.Forms;

namespace CybeRa
{
    /// <summary>
    /// Where the system tray lies: the side of the primary screen that the task bar takes from the
    /// working area (bottom when it takes none).
    /// </summary>
    public static class cSystemTrayInfo
    {
        /// <summary>
        /// Location for a window of the given size in the working-area corner next to the tray.
        /// </summary>
        public static Point CountSystemTrayWindowPosition(Rectangle _window)
        {
            Rectangle screen = Screen.PrimaryScreen.Bounds;
            Rectangle area = Screen.PrimaryScreen.WorkingArea;

            if (area.Top > screen.Top)
                return new Point(area.Right - _window.Width, area.Top);
            if (area.Left > screen.Left)
                return new Point(area.Left, area.Bottom - _window.Height);
            return new Point(area.Right - _window.Width, area.Bottom - _window.Height);
        }
    }
}
