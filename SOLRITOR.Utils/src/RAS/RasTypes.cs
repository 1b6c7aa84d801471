using System;
using System.Runtime.InteropServices;

namespace SOLRITOR.Utils.RAS
{
    /// <summary>
    /// Connection states reported while dialling (RASCONNSTATE).
    /// </summary>
    public enum RASCONNSTATE
    {
        RASCS_OpenPort = 0,
        RASCS_Connected = 0x2000,
        RASCS_Disconnected = 0x2001
    }

    /// <summary>
    /// Projection information types (RASPROJECTION).
    /// </summary>
    public enum RASPROJECTION
    {
        RASP_PppIp = 0x8021
    }

    /// <summary>
    /// Connection notification types (RASCN_*).
    /// </summary>
    public enum RASNOTIFICATION : uint
    {
        RASCN_Disconnection = 0x00000002
    }

    /// <summary>
    /// Network protocols of an entry (RASNP_*).
    /// </summary>
    [Flags]
    public enum eRASNetProtocols : uint
    {
        IP = 0x00000004
    }

    /// <summary>
    /// Entry types (RASET_*).
    /// </summary>
    public enum EntryTypes
    {
        Phone = 1,
        Vpn = 2,
        Direct = 3,
        Internet = 4,
        Broadband = 5
    }

    /// <summary>
    /// Data encryption types (ET_*).
    /// </summary>
    public enum EncryptionTypes
    {
        None = 0,
        Require = 1,
        RequireMax = 2,
        Optional = 3
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct RASIPADDR
    {
        public byte a;
        public byte b;
        public byte c;
        public byte d;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct GUID
    {
        public uint Data1;
        public ushort Data2;
        public ushort Data3;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] Data4;
    }

    /// <summary>
    /// An active connection (RASCONN).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct RASCONN
    {
        public int dwSize;
        public IntPtr hrasconn;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 257)]
        public string szEntryName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
        public string szDeviceType;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 129)]
        public string szDeviceName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string szPhonebook;
        public int dwSubEntry;
    }

    /// <summary>
    /// State of a connection (RASCONNSTATUS).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public class RASCONNSTATUS
    {
        public int dwSize = Marshal.SizeOf(typeof(RASCONNSTATUS));
        public RASCONNSTATE rasconnstate;
        public int dwError;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
        public string szDeviceType;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 129)]
        public string szDeviceName;
    }

    /// <summary>
    /// Parameters for dialling an entry (RASDIALPARAMS).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public class RASDIALPARAMS
    {
        public int dwSize = Marshal.SizeOf(typeof(RASDIALPARAMS));
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 257)]
        public string szEntryName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 129)]
        public string szPhoneNumber;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 129)]
        public string szCallbackNumber;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 257)]
        public string szUserName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 257)]
        public string szPassword;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string szDomain;
        public int dwSubEntry;
        public IntPtr dwCallbackId;
    }

    /// <summary>
    /// Parameters of the dial dialog (RASDIALDLG).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct RASDIALDLG
    {
        public uint dwSize;
        public IntPtr hwndOwner;
        public uint dwFlags;
        public int xDlg;
        public int yDlg;
        public uint dwSubEntry;
        public uint dwError;
        public IntPtr reserved;
        public IntPtr reserved2;
    }

    /// <summary>
    /// PPP IP projection of a connection (RASPPPIP).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public class RASPPPIP
    {
        public int dwSize = Marshal.SizeOf(typeof(RASPPPIP));
        public int dwError;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string szIpAddress;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string szServerIpAddress;
    }

    /// <summary>
    /// Statistics of a connection (RAS_STATS).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class RasStats
    {
        public int dwSize = Marshal.SizeOf(typeof(RasStats));
        public int dwBytesXmited;
        public int dwBytesRcved;
        public int dwFramesXmited;
        public int dwFramesRcved;
        public int dwCrcErr;
        public int dwTimeoutErr;
        public int dwAlignmentErr;
        public int dwHardwareOverrunErr;
        public int dwFramingErr;
        public int dwBufferOverrunErr;
        public int dwCompressionRatioIn;
        public int dwCompressionRatioOut;
        public int dwBps;
        public int dwConnectDuration;
    }

    /// <summary>
    /// Callback of RasDial with notifier type 1 (RasDialFunc1).
    /// </summary>
    public delegate void RasDialFunc1(IntPtr hrasconn, uint unMsg, RASCONNSTATE rascs, uint dwError, uint dwExtendedError);

    public delegate void RasDialNotify1EventHandler(object sender, RasDialNotify1EventArgs e);

    public delegate void RasErrorEventHandler(object sender, RasErrorEventArgs e);

    public class RasErrorEventArgs : EventArgs
    {
        public uint ErrorCode;
        public string ErrorMessage;

        public RasErrorEventArgs(uint _errorCode, string _errorMessage)
        {
            ErrorCode = _errorCode;
            ErrorMessage = _errorMessage;
        }
    }

    public class RasNotifyEventArgs : EventArgs
    {
        public RasNotification Notification;

        public RasNotifyEventArgs(RasNotification _notification)
        {
            Notification = _notification;
        }
    }

    /// <summary>
    /// A RAS function returned an error code.
    /// </summary>
    public class RasException : Exception
    {
        private uint errorCode;

        public RasException(uint _errorCode)
            : base(Code2RasErrorMessage(_errorCode))
        {
            errorCode = _errorCode;
        }

        public uint ErrorCode
        {
            get { return errorCode; }
        }

        /// <summary>
        /// The text RAS gives for an error code.
        /// </summary>
        public static string Code2RasErrorMessage(uint _errorCode)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder(512);
            if (RasAPI.RasGetErrorString(_errorCode, sb, sb.Capacity) != 0)
                return "RAS error " + _errorCode;
            return sb.ToString();
        }
    }
}
