using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace SOLRITOR.Utils.RAS
{
    /// <summary>
    /// A phonebook entry (dial-up connection) of the default phonebook.
    /// </summary>
    public class RasEntry
    {
        private const uint ERROR_ALREADY_EXISTS = 183;
        private const uint ERROR_CANNOT_OPEN_PHONEBOOK = 621;

        private string entryName;
        private _RASENTRY entry;

        /// <summary>
        /// A new entry dialling _phoneNumber over the device _deviceName of type _deviceType
        /// ("modem"), with the RASEO_* options _options.
        /// </summary>
        public RasEntry(string _entryName, string _phoneNumber, string _deviceType, string _deviceName, int _countryCode, uint _options)
        {
            entryName = _entryName;
            entry = newEntry();
            entry.szLocalPhoneNumber = _phoneNumber;
            entry.szDeviceType = _deviceType;
            entry.szDeviceName = _deviceName;
            entry.dwCountryCode = _countryCode;
            entry.dwfOptions = _options;
            entry.dwType = EntryTypes.Phone;
            entry.dwFramingProtocol = 1; // RASFP_Ppp
        }

        private RasEntry(string _entryName, _RASENTRY _entry)
        {
            entryName = _entryName;
            entry = _entry;
        }

        private static _RASENTRY newEntry()
        {
            _RASENTRY e = new _RASENTRY();
            e.dwSize = Marshal.SizeOf(typeof(_RASENTRY));
            e.guidId.Data4 = new byte[8];
            return e;
        }

        public string EntryName
        {
            get { return entryName; }
        }

        public string LocalPhoneNumber
        {
            get { return entry.szLocalPhoneNumber; }
        }

        /// <summary>
        /// RASNP_* flags (eRASNetProtocols).
        /// </summary>
        public uint NetProtocols
        {
            get { return (uint)entry.dwfNetProtocols; }
            set { entry.dwfNetProtocols = (int)value; }
        }

        /// <summary>
        /// The stored dial parameters (user name, password ...) of this entry.
        /// </summary>
        public RASDIALPARAMS GetRasDialParams()
        {
            return GetRasDialParams(null, entryName);
        }

        /// <summary>
        /// The stored dial parameters of entry _entryName in _phonebook (null: default phonebook).
        /// </summary>
        public RASDIALPARAMS GetRasDialParams(string _phonebook, string _entryName)
        {
            RASDIALPARAMS p = new RASDIALPARAMS();
            p.szEntryName = _entryName;
            bool passwordRetrieved;
            RasAPI.RasCheck(RasAPI.RasGetEntryDialParams(_phonebook, p, out passwordRetrieved));
            return p;
        }

        public static bool Exist(string _entryName)
        {
            return RasAPI.RasValidateEntryName(null, _entryName) == ERROR_ALREADY_EXISTS;
        }

        /// <summary>
        /// Reads entry _entryName of the default phonebook; throws RasException if it is missing.
        /// </summary>
        public static RasEntry GetEntry(string _entryName)
        {
            _RASENTRY e = newEntry();
            int size = e.dwSize;
            RasAPI.RasCheck(RasAPI.RasGetEntryProperties(null, _entryName, ref e, ref size, IntPtr.Zero, IntPtr.Zero));
            return new RasEntry(_entryName, e);
        }

        /// <summary>
        /// Creates or overwrites the entry in _phonebook (null: default phonebook).
        /// </summary>
        public static void SetEntry(string _phonebook, RasEntry _entry)
        {
            RasAPI.RasCheck(RasAPI.RasSetEntryProperties(_phonebook, _entry.entryName, ref _entry.entry, _entry.entry.dwSize, IntPtr.Zero, 0));
        }

        public static bool DeleteEntry(string _entryName)
        {
            return RasAPI.RasDeleteEntry(null, _entryName) == 0;
        }

        /// <summary>
        /// Stores user name and password for entry _entryName.
        /// </summary>
        public static void SetRasDialParams(string _phonebook, string _entryName, string _userName, string _password)
        {
            RASDIALPARAMS p = new RASDIALPARAMS();
            p.szEntryName = _entryName;
            p.szUserName = _userName;
            p.szPassword = _password;
            p.szPhoneNumber = "";
            p.szCallbackNumber = "";
            p.szDomain = "";
            RasAPI.RasCheck(RasAPI.RasSetEntryDialParams(_phonebook, p, false));
        }

        /// <summary>
        /// Binds the entry to modem _deviceName on port COM_portId in the phonebook file.
        /// </summary>
        public static void SetRASConnectionSpecific(string _entryName, string _deviceName, string _portId)
        {
            setPhonebookValues(_entryName, new string[] { "Device", _deviceName, "Port", "COM" + _portId });
        }

        /// <summary>
        /// In silent mode dialling asks neither for the user name and password nor for the number.
        /// </summary>
        public static void ChangeRasConnectionSilentMode(string _entryName, bool _silentMode)
        {
            string preview = _silentMode ? "0" : "1";
            setPhonebookValues(_entryName, new string[] { "PreviewUserPw", preview, "PreviewPhoneNumber", preview });
        }

        public void GetRasConnectionSilentMode(out bool _silentMode)
        {
            _silentMode = getPhonebookValue(entryName, "PreviewUserPw") == "0";
        }

        /// <summary>
        /// Writes _directory/_title.rnk, a shortcut file that rasphone dials entry _entryName with.
        /// Returns its path.
        /// </summary>
        public static string CreateRNKFile(string _title, string _entryName, string _directory)
        {
            string path = Path.Combine(_directory, _title + ".rnk");
            File.WriteAllText(path, String.Format("[{0}]\r\nEntry={1}\r\nPhonebook={2}\r\n", _title, _entryName, phonebookPath()));
            return path;
        }

        public static bool ExistRNKFile(string _title, string _directory)
        {
            return File.Exists(Path.Combine(_directory, _title + ".rnk"));
        }

        /// <summary>
        /// The user's default phonebook file.
        /// </summary>
        private static string phonebookPath()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                Path.Combine("Microsoft", Path.Combine("Network", Path.Combine("Connections", Path.Combine("Pbk", "rasphone.pbk")))));
        }

        private static List<string> readPhonebook()
        {
            string path = phonebookPath();
            if (!File.Exists(path))
                throw new RasException(ERROR_CANNOT_OPEN_PHONEBOOK);
            return new List<string>(File.ReadAllLines(path));
        }

        /// <summary>
        /// Index of the first line of section [_entryName], or -1.
        /// </summary>
        private static int findSection(List<string> _lines, string _entryName)
        {
            string header = "[" + _entryName + "]";
            for (int i = 0; i < _lines.Count; i++)
                if (_lines[i].Trim() == header)
                    return i + 1;
            return -1;
        }

        private static string getPhonebookValue(string _entryName, string _key)
        {
            List<string> lines = readPhonebook();
            int start = findSection(lines, _entryName);
            if (start < 0)
                return null;
            for (int i = start; i < lines.Count && !lines[i].StartsWith("["); i++)
                if (lines[i].StartsWith(_key + "="))
                    return lines[i].Substring(_key.Length + 1);
            return null;
        }

        /// <summary>
        /// Sets key/value pairs in section [_entryName] of the phonebook file.
        /// </summary>
        private static void setPhonebookValues(string _entryName, string[] _keyValues)
        {
            List<string> lines = readPhonebook();
            int start = findSection(lines, _entryName);
            if (start < 0)
                throw new RasException(623);
            for (int k = 0; k < _keyValues.Length; k += 2)
            {
                string key = _keyValues[k] + "=";
                int i = start;
                while (i < lines.Count && !lines[i].StartsWith("[") && !lines[i].StartsWith(key))
                    i++;
                if (i < lines.Count && lines[i].StartsWith(key))
                    lines[i] = key + _keyValues[k + 1];
                else
                    lines.Insert(start, key + _keyValues[k + 1]);
            }
            File.WriteAllLines(phonebookPath(), lines.ToArray());
        }
    }
}
