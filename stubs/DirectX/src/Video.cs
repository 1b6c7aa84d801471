// Stand-in for DirectX video playback (Microsoft.DirectX.AudioVideoPlayback.Video), which CybeRa.Components's
// cDirectXPlay wraps. DirectX is not available here, so this plays Motion-JPEG AVI files (the
// format the devices record) by decoding their JPEG frames and showing them in the owner control.
// Only the members cDirectXPlay calls are present.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace Microsoft.DirectX.AudioVideoPlayback
{
    public class Video : IDisposable
    {
        private Control owner;
        private readonly PictureBox screen = new PictureBox();
        private readonly FileStream file;
        private readonly List<long> frameOffsets = new List<long>();
        private readonly List<int> frameSizes = new List<int>();
        private readonly Timer timer = new Timer();
        private readonly Stopwatch clock = new Stopwatch();

        private double averageTimePerFrame;
        private Size defaultSize;
        private Size size;
        private double playBackRate = 1;
        private double startPosition;
        private bool playing;
        private bool paused;
        private int shownFrame = -1;
        private Bitmap currentFrame;

        public event EventHandler Stopping;

        /// <summary>
        /// Opens the file; a file that is not an AVI with video frames throws. Its first frame
        /// shows once Owner is set.
        /// </summary>
        public Video(string _fileName)
        {
            file = new FileStream(_fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            try
            {
                // Only RIFF AVI files whose frames are JPEG-coded '00dc'/'00db' chunks open here,
                // and no sound is played, whereas the DirectX class renders any file DirectShow
                // can play, with its audio.
                readAvi();
            }
            catch
            {
                file.Dispose();
                throw;
            }
            size = defaultSize;

            screen.Dock = DockStyle.Fill;
            screen.SizeMode = PictureBoxSizeMode.Zoom;
            screen.BackColor = Color.Black;

            timer.Interval = Math.Max(10, (int)(averageTimePerFrame * 1000 / 2));
            timer.Tick += new EventHandler(timer_Tick);
            showFrame(0);
        }

        /// <summary>
        /// The control the video shows in.
        /// </summary>
        public Control Owner
        {
            get { return owner; }
            set
            {
                if (owner != null)
                    owner.Controls.Remove(screen);
                owner = value;
                if (owner != null)
                    owner.Controls.Add(screen);
            }
        }

        #region AVI reading

        private static string fourCC(BinaryReader _reader)
        {
            return Encoding.ASCII.GetString(_reader.ReadBytes(4));
        }

        private void readAvi()
        {
            BinaryReader reader = new BinaryReader(file);
            if (fourCC(reader) != "RIFF")
                throw new InvalidDataException("Not a RIFF file");
            long end = Math.Min(file.Length, 8 + reader.ReadUInt32());
            if (fourCC(reader) != "AVI ")
                throw new InvalidDataException("Not an AVI file");
            readChunks(reader, end);
            if (frameOffsets.Count == 0)
                throw new InvalidDataException("No video frames");
        }

        private void readChunks(BinaryReader _reader, long _end)
        {
            while (file.Position + 8 <= _end)
            {
                string id = fourCC(_reader);
                uint length = _reader.ReadUInt32();
                long next = file.Position + length + (length & 1);
                if (id == "LIST")
                {
                    fourCC(_reader);
                    readChunks(_reader, Math.Min(next, _end));
                }
                else if (id == "avih" && length >= 40)
                {
                    uint microSecPerFrame = _reader.ReadUInt32();
                    _reader.ReadBytes(28);
                    int width = _reader.ReadInt32();
                    int height = _reader.ReadInt32();
                    averageTimePerFrame = microSecPerFrame / 1000000.0;
                    defaultSize = new Size(width, height);
                }
                else if (id.Length == 4 && (id.EndsWith("dc") || id.EndsWith("db")) && length > 0)
                {
                    frameOffsets.Add(file.Position);
                    frameSizes.Add((int)length);
                }
                file.Position = next;
            }
        }

        private Bitmap decodeFrame(int _frame)
        {
            byte[] data = new byte[frameSizes[_frame]];
            file.Position = frameOffsets[_frame];
            file.Read(data, 0, data.Length);
            try
            {
                using (MemoryStream ms = new MemoryStream(data))
                using (Image img = Image.FromStream(ms))
                    return new Bitmap(img);
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        #endregion

        private void showFrame(int _frame)
        {
            _frame = Math.Max(0, Math.Min(frameOffsets.Count - 1, _frame));
            if (_frame == shownFrame)
                return;
            shownFrame = _frame;
            Bitmap bmp = decodeFrame(_frame);
            if (bmp == null)
                return;
            if (defaultSize.IsEmpty)
                size = defaultSize = bmp.Size;
            Bitmap old = currentFrame;
            currentFrame = bmp;
            screen.Image = bmp;
            if (old != null)
                old.Dispose();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            if (CurrentPosition >= Duration)
            {
                Stop();
                if (Stopping != null)
                    Stopping(this, EventArgs.Empty);
                return;
            }
            showFrame((int)(CurrentPosition / averageTimePerFrame));
        }

        public Size DefaultSize { get { return defaultSize; } }

        public Size Size
        {
            get { return size; }
            set { size = value; }
        }

        /// <summary>
        /// Seconds per frame, from the AVI header.
        /// </summary>
        public double AverageTimePerFrame { get { return averageTimePerFrame; } }

        /// <summary>
        /// Length in seconds.
        /// </summary>
        public double Duration { get { return frameOffsets.Count * averageTimePerFrame; } }

        /// <summary>
        /// Position in seconds; setting it shows the frame at that time.
        /// </summary>
        public double CurrentPosition
        {
            get { return Math.Min(Duration, startPosition + clock.Elapsed.TotalSeconds * playBackRate); }
            set
            {
                startPosition = Math.Max(0, Math.Min(Duration, value));
                if (clock.IsRunning)
                    clock.Restart();
                else
                    clock.Reset();
                if (averageTimePerFrame > 0)
                    showFrame((int)(startPosition / averageTimePerFrame));
            }
        }

        public double PlayBackRate
        {
            get { return playBackRate; }
            set
            {
                startPosition = CurrentPosition;
                if (clock.IsRunning)
                    clock.Restart();
                else
                    clock.Reset();
                playBackRate = value;
            }
        }

        public bool Playing { get { return playing; } }
        public bool Paused { get { return paused; } }
        public bool Stopped { get { return !playing && !paused; } }

        public void Play()
        {
            playing = true;
            paused = false;
            clock.Start();
            timer.Start();
        }

        public void Pause()
        {
            startPosition = CurrentPosition;
            clock.Reset();
            timer.Stop();
            playing = false;
            paused = true;
        }

        /// <summary>
        /// Stops and rewinds to the start.
        /// </summary>
        public void Stop()
        {
            timer.Stop();
            clock.Reset();
            playing = paused = false;
            startPosition = 0;
            showFrame(0);
        }

        /// <summary>
        /// The frame on screen as a packed DIB (BITMAPINFOHEADER, 32 bits per pixel, bottom-up)
        /// in memory from Marshal.AllocCoTaskMem; the caller frees it with FreeCoTaskMem.
        /// </summary>
        public IntPtr SnapShot()
        {
            int width = currentFrame != null ? currentFrame.Width : 1;
            int height = currentFrame != null ? currentFrame.Height : 1;
            int stride = width * 4;
            IntPtr dib = Marshal.AllocCoTaskMem(40 + stride * height);
            int[] header = { 40, width, height, 1 | (32 << 16), 0, stride * height, 0, 0, 0, 0 };
            Marshal.Copy(header, 0, dib, header.Length);
            byte[] pixels = new byte[stride * height];
            if (currentFrame != null)
            {
                using (Bitmap copy = currentFrame.Clone(new Rectangle(0, 0, width, height), PixelFormat.Format32bppArgb))
                {
                    BitmapData data = copy.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                    for (int y = 0; y < height; y++)
                        Marshal.Copy(new IntPtr(data.Scan0.ToInt64() + (long)y * data.Stride), pixels, (height - 1 - y) * stride, stride);
                    copy.UnlockBits(data);
                }
            }
            Marshal.Copy(pixels, 0, new IntPtr(dib.ToInt64() + 40), pixels.Length);
            return dib;
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
            Owner = null;
            screen.Dispose();
            if (currentFrame != null)
                currentFrame.Dispose();
            file.Dispose();
        }
    }
}
