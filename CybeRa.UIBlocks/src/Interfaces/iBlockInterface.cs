using System;

namespace CybeRa.UIBlocks.Interfaces
{
    /// <summary>
    /// Script body that the frame runs with the given arguments.
    /// </summary>
    public delegate object dScriptHandler(object[] _arguments);

    /// <summary>
    /// Allows to aplication logic access to block.
    /// </summary>
    public interface iBlockInterface : IDisposable 
    {
        /// <summary>
        /// Interfaces this block needs; each is delivered through SetRequestedInterface.
        /// </summary>
        string[] RequiredInterfaceNames { get; }

        bool Ready { get; }

        string ApplicationDataDirectory { set; }

        string ApplicationDatabaseConnectionString { set; }

        string ApplicationDatabaseFilePath { set; }

        string Version { get; }
        
        string Name { get; }

        /// <summary>
        /// Write-only signal that the application is shutting down.
        /// </summary>
        bool Stopping { set; }

        void SetRequestedInterface(object _interface);

        /// <summary>
        /// Initializes and optionally handles unexpected requests of device.
        /// </summary>
        void Start();

        /// <summary>
        /// Stops device handling. Called after application termination.
        /// </summary>
        void Stop();

        void CheckDatabaseStructure();
    }
}
