/*
 * Wraps one discovered block type: the type, the file it came from, one live instance built with
 * the parameterless constructor, and the Started flag the manager keeps. The two list classes hold
 * discovered types and loaded blocks.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.Log;
using static CybeRa.UIBlocks.LOG4NET;

namespace CybeRa.UIBlocks.UIBlockManager
{
    public class cUIBlockReflectionList: List<cUIBlockReflection> { }

    public class cUIBlockTypeList : List<cUIBlockType> { }

    public class cUIBlockType
    {
        public Type Type;
        public FileInfo File;
    }

    public class cUIBlockReflection
    {
        public cUIBlockReflection(cUIBlockType _uiBockType)
        {
            type = _uiBockType.Type;
            file = _uiBockType.File;
        }

        public bool Started
        {
            get { return started;  }
            set { started = value; }
        }


        /// <summary>
        /// File name and type name separated by a space, e.g. "CybeRa.UIBlocks.A.dll B".
        /// </summary>
        public string Key
        {
            get{
                return string.Format("{0} {1}", file.Name, type.Name);
            }
        }


        public Type Type
        {
            get { return type; }
        }

        public FileInfo File
        {
            get { return file; }
        }

        public iBlockInterface Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Looks only for a public parameterless constructor and throws cUIBlockManagerException
        /// without one. A repeat call disposes the current instance before building a new one, but
        /// does not reset Started.
        /// </summary>
        public void CreateInstance()
        {
            ConstructorInfo ctor = type.GetConstructor(new Type[] { });

            if (ctor == null)
                throw new cUIBlockManagerException(
                    string.Format("UI block ({0}) default constructor (no params) not found.", type.FullName));

            if(instance != null)
            {
                System.Diagnostics.Trace.WriteLine(string.Format("Dereference UIBlock {0} at {1}", instance.Name, DateTime.Now));
                string name = instance.Name;
                
                instance.Dispose();

                instance = null;
                // Runs after the old reference is dropped, so its finalizer can run before the
                // replacement is built.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            
            // Exceptions from the block's constructor arrive wrapped in TargetInvocationException.
            instance = (iBlockInterface)(ctor.Invoke(new object[] { }));
            System.Diagnostics.Trace.WriteLine(string.Format("New UIBlock {0} instanced at {1}", instance.Name, DateTime.Now));
        }

        private Type type;
        private FileInfo file;
        private iBlockInterface instance;
        private bool started;
    }
}
