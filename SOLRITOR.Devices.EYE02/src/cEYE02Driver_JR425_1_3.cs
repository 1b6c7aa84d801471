/*
 * Adds cached SD card state with change notification, plus audio menu and language list retrieval
 * over OBEX. After base initialization the driver subscribes to AT responses. While
 * DiskStateChanged has subscribers the response ^JSTATESDC is requested; when it arrives,
 * loadState fetches the state again into sd and raises the event. The SD properties fetch state
 * only while sd is null and otherwise return the cached value, so they show the last fetch or
 * notification.
 */
using System;
using System.Collections.Generic;
using SOLRITOR.Communication.ATCOMMANDS;
using static SOLRITOR.Communication.cBasicDriver;
using SOLRITOR.Devices.EYE02.OBEX;
using SOLRITOR.Communication.OBEX;
using SOLRITOR.Communication.Interfaces;

namespace SOLRITOR.Devices.EYE02
{
    /*!
     * \brief TypeInfo for EYE1 JR425.1.3 
     * \ingroup EYE
     */
    public class cEYE02Driver_JR425_1_3 : cEYE02Driver_JR425_1_2, iDataDiskStateInterface, iAudioMenu, iLanguageManagement
    {
        #region iDataDiskStateInterface
        #region events
        private void loadState(object _id)
        {
            // Only the ^JSTATESDC id is handled and any other id is ignored. The state is fetched
            // before the handlers run, so they read fresh values through the properties.
            switch (_id.ToString())
            {
                case "^JSTATESDC":
                    getSD();
                    if (sdStateChangedHandler != null)
                        sdStateChangedHandler(this, EventArgs.Empty);
                    break;
            }
        }
        void atClient_SD_OnRequestedResponseReceived(object sender, cRequestedResponseEventArgs e)
        {
            loadState(e.Id);
        }
        #endregion
          #region OBEX

        private long threadId;
        /// <summary>
        /// Cached disk state. It is null until the first fetch, and GetDataDiskState, getSD and
        /// each state-change notification replace it.
        /// </summary>
        private cVDataDiskState sd;

        private object getSD(object[] _params, ref object _result1)
        {
            return (obexClient as cObexClient_EYE02).GetDataDiskState();
        }

        private void getSD()
        {
            sd = (cVDataDiskState)runOBEXCommunication(new dCommunicationRequest(getSD), null);
        }

        //! Returns data disk state
        public cVDataDiskState GetDataDiskState()
        {
            // Unlike the properties, this always queries the device, and it also updates the
            // cache.
            return sd = (cVDataDiskState)runOBEXCommunication(new dCommunicationRequest(getSD), null);
        }
        #endregion

        #region SD Card Properties
        //! Check if SD is inserted.
        public bool Inserted
        {
            get
            {
                if (sd == null)
                    getSD();
                // If the fetch gives null, this reports not inserted; DiskCapacity and
                // FreeCapacity report 0 in the same case.
                return sd != null && sd.Inserted;
            }
        }
        //! Get disk capacity in bytes.
        public long DiskCapacity
        {
            get
            {
                if (sd == null)
                    getSD();
                return sd != null ? sd.Capacity : 0;
            }
        }

        //! Gets free space on SD
        public long FreeCapacity
        {
            get
            {
                if (sd == null)
                    getSD();
                return sd != null ? sd.FreeCapacity : 0;
            }
        }
        //! Gets a value indacting whether disk is formatted.
        public bool Formated
        {
            get
            {
                if (sd == null)
                    getSD();
                // True only when the state is exactly eFormated.Formated.
                return sd != null && sd.Formated == cVDataDiskState.eFormated.Formated;
            }
        }

        private EventHandler sdStateChangedHandler;
        //! SD Card state has changed - to call GetDataDiskState() or use Inserted, DiskCapacity, FreeCapacity and Formated properties. 
        public event EventHandler DiskStateChanged
        {
            add
            {
                // The response is requested only when the first handler is added and released when
                // the last one is removed; with no atClient nothing is registered.
                if (sdStateChangedHandler == null && atClient != null)
                    atClient.RequestedResponses.Add("^JSTATESDC");
                sdStateChangedHandler += value;
            }

            remove
            {
                sdStateChangedHandler -= value;
                if (sdStateChangedHandler == null && atClient != null)
                    atClient.RequestedResponses.Remove("^JSTATESDC");
            }
        }
        #endregion
        #endregion
        #region iAudioMenu
        private object getAudioMenuList(object[] _params, ref object _result1)
        {
            cAudioMenuList ret = (obexClient as cObexClient_EYE02).GetAudioMenuList();
            return ret;
        }
        
        public cAudioMenuList GetAudioMenuList()
        {
            cAudioMenuList ret = (cAudioMenuList)runOBEXCommunication(new dCommunicationRequest(getAudioMenuList), null);
            return ret;
        }
        #endregion
        #region iLanguageManagement
        private object getLanguageList(object[] _params, ref object _result1)
        {
            cVLangArray ret = (obexClient as cObexClient_EYE02).GetLanguages();
            return ret;
        }

        public cVLangArray GetLanguages()
        {
            cVLangArray ret = (cVLangArray)runOBEXCommunication(new dCommunicationRequest(getLanguageList), null);
            return ret;
        }
        #endregion

        #region iLanguageManagement
        /// <summary>
        /// SelectLanguage and the two underscore-prefixed members throw NotSupportedException; only
        /// GetLanguages reaches the device.
        /// </summary>
        public bool SelectLanguage(ushort _id)
        {
            throw new NotSupportedException();
        }

        public cVLangArray _GetLanguages()
        {
            throw new NotSupportedException();
        }

        public bool _SelectLanguage(ushort _id)
        {
            throw new NotSupportedException();
        }
        #endregion

        public cEYE02Driver_JR425_1_3()
            : base()
        {

        }

        protected override bool EYE02Inicialization(out string _openFailureDetails)
        {
            // On base failure this returns false with the base's failure details and does not
            // subscribe the SD handler; each successful call adds one subscription.
            if (!base.EYE02Inicialization(out _openFailureDetails))
                return false;
            atClient.OnRequestedResponseReceived += new dRequestedResponseReceivedEventHandler(atClient_SD_OnRequestedResponseReceived);
            return true;
        }

        public override bool IsDeviceSupported(string _devModel, string _devProtocol)
        {
            // Matches only the protocol JR425.1.3.
            return _devModel.ToUpper() == DEVICE_TYPE_NAME && _devProtocol.ToUpper() == "JR425.1.3";
        }
    }
}
