using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CybeRa.Tests
{
    /// <summary>
    /// The X display the tests run on (Xvfb), as the user sees and clicks it: Mono's windows are X windows, each named by
    /// its control's text. A click goes through the program's window procedure (a fault in its handler reaches the
    /// program's crash dialog, as a user's click does), and the windows of another program (a helper program's dialog)
    /// can be seen.
    /// </summary>
    static class cScreen
    {
        [StructLayout(LayoutKind.Sequential)]
        struct XButtonEvent
        {
            public int type;
            public IntPtr serial;
            public int send_event;
            public IntPtr display, window, root, subwindow, time;
            public int x, y, x_root, y_root;
            public uint state, button;
            public int same_screen;
            // the rest of the XEvent union (24 longs)
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)] public IntPtr[] pad;
        }

        [StructLayout(LayoutKind.Sequential)]
        struct XWindowAttributes
        {
            public int x, y, width, height, border_width, depth;
            public IntPtr visual, root;
            public int window_class, bit_gravity, win_gravity, backing_store;
            public IntPtr backing_planes, backing_pixel;
            public int save_under;
            public IntPtr colormap;
            public int map_installed, map_state;
            public IntPtr all_event_masks, your_event_mask, do_not_propagate_mask;
            public int override_redirect;
            public IntPtr screen;
        }

        const int ButtonPress = 4, ButtonRelease = 5, IsViewable = 2;

        [DllImport("libX11")] static extern IntPtr XOpenDisplay(IntPtr _name);
        [DllImport("libX11")] static extern int XCloseDisplay(IntPtr _display);
        [DllImport("libX11")] static extern IntPtr XDefaultRootWindow(IntPtr _display);
        [DllImport("libX11")] static extern int XSendEvent(IntPtr _display, IntPtr _window, bool _propagate, IntPtr _mask, ref XButtonEvent _event);
        [DllImport("libX11")] static extern int XQueryTree(IntPtr _display, IntPtr _window, out IntPtr _root, out IntPtr _parent, out IntPtr _children, out int _count);
        [DllImport("libX11")] static extern int XFetchName(IntPtr _display, IntPtr _window, out IntPtr _name);
        [DllImport("libX11")] static extern int XGetWindowAttributes(IntPtr _display, IntPtr _window, ref XWindowAttributes _attributes);
        [DllImport("libX11")] static extern int XFree(IntPtr _data);

        /// <summary>A click of the left mouse button in the middle of the control.</summary>
        public static void Click(Control _control)
        {
            IntPtr display = XOpenDisplay(IntPtr.Zero);
            try
            {
                foreach (int type in new[] { ButtonPress, ButtonRelease })
                {
                    XButtonEvent e = new XButtonEvent { type = type, display = display, window = _control.Handle, x = _control.Width / 2, y = _control.Height / 2, button = 1,
                        state = type == ButtonRelease ? 0x100u : 0u, same_screen = 1, pad = new IntPtr[16] };
                    XSendEvent(display, _control.Handle, false, (IntPtr)(type == ButtonPress ? 1 << 2 : 1 << 3), ref e);
                }
            }
            finally
            {
                XCloseDisplay(display);
            }
        }

        /// <summary>Whether a window of that text is shown on the screen (mapped with all its parents), of any program.</summary>
        public static bool Shows(string _text)
        {
            IntPtr display = XOpenDisplay(IntPtr.Zero);
            try
            {
                return shows(display, XDefaultRootWindow(display), _text);
            }
            finally
            {
                XCloseDisplay(display);
            }
        }

        static bool shows(IntPtr _display, IntPtr _window, string _text)
        {
            IntPtr root, parent, children, name;
            int count;
            if (XFetchName(_display, _window, out name) != 0 && name != IntPtr.Zero)
            {
                bool named = Marshal.PtrToStringAnsi(name) == _text;
                XFree(name);
                if (named)
                    return true;
            }
            if (XQueryTree(_display, _window, out root, out parent, out children, out count) == 0)
                return false;
            try
            {
                for (int i = 0; i < count; i++)
                {
                    IntPtr child = Marshal.ReadIntPtr(children, i * IntPtr.Size);
                    XWindowAttributes attributes = new XWindowAttributes();
                    if (XGetWindowAttributes(_display, child, ref attributes) != 0 && attributes.map_state == IsViewable && shows(_display, child, _text))
                        return true;
                }
                return false;
            }
            finally
            {
                if (children != IntPtr.Zero)
                    XFree(children);
            }
        }
    }
}
