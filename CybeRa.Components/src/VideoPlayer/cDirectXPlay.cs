using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.DirectX.AudioVideoPlayback;

namespace CybeRa.Components.VideoPlayer
{
    /// <summary>
    /// Plays a video file in a control through DirectX video playback.
    /// </summary>
    public class cDirectXPlay : IDisposable
    {
        private Video video;

        public event EventHandler Stopping;

        /// <summary>
        /// Opens the file and shows it in _owner. A file DirectX cannot play throws.
        /// </summary>
        public cDirectXPlay(Control _owner, string _fileName)
        {
            video = new Video(_fileName);
            video.Owner = _owner;
            video.Stopping += new EventHandler(video_Stopping);
        }

        private void video_Stopping(object sender, EventArgs e)
        {
            if (Stopping != null)
                Stopping(this, e);
        }

        public Size DefaultSize { get { return video.DefaultSize; } }

        public Size Size
        {
            get { return video.Size; }
            set { video.Size = value; }
        }

        /// <summary>
        /// Seconds per frame.
        /// </summary>
        public double AverageTimePerFrame { get { return video.AverageTimePerFrame; } }

        /// <summary>
        /// Length in seconds.
        /// </summary>
        public double Duration { get { return video.Duration; } }

        /// <summary>
        /// Position in seconds.
        /// </summary>
        public double CurrentPosition
        {
            get { return video.CurrentPosition; }
            set { video.CurrentPosition = value; }
        }

        public double PlayBackRate
        {
            get { return video.PlayBackRate; }
            set { video.PlayBackRate = value; }
        }

        public bool Playing { get { return video.Playing; } }
        public bool Paused { get { return video.Paused; } }
        public bool Stopped { get { return video.Stopped; } }

        public void Play()
        {
            video.Play();
        }

        public void Pause()
        {
            video.Pause();
        }

        /// <summary>
        /// Stops and rewinds to the start.
        /// </summary>
        public void Stop()
        {
            video.Stop();
        }

        /// <summary>
        /// The frame on screen as a packed DIB in memory from Marshal.AllocCoTaskMem; the caller
        /// frees it with FreeCoTaskMem.
        /// </summary>
        public IntPtr SnapShot()
        {
            return video.SnapShot();
        }

        /// <summary>
        /// Makes a Bitmap from a packed 32 bit DIB such as SnapShot returns.
        /// </summary>
        public Bitmap IPToBmp(IntPtr _dib)
        {
            int width = Marshal.ReadInt32(_dib, 4);
            int height = Marshal.ReadInt32(_dib, 8);
            int stride = width * 4;
            byte[] pixels = new byte[stride * height];
            Marshal.Copy(new IntPtr(_dib.ToInt64() + 40), pixels, 0, pixels.Length);
            Bitmap bmp = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            BitmapData data = bmp.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            for (int y = 0; y < height; y++)
                Marshal.Copy(pixels, (height - 1 - y) * stride, new IntPtr(data.Scan0.ToInt64() + (long)y * data.Stride), stride);
            bmp.UnlockBits(data);
            return bmp;
        }

        public void Dispose()
        {
            video.Stopping -= new EventHandler(video_Stopping);
            video.Dispose();
        }
    }
}
