using System;
using System.Drawing;
using System.Windows.Forms;

namespace CybeRa
{
    /// <summary>
    /// Animated tray icon: a NotifyIcon that shows Icons[] in turn, one every IconPeriod ms (0 or a
    /// single icon: no animation), and raises MouseHover when the pointer rests on it for
    /// MouseHoverTime ms and MouseLeave when it moves away. Properties may be set from any thread;
    /// the icon changes on the thread that created the tray icon.
    /// </summary>
    public class TrayIcon
    {
        private const int TICK_MS = 100;

        private NotifyIcon notifyIcon = new NotifyIcon();
        private Timer timer = new Timer();
        private Icon[] icons = new Icon[0];
        private int iconPeriod;
        private int iconIndex;
        private DateTime iconShownAt = DateTime.Now;
        private int mouseHoverTime = 500;
        private Point mousePosition;
        private DateTime mouseMovedAt;
        private bool mouseOver;
        private bool hovered;

        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event EventHandler MouseHover;
        public event EventHandler MouseLeave;

        public TrayIcon()
        {
            this.notifyIcon.Click += delegate(object s, EventArgs e) { if (Click != null) Click(this, e); };
            this.notifyIcon.DoubleClick += delegate(object s, EventArgs e) { if (DoubleClick != null) DoubleClick(this, e); };
            this.notifyIcon.MouseMove += new MouseEventHandler(notifyIcon_MouseMove);
            this.timer.Interval = TICK_MS;
            this.timer.Tick += new EventHandler(timer_Tick);
            this.timer.Start();
        }

        public string Text
        {
            get { return this.notifyIcon.Text; }
            set { this.notifyIcon.Text = value; }
        }

        public bool Visible
        {
            get { return this.notifyIcon.Visible; }
            set { this.notifyIcon.Visible = value; }
        }

        public ContextMenuStrip ContextMenuStrip
        {
            get { return this.notifyIcon.ContextMenuStrip; }
            set { this.notifyIcon.ContextMenuStrip = value; }
        }

        /// <summary>
        /// Frames of the icon; a new set starts again from its first frame.
        /// </summary>
        public Icon[] Icons
        {
            get { return this.icons; }
            set
            {
                this.icons = value ?? new Icon[0];
                this.iconIndex = -1;
            }
        }

        /// <summary>
        /// Time in ms each frame is shown.
        /// </summary>
        public int IconPeriod
        {
            get { return this.iconPeriod; }
            set { this.iconPeriod = value; }
        }

        public int MouseHoverTime
        {
            get { return this.mouseHoverTime; }
            set { this.mouseHoverTime = value; }
        }

        private void notifyIcon_MouseMove(object sender, MouseEventArgs e)
        {
            if (!this.mouseOver)
                this.mouseMovedAt = DateTime.Now;
            this.mouseOver = true;
            this.mousePosition = Control.MousePosition;
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            Icon[] frames = this.icons;
            if (frames.Length > 0)
            {
                if (this.iconIndex < 0 || this.iconIndex >= frames.Length)
                {
                    this.iconIndex = 0;
                    showIcon(frames[0]);
                }
                else if (frames.Length > 1 && this.iconPeriod > 0 && (DateTime.Now - this.iconShownAt).TotalMilliseconds >= this.iconPeriod)
                {
                    this.iconIndex = (this.iconIndex + 1) % frames.Length;
                    showIcon(frames[this.iconIndex]);
                }
            }

            if (!this.mouseOver)
                return;
            if (Control.MousePosition != this.mousePosition)
            {
                // the pointer moved without a move over the icon: it has left the icon
                this.mouseOver = false;
                if (this.hovered)
                {
                    this.hovered = false;
                    if (MouseLeave != null)
                        MouseLeave(this, EventArgs.Empty);
                }
            }
            else if (!this.hovered && (DateTime.Now - this.mouseMovedAt).TotalMilliseconds >= this.mouseHoverTime)
            {
                this.hovered = true;
                if (MouseHover != null)
                    MouseHover(this, EventArgs.Empty);
            }
        }

        private void showIcon(Icon _icon)
        {
            this.notifyIcon.Icon = _icon;
            this.iconShownAt = DateTime.Now;
        }
    }
}
