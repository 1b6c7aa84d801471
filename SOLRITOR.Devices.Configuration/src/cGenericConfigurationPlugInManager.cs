using System;
using SOLRITOR.Utils;
using System.Reflection;
using System.Windows.Forms;
using LangSupport;

namespace SOLRITOR.Devices.Configuration
{
    /// <summary>
    /// ISPdevices plug-in manager.
    /// </summary>
    public class cGenericConfigurationPlugInManager : cBasicPlugInManager
    {
        /// <summary>
        /// Name of the plug-ins interface.
        /// </summary>
        private const string INTERFACE_NAME = "iDeviceSupportChecker";

        /// <summary>
        /// Device type passed to every candidate plug-in's single-argument IsDeviceSupported check.
        /// </summary>
        private string deviceType;

        /// <summary>
        /// Constructor.
        /// </summary>
        public cGenericConfigurationPlugInManager(string aDeviceType)
            : base(SEARCHING_DIRECTORY, INTERFACE_NAME, PLUGIN_GDP04FILE_MASK)
        {
            deviceType = aDeviceType;
            // Only "BTP-06" switches to its own plug-in file; every other device type keeps the
            // GDP04 mask given to the base constructor.
            switch (deviceType)
            {
                case "BTP-06":
                    FileMask = PLUGIN_BTP06FILE_MASK;
                    break;
            }
        }

        /// <summary>
        /// Definition of the searching directory. This is exdcutable
        /// directory.
        /// </summary>
        private static string SEARCHING_DIRECTORY = AppDomain.CurrentDomain.BaseDirectory;
        private const string PLUGIN_GDP04FILE_MASK = "CybeRa.UIBlocks.Configuration.GDP04.dll";
        private const string PLUGIN_BTP06FILE_MASK = "CybeRa.UIBlocks.Configuration.BTP06.dll";

        /// <summary>
        /// This method checks plug-in.
        /// </summary>
        /// <param name="typ">Instance of <see cref="System.Type"/> class that
        /// represents plug-in.</param>
        /// <returns>Returns <b>true</b> if <paramref name="typ" /> class
        /// implements all plug-ins interfaces. Else returns <b>false</b>.</returns>
        /// <seealso cref="checkPlugIn"/>
        protected override bool checkPlugIn(Type typ)
        {
            // A type passes only if it is concrete, has a public parameterless constructor,
            // exposes both methods, reports itself a basic configuration manager and supports the
            // device type.
            bool bRes = false;
            if (typ.IsAbstract)
            {
                return false;
            }

            //Find constructor
            Type[] CtorTypes = new Type[0];
            // A public parameterless constructor is required because the candidate is instantiated
            // here with no arguments.
            ConstructorInfo ctor = typ.GetConstructor(CtorTypes);
            if (ctor == null)
            {
                return false;
            }

            // Find necessary methods

            // IsDeviceSupported
            MethodInfo mi = typ.GetMethod(
                    "IsDeviceSupported",
                    new Type[] { typeof(Object) });
            if (mi == null)
            {
                return false;
            }
            // IsBasicConfigurationManager
            mi = typ.GetMethod(
                    "IsBasicConfigurationManager",
                    new Type[] { });
            if (mi == null)
            {
                return false;
            }

            //If all is OK try create instance of the class.
            iDeviceSupportChecker plugIn = (iDeviceSupportChecker)ctor.Invoke(
                null);

            // test, if it is a basic configuration manager
            if (plugIn.IsBasicConfigurationManager() == false)
            {
                return false;
            }

            // The check instantiates the plug-in, so its constructor runs for every candidate type
            // that gets this far.
            if (plugIn.IsDeviceSupported(deviceType))
            {
                bRes = true;
            }

            plugIn = null;

            return bRes;
        }


    }
}
