using SOLRITOR.IO;

using SOLRITOR.Communication.ATCOMMANDS;
using SOLRITOR.Utils.Ini;
using SOLRITOR.Communication.OBEX;

using SOLRITOR.Utils;

namespace SOLRITOR.Communication.Interfaces 
{
	/// <summary>
    /// Provides device configuration capability on Add On GSM Modules and COM Modules.
	/// </summary>
    public interface iConfigurationDEV
    {

        event dConfigLoaded ConfigurationLoaded;
        event dConfigSaved ConfigurationSaved;

        /// <summary>
        /// Raised with the source that changed the configuration, internal or external.
        /// </summary>
        event dConfigurationChanged ConfigurationChangedDEV;  //DEV configuration uses this interface

        void CancelAllRequests();
        /// <summary>
        /// Register queues a request; Run carries it out.
        /// </summary>
        void RegisterConfigurationRequest(cCommunicationRequest _request);

        void RunConfigurationRequest(cCommunicationRequest _request);

        SOLRITOR.Utils.Ini.cIniData Configuration
        {
            get;
        }
         
        eResolution Resolution
        {
            get;
        }
         

        void Start();
        void Stop();
    }
}
