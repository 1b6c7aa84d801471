/*
 * Finds block types in DLLs by interface name, then creates, configures, wires, starts and stops
 * them. The GET_AVAILABLE_* methods return a type list, which the constructor stores. LoadBlocks
 * creates an instance for each type, gives it the per-user data folder and database, and adds it
 * to uiBlocks. joinBlocks and joinObject pass providers to blocks whose RequiredInterfaceNames
 * they implement. The start and stop methods track each block's Started flag. Every member that
 * reads or changes uiBlocks holds uiBlocksLock.
 */
using System;
using static CybeRa.UIBlocks.LOG4NET;
using System.Reflection;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Collections;
using System.ComponentModel.Design;
using CybeRa.UIBlocks.Interfaces.Log;
using CybeRa.UIBlocks.Interfaces;


namespace CybeRa.UIBlocks.UIBlockManager
{
    public class cUIBlockManagerBase
    {
        #region Fields
        /// <summary>
        /// Blocks in load order; the join, start and stop loops visit them in this order.
        /// </summary>
        protected cUIBlockReflectionList uiBlocks = new cUIBlockReflectionList();

        /// <summary>
        /// Filled by AddStaticInterfaceObject and used by joinStaticObjects, both without
        /// uiBlocksLock.
        /// </summary>
        protected ArrayList staticInterfaceObjects = new ArrayList();

        protected Object uiBlocksLock = new Object();

        /// <summary>
        /// Replaced during LoadBlocks by the last loaded block that implements iLogInterface. It
        /// may stay null, which logWrite allows.
        /// </summary>
        protected iLogInterface log;

        private cUIBlockTypeList uiBlocksTypes;

        protected string databaseInitPath;
        #endregion Fields

        #region Helpers
        /// <summary>
        /// Returns a path one folder above LocalUserAppDataPath, which ends in the version folder,
        /// so every version uses the same file. If the file is missing, it is first created from
        /// the embedded resource bytes. An existing file is never overwritten.
        /// </summary>
        private string getDatabaseFilePath()
        {
            string path = Application.LocalUserAppDataPath + @"\..\CybeRa.sqlite";

            FileInfo fi = new FileInfo(path);

            if (!fi.Exists)
            {
                FileStream fs = fi.Open(FileMode.Create);
                fs.Write(CybeRa.UIBlocks.Properties.Resources.CybeRa, 0, CybeRa.UIBlocks.Properties.Resources.CybeRa.Length);
                fs.Close();
            }

            return path;
        }

        #endregion

        /// <summary>
        /// Called by LoadBlocks right after CreateInstance, so Instance is set. The paths are
        /// assigned before CheckDatabaseStructure so an override can use them. The connection
        /// string has the form "Data Source=&lt;path&gt;;Version=3;".
        /// </summary>
        internal virtual void configureBlock(cUIBlockReflection _block)
        {
            LOGGER.DebugFormat("ConfigureBlock key={0} type= START", _block.Key, _block.Type);
            _block.Instance.ApplicationDataDirectory = Application.LocalUserAppDataPath + @"\..\";
            _block.Instance.ApplicationDatabaseConnectionString = string.Format("Data Source={0};Version=3;", getDatabaseFilePath());
            _block.Instance.ApplicationDatabaseFilePath = getDatabaseFilePath();
            _block.Instance.CheckDatabaseStructure();
            LOGGER.DebugFormat("ConfigureBlock key={0} type= FINISHED", _block.Key, _block.Type);
        }

        #region GetAvailableBlocks

        /// <summary>
        /// Returns the non-abstract types that implement the named interface, taken from files
        /// named "CybeRa.UIBlocks*.dll" in _dllPath. Interfaces are matched by name only,
        /// case-sensitive. Files that fail to load are skipped silently. An empty folder gives an
        /// empty list.
        /// </summary>
        private static cUIBlockTypeList _GET_AVAILABLE_BLOCKS(string _dllPath, string _interfaceName)
        {

            cUIBlockTypeList blocksTypesColl = new cUIBlockTypeList();

            DirectoryInfo dllDi;

            // The DirectoryInfo constructor only checks the path string. A missing folder fails
            // later in GetFiles with DirectoryNotFoundException.
            try
            {
                dllDi = new DirectoryInfo(_dllPath);
            }
            catch (Exception ex)
            {
                throw new ArgumentException("_dllPath error", ex);
            }

            FileInfo[] availableDllFileInfos = dllDi.GetFiles("CybeRa.UIBlocks*.dll");
            // in name order, as Windows lists them (blocks start in this order: CybeRa.UIBlocks.AddressBookSync after the CybeRa.UIBlocks.AddressBook it uses)
            Array.Sort(availableDllFileInfos, (a, b) => string.Compare(a.Name, b.Name, StringComparison.OrdinalIgnoreCase));
            
            //scan all dll files
            foreach (FileInfo dllFi in availableDllFileInfos)
            {
                Assembly asm;
                try
                {
                    asm = Assembly.LoadFile(dllFi.FullName);
                }
                catch
                {
                    continue;
                }

                Type[] availableTypes;

                // A ReflectionTypeLoadException skips the whole assembly. Other exceptions from
                // GetTypes propagate.
                try
                {
                    availableTypes = asm.GetTypes();
                }
                catch (ReflectionTypeLoadException)
                {
                    continue;
                }

                //scan all types in dll
                foreach (Type t in availableTypes)
                {
                    if (t != null)
                    {
                        // GetInterface also finds interfaces inherited through base types. It
                        // throws AmbiguousMatchException if two implemented interfaces share the
                        // name.
                        Type implementationInterface = t.GetInterface(_interfaceName, false);

                        if (implementationInterface != null)
                        {
                            // LoadBlocks must construct every listed type. This check also drops
                            // interfaces that extend the named one.
                            if (!t.IsAbstract)
                            {
                                cUIBlockType  blockType = new cUIBlockType();

                                blockType.File = dllFi;
                                blockType.Type = t;

                                blocksTypesColl.Add(blockType);
                            }
                        }
                    }

                }
            }

            return blocksTypesColl;
        }

        /// <summary>
        /// Matches, among others, non-abstract subclasses of cUIBlockApplication, which implements
        /// this interface.
        /// </summary>
        public static cUIBlockTypeList GET_AVAILABLE_APPLICATION_BLOCKS(string _dllPath)
        {
            cUIBlockTypeList availableBlocks =  _GET_AVAILABLE_BLOCKS(_dllPath, "iApplicationBlockInterface");
            return availableBlocks;
        }

        public static cUIBlockTypeList GET_AVAILABLE_DEVICE_BLOCKS(string _dllPath)
        {
            return _GET_AVAILABLE_BLOCKS(_dllPath, "iDeviceBlockInterface");
        }

        #endregion

        #region Constructor
        public cUIBlockManagerBase(cUIBlockTypeList _uiBlocksTypes,iLogInterface _log)
        {
            log = _log;
            uiBlocksTypes = _uiBlocksTypes;
        }
        #endregion

        #region Blocks operations
        /// <summary>
        /// Creates, configures and registers one block per stored type, in list order. A type that
        /// throws ArgumentException is skipped. Any other exception ends the loop, leaving the
        /// earlier blocks registered. A second call adds another instance of every type.
        /// </summary>
        public virtual void LoadBlocks()
        {
            foreach (cUIBlockType uiBlockType in uiBlocksTypes)
            {
                cUIBlockReflection uiBlock;

                try
                {
                    uiBlock = new cUIBlockReflection(uiBlockType);
                    uiBlock.CreateInstance();
                    configureBlock(uiBlock);

                    // With several logging blocks, the last one loaded wins.
                    if (uiBlock.Instance is iLogInterface)
                    {
                        log = uiBlock.Instance as iLogInterface;
                    }
                }
                catch (ArgumentException)
                {
                    continue;
                }

                try
                {
                    lock (uiBlocksLock)
                    {
                        uiBlocks.Add(uiBlock);
                    }
                }
                catch (ArgumentException ex)
                {
                    throw new ArgumentException("Block already exists.", ex);
                }
            }
        }

        /// <summary>
        /// Returns the first block in load order that implements the named interface, or null. The
        /// caller must cast the result.
        /// </summary>
        public virtual object FindInterfaceBlock(string _requestedInterface)
        {
            lock (uiBlocksLock)
            {
                foreach (cUIBlockReflection block in uiBlocks)
                {
                    Type t = block.Type.GetInterface(_requestedInterface, false);

                    if (t != null)
                    {
                        return block.Instance;
                    }

                }

                return null;
            }
        }

        /// <summary>
        /// Passes _interface to every matching block, not only the first.
        /// </summary>
        public virtual void AddInterfaceToBlock(string _blockInterfaceName, object _interface)
        {
            lock (uiBlocksLock)
            {
                foreach (cUIBlockReflection block in uiBlocks)
                {
                    Type requestedInterface = block.Type.GetInterface(_blockInterfaceName, false);
                    if (requestedInterface != null)
                    {
                        
                        block.Instance.SetRequestedInterface(_interface);
                    }
                }
            }
        }

        /// <summary>
        /// Starts matching blocks that are not yet started, without checking Ready, unlike
        /// StartBlocks. Started is set before Start() runs, so if Start throws, later calls skip
        /// that block.
        /// </summary>
        public virtual void StartInterfaceBlock(string _requestedInterface)
        {
            lock (uiBlocksLock)
            {
                foreach (cUIBlockReflection block in uiBlocks)
                {
                    Type requestedInterface = block.Type.GetInterface(_requestedInterface, false);

                    if (requestedInterface != null)
                    {
                        if (block.Started != true)
                        {
                            LOGGER.DebugFormat("StartInterfaceBlock key={0} type= START", block.Key, block.Type);
                            block.Started = true;
                            block.Instance.Start();                            
                            LOGGER.DebugFormat("StartInterfaceBlock key={0} type= FINISHED", block.Key, block.Type);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For every pair of block and provider, passes the provider once for each required name it
        /// implements. A provider matching two names is therefore passed twice. A block is its own
        /// provider if _blocks2Join contains it.
        /// </summary>
        protected virtual void joinBlocks(cUIBlockReflectionList _blocks2Join)
        {
            lock (uiBlocksLock)
            {
                foreach (cUIBlockReflection block in uiBlocks)
                {
                    //iterate over all modules
                    foreach (cUIBlockReflection providerBlock in _blocks2Join)
                    {
                        //iterate over all required interfaces of module 1
                        foreach (string interfaceName in block.Instance.RequiredInterfaceNames)
                        {
                            //get interface which implements block 2

                            Type requestedInterface = providerBlock.Type.GetInterface(interfaceName, false);

                            //if block 2 implements the required interface
                            if (requestedInterface != null)
                            {                                
                                //assign module 2 interface into module 1 required interface
                                block.Instance.SetRequestedInterface(providerBlock.Instance);
                            }

                        }
                    }

                }
            }
        }

        /// <summary>
        /// Unlike joinBlocks, passes _object at most once per block, even when several required
        /// names match.
        /// </summary>
        protected virtual void joinObject(object _object)
        {
            lock (uiBlocksLock)
            {
                foreach (cUIBlockReflection block in uiBlocks)
                {
                    bool joinObj = false;

                    foreach (string interfaceName in block.Instance.RequiredInterfaceNames)
                    {
                        Type requestedInterface = _object.GetType().GetInterface(interfaceName, false);

                        //if the object implements the required interface
                        if (requestedInterface != null)
                        {
                            joinObj = true;
                        }
                    }

                    if (joinObj)
                    {
                        block.Instance.SetRequestedInterface(_object);
                    }
                }
            }
        }

        /// <summary>
        /// Has an effect only after LoadBlocks has filled uiBlocks.
        /// </summary>
        protected virtual void joinStaticObjects()
        {
            foreach (object obj in staticInterfaceObjects)
            {
                joinObject(obj);
            }
        }

        protected void logWrite(string _text, eLogLevel _level)
        {
            if (log != null)
            {
                log.Write(_text, _level);
            }
        }

        /// <summary>
        /// Works in two passes. First every Ready block gets Stopping = true, then each Ready block
        /// is stopped in load order. This way, blocks stopped later already know shutdown has
        /// begun. Blocks that are not Ready keep their Started flag.
        /// </summary>
        public void StopBlocks()
        {

            lock (uiBlocksLock)
            {

                logWrite("StopBlocks - start", eLogLevel.Info);

                foreach (cUIBlockReflection block in uiBlocks)
                {
                    if (block.Instance.Ready)
                    {
                        block.Instance.Stopping = true;
                    }
                }

                foreach (cUIBlockReflection block in uiBlocks)
                {
                    if (block.Instance.Ready)
                    {
                        string name;

                        name = block.Instance.Name;

                        logWrite("StopBlocks - " + name  + " stop start", eLogLevel.Info);

                        block.Instance.Stop();

                        block.Started = false;

                        logWrite("StopBlocks - " + name + " stoped", eLogLevel.Info);
                    }
                }

                logWrite("StopBlocks - finish", eLogLevel.Info);

            }
        }

        /// <summary>
        /// Starts each Ready block that is not yet started, in load order. A repeated call starts
        /// only blocks that have become Ready since.
        /// </summary>
        public virtual void StartBlocks()
        {
            lock (uiBlocksLock)
            {
                logWrite("StartBlocks - start", eLogLevel.Info);

                foreach (cUIBlockReflection block in uiBlocks)
                {
                    if ((block.Instance.Ready) && (block.Started == false))
                    {
                        string name;

                        name = block.Instance.Name;

                        logWrite("StopBlocks - " + name + " starting", eLogLevel.Info);

                        block.Instance.Start();

                        block.Started = true;

                        logWrite("StopBlocks - " + name + " started", eLogLevel.Info);
                    }
                }

                logWrite("StartBlocks - finish", eLogLevel.Info);
            }
        }

        /// <summary>
        /// The index advances only when a block is kept, because RemoveAt shifts the later entries
        /// down. For Ready values [false, false, true], index 0 is removed twice, then the last
        /// block is kept.
        /// </summary>
        public void RemoveNotReadyBlocks()
        {
            lock (uiBlocksLock)
            {
                int i = 0;
                while (i < uiBlocks.Count)
                {
                    cUIBlockReflection block = uiBlocks[i];

                    if (block.Instance.Ready == false)
                    {
                        uiBlocks.RemoveAt(i);
                    }
                    else
                    {
                        i++;
                    }
                }
            }
        }

        /// <summary>
        /// Returns an array copied under the lock; later changes to uiBlocks do not affect it.
        /// </summary>
        public virtual iBlockInterface[] GetUIBlocks()
        {
            ArrayList retObj = new ArrayList();

            lock (uiBlocksLock)
            {
                foreach (cUIBlockReflection block in uiBlocks)
                {
                    if (block.Instance != null)
                    {
                        retObj.Add(block.Instance);
                    }
                }
            }

            return (iBlockInterface[])retObj.ToArray(typeof(iBlockInterface));
        }

        /// <summary>
        /// Calls neither Stop nor Dispose on the blocks, and keeps staticInterfaceObjects.
        /// </summary>
        public void Clear()
        {
            lock (uiBlocksLock)
            {
                uiBlocks.Clear();
            }
        }

        public void AddStaticInterfaceObject(object _interfaceObj)
        {
            staticInterfaceObjects.Add(_interfaceObj);
        }
#endregion
    }
}
