/*
 * Hosts the JPEG stream view control. The control is built around a video block, which it also
 * installs as its communication interface, and it watches the clipboard for copy requests. The
 * constructor sets the toolbar's starting state and subscribes to clipboard changes. When no
 * device configuration is given, it shows a logo and a not-ready alarm instead. Clipboard data
 * counts as a copy request only when it is a byte array that begins with the ASCII text "COPY: "
 * and the copy option is enabled.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.Interfaces.Video;
using CybeRa.UIBlocks.TextManager;
using CybeRa.UIBlocks.Video.Properties;
using CybeRa.UIBlocks.Interfaces.Configuration;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Communication;
using DevExpress.Utils.Menu;
using CybeRa.UIBlocks.Interfaces.FileStore;

namespace CybeRa.UIBlocks.Video
{
   /// <summary>
   /// Class/GUI for  video controlling for stream video.
   /// Uses together with VideoInterface (SOLRITOR.Communication.Interfaces.iVideo).
   /// </summary>
   public partial class cJpegStreamNew : cCybeRaUserControl
   {      
      cVideoUIBlock videoUIBlock;

      /// <summary>
      /// Toolbar and popup-menu items; only the start, stop and snapshot buttons are touched in the
      /// code shown.
      /// </summary>
      private DevExpress.XtraBars.BarSubItem btn_take_snapshot;
      private DevExpress.XtraBars.BarSubItem btn_start_streaming;
      private DevExpress.XtraBars.BarSubItem btn_stop_streaming;
      private DevExpress.XtraBars.PopupMenu ppm_image;
      private DevExpress.XtraBars.BarManager barManager1;
      private DevExpress.XtraBars.Bar bar1;
      private DevExpress.XtraBars.BarDockControl barDockControlTop;
      private DevExpress.XtraBars.BarDockControl barDockControlBottom;
      private DevExpress.XtraBars.BarDockControl barDockControlLeft;
      private DevExpress.XtraBars.BarDockControl barDockControlRight;

      public cJpegStreamNew(cDevice _device, cVideoUIBlock videoUIBlock, iTextManager _textManager, iConfigurationDEV _deviceConfiguration)
         : base(_device)
      {
         InitializeComponent();

         Initialize(_textManager);

         // Streaming is not running yet, so only start can be offered, and the resolution box
         // starts blank.
         btn_stop_streaming.Enabled = false;
         this.tb_resolution.Text = "";
         this.videoUIBlock = videoUIBlock;

         // Without a device configuration nothing can stream, so start and snapshot stay disabled
         // and the logo stands in for video.
         if (_deviceConfiguration == null)
         {
            this.picture_box.Image = Resources.central_logo;
            this.showAlarmDynamically(LinephoneStrings.JT_VIDEO_JPEG_STREAM_NOT_READY, DynamicAlarmsControl.cDynamicAlarmsManager.ALARM_TIME_TO_LIVE_VIDEO);

            btn_start_streaming.Enabled = false;
            btn_take_snapshot.Enabled = false;
         }

         //Sets object with communication interface. 
         //Property need to be set before StartStreaming is called, 
         //preferably after the DataBinding.
         Interfaces.iVideoCommunication = videoUIBlock;

         clipboardMonitor.OnClipboardChange += new ClipboardChangedEventHandler(clipboardMonitor_OnClipboardChange);
      }

      private void clipboardMonitor_OnClipboardChange(ClipboardFormat _format, object _data)
      {
         byte[] data = _data as byte[];
         try
         {
            // Up to two trailing zero bytes are dropped as terminators; for "COPY: x" followed by
            // one zero byte (8 bytes), the end index goes from 7 to 6. Null or non-byte data gives
            // -1 and is ignored.
            int dataEndIndex = data != null ? data.Length - 1 : -1;
            if (dataEndIndex >= 0 && data[dataEndIndex] == 0)
            {
               --dataEndIndex;
               if (dataEndIndex >= 0 && data[dataEndIndex] == 0)
                  --dataEndIndex;
            }

            // At least seven content bytes are needed, the six-character prefix plus at least one
            // more, so a bare "COPY: " is ignored.
            bool willCopy = dataEndIndex > 5;
            if (willCopy)
            {
               // The message is built from the content bytes of the byte array checked above;
               // any exception here is swallowed by the empty catch.
               string message = System.Text.Encoding.ASCII.GetString(data, 0, dataEndIndex + 1);
               willCopy = message.Substring(0, 6) == "COPY: " && Interfaces.IsEnabled(LinephoneStrings.JT_VIDEO_JPEG_COPY_CTRLC_TO_CLIPBOARD);
            }
            if (willCopy)
               ctrlCImage();
         }
         catch{}
      }
   }
}
