/*
 * Presents one INI group of device information as properties: version numbers, camera number and
 * description, last-update and counter-reset timestamps, and two tiers of usage counters. Every
 * property reads or writes the group on each access. The SUPPORTED properties only test whether
 * keys are present, so a caller can check for optional keys before touching them. Counters share
 * one parser that turns unreadable text into -1. The two timestamps share a fixed two-digit text
 * layout, but each timestamp getter falls back to a different value when parsing fails.
 */
using System;


using SOLRITOR.Utils.Ini;

namespace SOLRITOR.Devices.EYE02.Configuration
{
    // current version of EYE-02 information
    public class cGroupInfo_v1 : cGroupBase
    {
        // keys
        const string _PRM_MAINVER = "MAINVER";      // Main version
        const string _PRM_STRUCTVER = "STRUCTVER";  // Struct version (major version)
        const string _PRM_BEHAVEVER = "BEHAVEVER";  // Behavior version (minor version)
        const string _PRM_LASTUPDATE = "LASTUPDATE";
        const string _PRM_CAMNUMB = "CAMNUMB";
        const string _PRM_CAMDESCR = "CAMDESCR";
        /// <summary>
        /// The four CNT* keys make up the level 1 counters and the TOT* and PRE* keys make up level
        /// 2, as the two SUPPORTED checks below require.
        /// </summary>
        const string _PRM_CNTCALL = "CNTCALL";
        const string _PRM_CNTSMS = "CNTSMS";
        const string _PRM_CNTMMS = "CNTMMS";
        const string _PRM_CNTDATA = "CNTDATA";
        const string _PRM_TOTCALL = "TOTCALL";
        const string _PRM_TOTSMS = "TOTSMS";
        const string _PRM_TOTMMS = "TOTMMS";
        const string _PRM_TOTDATA = "TOTDATA";
        const string _PRM_PRECALL = "PRECALL";
        const string _PRM_PRESMS = "PRESMS";
        const string _PRM_PREMMS = "PREMMS";
        const string _PRM_PREDATA = "PREDATA";
        const string _PRM_LASTCNTRESET = "LASTCNTRESET";

        public cGroupInfo_v1(cIniGroup _iniGroup)
            : base(_iniGroup) 
        {
        }

        #region Camera numbers
        // Flag: info section with camera numbers is supported
        public bool PRM_CAMNUMB_SUPPORTED
        {
            // Reports only whether the key is present in this group; it does not read or validate
            // the value.
            get { return groupData.ContainsPrm(_PRM_CAMNUMB); }
        }

        // The camera number information
        public string PRM_CAMNUMB
        {
            get { return groupData[_PRM_CAMNUMB].Value; }
            set { groupData[_PRM_CAMNUMB].Value = value; }
        }
        #endregion


        #region Camera description
        // Flag: info section with camera description is supported
        public bool PRM_CAMDESCR_SUPPORTED
        {
            get { return groupData.ContainsPrm(_PRM_CAMDESCR); }
        }

        // The camera description
        public string PRM_CAMDESCR
        {
            get { return groupData[_PRM_CAMDESCR].Value; }
            set { groupData[_PRM_CAMDESCR].Value = value; }
        }
        #endregion


        // Struct version (major version)
        public int PRM_STRUCT_VERSION
        {
            // There is no fallback here: non-numeric text makes Convert.ToInt32 throw
            // FormatException, unlike PRM_STRUCT_VERSION_MAJOR.
            get { return Convert.ToInt32(groupData[_PRM_STRUCTVER].Value); }
        }

        // Main version
        public int PRM_STRUCT_VERSION_MAJOR
        {
            get 
            {
                // Any exception while reading or converting MAINVER yields 0 instead of
                // propagating to the caller.
                try { return Convert.ToInt32(groupData[_PRM_MAINVER].Value); }
                catch { return 0; }
            }
        }

        // Behavior version (minor version)
        public int PRM_STRUCT_VERSION_MINOR
        {
            // Returns the same BEHAVEVER value as PRM_BEHAVIOR_VERSION.
            get { return PRM_BEHAVIOR_VERSION; }
        }

        // Behavior version (minor version)
        public int PRM_BEHAVIOR_VERSION
        {
            get { return Convert.ToInt32(groupData[_PRM_BEHAVEVER].Value); }
        }

        // last configuration change
        public DateTime PRM_LAST_UPDATE
        {
            get
            {
                try
                {
                    string s = groupData[_PRM_LASTUPDATE].Value;
                    // Fixed offsets read the "yy/MM/dd HH:mm:ss" text that the setter writes: the
                    // two-digit fields start at 0, 3, 6, 9, 12 and 15, and the year gets 2000
                    // added, so a stored year field of 07 becomes 2007.
                    int year = Convert.ToInt32(s.Substring(0, 2)) + 2000;
                    int month = Convert.ToInt32(s.Substring(3, 2));
                    int day = Convert.ToInt32(s.Substring(6, 2));
                    int hour = Convert.ToInt32(s.Substring(9, 2));
                    int minute = Convert.ToInt32(s.Substring(12, 2));
                    int second = Convert.ToInt32(s.Substring(15, 2));

                    // An out-of-range month, day or time component makes the constructor throw
                    // ArgumentOutOfRangeException, which the ArgumentException handler below also
                    // catches.
                    DateTime date = new DateTime(year, month, day, hour, minute, second);
                    return date;
                }
                catch (ArgumentException)
                {
                    // Text too short for the offsets, or text holding an impossible date, reads as
                    // the current local time.
                    return DateTime.Now;
                }
            }

            set
            {
                // Each part is zero-padded to two digits and the year is reduced by 2000, which
                // gives the fixed-width layout that the getter's offsets depend on.
                string s = string.Format("{0:00}/{1:00}/{2:00} {3:00}:{4:00}:{5:00}",
                                        value.Year - 2000,
                                        value.Month,
                                        value.Day,
                                        value.Hour,
                                        value.Minute,
                                        value.Second);

                groupData[_PRM_LASTUPDATE].Value = s;
            }
        }



        // Counters Level 1
        public bool PRM_COUNTERS_LEVEL1_SUPPORTED
        {
            get
            {
                // All four level 1 keys must be present; a partial set reports false.
                return groupData.ContainsPrm(_PRM_CNTCALL)
                        && groupData.ContainsPrm(_PRM_CNTSMS)
                        && groupData.ContainsPrm(_PRM_CNTMMS)
                        && groupData.ContainsPrm(_PRM_CNTDATA);
            }
        }

        /// <summary>
        /// Shared by every counter getter: it returns the stored text parsed as an int, or -1 when
        /// the text is not a valid integer, so "12" gives 12 and "abc" gives -1.
        /// </summary>
        private int getCNT(string _id)
        {
            int val;
            if (int.TryParse(groupData[_id].Value, out val))
                return val;
            return -1;
        }

        // PRM_CNTCALL
        public int PRM_CNTCALL
        {
            get { return getCNT(_PRM_CNTCALL); }
            // Counter setters write plain decimal text with no range check, so a -1 written here
            // reads back the same as an unparsable value.
            set { groupData[_PRM_CNTCALL].Value = value.ToString(); }
        }
        // PRM_CNTSMS
        public int PRM_CNTSMS
        {
            get { return getCNT(_PRM_CNTSMS); }
            set { groupData[_PRM_CNTSMS].Value = value.ToString(); }
        }
        // PRM_CNTMMS
        public int PRM_CNTMMS
        {
            get { return getCNT(_PRM_CNTMMS); }
            set { groupData[_PRM_CNTMMS].Value = value.ToString(); }
        }
        // PRM_CNTDATA
        public int PRM_CNTDATA
        {
            get { return getCNT(_PRM_CNTDATA); }
            set { groupData[_PRM_CNTDATA].Value = value.ToString(); }
        }




        // Counters Level 2
        public bool PRM_COUNTERS_LEVEL2_SUPPORTED
        {
            get
            {
                // Requires all eight TOT* and PRE* keys; any one missing reports false.
                return groupData.ContainsPrm(_PRM_TOTCALL)
                        && groupData.ContainsPrm(_PRM_TOTSMS)
                        && groupData.ContainsPrm(_PRM_TOTMMS)
                        && groupData.ContainsPrm(_PRM_TOTDATA)
                        && groupData.ContainsPrm(_PRM_PRECALL)
                        && groupData.ContainsPrm(_PRM_PRESMS)
                        && groupData.ContainsPrm(_PRM_PREMMS)
                        && groupData.ContainsPrm(_PRM_PREDATA);
            }
        }
        // PRM_TOTCALL
        public int PRM_TOTCALL
        {
            get { return getCNT(_PRM_TOTCALL); }
            set { groupData[_PRM_TOTCALL].Value = value.ToString(); }
        }
        // PRM_TOTSMS
        public int PRM_TOTSMS
        {
            get { return getCNT(_PRM_TOTSMS); }
            set { groupData[_PRM_TOTSMS].Value = value.ToString(); }
        }
        // PRM_TOTMMS
        public int PRM_TOTMMS
        {
            get { return getCNT(_PRM_TOTMMS); }
            set { groupData[_PRM_TOTMMS].Value = value.ToString(); }
        }
        // PRM_TOTDATA
        public int PRM_TOTDATA
        {
            get { return getCNT(_PRM_TOTDATA); }
            set { groupData[_PRM_TOTDATA].Value = value.ToString(); }
        }
        // PRM_PRECALL
        public int PRM_PRECALL
        {
            get { return getCNT(_PRM_PRECALL); }
            set { groupData[_PRM_PRECALL].Value = value.ToString(); }
        }
        // PRM_PRESMS
        public int PRM_PRESMS
        {
            get { return getCNT(_PRM_PRESMS); }
            set { groupData[_PRM_PRESMS].Value = value.ToString(); }
        }
        // PRM_PREMMS
        public int PRM_PREMMS
        {
            get { return getCNT(_PRM_PREMMS); }
            set { groupData[_PRM_PREMMS].Value = value.ToString(); }
        }
        // PRM_PREDATA
        public int PRM_PREDATA
        {
            get { return getCNT(_PRM_PREDATA); }
            set { groupData[_PRM_PREDATA].Value = value.ToString(); }
        }
        // PRM_LAST_CNTRESET
        public DateTime PRM_LAST_CNTRESET
        {
            get
            {
                try
                {
                    string s = groupData[_PRM_LASTCNTRESET].Value;
                    int year = Convert.ToInt32(s.Substring(0, 2)) + 2000;
                    int month = Convert.ToInt32(s.Substring(3, 2));
                    int day = Convert.ToInt32(s.Substring(6, 2));
                    int hour = Convert.ToInt32(s.Substring(9, 2));
                    int minute = Convert.ToInt32(s.Substring(12, 2));
                    int second = Convert.ToInt32(s.Substring(15, 2));

                    DateTime date = new DateTime(year, month, day, hour, minute, second);
                    return date;
                }
                catch (ArgumentException)
                {
                    // Unlike PRM_LAST_UPDATE, unreadable text here falls back to DateTime.MinValue
                    // rather than the current time.
                    return DateTime.MinValue;
                }
            }

            set
            {
                // Uses the same layout as PRM_LAST_UPDATE, so both timestamps parse with identical
                // offsets.
                string s = string.Format("{0:00}/{1:00}/{2:00} {3:00}:{4:00}:{5:00}",
                                        value.Year - 2000,
                                        value.Month,
                                        value.Day,
                                        value.Hour,
                                        value.Minute,
                                        value.Second);

                groupData[_PRM_LASTCNTRESET].Value = s;
            }
        }
    }
}
