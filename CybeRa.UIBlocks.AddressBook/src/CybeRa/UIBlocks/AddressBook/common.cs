/*
 * Holds small data types for the address book. A major and minor version pair gives equal and
 * greater-than checks. A serializable settings record starts at version 1.0 with given names
 * first. A device record keeps serial number, type, name and line state, and prints them as one
 * comma-separated line.
 */
using System;
using SOLRITOR.Communication.OBEX;
using System.Text;
using CybeRa.UIBlocks.Interfaces.DeviceManager;

namespace CybeRa.UIBlocks.AddressBook
{
    [Serializable]
    public struct sVersion
    {
        public int Major;
        public int Minor;

        public sVersion(int MajorVersion, int MinorVersion)
        {
            Major = MajorVersion;
            Minor = MinorVersion;
        }
        /// <summary>
        /// Major decides unless the two are equal, and only then Minor counts. So 2.0 beats 1.9,
        /// while 1.3 against 1.3 gives false.
        /// </summary>
        public bool IsGreaterThan(sVersion aVersion)
        {
            if (Major > aVersion.Major)
                return true;
            if ((Major == aVersion.Major) && (Minor > aVersion.Minor))
                return true;
            return false;   
        }
        public bool IsEqual(sVersion aVersion)
        {
            if ((Major == aVersion.Major) && (Minor == aVersion.Minor))
                return true;
            return false;
        }
    }
    [Serializable]
    public class AddressBookConfigData
    {
        private sVersion _Version;
        private eFormatedNameOrder _NameOrder;
     

        public sVersion Ver
        {
            get { return _Version; }
            set { _Version = value; }
        }
        public eFormatedNameOrder NameOrder
        {
            get { return _NameOrder; }
            set { _NameOrder = value; }
        }

        public AddressBookConfigData()
        {
            Ver = new sVersion(1, 0);
            NameOrder = eFormatedNameOrder.GivenFirst;
        }

    }
 
    /// <summary>
    /// A default sDevice has null strings, which ToString prints as empty parts.
    /// </summary>
    public struct sDevice
    {
        private string _serialNumber;
        private string _deviceType;
        private string _deviceName;
        private eLineState _deviceState;

        public string SerialNumber { get { return _serialNumber; } set { _serialNumber = value; } }
        /// <summary>
        /// This attribute hides the property from property grids, but it can still be read and set
        /// in code.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string DeviceType { get { return _deviceType; } set { _deviceType = value; } }
        public string DeviceName { get { return _deviceName; } set { _deviceName = value; } }
        public eLineState DeviceState { get { return _deviceState; } set { _deviceState = value; } }
        public sDevice(string aSerialNumber, string aDeviceType, string aDeviceName, eLineState aDeviceState)
        {
            _serialNumber = aSerialNumber;
            _deviceType = aDeviceType;
            _deviceName = aDeviceName;
            _deviceState = aDeviceState;
        }
        /// <summary>
        /// The order is serial, name, type, state, unlike the constructor's type-before-name order.
        /// For example, a device A1 named Phone of type T gives "A1, Phone, T, " followed by the
        /// state's text.
        /// </summary>
        public override string ToString()
        {
            StringBuilder DevInfo = new StringBuilder(_serialNumber);
            DevInfo.Append(", " + _deviceName);
            DevInfo.Append(", " + _deviceType);
            DevInfo.Append(", " + _deviceState);
            return DevInfo.ToString();
        }
    }
}
