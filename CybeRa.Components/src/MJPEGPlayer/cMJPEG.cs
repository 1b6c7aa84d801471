/*
 * Builds an index of JPEG frame chunks by walking the RIFF chunk tree of a stream that may still
 * be growing, then decodes frames on demand from that index. Open resets all state, runs a first
 * scan and starts a download timer that resumes the scan where the previous one stopped. A
 * separate play timer advances one frame per tick at the rate from the AVI header. streamLock
 * guards the stream, the index lists and the current frame, because both timers run on pool
 * threads while the public calls come from the owner's thread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace CybeRa.Components.MJPEGPlayer
{
    /// <summary>
    /// Plays a Motion-JPEG AVI file frame by frame, also while the file is still being
    /// downloaded or recorded. The file is re-read every 200 ms: new frames become playable and
    /// DownloadProgressChanged is raised. The recorder fills in the RIFF size when it closes the
    /// file; until then IsClosed is false. Events come from a timer thread.
    /// </summary>
    public class cMJPEG
    {
        /// <summary>
        /// Closed holds from construction until Open and again after Close; the control methods
        /// check for it and do nothing then.
        /// </summary>
        public enum eState
        {
            Closed,
            Stopped,
            Paused,
            Playing,
            PlayingBackwards
        }

        /// <summary>
        /// Rescan period in milliseconds; it also bounds how soon newly written frames become
        /// playable.
        /// </summary>
        private const int DOWNLOAD_CHECK_PERIOD = 200;

        private readonly object streamLock = new object();
        /// <summary>
        /// Parallel lists: entry i of frameOffsets is the absolute offset of frame i's JPEG data,
        /// just past its 8-byte chunk header, and entry i of frameSizes is its byte length.
        /// </summary>
        private readonly List<long> frameOffsets = new List<long>();
        private readonly List<int> frameSizes = new List<int>();

        private Stream stream;
        private bool ownStream;
        private FileInfo file;
        /// <summary>
        /// Offset of the next chunk header to read; 0 means no RIFF header has been seen, so
        /// scanning has not begun.
        /// </summary>
        private long scanPosition;
        /// <summary>
        /// End of the movi LIST once known; long.MaxValue leaves the scan unbounded until then.
        /// </summary>
        private long moviEnd;
        private uint riffSize;
        private sMainAVIHeader mainHeader;
        /// <summary>
        /// Stream length at the last scan; readAt refuses any read reaching past it.
        /// </summary>
        private long bytesDownloaded;
        /// <summary>
        /// -1 before any frame is shown, so the next frame is index 0.
        /// </summary>
        private int currentIndex = -1;
        private Image currentImage;
        private eState state = eState.Closed;
        private Timer downloadTimer;
        private Timer playTimer;

        public event EventHandler StateChanged;
        public event EventHandler CurrentImageChanged;
        public event EventHandler DownloadProgressChanged;

        #region Open / close

        public void Open(string _fileName)
        {
            // Sharing ReadWrite and Delete lets the recorder keep writing the file while it plays.
            // ownStream is set after the inner Open, which resets it to false, so Close disposes
            // only streams opened here.
            Open(new FileStream(_fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete));
            ownStream = true;
        }

        /// <summary>
        /// A stream given here is only read; Close leaves it open.
        /// </summary>
        public void Open(Stream _stream)
        {
            // Disposes the timers and any owned stream before the new stream replaces it.
            Close();
            lock (streamLock)
            {
                stream = _stream;
                ownStream = false;
                // Only a FileStream has a name to offer, so File is null for other streams.
                file = _stream is FileStream ? new FileInfo(((FileStream)_stream).Name) : null;
                scanPosition = 0;
                moviEnd = long.MaxValue;
                riffSize = 0;
                mainHeader = new sMainAVIHeader();
                bytesDownloaded = 0;
                frameOffsets.Clear();
                frameSizes.Clear();
                currentIndex = -1;
                // The first scan runs before the timer exists, so the index already holds what is
                // on disk when the first frame is loaded.
                readNewData();
            }
            downloadTimer = new Timer(downloadTimer_Tick, null, DOWNLOAD_CHECK_PERIOD, DOWNLOAD_CHECK_PERIOD);
            setState(eState.Stopped);
            // currentIndex is -1 here, so this shows frame 0 if it has arrived.
            LoadNextImage();
        }

        public void Close()
        {
            // Timers are disposed outside the lock; a tick already waiting on the lock then finds
            // stream null and returns.
            stopPlayTimer();
            if (downloadTimer != null)
            {
                downloadTimer.Dispose();
                downloadTimer = null;
            }
            lock (streamLock)
            {
                if (stream != null && ownStream)
                    stream.Dispose();
                stream = null;
                frameOffsets.Clear();
                frameSizes.Clear();
                currentIndex = -1;
                currentImage = null;
            }
            setState(eState.Closed);
        }

        #endregion

        #region Reading

        private static string fourCC(byte[] _buffer)
        {
            // The first four bytes as an ASCII chunk identifier such as RIFF, LIST or movi.
            return Encoding.ASCII.GetString(_buffer, 0, 4);
        }

        private bool readAt(long _offset, byte[] _buffer)
        {
            // Checks against the length seen at the last scan, not the live stream, so a chunk
            // still being written is not read. Example: bytesDownloaded 1000, offset 990, 12-byte
            // buffer gives 1002 > 1000, so false.
            if (_offset + _buffer.Length > bytesDownloaded)
                return false;
            stream.Position = _offset;
            int read = 0;
            // Stream.Read may return fewer bytes than asked; the loop fills the buffer and treats
            // 0 (end of stream) as failure.
            while (read < _buffer.Length)
            {
                int n = stream.Read(_buffer, read, _buffer.Length - read);
                if (n <= 0)
                    return false;
                read += n;
            }
            return true;
        }

        /// <summary>
        /// Reads the RIFF header and indexes the frame chunks that have fully arrived since the
        /// last call. Returns true when the file grew.
        /// </summary>
        private bool readNewData()
        {
            // An unchanged length skips the scan and returns false; any change, including
            // shrinking, counts as growth.
            long length = stream.Length;
            if (length == bytesDownloaded)
                return false;
            bytesDownloaded = length;

            byte[] head = new byte[12];
            // The RIFF header is re-read on every change because its size field is filled in only
            // when the recorder closes the file.
            if (readAt(0, head) && fourCC(head) == "RIFF")
            {
                riffSize = BitConverter.ToUInt32(head, 4);
                // The first chunk follows the 12-byte RIFF header of id, size and form type.
                if (scanPosition == 0)
                    scanPosition = 12;
            }

            byte[] chunk = new byte[12];
            // Stops at the end of movi, at a chunk header not fully arrived, or at the breaks
            // below; scanPosition stays on that chunk, so the next scan resumes there.
            while (scanPosition > 0 && scanPosition < moviEnd && readAt(scanPosition, chunk))
            {
                string id = fourCC(chunk);
                uint size = BitConverter.ToUInt32(chunk, 4);
                // A LIST is entered rather than skipped: the scan steps over its 12-byte header
                // and then reads its children in turn.
                if (id == "LIST")
                {
                    // A LIST size counts its 4-byte type plus content, so movi at 2048 with size
                    // 100000 ends at 2048 + 8 + 100000 = 102056. A size of 4 or less leaves the
                    // end unbounded.
                    if (fourCC(new byte[] { chunk[8], chunk[9], chunk[10], chunk[11] }) == "movi" && size > 4)
                        moviEnd = scanPosition + 8 + size;
                    scanPosition += 12;
                    continue;
                }
                // Odd-sized chunks are padded to even length: size 5 at offset 100 gives next =
                // 100 + 8 + 5 + 1 = 114.
                long next = scanPosition + 8 + size + (size & 1);
                if (id == "avih")
                {
                    // Copies at most the struct's size and zero-pads a shorter chunk, so
                    // marshalling never reads past the buffer.
                    byte[] data = new byte[Math.Min((int)size, Marshal.SizeOf(typeof(sMainAVIHeader)))];
                    // If the header data has not all arrived, the scan stops on avih and retries
                    // it next time.
                    if (!readAt(scanPosition + 8, data))
                        break;
                    byte[] full = new byte[Marshal.SizeOf(typeof(sMainAVIHeader))];
                    Array.Copy(data, full, data.Length);
                    // Pinning keeps the buffer's address fixed while the struct is marshalled from
                    // it.
                    GCHandle h = GCHandle.Alloc(full, GCHandleType.Pinned);
                    try { mainHeader = (sMainAVIHeader)Marshal.PtrToStructure(h.AddrOfPinnedObject(), typeof(sMainAVIHeader)); }
                    finally { h.Free(); }
                }
                else if ((id.EndsWith("dc") || id.EndsWith("db")) && size > 0)
                {
                    // Only complete frames are indexed; the pad byte may still be missing.
                    // Example: header at 500, size 1001 gives next 1510; with 1509 bytes
                    // downloaded, 1510 > 1509 + 1 is false, so the frame is taken.
                    if (next > bytesDownloaded + (size & 1))
                        break;
                    frameOffsets.Add(scanPosition + 8);
                    frameSizes.Add((int)size);
                }
                else if (id == "idx1")
                {
                    // idx1 follows the frames; scanPosition stays on it, so later scans stop here
                    // at once.
                    break;
                }
                scanPosition = next;
            }
            // True whenever the length changed, even when no new frame was indexed.
            return true;
        }

        private Image loadImage(int _index)
        {
            byte[] data = new byte[frameSizes[_index]];
            if (!readAt(frameOffsets[_index], data))
                return null;
            try
            {
                // Image.FromStream needs its stream for as long as the image lives; copying into a
                // new Bitmap lets both be disposed here.
                using (MemoryStream ms = new MemoryStream(data))
                using (Image img = Image.FromStream(ms))
                    return new Bitmap(img);
            }
            catch (ArgumentException)
            {
                // Bytes that fail to decode give null instead of an exception on a timer thread.
                return null;
            }
        }

        /// <summary>
        /// Shows frame _index if it has arrived; returns false otherwise.
        /// </summary>
        private bool showFrame(int _index)
        {
            Image image;
            lock (streamLock)
            {
                if (stream == null || _index < 0 || _index >= frameOffsets.Count)
                    return false;
                // Decoding runs under the lock so a concurrent scan cannot move the stream
                // position mid-read.
                image = loadImage(_index);
                // The index advances even when decoding failed; the previous image stays on
                // display, so a bad frame is passed over instead of stalling playback.
                currentIndex = _index;
                if (image != null)
                    currentImage = image;
            }
            // Raised outside the lock, so handlers can call back into the player.
            if (CurrentImageChanged != null)
                CurrentImageChanged(this, EventArgs.Empty);
            return true;
        }

        private void downloadTimer_Tick(object _state)
        {
            bool grew;
            lock (streamLock)
            {
                if (stream == null)
                    return;
                grew = readNewData();
            }
            if (grew && DownloadProgressChanged != null)
                DownloadProgressChanged(this, EventArgs.Empty);
        }

        #endregion

        #region Playing

        private void setState(eState _state)
        {
            // Only real changes raise StateChanged, so repeated Pause calls notify once.
            if (state == _state)
                return;
            state = _state;
            if (StateChanged != null)
                StateChanged(this, EventArgs.Empty);
        }

        private void stopPlayTimer()
        {
            if (playTimer != null)
            {
                playTimer.Dispose();
                playTimer = null;
            }
        }

        private void playTimer_Tick(object _state)
        {
            // A tick already queued when Pause or Stop runs sees the new state and does nothing.
            if (state != eState.Playing)
                return;
            if (showFrame(currentIndex + 1))
                return;
            // No next frame: the end, unless more of the file is still to come.
            if (IsCompletelyDownloaded || (IsClosed && currentIndex + 1 >= ImagesCount))
            {
                stopPlayTimer();
                setState(eState.Stopped);
            }
        }

        public void Play()
        {
            if (state == eState.Closed || state == eState.Playing)
                return;
            // Play at the end of a fully downloaded file restarts at frame 0; during a download it
            // continues from the current frame.
            if (IsCompletelyDownloaded && currentIndex + 1 >= frameOffsets.Count)
                showFrame(0);
            setState(eState.Playing);
            // 40000 microseconds per frame gives a 40 ms period (25 fps). The 10 ms floor also
            // covers a header not yet read, where MicroSecPerFrame is 0.
            int period = Math.Max(10, (int)(MicroSecPerFrame / 1000));
            // The old timer is disposed before the new one starts, so only one play timer runs.
            stopPlayTimer();
            playTimer = new Timer(playTimer_Tick, null, period, period);
        }

        public void Pause()
        {
            if (state == eState.Closed)
                return;
            stopPlayTimer();
            setState(eState.Paused);
        }

        /// <summary>
        /// Stops and goes back to the first frame.
        /// </summary>
        public void Stop()
        {
            if (state == eState.Closed)
                return;
            stopPlayTimer();
            // Fails quietly when frame 0 has not arrived, leaving the index as it was.
            showFrame(0);
            setState(eState.Stopped);
        }

        /// <summary>
        /// Shows the frame after the current one (the first one when none is shown yet).
        /// </summary>
        public void LoadNextImage()
        {
            showFrame(currentIndex + 1);
        }

        #endregion

        #region Properties

        public eState State { get { return state; } }

        public FileInfo File { get { return file; } }

        public Image CurrentImage { get { return currentImage; } }

        /// <summary>
        /// Index of the frame shown; setting it shows that frame once it has arrived.
        /// </summary>
        public uint Position
        {
            // -1 reads as 0, so before the first frame Position looks the same as frame 0.
            get { return (uint)Math.Max(0, currentIndex); }
            // Values above int.MaxValue turn negative in the cast and showFrame ignores them.
            set { showFrame((int)value); }
        }

        /// <summary>
        /// 0 until an avih chunk has been read.
        /// </summary>
        public uint MicroSecPerFrame { get { return mainHeader.MicroSecPerFrame; } }

        /// <summary>
        /// Frames of the whole video once the file is closed and its header says so, otherwise
        /// the frames that have arrived.
        /// </summary>
        public uint ImagesCount
        {
            // Example: while recording with 120 frames indexed it is 120; once closed with
            // TotalFrames 300 and 150 indexed, it is 300.
            get { return IsClosed && mainHeader.TotalFrames > 0 ? mainHeader.TotalFrames : (uint)frameOffsets.Count; }
        }

        /// <summary>
        /// True once the recorder has filled in the RIFF size (0 or 0xFFFFFFFF while recording).
        /// </summary>
        public bool IsClosed { get { return riffSize != 0 && riffSize != uint.MaxValue; } }

        public long BytesDownloaded { get { return bytesDownloaded; } }

        /// <summary>
        /// The RIFF size excludes its own 8-byte id and size fields, so a size of 1000 means a
        /// 1008-byte file.
        /// </summary>
        public long FullVideoSizeInBytes { get { return IsClosed ? riffSize + 8L : bytesDownloaded; } }

        public bool IsCompletelyDownloaded { get { return IsClosed && bytesDownloaded >= FullVideoSizeInBytes; } }

        public long PositionInBytes
        {
            get
            {
                // Locked because the download timer may be adding to the lists.
                lock (streamLock)
                    return currentIndex >= 0 && currentIndex < frameOffsets.Count ? frameOffsets[currentIndex] : 0;
            }
        }

        #endregion
    }
}
