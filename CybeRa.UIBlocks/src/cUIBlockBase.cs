/*
 * Base class for every block. The manager sets data paths and the Stopping flag through write-only
 * properties that store into protected fields. It reads Name, Ready and RequiredInterfaceNames,
 * and calls Start, Stop and CheckDatabaseStructure, whose default bodies do nothing.
 */
using System;
using CybeRa.UIBlocks.Interfaces;
using static CybeRa.UIBlocks.LOG4NET;
using System.Reflection;
using CybeRa.UIBlocks.UIBlockManager;
using System.Windows.Forms;
using CybeRa.UIBlocks.Interfaces.Log;

namespace CybeRa.UIBlocks
{
    public abstract class cUIBlockBase : iBlockInterface, IDisposable
    {
        /// <summary>
        /// Reads the abstract Name on the finalizer thread.
        /// </summary>
        ~cUIBlockBase()
        {
            System.Diagnostics.Trace.WriteLine(string.Format("UIBlock {0} released by the Garbage Collector at {1}", this.Name, DateTime.Now));
        }

        /// <summary>
        /// Empty by default. CreateInstance calls it before replacing an instance; override it to
        /// release resources.
        /// </summary>
        virtual public void Dispose() { }

        #region virtual properties
        /// <summary>
        /// Write-only. Derived blocks read the protected stopping field, which StopBlocks sets on
        /// all Ready blocks before any Stop call.
        /// </summary>
        virtual public bool Stopping
        {
            set
            {
                stopping = value;
            }
        }

        virtual public string ApplicationDataDirectory
        {
            set
            {
                dataDirectory = value;
            }
        }

        virtual public string ApplicationDatabaseConnectionString
        {
            set
            {
                databaseConnectionString = value;
            }
        }

        virtual public string ApplicationDatabaseFilePath
        {
            set
            {
                applicationDatabaseFilePath = value;
            }
        }

        virtual public string Version
        {
            get
            {
                Assembly asm = Assembly.GetAssembly(this.GetType());
                AssemblyName asmName = asm.GetName();
                return string.Format("{0}.{1}.{2}.{3}", asmName.Version.Major, asmName.Version.Minor, asmName.Version.Build, asmName.Version.Revision);
            }
        }
        #endregion

        #region abstract properties
        public abstract string[] RequiredInterfaceNames { get; }

        public abstract bool Ready { get; }

        public abstract string Name { get;  }

        public abstract void SetRequestedInterface(object _interface);
        #endregion

        #region virtual methods
        virtual public void Start() { }

        virtual public void Stop() { }

        virtual public void CheckDatabaseStructure() { }
        #endregion

        protected string dataDirectory;

        protected string databaseConnectionString;

        protected string applicationDatabaseFilePath;

        protected bool stopping;
    }
}
