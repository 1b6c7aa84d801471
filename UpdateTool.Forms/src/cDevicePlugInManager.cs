/*
 * Selects device communication plug-ins from the application folder for one given device. The base
 * class receives the search folder, the interface name and a file pattern, and this class
 * overrides checkPlugIn to decide whether a candidate type fits. A type passes only if it is
 * concrete, has a public parameterless constructor and an IsDeviceSupported method, and if an
 * instance of it reports that it supports the stored device model and version.
 */
using System;
using System.Windows.Forms;
using System.Reflection;

using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Communication.OBEX;

using SOLRITOR.Utils;

namespace UpdateTool.Forms
{
    /// <summary>
    /// Plug in Manager of device communication component.
    /// </summary>
    public class cDevicePlugInManager : cBasicPlugInManager
    {
        /// <summary>
        /// Directory name where cDevicePlugInManager will be searching for component library.
        /// </summary>
        private static string SEARCHING_DIRECTORY = AppDomain.CurrentDomain.BaseDirectory;
        
        /// <summary>
        /// Device interface name.
        /// </summary>
        private const string INTERFACE_NAME = "iBasicDevice";

        /// <summary>
        /// Information about the device the plug in must support.
        /// </summary>
        private cDeviceInfo deviceInfo;

        /// <summary>
        /// c-tor.
        /// </summary>
        public cDevicePlugInManager(cDeviceInfo _deviceInfo) :
            base(SEARCHING_DIRECTORY, INTERFACE_NAME, "SOLRITOR.Devices.*.dll")
        {
            // Kept so that checkPlugIn can ask each candidate about this specific device.
            deviceInfo = _deviceInfo;
        }

        /// <summary>
        /// Specific plug in check for device interface.
        /// </summary>
        /// <param name="typ"></param>
        /// <returns></returns>
        protected override bool checkPlugIn(Type typ)
        {
            // Stays false unless the created instance accepts the device.
            bool returnValue = false;

            // non desired assembly names
            if (PlugInFileName.ToUpper() == "SOLRITOR.Communication.dll".ToUpper())
            {
                // PlugInFileName comes from the base class, and both sides are upper-cased, so the
                // exclusion ignores case.
                return false;
            }

            if (typ.IsAbstract)
            {
                // An abstract type cannot be created, so it is rejected before its constructor is
                // looked up.
                return false;
            }

            // plugin types must have a parameterless constructor
            Type[] pType = new Type[] {};
            // An empty Type array asks for the public constructor that takes no arguments.
            ConstructorInfo cInfoDefault = typ.GetConstructor(pType);

            if (cInfoDefault == null)
            {
                return false;
            }

            // check for existence of IsDeviceSupported function
            MethodInfo mInfo = typ.GetMethod("IsDeviceSupported");
            
            // GetMethod finds only a public method with this name; a type without one is rejected
            // before any instance is created.
            if (mInfo == null)
            {
                return false;
            }

            // try to create new object
            iBasicDevice obj;
            // Invoking the constructor with null arguments creates the candidate, which is then
            // cast to the device interface.
            obj = (iBasicDevice) (cInfoDefault.Invoke(null)) as iBasicDevice;

            // The type is accepted only when the plug-in itself says it supports this device model
            // and version.
            if (obj.IsDeviceSupported(deviceInfo.DeviceModel, deviceInfo.SyviRexVersion))
            {
                returnValue = true;
            }

            obj = null;

            // The temporary instance is dropped, so only the answer is kept.
            return returnValue;
        }
    }
}
