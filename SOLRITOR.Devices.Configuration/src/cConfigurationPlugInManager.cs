using System;
using SOLRITOR.Utils;
using System.Reflection;
using System.IO;
using System.Windows.Forms;
using LangSupport;

namespace SOLRITOR.Devices.Configuration
{
    /// <summary>
    /// ISPdevices plug-in manager.
    /// </summary>
    public class cConfigurationPlugInManager : cBasicPlugInManager
    {
        /// <summary>
        /// Definition of the searching directory. This is exdcutable
        /// directory.
        /// </summary>
        private static string SEARCHING_DIRECTORY = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// Name of the plug-ins interface.
        /// </summary>
        private const string INTERFACE_NAME = "iDeviceSupportChecker";
        /// <summary>
        /// File mask of the plug-ins.
        /// </summary>
        private const string PLUGIN_FILE_MASK = "SOLRITOR.Devices.*.dll";

        /// <summary>
        /// Plug-ins are matched on both device type and configuration version.
        /// </summary>
        private string deviceType;
        private ushort configurationVersion;

        /// <summary>
        /// Constructor.
        /// </summary>
        public cConfigurationPlugInManager(string aDeviceType, ushort aConfigurationVersion)
            : base(SEARCHING_DIRECTORY, INTERFACE_NAME, PLUGIN_FILE_MASK)
        {
            configurationVersion = aConfigurationVersion;
            deviceType = aDeviceType;
        }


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
            bool bRes = false;
            // Candidates must be concrete, have a public parameterless constructor and expose
            // IsDeviceSupported(object, object).
            if (typ.IsAbstract)
            {
                return false;
            }

            //Find constructor
            Type[] CtorTypes = new Type[0];
            ConstructorInfo ctor = typ.GetConstructor(CtorTypes);
            if (ctor == null)
            {
                return false;
            }

            // Find necessary methods

            // IsDeviceSupported
            MethodInfo mi = typ.GetMethod(
                    "IsDeviceSupported",
                    new Type[] { typeof(Object), typeof(Object) });
            if (mi == null)
            {
                return false;
            }

            //If all is OK try create instance of the class.
            iDeviceSupportChecker plugIn = (iDeviceSupportChecker)ctor.Invoke(
                null);

            // The version is boxed as ushort, which the base IsDeviceSupported requires; another
            // integer type would always be unsupported.
            if (plugIn.IsDeviceSupported(deviceType, configurationVersion))
            {
                bRes = true;
            }

            plugIn = null;

            return bRes;
        }

    }
}
