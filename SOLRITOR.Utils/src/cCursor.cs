/*
 * Reads the mouse pointer's current screen position through the Win32 GetCursorPos call and
 * returns it as a System.Drawing.Point.
 */
using System.Drawing;
using System.Runtime.InteropServices;

namespace SOLRITOR.Utils
{
    public class cCursor
    {
        [DllImport("User32.Dll")]
        private static extern int GetCursorPos(ref sPOINT point);

        public static Point Position
        {
            get
            {
                sPOINT p = new sPOINT();
                GetCursorPos(ref p);
                return new Point(p.x, p.y);
            }
        }

        /// <summary>
        /// Two 32-bit ints in order, matching the Win32 POINT layout that GetCursorPos fills.
        /// </summary>
        private struct sPOINT
        {
            public int x;
            public int y;
        }
    }
}
