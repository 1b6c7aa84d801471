/*
 * Describes one communication operation: what to do (the type), an optional INI configuration and
 * a free-form payload, and, once it has run, the outcome, any exception and the callback that
 * receives the request itself. All state sits in plain fields behind read-write properties, so the
 * same object is filled in by the caller, updated by whoever executes it, and handed back through
 * the dCommunicationRequestFinished delegate. Result starts as OK, so a request that nobody marks
 * as failed reads as successful.
 */
using System;
using SOLRITOR.Utils.Ini;

namespace SOLRITOR.Communication.Interfaces
{
    /// <summary>
    /// request for some communication event
    /// </summary>
    public class cCommunicationRequest
    {
        /// <summary>
        /// Many names share one underlying value, so value comparisons treat aliases as identical.
        /// For example, Result == FAILED is true when Result was set to ERROR. ToString on such a
        /// value may print any one of the names that share it.
        /// </summary>
        public enum eCommunicationResult
        {
            OK,
            ERROR,
            // names SOLRITOR.Devices.EYE02 and CybeRa.UIBlocks.Configuration.EYE02 use
            Ok = OK, SUCCESSFULL = OK, FINISHED = OK,
            Error = ERROR, FAILED = ERROR, Failed = ERROR, Failure = ERROR, FAILURE = ERROR, NegativeAck = ERROR, FailedComError = ERROR
        }

        /// <summary>
        /// Every alias maps onto a canonical member, so a switch can list only one name per value.
        /// None (-1) is the only alias with a value of its own.
        /// </summary>
        public enum eCommunicationType
        {
            GET_CONFIG,
            GET_CONFIG_FORCE_REFRESH, //forces read from media, not from cache
            SET_CONFIG,
            GET_EVENTMASK,
            SET_DATETIME,
            GET_DATETIME,
            FACTORY_RESET,
            GET_LANGUAGE_LIST,
            GET_AUDIOMENU_LIST,
            GET_PGXY,
            SET_PGXY,
            // names SOLRITOR.Devices.EYE02 and CybeRa.UIBlocks.Configuration.EYE02 use
            None = -1,
            GetParameters = GET_CONFIG, ConfigurationRead = GET_CONFIG, configuration = GET_CONFIG, READ = GET_CONFIG, READ_CONFIGURATION = GET_CONFIG,
            GetConfiguration = GET_CONFIG_FORCE_REFRESH, ConfigurationReadForced = GET_CONFIG_FORCE_REFRESH,
            GetNextPriorityConfig = GET_CONFIG_FORCE_REFRESH, RCT_SAVE_CONFIGURATION_TO_FILE = GET_CONFIG_FORCE_REFRESH,
            SaveConfiguration = SET_CONFIG, ConfigurationWrite = SET_CONFIG, configurationSet = SET_CONFIG, WRITE = SET_CONFIG,
            WRITE_CONFIGURATION = SET_CONFIG, Configuration_write = SET_CONFIG, ConfigChange = SET_CONFIG, Save = SET_CONFIG,
            GetEventMask = GET_EVENTMASK, GetEvents = GET_EVENTMASK, READ_EVENT_MASK = GET_EVENTMASK,
            SetRealTimeClock = SET_DATETIME, SetClock = SET_DATETIME, SetDateTime = SET_DATETIME,
            GetRealTimeClock = GET_DATETIME, GetClock = GET_DATETIME, READ_CURRENT_DATETIME = GET_DATETIME,
            FactoryReset = FACTORY_RESET,
            GetLanguages = GET_LANGUAGE_LIST, READ_LANGUAGE_LIST = GET_LANGUAGE_LIST,
            GetAudio = GET_AUDIOMENU_LIST, GetAudioMenu = GET_AUDIOMENU_LIST, READ_AUDIO_MENU_LIST = GET_AUDIOMENU_LIST,
            GetPGXY = GET_PGXY, READ_PGXY_STATE = GET_PGXY, SetPGXY = SET_PGXY, WRITE_PGXY_STATE = SET_PGXY,
        }

        private eCommunicationType comType;
        private cIniData ini = null;
        /// <summary>
        /// Untyped payload; the reader must cast it to whatever type the producer stored.
        /// </summary>
        private Object data = null;

        public delegate void dCommunicationRequestFinished(cCommunicationRequest _comRequest);

        private dCommunicationRequestFinished communicationFinished = null;
        private eCommunicationResult result = eCommunicationResult.OK;
        private Exception errorException = null;


        /// <summary>
        /// Leaves Ini and Data null; use the three-argument form or the setters when the operation
        /// needs configuration.
        /// </summary>
        public cCommunicationRequest(eCommunicationType _comType, dCommunicationRequestFinished _communicationFinished)
        {
            comType = _comType;
            communicationFinished = _communicationFinished;
        }

        public cCommunicationRequest(eCommunicationType _comType,
            dCommunicationRequestFinished _communicationFinished, cIniData _ini)
        {
            comType = _comType;
            ini = _ini;
            communicationFinished = _communicationFinished;
        }

        public eCommunicationType ComType
        {
            get { return comType; }
            set { comType = value; }
        }

        public cIniData Ini
        {
            get { return ini; }
            set { ini = value; }
        }

        public object Data
        {
            get { return data; }
            set { data = value; }
        }

        public eCommunicationResult Result
        {
            get { return result; }
            set { result = value; }
        }

        public Exception ErrorException
        {
            get { return errorException; }
            set { errorException = value; }
        }

        /// <summary>
        /// The callback receives this same request object, so it reads Result, ErrorException and
        /// Data from it rather than from separate arguments.
        /// </summary>
        public dCommunicationRequestFinished CommunicationFinished
        {
            get { return communicationFinished; }
            set { communicationFinished = value; }
        }
    }
}
