using System;

namespace SOLRITOR.Utils.DriveInfo
{
    /// <summary>
    /// This class defines all physical Disk drivers
    /// </summary>
    public class DiskDeviceClass : DeviceClass
    {
        /// <summary>
        /// This is the Windows device interface class GUID for disk drives.
        /// </summary>
        public DiskDeviceClass()            
            : base(new Guid(0x53f56307, 0xb6bf, 0x11d0, 0x94, 0xF2, 0x00, 0xA0, 0xC9, 0x1E, 0xFB, 0x8B)) { }
    }
}
