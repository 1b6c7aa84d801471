/*
 * Streams JPEG frames from a device's video interface on a background thread and hands each
 * decoded frame to subscribers. Adding the first ShowImage handler starts the thread and removing
 * the last one stops it, while the lower-case showImage event changes the handler list without
 * touching the thread. The loop starts streaming on the device, applies any requested resolution,
 * and reads samples. It then scans those samples for JPEG start (FF D8) and end (FF D9) markers,
 * building frames in a buffer that carries over between samples. The host supplies interfaces
 * through SetRequestedInterface before Start, and Stop unhooks everything and ends the thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using DevExpress.XtraBars;
using System.Xml.Serialization;
using CybeRa.UIBlocks.Video.Properties;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.Video;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.TextManager;
using SOLRITOR.Communication.Interfaces;
using System.IO;
using System.Diagnostics;
using CybeRa.UIBlocks.Interfaces.Configuration;
using SOLRITOR.Communication;

namespace CybeRa.UIBlocks.Video
{
    public class cVideoUIBlock : cUIWindowDevice,iVideoInterface
    {
        /// <summary>
        /// Used as a modulus on the requested sample length, keeping each request below 16384
        /// bytes.
        /// </summary>
        private const int MAX_DATA_BLOCK_LENGTH = 16384;

        public const string CFG_GROUP_VIDEO = "VIDEO";
        public const string CFG_PRM_RESOLUTION = "RESOLUTION";

        Thread streamingThread = null;
        ManualResetEvent mre_cancelStreaming = new ManualResetEvent(false);

        /// <summary>
        /// Holds one frame being assembled; bytes past its capacity are dropped, and a frame too
        /// large to fit is never decoded.
        /// </summary>
        byte[] videoStreamBuffer = new byte[400000];
        /// <summary>
        /// Kept across samples so a frame whose start and end arrive in different samples is still
        /// joined.
        /// </summary>
        bool beginFound = false;
        int videoStreamBufferLength = 0;

        bool streamingStarted = false;
        int lastImageSize = 10000;
        Image lastImage = Resources.central_logo;
        /// <summary>
        /// -1 matches no resolution, so the first loop pass always sends the requested one to the
        /// device.
        /// </summary>
        eResolution resolution = (eResolution)(-1);
        eResolution requestedResolution = eResolution._320_240;

        /// <summary>
        /// Shared by both events, so handlers added through either one all receive frames.
        /// </summary>
        dShowImage showImageDynamicHandler;
        public event dShowImage showImage
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { showImageDynamicHandler = (dShowImage)Delegate.Combine(showImageDynamicHandler, value); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { showImageDynamicHandler = (dShowImage)Delegate.Remove(showImageDynamicHandler, value); }
        }

        public event dShowImage ShowImage
        {
            add
            {
                if(showImageDynamicHandler == null)
                    startStreamingThread();
                showImageDynamicHandler = (dShowImage)Delegate.Combine(showImageDynamicHandler, value);
            }
            remove
            {
                showImageDynamicHandler = (dShowImage)Delegate.Remove(showImageDynamicHandler, value);
                if(showImageDynamicHandler == null)
                    stopStreamingThread();
            }
        }

        /// <summary>
        /// A thread that exists and has not stopped is left alone, so repeated calls never start a
        /// second loop.
        /// </summary>
        private void startStreamingThread()
        {
            if(streamingThread != null && streamingThread.ThreadState != System.Threading.ThreadState.Stopped)
                return;

            if (stopping)
                return;

            // Clearing the cancel signal first keeps a cancel left over from an earlier stop from
            // ending the new thread at once.
            mre_cancelStreaming.Reset();

            streamingThread = new Thread(new ThreadStart(streamingMain));
            streamingThread.Name = "VideoThread";
            streamingThread.Start();
        }

        private void stopStreamingThread()
        {
            if(streamingThread == null || streamingThread.ThreadState == System.Threading.ThreadState.Stopped)
                return;
            // Join blocks the caller until the loop notices the signal, which can take up to the
            // one-second wait inside the loop.
            mre_cancelStreaming.Set();
            streamingThread.Join();
        }

        public void SetResolution(SOLRITOR.Communication.Interfaces.eResolution _resolution)
        {
            // Only recorded here; the streaming loop sends it to the device on its next pass.
            requestedResolution = _resolution;
        }

        private void streamingMain()
        {
            // The cancel signal is polled without waiting, and the loop also ends once the device
            // is not ready for communication or stopping is set.
            while (!mre_cancelStreaming.WaitOne(0, false) && device.IsDeviceCommunicationReady && !stopping)
            {                
                if (!streamingStarted)
                {
                    try
                    {
                        // A false result ends the thread. An exception causes a wait of one
                        // second, or less if cancelled, and then a retry.
                        if (!videoInterface.StartJpegStreaming())
                            break;
                    }
                    catch
                    {
                        mre_cancelStreaming.WaitOne(1000, false);
                        continue;
                    }
                    streamingStarted = true;
                }

                if(requestedResolution != resolution)
                {
                    try
                    {
                        // If the device refuses or throws, resolution stays unchanged and the
                        // request is retried on every pass.
                        bool ok = videoInterface.SetJpegVideoResolution(requestedResolution);
                        if(ok)
                            resolution = requestedResolution;
                    }
                    catch{}
                }

                byte[] rawSample = null;

                try
                {
                    // With the initial lastImageSize of 10000, this asks for 10000 + 500 = 10500
                    // bytes, since 10500 % 16384 is 10500.
                    int length = (ushort)((lastImageSize + lastImageSize * 0.05) % MAX_DATA_BLOCK_LENGTH);
                    rawSample = videoInterface.GetJpegVideoStreamSample(length);
                }
                catch(ComLibraryException error)
                {
                    // Timeouts are ignored and fall through to the error image; any other error
                    // (a not-ready device among them) ends the loop.
                    if (error.ErrorCode != ComLibraryException.eComLibraryErrorCode.COM_TIMEOUT_ERROR)
                        break;
                }

                if (rawSample != null)
                {
                    //Detect image bounds

                    for (int index = 0; index < rawSample.Length; index++)
                    {
                        // A start marker only sets the flag; the FF byte at this index is then
                        // copied by the beginFound step below, and the D8 byte on the next pass.
                        if (rawSample.Length > index + 1 && rawSample[index] == 0xFF && rawSample[index + 1] == 0xD8)
                        {
                            beginFound = true;
                        }
                        else if (rawSample.Length > index + 1 && rawSample[index] == 0xFF && rawSample[index + 1] == 0xD9 && beginFound)
                        {
                            beginFound = false;
                            Image sampleImage;
                            if (videoStreamBuffer.Length > videoStreamBufferLength + 2)
                            {
                                videoStreamBuffer[videoStreamBufferLength++] = rawSample[index];
                                videoStreamBuffer[videoStreamBufferLength++] = rawSample[index + 1];

                                Stream imageStream = new MemoryStream(videoStreamBuffer, 0, videoStreamBufferLength);
                                try
                                {
                                    // A frame that fails to decode is silently skipped; the buffer
                                    // is still reset below. The frame is copied into a bitmap of its own: the
                                    // buffer is reused, and Mono draws a 24-bit JPEG unscaled into a
                                    // double-buffered control as nothing.
                                    using (Image frame = Image.FromStream(imageStream))
                                        sampleImage = new Bitmap(frame);

                                    // Handlers run on the streaming thread, not the UI thread.
                                    if(showImageDynamicHandler != null)
                                        showImageDynamicHandler(this, new cShowImageEventArgs(eShowImageResult.OK, sampleImage, videoStreamBufferLength));
                                }
                                catch
                                {
                                }
                            }
                            videoStreamBufferLength = 0;
                        }

                        if (beginFound)
                        {
                            if (videoStreamBuffer.Length > videoStreamBufferLength + 1)
                                videoStreamBuffer[videoStreamBufferLength++] = rawSample[index];
                        }
                    }
                    // After a sample, the next one is requested at once; only a missing sample
                    // leads to the one-second pause below.
                    continue;
                }

                // After a timeout, subscribers get an ERROR result carrying lastImage, which
                // starts out as the logo.
                if(showImageDynamicHandler != null)
                    showImageDynamicHandler(this, new cShowImageEventArgs(eShowImageResult.ERROR, lastImage, 0));

                mre_cancelStreaming.WaitOne(1000, false);
            }
        }

        private enum eGetImageStreamError
        {
            TIMEOUT,
            UNAVAILABLE,
            ERROR
        }

        readonly string[] REQUIRED_INTERFACE_NAMES = {"iVideo", "iTextManager", "iDeviceManagerInterface", "iConfigurationAPP", "iConfigurationDEV", "iApplicationFrameInterface" };
        public override string[] RequiredInterfaceNames { get { return REQUIRED_INTERFACE_NAMES; } }

        /// <summary>
        /// Ready needs only the video and text interfaces; the configuration, device manager and
        /// frame interfaces may still be missing.
        /// </summary>
        public override bool Ready { get { return videoInterface != null && textManager != null; } }
        public override string Name { get { return "Video"; } }
        
        ManualResetEvent manualResetEvent = new ManualResetEvent(true);

        public override void SetRequestedInterface(object _interface)
        {
            // One object can implement several interfaces, and it is then stored in each matching
            // field. Each call with a text manager adds two more menu entries.
            if (_interface == null)
                throw new ArgumentNullException();

            if (_interface is iVideo)
                videoInterface = (iVideo)_interface;

            if (_interface is iTextManager)
            {
                textManager = (iTextManager)_interface;
                menuItemList.Add(new cMenuItem(textManager, eMenuType.QUICKLAUNCHMENU, eMenuItemPriority.Medium, Resources.film, "JT_V_Video", showForm, this));
                menuItemList.Add(new cMenuItem(textManager, eMenuType.MAINFORM_DEVICE, eMenuItemPriority.Medium, Resources.film, "JT_V_Video", showForm, this));
            }

            if (_interface is iDeviceManagerInterface)
                deviceManager = (iDeviceManagerInterface)_interface;

            if (_interface is iConfigurationAPP)
                configurationAPP = (iConfigurationAPP)_interface;

            if (_interface is SOLRITOR.Communication.Interfaces.iConfigurationDEV)
                configurationDEV = (SOLRITOR.Communication.Interfaces.iConfigurationDEV)_interface;

            if (_interface is iApplicationFrameInterface)
                appMainFrame = (iApplicationFrameInterface)_interface;
        }

        public override void Start()
        {
            // Registers a hidden resolution setting in the VIDEO group, defaulting to 320x240.
            if (configurationAPP != null)
                configurationAPP.RegisterInvisibleParameter(CFG_GROUP_VIDEO, CFG_PRM_RESOLUTION, (int)eResolution._320_240, eParameterType.Int, 1);

            // The line-state handler is hooked only when a device manager was supplied, and Stop
            // unhooks it under the same condition.
            if (deviceManager != null)
            {
                deviceLineStateChanged = new dDeviceLineStateChanged(deviceManager_DeviceLineStateChanged);
                device.DeviceLineStateChanged += deviceLineStateChanged;
            }
        }

        public override void Stop()
        {
            Trace.WriteLine(string.Format("Video stop called at {0}", DateTime.Now));

            if (deviceManager != null)
            {
                device.DeviceLineStateChanged -= deviceLineStateChanged;
                deviceLineStateChanged = null;
            }

            // The window closes before the thread is stopped, and the interfaces are cleared last,
            // after which Ready reports false.
            closeWindowSafe(videoUserControl, appMainFrame.MainTabControl);

            stopStreamingThread();

            videoInterface = null;
            textManager = null;
        }

        void deviceManager_DeviceLineStateChanged(object _sender, cDeviceEventArgs _e)
        {
            // Going online clears the started flag and the applied resolution, so a running loop
            // sends start and resolution again. Any other state stops the thread, and this handler
            // never restarts it.
            if (_e.Device.LineState == CybeRa.UIBlocks.Interfaces.DeviceManager.eLineState.ONLINE)
            {
                streamingStarted = false;
                resolution = (eResolution)(-1);
                return;
            }
            stopStreamingThread();
        }

        cMenuItemList menuItemList = null;
        public override cMenuItemList MenuItemList { get { return menuItemList; } }

        dDeviceLineStateChanged deviceLineStateChanged = null;
        iConfigurationAPP configurationAPP = null;
        iVideo videoInterface = null;
        iTextManager textManager = null;
        iDeviceManagerInterface deviceManager = null;
        SOLRITOR.Communication.Interfaces.iConfigurationDEV configurationDEV = null;
        iApplicationFrameInterface appMainFrame = null;

        cJpegStreamNew videoUserControl;

        public cVideoUIBlock()
        {
            menuItemList = new cMenuItemList();
        }

        protected override cCybeRaUserControl createUserControl()
        {
            // An existing, undisposed control is reused. Otherwise a new one is built, and if
            // configurationDEV has not been supplied yet, it opens in its not-ready state.
            if (videoUserControl == null || videoUserControl.IsDisposed)
                videoUserControl = new cJpegStreamNew(device, this, textManager, configurationDEV);
            return videoUserControl;
        }
    }
}
