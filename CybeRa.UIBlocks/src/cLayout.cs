using System;
using System.Windows.Forms;

namespace CybeRa.UIBlocks
{
    /// <summary>
    /// Suspends and resumes the layout of the control with the given window handle, so that
    /// many changes to its children are laid out and drawn once. A handle that belongs to no
    /// control of this process is ignored.
    /// </summary>
    public static class cLayout
    {
        public static void SuspendLayout(IntPtr _handle)
        {
            Control control = Control.FromHandle(_handle);
            if (control != null)
                control.SuspendLayout();
        }

        public static void ResumeLayout(IntPtr _handle)
        {
            Control control = Control.FromHandle(_handle);
            if (control != null)
            {
                control.ResumeLayout(true);
                control.Invalidate(true);
            }
        }
    }
}
