/*
 * A WinForms user control that shows a stream of JPEG frames from a device on a DevExpress ribbon,
 * with zoom, rotation and an offline message. Frames come through the video interface's ShowImage
 * event, which is subscribed only while the device line is ONLINE and the control is shown
 * (onShow/onHide set the activated flag before calling register/deregister). Each frame is
 * marshalled to the UI thread by showImage_threadSafe, then showImage decides from the frame
 * result whether to draw it, cross out the last good frame, or drop it. Line-state, configuration
 * and text-manager events update the resolution, the offline label and every caption.
 */
using System;
using CybeRa.UIBlocks.Interfaces;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.TextManager;
using SOLRITOR.Communication;
using System.Diagnostics;
using DevExpress.XtraEditors.Controls;
using CybeRa.UIBlocks.Interfaces.Video;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.DXErrorProvider;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Utils;
using DevExpress.Utils;
using System.Drawing;
using DevExpress.XtraBars.Ribbon;
using CybeRa.Components;
using System.Windows.Forms;

namespace CybeRa.UIBlocks.Video
{
	public partial class cJpegStreamNew : cCybeRaUserControl
	{
        private const int MAX_DATA_BLOCK_LENGTH = 32767;

        /// <summary>
        /// Zoom mode chosen by the ribbon check items; FitToWindow docks the picture box, the
        /// others size it from the frame's pixel size.
        /// </summary>
        public enum eImageViewedSize
        {
            FitToWindow = 0,
            Percent200,
            Percent100,
            Percent50
        }
        private readonly string RESOLUTION_INI_CODE = "video_resolution" + "_" + typeof(cJpegStreamNew).GUID.ToString("D");

        /// <summary>
        /// Starts at Percent100 to match BCI_100Percent, the only check item checked by the
        /// designer.
        /// </summary>
        private eImageViewedSize imageViewedSize = eImageViewedSize.Percent100;

        private iVideoInterface videoInterface = null;
        private iTextManager textManager = null;
        private iDevice device = null;
        private iConfigurationDEV configuration = null;
        private bool activated = false;
        /// <summary>
        /// Byte size of the most recent frame, set before the frame is marshalled and read later by
        /// showImage for the status-bar caption.
        /// </summary>
        private int lastImageSize = 0;

        /// <summary>
        /// Kept so the same delegate instance that was added to ShowImage can be removed again in
        /// deregisterVideoInterface.
        /// </summary>
        private dShowImage showImageEventHandler;

        /// <summary>
        /// Absolute orientation applied to each incoming frame; the rotate buttons step it in
        /// 90-degree increments.
        /// </summary>
        private System.Drawing.RotateFlipType rotateFlip = System.Drawing.RotateFlipType.RotateNoneFlipNone;

        /// <summary>
        /// Result of the previous frame that reached the try block in showImage; its initial value
        /// Repetitive_frame lets the very first Invalid_frame be drawn.
        /// </summary>
        private eShowImageResult lastResult = eShowImageResult.Repetitive_frame;
        /// <summary>
        /// Time of the last OK frame; non-OK frames arriving within one second of it are ignored
        /// entirely.
        /// </summary>
        private DateTime lastOKResultTimeStamp = DateTime.Now;

        /// <summary>
        /// Subscribes to configuration, device line-state and text-change events, then loads
        /// localized texts. The constructor clears the image-size caption that loadTexts has just
        /// set, so the status bar stays empty until the first frame.
        /// </summary>
        public cJpegStreamNew(iDevice _device, iVideoInterface _videoInterface, iTextManager _textManager, iConfigurationDEV _configuration)
        {
            InitializeComponent();
            videoInterface = _videoInterface;
            configuration = _configuration;
            configuration.ConfigurationChangedDEV += new dConfigurationChanged(configuration_ConfigurationChanged);
            device = _device;
            device.DeviceLineStateChanged += new dDeviceLineStateChanged(device_DeviceLineStateChanged);
            textManager = _textManager;
            textManager.OnChanged += new EventHandler(textManager_OnChanged);
            loadTexts();
            PB_JPEG.Dock = System.Windows.Forms.DockStyle.Fill;
            LC_Text.Text = "Offline mode";
            LC_Text.Dock = System.Windows.Forms.DockStyle.Fill;
            BSI_ImageSize.Caption = "";
        }

        /// <summary>
        /// Pushes a changed resolution to the video interface only while the control is shown; a
        /// hidden control picks it up in registerVideoInterface instead.
        /// </summary>
        void configuration_ConfigurationChanged(eConfigurationChangedSource _source)
        {
            if (activated)
            {
                videoInterface.SetResolution(configuration.Resolution);
            }
        }

        /// <summary>
        /// Sets the resolution before subscribing so that frames only arrive once the requested
        /// resolution has been sent. Nothing happens unless the line is ONLINE and activated is
        /// already true.
        /// </summary>
        private void registerVideoInterface()
        {
            if (device.LineState == eLineState.ONLINE && activated)
            {
                videoInterface.SetResolution(configuration.Resolution);
                videoInterface.ShowImage += showImageEventHandler = new dShowImage(videoInterface_ShowImage);
            }
        }

        /// <summary>
        /// Unsubscribes when either condition for receiving frames no longer holds; onHide clears
        /// activated first so this branch is taken.
        /// </summary>
        private void deregisterVideoInterface()
        {
            if (device.LineState != eLineState.ONLINE || !activated)
            {
                videoInterface.ShowImage -= showImageEventHandler;
            }
        }

        /// <summary>
        /// Runs on whatever thread raises the event, so it only records the size and hands the
        /// frame to the UI thread with rotation applied.
        /// </summary>
        void videoInterface_ShowImage(object _sender, cShowImageEventArgs _e)
        {
            lastImageSize = _e.ImageSize;
            showImage_threadSafe(_e.Image, imageViewedSize, true, _e.Result);
        }

        private void JpegStream_Load(object sender, EventArgs e)
        { 

        }

        /// <summary>
        /// Steps orientation anticlockwise: None to 270 to 180 to 90 and back to None. Flip values
        /// are not in the cycle and leave it unchanged.
        /// </summary>
        private void BT_RotateLeft_ItemClick(object sender, ItemClickEventArgs e)
        {
            switch (rotateFlip)
            {
                case System.Drawing.RotateFlipType.RotateNoneFlipNone:
                    rotateFlip = System.Drawing.RotateFlipType.Rotate270FlipNone;
                    break;
                case System.Drawing.RotateFlipType.Rotate270FlipNone:
                    rotateFlip = System.Drawing.RotateFlipType.Rotate180FlipNone;
                    break;
                case System.Drawing.RotateFlipType.Rotate180FlipNone:
                    rotateFlip = System.Drawing.RotateFlipType.Rotate90FlipNone;
                    break;
                case System.Drawing.RotateFlipType.Rotate90FlipNone:
                    rotateFlip = System.Drawing.RotateFlipType.RotateNoneFlipNone;
                    break;
                default:
                    break;
            }

            // RotateFlip changes the bitmap in place, here the background image; later frames use
            // rotateFlip in showImage.
            PB_JPEG.BackgroundImage.RotateFlip(rotateFlip);
        }

        /// <summary>
        /// Steps orientation clockwise: None to 90 to 180 to 270 and back to None.
        /// </summary>
        private void BT_RottateRight_ItemClick(object sender, ItemClickEventArgs e)
        {
            switch (rotateFlip)
            {
                case System.Drawing.RotateFlipType.RotateNoneFlipNone:
                    rotateFlip = System.Drawing.RotateFlipType.Rotate90FlipNone;
                    break;
                case System.Drawing.RotateFlipType.Rotate90FlipNone:
                    rotateFlip = System.Drawing.RotateFlipType.Rotate180FlipNone;
                    break;
                case System.Drawing.RotateFlipType.Rotate180FlipNone:
                    rotateFlip = System.Drawing.RotateFlipType.Rotate270FlipNone;
                    break;
                case System.Drawing.RotateFlipType.Rotate270FlipNone:
                    rotateFlip = System.Drawing.RotateFlipType.RotateNoneFlipNone;
                    break;
                default:
                    break;
            }

            PB_JPEG.BackgroundImage.RotateFlip(rotateFlip);
        }

        void textManager_OnChanged(object sender, EventArgs e)
        {
            loadTexts();
        }

        /// <summary>
        /// When online, the device's communication library replaces the configuration if it
        /// implements iConfigurationDEV; its Resolution is read from then on, while the
        /// configuration-changed handler remains attached only to the constructor's object.
        /// </summary>
        void device_DeviceLineStateChanged(object _sender, cDeviceEventArgs _e)
        {
            if (device.LineState == eLineState.ONLINE)
            {
                if (device.CommunicationLibrary is iConfigurationDEV)
                {
                    configuration = device.CommunicationLibrary as iConfigurationDEV;
                }
                registerVideoInterface();
            }
            else
            {
                deregisterVideoInterface();
            }
            // Runs for both directions so the offline label and picture visibility always follow
            // the new line state.
            applyLineStateChange();
        }

        public iVideoInterface VideoInterface
        {
            set { videoInterface = value; }
        }

        /// <summary>
        /// All four zoom items share this handler. Unchecking the others raises it again for each,
        /// and those calls return at the first line because their item is now unchecked, so only
        /// the newly checked item sets imageViewedSize.
        /// </summary>
        private void BCI_VideoSize_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            if (!(e.Item as BarCheckItem).Checked) return;
            switch (e.Item.Name)
            {
                case "BCI_FitToWindow":
                    imageViewedSize = eImageViewedSize.FitToWindow;
                    BCI_100Percent.Checked = false;
                    BCI_200Percent.Checked = false;
                    BCI_50Percent.Checked = false;
                    break;
                case "BCI_200Percent":
                    imageViewedSize = eImageViewedSize.Percent200;
                    BCI_100Percent.Checked = false;
                    BCI_FitToWindow.Checked = false;
                    BCI_50Percent.Checked = false;
                    break;
                case "BCI_100Percent":
                    imageViewedSize = eImageViewedSize.Percent100;
                    BCI_200Percent.Checked = false;
                    BCI_FitToWindow.Checked = false;
                    BCI_50Percent.Checked = false;
                    break;
                case "BCI_50Percent":
                    imageViewedSize = eImageViewedSize.Percent50;
                    BCI_200Percent.Checked = false;
                    BCI_FitToWindow.Checked = false;
                    BCI_100Percent.Checked = false;
                    break;
                default:
                    break;
            }

            // Redraws the frame already shown with _applyRotateFlip false, since it was rotated in
            // place when it arrived and rotating again would turn it further.
            if(PB_JPEG.Image != null)
                showImage(PB_JPEG.Image, imageViewedSize, false, eShowImageResult.OK);
        }

        protected override void onHide()
        {
            activated = false;
            deregisterVideoInterface();
        }

        protected override void onShow()
        {
            activated = true;
            registerVideoInterface();
        }

        private delegate void dShowImage_onForm(Image _image, eImageViewedSize _size, bool _applyRotateFlip, eShowImageResult _result);

        /// <summary>
        /// BeginInvoke queues the frame without blocking the video thread; the frame is drawn later
        /// on the UI thread.
        /// </summary>
        private void showImage_threadSafe(Image _image, eImageViewedSize _size, bool _applyRotateFlip, eShowImageResult _result)
        {
            if (InvokeRequired)
            {
                dShowImage_onForm del = new dShowImage_onForm(showImage);
                BeginInvoke(del, _image, _size, _applyRotateFlip, _result);
            }
            else
            {
                showImage(_image, _size, _applyRotateFlip, _result);
            }
        }

        /// <summary>
        /// Drops null frames, then filters by result. A non-OK frame within 1000 ms of the last OK
        /// one returns before the try block, so lastResult keeps its earlier value. Otherwise the
        /// finally block records _result even on the early returns inside try.
        /// </summary>
        private void showImage(Image _image, eImageViewedSize _size, bool _applyRotateFlip, eShowImageResult _result)
        {
            if (_image == null) return;
            
            if (_result != eShowImageResult.OK)
            {
                if ((DateTime.Now - lastOKResultTimeStamp).TotalMilliseconds < 1000) return;
            }
            try
            {
                // Invalid_frame or TCP_error right after an OK frame draws a red X across the
                // picture already shown instead of replacing it; the pen is 2 px at 640x480 and 1
                // px at other resolutions.
                if (_result == eShowImageResult.Invalid_frame || _result == eShowImageResult.TCP_error)
                {
                    if (lastResult == eShowImageResult.OK)
                    {
                        Image disp = PB_JPEG.Image;
                        Graphics g = Graphics.FromImage(disp);

                        Pen linePen = new Pen(Brushes.Red, configuration.Resolution == eResolution._640_480 ? 2 : 1);
                        g.DrawLine(linePen, new Point(0, 0), new Point(disp.Width, disp.Height));
                        g.DrawLine(linePen, new Point(disp.Width, 0), new Point(0, disp.Height));
                        PB_JPEG.Image = disp;
                        PB_JPEG.Refresh();
                        return;
                    }
                }
                // OK frames refresh the one-second window; Repetitive_frame and other results fall
                // through to drawing without touching it.
                if (_result == eShowImageResult.OK)
                {
                    lastOKResultTimeStamp = DateTime.Now;
                }
                else if (_result == eShowImageResult.TCP_error || (_result == eShowImageResult.Invalid_frame && lastResult != eShowImageResult.Repetitive_frame))
                {
                    // A TCP error is never drawn as a picture; at most it crosses out the last
                    // good frame above. An invalid frame is drawn only before any other frame
                    // came (the picture it brings, as there is none to cross out), never after
                    // a bad frame.
                    return;
                }
            }
            finally
            {
                lastResult = _result;
            }

            // Shows the frame size in kilobytes, rounded; for example 51200 bytes gives 51200 /
            // 1024.0 = 50.
            BSI_ImageSize.Caption = string.Format(textManager.GetText("JT_V_ImageSize"), Math.Round(lastImageSize / 1024.0));
            PB_JPEG.Visible = true;
            LC_Text.Visible = false;
            // Scroll positions are saved and reset to zero so the location computed below is
            // measured from the unscrolled origin, then restored after the resize.
            int horizontalScrollValue = SC_Main.HorizontalScroll.Value;
            int verticalScrollValue = SC_Main.VerticalScroll.Value;

            // Layout is suspended on both the scroll container and the picture box during the size
            // and location changes and resumed in reverse order at the end.
            cLayout.SuspendLayout(SC_Main.Handle);
            cLayout.SuspendLayout(PB_JPEG.Handle);
            SC_Main.HorizontalScroll.Value = 0;
            SC_Main.VerticalScroll.Value = 0;
            
            //Apply rotation and flipping
            if (_applyRotateFlip)
                _image.RotateFlip(rotateFlip);

            switch (_size)
            {
                case eImageViewedSize.FitToWindow:
                    {
                        PB_JPEG.Dock = DockStyle.Fill;
                    }
                    break;
                case eImageViewedSize.Percent50:
                    {
                        PB_JPEG.Dock = DockStyle.None;
                        // Half size, centred in the parent and clamped at zero. With a 640x480
                        // frame and a 603x344 parent: size 320x240, posX (603-320)/2 = 141, posY
                        // (344-240)/2 = 52.
                        System.Drawing.Size newSize = new Size(_image.Size.Width / 2, _image.Size.Height / 2);
                        PB_JPEG.Size = newSize;
                        int posX = (PB_JPEG.Parent.Size.Width - newSize.Width) / 2;
                        int posY = (PB_JPEG.Parent.Size.Height - newSize.Height) / 2;
                        if (posX < 0) posX = 0;
                        if (posY < 0) posY = 0;
                        Point location = new Point(posX, posY);
                        PB_JPEG.Location = location;

                    }
                    break;
                case eImageViewedSize.Percent200:
                    {
                        PB_JPEG.Dock = DockStyle.None;
                        // Double size; a 640x480 frame becomes 1280x960, wider than a 603x344
                        // parent, so both offsets go negative and are clamped to 0, leaving the
                        // image pinned at the top-left corner and reachable by scrolling.
                        System.Drawing.Size newSize = new Size(_image.Size.Width * 2, _image.Size.Height * 2);
                        PB_JPEG.Size = newSize;
                        int posX = (PB_JPEG.Parent.Size.Width - newSize.Width) / 2;
                        int posY = (PB_JPEG.Parent.Size.Height - newSize.Height) / 2;
                        if (posX < 0) posX = 0;
                        if (posY < 0) posY = 0;
                        Point location = new Point(posX, posY);
                        PB_JPEG.Location = location;

                    }
                    break;
                // Any unexpected size value is shown at its natural pixel size, the same as
                // Percent100.
                default:
                case eImageViewedSize.Percent100:
                    {
                        PB_JPEG.Dock = DockStyle.None;
                        PB_JPEG.Size = _image.Size;
                        int posX = (PB_JPEG.Parent.Size.Width - _image.Size.Width) / 2;
                        int posY = (PB_JPEG.Parent.Size.Height - _image.Size.Height) / 2;
                        if (posX < 0) posX = 0;
                        if (posY < 0) posY = 0;
                        Point location = new Point(posX, posY);
                        PB_JPEG.Location = location;

                    }
                    break;
            }

            PB_JPEG.Image = _image;
            SC_Main.HorizontalScroll.Value = horizontalScrollValue;
            SC_Main.VerticalScroll.Value = verticalScrollValue;
            cLayout.ResumeLayout(PB_JPEG.Handle);
            cLayout.ResumeLayout(SC_Main.Handle);
            PB_JPEG.Refresh();
            SC_Main.Refresh();
        }

        /// <summary>
        /// Reapplied on every text-manager change. The resolution combo is cleared before its three
        /// items are added, so repeated calls do not duplicate entries; each item pairs an
        /// eResolution value with its localized label.
        /// </summary>
        private void loadTexts()
        {
            this.Text = textManager.GetText("JT_V_Video");
            BSI_ImageSize.Caption = string.Format(textManager.GetText("JT_V_ImageSize"), Math.Round(lastImageSize / 1024.0));
            R_Video.Text = "Controls";
            BEI_Resolution1.Caption = textManager.GetText("JV_V_Resolution");
            BEI_Resolution1.Description = textManager.GetText("JT_V_ResolutionDescription");
            BCI_200Percent.Caption = string.Format(textManager.GetText("JV_V_VideoSize_Percentage"), 200);
            BCI_50Percent.Caption = string.Format(textManager.GetText("JV_V_VideoSize_Percentage"), 50);
            BCI_100Percent.Caption = string.Format(textManager.GetText("JV_V_VideoSize_Percentage"), 100);
            BCI_FitToWindow.Caption = textManager.GetText("JV_V_VideoSize_Ideal");

            RPG_VideoParameters.Text = textManager.GetText("JT_V_VideoParameters");
            RPG_VideoOrientation.Text = textManager.GetText("JT_V_VideoOrientation");
            RPG_ViewSize.Text = textManager.GetText("JV_V_ViewSize");

            RICB_Resolution1.Items.Clear();
            RICB_Resolution1.Items.Add(new cComboBoxItem(eResolution._160_120, textManager.GetText("JV_V_Resolution160x120")));
            RICB_Resolution1.Items.Add(new cComboBoxItem(eResolution._320_240, textManager.GetText("JV_V_Resolution320x240")));
            RICB_Resolution1.Items.Add(new cComboBoxItem(eResolution._640_480, textManager.GetText("JV_V_Resolution640x480")));

            RPG_JTW2.Text = "videotool.example";
            BBI_JTW2.Caption = string.Format(textManager.GetText("JT_APPS_WATCH_LIVE_TEXT"), textManager.GetText("JT_APPS_WATCH_LIVE"));
        }

        /// <summary>
        /// Uses a blocking Invoke, unlike the frame path, so visibility is updated before the
        /// line-state handler returns. Offline shows the localized offline text and hides the
        /// picture; online does the reverse.
        /// </summary>
        private void applyLineStateChange()
        {
            if (InvokeRequired)
            {
                dBasicCallback del = new dBasicCallback(applyLineStateChange);
                Invoke(del);
            }
            else
            {
                if (device.LineState == eLineState.ONLINE)
                {
                    LC_Text.Visible = false;
                    PB_JPEG.Visible = true;
                }
                else
                {
                    LC_Text.Text = textManager.GetText("JT_V_OfflineMode");
                    LC_Text.Visible = true;
                    PB_JPEG.Visible = false;
                }
            }
        }
        #region designer
        /// <summary>
        /// Opens a web page through the shell; any exception from Process.Start is swallowed so a
        /// failed launch leaves the control unchanged.
        /// </summary>
        private void BBI_JTW2_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                ProcessStartInfo pi = new ProcessStartInfo("http://www.videotool.example/?utm_source=JTD&utm_medium=JTD&utm_campaign=b_video");
                Process.Start(pi);
            }
            catch
            {}
        }
        #endregion //designer
    }
}
