using System;
using System.Runtime.InteropServices;
using System.Text;

namespace SOLRITOR.Utils.RAS
{
    /// <summary>
    /// The Windows Remote Access Service calls (rasapi32.dll, and the dial dialog of rasdlg.dll) that RasConnection,
    /// RasConnectionEnumerator and RasEntry make. CharSet.Auto picks the W functions and wide structures on Windows.
    /// </summary>
    internal static class RasAPI
    {
        private const uint ERROR_SUCCESS = 0;

        /// <summary>
        /// Throws a RasException for a nonzero RAS result.
        /// </summary>
        public static void RasCheck(uint _result)
        {
            if (_result != ERROR_SUCCESS)
                throw new RasException(_result);
        }

        [DllImport("rasapi32.dll", CharSet = CharSet.Auto)]
        public static extern uint RasGetErrorString(uint _error, StringBuilder _buffer, int _size);

        [DllImport("rasapi32.dll", CharSet = CharSet.Auto)]
        public static extern uint RasEnumConnections([In, Out] RASCONN[] _conns, ref int _cb, out int _count);

        [DllImport("rasapi32.dll", CharSet = CharSet.Auto)]
        public static extern uint RasGetConnectStatus(IntPtr _hrasconn, [In, Out] RASCONNSTATUS _status);

        [DllImport("rasapi32.dll", CharSet = CharSet.Auto)]
        public static extern uint RasGetProjectionInfo(IntPtr _hrasconn, RASPROJECTION _projection, [In, Out] RASPPPIP _pppip, ref uint _size);

        [DllImport("rasapi32.dll", CharSet = CharSet.Auto)]
        public static extern uint RasGetConnectionStatistics(IntPtr _hrasconn, [In, Out] RasStats _stats);

        /// <summary>
        /// _dialExtensions is a RASDIALEXTENSIONS or null.
        /// </summary>
        [DllImport("rasapi32.dll", CharSet = CharSet.Auto)]
        public static extern uint RasDial([MarshalAs(UnmanagedType.AsAny)] object _dialExtensions, string _phonebook, [In] RASDIALPARAMS _params, int _notifierType, RasDialFunc1 _notifier, ref IntPtr _hrasconn);

        /// <summary>
        /// Nonzero when the user completed the dial; otherwise _info.dwError tells why not.
        /// </summary>
        [DllImport("rasdlg.dll", CharSet = CharSet.Auto)]
        public static extern int RasDialDlg(string _phonebook, string _entryName, string _phoneNumber, ref RASDIALDLG _info);

        [DllImport("rasapi32.dll", CharSet = CharSet.Auto)]
        public static extern uint RasHangUp(IntPtr _hrasconn);

        [DllImport("rasapi32.dll", CharSet = CharSet.Auto)]
        public static extern uint RasConnectionNotification(IntPtr _hrasconn, IntPtr _event, RASNOTIFICATION _flags);

        /// <summary>
        /// 0 when the name is valid and free; ERROR_ALREADY_EXISTS (183) when an entry has it.
        /// </summary>
        [DllImport("rasapi32.dll", CharSet = CharSet.Auto)]
        public static extern uint RasValidateEntryName(string _phonebook, string _entryName);

        [DllImport("rasapi32.dll", CharSet = CharSet.Auto)]
        public static extern uint RasGetEntryProperties(string _phonebook, string _entryName, ref _RASENTRY _entry, ref int _size, IntPtr _deviceInfo, IntPtr _deviceInfoSize);

        [DllImport("rasapi32.dll", CharSet = CharSet.Auto)]
        public static extern uint RasSetEntryProperties(string _phonebook, string _entryName, ref _RASENTRY _entry, int _size, IntPtr _deviceInfo, int _deviceInfoSize);

        [DllImport("rasapi32.dll", CharSet = CharSet.Auto)]
        public static extern uint RasDeleteEntry(string _phonebook, string _entryName);

        [DllImport("rasapi32.dll", CharSet = CharSet.Auto)]
        public static extern uint RasGetEntryDialParams(string _phonebook, [In, Out] RASDIALPARAMS _params, out bool _passwordRetrieved);

        [DllImport("rasapi32.dll", CharSet = CharSet.Auto)]
        public static extern uint RasSetEntryDialParams(string _phonebook, [In] RASDIALPARAMS _params, bool _removePassword);
    }
}
