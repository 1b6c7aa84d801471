/*
 * Maps one INI group of SIM options onto properties, storing flags as "1" or "0" and the PIN and
 * USSD balance as raw strings. It also adds cCfgConversion, a set of static helpers that check IP
 * address text and convert between "hh:mm" strings and minutes since midnight.
 */
using System;


using SOLRITOR.Utils.Ini;

namespace SOLRITOR.Devices.EYE02.Configuration
{
    // current version of SIM settings.
    public class cGroupSIM_v2 : cGroupBase
    {
        //--------------------------------------------------------------------------------------

        // keys
        private const string _PRM_U_AUTOLANG = "AUTOLANG";      // Automatic language
        private const string _PRM_U_AUTOMMS = "AUTOMMS";        // Automatic mms
        private const string _PRM_U_AUTOEML = "AUTOEML";        // Automatic email
        private const string _PRM_U_AUTOPIN = "AUTOPIN";        // Automatic PIN
        private const string _PRM_U_AUTOAPN = "AUTOAPN";        // Automatic APN
        private const string _PRM_U_POSTPAID = "POSTPAID";      // Postpaid
        private const string _PRM_U_USSDBAL = "USSDBAL";        // USSD balance

        private const string _PRM_U_PIN = "PIN";                // PIN

        //--------------------------------------------------------------------------------------

        public cGroupSIM_v2(cIniGroup _iniGroup)
            : base(_iniGroup)
        {
        }

        // Automatic Language
        public bool PRM_AUTOMATIC_LANGUAGE
        {
            // As with every flag in this class, any positive stored number reads as true, and
            // non-numeric text makes Convert.ToInt32 throw FormatException.
            get { return Convert.ToInt32(groupData[_PRM_U_AUTOLANG].Value) > 0; }
            set { groupData[_PRM_U_AUTOLANG].Value = value ? "1" : "0"; }
        }

        // Automatic MMS
        public bool PRM_AUTOMATIC_MMS_CONFIGURATION
        {
            get { return Convert.ToInt32(groupData[_PRM_U_AUTOMMS].Value) > 0; }
            set { groupData[_PRM_U_AUTOMMS].Value = value ? "1" : "0"; }
        }

        // Automatic email
        public bool PRM_AUTOMATIC_EMAIL_CONFIGURATION
        {
            get { return Convert.ToInt32(groupData[_PRM_U_AUTOEML].Value) > 0; }
            set { groupData[_PRM_U_AUTOEML].Value = value ? "1" : "0"; }
        }

        // Automatic PIN
        public bool PRM_AUTOMATIC_PIN
        {
            get { return Convert.ToInt32(groupData[_PRM_U_AUTOPIN].Value) > 0; }
            set { groupData[_PRM_U_AUTOPIN].Value = value ? "1" : "0"; }
        }

        // Automatic APN SUPPORTED
        public bool PRM_AUTOMATIC_APN_CONFIGURATION_SUPPORTED
        {
            // Only tests whether the AUTOAPN key exists, so it can be checked before
            // PRM_AUTOMATIC_APN_CONFIGURATION reads the value.
            get { return groupData.ContainsPrm(_PRM_U_AUTOAPN); }
        }

        // Automatic APN
        public bool PRM_AUTOMATIC_APN_CONFIGURATION
        {
            get { return Convert.ToInt32(groupData[_PRM_U_AUTOAPN].Value) > 0; }
            set { groupData[_PRM_U_AUTOAPN].Value = value ? "1" : "0"; }
        }

        // Enable POSTPAID card type
        public bool PRM_POSTPAID_CARD
        {
            get { return Convert.ToInt32(groupData[_PRM_U_POSTPAID].Value) > 0; }
            set { groupData[_PRM_U_POSTPAID].Value = value ? "1" : "0"; }
        }

        // USSD balance.
        public string PRM_USSD_BALANCE
        {
            get { return groupData[_PRM_U_USSDBAL].Value; }
            set { groupData[_PRM_U_USSDBAL].Value = value; }
        }

        // PIN
        public string PRM_PIN
        {
            get { return groupData[_PRM_U_PIN].Value; }
            set { groupData[_PRM_U_PIN].Value = value; }
        }
    }

    public class cCfgConversion
    {
        public static string ConvertIPAddress(string _ipAddress)
        {
            // Spaces are stripped first, so a field of four empty octets with spaces between them
            // collapses to "..." and yields an empty string.
            string strTemp = _ipAddress.Replace(" ", "");
            if (strTemp == "...")
                return "";

            System.Net.IPAddress ipAddress;
            // Text that System.Net.IPAddress.TryParse accepts is returned as the stripped input,
            // not in the parsed address's normalized form; any other text gives an empty string.
            if (System.Net.IPAddress.TryParse(strTemp, out ipAddress) == false)
                return "";

            return strTemp;
        }

        // Time in minutes
        public static int ConvertString2Time(string _time)
        {
            try
            {
                string strHour = _time.Substring(0, 2);
                string strMinute = _time.Substring(3, 2);

                // Characters 0-1 are hours and 3-4 are minutes; the separator is not checked and
                // nothing is range-checked, so "07:30" gives 7*60+30 = 450.
                int time = Convert.ToInt32(strHour) * 60 + Convert.ToInt32(strMinute);
                return time;
            }
            catch
            {
                // Any exception, such as text shorter than five characters or non-digit
                // characters, yields -1.
                return -1;
            }
        }

        public static string ConvertTime2String(int _time)
        {
            // Works as the inverse of ConvertString2Time for values within one day: 450 gives 7
            // and 30, formatted as "07:30"; 1440 or more gives hours past 23, so 1500 becomes
            // "25:00".
            int hour = _time / 60;
            int minute = _time % 60;

            string s = string.Format("{0:00}:{1:00}", hour, minute);
            return s;
        }
    }
}
