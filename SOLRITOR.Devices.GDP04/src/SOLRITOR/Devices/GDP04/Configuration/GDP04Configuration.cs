/*
 * Declares the byte-exact layouts of records kept in the device's configuration flash memory, so
 * the interop marshaller can map raw byte buffers to these structs and back. Sequential layout
 * with Pack = 1 puts each field straight after the previous one with no padding, so field order
 * and field types fix every byte offset. The variants differ only in which fields follow the
 * shared leading IDs and in the width of the counter. Fixed-length arrays are stored inline in the
 * record through ByValArray.
 */
using System;
using System.Runtime.InteropServices;
using SOLRITOR.Devices.Configuration;

namespace SOLRITOR.Devices.GDP04.Configuration
{
    #region Configuration Flash memory (MEM) structures

    #region Operative Parameters
    /// <summary>
    /// Normal memory structure for operative parameters.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sOperative
    {
        /// <summary>
        /// Offsets are 0, 2, 4, 5 and 6, for 7 bytes in all; reordering or retyping any field moves
        /// every later field.
        /// </summary>
        public UInt16 ConcatCurrentRefID;
        public UInt16 PB_SyncID_Last;
        public Byte SleepWakeupStatus;
        public Byte Free1;
        public Byte Free2;
    }
    #endregion

    #region Operative Parameters 0A55
    /// <summary>
    /// Normal memory structure for operative parameters 0A55.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sOperative0A55
    {
        /// <summary>
        /// Same first five bytes as sOperative, but the last two bytes carry named flags instead of
        /// Free1 and Free2, giving 8 bytes in all.
        /// </summary>
        public UInt16 ConcatCurrentRefID;
        public UInt16 PB_SyncID_Last;
        public Byte SleepWakeupStatus;
        public Byte SLIC_present;
        public Byte RESET_AutoNetwork;
        public Byte DIVERT_all_active;
    }
    #endregion
    
    #region Operative Parameters 0E55
    /// <summary>
    /// Normal memory structure for operative parameters 0E55.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sOperative0E55_GDP04i
    {
        public UInt16 ConcatCurrentRefID;
        public UInt16 PB_SyncID_Last;
        /// <summary>
        /// This counter is four bytes wide, so SleepWakeupStatus sits at offset 8 and the struct is
        /// 12 bytes long, unlike the two-byte counter in the 0F55 and 1055 layouts.
        /// </summary>
        public UInt32 CL_Counter_Last;
        public Byte SleepWakeupStatus;
        public Byte SLIC_present;
        public Byte RESET_AutoNetwork;
        public Byte DIVERT_all_active;
    }
    #endregion

    #region Operative Parameters
    /// <summary>
    /// Normal memory structure for operative parameters 0F55.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sOperative_GDP04IC_0F55
    {
        public UInt16 ConcatCurrentRefID;
        public UInt16 PB_SyncID_Last;
        /// <summary>
        /// With a two-byte counter, SleepWakeupStatus lands at offset 6 and the struct totals
        /// 2+2+2+1+1+1 = 9 bytes.
        /// </summary>
        public UInt16 CL_Counter_Last;
        public Byte SleepWakeupStatus;
        public Byte Free1;
        public Byte Free2;
    }
    #endregion

    #region Operative Parameters 1055
    /// <summary>
    /// Normal memory structure for operative parameters 1055.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sOperative_GDP04IC_1055
    {
        public UInt16 ConcatCurrentRefID;
        public UInt16 PB_SyncID_Last;
        /// <summary>
        /// Offsets 0, 2, 4, then one byte each at 6 to 9, for 10 bytes in all.
        /// </summary>
        public UInt16 CL_Counter_Last;
        public Byte SleepWakeupStatus;
        public Byte SLIC_present;
        public Byte RESET_AutoNetwork;
        public Byte DIVERT_all_active;
    }
    #endregion
    
    #region Radio Modem Pincode between Device and Simcard PinCode 0255
    /// <summary>
    /// Radio Modem Pincode between Device and Simcard PinCode.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = (8 * sizeof(Byte)) + (20 * sizeof(Byte)))]
    public struct sPinMEM0255
    {
        /// <summary>
        /// Stored inline as exactly 8 bytes at offset 0 rather than as a reference.
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 8)]
        public Byte[] PinMEM_Pin;

        /// <summary>
        /// Follows at offset 8, so 8 + 20 fills the declared Size of 28 bytes exactly.
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 20)]
        public Byte[] PinMEM_Iccid;
    }
    #endregion

    #region Radio Modem Pincode between Device and Simcard PinCode 0355
    /// <summary>
    /// Radio Modem Pincode between Device and Simcard PinCode.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = (2 * 8 * sizeof(Byte)) + (20 * sizeof(Byte)))]
    public struct sPinMEM0355
    {
        /// <summary>
        /// Layout begins like sPinMEM0255, with the PIN at offset 0 and the 20 ICCID bytes at
        /// offset 8.
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 8)]
        public Byte[] PinMEM_Pin;

        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 20)]
        public Byte[] PinMEM_Iccid;

        /// <summary>
        /// Placed at offset 28, bringing the total to the declared Size of 2*8 + 20 = 36 bytes.
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 8)]
        public Byte[] PhoneLock_Pin;
    }
    #endregion

    #region Configuration Radio paramter GDP04IC_0333
    /// <summary>
    /// Paramter configuration.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sVersion_GDP04ICR_0333
    {
        /// <summary>
        /// The whole record is this single two-byte value.
        /// </summary>
        public UInt16 VersionCheckerRadioConfig;
    }
    #endregion
    
    #region Configuration Radio RC Codes GDP04IC_0333
    /// <summary>
    /// Paramter configuration.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sRadioRCCodes_GDP04ICR_0333
    {
        /// <summary>
        /// Twenty two-byte IDs are inlined back to back, 40 bytes in all.
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 20)]
        public UInt16[] RemoteControlIds;
    }
    #endregion
    
    #region Configuration Radio RC Device GDP04IC_0333
    /// <summary>
    /// Paramter configuration.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sRadioRCDevice_GDP04ICR_0333
    {
        /// <summary>
        /// Ten elements are inlined back to back, so this record is ten times the size of one
        /// sRadioRCAddress_GDP04ICR_0333.
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 10)]
        public sRadioRCAddress_GDP04ICR_0333[] RCDevices;
    }
    #endregion

    #region Configuration Radio and Panic Numbers GDP04IC_0333
    /// <summary>
    /// Paramter configuration.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sRadioPanicNumbers_GDP04ICR_0333
    {
        /// <summary>
        /// Five elements are inlined in sequence, so this record is five times the size of one
        /// sRadioPanicNumber_GDP04ICR_0333.
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 5)]
        public sRadioPanicNumber_GDP04ICR_0333[] panicNumbers;
    }
    #endregion

    #endregion
}
