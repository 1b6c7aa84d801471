/*
 * Reads and writes event-id lists for three report levels across four channels, each stored as
 * comma-separated text under a "GRP{channel}_{level}" ini key. Getters parse the text into a fresh
 * ArrayList, and setters sort the given list and write it back as text. The stored version value
 * is only held and exposed; parsing does not depend on it.
 */
using System;
using System.Collections;
using SOLRITOR.Utils.Ini;

namespace SOLRITOR.Devices.EYE02.Configuration
{
    public class cGroupReportLevel_v2 : cGroupBase
    {
        #region 

        /// <summary>
        /// Key grid: the first number is the channel (1 SMS, 2 call, 3 MMS, 4 email), and the
        /// second is the level (1 low, 2 middle, 3 high).
        /// </summary>
        private const String _PRM_U_LOW_SMS     = "GRP1_1";
        private const String _PRM_U_LOW_CALL    = "GRP2_1";
        private const String _PRM_U_LOW_MMS     = "GRP3_1";
        private const String _PRM_U_LOW_EMAIL   = "GRP4_1";

        private const String _PRM_U_MIDDLE_SMS   = "GRP1_2";
        private const String _PRM_U_MIDDLE_CALL  = "GRP2_2";
        private const String _PRM_U_MIDDLE_MMS   = "GRP3_2";
        private const String _PRM_U_MIDDLE_EMAIL = "GRP4_2";

        private const String _PRM_U_HIGH_SMS   = "GRP1_3";
        private const String _PRM_U_HIGH_CALL  = "GRP2_3";
        private const String _PRM_U_HIGH_MMS   = "GRP3_3";
        private const String _PRM_U_HIGH_EMAIL = "GRP4_3";
        
        #endregion

        /// <summary>
        /// Kept as given to the constructor and only returned through EventGroupsVersion.
        /// </summary>
        private eEYE02EventGroupsVersion version;

        public cGroupReportLevel_v2(cIniGroup _iniGroup, eEYE02EventGroupsVersion _version) : base(_iniGroup)
        {
            version = _version;
        }

        /// <summary>
        /// A missing key gives an empty list. Spaces are removed, and only items that parse as a
        /// byte (0–255) are kept, so "3, 7, x, 300" gives [3, 7].
        /// </summary>
        private ArrayList getEventIds(string _id)
        {
            if (!groupData.ContainsPrm(_id))
            {
                return new ArrayList();
            }

            String[] strArr = groupData[_id].Value.Replace(" ", "").Split(',');
            // A new list is built on every read, so editing it changes nothing until it is
            // assigned back through the setter.
            ArrayList arrList = new ArrayList();

            for (int i = 0; i < strArr.Length; i++)
            {
                byte b;
                if (Byte.TryParse(strArr[i], out b)  )
                {
                    arrList.Add(b);
                }
            }

            return arrList;
        }
        private void setEventIds(string _id, ArrayList _events)
        {
            // Sorts the caller's list in place. Items must compare with each other, for example
            // all bytes as the getter returns; a mix of byte and int makes Sort throw.
            _events.Sort();

            string txtEvents = "";
            for (int i = 0; i < _events.Count; i++)
            {
                // Joins items with ", " and no trailing separator, so [3, 7] is written as "3, 7"
                // and an empty list as "".
                txtEvents += _events[i].ToString() + (i < _events.Count - 1 ? ", " : "");
            }

            groupData[_id].Value = txtEvents;
        }

        public eEYE02EventGroupsVersion EventGroupsVersion
        {
            get { return version; }
        }

        #region Low

        public ArrayList LowCall
        {
            get { return getEventIds(_PRM_U_LOW_CALL); }
            set { setEventIds(_PRM_U_LOW_CALL, value); }
        }

        public ArrayList LowSMS
        {
            get { return getEventIds(_PRM_U_LOW_SMS); }
            set { setEventIds(_PRM_U_LOW_SMS, value); }
        }

        public ArrayList LowMMS
        {
            get { return getEventIds(_PRM_U_LOW_MMS); }
            set { setEventIds(_PRM_U_LOW_MMS, value); }
        }

        public ArrayList LowEmail
        {
            get { return getEventIds(_PRM_U_LOW_EMAIL); }
            set { setEventIds(_PRM_U_LOW_EMAIL, value); }
        }

        #endregion

        #region Middle 

        public ArrayList MiddleCall
        {
            get { return getEventIds(_PRM_U_MIDDLE_CALL); }
            set { setEventIds(_PRM_U_MIDDLE_CALL, value); }
        }

        public ArrayList MiddleSMS
        {
            get { return getEventIds(_PRM_U_MIDDLE_SMS); }
            set { setEventIds(_PRM_U_MIDDLE_SMS, value); }
        }

        public ArrayList MiddleMMS
        {
            get { return getEventIds(_PRM_U_MIDDLE_MMS); }
            set { setEventIds(_PRM_U_MIDDLE_MMS, value); }
        }

        public ArrayList MiddleEmail
        {
            get { return getEventIds(_PRM_U_MIDDLE_EMAIL); }
            set { setEventIds(_PRM_U_MIDDLE_EMAIL, value); }
        }

        #endregion

        #region High

        public ArrayList HighCall
        {
            get { return getEventIds(_PRM_U_HIGH_CALL); }
            set { setEventIds(_PRM_U_HIGH_CALL, value); }
        }

        public ArrayList HighSMS
        {
            get { return getEventIds(_PRM_U_HIGH_SMS); }
            set { setEventIds(_PRM_U_HIGH_SMS, value); }
        }

        public ArrayList HighMMS
        {
            get { return getEventIds(_PRM_U_HIGH_MMS); }
            set { setEventIds(_PRM_U_HIGH_MMS, value); }
        }

        public ArrayList HighEmail
        {
            get { return getEventIds(_PRM_U_HIGH_EMAIL); }
            set { setEventIds(_PRM_U_HIGH_EMAIL, value); }
        }

        #endregion


        public enum eEYE02EventGroupsVersion
        {
            V1_JR43001,
            V2_JR43002
        }
    }
}
