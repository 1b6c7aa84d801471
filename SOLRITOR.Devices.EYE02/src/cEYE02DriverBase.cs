/*
 * Keeps an EYE02 device's configuration and several device queries behind one background worker
 * thread that drains a locked FIFO queue of cCommunicationRequest objects. Callers queue a request
 * with RegisterConfigurationRequest, or run it at once with RunConfigurationRequest.
 * processCommunicationRequest fills in its Result, Data, Ini or ErrorException, and the worker
 * then invokes its CommunicationFinished callback. The parsed device configuration is cached in
 * config: plain reads reuse it, forced reads replace it, and a successful write or a stop clears
 * it. Start needs an open connection and queues an initial read, while Stop and Close cancel the
 * worker, empty the queue and clear the cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Runtime.CompilerServices;
using SOLRITOR.Communication;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Utils.Ini;
using SOLRITOR.Devices.EYE02.Configuration;

namespace SOLRITOR.Devices.EYE02
{
    /// <summary>
    /// The driver for EYE02.
    /// </summary>
    public class cEYE02DriverBase : cBasicDriver, iConfigurationDEV
    {
        /// <summary>
        /// Disposes the object.
        /// </summary>
        ~cEYE02DriverBase()
        {
            // The finalizer reuses Close, so the worker is cancelled and the queue emptied even
            // when Stop was never called by the owner.
            Close();
        }
        /// <summary>
        /// Closes the driver object and disconnects from the EYE02 if it is connected.
        /// </summary>
        public override void Close()
        {
            // The worker is stopped and waited for before base.Close runs, so no queued request is
            // processed while the underlying connection is being closed.
            stopCommunicationThread();
            base.Close();
        }
        /// <summary>
        /// Communication method that enables sending of signals by the AT client.
        /// </summary>
        /// <param name="_params">Not used</param>
        /// <param name="_result1">Not used</param>
        /// <returns>Always null</returns>
        private object signalsSendingEnabled(object[] _params, ref object _result1)
        {
            // Runs through runATCommunication as a dCommunicationRequest delegate; both parameters
            // are ignored and only the AT client's flag is switched on.
            atClient.SignalsSendingEnabled = true;
            return null;
        }
        /// <summary>
        /// Initializes the device, called after successful connection.
        /// </summary>
        /// <param name="_openFailureDetails">Out param, in a case of a failure - this value should be set to describe the cause of the failure</param>
        /// <returns>True if inicialization is OK, false otherwise</returns>
        protected virtual bool EYE02Inicialization(out string _openFailureDetails)
        {
            _openFailureDetails = "";
            // Set on every initialization, so it overrides any period set earlier on the base
            // class.
            base.ConnectionCheckPeriod = 1000;
            try
            {
                // Any exception from this AT exchange makes initialization return false, and
                // _openFailureDetails keeps the empty value assigned above.
                runATCommunication(new dCommunicationRequest(signalsSendingEnabled), null);
            }
            catch
            {
                return false;
            }

            // Only drivers that also implement iConfigurationCOM hear device-side configuration
            // changes; the handler queues a forced re-read for the worker thread.
            if (this is iConfigurationCOM)
            {
                (this as iConfigurationCOM).ConfigurationChanged += new EventHandler(configInterface_ConfigurationChanged);
            }

            return true;
        }

        #region Configuration link (external code <-> internal code)
        /// <summary>
        /// Backing delegate for ConfigurationLoaded; getConfiguration invokes it with config after
        /// each device read that completes without an exception.
        /// </summary>
        private dConfigLoaded configLoaded;
        public event dConfigLoaded ConfigurationLoaded
        {
            // Synchronized accessors lock on the driver instance, so concurrent subscribe and
            // unsubscribe calls cannot lose a handler between Combine or Remove and the store.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                configLoaded = (dConfigLoaded)System.Delegate.Combine(configLoaded, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                configLoaded = (dConfigLoaded)System.Delegate.Remove(configLoaded, value);
            }
        }
        /// <summary>
        /// Backing delegate for ConfigurationSaved; saveConfigSend2Device invokes it with the
        /// written data before any device write of a ConfigurationWrite request.
        /// </summary>
        private dConfigSaved configSaved;
        public event dConfigSaved ConfigurationSaved
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                configSaved = (dConfigSaved)System.Delegate.Combine(configSaved, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                configSaved = (dConfigSaved)System.Delegate.Remove(configSaved, value);
            }
        }
        #endregion

        /// <summary>
        /// Cache of the last configuration parsed from the device. It is null until a read
        /// succeeds, and a successful write or stopCommunicationThread resets it to null, which
        /// sends the next ConfigurationRead to the device.
        /// </summary>
        protected cIniData config;

        #region Communication thread
        /// <summary>
        /// Runs communicationMain; a new Thread is created on each start once the previous one has
        /// reached Stopped.
        /// </summary>
        Thread communicationThread;
        /// <summary>
        /// Set to make communicationMain leave its loop; startCommunicationThread resets it so a
        /// restarted worker is not cancelled at once.
        /// </summary>
        ManualResetEvent mre_cancelCommunication = new ManualResetEvent(false);
        /// <summary>
        /// Wakes the worker from its wait of up to 1000 ms between passes; it is set whenever a
        /// request is queued and repeatedly while stopping.
        /// </summary>
        ManualResetEvent mre_sleepCommunication = new ManualResetEvent(false);

        /// <summary>
        /// Guards every access to configurationRequestQueue, which caller threads fill and the
        /// worker empties.
        /// </summary>
        object configurationRequestQueueLock = new object();
        Queue<cCommunicationRequest> configurationRequestQueue = new Queue<cCommunicationRequest>();

        private void startCommunicationThread()
        {
            // A second Start while the worker is alive returns here, so it does not create another
            // worker.
            if (communicationThread != null && communicationThread.ThreadState != ThreadState.Stopped) return;
            // Nothing starts without a connection; communicationMain also exits when Connected
            // turns false, after which Start must be called again.
            if (!Connected) return;

            mre_cancelCommunication.Reset();
            // The first queued item is a ConfigurationRead. When config is null, as after a stop,
            // this read goes to the device and fills the cache, and its internal-trigger callback
            // reports an Internal change.
            lock (configurationRequestQueueLock)
            {
                //confirmation of successfull connection
                configurationRequestQueue.Enqueue(
                (new cCommunicationRequest(cCommunicationRequest.eCommunicationType.ConfigurationRead, 
                    new cCommunicationRequest.dCommunicationRequestFinished(configurationRequestQueue_Finished_InternalTrigger))));
            }

            // The worker dequeues before its first wait, so this start-up read is processed at
            // once without a Set of the sleep event.
            communicationThread = new Thread(communicationMain);
            communicationThread.Name = "Configuration thread";
            communicationThread.Start();
        }
        private void stopCommunicationThread()
        {
            if (communicationThread == null || communicationThread.ThreadState == ThreadState.Stopped)
                return;

            // Blocks the caller until the worker has ended. The sleep event is set every 10 ms so
            // the worker never sits out its full 1000 ms wait, but a request being processed still
            // runs to completion. It must not be called from a CommunicationFinished callback,
            // because the worker would then wait for itself.
            mre_cancelCommunication.Set();
            while (communicationThread.ThreadState != ThreadState.Stopped)
            {
                mre_sleepCommunication.Set();
                Thread.Sleep(10);
            }
            // Requests still queued are dropped without their callbacks, and the cache is cleared
            // so a later start reads afresh from the device.
            lock (configurationRequestQueueLock)
            {
                configurationRequestQueue.Clear();
            }
            config = null;
        }
        /// <summary>
        /// Reads the raw configuration through iConfigurationCOM and parses it as cConfig_v2.
        /// config and the request are updated only when a request is given, but both events fire
        /// either way with whatever config then holds.
        /// </summary>
        private void getConfiguration(cCommunicationRequest request)
        {
            try
            {
                byte[] configFile = (this as iConfigurationCOM).GetDeviceConfiguration();
                if (request != null)
                {
                    request.Ini = config = new cConfig_v2(configFile);
                    request.Result = cCommunicationRequest.eCommunicationResult.Ok;
                }

                // Listeners hear ConfigurationLoaded first, then ConfigurationChangedDEV as
                // Internal; the queued request's CommunicationFinished callback runs only after
                // both return.
                if (configLoaded != null)
                {
                    configLoaded(config);
                }
                if (configurationChangedDEV != null) 
                {
                    configurationChangedDEV(eConfigurationChangedSource.Internal);
                }
            }
            catch (Exception e)
            {
                // A failed read or parse leaves config unchanged and raises neither event; the
                // request carries the exception for its callback.
                log.WriteErrorLine(eSyviRexErrorLevel.Error, "Failed to load device configuration - " + e.Message);
                if (request != null)
                {
                    request.ErrorException = e;
                    request.Result = cCommunicationRequest.eCommunicationResult.Error;
                }
            }
        }
        /// <summary>
        /// Handlers receive the main changes-only file and the SIM file with non-zero values; the
        /// SIM file holding values of 0 is not passed to them.
        /// </summary>
        private void saveConfigSend2Device(byte[] _configFile1, byte[] _configFile2)
        { 
            if(configSaved != null) configSaved(_configFile1, _configFile2);
        }
        protected void processCommunicationRequest(ref cCommunicationRequest _comRequest)
        {
            log.WriteErrorLine(eSyviRexErrorLevel.Debug, "New configuration request:" + _comRequest.ComType);
            switch (_comRequest.ComType)
            {
                case cCommunicationRequest.eCommunicationType.ConfigurationRead:
                    // A plain read is served from the cache when one exists, so it causes no
                    // device traffic and raises no events; only a cache miss reaches the device.
                    if (config != null)
                    {
                        _comRequest.Ini = config;
                        _comRequest.Result = cCommunicationRequest.eCommunicationResult.Ok;
                    }
                    else
                        getConfiguration(_comRequest);
                    break;
                // A forced read always goes to the device and replaces the cache, even when one is
                // present.
                case cCommunicationRequest.eCommunicationType.ConfigurationReadForced:                  
                    getConfiguration(_comRequest);
                    break;
                case cCommunicationRequest.eCommunicationType.ConfigurationWrite:
                    if (_comRequest.Ini == null)
                    {
                        log.WriteErrorLine(eSyviRexErrorLevel.Debug, "New configuration request :" + _comRequest.ComType + " Error Ini is null");
                        _comRequest.Result = cCommunicationRequest.eCommunicationResult.Error;
                        return;
                    }   
                    try
                    {
                        byte[] configFileInit = new byte[0]; // Initialization config - SIM part
                        byte[] configFileInit2 = new byte[0]; // Initialization config - SIM part - move the part to the right config file according to the value 0: Localization file, 1 or 2 : User file
                        //SIM part separation start (Autodetection)
                        if (_comRequest.Ini is cConfig_v2 && _comRequest.Ini.ExistGroup("SIM"))
                        {
                            // Each of AUTOLANG, AUTOMMS, AUTOEML and AUTOPIN that is present and
                            // changed is copied to cSimInitData2 when its value is "0" and to
                            // cSimInitData otherwise. It is then deleted from the request's Ini,
                            // so it stays out of the main file. This deletion changes the caller's
                            // own Ini object.
                            cIniData cSimInitData = new cIniData(new byte[0]);
                            cIniData cSimInitData2 = new cIniData(new byte[0]);

                            // For example, AUTOLANG changed to "0" and AUTOPIN changed to "1" give
                            // a cSimInitData2 holding AUTOLANG and a cSimInitData holding AUTOPIN,
                            // and neither key remains in the main file; keys that are not changed
                            // stay where they are.
                            if (_comRequest.Ini["SIM"].ContainsPrm("AUTOLANG") && _comRequest.Ini["SIM"]["AUTOLANG"].Changed)
                            {
                                if (_comRequest.Ini["SIM"]["AUTOLANG"].Value == "0")
                                    cSimInitData2["SIM"]["AUTOLANG"].Value = _comRequest.Ini["SIM"]["AUTOLANG"].Value;
                                else
                                    cSimInitData["SIM"]["AUTOLANG"].Value = _comRequest.Ini["SIM"]["AUTOLANG"].Value;
                                _comRequest.Ini["SIM"].DeletePrm("AUTOLANG");
                            }
                            if (_comRequest.Ini["SIM"].ContainsPrm("AUTOMMS") && _comRequest.Ini["SIM"]["AUTOMMS"].Changed)
                            {
                                if (_comRequest.Ini["SIM"]["AUTOMMS"].Value == "0")
                                    cSimInitData2["SIM"]["AUTOMMS"].Value = _comRequest.Ini["SIM"]["AUTOMMS"].Value;
                                else
                                    cSimInitData["SIM"]["AUTOMMS"].Value = _comRequest.Ini["SIM"]["AUTOMMS"].Value;
                                _comRequest.Ini["SIM"].DeletePrm("AUTOMMS");
                            }
                            if (_comRequest.Ini["SIM"].ContainsPrm("AUTOEML") && _comRequest.Ini["SIM"]["AUTOEML"].Changed)
                            {
                                if (_comRequest.Ini["SIM"]["AUTOEML"].Value == "0")
                                    cSimInitData2["SIM"]["AUTOEML"].Value = _comRequest.Ini["SIM"]["AUTOEML"].Value;
                                else
                                    cSimInitData["SIM"]["AUTOEML"].Value = _comRequest.Ini["SIM"]["AUTOEML"].Value;
                                _comRequest.Ini["SIM"].DeletePrm("AUTOEML");
                            }
                            if (_comRequest.Ini["SIM"].ContainsPrm("AUTOPIN") && _comRequest.Ini["SIM"]["AUTOPIN"].Changed)
                            {
                                if (_comRequest.Ini["SIM"]["AUTOPIN"].Value == "0")
                                    cSimInitData2["SIM"]["AUTOPIN"].Value = _comRequest.Ini["SIM"]["AUTOPIN"].Value;
                                else
                                    cSimInitData["SIM"]["AUTOPIN"].Value = _comRequest.Ini["SIM"]["AUTOPIN"].Value;		
                                _comRequest.Ini["SIM"].DeletePrm("AUTOPIN");
                            }
                            // Both SIM files are the UTF-8 text of the whole temporary objects;
                            // outside this branch they stay zero-length arrays and are skipped
                            // below.
                            configFileInit2 = Encoding.UTF8.GetBytes(cSimInitData2.ToString().ToCharArray());
                            configFileInit = Encoding.UTF8.GetBytes(cSimInitData.ToString().ToCharArray());
                        }
                        //SIM part separation end (Autodetection)

                        byte[] configFile = Encoding.UTF8.GetBytes(_comRequest.Ini.ToStringChangesOnly().ToCharArray());
                        //if empty config ini for SIM and rest of parameters => return ok
                        if (configFile.Length == 0 && (configFileInit == null || configFileInit.Length == 0) && (configFileInit2 == null || configFileInit2.Length == 0))
                        {
                            // With nothing changed anywhere, the request succeeds without raising
                            // ConfigurationSaved and without touching the device or the cache.
                            _comRequest.Result = cCommunicationRequest.eCommunicationResult.Ok;
                            return;
                        }
                        // ConfigurationSaved fires before any device write, so handlers see the
                        // data even when a later write fails.
                        saveConfigSend2Device(configFile, configFileInit);

                        // Device writes run in a fixed order: the SIM file with values of 0 first,
                        // then the main changes-only file, then the SIM file with other values.
                        // Empty files are skipped.
                        if (configFileInit2 != null && configFileInit2.Length > 0)
                        {
                            if (!(this as iConfigurationCOM).SetDeviceConfiguration(configFileInit2))
                            {
                                _comRequest.Result = cCommunicationRequest.eCommunicationResult.Error;
                                // The first failed write ends the request with Error. Later files
                                // are not sent and config keeps its old value, though earlier
                                // files may already be on the device.
                                break;
                            }
                        }
                        if (configFile.Length > 0)
                        {
                            if (!(this as iConfigurationCOM).SetDeviceConfiguration(configFile))
                            {
                                _comRequest.Result = cCommunicationRequest.eCommunicationResult.Error;
                                break;
                            }
                        }
                        if (configFileInit != null && configFileInit.Length > 0)
                        {
                            if (!(this as iConfigurationCOM).SetDeviceConfiguration(configFileInit))
                            {
                                _comRequest.Result = cCommunicationRequest.eCommunicationResult.Error;
                                break;
                            }
                        }
                        // The device tells no ^JCONFIG of the PC's own write: the cache is dropped,
                        // so the next ConfigurationRead reads what the device now holds.
                        config = null;
                        _comRequest.Result = cCommunicationRequest.eCommunicationResult.Ok;
                    }
                    catch (Exception e)
                    {
                        log.WriteErrorLine(eSyviRexErrorLevel.Error, "Failed to save device configuration - " + e.Message);
                        _comRequest.ErrorException = e;
                        _comRequest.Result = cCommunicationRequest.eCommunicationResult.Error;
                    }
                    break;
                case cCommunicationRequest.eCommunicationType.GetEventMask:
                    try
                    {
                        _comRequest.Data = (this as iEventMask).GetEventMask();
                        _comRequest.Result = cCommunicationRequest.eCommunicationResult.Ok;
                    }
                    catch (Exception e)
                    {
                        log.WriteErrorLine(eSyviRexErrorLevel.Error, "Failed to load event mask description - " + e.Message);
                        _comRequest.ErrorException = e;
                        _comRequest.Result = cCommunicationRequest.eCommunicationResult.Error;
                    }
                    break;
                case cCommunicationRequest.eCommunicationType.SetPGXY:
                    // Each capability case checks the interface first and returns Error without
                    // logging or an exception when the driver lacks it.
                    if (!(this is iPGXYControl)) 
                    { 
                        _comRequest.Result = cCommunicationRequest.eCommunicationResult.Error;
                        return;
                    }
                    try
                    {
                        // Data must be a bool[] of at least two items: input[0] picks PGX when
                        // true and PGY when false, and input[1] is the state to set. For example,
                        // {false, true} sets PGY to true. A wrong type or a shorter array throws
                        // and is reported as Error.
                        bool[] input = (bool[])_comRequest.Data;
                        if (input[0])
                        {
                            (this as iPGXYControl).SetPGXState(input[1]);
                        }
                        else
                        {
                            (this as iPGXYControl).SetPGYState(input[1]);
                        }
                    }
                    catch (Exception e)
                    {
                        log.WriteErrorLine(eSyviRexErrorLevel.Error, "Failed to set realtime clock - " + e.Message);
                        _comRequest.ErrorException = e;
                        _comRequest.Result = cCommunicationRequest.eCommunicationResult.Error;
                    }
                    break;
                case cCommunicationRequest.eCommunicationType.GetPGXY:
                    if (!(this is iPGXYControl))
                    {
                        _comRequest.Result = cCommunicationRequest.eCommunicationResult.Error;
                        return;
                    }
                    try
                    {
                        bool stateX;
                        (this as iPGXYControl).GetPGXState(out stateX);
                        bool stateY;
                        (this as iPGXYControl).GetPGYState(out stateY);
                        // Data comes back as {X state, Y state}: the same two-item bool[] shape
                        // SetPGXY reads, but index 0 here is a state, not a selector.
                        _comRequest.Data = new bool[] {stateX, stateY };
                    }
                    catch (Exception e)
                    {
                        log.WriteErrorLine(eSyviRexErrorLevel.Error, "Failed to get realtime clock - " + e.Message);
                        _comRequest.ErrorException = e;
                        _comRequest.Result = cCommunicationRequest.eCommunicationResult.Error;
                    }
                    break;
                case cCommunicationRequest.eCommunicationType.GetRealTimeClock:
                    if (!(this is iRealTimeClock))
                    { 
                        _comRequest.Result = cCommunicationRequest.eCommunicationResult.Error;
                        return;
                    }
                    try
                    {
                        _comRequest.Data = (this as iRealTimeClock).GetRealTimeClock();
                    }
                    catch (Exception e)
                    {
                        log.WriteErrorLine(eSyviRexErrorLevel.Error, "Failed to get realtime clock - " + e.Message);
                        _comRequest.ErrorException = e;
                        _comRequest.Result = cCommunicationRequest.eCommunicationResult.Error;
                    }
                    break;
                case cCommunicationRequest.eCommunicationType.GetLanguages:
                    if (!(this is iLanguageManagement)) 
                    {
                        _comRequest.Result = cCommunicationRequest.eCommunicationResult.Error;
                        return;
                    }
                    try
                    {
                        _comRequest.Data = (this as iLanguageManagement).GetLanguages();
                    }
                    catch (Exception e)
                    {
                        log.WriteErrorLine(eSyviRexErrorLevel.Error, "Failed to get languages - " + e.Message);
                        _comRequest.ErrorException = e;
                        _comRequest.Result = cCommunicationRequest.eCommunicationResult.Error;
                    }
                    break;
                case cCommunicationRequest.eCommunicationType.GetAudio:
                    if (!(this is iAudioMenu))
                    {
                        _comRequest.Result = cCommunicationRequest.eCommunicationResult.Error;
                        return;
                    } 
                    try
                    {
                        _comRequest.Data = (this as iAudioMenu).GetAudioMenuList();
                    }
                    catch (Exception e)
                    {
                        log.WriteErrorLine(eSyviRexErrorLevel.Error, "Failed to get audio menu list - " + e.Message);
                        _comRequest.ErrorException = e;
                        _comRequest.Result = cCommunicationRequest.eCommunicationResult.Error;
                    }
                    break;
                case cCommunicationRequest.eCommunicationType.SetRealTimeClock:
                    if (!(this is iRealTimeClock))
                    {
                        _comRequest.Result = cCommunicationRequest.eCommunicationResult.Error;
                        return;
                    }
                    try
                    {
                        (this as iRealTimeClock).SetRealTimeClock( (DateTime) _comRequest.Data);
                    }
                    catch (Exception e)
                    {
                        log.WriteErrorLine(eSyviRexErrorLevel.Error, "Failed to set realtime clock - " + e.Message);
                        _comRequest.ErrorException = e;
                        _comRequest.Result = cCommunicationRequest.eCommunicationResult.Error;
                    }
                    break;
                case cCommunicationRequest.eCommunicationType.FactoryReset:
                    try
                    {
                        // The boolean returned by FactoryReset becomes Ok or Error; an exception
                        // is logged and also stored on the request.
                        if ((this as iConfigurationCOM).FactoryReset())
                            _comRequest.Result = cCommunicationRequest.eCommunicationResult.Ok;
                        else
                            _comRequest.Result = cCommunicationRequest.eCommunicationResult.Error;
                    }
                    catch (Exception e)
                    {
                        log.WriteErrorLine(eSyviRexErrorLevel.Error, "Factory reset failed - " + e.Message);
                        _comRequest.ErrorException = e;
                        _comRequest.Result = cCommunicationRequest.eCommunicationResult.Error;
                    }
                    break;
            }
        }
        private void communicationMain()
        {
            // The loop ends on cancel or when the connection drops. In the second case, queued
            // requests stay queued for the next worker unless Stop or CancelAllRequests drops
            // them.
            while (!mre_cancelCommunication.WaitOne(0, false) && Connected)
            {
                cCommunicationRequest comRequest = null;
                // One request is taken per pass, and the lock is released before processing, so
                // callers can keep queueing while a slow device call runs.
                lock (configurationRequestQueueLock)
                {
                    if (configurationRequestQueue.Count > 0)
                        comRequest = configurationRequestQueue.Dequeue();
                }

                if (comRequest != null)
                {   
                    processCommunicationRequest(ref comRequest);
                    // The callback runs on the worker thread, so a slow callback delays every
                    // later request.
                    if (comRequest.CommunicationFinished != null)
                        comRequest.CommunicationFinished(comRequest);
                }
                
                // The Reset makes each pass end early only if a Set arrived since the last Reset.
                // For example, with three requests registered together, the first wait returns at
                // once, but the wait after the second lasts up to 1000 ms before the third is
                // taken.
                mre_sleepCommunication.WaitOne(1000, false);
                mre_sleepCommunication.Reset();
            }
        }
        /// <summary>
        /// Drops pending requests without calling their CommunicationFinished callbacks; a request
        /// already being processed still completes.
        /// </summary>
        public void CancelAllRequests()
        {
            lock (configurationRequestQueueLock)
            {
                configurationRequestQueue.Clear();
            }
        }
        /// <summary>
        /// Needs an open connection and does nothing while a worker is alive; see
        /// startCommunicationThread.
        /// </summary>
        public void Start()
        {
            startCommunicationThread();
        }
        public void Stop()
        {
            stopCommunicationThread();
        }
        #endregion

        #region iConfigurationDEV Members
        /// <summary>
        /// Fires with Internal from getConfiguration after each device read, and from the finished
        /// callbacks with Internal or External depending on which path queued the read.
        /// </summary>
        private dConfigurationChanged configurationChangedDEV;
        public event dConfigurationChanged ConfigurationChangedDEV
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                configurationChangedDEV = (dConfigurationChanged)System.Delegate.Combine(configurationChangedDEV, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                configurationChangedDEV = (dConfigurationChanged)System.Delegate.Remove(configurationChangedDEV, value);
            }
        }

        /// <summary>
        /// Queues the request and wakes the worker. The result arrives only through the request's
        /// CommunicationFinished callback, which is never called if the queue is cleared first.
        /// </summary>
        public void RegisterConfigurationRequest(cCommunicationRequest _request)
        {
            lock (configurationRequestQueueLock)
            {
                configurationRequestQueue.Enqueue(_request);
            }
            mre_sleepCommunication.Set();
        }
        /// <summary>
        /// Processes the request at once on the caller's thread, bypassing the queue and the
        /// worker. CommunicationFinished is not invoked, so the caller reads Result from the
        /// request after this returns.
        /// </summary>
        public void RunConfigurationRequest(cCommunicationRequest _request)
        {
            processCommunicationRequest(ref _request);
        }
        /// <summary>
        /// Returns the cache as it stands: null before the first read and after a write or a stop.
        /// </summary>
        public cIniData Configuration
        {
            get
            {
                return config;
            }
        }
        /// <summary>
        /// Returns the same cached object as Configuration; nothing is read from a file here.
        /// </summary>
        public cIniData Configuration_FromFile
        {
            get
            {
                return config;
            }
        }
        public eResolution Resolution
        {
            get
            {
                // Uses the camera image size of a cached cConfig_v2; with no cache, or another
                // cIniData type, the value below is returned.
                if (config !=  null && config is cConfig_v2)
                {
                    cConfig_v2 c = config as cConfig_v2;
                    return c.Camera.PRM_IMG_SIZE;
                }
				return eResolution._640_480; // default value
            }
        }
        #endregion

        private void configInterface_ConfigurationChanged(object sender, EventArgs e)
        {
            // A device-side change queues a forced read, so the cache is refreshed even when one
            // exists, then wakes the worker.
            lock (configurationRequestQueueLock)
            {
                configurationRequestQueue.Enqueue
                    (new cCommunicationRequest(cCommunicationRequest.eCommunicationType.ConfigurationReadForced,
                    new cCommunicationRequest.dCommunicationRequestFinished(configurationRequestQueue_Finished_ExternalTrigger)));
            }
            mre_sleepCommunication.Set();
        }
        /// <summary>
        /// Runs on the worker after a forced read queued by a device change. A failed read reports
        /// nothing; otherwise listeners get External right after the Internal already raised by
        /// getConfiguration.
        /// </summary>
        private void configurationRequestQueue_Finished_ExternalTrigger(cCommunicationRequest _comRequest)
        {
            if (_comRequest.Result == cCommunicationRequest.eCommunicationResult.Error)
                return;

            if (configurationChangedDEV != null) configurationChangedDEV(eConfigurationChangedSource.External);
        }
        /// <summary>
        /// Completion of the start-up read. On success listeners get Internal, which follows the
        /// Internal from getConfiguration only when the read went to the device instead of the
        /// cache.
        /// </summary>
        private void configurationRequestQueue_Finished_InternalTrigger(cCommunicationRequest _comRequest)
        {
            if (_comRequest.Result == cCommunicationRequest.eCommunicationResult.Error)
                return;

            if (configurationChangedDEV != null) configurationChangedDEV(eConfigurationChangedSource.Internal);
        }
    }
}
