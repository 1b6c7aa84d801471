/*
 * Wraps the e-mail INI group. Each parameter maps to a typed property, converting the stored text
 * with Convert on every read and with ToString on every write. Unlike the camera group's TryParse
 * getters, malformed numeric text here throws from Convert instead of being flagged as corrupted.
 * Nothing is cached between calls.
 */
using System;

using SOLRITOR.Utils.Ini;

namespace SOLRITOR.Devices.EYE02.Configuration
{
    public class cGroupEmail_v1 : cGroupBase
    {
        #region CONST
        private const string _PRM_U_APN = "APN";
        private const string _PRM_U_SERVER = "SERVER";
        private const string _PRM_U_PORT = "PORT";
        private const string _PRM_U_NAME = "NAME";
        private const string _PRM_U_PASS = "PASS";
        private const string _PRM_U_AUTH = "AUTH";
        private const string _PRM_U_FROM = "FROM";
        private const string _PRM_U_MSIZE = "MSIZE";
        private const string _PRM_U_INROAM = "INROAM";
        #endregion

        public cGroupEmail_v1(cIniGroup _iniGroup)
            : base(_iniGroup)
        {
        }

        public int PRM_APN
        {
            get
            {
                // APN is held as a number, not text; non-numeric text throws FormatException.
                return Convert.ToInt32(groupData[_PRM_U_APN].Value);
            }
            set
            {
                groupData[_PRM_U_APN].Value = value.ToString();
            }
        }

        public string PRM_SERVER
        {
            get
            {
                return groupData[_PRM_U_SERVER].Value;
            }
            set
            {
                groupData[_PRM_U_SERVER].Value = value;
            }
        }

        public ushort PRM_PORT
        {
            get
            {
                // Convert.ToUInt16 throws OverflowException for values above 65535 or below 0.
                return Convert.ToUInt16(groupData[_PRM_U_PORT].Value);
            }
            set
            {
                groupData[_PRM_U_PORT].Value = value.ToString();
            }
        }

        public string PRM_NAME
        {
            get { return groupData[_PRM_U_NAME].Value; }
            set { groupData[_PRM_U_NAME].Value = value; }
        }

        public string PRM_PASSWORD
        {
            get { return groupData[_PRM_U_PASS].Value; }
            set { groupData[_PRM_U_PASS].Value = value; }
        }

        public eEmailAuthorization PRM_EMAIL_AUTHORIZATION
        {
            // Stores the enum's underlying number and casts it back without a range check.
            get { return (eEmailAuthorization)Convert.ToInt32(groupData[_PRM_U_AUTH].Value); }
            set { groupData[_PRM_U_AUTH].Value = Convert.ToInt32(value).ToString(); }
        }

        public string PRM_FROM_EMAIL_ADDRESS
        {
            get { return groupData[_PRM_U_FROM].Value; }
            set { groupData[_PRM_U_FROM].Value = value; }
        }

        public uint PRM_MAX_EMAIL_SIZE
        {
            get
            {
                // Parsed as unsigned, so a negative stored size throws.
                return Convert.ToUInt32(groupData[_PRM_U_MSIZE].Value);
            }
            set
            {
                groupData[_PRM_U_MSIZE].Value = value.ToString();
            }
        }

        public bool PRM_USE_IN_ROAMING
        {
            // Any positive number reads as true; the setter writes only 1 or 0.
            get { return Convert.ToInt32(groupData[_PRM_U_INROAM].Value) > 0; }
            set { groupData[_PRM_U_INROAM].Value = value ? "1" : "0"; }
        }
    }
}
