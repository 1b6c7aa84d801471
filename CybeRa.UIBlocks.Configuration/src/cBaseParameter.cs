/*
 * Holds the identity of one configuration parameter (device id, group id, parameter id, version
 * and type) and an untyped value, and builds its lookup key. Subclasses set the identity through
 * loadBaseParameter before the id properties or Key return anything other than null. The device
 * overload first maps the device to an id with GET_DEVICE_ID, so Key and GENERATE_KEY give the
 * same string for the same device and ids.
 */
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.Configuration;
using CybeRa.UIBlocks.Interfaces.DeviceManager;

namespace CybeRa.UIBlocks.Configuration
{
    public class cBaseParameter
    {
        #region private
            private string devId;
            private string groupId;
            private string paramId;
            private object value;
            private eParameterType paramType;
            private int paramVersion;
        #endregion

        #region protected
            /// <summary>
            /// Turns the device into its id string first, so a null device is stored as the general
            /// id.
            /// </summary>
            protected void loadBaseParameter(iDevice _device, string _groupId, string _paramId, int _paramVersion, eParameterType _paramType)
            {
                loadBaseParameter(GET_DEVICE_ID(_device), _groupId, _paramId, _paramVersion, _paramType);
            }
            /// <summary>
            /// Sets only the identity fields; Value is left as it was.
            /// </summary>
            protected void loadBaseParameter(string _devId, string _groupId, string _paramId, int _paramVersion, eParameterType _paramType)
            {
                devId = _devId;
                groupId = _groupId;
                paramId = _paramId;
                paramVersion = _paramVersion;
                paramType = _paramType;
            }
        #endregion
    
        #region properties
            public string DevId
            {
                get
                {
                    return devId;
                }
            }
            public string GroupId
            {
                get
                {
                    return groupId;
                }
            }
            public string ParamId
            {
                get 
                { 
                    return paramId; 
                }
            }
            /// <summary>
            /// Rebuilt on each read by plain concatenation with no separator, so devId "A", group
            /// "BC", param "D" and devId "AB", group "C", param "D" both give "ABCD".
            /// </summary>
            public string Key
            {
                get 
                { 
                    return GENERATE_KEY(devId, groupId, paramId); 
                }
            }
            public eParameterType ParamType
            {
                get
                {
                    return paramType;
                }
            }
            public virtual object Value
            {
                get { return value; }
                set { this.value = value; }
            }
            public int ParamVersion
            {
                get
                {
                    return paramVersion;
                }
            }
        #endregion

        #region static methods
            /// <summary>
            /// A null device maps to "_GENERAL_", an empty serial maps to "_NOSERIAL_", and any
            /// other device maps to its serial. All devices with no serial therefore share one id.
            /// </summary>
            public static string GET_DEVICE_ID(iDevice _device)
            {
                string deviceID = "";

                if (_device == null)
                {
                    deviceID = "_GENERAL_";
                }
                else if (_device.SerialNumber.Length == 0)
                {
                    deviceID = "_NOSERIAL_";
                }
                else
                {
                    deviceID = _device.SerialNumber;
                }

                return deviceID;
            }
            public static string GENERATE_KEY(string _devId, string _groupId, string _paramId)
            {
                return _devId + _groupId + _paramId;
            }
            /// <summary>
            /// Gives the same key as passing GET_DEVICE_ID(_device) to the string overload.
            /// </summary>
            public static string GENERATE_KEY(iDevice _device, string _groupId, string _paramId)
            {
                return GENERATE_KEY(GET_DEVICE_ID(_device), _groupId, _paramId);
            }
        #endregion
    }
}
