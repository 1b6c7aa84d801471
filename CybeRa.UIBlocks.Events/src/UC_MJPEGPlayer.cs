/*
 * Wraps a cMJPEG player in a user control: the buttons and position track bar send commands to the
 * player, and the player's StateChanged, CurrentImageChanged and DownloadProgressChanged events
 * update the control. Methods that touch controls check InvokeRequired and re-post themselves with
 * BeginInvoke, so player events raised off the UI thread are applied on it. showState enables the
 * buttons for each player state and picks a file status (Recording, Downloading or OK) shown as an
 * icon and text. showImageOnForm sizes and centers the picture box, and the two refresh methods
 * map frame and byte positions onto the track bar's 0..1000 range. TextManager must be assigned
 * before any text is read.
 */
#region Using directives

using System;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.Utils;

using SOLRITOR.Utils;

using CybeRa.Components.MJPEGPlayer;
using CybeRa.Components.TrackBar;
using CybeRa.UIBlocks.Events.Properties;
using CybeRa.UIBlocks.TextManager;

#endregion

namespace CybeRa.UIBlocks.Events
{
    public partial class UC_MJPEGPlayer : XtraUserControl
    {
        /// <summary>
        /// Delegates that let the private UI setters queue themselves onto the UI thread through
        /// BeginInvoke.
        /// </summary>
        private delegate void dSetFileState(eFileState _fileState);
        private delegate void dSetState(cMJPEG.eState _state);
        private delegate void dShowImageOnForm(Image _image);

        /// <summary>
        /// Handler signature for Snapshot; the handler receives the frame chosen by SB_Save_Click.
        /// </summary>
        public delegate void dSnapshot(Image image);

        /// <summary>
        /// How showImageOnForm sizes the picture box: fill the scrollable area, or the frame at 2x,
        /// 1x or half its pixel size, centered when it fits.
        /// </summary>
        public enum eVideoViewedSize
        {
            FitToWindow,
            Percent200,
            Percent100,
            Percent50
        };

        /// <summary>
        /// Status shown by PB_State and L_State; OK hides both of them.
        /// </summary>
        private enum eFileState
        {
            Downloading,
            Recording,
            OK
        };

        /// <summary>
        /// Frames start at their native pixel size.
        /// </summary>
        private eVideoViewedSize videoViewedSize = eVideoViewedSize.Percent100;

        /// <summary>
        /// Multicast list behind the Snapshot event; only SB_Save_Click invokes it.
        /// </summary>
        private dSnapshot snapshotHandlers;

        private PanelControl PC_Control;
        private ImageCollection IC_Controls;
        private SimpleButton SB_Stop;
        private SimpleButton SB_Play;
        private SimpleButton SB_Pause;
        private XtraScrollableControl XSC_Main;
        private PictureBox PB_Video;
        private MACTrackBar TB_Position;
        private SimpleButton SB_SeekForwardEnd;
        private SimpleButton SB_SeekForward;
        private SimpleButton SB_SeekBackward;
        private SimpleButton SB_SeekBackwardEnd;
        private SimpleButton SB_Save;
        private PanelControl panelControl1;
        private PanelControl panelControl2;
        private PanelControl panelControl3;
        private ImageList IL_States;
        private PictureBox PB_State;
        private LabelControl L_State;
        private Label L_LengthV;
        private Label L_FramesV;
        private Label L_FileNameV;
        private Label L_Length;
        private Label L_Frames;
        private SimpleButton SB_SaveFile;
        private Label L_FileName;
        private SaveFileDialog saveFileDialog1;

        /// <summary>
        /// Created once per control; its events are wired in the constructor and it is closed in
        /// Dispose and Close.
        /// </summary>
        private cMJPEG mjpeg = new cMJPEG();

        /// <summary>
        /// Frame index last reported by CurrentImageChanged; places the track bar thumb once the
        /// player is closed.
        /// </summary>
        private uint shownImagePosition;
        /// <summary>
        /// Last non-null frame drawn; reset on Open so that a snapshot falls back to
        /// mjpeg.CurrentImage until a new frame arrives.
        /// </summary>
        private Image shownImage = null;

        /// <summary>
        /// Starts at Downloading, the enum's first member, so the constructor's switch to OK is not
        /// skipped as a duplicate and the status icon and label really get hidden.
        /// </summary>
        private eFileState fileState;

        /// <summary>
        /// Needed by setFileState for Downloading and Recording, by loadTexts and by the save error
        /// messages; only the TextManager property assigns it.
        /// </summary>
        private iTextManager textManager;

        public UC_MJPEGPlayer()
        {
            InitializeComponent();

            // Wired after InitializeComponent because the handlers reach into the designer-created
            // controls.
            mjpeg.StateChanged += mjpeg_StateChanged;
            mjpeg.CurrentImageChanged += mjpeg_CurrentImageChanged;
            mjpeg.DownloadProgressChanged += mjpeg_DownloadProgressChanged;

            // Disables every button and hides the status until a video is opened; the OK branch
            // needs no text manager yet.
            showState(cMJPEG.eState.Closed);
            // TB_Position_MouseDown maps clicks to frame positions itself.
            TB_Position.MouseClickReactionEnabled = false;
        }

        #region IDisposable Members

        ~UC_MJPEGPlayer()
        {
            Close();
        }

        /// <summary>
        /// The player is closed only on the disposing path; the designer container is disposed
        /// first and the base call comes last.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                mjpeg.Close();
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Called when a text manager is assigned and again whenever it raises OnChanged.
        /// </summary>
        private void loadTexts()
        {
            L_FileName.Text = textManager.GetText("JT_V_FileName");
            L_Frames.Text = textManager.GetText("JT_V_FramesCount");
            L_Length.Text = textManager.GetText("JT_V_Length");
        }

        /// <summary>
        /// Both accessors lock on the instance, so concurrent subscribe and unsubscribe calls
        /// cannot lose a handler from the combined delegate.
        /// </summary>
        public event dSnapshot Snapshot
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                snapshotHandlers += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                snapshotHandlers -= value;
            }
        }

        /// <summary>
        /// Reapplies buttons and status from the player's current state, and switches the track bar
        /// to the plain style once the video is closed and fully downloaded.
        /// </summary>
        public void Refresh()
        {
            showState(State);
            if (mjpeg.IsClosed && mjpeg.IsCompletelyDownloaded)
            {
                TB_Position.TrackBarStyle = eTrackBarStyle.Simple;
            }
        }

        private void showState(cMJPEG.eState _state)
        {
            // BeginInvoke only queues the call, so the raising thread does not wait for the UI.
            if (InvokeRequired)
            {
                dSetState dSetState = showState;
                BeginInvoke(dSetState, _state);
            }
            else
            {
                // Paused disables Pause and Stop; PlayingBackwards is the only non-closed state
                // that disables SaveFile; Closed disables every button.
                switch (_state)
                {
                    case cMJPEG.eState.Closed:
                        SB_Play.Enabled = false;
                        SB_Pause.Enabled = false;
                        SB_Stop.Enabled = false;
                        SB_Save.Enabled = false;
                        SB_SaveFile.Enabled = false;
                        SB_SeekBackward.Enabled = false;
                        SB_SeekBackwardEnd.Enabled = false;
                        SB_SeekForward.Enabled = false;
                        SB_SeekForwardEnd.Enabled = false;
                        break;
                    case cMJPEG.eState.Paused:
                        SB_Play.Enabled = true;
                        SB_Pause.Enabled = false;
                        SB_Stop.Enabled = false;
                        SB_Save.Enabled = true;
                        SB_SaveFile.Enabled = true;
                        SB_SeekBackward.Enabled = true;
                        SB_SeekBackwardEnd.Enabled = true;
                        SB_SeekForward.Enabled = true;
                        SB_SeekForwardEnd.Enabled = true;
                        break;
                    case cMJPEG.eState.Stopped:
                        SB_Play.Enabled = true;
                        SB_Pause.Enabled = false;
                        SB_Stop.Enabled = true;
                        SB_Save.Enabled = true;
                        SB_SaveFile.Enabled = true;
                        SB_SeekBackward.Enabled = true;
                        SB_SeekBackwardEnd.Enabled = true;
                        SB_SeekForward.Enabled = true;
                        SB_SeekForwardEnd.Enabled = true;
                        break;
                    case cMJPEG.eState.Playing:
                        SB_Play.Enabled = false;
                        SB_Pause.Enabled = true;
                        SB_Stop.Enabled = true;
                        SB_Save.Enabled = true;
                        SB_SaveFile.Enabled = true;
                        SB_SeekBackward.Enabled = true;
                        SB_SeekBackwardEnd.Enabled = true;
                        SB_SeekForward.Enabled = true;
                        SB_SeekForwardEnd.Enabled = true;
                        break;
                    case cMJPEG.eState.PlayingBackwards:
                        SB_Play.Enabled = false;
                        SB_Pause.Enabled = true;
                        SB_Stop.Enabled = true;
                        SB_Save.Enabled = true;
                        SB_SaveFile.Enabled = false;
                        SB_SeekBackward.Enabled = true;
                        SB_SeekBackwardEnd.Enabled = true;
                        SB_SeekForward.Enabled = true;
                        SB_SeekForwardEnd.Enabled = true;
                        break;
                }
                // The argument decides only the Closed case; the rest reads the player directly:
                // open means Recording, closed and complete means OK, closed and incomplete means
                // Downloading.
                if (_state == cMJPEG.eState.Closed)
                {
                    setFileState(eFileState.OK);
                }
                else if (!mjpeg.IsClosed)
                {
                    setFileState(eFileState.Recording);
                }
                else if (mjpeg.IsCompletelyDownloaded)
                {
                    setFileState(eFileState.OK);
                }
                else
                {
                    setFileState(eFileState.Downloading);
                }
            }
        }

        private void showImageOnForm(Image _image)
        {
            if (InvokeRequired)
            {
                dShowImageOnForm dShowImageOnForm = showImageOnForm;
                BeginInvoke(dShowImageOnForm, _image);
                return;
            }

            // A null frame is ignored, so the screen keeps the last frame it drew.
            if (_image == null)
            {
                return;
            }

            shownImage = _image;

            // Scrolling is zeroed before the box is placed so its Location is set in unscrolled
            // coordinates; the saved offsets are restored afterwards so the view stays where the
            // user left it.
            int hscroll = XSC_Main.HorizontalScroll.Value;
            int vscroll = XSC_Main.VerticalScroll.Value;

            cLayout.SuspendLayout(XSC_Main.Handle);
            cLayout.SuspendLayout(PB_Video.Handle);

            XSC_Main.HorizontalScroll.Value = 0;
            XSC_Main.VerticalScroll.Value = 0;
            // Example with a 723x348 parent: a 640x480 frame at Percent50 becomes 320x240 at (201,
            // 54); at Percent200 it becomes 1280x960, both offsets go negative and clamp to 0, and
            // the area scrolls.
            switch (videoViewedSize)
            {
                case eVideoViewedSize.FitToWindow:
                    PB_Video.Dock = DockStyle.Fill;
                    break;
                case eVideoViewedSize.Percent50:
                    PB_Video.Dock = DockStyle.None;
                    PB_Video.Anchor = (AnchorStyles)((int)AnchorStyles.Top | (int)AnchorStyles.Left);
                    Size size = new Size(_image.Size.Width/2, _image.Size.Height/2);
                    PB_Video.Size = size;
                    int x = (PB_Video.Parent.Size.Width - size.Width)/2;
                    int y = (PB_Video.Parent.Size.Height - size.Height)/2;
                    if (x < 0)
                    {
                        x = 0;
                    }
                    if (y < 0)
                    {
                        y = 0;
                    }
                    Point loc = new Point(x, y);
                    PB_Video.Location = loc;
                    break;
                case eVideoViewedSize.Percent200:
                    PB_Video.Dock = DockStyle.None;
                    PB_Video.Anchor = (AnchorStyles)((int)AnchorStyles.Top | (int)AnchorStyles.Left);
                    size = new Size(_image.Size.Width*2, _image.Size.Height*2);
                    PB_Video.Size = size;
                    x = (PB_Video.Parent.Size.Width - size.Width)/2;
                    y = (PB_Video.Parent.Size.Height - size.Height)/2;
                    if (x < 0)
                    {
                        x = 0;
                    }
                    if (y < 0)
                    {
                        y = 0;
                    }
                    loc = new Point(x, y);
                    PB_Video.Location = loc;
                    break;
                default:
                    PB_Video.Dock = DockStyle.None;
                    PB_Video.Anchor = (AnchorStyles)((int)AnchorStyles.Top | (int)AnchorStyles.Left);
                    PB_Video.Size = _image.Size;
                    x = (PB_Video.Parent.Size.Width - _image.Size.Width) / 2;
                    y = (PB_Video.Parent.Size.Height - _image.Size.Height) / 2;
                    if (x < 0)
                    {
                        x = 0;
                    }
                    if (y < 0)
                    {
                        y = 0;
                    }
                    loc = new Point(x, y);
                    PB_Video.Location = loc;
                    break;
            }
            
            PB_Video.Image = _image;
            XSC_Main.VerticalScroll.Value = vscroll;
            XSC_Main.HorizontalScroll.Value = hscroll;

            cLayout.ResumeLayout(PB_Video.Handle);
            cLayout.ResumeLayout(XSC_Main.Handle); 

            // Forces an immediate repaint of both controls rather than waiting for the message
            // queue.
            PB_Video.Refresh();
            XSC_Main.Refresh();
        }

        /// <summary>
        /// Repeated calls with the current status return early, so the frequent refresh calls do
        /// not reload the image and text each time.
        /// </summary>
        private void setFileState(eFileState _fileState)
        {
            if (InvokeRequired)
            {
                dSetFileState dSetFileState = setFileState;
                BeginInvoke(dSetFileState, _fileState);
                return;
            }

            if (_fileState == fileState)
            {
                return;
            }
            fileState = _fileState;
            switch (_fileState)
            {
                case eFileState.Downloading:
                    PB_State.Visible = true;
                    PB_State.Image = Resources.Anim_drive_harddisk_32;
                    L_State.Text = textManager.GetText("JT_EV_VideoIsBeingDownloaded");
                    L_State.Visible = true;
                    break;
                case eFileState.Recording:
                    PB_State.Visible = true;
                    PB_State.Image = Resources.Anim_media_record_32;
                    L_State.Text = textManager.GetText("JT_EV_VideoIsBeingRecorded");
                    L_State.Visible = true;
                    break;
                case eFileState.OK:
                    PB_State.Visible = false;
                    L_State.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Recomputes the thumb and, for partial downloads, the colored track; marshaled to the UI
        /// thread like the other setters.
        /// </summary>
        private void refreshTrackBarPosition()
        {
            if (InvokeRequired)
            {
                dBasicCallback dBasicCallback = refreshTrackBarPosition;
                BeginInvoke(dBasicCallback);
                return;
            }

            // While the player is open the thumb follows bytes: position 300 of 1200 downloaded
            // bytes gives 300/1200*1000 = 250.
            if (!mjpeg.IsClosed)
            {
                setFileState(eFileState.Recording);
                TB_Position.TrackBarStyle = eTrackBarStyle.Simple;
                TB_Position.Value = (int)((double)mjpeg.PositionInBytes/mjpeg.BytesDownloaded*TB_Position.Maximum);
            }
            else
            {
                // Once closed it follows frames: frame 49 of 100 gives 49/99*1000 = 494.9,
                // truncated to 494; with zero or one frame it stays at 0.
                TB_Position.Value = mjpeg.ImagesCount > 1u
                    ? (int)((double)shownImagePosition/(mjpeg.ImagesCount-1u)*TB_Position.Maximum)
                    : 0;
                if (mjpeg.IsCompletelyDownloaded)
                {
                    setFileState(eFileState.OK);
                    TB_Position.TrackBarStyle = eTrackBarStyle.Simple;
                }
                else
                {
                    setFileState(eFileState.Downloading);
                    TB_Position.TrackBarStyle = eTrackBarStyle.MACTrackBar;
                    // Download mark on the same scale; 600 of 2400 bytes gives 250, with
                    // Convert.ToInt32 rounding rather than truncating.
                    int vDownloadPosition = Convert.ToInt32((double) mjpeg.BytesDownloaded/mjpeg.FullVideoSizeInBytes*TB_Position.Maximum);
                    // The stops are Green at the thumb, Navy at the download mark and DarkGray at
                    // Maximum; the guards keep keys distinct because Hashtable.Add throws on a
                    // duplicate key.
                    TB_Position.DefinedColors.Clear();
                    TB_Position.DefinedColors.Add(TB_Position.Value, Color.Green);
                    if (vDownloadPosition > TB_Position.Value)
                    {
                        TB_Position.DefinedColors.Add(vDownloadPosition, Color.Navy);
                    }
                    if (TB_Position.Maximum > TB_Position.Value && TB_Position.Maximum != vDownloadPosition)
                    {
                        TB_Position.DefinedColors.Add((int)TB_Position.Maximum, Color.DarkGray);
                    }
                }
            }
        }

        /// <summary>
        /// Runs on each download progress event and repaints the track bar colors while a closed
        /// video is still incomplete.
        /// </summary>
        private void refreshDownloadPosition()
        {
            if (InvokeRequired)
            {
                dBasicCallback dBasicCallback = refreshDownloadPosition;
                BeginInvoke(dBasicCallback);
                return;
            }

            // While nothing is displayed (for example after ClearScreen) the player is asked for
            // the next image, so a frame can appear as data arrives.
            if (!IsFrameShown)
            {
                mjpeg.LoadNextImage();
            }
            // Same coloring as refreshTrackBarPosition, but without moving the thumb, and followed
            // by an explicit repaint.
            if (mjpeg.IsClosed && !mjpeg.IsCompletelyDownloaded)
            {
                setFileState(eFileState.Downloading);
                TB_Position.TrackBarStyle = eTrackBarStyle.MACTrackBar;
                int vDownloadPosition = Convert.ToInt32((double)mjpeg.BytesDownloaded / mjpeg.FullVideoSizeInBytes * TB_Position.Maximum);
                TB_Position.DefinedColors.Clear();
                TB_Position.DefinedColors.Add(TB_Position.Value, Color.Green);
                if (vDownloadPosition > TB_Position.Value)
                    TB_Position.DefinedColors.Add(vDownloadPosition, Color.Navy);
                if (TB_Position.Maximum > TB_Position.Value && TB_Position.Maximum != vDownloadPosition)
                    TB_Position.DefinedColors.Add((int)TB_Position.Maximum, Color.DarkGray);
                TB_Position.Refresh();
            }

        }

        private void mjpeg_DownloadProgressChanged(object sender, EventArgs e)
        {
            refreshDownloadPosition();
        }

        private void mjpeg_CurrentImageChanged(object sender, EventArgs e)
        {
            // The index is stored first because refreshTrackBarPosition reads it to place the
            // thumb.
            shownImagePosition = mjpeg.Position;
            showImageOnForm(mjpeg.CurrentImage);
            refreshTrackBarPosition();
        }

        private void mjpeg_StateChanged(object sender, EventArgs e)
        {
            showState(mjpeg.State);
        }

        private void SB_Play_Click(object sender, EventArgs e)
        {
            mjpeg.Play();
        }

        private void SB_Pause_Click(object sender, EventArgs e)
        {
            mjpeg.Pause();
        }

        private void SB_Stop_Click(object sender, EventArgs e)
        {
            mjpeg.Stop();
        }

        /// <summary>
        /// Does nothing without subscribers; prefers the frame actually drawn over the player's
        /// current one, and turns any handler exception into an error box.
        /// </summary>
        private void SB_Save_Click(object sender, EventArgs e)
        {
            if (snapshotHandlers != null)
            {
                try
                {
                    if (shownImage != null)
                    {
                        snapshotHandlers(shownImage);
                    }
                    else
                    {
                        snapshotHandlers(mjpeg.CurrentImage);
                    }
                }
                catch
                {
                    XtraMessageBox.Show(this, textManager.GetText("JT_V_Unable2SaveFile"), "CybeRa",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }


        /// <summary>
        /// Copies the downloaded file only when it is complete; the check repeats after the modal
        /// dialog because player events keep being processed while it is open.
        /// </summary>
        private void SB_SaveFile_Click(object sender, EventArgs e)
        {
            if (mjpeg == null || !mjpeg.IsCompletelyDownloaded)
            {
                return;
            }
            saveFileDialog1.FileName = mjpeg.File.Name;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if (mjpeg == null || !mjpeg.IsCompletelyDownloaded)
                {
                    return;
                }
                // Copying a file onto itself is skipped; any other existing target is overwritten.
                if (mjpeg.File.FullName != saveFileDialog1.FileName)
                {
                    try
                    {
                        mjpeg.File.CopyTo(saveFileDialog1.FileName, true);
                    }
                    catch
                    {
                        XtraMessageBox.Show(this, textManager.GetText("JT_V_Unable2SaveFile"), "CybeRa",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Re-lays out the current frame so it stays centered in the new size.
        /// </summary>
        private void UC_MJPEGPlayer_Resize(object sender, EventArgs e)
        {
            if (mjpeg.CurrentImage != null)
            {
                showImageOnForm(mjpeg.CurrentImage);
            }
        }

        /// <summary>
        /// Only presses inside the tracker's vertical band count; with height 34 and tracker height
        /// 14 that band is y 10 to 24.
        /// </summary>
        private void TB_Position_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Y < (TB_Position.Size.Height - TB_Position.TrackerSize.Height)/2 ||
                e.Y > ((TB_Position.Size.Height - TB_Position.TrackerSize.Height)/2 + TB_Position.TrackerSize.Height))
            {
                return;
            }
            // A 10 pixel margin at each end is excluded, and the usable length is the width minus
            // 20.
            if (e.X < 10 || e.X > TB_Position.Size.Width - 10)
            {
                return;
            }
            // Example with width 719 and 100 frames: x 369 gives rX 359 of 699, frame 359/699*100
            // = 51, thumb 51/99*1000 = 515.
            int rX = e.X - 10;
            int lngth = TB_Position.Width - 20;
            int trValue;
            if (mjpeg.ImagesCount > 0)
            {
                uint position = (uint) ((double) rX/lngth*mjpeg.ImagesCount);
                mjpeg.Position = position;
                trValue = (int) ((double) position/(mjpeg.ImagesCount - 1u)*TB_Position.Maximum);
            }
            else
            {
                trValue = (int) ((double) rX/lngth*TB_Position.Maximum);
            }
            TB_Position.Value = trValue;
        }

        /// <summary>
        /// Focus is moved off the track bar at once: to Stop while playing, otherwise to Play.
        /// </summary>
        private void TB_Position_Enter(object sender, EventArgs e)
        {
            ActiveControl = mjpeg.State == cMJPEG.eState.Playing ? SB_Stop : SB_Play;
        }

        private void SB_SeekForwardEnd_Click(object sender, EventArgs e)
        {
            mjpeg.Position = mjpeg.ImagesCount - 1u;
        }

        private void SB_SeekForward_Click(object sender, EventArgs e)
        {
            // Stops at the last frame index.
            if (mjpeg.Position < mjpeg.ImagesCount - 1u)
            {
                mjpeg.Position++;
            }
        }

        private void SB_SeekBackward_Click(object sender, EventArgs e)
        {
            // Guards the unsigned position, which would wrap past zero to its maximum value.
            if (mjpeg.Position > 0)
            {
                mjpeg.Position--;
            }
        }

        private void SB_SeekBackwardEnd_Click(object sender, EventArgs e)
        {
            mjpeg.Position = 0;
        }

        /// <summary>
        /// Clears the picture, shows the file name, opens the player, then fills the length and
        /// frame count labels.
        /// </summary>
        public void Open(string _videoPath)
        {
            PB_Video.Image = null;

            var vInfoFile = new FileInfo(_videoPath);
            L_FileNameV.Text = vInfoFile.Name;

            shownImage = null;

            mjpeg.Open(_videoPath);
            // MicroSecPerFrame times ImagesCount is microseconds and times 10 gives 100 ns ticks;
            // 40000 µs per frame over 1500 frames is 600,000,000 ticks, shown as 00:01:00.
            var totalLenNanoSec = new TimeSpan(10L*mjpeg.MicroSecPerFrame*mjpeg.ImagesCount);
            // Hours use TotalHours so lengths past a day keep counting instead of wrapping.
            L_LengthV.Text = String.Format("{0:00}:{1:00}:{2:00}", (int)totalLenNanoSec.TotalHours, totalLenNanoSec.Minutes,
                totalLenNanoSec.Seconds);
            L_FramesV.Text = mjpeg.ImagesCount.ToString();
        }

        /// <summary>
        /// Stream sources have no file name, and the length and frame labels keep their previous
        /// text.
        /// </summary>
        public void Open(Stream _videoStream)
        {
            PB_Video.Image = null;

            L_FileNameV.Text = ""; 

            shownImage = null; 
            
            mjpeg.Open(_videoStream);
        }

        /// <summary>
        /// Marshaled to the UI thread; closes the player, clears the picture and returns the thumb
        /// to 0.
        /// </summary>
        public void Close()
        {
            if (InvokeRequired)
            {
                dBasicCallback dBasicCallback = Close;
                BeginInvoke(dBasicCallback);
                return;
            }

            mjpeg.Close();
            PB_Video.Image = null;
            TB_Position.Value = 0;
        }

        public void Play()
        {
            mjpeg.Play();
        }

        public void Stop()
        {
            mjpeg.Stop();
        }

        /// <summary>
        /// Only clears the picture; IsFrameShown then turns false, so the next download progress
        /// asks the player for another image.
        /// </summary>
        public void ClearScreen()
        {
            PB_Video.Image = null;
        }

        public void Pause()
        {
            mjpeg.Pause();
        }

        /// <summary>
        /// Returns the player's current image, which can differ from ShownImage when the last frame
        /// delivered was null.
        /// </summary>
        public Image Snap()
        {
            if (mjpeg != null)
            {
                return mjpeg.CurrentImage;
            }
            return null;
        }

        public Image ShownImage
        {
            get { return shownImage; }
        }

        public bool IsFrameShown
        {
            get { return PB_Video.Image != null; }
        }

        public cMJPEG.eState State
        {
            get { return mjpeg.State; }
        }

        /// <summary>
        /// Converts a frame index to the track bar scale: with 100 frames, value 49 gives
        /// (49+1)/99*1000 = 505; with no frames the arrow is set to -1.
        /// </summary>
        public int PositionMarkedByArrow
        {
            set
            {
                if (mjpeg.ImagesCount != 0)
                {
                    var position = (int) ((value + 1d)/(mjpeg.ImagesCount - 1u)*TB_Position.Maximum);
                    TB_Position.PositionMarkedByArrow = position;
                }
                else
                {
                    TB_Position.PositionMarkedByArrow = -1;
                }
            }
        }

        public bool IsCompletelyDownloaded
        {
            get { return mjpeg.IsCompletelyDownloaded; }
        }

        public uint Position
        {
            get { return mjpeg.Position; }
            set { mjpeg.Position = value; }
        }

        /// <summary>
        /// Assigning subscribes to the manager's change event and loads the captions at once.
        /// </summary>
        public iTextManager TextManager
        {
            set
            {
                textManager = value;
                textManager.OnChanged += textManager_OnChanged;
                loadTexts();
            }
        }

        private void textManager_OnChanged(object sender, EventArgs e)
        {
            loadTexts();
        }

        /// <summary>
        /// Re-lays out only on an actual change; a null current image leaves the screen as it is.
        /// </summary>
        public eVideoViewedSize VideoViewedSize
        {
            get { return videoViewedSize; }
            set
            {
                if (videoViewedSize != value)
                {
                    videoViewedSize = value;
                    showImageOnForm(mjpeg.CurrentImage);
                }
            }
        }
    }
}
