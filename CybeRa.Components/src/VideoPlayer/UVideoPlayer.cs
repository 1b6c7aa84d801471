/*
 * Wraps a DirectX playback object in a DevExpress user control that shows a video in a panel and
 * drives it from ribbon buttons, a speed slider and a frame-position slider. Setting VideoFile
 * stops any current video, then loadVideo builds a new cDirectXPlay on P_Screen, sizes the sliders
 * in frames and fits the screen panel to the control. While playing, a UI timer calls
 * refreshVideoPosition, which updates the time caption and pushes the frame number into the
 * position slider. When the user moves that slider, the value goes the other way, through
 * trackPositionChanged into setPosition. The fields video, averageTimePerFrame and ready are
 * shared by all these paths, and the play, stop, load and refresh methods return early until the
 * constructor has set ready.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraBars.Ribbon;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace CybeRa.Components.VideoPlayer
{
    /// <summary>
    /// Komponenta za prikaz, upravlanje sa video fajlovima
    /// </summary>
    public partial class UVideoPlayer : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Lets changeTrackPosition_safe pass itself to Control.Invoke with a single boxed
        /// argument.
        /// </summary>
        private delegate void dUniversal (object _arg);

        /// <summary>
        /// Held while the timer writes the position slider, and only tried, never waited on, by
        /// trackPositionChanged.
        /// </summary>
        private object trackBarLock = new object ();

        //Da li je inicijalizovana rukovaoc prikaza videa
        private bool ready;

        //trenutni video objekat
        private cDirectXPlay video;

        //Trenutni video fajl
        private string currentVideoFile;

        /// <summary>
        /// Slider range in frames: Duration divided by averageTimePerFrame, e.g. 120 s at 0.04
        /// gives 3000.
        /// </summary>
        private int videoFrames;

        //True kada se promeni pozicija trake video pozicije
        private bool tracBarTimerChange;

        //true kada korisnik pomera rucicu video trake
        private bool trackBarChanging;

        /// <summary>
        /// Converts between frames on the sliders and playback position; loadVideo and
        /// refreshVideoPosition fall back to 1 so no conversion divides by zero.
        /// </summary>
        private double averageTimePerFrame;

        /// <summary>
        /// When true, refreshScreen scales the screen to fit the control while keeping the video's
        /// aspect ratio; when false the panel takes the video's own Size.
        /// </summary>
        private bool videoSizeAutomatic = true;

        public UVideoPlayer ()
        {
            InitializeComponent ();
            TB_Speed.EditValueChanging += TB_Speed_EditValueChanging;
            TB_TrackPosition.EditValueChanging += TB_TrackPosition_EditValueChanging;
            ZTB_Position.EditValueChanging += this.ZTB_Position_EditValueChanging;
            // Slider value 10 maps to speed 1.0 under the mapping in TB_Speed_EditValueChanging.
            BEI_Speed.EditValue = 10;
            // Set last, so every guarded method stays a no-op while the designer code and event
            // hookups above are still running.
            ready = true;
        }

        ~UVideoPlayer ()
        {
            // Runs closeVideo when the object is finalized, so a player that was never closed
            // still disposes its video.
            closeVideo ();
        }

        /// <summary>
        /// Reads true once construction has finished; nothing in this class sets it back to false.
        /// </summary>
        public bool Ready
        {
            get
            {
                return ready;
            }
        }

        /// <summary>
        /// Da li se velicina ekrana automatski prilagodjava velicini kontrole
        /// </summary>
        public bool VideoSizeAutomatic
        {
            get
            {
                return videoSizeAutomatic;
            }
            set
            {
                videoSizeAutomatic = value;
            }
        }

        /// <summary>
        /// Prikazan video fajl
        /// </summary>
        public FileInfo VideoFile
        {
            get
            {
                // Throws if no file has been set yet, because currentVideoFile is still null and
                // FileInfo rejects null.
                return new FileInfo (currentVideoFile);
            }
            set
            {
                // Stops the old video before the path changes; loadVideo then disposes it and
                // builds the new one.
                stopVideo ();
                currentVideoFile = value.FullName;
                this.LC_FileName.Text = string.Format ("File name: {0}", value.Name);
                loadVideo ();
            }
        }

        /// <summary>
        /// Zatvara video
        /// </summary>
        public void Close ()
        {
            closeVideo ();
        }

        /// <summary>
        /// Pusta video
        /// </summary>
        public void Play ()
        {
            playVideo ();
        }

        /// <summary>
        /// Stops the timer first so no tick reads the position while the video is stopping, then
        /// resets the slider and buttons.
        /// </summary>
        private void stopVideo ()
        {
            if (!ready)
                return;
            if (video != null)
            {
                videoTimer.Enabled = false;
                video.Stop ();
                stopVideo_setControls ();
            }
        }

        /// <summary>
        /// Zaustavlja video i setuje kontrole na podrazumevane vrednosti
        /// </summary>
        private void stopVideo_setControls ()
        {
            // Writes 0 through the flagged path so the reset is not taken for a user seek.
            changeTrackPosition (0);
            BT_Pause.Enabled = BT_Stop.Enabled = false;
            BT_Play.Enabled = true;
            BEI_PositionZ.Enabled = true;
            refreshVideoPosition ();
        }
        
        /// <summary>
        /// Marshals to the UI thread when called from another thread. On the UI thread it raises
        /// the flag under the lock so trackPositionChanged ignores this change; the lock alone
        /// would not do that on the same thread, because Monitor is reentrant and TryEnter succeeds
        /// for the thread that already holds it.
        /// </summary>
        private void changeTrackPosition_safe (Object _position)
        {
            if (this.InvokeRequired)
            {
                dUniversal d = new dUniversal (this.changeTrackPosition_safe);
                this.Invoke (d, _position);
            }
            else
            {
                lock (trackBarLock)
                {
                    tracBarTimerChange = true;
                    BEI_PositionZ.EditValue = _position;
                    tracBarTimerChange = false;
                }
            }
        }

        private void changeTrackPosition (int _position)
        {
            changeTrackPosition_safe (_position);
        }

        /// <summary>
        /// Only acts while playing; stops the timer so the slider stays where the video paused, and
        /// leaves Play and Stop enabled.
        /// </summary>
        private void pauseVideo ()
        {
            if (!ready)
                return;
            //Kod za pauzu
            if (video != null && video.Playing)
            {
                videoTimer.Enabled = false;
                video.Pause ();
                BT_Pause.Enabled = false;
                BT_Stop.Enabled = true;
                BT_Play.Enabled = true;
                BEI_PositionZ.Enabled = true;
            }
        }

        /// <summary>
        /// Starts from either the stopped or the paused state; a video already playing is left as
        /// is. The timer is turned on so the slider and time caption follow playback.
        /// </summary>
        private void playVideo ()
        {
            if (!ready)
                return;
            if (video != null)
            {
                if (video.Stopped || video.Paused)
                {
                    video.Play ();
                    BT_Pause.Enabled = true;
                    BT_Stop.Enabled = true;
                    BT_Play.Enabled = false;
                    videoTimer.Enabled = true;
                    BEI_PositionZ.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Leaves every ribbon item disabled; loadVideo enables only Play again after a successful
        /// load.
        /// </summary>
        private void disableAllControls ()
        {
            BEI_PositionZ.Enabled = false;
            BT_Pause.Enabled = false;
            BT_Stop.Enabled = false;
            BT_Play.Enabled = false;
            BBI_SnapShot.Enabled = false;
            BEI_Speed.Enabled = false;
        }

        private void closeVideo ()
        {
            if (!ready)
                return;
            if (video != null)
            {
                // An IOException from stopping or disposing is swallowed, so video is still set to
                // null and the controls are still disabled.
                try
                {
                    stopVideo ();
                    video.Dispose ();
                }
                catch (System.IO.IOException)
                {
                }
                video = null;
            }
            disableAllControls ();           
        }

        private int maximumScreenWidth
        {
            get
            {
                // Leaves a 3-pixel margin on each side of the control.
                return this.Width - 6;
            }
        }

        private int maximumScreenHeight
        {
            get
            {
                // Height left after the ribbon, the file-name bar and 12 pixels of margin; at the
                // designer size 479 - 95 - 12 - 24 = 348.
                return this.Height - ribbonToolbar.Height - 12 - PC_FileInfo.Height;
            }
        }

        private void refreshScreen ()
        {
            if (!ready)
            {
                return;
            }
            if (video == null)
            {
                P_Screen.Width = maximumScreenWidth;
                P_Screen.Height = maximumScreenHeight;
            }
            else
            {
                if (videoSizeAutomatic)
                {
                    double ratio;
                    // A zero height would make the ratio infinite, so a square ratio of 1 is used
                    // instead.
                    if (video.DefaultSize.Height != 0)
                        ratio = (double)video.DefaultSize.Width / (double)video.DefaultSize.Height;
                    else
                        ratio = 1;
                    // Fits to full width first and falls back to full height only if that
                    // overflows. With the designer size and a 640x480 video: ratio 1.333, width
                    // 789 gives height 591.75, more than 348, so height becomes 348 and width 464.
                    double forecastimatedWidth = maximumScreenWidth;
                    double forecastimatedHeight;

                    forecastimatedHeight = forecastimatedWidth / ratio;

                    if (forecastimatedHeight > maximumScreenHeight)
                    {
                        forecastimatedHeight = maximumScreenHeight;
                        forecastimatedWidth = forecastimatedHeight * ratio;
                    }

                    //Setovanje duzine, sirine ekrana
                    video.Size = P_Screen.Size = new Size (Convert.ToInt32 (forecastimatedWidth), Convert.ToInt32 (forecastimatedHeight));
                }
                else
                {
                    P_Screen.Size = video.Size;
                }
                // Centres the panel horizontally and in the space between the file-name bar and
                // the ribbon; for the 464x348 example x = (795 - 464) / 2 = 165 and y = (479 - 348
                // - 95 - 24) / 2 + 24 = 30.
                P_Screen.Location = new Point ((this.Width - P_Screen.Width) / 2, (this.Height - P_Screen.Height - ribbonToolbar.Height - PC_FileInfo.Height) / 2 + PC_FileInfo.Height);
            }

        }

        /// <summary>
        /// Called by the timer, after a seek and after a stop. It rounds the position to whole
        /// seconds for the caption and converts it to frames for the slider.
        /// </summary>
        private void refreshVideoPosition ()
        {
            if (!ready)
            {
                return;
            }
            //Podaci sa uredjaja
            TimeSpan totalLenght;
            TimeSpan currentPosition;
            double current;
            if (video != null)
            {
                // Convert.ToInt32 rounds to nearest with ties to even, so 59.5 s shows as
                // 00:01:00.
                totalLenght = new TimeSpan (0, 0, Convert.ToInt32 (video.Duration));
                currentPosition = new TimeSpan (0, 0, Convert.ToInt32 (video.CurrentPosition));
                current = video.CurrentPosition;

                // Reaching the end stops the video and returns; stopVideo_setControls then redraws
                // the caption and slider itself.
                if (current >= video.Duration)
                {
                    stopVideo ();
                    return;
                }
            }
            else
            {
                totalLenght = new TimeSpan (0, 0, 0);
                currentPosition = new TimeSpan (0, 0, 0);
                current = 0;
                // Resets the frame length so the slider conversion below divides by 1 while no
                // video is loaded.
                averageTimePerFrame = 1;
            }
            //Postavljaanje vremena, pozicije
            L_Time.Caption = string.Format ("{0:D2}:{1:D2}:{2:D2} \\ {3:D2}:{4:D2}:{5:D2}", currentPosition.Hours, currentPosition.Minutes, currentPosition.Seconds, totalLenght.Hours, totalLenght.Minutes, totalLenght.Seconds);
            setPositionLabel (current);
            // Example: 30 s at 0.04 per frame gives slider frame 750.
            changeTrackPosition (Convert.ToInt32 (Math.Round (current / averageTimePerFrame)));
        }

        /// <summary>
        /// Prikazuje poruku na ekranu videa
        /// </summary>
        private void showMessage (string _message)
        {
            // Adds a Label that fills the screen panel; loadVideo disposes such labels before the
            // next load.
            Label l = new Label ();
            l.Text = _message;
            l.Dock = DockStyle.Fill;
            l.TextAlign = ContentAlignment.MiddleCenter;
            P_Screen.Controls.Add (l);
        }

        /// <summary>
        /// Ucitava video fajl
        /// </summary>
        private bool loadVideo ()
        {
            if (!ready)
            {
                return false;
            }

            P_Screen.Text = "";
            // Walks backwards because disposing a control removes it from Controls, which would
            // shift the later indexes.
            for (int i = P_Screen.Controls.Count - 1; i >= 0; i--)
                if (P_Screen.Controls[i] is Label)
                    P_Screen.Controls[i].Dispose ();

            //Setovanje trenutnog fajla
            FileInfo videoFile = new FileInfo (currentVideoFile);

            //Da li file postoji
            if (!videoFile.Exists)
            {

                showMessage ("Unable to play video file (" + videoFile.ToString () + ").\n\r" +
                                "File doesn't exist.");
                disableAllControls ();
                return false;
            }

            try
            {
                // Any previous video is stopped and disposed before the new one is built on the
                // same panel.
                if (video != null)
                {
                    if (!video.Stopped)
                        video.Stop ();
                    video.Dispose ();
                    video = null;
                }
                video = new cDirectXPlay (P_Screen, currentVideoFile);
            }
            catch (Exception)
            {
                // Any exception from creating the player is reported as a format error.
                showMessage ("Unable to play video file (" + videoFile.ToString () + ").\n\r" +
                               "Video file format error.");
                disableAllControls ();
                return false;
            }
            //Omogucavanje Play dugmeta
            BT_Play.Enabled = true;
            // A zero frame length would break the frame conversions, so 1 is used.
            if (video.AverageTimePerFrame != 0)
                averageTimePerFrame = video.AverageTimePerFrame;
            else
                averageTimePerFrame = 1;

            // Maps the player's rate back to slider units, the inverse of
            // TB_Speed_EditValueChanging: rate 2 gives 12, rate 0.5 gives 5.
            if (video.PlayBackRate > 1)
            {
                BEI_Speed.EditValue = video.PlayBackRate + 10; ;
            }
            else
            {
                BEI_Speed.EditValue = (video.PlayBackRate * 10);
            }
            //Setuje se speed
            setSpeed (1);

            // Lets the player reset the buttons and slider itself when it stops.
            video.Stopping += new EventHandler (video_Stopping);

            //Podesava tracking bar

            TimeSpan duration = new TimeSpan (0, 0, Convert.ToInt32 (video.Duration));
            // Frame count that sets both sliders' Maximum, e.g. 120 s / 0.04 = 3000.
            videoFrames = Convert.ToInt32 (video.Duration / averageTimePerFrame);
            TB_TrackPosition.Maximum = videoFrames;
            ZTB_Position.Maximum = videoFrames;

            TB_TrackPosition.Minimum = 0;
            ZTB_Position.Minimum = 0;
       
            //Setuje sve dimenzije ekrana
            refreshScreen ();

            setPositionLabel (0);
            return true;
        }

        private void videoTimer_Tick (object sender, EventArgs e)
        {
            if (!ready)
            {
                return;
            }
            // Ticks only while the timer is enabled, that is between playVideo and a pause or
            // stop.
            refreshVideoPosition ();
        }

        private void video_Stopping (object sender, EventArgs e)
        {
            stopVideo_setControls ();
        }

        private void setSpeed (double _value)
        {
            // Needs a loaded video; the ribbon group caption then shows the rate, e.g. "Playback
            // speed (0.5)".
            video.PlayBackRate = _value;
            RPG_Speed.Text = string.Format ("Playback speed ({0})", _value);
        }

        /// <summary>
        /// Maps the 1 to 20 slider to a rate. Values above 10 step by whole units (11 gives 1, 20
        /// gives 10); values up to 10 are tenths (1 gives 0.1, 10 gives 1).
        /// </summary>
        private void TB_Speed_EditValueChanging (object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (!ready || video == null)
                return;
            double _value = Convert.ToDouble (e.NewValue);
            double newValue;
            if (_value > 10)
            {
                newValue = _value - 10;
            }
            else
            {
                newValue = _value / 10;
            }

            setSpeed (newValue);
        }

        /// <summary>
        /// Setuje vrednost u labeli ispod toolbara
        /// </summary>
        private void setPositionLabel (double position)
        {
            // Shows two decimals, e.g. a position of 30 reads "Position (30.00 s)".
            RPG_Position.Text = string.Format ("Position ({0:0.00} s)", Math.Round (position, 2));
        }

        /// <summary>
        /// Stops a playing video before the seek, then plays from the new spot; a video that was
        /// not playing is paused again right away, so it ends up paused at the new position.
        /// </summary>
        private void setPosition (double position)
        {
            bool wasPlaying = video.Playing;
            if (wasPlaying)
            {
                video.Stop ();
            }

            setPositionLabel (position);
            //Podesavanje pozicije video fajlu
            video.CurrentPosition = position;
            video.Play ();
            if (!wasPlaying)
                video.Pause ();
        }

        /// <summary>
        /// Shared by both position sliders: converts frames to a position, seeks and refreshes the
        /// caption. It returns without seeking if another thread holds the lock, if the change came
        /// from the timer, or if no video is loaded.
        /// </summary>
        private void trackPositionChanged (double _positionInFrames)
        {
            if (!ready)
            {
                return;
            }
            // TryEnter does not wait, so a change that arrives during a locked update is dropped
            // rather than queued.
            if (!Monitor.TryEnter (trackBarLock))
            {
                return;
            }
            try
            {
                if (tracBarTimerChange)
                {
                    return;
                }

                if (video == null)
                    return;
                double position = Convert.ToDouble (_positionInFrames) * averageTimePerFrame;
                setPosition (position);
                refreshVideoPosition ();
            }
            finally
            {
                // Exited in finally so the early returns inside try still release the lock.
                Monitor.Exit (trackBarLock);
            }
        }

        private void ZTB_Position_EditValueChanging (object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            trackPositionChanged (Convert.ToDouble (e.NewValue));
        }

        private void TB_TrackPosition_EditValueChanging (object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            trackPositionChanged (Convert.ToDouble (e.NewValue));
        }

        private void BT_Play_ItemClick (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            playVideo ();
        }

        private void BT_Pause_ItemClick (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            pauseVideo ();
        }

        private void BT_Stop_ItemClick (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            stopVideo ();
        }

        private void UVideoPlayer_Resize (object sender, EventArgs e)
        {
            // Refits the screen panel on every resize of the control.
            refreshScreen ();
        }

        private void BBI_SnapShot_ItemClick (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Takes the frame before pausing, pauses while the dialog is open and resumes
            // afterwards if the video had been playing.
            if (video == null)
                return;
            // The returned pointer is freed with Marshal.FreeCoTaskMem in the finally block, even
            // if building the bitmap or showing the dialog throws.
            IntPtr position = video.SnapShot ();
               bool toPause = false;
            if (video.Playing)
            {
                toPause = true;
                pauseVideo ();
            }

            try
            {
                Bitmap snapshot = video.IPToBmp (position);
                FSnapShot frm = new FSnapShot (snapshot);
                frm.ShowDialog (this);
            }
            finally
            {
                //Free the allocated DIB's
                Marshal.FreeCoTaskMem (position);
            }
            // Restarts playback only if this handler paused it.
            if (toPause)
                playVideo ();
        }
    }
}
