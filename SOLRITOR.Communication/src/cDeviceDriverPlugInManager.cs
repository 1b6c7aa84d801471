/*
 * Picks device driver plug-ins from SOLRITOR.Devices.*.dll in the application's base directory for
 * one device model and protocol. checkPlugIn accepts a type only if it is concrete and has a
 * public parameterless constructor and a public IsDeviceSupported method. A fresh instance, cast
 * to iBasicDevice, must also report support for the stored model and protocol.
 */
using System;
using System.Reflection;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Utils;

namespace SOLRITOR.Communication
{
    public class cDeviceDriverPlugInManager : cBasicPlugInManager
    {
        private const string INTERFACE_NAME = "iBasicDevice";
        private static string SEARCHING_DIRECTORY
            = AppDomain.CurrentDomain.BaseDirectory;

        private const string PLUGIN_FILE_MASK = "SOLRITOR.Devices.*.dll";
        private string deviceModel;
        private string syviRexProtocol;

        public
            cDeviceDriverPlugInManager(
                string _deviceModel,
                string _syviRexProtocol
            )
            : base(SEARCHING_DIRECTORY, INTERFACE_NAME, PLUGIN_FILE_MASK)
        {
            deviceModel = _deviceModel;
            syviRexProtocol = _syviRexProtocol;
        }

        protected override bool checkPlugIn(Type typ)
        {
            bool bIsSupported = false;
            if (typ.IsAbstract)
                return false;
            Type[] typarr = new Type[] { };
            ConstructorInfo cinf = typ.GetConstructor(typarr);
            if (cinf == null) return false;
            MethodInfo minf = typ.GetMethod("IsDeviceSupported");
            if (minf == null) return false;
            // The instance exists only for this check and is then dropped; a type that does not
            // implement iBasicDevice makes the cast throw InvalidCastException.
            object ob = cinf.Invoke(null);
            iBasicDevice ibd = (iBasicDevice)ob;

            if (ibd.IsDeviceSupported(deviceModel, syviRexProtocol))
                bIsSupported = true;
            ibd = null;

            return bIsSupported;
        }
    }
}
