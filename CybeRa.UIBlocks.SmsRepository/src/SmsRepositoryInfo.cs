/*
 * Holds device state for the SMS repository: one set of static values for the current device, plus
 * a dictionary of SmsRepDeviceInfo records keyed by device.
 */
using System.Collections.Generic;
using CybeRa.UIBlocks.Interfaces.DeviceManager;

namespace CybeRa.UIBlocks.SmsRepository
{
    public static class SmsRepositoryInfo
    {
        /// <summary>
        /// Before any device is assigned, the id is -1 and the flags are false.
        /// </summary>
        static private int deviceId = -1;
        static private bool deviceOnline = false;
        static private bool supportsDelete = false;
        /// <summary>
        /// Public mutable field, shared by all callers and keyed by iDevice instance.
        /// </summary>
        static public Dictionary<iDevice,SmsRepDeviceInfo> DeviceInfo = new Dictionary<iDevice,SmsRepDeviceInfo>();

        static public bool DeviceOnline
        {
            get { return deviceOnline; }
            set { deviceOnline = value;}
        }

        static public bool SupportsDelete
        {
            get { return supportsDelete; }
            set { supportsDelete = value; }
        }

        static public int DeviceID
        {
            get { return deviceId; }
            set { deviceId = value; }
        }
    }

    /// <summary>
    /// Per-device counterpart of the static values, with the same -1 default for DeviceID.
    /// </summary>
    public class SmsRepDeviceInfo
    {
        private int deviceId = -1;
        public int DeviceID
        {
            get { return deviceId; }
            set { deviceId = value; }
        }

        private bool deviceOnline;
        public bool DeviceOnline
        {
            get { return deviceOnline; }
            set { deviceOnline = value; }
        }

        private bool supportsDelete;
        public bool SupportsDelete
        {
            get { return supportsDelete; }
            set { supportsDelete = value; }
        }


    }
}
