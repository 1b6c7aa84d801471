/*
 * Finds a plug-in type in a directory by scanning files that match a file mask and loading each
 * one as an assembly. A type qualifies when it implements an interface with the configured name
 * and is accepted by the subclass's checkPlugIn. The first such type and its file name are
 * remembered in fields. Both ExistPlugin and GetPlugin rescan first. GetPlugin then creates an
 * instance through the constructor whose parameter types match the runtime types of the arguments
 * passed.
 */
using System;
using System.IO;
using System.Collections;
using System.Reflection;

namespace SOLRITOR.Utils
{
	/// <summary>
	/// This base class can be used to create plug-in managers for applications.
	/// </summary>
	public abstract class cBasicPlugInManager
	{
		/// <summary>
		/// Holds the bare file name, without directory, of the last assembly in which a type with
		/// the interface was found, even if checkPlugIn rejected that type. A scan that finds no
		/// such type leaves the earlier value.
		/// </summary>
		private String plugInFile;

		private string checkedDirectory;
		private string checkedInterfaceName;
		private Type typePlugIn;
		/// <summary>
		/// The constructor always overwrites this default.
		/// </summary>
		private string fileMask="*.dll";

		/// <param name="_directory">The directory that contains the plugins.</param>
		/// <param name="_interfaceName">The full name of the interface. Preferably the output of the method GetFullName of typeof(_interfaceName).</param>
		public cBasicPlugInManager(String _directory, String _interfaceName, String _fileMask)
		{			
			checkedDirectory = _directory;
			checkedInterfaceName = _interfaceName;
			fileMask = _fileMask;
		}

		public string CheckedInterface{get{return checkedInterfaceName;}}

		public String PlugInFileName
		{
			get{return plugInFile;}
		}

		public String FileMask
		{
			get {return fileMask;}
			set {fileMask = value;}
		}

		protected void fillPlugInList()
		{			
			fillPlugInList(checkedDirectory);
		}

		protected void fillPlugInList(String aPath) 
		{						
			ArrayList files = new ArrayList();
			fillPlugInList(aPath, ref files, fileMask);
		}

		protected void fillPlugInList(String aPath, ref ArrayList files, String aExtension)
		{						
			dirSearch(aPath, ref files, aExtension);
			plugInFile = checkAssembly(ref files);	
		}

		protected void dirSearch(String sDir, ref ArrayList files, String FileMask) 
		{	 
			String[] dirStructure;

			String[] paths = {sDir};
			
			// paths holds only sDir, so the loop runs once. GetFiles returns matches from that
			// directory alone, not from subdirectories.
			for(int i = 0; i < paths.Length; i ++) 
			{
				dirStructure = Directory.GetFiles(paths[i], FileMask);

				foreach(String file in dirStructure) 
				{
					files.Add(file);
				}
			}			
		}

		protected String checkAssembly(ref ArrayList files)
		{
			String path = "";

			foreach(String file in files)
			{
				Assembly asm;
				Type[] types;
								
				try
				{
					asm = Assembly.LoadFile(file);												
				}
				catch(FileLoadException)
				{
					// Files that cannot be loaded, or that are not managed assemblies, are
					// skipped.
					continue;
				}
				catch(BadImageFormatException)
				{				
					continue;
				}

				try
				{
					types = asm.GetTypes();
				}
				catch(System.Reflection.ReflectionTypeLoadException)
				{
					// An assembly is skipped as a whole if any of its types fails to load.
					continue;
				}

				foreach(Type type in types)
				{						
					if(type != null)
					{
						// The true argument makes the interface-name match ignore case.
						Type interface1 = type.GetInterface(checkedInterfaceName, true);

						if(interface1 != null)
						{	
							String filex = Path.GetFileName(file);								
							plugInFile = filex;

							if (checkPlugIn(type))
							{									
								path = file;									
								typePlugIn = type;

								// The first type that checkPlugIn accepts ends the scan, so file
								// order from GetFiles decides between candidates.
								return path;
							}
						}
					}						
				}
			}
			
			return path;
		}			
		
		/// <summary>
		/// Checks if the plugin can be created. This can be used to exclude, for example, base plugins or plugins based on the plugins base class. 
		/// </summary>
		protected abstract bool checkPlugIn(Type _typ);

		public virtual bool ExistPlugin()
		{
			fillPlugInList();

			if(PlugInFileName.Length == 0)
			{	
				return false;
			}

			return true;
		}

		/// <summary>
		/// Creates the plugin with the given parameters.
		/// </summary>
		public virtual object GetPlugin(object[] _parameters)
		{		
			object plugInObject = null;
			
			fillPlugInList();

			if(PlugInFileName.Length == 0)
			{
				return null;
			}

			try
			{                			
				Type[] parametertypes = new Type[_parameters.Length];				
				
				for(int i = 0; i < _parameters.Length; i ++)
				{					
					// Every argument must be non-null, because its runtime type is used to choose
					// the constructor.
					parametertypes[i] = _parameters[i].GetType();										
				}
				
				// Finds only a public constructor whose parameter types are exactly these types.
				// If none exists, GetPlugin returns null.
				ConstructorInfo con = typePlugIn.GetConstructor(parametertypes);
				if(con != null)
				{
					plugInObject = con.Invoke(_parameters);														
				}
				else
				{
					return null;
				}
			}
			catch(IOException e)
			{		
				if(e.InnerException != null)
				{
					e.InnerException.ToString();
				}
				else
				{
					e.ToString();
				}
			}
		
			return plugInObject;
		}						
	}
}
