/*
 * Extends the JR425.1.0 driver with event download, SD card file reading with progress, device
 * naming through the configuration, GSM module locking and an SD card file check. Each public
 * operation packs its arguments into an object array and passes it, with a private callback, to
 * runOBEXCommunication. The callback casts obexClient to cObexClient_EYE02 and unpacks the array
 * by position, so the array order in a public method must match the indices its callback reads.
 * GSM locking pairs an OBEX request with an AT response, and waits on a ManualResetEvent that the
 * response handler or CancelGSMLockOperation signals.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SOLRITOR.Communication;
using static SOLRITOR.Communication.cBasicDriver;
using SOLRITOR.Communication.Interfaces;
using System.Threading;
using SOLRITOR.Communication.OBEX;
using System.IO;
using SOLRITOR.Devices.EYE02.OBEX;
using SOLRITOR.Devices.EYE02.Configuration;
using SOLRITOR.Communication.ATCOMMANDS;
using System.Runtime.CompilerServices;

namespace SOLRITOR.Devices.EYE02
{
    /*!
     * \brief TypeInfo for EYE1 JR425.1.1 
     * \ingroup EYE
     */
    public class cEYE02Driver_JR425_1_1 : cEYE02Driver_JR425_1_0, iEventStoreNew, iSDCardNew, iATCommandsLock, iSDCardFilesChecker
    {
        #region iEventStoreNew
        private object getEventsNew1(object[] _params, ref object _result1)
        {
            return (obexClient as cObexClient_EYE02).GetEventsNew();
        }

        //! Get events from device
        public cEventList GetEventsNew()
        {
            return (cEventList)runOBEXCommunication(new dCommunicationRequest(getEventsNew1), null);
        }

        /// <summary>
        /// Unboxes each element straight to uint, which works only because GetEventsNew boxes uint
        /// arguments; a boxed int here would throw InvalidCastException.
        /// </summary>
        private object getEventsNew2(object[] _params, ref object _result1)
        {
            return (obexClient as cObexClient_EYE02).GetEventsNew(
                (uint)_params[0],
                (uint)_params[1],
                (uint)_params[2]);
        }

        //! Get events from device
        virtual public cEventList GetEventsNew(
            uint _firstEventId,
            uint _maximumEvents,
            uint _level)
        {
            // The order is first event id, maximum events, level, matching indices 0 to 2 in
            // getEventsNew2.
            return (cEventList)runOBEXCommunication(new dCommunicationRequest(getEventsNew2),
                new object[]
                {
                    _firstEventId,
                    _maximumEvents,
                    _level
                });
        }

        /// <summary>
        /// Subscriptions go straight to the OBEX client's EventStoreProgress, so that client holds
        /// the handlers, not this driver.
        /// </summary>
        public event dEventStoreProgress GetEventsProgress
        {
            add
            {
                (obexClient as cObexClient_EYE02).EventStoreProgress += value;
            }
            remove
            {
                (obexClient as cObexClient_EYE02).EventStoreProgress -= value;
            }
        }
        #endregion
        #region iSDCardNew
        /// <summary>
        /// Attaches the current fileProgressHandler to the client's read-progress event for this
        /// read only; the finally block detaches it even when GetFile throws.
        /// </summary>
        private object getFile(object[] _params, ref object _result1)
        {
            (obexClient as cObexClient_EYE02).SDCardReadFileProgress += fileProgressHandler;
            try
            {
                return (obexClient as cObexClient_EYE02)
                    .GetFile(
                        (string)_params[0],
                        (Stream)_params[1],
                        (int)_params[2],
                        (int)_params[3]);
            }
            finally
            {
                (obexClient as cObexClient_EYE02).SDCardReadFileProgress -= fileProgressHandler;
            }
        }
        //! Read file from SD Card
        public eSDCardResult GetFile(string _fileName, Stream _outputStream, int _position, int _length)
        {
            // The order is file name, output stream, position, length, matching indices 0 to 3 in
            // getFile.
            return (eSDCardResult)runOBEXCommunication(new dCommunicationRequest(getFile),
                new object[] {
                    _fileName, 
                    _outputStream,
                    _position,
                    _length
                });
        }

        private System.EventHandler fileProgressHandler;
        //! Signal progress when reading from SD card.
        public event System.EventHandler GetFileProgress
        {
            // Synchronized makes the accessor lock the instance, so concurrent subscribe and
            // unsubscribe calls do not lose a handler.
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add
            {
                fileProgressHandler += value;
            }

            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove
            {
                fileProgressHandler -= value;
            }
        }
        #endregion

        /// <summary>
        /// Starts unsignaled. atClient_OnRequestedResponseReceived sets it when the lock response
        /// arrives, CancelGSMLockOperation sets it on cancel, and each LockGSMModule resets it.
        /// </summary>
        private ManualResetEvent mre_gsmLock = new ManualResetEvent(false);
        /// <summary>
        /// Set by a completed LockGSMModule and cleared by unlockGSM when the device confirms the
        /// unlock; exposed through Locked.
        /// </summary>
        private bool locked = false;
        private bool canceled = false;

        public cEYE02Driver_JR425_1_1()
        {

        }

        #region Device Name
        /*!
                 * \brief   Check length of device name
                 * \param   _deviceName          Device name to be checked
                 * \return 
                 *  - <b> true  </b>    If device name length is valid
                 *  - <b> false </b>    If device name length is not valid
                 */
        public override bool CheckDeviceNameLength(string _deviceName)
        {
            // Counts UTF-8 bytes, not characters, and accepts fewer than 16: 15 ASCII characters
            // pass, 16 fail, and 8 characters of 2 bytes each make 16 bytes and fail. A null name
            // throws at ToCharArray.
            return Encoding.UTF8.GetByteCount(_deviceName.ToCharArray()) < 16;
        }

        /*!
         * \brief   Get the name of device
         * \return  Device name
         */
        public override string DeviceName
        {
            get
            {
                // Processes a configuration read request synchronously before reading config. A
                // missing config, one that is not cConfig_v2, or a null camera name each give an
                // empty string.
                cCommunicationRequest r = new cCommunicationRequest(
                    cCommunicationRequest.eCommunicationType.configuration,
                    null);
                processCommunicationRequest(ref r);
                
                if(config == null || !(config is cConfig_v2))
                    return "";
                cConfig_v2 cfg = config as cConfig_v2;

                if (cfg.System.PRM_CAMERANAME != null)
                    return cfg.System.PRM_CAMERANAME;
                    
                return "";
            }
            set
            {
                if (value == null)
                    return;
                   
                // Builds a new cConfig_v2 from an empty byte array that carries only the camera
                // name, and registers it as a configurationSet request instead of processing it
                // inline as the getter does. A null value is ignored.
                cConfig_v2 cfg = new cConfig_v2(new byte[]{});
                cfg.System.PRM_CAMERANAME = value;
                RegisterConfigurationRequest(new cCommunicationRequest(
                    cCommunicationRequest.eCommunicationType.configurationSet,
                    null, cfg));
            }
        }

        /*!
         * \brief   Check if Device Name is supported
         * \return 
         *  - <b> true  </b>    If Device name is supproted
         *  - <b> false </b>    Device name is not supported
         */
        public override bool DeviceNameSupported
        {
            get { return true; }
        }
        #endregion

        public override bool IsDeviceSupported(string _devModel, string _devProtocol)
        {
            // Both inputs are upper-cased, so the match ignores case, but only the exact protocol
            // JR425.1.1 passes; each derived driver overrides this with its own protocol. Null
            // arguments throw.
            return _devModel.ToUpper() == DEVICE_TYPE_NAME && _devProtocol.ToUpper() == "JR425.1.1";
        }

        public override void Close()
        {
            base.Close();
        }

        #region iATCommandsLock
        private object lockGSM(object[] _params, ref object _result1)
        {
            return (obexClient as cObexClient_EYE02).LockGSM();
        }

        /// <summary>
        /// Trims and upper-cases the data, so a lower-case response surrounded by whitespace still
        /// signals the wait in LockGSMModule.
        /// </summary>
        void atClient_OnRequestedResponseReceived(object sender, cRequestedResponseEventArgs e)
        {
            if (e.Data != null && e.Data.Trim().ToUpper() == "^JGSMLOCKED")
                mre_gsmLock.Set();
        }

        public bool LockGSMModule()
        {
            // Clears any earlier cancel so that it does not fail this attempt.
            canceled = false;

            atClient.RequestedResponses.Add("^JGSMLOCKED");

            // The handler is kept in a local so the finally block removes the same delegate it
            // added, along with the requested response.
            dRequestedResponseReceivedEventHandler handler;
            atClient.OnRequestedResponseReceived += handler = atClient_OnRequestedResponseReceived;

            try
            {
                // The reset comes after the subscription and before the OBEX request. A stale
                // signal from an earlier attempt or cancel is dropped, and a response that arrives
                // right after the request is still caught.
                mre_gsmLock.Reset();

                // If the OBEX lock request fails, this returns false at once and leaves locked
                // unchanged.
                if (!(bool)runOBEXCommunication(new dCommunicationRequest(lockGSM), null))
                    return false;

                
                // Waits up to 30 seconds. A signal from the response leaves canceled false, so
                // locked becomes true. A signal from CancelGSMLockOperation makes locked false. A
                // timeout returns false and keeps locked as it was.
                if (mre_gsmLock.WaitOne(30000, false))
                {
                    return locked = !canceled;
                }

                return false;
            }
            finally
            {
                atClient.OnRequestedResponseReceived -= handler;
                atClient.RequestedResponses.Remove("^JGSMLOCKED");
            }
        }

        private object unlockGSM(object[] _params, ref object _result1)
        {
            // Sets locked to false only when the device confirms the unlock, and tells whether it did.
            return !(locked = !(obexClient as cObexClient_EYE02).UnlockGSM());
        }

        public bool UnlockGSMModule()
        {
            return (bool)runOBEXCommunication(new dCommunicationRequest(unlockGSM), null);
        }

        public bool Locked
        {
            get
            {
                return locked;
            }
        }

        /// <summary>
        /// canceled is set before the event, so the woken LockGSMModule sees it and reports
        /// failure; a cancel made while no lock is waiting is cleared by the next LockGSMModule.
        /// </summary>
        public void CancelGSMLockOperation()
        {
            canceled = true;
            mre_gsmLock.Set();
        }

        #endregion
        #region iSDCardFilesChecker
        public bool CFC_Enabled
        {
            get { return false; }
        }

        /// <summary>
        /// The two arrays pair up by index, with sFiles[i] holding the content written when
        /// files[i] is missing. Both are empty here, so CFC_CheckFiles returns true without
        /// contacting the device.
        /// </summary>
        private string[] files = new string[] {};
        private Stream[] sFiles = new Stream[] {};
        public string[] CFC_Files
        {
            get
            {
                return files;
            }
        }

        /// <summary>
        /// Probes each file by reading 1 byte from position 0 into a throwaway MemoryStream. Any
        /// result other than OK calls WriteFile with the paired stream. The first failed write
        /// returns false, and later files go unchecked.
        /// </summary>
        public bool CFC_CheckFiles()
        {
            for (int i = 0; i < files.Length; ++i)
            {
                MemoryStream ms = new MemoryStream();

                if (GetFile(files[i], ms, 0, 1) != eSDCardResult.OK)
                {    
                    if(WriteFile(files[i], sFiles[i])!=eSDCardResult.OK)
                        return false;
                }
            }

            return true;
        }
        #endregion
    }
}
