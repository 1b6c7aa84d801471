/*
 * Exposes phone contacts as ini-backed groups, one cGroupPhoneNumber_v2 per contact, with fixed
 * key names inside each group. The list type adds counts and list-wide ARC switches over all
 * contacts, and these depend on the shared cConfig_v2. Boolean flags are stored as integer
 * strings. The SMSF and MMSF values carry their own encodings, described at each property.
 */
using System.Collections.Generic;
using SOLRITOR.Utils;
using SOLRITOR.Utils.Ini;
using System;

namespace SOLRITOR.Devices.EYE02.Configuration
{
    public class cPhoneNumberContactList_v2 : List<cGroupPhoneNumber_v2>
    {
        private cConfig_v2 config;

        public cPhoneNumberContactList_v2(cConfig_v2 _config)
        {
            config = _config;
        }

        public int PhoneContactCount
        {
            // Counts only contacts whose number is non-blank after trimming; list entries with
            // blank numbers are skipped.
            get
            {
                int cout = 0;

                foreach (cGroupPhoneNumber_v2 gpn in this)
                {
                    if (gpn.PhoneNumber.Trim().Length > 0)
                    {
                        cout++;
                    }
                }

                return cout;
            }
        }

        public bool ARCSMSEnabled
        {
            get
            {
                // Gateway support is checked first; otherwise true only if every contact has
                // SMSF_SendSMSViaARC set. An empty list reads true when support is present.
                if (!config.ARCGatewaySupported)
                {
                    return false;
                }
                
                foreach (cGroupPhoneNumber_v2 gpn in this)
                {
                    if (!gpn.SMSF_SendSMSViaARC)
                    {
                        return false;
                    }
                }
                return true;
            }
            set
            {
                // The setter changes every contact even when config.ARCGatewaySupported is false,
                // so the getter can still read false afterwards.
                foreach (cGroupPhoneNumber_v2 gpn in this)
                {
                    gpn.SMSF_SendSMSViaARC = value;
                }
            }
        }

        public bool ARCMMSEnabled
        {
            get
            {
                if (!config.ARCGatewaySupported)
                {
                    return false;
                }

                foreach (cGroupPhoneNumber_v2 gpn in this)
                {
                    // Tests bit 0x02 of each contact's MMSF value; other bits are ignored.
                    if ((gpn.MMSF_SendSMSInstadOfMMS & 0x02) != 2 )
                    {
                        return false;
                    }
                }
                return true;
            }
            set
            {
                foreach (cGroupPhoneNumber_v2 gpn in this)
                {
                    if (value)
                    {
                        // Only bit 2 is changed, and other bits are kept. For example, 1 becomes 3
                        // when enabling and 3 becomes 1 when disabling.
                        gpn.MMSF_SendSMSInstadOfMMS |= 2;
                    }
                    else
                    {
                        gpn.MMSF_SendSMSInstadOfMMS &= ~2;
                    }
                }
            }
        }
    }
    public class cGroupPhoneNumber_v2 : cGroupBase
    {
        private const String _PRM_U_NAME = "NAME";
        private const String _PRM_U_NUMBER = "NUMBER";
        private const String _PRM_U_SMS = "SMS";
        private const String _PRM_U_CALL = "CALL";
        private const String _PRM_U_MMS = "MMS";
        private const String _PRM_U_LEVEL = "LEVEL";

        private const String _PRM_U_SMSF = "SMSF";
        private const String _PRM_U_CALLF = "CALLF";
        private const String _PRM_U_MMSF = "MMSF";

        private int id;

        public cGroupPhoneNumber_v2(cIniGroup _iniGroup, int _id)
            : base(_iniGroup)
        {
            id = _id;
        }

        public int Id
        {
            get { return id; }
        }

        public bool Name_CheckLength(string _text)
        {
            // Accepts names under 50 UTF-8 bytes, not characters. For example, "čaj" is 3
            // characters but 4 bytes.
            return System.Text.Encoding.UTF8.GetByteCount(_text.ToCharArray()) < 50;
        }


        public bool Name_Changed
        {
            // Reflects the Changed flag of the NAME ini value, not a comparison made here.
            get { return groupData[_PRM_U_NAME].Changed; }
        }

        public bool Name_IsGSMCompatible
        {
            get { return cCheck.IsGSMTextCompatible(Name); }
        }

        public String Name
        {
            get { return groupData[_PRM_U_NAME].Value; }
            set { groupData[_PRM_U_NAME].Value = value; }
        }

        public eReportLevel ReportLevel
        {
            get { return (eReportLevel)Convert.ToInt32(groupData[_PRM_U_LEVEL].Value); }
            set { groupData[_PRM_U_LEVEL].Value = ((int)value).ToString(); }
        }

        public String PhoneNumber
        {
            get { return groupData[_PRM_U_NUMBER].Value; }
            set { groupData[_PRM_U_NUMBER].Value = value; }
        }

        public bool SMS
        {
            // SMS, MMS and CALL read true for any stored integer above 0 and write "1" or "0".
            get { return Convert.ToInt32(groupData[_PRM_U_SMS].Value) > 0; }
            set { groupData[_PRM_U_SMS].Value = value ? "1" : "0"; }
        }

        public bool MMS
        {
            get { return Convert.ToInt32(groupData[_PRM_U_MMS].Value) > 0; }
            set { groupData[_PRM_U_MMS].Value = value ? "1" : "0"; }
        }

        public bool CALL
        {
            get { return Convert.ToInt32(groupData[_PRM_U_CALL].Value) > 0; }
            set { groupData[_PRM_U_CALL].Value = value ? "1" : "0"; }
        }

        public bool SUP_MMSF_CALLF
        {
            // True only when both the MMSF and CALLF values are non-null, which tells whether this
            // group carries those keys.
            get { return groupData[_PRM_U_MMSF].Value != null && groupData[_PRM_U_CALLF].Value != null; }
        }
        public int MMSF_SendSMSInstadOfMMS
        {
            get { return Convert.ToInt32(groupData[_PRM_U_MMSF].Value); }
            set { groupData[_PRM_U_MMSF].Value = value.ToString(); }
        }

        public bool CALLF_CallsDisabled
        {
            get { return Convert.ToInt32(groupData[_PRM_U_CALLF].Value) > 0; }
            set { groupData[_PRM_U_CALLF].Value = value ? "1" : "0"; }
        }
        public bool SMSF_SendSMSViaARC
        {
            // Reads true only for values above 1 and writes "2" or "0". A stored "1" therefore
            // reads false, and enabling replaces it with "2".
            get { return Convert.ToInt32(groupData[_PRM_U_SMSF].Value) > 1; }
            set { groupData[_PRM_U_SMSF].Value = value ? "2" : "0"; }
        }

        public override string ToString()
        {
            return PhoneNumber;
        }

    }

}
