/*
 * Runs the configuration work of a demo device on one background thread. Callers queue requests
 * under a lock, and the worker loop takes one request per pass, handles it in
 * processCommunicationRequest, then calls the request's completion delegate. Start launches the
 * worker and first queues a GetParameters request, whose completion raises ConfigurationChangedDEV
 * as Internal. A device change notification queues a GetConfiguration request that raises it as
 * External. Stop and Close signal cancellation, wait for the thread to end, empty the queue and
 * drop the cached cIniData that GetParameters, Configuration and Resolution read.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using SOLRITOR.Communication;
using SOLRITOR.Utils;
using SOLRITOR.Utils.Ini;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Devices.EYE02.Configuration;

namespace SOLRITOR.Devices.EYE02
{
    /// <summary>
    /// Optional capabilities (clock, languages, audio menu) are tested with `is` before use, so a
    /// subclass turns one on by implementing the matching interface. Configuration reads, writes
    /// and factory reset go through a cast to iConfigurationCOM.
    /// </summary>
    public class cEYE02DriverDemoBase : cBasicDemoDriver,
                                      iConfigurationDEV, iEventMask
    {
        #region Members

        /// <summary>
        /// Set by stopCommunicationThread and polled with a zero timeout at the top of each worker
        /// pass. startCommunicationThread resets it so a restarted worker does not exit at once.
        /// </summary>
        private ManualResetEvent mre_cancelCommunication = new ManualResetEvent(false);
        /// <summary>
        /// Cuts short the worker's one-second idle wait. It is set when a request is queued and
        /// repeatedly while stopping, and the worker resets it after every wait.
        /// </summary>
        private ManualResetEvent mre_sleepCommunication  = new ManualResetEvent(false);

        /// <summary>
        /// Guards every access to the queue, which the worker thread, public callers and the change
        /// notification all touch.
        /// </summary>
        private object configurationRequestQueueLock = new object();
        private Queue<cCommunicationRequest> configurationRequestQueue = new Queue<cCommunicationRequest>();

        private Thread communicationThread;
        /// <summary>
        /// Cached device configuration. Null means not loaded yet, which makes a GetParameters
        /// request read it from the device.
        /// </summary>
        protected cIniData configuration;

        private dConfigLoaded          configLoaded;
        private dConfigSaved           configSaved;
        private dConfigurationChanged  configurationChanged;

        #endregion

        #region Constructors

        /// <summary>
        /// Finalization goes through Close, so a worker still running is stopped.
        /// </summary>
        ~cEYE02DriverDemoBase()
        {
            Close();
        }

        public override void Close()
        {
            // The thread is stopped first, and that call returns only once the thread is Stopped,
            // so no request is mid-flight when the base class closes.
            stopCommunicationThread();
            base.Close();
        }


        private object signalsSendingEnabled(object[] _params, ref object _result1)
        {
            return null;
        }

        #endregion

        #region Overriden methods

        /// <summary>
        /// Default open hook: reports success with empty failure details.
        /// </summary>
        protected virtual bool EYE02Inicialization(out string _openFailureDetails)
        {
            _openFailureDetails = "";
            return true;
        }

        #endregion

        #region Interface iConfigurationCOM impl

        public event dConfigLoaded ConfigurationLoaded
        {
            // Synchronized on an instance accessor locks the object itself, so adding and removing
            // handlers on these three events are serialized with each other.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                configLoaded += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                configLoaded -= value;
            }
        }

        public event dConfigSaved ConfigurationSaved
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                configSaved += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                configSaved -= value;
            }
        }

        private void startCommunicationThread()
        {
            //Guard conditions
            if (communicationThread != null && communicationThread.ThreadState != ThreadState.Stopped) return;
            if (!Connected) return;

            //At first startup, load up the device configuration
            mre_cancelCommunication.Reset();
            // Queued before the thread starts, so the worker's first pass loads the configuration
            // and its completion raises the Internal change event.
            lock (configurationRequestQueueLock)
            {
                configurationRequestQueue.Enqueue(new cCommunicationRequest(cCommunicationRequest.eCommunicationType.GetParameters, new cCommunicationRequest.dCommunicationRequestFinished(configurationRequestQueue_Finished_InternalTrigger)));
            }

            //Start communication thread
            communicationThread = new Thread(communicationMain);
            communicationThread.Name = "Configuration thread";
            communicationThread.Start();
        }

        private void stopCommunicationThread()
        {
            //Guard conditions
            if (communicationThread == null || communicationThread.ThreadState == ThreadState.Stopped) return;

            //Abort ongoing communication and wait for the current communication to end
            mre_cancelCommunication.Set();  //Aborts the communication loop and all pending communication requests
            // Polls every 10 ms and sets the sleep event each time. The worker resets that event
            // after each wait, so a single Set could be swallowed before the worker sees the
            // cancel flag.
            while (communicationThread.ThreadState != ThreadState.Stopped)
            {
                mre_sleepCommunication.Set();
                Thread.Sleep(10);
            }

            //Delete all pending requests
            lock (configurationRequestQueueLock)
            {
                // Cleared only after the thread has stopped. Requests dropped here never get their
                // completion delegate called.
                configurationRequestQueue.Clear();
            }

            // Clearing the cache makes the GetParameters request queued by the next start read the
            // device again.
            configuration = null;
        }

        /// <summary>
        /// Reads the raw configuration bytes from the device and parses them into a cConfig_v2,
        /// which becomes the new cache and the request's Ini. With a null request the bytes are
        /// read but not parsed, and configLoaded receives the current cached value.
        /// </summary>
        private void getConfiguration(cCommunicationRequest request)
        {
            try
            {
                byte[] config_buffer = (this as iConfigurationCOM).GetDeviceConfiguration();

                if (request != null)
                {
                    request.Ini = configuration = new cConfig_v2(config_buffer);
                    request.Result = cCommunicationRequest.eCommunicationResult.OK;
                }

                // Raised on whichever thread runs the request: the worker for queued requests, the
                // caller for RunConfigurationRequest.
                if (configLoaded != null) configLoaded(configuration);
            }
            catch (Exception ex)
            {
                // Failures are logged and stored on the request instead of being thrown;
                // configLoaded is not raised.
                log.WriteErrorLine(eSyviRexErrorLevel.ERROR, "Failed to load device configuration - " + ex.Message);

                if (request != null)
                {
                    request.ErrorException = ex;
                    request.Result = cCommunicationRequest.eCommunicationResult.FAILED;
                }
            }
        }

        private void saveConfigSend2Device(byte[] _configFile1, byte[] _configFile2)
        {
            // Listeners get both buffers before the device write, so they see the data even if
            // that write later fails.
            if (configSaved != null) configSaved(_configFile1, _configFile2);
        }

        /// <summary>
        /// Dispatches on ComType and reports back through the request's Result, Data, Ini and
        /// ErrorException. Exceptions from device calls are caught per case, so the caller's loop
        /// keeps running.
        /// </summary>
        protected void processCommunicationRequest(ref cCommunicationRequest _comRequest)
        {
            log.WriteErrorLine(eSyviRexErrorLevel.DEBUG, "New configuration request:" + _comRequest.ComType);
            switch (_comRequest.ComType)
            {
                case cCommunicationRequest.eCommunicationType.None:
                // None and unknown types leave the request unchanged.
                default:
                    {
                        break;
                    }
                case cCommunicationRequest.eCommunicationType.GetParameters:
                    {
                        // A loaded cache answers without talking to the device.
                        if (configuration != null)
                        {
                            _comRequest.Ini = configuration;
                            _comRequest.Result = cCommunicationRequest.eCommunicationResult.OK;
                        }
                        else
                            getConfiguration(_comRequest);

                        break;
                    }
                // Unlike GetParameters, this always re-reads the device and replaces the cache.
                case cCommunicationRequest.eCommunicationType.GetConfiguration:
                    {
                        getConfiguration(_comRequest);
                        break;
                    }
                case cCommunicationRequest.eCommunicationType.SaveConfiguration:
                    {
                        // A save with no Ini fails before anything is written.
                        if (_comRequest.Ini == null)
                        {
                            log.WriteErrorLine(eSyviRexErrorLevel.DEBUG, "New configuration request :" + _comRequest.ComType + " Error Ini is null");
                            _comRequest.Result = cCommunicationRequest.eCommunicationResult.FAILED;
                            break;
                        }

                        byte[] _config1 = new byte[0];
                        byte[] _config2 = new byte[0];

                        // For a cConfig_v2 with a SIM group, the AUTOLANG, AUTOMMS, AUTOEML and
                        // AUTOPIN keys are moved into a separate ini that becomes the second
                        // buffer. They are deleted from the request's own Ini, which is changed in
                        // place. Example: SIM holding AUTOPIN and one other key X gives a second
                        // buffer with only SIM/AUTOPIN, while X stays in the main ini.
                        if (_comRequest.Ini is cConfig_v2 && _comRequest.Ini.ExistGroup("SIM"))
                        {
                            cIniData _configSim = new cIniData(new byte[0]);
                            
                            if (_comRequest.Ini["SIM"].ContainsPrm("AUTOLANG"))
                            {
                                _configSim["SIM"]["AUTOLANG"].Value = _comRequest.Ini["SIM"]["AUTOLANG"].Value;
                                _comRequest.Ini["SIM"].DeletePrm("AUTOLANG");
                            }

                            if (_comRequest.Ini["SIM"].ContainsPrm("AUTOMMS"))
                            {
                                _configSim["SIM"]["AUTOMMS"].Value = _comRequest.Ini["SIM"]["AUTOMMS"].Value;
                                _comRequest.Ini["SIM"].DeletePrm("AUTOMMS");
                            }

                            if (_comRequest.Ini["SIM"].ContainsPrm("AUTOEML"))
                            {
                                _configSim["SIM"]["AUTOEML"].Value = _comRequest.Ini["SIM"]["AUTOEML"].Value;
                                _comRequest.Ini["SIM"].DeletePrm("AUTOEML");
                            }

                            if (_comRequest.Ini["SIM"].ContainsPrm("AUTOPIN"))
                            {
                                _configSim["SIM"]["AUTOPIN"].Value = _comRequest.Ini["SIM"]["AUTOPIN"].Value;
                                _comRequest.Ini["SIM"].DeletePrm("AUTOPIN");
                            }

                            // The second buffer holds the whole text of the SIM-only ini, whereas
                            // the first holds only changed parameters.
                            _config2 = System.Text.Encoding.UTF8.GetBytes(_configSim.ToString().ToCharArray());
                        }
                         

                        // Only parameters that changed are sent in the first buffer.
                        _config1 = System.Text.Encoding.UTF8.GetBytes(_comRequest.Ini.ToStringChangesOnly().ToCharArray());
                        // With nothing changed and no SIM buffer, the save succeeds without a
                        // device write and without raising configSaved.
                        if (_config1.Length == 0)
                        {
                            if (_config2 == null || _config2.Length == 0)
                            {
                                _comRequest.Result = cCommunicationRequest.eCommunicationResult.OK;
                                break;
                            }
                        }

                        saveConfigSend2Device(_config1,_config2);

                        try
                        {
                            // Empty buffers are skipped. The first buffer is written first, and if
                            // that write fails the second is not attempted.
                            if (_config1.Length > 0 && !(this as iConfigurationCOM).SetDeviceConfiguration(_config1))
                            {
                                _comRequest.Result = cCommunicationRequest.eCommunicationResult.FAILED;
                            }
                            else if (_config2 != null && _config2.Length > 0 && !(this as iConfigurationCOM).SetDeviceConfiguration(_config2))
                            {
                                _comRequest.Result = cCommunicationRequest.eCommunicationResult.FAILED;
                            }
                            else
                                _comRequest.Result = cCommunicationRequest.eCommunicationResult.OK;
                        }
                        catch (Exception ex)
                        {
                            log.WriteErrorLine(eSyviRexErrorLevel.ERROR, "Failed to save device configuration - " + ex.Message);

                            _comRequest.ErrorException = ex;
                            _comRequest.Result = cCommunicationRequest.eCommunicationResult.FAILED;
                        }
                        break;
                    }
                case cCommunicationRequest.eCommunicationType.GetEvents:
                    {
                        try
                        {
                            // This class's own GetEventMask returns an empty array.
                            _comRequest.Data = (this as iEventMask).GetEventMask();
                            _comRequest.Result = cCommunicationRequest.eCommunicationResult.OK;
                        }
                        catch (Exception ex)
                        {
                            log.WriteErrorLine(eSyviRexErrorLevel.ERROR, "Failed to load event mask description - " + ex.Message);

                            _comRequest.ErrorException = ex;
                            _comRequest.Result = cCommunicationRequest.eCommunicationResult.FAILED;
                        }
                        break;
                    }
                case cCommunicationRequest.eCommunicationType.GetClock:
                    {
                        // Without the clock interface the request fails and the method returns at
                        // once.
                        if (!(this is iRealTimeClock))
                        {
                            _comRequest.Result = cCommunicationRequest.eCommunicationResult.FAILED;
                            return;
                        }

                        try
                        {
                            // The device clock value is stored in Data.
                            _comRequest.Data = (this as iRealTimeClock).GetRealTimeClock();
                        }
                        catch (Exception ex)
                        {
                            log.WriteErrorLine(eSyviRexErrorLevel.ERROR, "Failed to get realtime clock - " + ex.Message);

                            _comRequest.ErrorException = ex;
                            _comRequest.Result = cCommunicationRequest.eCommunicationResult.FAILED;
                        }
                        break;
                    }

                case cCommunicationRequest.eCommunicationType.GetLanguages:
                    {
                        // Without language support the request fails and the method returns at
                        // once.
                        if (!(this is iLanguageManagement))
                        {
                            _comRequest.Result = cCommunicationRequest.eCommunicationResult.FAILED;
                            return;
                        }

                        try
                        {
                            _comRequest.Data = (this as iLanguageManagement).GetLanguages();
                        }
                        catch (Exception ex)
                        {
                            log.WriteErrorLine(eSyviRexErrorLevel.ERROR, "Failed to get languages - " + ex.Message);

                            _comRequest.ErrorException = ex;
                            _comRequest.Result = cCommunicationRequest.eCommunicationResult.FAILED;
                        }
                        break;
                    }
                case cCommunicationRequest.eCommunicationType.GetAudioMenu:
                    {
                        // Without audio menu support the request fails and the method returns at
                        // once.
                        if (!(this is iAudioMenu))
                        {
                            _comRequest.Result = cCommunicationRequest.eCommunicationResult.FAILED;
                            return;
                        }

                        try
                        {
                            _comRequest.Data = (this as iAudioMenu).GetAudioMenuList();
                        }
                        catch (Exception ex)
                        {
                            log.WriteErrorLine(eSyviRexErrorLevel.ERROR, "Failed to get audio menu list - " + ex.Message);

                            _comRequest.ErrorException = ex;
                            _comRequest.Result = cCommunicationRequest.eCommunicationResult.FAILED;
                        }
                        break;
                    }
                case cCommunicationRequest.eCommunicationType.SetClock:
                    {
                        if (!(this is iRealTimeClock))
                        {
                            _comRequest.Result = cCommunicationRequest.eCommunicationResult.FAILED;
                            return;
                        }

                        // Data must hold a boxed DateTime. Another type, or null, throws during
                        // the cast, which is caught and reported as FAILED.
                        try
                        {
                            (this as iRealTimeClock).SetRealTimeClock((DateTime)_comRequest.Data);
                        }
                        catch (Exception ex)
                        {
                            log.WriteErrorLine(eSyviRexErrorLevel.ERROR, "Failed to set realtime clock - " + ex.Message);

                            _comRequest.ErrorException = ex;
                            _comRequest.Result = cCommunicationRequest.eCommunicationResult.FAILED;
                        }
                        break;
                    }
                case cCommunicationRequest.eCommunicationType.FactoryReset:
                    {
                        try
                        {
                            // The device's boolean answer maps straight to OK or FAILED.
                            if ((this as iConfigurationCOM).FactoryReset())
                                _comRequest.Result = cCommunicationRequest.eCommunicationResult.OK;
                            else
                                _comRequest.Result = cCommunicationRequest.eCommunicationResult.FAILED;
                        }
                        catch (Exception ex)
                        {
                            log.WriteErrorLine(eSyviRexErrorLevel.ERROR, "Factory reset failed - " + ex.Message);

                            _comRequest.ErrorException = ex;
                            _comRequest.Result = cCommunicationRequest.eCommunicationResult.FAILED;
                        }
                        break;
                    }
            }
        }


        /// <summary>
        /// Worker loop: ends when cancellation is signalled or the connection drops, and handles at
        /// most one request per pass.
        /// </summary>
        private void communicationMain()
        {
            while (!mre_cancelCommunication.WaitOne(0, false) && Connected)
            {
                //Step 1: Get communication request
                cCommunicationRequest request = null;
                lock (configurationRequestQueueLock)
                {
                    // Only the dequeue is locked; processing runs outside the lock so callers
                    // queuing requests never wait on device I/O.
                    if (configurationRequestQueue.Count > 0) request = configurationRequestQueue.Dequeue();
                }

                //Step 2: Process communication request
                if (request != null)
                {
                    processCommunicationRequest(ref request);
                    
                    // The completion delegate runs on the worker thread, so handlers must not
                    // assume the UI thread.
                    if (request.CommunicationFinished != null) request.CommunicationFinished(request);
                }

                //Step 3: Sleep for 1 second
                mre_sleepCommunication.WaitOne(1000, false);
                // Reset after each wait so the next pass sleeps again. Example: three requests
                // queued with one Set wake the worker for the first, but the second and third each
                // wait up to one second unless more Sets arrive.
                mre_sleepCommunication.Reset();
            }
        }

        /// <summary>
        /// Drops every pending request without calling its completion delegate; a request already
        /// being processed still completes.
        /// </summary>
        public void CancelAllRequests()
        {
            lock (configurationRequestQueueLock)
            {
                configurationRequestQueue.Clear();
            }
        }

        public void Start()
        {
            // Does nothing while a worker is running or when not connected.
            startCommunicationThread();
        }

        public void Stop()
        {
            stopCommunicationThread();
        }

        public event dConfigurationChanged ConfigurationChangedDEV
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                configurationChanged += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                configurationChanged -= value;
            }
        }

        /// <summary>
        /// Queued requests run only while the worker runs; the Set wakes an idle worker so the
        /// request is handled without the one-second delay.
        /// </summary>
        public void RegisterConfigurationRequest(cCommunicationRequest _request)
        {
            lock (configurationRequestQueueLock)
            {
                configurationRequestQueue.Enqueue(_request);
            }
            mre_sleepCommunication.Set();
        }

        public void RunConfigurationRequest(cCommunicationRequest _request)
        {
            // Runs on the caller's thread, alongside the worker, and does not call the request's
            // completion delegate.
            processCommunicationRequest(ref _request);
        }


        /// <summary>
        /// The demo unit defines no events, so its event mask is empty.
        /// </summary>
        public int[] GetEventMask()
        {
            return new int[0];
        }

        public cIniData Configuration
        {
            // Null until a configuration has been loaded, and after a stop.
            get { return configuration; }
        }

        public cIniData Configuration_FromFile
        {
            // Returns the same cached object as Configuration.
            get { return configuration; }
        }

        public eResolution Resolution
        {
            get
            {
                // Falls back to IMG80x45 when nothing is loaded or the cache is not a cConfig_v2.
                if(configuration!=null && configuration is cConfig_v2)
                {
                    cConfig_v2 cf = configuration as cConfig_v2;
                    return cf.Camera.PRM_IMG_SIZE;

                }

                return eResolution.IMG80x45;
            }
        }

        #endregion


        #region Events notifications

        //Called from a different thread
        private void configInterface_ConfigurationChanged(object sender, EventArgs e)
        {
            // A device-side change queues a fresh read, and its completion raises the External
            // change event.
            lock (configurationRequestQueueLock)
            {
                configurationRequestQueue.Enqueue(new cCommunicationRequest(cCommunicationRequest.eCommunicationType.GetConfiguration, new cCommunicationRequest.dCommunicationRequestFinished(configurationRequestQueue_Finished_ExternalTrigger)));
            }
            mre_sleepCommunication.Set();
        }
        private void configurationRequestQueue_Finished_ExternalTrigger(cCommunicationRequest _comRequest)
        {
            // A failed read raises no change notification, so listeners only hear of
            // configurations that loaded.
            if (_comRequest.Result == cCommunicationRequest.eCommunicationResult.FAILED) return; //Communication failed
            if (configurationChanged != null) configurationChanged(eConfigurationChangedSource.External);

        }

        //Called from a different thread
        private void configurationRequestQueue_Finished_InternalTrigger(cCommunicationRequest _comRequest)
        { 
            // Completion of the GetParameters request queued at start: a failed load stays silent,
            // and a success is reported as Internal.
            if (_comRequest.Result == cCommunicationRequest.eCommunicationResult.FAILED) return; //Communication failed
            if (configurationChanged != null) configurationChanged(eConfigurationChangedSource.Internal);
        }

        #endregion
    }
}
