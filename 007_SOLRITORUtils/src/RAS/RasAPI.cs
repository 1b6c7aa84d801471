// Stand-in for the Windows Remote Access Service API (rasapi32.dll / rasdlg.dll). Linux has no
// RAS: this stand-in has no phonebook and no connections. Lookups find nothing, and calls that
// would create, dial or change an entry fail with the RAS error codes Windows gives for a
// missing phonebook or entry.
using System;
using System.Text;

namespace SOLRITOR.Utils.RAS
{
    internal static class RasAPI
    {
        private const uint ERROR_SUCCESS = 0;
        private const uint ERROR_INVALID_HANDLE = 6;
        private const uint ERROR_CANNOT_OPEN_PHONEBOOK = 621;
        private const uint ERROR_CANNOT_FIND_PHONEBOOK_ENTRY = 623;

        /// <summary>
        /// Throws a RasException for a nonzero RAS result.
        /// </summary>
        public static void RasCheck(uint _result)
        {
            if (_result != ERROR_SUCCESS)
                throw new RasException(_result);
        }

        public static uint RasGetErrorString(uint _error, StringBuilder _buffer, int _size)
        {
            string text;
            switch (_error)
            {
                case ERROR_INVALID_HANDLE: text = "The handle is invalid."; break;
                case ERROR_CANNOT_OPEN_PHONEBOOK: text = "The system could not open the phone book file."; break;
                case ERROR_CANNOT_FIND_PHONEBOOK_ENTRY: text = "The system could not find the phone book entry for this connection."; break;
                default: return 87;
            }
            _buffer.Append(text);
            return ERROR_SUCCESS;
        }

        public static uint RasEnumConnections(RASCONN[] _conns, ref int _cb, out int _count)
        {
            _count = 0;
            return ERROR_SUCCESS;
        }

        public static uint RasGetConnectStatus(IntPtr _hrasconn, RASCONNSTATUS _status)
        {
            return ERROR_INVALID_HANDLE;
        }

        public static uint RasGetProjectionInfo(IntPtr _hrasconn, RASPROJECTION _projection, RASPPPIP _pppip, ref uint _size)
        {
            return ERROR_INVALID_HANDLE;
        }

        public static uint RasGetConnectionStatistics(IntPtr _hrasconn, RasStats _stats)
        {
            return ERROR_INVALID_HANDLE;
        }

        public static uint RasDial(object _dialExtensions, string _phonebook, RASDIALPARAMS _params, int _notifierType, RasDialFunc1 _notifier, ref IntPtr _hrasconn)
        {
            return ERROR_CANNOT_OPEN_PHONEBOOK;
        }

        public static int RasDialDlg(string _phonebook, string _entryName, string _phoneNumber, ref RASDIALDLG _info)
        {
            _info.dwError = ERROR_CANNOT_OPEN_PHONEBOOK;
            return 0;
        }

        public static uint RasHangUp(IntPtr _hrasconn)
        {
            return ERROR_INVALID_HANDLE;
        }

        public static uint RasConnectionNotification(IntPtr _hrasconn, IntPtr _event, RASNOTIFICATION _flags)
        {
            return ERROR_INVALID_HANDLE;
        }

        /// <summary>
        /// 0 when the name is valid and free; ERROR_ALREADY_EXISTS (183) when an entry has it.
        /// </summary>
        public static uint RasValidateEntryName(string _phonebook, string _entryName)
        {
            return ERROR_SUCCESS;
        }

        public static uint RasGetEntryProperties(string _phonebook, string _entryName, ref _RASENTRY _entry, ref int _size)
        {
            return ERROR_CANNOT_FIND_PHONEBOOK_ENTRY;
        }

        public static uint RasSetEntryProperties(string _phonebook, string _entryName, ref _RASENTRY _entry, int _size)
        {
            return ERROR_CANNOT_OPEN_PHONEBOOK;
        }

        public static uint RasDeleteEntry(string _phonebook, string _entryName)
        {
            return ERROR_CANNOT_FIND_PHONEBOOK_ENTRY;
        }

        public static uint RasGetEntryDialParams(string _phonebook, RASDIALPARAMS _params, out bool _passwordRetrieved)
        {
            _passwordRetrieved = false;
            return ERROR_CANNOT_FIND_PHONEBOOK_ENTRY;
        }

        public static uint RasSetEntryDialParams(string _phonebook, RASDIALPARAMS _params, bool _removePassword)
        {
            return ERROR_CANNOT_FIND_PHONEBOOK_ENTRY;
        }
    }
}
