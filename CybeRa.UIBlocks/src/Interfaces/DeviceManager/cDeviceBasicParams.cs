using System;

namespace CybeRa.UIBlocks.Interfaces.DeviceManager
{
    /// <summary>
    /// Available parameters of connected device.
    /// </summary>
    public class cDeviceBasicParams
    {
        // Device name.
        private string _name;

        /// <summary>
        /// Return or set device name.
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        //Device serial number.
        private string _serialNumber;

        /// <summary>
        /// Return or set device serial number.
        /// </summary>
        public string SerialNumber
        {
            get { return _serialNumber; }
            set { _serialNumber = value; }
        }

        // Device firmware version.
        private string _software;

        /// <summary>
        /// Return or set PhoneFirmware version.
        /// </summary>
        public string Software
        {
            get { return _software; }
            set { _software = value; }
        }

        // Device hardware version.	  
        private string _hardware;

        /// <summary>
        /// Return or set PhoneHardware version.
        /// </summary>
        public string Hardware
        {
            get { return _hardware; }
            set { _hardware = value; }
        }

        // Device communication protocol and its version.
        private string _comProtocol;

        /// <summary>
        /// Return or set Communication Protocol Type (EYE, CIGO).
        /// </summary>
        public string ComProtocol
        {
            get { return _comProtocol; }
            set { _comProtocol = value; }
        }

        // Type of device (only for Cigo communication protocol, empty for other protocols)
        private string _type;

        /// <summary>
        /// Type of device (only for Cigo communication protocol, empty string for other protocols)-required by Update Tool.
        /// </summary>
        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// All values start as empty strings rather than null, so callers can compare or display
        /// them without null checks.
        /// </summary>
        public cDeviceBasicParams()
        {
            _name = string.Empty;
            _serialNumber = string.Empty;
            _software = string.Empty;
            _hardware = string.Empty;
            _comProtocol = string.Empty;
            _type = string.Empty;
        }

        /// <summary>
        /// Constructor to create valid device parameters.
        /// </summary>
        public cDeviceBasicParams(string aName, string aSerialNumber, string aSoftware, string aHardware, string aComProtocol, string aType)
        {
            _name = aName;
            _serialNumber = aSerialNumber;
            _software = aSoftware;
            _hardware = aHardware;
            _comProtocol = aComProtocol;
            _type = aType;
        }
    }
}
