/*
 * Shows a live picture of a device display: a worker thread fetches a raw bit buffer from the
 * display manager, and the UI thread turns it into a framed bitmap at double size in the picture
 * box. Loading the form starts one read at once, and the one-second timer starts another on each
 * tick. A null buffer, or any exception while fetching or drawing, ends in an error message and
 * closes the form. The text manager supplies all captions, which are read again on its change
 * event and on every paint. Copy puts the shown image on the clipboard, and Save writes a copy of
 * it to a chosen file.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using SOLRITOR.Communication.Interfaces;

namespace CybeRa.UIBlocks.DeviceState.Forms
{
    public partial class PhoneDisplayForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Unscaled 147x79 bitmap built by the last draw; it is kept only so the next draw can
        /// dispose it.
        /// </summary>
        Bitmap Screen;
        UIBlocks.TextManager.iTextManager textManager;
        /// <summary>
        /// Source of the raw display buffer; it is called only from worker threads.
        /// </summary>
        SOLRITOR.Communication.Interfaces.iDisplayManagement displayManager;

        public PhoneDisplayForm(UIBlocks.TextManager.iTextManager aTextManager, SOLRITOR.Communication.Interfaces.iDisplayManagement aDisplayManager)
        {
            InitializeComponent();
            this.textManager = aTextManager;
            displayManager = aDisplayManager;
            // Subscribed here and removed in FormClosing, so captions follow language changes for
            // as long as the form is open.
            textManager.OnChanged += new EventHandler(textManager_OnChanged);
            InitFormTexts();
        }

        private void InitFormTexts()
        {
            OkBut.Text = textManager.GetText("JS1001");
            this.saveBut.Text = textManager.GetText("JS1003");
            this.refreshBut.Text = textManager.GetText("JS1004");
            this.copyBut.Text = textManager.GetText("JS1005");
            this.Text = textManager.GetText("JS1006");
        }

        void textManager_OnChanged(object sender, EventArgs e)
        {
            InitFormTexts();
        }

        private void refreshBut_Click(object sender, EventArgs e)
        {
            RefreshDisplay();
        }

        void RefreshDisplayInThread()
        {
            try
            {
                // Runs on the worker thread, so a slow read does not block the UI.
                byte[] bmp = displayManager.GetDisplay();

                if (bmp != null)
                {
                    DrawScrThreadSafe(bmp);
                }
                else
                {
                    // Sends a null buffer down the same error path as a failed read.
                    throw new Exception();
                }
            }
            catch (Exception)
            {
                try
                {
                    // Control.Invoke throws InvalidOperationException when the form has no window
                    // handle, for example after it closed, and in that case the error is dropped.
                    this.Invoke(new dNoParam(ShowReadError));
                }
                catch (InvalidOperationException)
                {
                }
            }
        }

        private void ShowReadError()
        {
            // Runs on the UI thread after the read, by which time the form may already be
            // disposed.
            if (this.IsDisposed || !this.IsHandleCreated)
            {
                return;
            }
            // A Windows Forms timer still ticks while the modal message box runs, so without this
            // more reads, and possibly more error boxes, would start.
            timer1.Stop();

            MessageBox.Show(textManager.GetText("JT_DS9001"),
                            textManager.GetText("JT_DS9000"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation);
            Close();
        }

        void RefreshDisplay()
        {
            // Each call starts a new thread; nothing here waits for a read that is still running.
            Thread th = new Thread(new ThreadStart(RefreshDisplayInThread));
            th.Start();
        }

        private void copyBut_Click(object sender, EventArgs e)
        {
            Clipboard.SetImage(pictureBox1.BackgroundImage);
        }

        private void saveBut_Click(object sender, EventArgs e)
        {
            // Copied before the modal dialog opens, because timer ticks still redraw during it and
            // DrawScr disposes the image that is on show.
            Bitmap btm = new Bitmap(pictureBox1.BackgroundImage);
            try
            {
                saveFileDialog1.Filter = textManager.GetText("JT_DS9002");
            }
            catch (Exception)
            {
                // Used if GetText throws or the Filter setter rejects the text, which it does with
                // ArgumentException when the format is not "description|pattern".
                saveFileDialog1.Filter = "JT_DS9002|*.png";
            }
            saveFileDialog1.InitialDirectory = "\\.\\";
            
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                btm.Save(saveFileDialog1.FileName);
            }
        }


        private void PhoneDisplayForm_Load(object sender, EventArgs e)
        {
            // CheckLocation has an empty body, so this call does nothing.
            CheckLocation();
            RefreshDisplay();
            // After the first read, another one starts every 1000 ms.
            timer1.Start();
        }


        void DrawScrThreadSafe(byte[] bmp)
        {
            if (this.InvokeRequired)
            {
                dByteArrParam d = new dByteArrParam(DrawScr);
                // Invoke blocks the worker until the draw finishes, so an exception in DrawScr
                // comes back to the worker's catch and shows the read error.
                this.Invoke(d, new object[] { bmp });
            }
            else
            {
                DrawScr(bmp);
            }
        }

        delegate void dByteArrParam(byte[] bmp);
        delegate void dNoParam();

        void DrawScr(byte[] bmp)
        {
            if (Screen != null)
            {
                Screen.Dispose();
            }
            if (pictureBox1.BackgroundImage != null)
            {
                pictureBox1.BackgroundImage.Dispose();
            }
            // The white margin is 8 pixels wide, which leaves columns 8 to 138 and rows 8 to 71
            // for data.
            Screen = new Bitmap(147, 79);

            int k;
            for (k = 1;k<Screen.Width;k++)
            {
                Screen.SetPixel(k, 0, Color.White);
                Screen.SetPixel(k, 1, Color.White);
                Screen.SetPixel(k, 2, Color.White);
                Screen.SetPixel(k, 3, Color.White);
                Screen.SetPixel(k, 4, Color.White);
                Screen.SetPixel(k, 5, Color.White);
                Screen.SetPixel(k, 6, Color.White);
                Screen.SetPixel(k, 7, Color.White);

                Screen.SetPixel(k, 72, Color.White);
                Screen.SetPixel(k, 73, Color.White);
                Screen.SetPixel(k, 74, Color.White);
                Screen.SetPixel(k, 75, Color.White);
                Screen.SetPixel(k, 76, Color.White);
                Screen.SetPixel(k, 77, Color.White);
                Screen.SetPixel(k, 78, Color.White);
            }
            for (k = 2; k < Screen.Height-1; k++)
            {
                Screen.SetPixel(0, k, Color.White);
                Screen.SetPixel(1, k, Color.White);
                Screen.SetPixel(2, k, Color.White);
                Screen.SetPixel(3, k, Color.White);
                Screen.SetPixel(4, k, Color.White);
                Screen.SetPixel(5, k, Color.White);
                Screen.SetPixel(6, k, Color.White);
                Screen.SetPixel(7, k, Color.White);

                Screen.SetPixel(139, k, Color.White);
                Screen.SetPixel(140, k, Color.White);
                Screen.SetPixel(141, k, Color.White);
                Screen.SetPixel(142, k, Color.White);
                Screen.SetPixel(143, k, Color.White);
                Screen.SetPixel(144, k, Color.White);
                Screen.SetPixel(145, k, Color.White);
                Screen.SetPixel(146, k, Color.White);
            }


            int i, j, len, y, x;
            byte b;
            bool px;
            int yReal;
            // The buffer holds 9 bytes per display column, read lowest bit first from the top; for
            // example, i = 10 gives column y = 1 and byte x = 1, so bit j = 3 is row 11, drawn at
            // pixel (9, 11).
            for (len = bmp.GetLength(0), i = 0;i < len;i++)
            {
                y = i / 9;
                x = i % 9;
                b = bmp[i];
                for (j=0;j<8;j++)
                {
                    px = (b & 0x01) != 0;
                    b >>= 1;
                    yReal = x * 8 + j;
                    // Rows 0 to 6 of each column are skipped; a buffer longer than 1251 bytes
                    // reaches column 147, so SetPixel throws and the read error is shown.
                    if (yReal > 6)
                        Screen.SetPixel(y + 1 + 7, yReal - 7 + 7, px ? Color.Black : Color.White);
                }
            }

            // Each pixel becomes a 2x2 block, which gives 294x158.
            Bitmap final = new Bitmap(Screen.Width * 2, Screen.Height * 2);
            for (int a = 0; a < Screen.Height; a++)
            {
                for (int b1 = 0; b1 < Screen.Width; b1++)
                {
                    Color c = Screen.GetPixel(b1, a);
                    final.SetPixel(b1 * 2, a * 2, c);
                    final.SetPixel(b1 * 2 + 1, a * 2, c);
                    final.SetPixel(b1 * 2, a * 2 + 1, c);
                    final.SetPixel(b1 * 2 + 1, a * 2 + 1, c);
                }
             }

            // Draws a one-pixel black frame at rows 7 and 150 inside the white margin; the next
            // loop trims its ends back to columns 7 to 286.
            for (int b1=1;b1<final.Width;b1++)
            {
                final.SetPixel(b1, 0, Color.White);
                final.SetPixel(b1, 1, Color.White);
                final.SetPixel(b1, 2, Color.White);
                final.SetPixel(b1, 3, Color.White);

                final.SetPixel(b1, 7, Color.Black);
                final.SetPixel(b1, 7+143, Color.Black);

                final.SetPixel(b1, 7+147, Color.White);
                final.SetPixel(b1, 8+147, Color.White);
                final.SetPixel(b1, 9+147, Color.White);
                final.SetPixel(b1, 10 + 147, Color.White);
            }
            for (int b2 = 0; b2 < final.Height; b2++)
            {
                final.SetPixel(0, b2, Color.White);
                final.SetPixel(1, b2, Color.White);
                final.SetPixel(2, b2, Color.White);
                final.SetPixel(3, b2, Color.White);
                final.SetPixel(4, b2, Color.White);
                final.SetPixel(5, b2, Color.White);
                final.SetPixel(6, b2, Color.White);

                final.SetPixel(7, b2, b2 > 6 && b2 < 7 + 144 ? Color.Black : Color.White);
                // Column 286, which is 7 + 279, is the right edge of the black frame and matches
                // column 7 on the left.
                final.SetPixel(7 + 279, b2, b2 > 6 && b2 < 7 + 144 ? Color.Black : Color.White);

                final.SetPixel(287, b2, Color.White);
                final.SetPixel(288, b2, Color.White);
                final.SetPixel(289, b2, Color.White);
                final.SetPixel(290, b2, Color.White);
                final.SetPixel(291, b2, Color.White);
                final.SetPixel(292, b2, Color.White);
                final.SetPixel(293, b2, Color.White);
            }

            // This image is disposed by the next draw, before it is replaced.
            pictureBox1.BackgroundImage = final;
            pictureBox1.Size = final.Size;
            // The picture box ends up 3 pixels larger than the image in each direction.
            pictureBox1.Size = pictureBox1.Size + new Size(3, 3);
         }

        protected void CheckLocation()
        {
        }

        private void PhoneDisplayForm_Paint(object sender, PaintEventArgs e)
        {
            // Captions are applied again on every repaint, in addition to when the text manager
            // raises its change event.
            InitFormTexts();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Runs on the UI thread, and each tick starts another worker read.
            RefreshDisplay();
        }

        private void PhoneDisplayForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stopping the timer here prevents further ticks from starting reads while the form
            // closes; the closed form is never shown again, so the text manager lets it go.
            timer1.Stop();
            // Removing works even with a new delegate, because delegates are equal when they have
            // the same target and method.
            textManager.OnChanged -= new EventHandler(textManager_OnChanged);
        }
    }
}
