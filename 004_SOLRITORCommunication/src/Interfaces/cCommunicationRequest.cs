using System;
using SOLRITOR.Utils.Ini;

namespace SOLRITOR.Communication.Interfaces
{
    /// <summary>
    /// request for some communication event
    /// </summary>
    public class cCommunicationRequest
    {
        public enum eCommunicationResult
        {
            OK,
            ERROR
        }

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
        }

        private eCommunicationType comType;
        private cIniData ini = null;
        private Object data = null;

        public delegate void dCommunicationRequestFinished(cCommunicationRequest _comRequest);

        private dCommunicationRequestFinished communicationFinished = null;
        private eCommunicationResult result = eCommunicationResult.OK;
        private Exception errorException = null;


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

        public dCommunicationRequestFinished CommunicationFinished
        {
            get { return communicationFinished; }
            set { communicationFinished = value; }
        }
    }
}
