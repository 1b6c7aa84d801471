/*
 * Shows a live, enlarged picture of a device's monochrome display and lets the user copy it or
 * start an internet connection. While the control is in view and the device line is ONLINE, a
 * one-second timer starts a worker thread that asks the display manager for the raw screen bytes.
 * DrawScr then moves onto the UI thread, decodes the bits into a 147×79 bitmap, doubles it to
 * 294×158 with a drawn frame and shows it in the picture box. Line-state events and the InView
 * flag together decide whether the timer runs and which controls are enabled or shown. The
 * handlers subscribed in the constructor are removed in Dispose(bool).
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using CybeRa.UIBlocks.TextManager;
using CybeRa.UIBlocks.Interfaces;
using SOLRITOR.Communication.Interfaces;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.DeviceState.Properties;
using CybeRa.UIBlocks.Interfaces.ModemConfiguration;

namespace CybeRa.UIBlocks.DeviceState.Forms.Blocks
{
    public partial class UC_GDPInfoSimply : UC_Empty
    {
        #region private
            /// <summary>
            /// Source of the raw display bytes. While it is null, RefreshDisplay skips the fetch
            /// and the context menu is cancelled.
            /// </summary>
            private iDisplayManagement       _displayManager;
            /// <summary>
            /// Used only by the internet button, whose click does nothing while this is null.
            /// </summary>
            private iModemConfigurationInterface _ModemConfiguration;

            /// <summary>
            /// Set through InView by the constructor, so it starts true. SetGUI reads it to decide
            /// whether an ONLINE transition restarts the timer.
            /// </summary>
            private bool _InView = false;
            /// <summary>
            /// Unscaled 147×79 decode target. Each DrawScr disposes the previous one and builds a
            /// new one.
            /// </summary>
            private Bitmap Screen;
            #endregion

        public iDevice Device
        {
            get { return _device; }
            set { _device = value; }
        }
        public bool InView
        {
            get { return _InView; }
            // Setting the flag applies the timer rule at once: the timer runs only when the view
            // is shown and the device is ONLINE. It reads _device, so a device must already be
            // assigned.
            set { 
                _InView = value; 

                if (_InView &&
                    (_device.LineState == eLineState.ONLINE))
                    timer1.Start();
                else
                    timer1.Stop();
            }
        }

        public iDisplayManagement DisplayManager
        {
            get { return _displayManager; }
            set { _displayManager = value; }
        }

        public iModemConfigurationInterface ModemConfiguration
        {
            get { return _ModemConfiguration; }
            set { _ModemConfiguration = value; }
        }
	

        /// <summary>
        /// The display manager and modem configuration are stored before the event subscriptions.
        /// The fixed title is overwritten by the localized one in InitFormTexts. Setting InView
        /// last checks the timer rule against the current line state.
        /// </summary>
        public UC_GDPInfoSimply(iTextManager aTextManager, iDevice aDevice, iDisplayManagement aDisplayManager, 
                                iModemConfigurationInterface aModemConfig)
            : base(aTextManager, aDevice)
        {
            InitializeComponent();
            _displayManager = aDisplayManager;
            _ModemConfiguration = aModemConfig;
            _textManager.OnChanged += new EventHandler(_textManager_OnChanged);
            _device.DeviceLineStateChanged += new dDeviceLineStateChanged(_device_DeviceLineStateChanged);
            this.Title = "Device Info";
            InitFormTexts();

            InView = true;
        }

        protected override void InitFormTexts()
        {
            // Text-change events may arrive on another thread, so the method calls itself again on
            // the UI thread before touching any controls.
            if (this.InvokeRequired)
            {
                dNoParam d = new dNoParam(InitFormTexts);
                this.Invoke(d);
            }
            else
            {

                this.Title = _textManager.GetText("JT_DS_DeviceInfo");
                // The button and the context-menu item share the same text key.
                this.CopyBut.Text = _textManager.GetText("JS1005");
                this.CopyMenuItem.Text = _textManager.GetText("JS1005");
                this.internetBut.Text = _textManager.GetText("JT_CFG_GSET_ConnectInternet");
                Refresh();
            }
        }

        void _device_DeviceLineStateChanged(object _sender, cDeviceEventArgs _e)
        {
            // Here the line state drives the internet button's visibility and its Enabled flag.
            SetInternetBut_Enabled(_e.Device.LineState == eLineState.ONLINE);
            // SetGUI reads the line state from _device rather than from the event arguments.
            SetGUI();
        }

        private void SetInternetBut_Enabled(Boolean anEnabled)
        {
            if (this.internetBut.InvokeRequired)
            {
                dBoolParam d = new dBoolParam(SetInternetBut_Enabled);
                // Invoke needs the flag packed into an object array so the method can call itself
                // back on the UI thread.
                this.Invoke(d, new object[]{anEnabled});
            }
            else
            {
                // Enabled and Visible always change together here, so an offline device hides the
                // button entirely. UC_GDPInfoSimply_Load sets only Enabled.
                this.internetBut.Enabled = anEnabled;
                this.internetBut.Visible = anEnabled;
            }
        }

        private delegate void dNoParam();
        private void SetGUI()
        {
            if (this.InvokeRequired)
            {
                dNoParam d = new dNoParam(SetGUI);
                Invoke(d);
            }
            else
            {
                eLineState state = _device.LineState;
                // Any state other than ONLINE falls to default, which disables copying, hides the
                // picture and stops the timer, so no fetches run while offline.
                switch (state)
                {
                    case eLineState.ONLINE:
                        {
                            CopyBut.Enabled = true;
                            pictureBox1.Visible = true;
                            // On ONLINE the timer restarts only if the control is in view, the
                            // same rule the InView setter applies.
                            if (InView)
                                timer1.Start();
                            break;
                        }
                    default:
                        {
                            CopyBut.Enabled = false;
                            pictureBox1.Visible = false;
                            timer1.Stop();
                            break;
                        }
                }
            }
        }

        void _textManager_OnChanged(object sender, EventArgs e)
        {
            InitFormTexts();
            Refresh();
        }

        private void refreshBut_Click(object sender, EventArgs e)
        {
            // Each call, including every timer tick, starts a new thread so GetDisplay does not
            // block the UI. Nothing waits for an earlier fetch to finish, and drawing is sent back
            // to the UI thread inside DrawScr.
            Thread T = new Thread(RefreshDisplay);
            T.Start();
        }

        private void RefreshDisplay()
        {
            // Any exception from fetching or drawing is swallowed. A fetch that throws or returns
            // null leaves the current picture as it is.
            try
            {
                Trace.WriteLine("Refresh display");
                if (_displayManager != null)
                {
                    byte[] bmp = this._displayManager.GetDisplay();
                    if (bmp != null)
                        DrawScr(bmp);
                }
            }
            catch (Exception)
            {
            }
        }

        #region DrawScr
            private delegate void dByteArrParam(byte[] bmp);
            /// <summary>
            /// DrawScr
            /// </summary>
            private void DrawScr(byte[] bmp)
            {
                // Runs on the worker thread, so it calls itself again on the UI thread with the
                // byte array packed in an object array. Control.Invoke blocks the worker until
                // drawing ends.
                if (this.InvokeRequired)
                {
                    dByteArrParam d = new dByteArrParam(DrawScr);
                    this.Invoke(d, new object[] { bmp });
                }
                else
                {
                    if (Screen != null)
                        Screen.Dispose();

                    // The previous enlarged image is disposed here, because a new one replaces it
                    // at the end of this method.
                    if (pictureBox1.Image != null)
                        pictureBox1.Image.Dispose();

                    Screen = new Bitmap(147, 79);

                    int x;
                    // White margins: rows 0–7 and 72–78 across columns 1–146, then columns 0–7 and
                    // 139–146 for rows 2–77. The decoded pixels lie inside these margins.
                    for (x = 1; x < Screen.Width; x++)
                    {
                        Screen.SetPixel(x, 0, Color.White);
                        Screen.SetPixel(x, 1, Color.White);
                        Screen.SetPixel(x, 2, Color.White);
                        Screen.SetPixel(x, 3, Color.White);
                        Screen.SetPixel(x, 4, Color.White);
                        Screen.SetPixel(x, 5, Color.White);
                        Screen.SetPixel(x, 6, Color.White);
                        Screen.SetPixel(x, 7, Color.White);

                        Screen.SetPixel(x, 72, Color.White);
                        Screen.SetPixel(x, 73, Color.White);
                        Screen.SetPixel(x, 74, Color.White);
                        Screen.SetPixel(x, 75, Color.White);
                        Screen.SetPixel(x, 76, Color.White);
                        Screen.SetPixel(x, 77, Color.White);
                        Screen.SetPixel(x, 78, Color.White);

                    }

                    int y;
                    for (y = 2; y < Screen.Height - 1; y++)
                    {
                        Screen.SetPixel(0, y, Color.White);
                        Screen.SetPixel(1, y, Color.White);
                        Screen.SetPixel(2, y, Color.White);
                        Screen.SetPixel(3, y, Color.White);
                        Screen.SetPixel(4, y, Color.White);
                        Screen.SetPixel(5, y, Color.White);
                        Screen.SetPixel(6, y, Color.White);
                        Screen.SetPixel(7, y, Color.White);

                        Screen.SetPixel(139, y, Color.White);
                        Screen.SetPixel(140, y, Color.White);
                        Screen.SetPixel(141, y, Color.White);
                        Screen.SetPixel(142, y, Color.White);
                        Screen.SetPixel(143, y, Color.White);
                        Screen.SetPixel(144, y, Color.White);
                        Screen.SetPixel(145, y, Color.White);
                        Screen.SetPixel(146, y, Color.White);
                    }

              

                    int i;
                    int pixelX, pixelByte, bytecount, pixelY;
                    bool pixel;
                    bytecount = bmp.GetLength(0);

                    // The bytes run column by column, nine bytes per column of 72 vertical bits.
                    // Byte i goes to column i / 9, and its bits, least significant first, cover
                    // rows (i % 9) * 8 up to (i % 9) * 8 + 7. Example: i = 20 gives column 2 and
                    // pixelByte 2, and its bit 3 gives bIndex 19, drawn at (10, 19).
                    for (i = 0; i < bytecount; i++)
                    {
                        pixelX = i / 9;
                        pixelByte = i % 9;
                        Byte b = (byte)bmp.GetValue(i);

                        for (pixelY = 0; pixelY < 8; pixelY++)
                        {
                            if ((b & 0x01) == 0)
                                pixel = false;
                            else
                                pixel = true;

                            b >>= 1;
                            // Now draw the bit or the full pixel

                            int bIndex = pixelByte * 8 + pixelY;
                            // Rows 0–6 of each column are dropped. The remaining bits land at y =
                            // bIndex, because the -7 and +7 cancel, and at x = column + 8, inside
                            // the white margin.
                            if (bIndex > 6)
                            {
                                Screen.SetPixel(pixelX + 1 + 7, bIndex - 7 + 7, pixel ? Color.Black : Color.White);
                            }
                        }
                    }

                    // Each Screen pixel becomes a 2×2 block in a 294×158 image, so pixel (10, 19)
                    // fills x 20–21 and y 38–39.
                    Bitmap Background = new Bitmap(Screen.Width * 2, Screen.Height * 2);
                    for (int yItem = 0; yItem < Screen.Height; yItem++)
                    {
                        for (int xItem = 0; xItem < Screen.Width; xItem++)
                        {
                            Color pixelColor = Screen.GetPixel(xItem, yItem);
                            Background.SetPixel(xItem * 2, yItem * 2, pixelColor);
                            Background.SetPixel(xItem * 2 + 1, yItem * 2, pixelColor);
                            Background.SetPixel(xItem * 2, yItem * 2 + 1, pixelColor);
                            Background.SetPixel(xItem * 2 + 1, yItem * 2 + 1, pixelColor);
                        }
                    }
                    // Frame drawn over the scaled image: rows 0–3 and 154–157 white, and rows 7
                    // and 150 black across x 1–293.
                    for (int xItem = 1; xItem < Background.Width; xItem++)
                    {
                        Background.SetPixel(xItem, 0, Color.White);
                        Background.SetPixel(xItem, 1, Color.White);
                        Background.SetPixel(xItem, 2, Color.White);
                        Background.SetPixel(xItem, 3, Color.White);
                        Background.SetPixel(xItem, 7, Color.Black);
                        Background.SetPixel(xItem, 150, Color.Black);

                        Background.SetPixel(xItem, 154, Color.White);
                        Background.SetPixel(xItem, 155, Color.White);
                        Background.SetPixel(xItem, 156, Color.White);
                        Background.SetPixel(xItem, 157, Color.White);
                    }

                    for (int yItem = 0; yItem < Background.Height; yItem++)
                    {
                        Background.SetPixel(0, yItem, Color.White);
                        Background.SetPixel(1, yItem, Color.White);
                        Background.SetPixel(2, yItem, Color.White);
                        Background.SetPixel(3, yItem, Color.White);
                        Background.SetPixel(4, yItem, Color.White);
                        Background.SetPixel(5, yItem, Color.White);
                        Background.SetPixel(6, yItem, Color.White);

                        // Columns 0–6 and 287–293 are white. Columns 7 and 286 are black only for
                        // rows 7–150, so together with rows 7 and 150 they close a black
                        // rectangle.
                        Background.SetPixel(7, yItem, (yItem > 6) && (yItem < 151) ? Color.Black : Color.White);
                        Background.SetPixel(286, yItem, (yItem > 6) && (yItem < 151) ? Color.Black : Color.White);

                        Background.SetPixel(287, yItem, Color.White);
                        Background.SetPixel(288, yItem, Color.White);
                        Background.SetPixel(289, yItem, Color.White);
                        Background.SetPixel(290, yItem, Color.White);
                        Background.SetPixel(291, yItem, Color.White);
                        Background.SetPixel(292, yItem, Color.White);
                        Background.SetPixel(293, yItem, Color.White);
                    }
                    // The picture box now holds Background until the next DrawScr disposes it. The
                    // box is sized to the image plus three pixels in each direction.
                    this.pictureBox1.Image = Background;
                    pictureBox1.Size = Background.Size;
                    pictureBox1.Size += new Size(3, 3);
                }
            }
            #endregion

        /// <summary>
        /// Enables the internet button from the current line state, applies SetGUI and starts one
        /// fetch at once instead of waiting for the first tick.
        /// </summary>
        private void UC_GDPInfoSimply_Load(object sender, EventArgs e)
        {
            internetBut.Enabled = _device.LineState == eLineState.ONLINE;
            SetGUI();
            refreshBut_Click(sender, e);
        }

        /// <summary>
        /// Fires every 1000 ms while the timer runs and takes the same path as the refresh button.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            refreshBut_Click(sender, e);
        }

        public void Dispose()
        {
            // Stopping the timer first keeps further ticks from starting fetch threads. The event
            // unsubscriptions happen in Dispose(bool).
            timer1.Stop();
            base.Dispose();
        }

        private void CopyBut_Click(object sender, EventArgs e)
        {
            CopyImageIntoClipboard();
        }

        private void CopyImageIntoClipboard()
        {
            try
            {
                // Copying is refused while the device is not ONLINE, even if an older image is
                // still shown. Clipboard errors are only written to the trace.
                if (Device.LineState != eLineState.ONLINE)
                    return;

                if (pictureBox1 != null)
                {
                    if (pictureBox1.Image != null)
                    {
                        System.Windows.Forms.Clipboard.SetImage(pictureBox1.Image);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(String.Format("CopyBut_Click exception : {0}", ex.Message));
            }
        }

        private void CopyMenuItem_Click(object sender, EventArgs e)
        {
            CopyImageIntoClipboard();
        }

        #region contextMenuStrip1_Opening
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancels the Copy menu when the device is offline or there is no display manager to
            // supply an image.
            if (this.Device.LineState != eLineState.ONLINE ||
               DisplayManager == null)
                e.Cancel = true;
        }
        #endregion

        private void internetBut_Click(object sender, EventArgs e)
        {
            // The connection is started through the modem configuration. A null configuration
            // makes the click do nothing.
            if (_ModemConfiguration != null)
            {
                _ModemConfiguration.ConnectInternet();
            }
        }
    }
}
