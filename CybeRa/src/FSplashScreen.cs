/*
 * Shows a borderless splash window that plays an animated GIF read from the embedded resource
 * CybeRa.SCREEN.gif. On Load, the bitmap and its frame count are read, a Paint handler is attached
 * and the timer is started. Each tick selects the next frame, invalidates the form and pumps
 * pending messages so the repaint is processed right away. Deactivate and FormClosed both call
 * stop, which detaches the Paint handler and halts the timer. Close can be called from any thread.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Reflection;

using SOLRITOR.Utils;

namespace CybeRa
{
    public partial class FSplashScreen : Form
    {
        #region Private attributes
        /// <summary>
        /// Set on activation and cleared by stop; OnFrameChanged repaints only while it is true.
        /// </summary>
        private bool activated;
        private Bitmap bmp;
        private FrameDimension dimension;
        /// <summary>
        /// frameIndex is the next frame to select; frameCount stays 1 until Load reads the real
        /// count.
        /// </summary>
        private int frameCount = 1, frameIndex;
        /// <summary>
        /// Kept so that stop can detach the same delegate that Load attached.
        /// </summary>
        private PaintEventHandler onPaintHandler;
        #endregion

        #region Initialization 
        public FSplashScreen()
        {
            BackgroundImage = null;
            InitializeComponent();
        }
        #endregion

        #region Private methods

        private void OnFrameChanged(object o, EventArgs e)
        {
            if (activated) Invalidate();
        }

        private void Form1_Paint(object sender, PaintEventArgs e)
        {
            // Draws the currently selected frame at the top-left corner. The form's lavender back
            // colour is also its transparency key, so uncovered areas show through.
            e.Graphics.DrawImage(bmp, new Point(0, 0));
        }

        private void stop()
        {
            activated = false;
            this.Paint -= onPaintHandler;
            timer1.Stop();
        }
        #endregion

        #region Event handlers

        private void FSplashScreen_Load(object sender, EventArgs e)
        {
            Assembly asm = Assembly.GetAssembly(typeof(FSplashScreen));

            bmp = new Bitmap(asm.GetManifestResourceStream("CybeRa.SCREEN.gif"));
            dimension = new FrameDimension(bmp.FrameDimensionsList[0]);
            frameCount = bmp.GetFrameCount(dimension);

            this.Paint += onPaintHandler = new PaintEventHandler(Form1_Paint);
            timer1.Start();
        }

        private void FSplashScreen_Deactivate(object sender, EventArgs e)
        {
            stop();
        }

        private void FSplashScreen_Activated(object sender, EventArgs e)
        {
            activated = true;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The post-increment selects the current index and then advances it; with three frames
            // the order is 0, 1, 2, 0.
            bmp.SelectActiveFrame(dimension, frameIndex++);
            if (frameIndex >= frameCount) frameIndex = 0;

            Invalidate();
            Application.DoEvents();
        }

        private void FSplashScreen_FormClosed(object sender, FormClosedEventArgs e)
        {
            stop();
        }
        #endregion

        #region Public methods

        public void Close()
        {
            // When called from another thread, Invoke re-enters this method on the UI thread and
            // blocks until base.Close has run there.
            if (this.InvokeRequired)
            {
                dBasicCallback d = new dBasicCallback(Close);
                this.Invoke(d);
            }
            else
            {
                base.Close();
            }
        }
        #endregion

    }
}
