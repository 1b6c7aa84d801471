using SOLRITOR.Communication;
using CybeRa.UIBlocks.Interfaces.DeviceManager;

namespace CybeRa.UIBlocks.Interfaces.Log
{
    /// <summary>
    /// A higher number means more severe: Error is 4 and Data is 1. Numeric comparisons against a
    /// threshold depend on this order.
    /// </summary>
    public enum eLogLevel
    {
        Error = 4,
        Warning = 3,
        Info = 2,
        Data= 1,

        // Names the blocks use for the levels above.
        ERROR = Error, error = Error, eError = Error, logERROR = Error, exception = Error, Urgent = Error,
        WARNING = Warning, LL_WARNING = Warning,
        INFO = Info, info = Info, LL_INFO = Info, normal = Info, NORMAL = Info, Log = Info,
        DEBUG = Data, Debug = Data, debug = Data, DEBUG_INFO = Data, Full = Data
    }

    /// <summary>
    /// Provides facility to comfortable view of Application log 
    /// </summary>
    public interface iLogInterface
    {
        /// <summary>
        /// Writes text to log file
        /// </summary>
        void Write(string _text, eLogLevel _logLevel);

        /// <summary>
        /// Writes text to log file, with device related information
        /// </summary>
        void Write_DeviceRelated(string _text, iDevice _device, eLogLevel _logLevel);

        /// <summary>
        /// SOLRITOR Monitor has to be connected to logging facility
        /// </summary>
        void RegisterMonitor(cSyviRexMonitor _monitor);

        /// <summary>
        /// Remove monitor from list of  monitors connected to log
        /// </summary>
        void DeregisterMonitor(cSyviRexMonitor _monitor);

        /// <summary>
        /// Path to active log file folder
        /// </summary>
        string ActiveLogPath
        {
            // Paths are folders, not files.
            get;
        }


        /// <summary>
        /// Path to backup log file folder
        /// </summary>
        string BackupLogPath
        {
            get;
        }

    }
}
