/*
 * Wraps one INI group per instance and turns its string values into typed settings. Each class
 * passes its cIniGroup to cGroupBase and keeps no state of its own, so every property reads or
 * writes groupData by key on each access. Values are stored as text: flags as 1 or 0, enums and
 * numbers as decimal integers, and event lists as comma-separated bytes. The SUP_ properties and
 * PRM_PASS_SUPPORTED only report whether a key is present, so callers can test them before
 * touching a key a group may lack.
 */
using System;
using System.Collections;
using SOLRITOR.Utils.Ini;
using SOLRITOR.Utils;

namespace SOLRITOR.Devices.EYE02.Configuration
{
    public enum eAutoArmActions { OFF = 0, SLEEP, WATCH };
    /// <summary>
    /// Each day is its own bit, so days combine with bitwise OR: Monday | Friday is 0x11, and NONE,
    /// being 0, means no day is set.
    /// </summary>
    [Flags]
    public enum eAutoArmDays {
        Monday = 0x1, Tuesday = 0x2, Wednesday = 0x4, Thursday = 0x8,
        Friday = 0x10, Saturday = 0x20, Sunday = 0x40,
        NONE = 0 }

    public enum ePowerMode {
        NORMAL = 0, BATERY
    }
    public enum eCameraShuterSpeed
    {
        LOW = 0, MIDDLE, HIGH
    }
    public enum eVideoSpeed
    {
        _3fps = 0, _1fps,_0_5fps,_0_2fps
    }
    public enum eCameraFilter
    {
        OFF = 0, Hz50, Hz60
    }

    public enum eProfile
    {
        HOME = 0, OUTDOOR, BABYSITER, GARAGE, SHOP
    }

    public class cGroupCMS_v2 : cGroupBase
    {
        /// <summary>
        /// Key names looked up in the group. VER serves PRM_VERSION as text and
        /// PRM_RECORD_TRANSFERS_TO_EVENT_MEMORY as bit 0.
        /// </summary>
        private const string
            _PRM_U_CONTACT1 = "CONTACT1",
            _PRM_U_CONTACT2 = "CONTACT2",
            _PRM_U_OBJECTNAME = "OBJECT",
            _PRM_U_MSIZE = "MSIZE",
            _PRM_U_INROAM = "INROAM",
            _PRM_U_VER = "VER",
            _PRM_U_PATH = "PATH",
            _PRM_U_STATE = "STATE",
            _PRM_U_REPORT_DETAIL = "GROUP",
            _PRM_U_REPORT_DETAIL2 = "GROUP_2",
 
            _PRM_U_TDELAY = "TDELAY",
            _PRM_U_TPER = "TPER",
            _PRM_U_PICSERVER = "PICSERVER",
            _PRM_U_TBLOCK = "TBLOCK",
            _PRM_U_PASS = "PASS";

        public cGroupCMS_v2(cIniGroup _iniGroup) : base(_iniGroup) { }

        /// <summary>
        /// Strips all spaces, splits on commas and keeps only the entries that parse as a byte,
        /// boxed in the list. Empty, non-numeric or out-of-range entries are dropped, so "3, x,300,
        /// 7" gives [3, 7]. Duplicates and the stored order are kept.
        /// </summary>
        private ArrayList getEventIds(string _id)
        {
            string sEvnt = groupData[_id].Value.Replace(" ", "");
            string[] sEvents = sEvnt.Split(',');
            ArrayList arrEvents = new ArrayList();
            for (int i = 0; i < sEvents.Length; i++) {
                byte _evnt;
                if (byte.TryParse(sEvents[i], out _evnt)) {
                    arrEvents.Add(_evnt);
                }
            }
            return arrEvents;
        }

        /// <summary>
        /// Sorts the caller's list in place and then joins it with a comma and a space, so [7, 3]
        /// is stored as "3, 7" and the caller's list is reordered too. An empty list stores an
        /// empty string. All items must be comparable with each other, as the bytes from
        /// getEventIds are, or ArrayList.Sort throws.
        /// </summary>
        private void setEventIds(string _id, ArrayList _events)
        {
            _events.Sort();
            string eventsStr = "";
            for (int i = 0; i < _events.Count; i++) {
                eventsStr += _events[i].ToString() + (i < _events.Count - 1 ? ", " : "");
            }
            groupData[_id].Value = eventsStr;
        }
        
        public bool SUP_TBLOCK {get{ return groupData.ContainsPrm(_PRM_U_TBLOCK);}}
        public int PRM_TBLOCK
        {
            get {
                int r;
                // Missing or non-integer text reads as 120. The fallback is only returned and is
                // not written back.
                if (!int.TryParse(groupData[_PRM_U_TBLOCK].Value, out r)) {
                    r = 120;
                }
                return r;
            }
            set { groupData[_PRM_U_TBLOCK].Value = value.ToString(); }
        }

        public bool PRM_RECORD_TRANSFERS_TO_EVENT_MEMORY {
            get {
                try
                {
                    int ver = Convert.ToInt32(groupData[_PRM_U_VER].Value);
                    // Only bit 0 counts: VER 3 reads true and VER 2 reads false.
                    return (ver & (1 << 0)) > 0;                   
                }
                catch
                {
                    // Non-numeric text marks the entry corrupted and reads as false instead of
                    // throwing.
                    groupData[_PRM_U_VER].Corrupted = true;
                    return false;
                };

            }
            set
            {
                // Overwrites the whole VER text with 1 or 0, which drops any other bits and
                // changes what PRM_VERSION returns.
                groupData[_PRM_U_VER].Value = value ? "1" : "0";
            }

        }

        public ArrayList PRM_REPORT_DETAIL {
            // Each get parses a new list, so an edited list only takes effect when it is assigned
            // back.
            get { return getEventIds(_PRM_U_REPORT_DETAIL); } 
            set { setEventIds(_PRM_U_REPORT_DETAIL,value); }
        }

        public bool SUP_REPORT_DETAIL2 { get { return groupData.ContainsPrm(_PRM_U_REPORT_DETAIL2); } }

        /// <summary>
        /// Supports report detail 2 in emails + more events.
        /// </summary>
        public ArrayList PRM_REPORT_DETAIL2 { 
            get {
                return getEventIds(_PRM_U_REPORT_DETAIL2);
            } 
            set { 
                setEventIds(_PRM_U_REPORT_DETAIL2,value);
            }
        }

        /// <summary>
        /// Primary address. Phone number or email
        /// </summary>
        public string PRM_ADDRESS1 { 
            get { return groupData[_PRM_U_CONTACT1].Value; } 
            set { groupData[_PRM_U_CONTACT1].Value = value; }
        }
         /// <summary>
        /// Secondary address. Phone number or email
        /// </summary>
        public string PRM_ADDRESS2 {
            get { return groupData[_PRM_U_CONTACT2].Value; }
            set { groupData[_PRM_U_CONTACT2].Value = value; }
        }

        public bool SUP_ADDRESS_PICSERVER { get { return groupData.ContainsPrm(_PRM_U_PICSERVER); } }

        /// <summary>
        /// Address for pictures received by email.
        /// </summary>
        public string PRM_ADDRESS_PICSERVER
        {
            get { return groupData[_PRM_U_PICSERVER].Value; }
            set { groupData[_PRM_U_PICSERVER].Value = value; }
        }

        public string PRM_OBJECTNAME { 
            get { return groupData[_PRM_U_OBJECTNAME].Value; }
            set { groupData[_PRM_U_OBJECTNAME].Value = value; }
        }
        public string PRM_MSIZE
        {
            get { return groupData[_PRM_U_MSIZE].Value; }
            set { groupData[_PRM_U_MSIZE].Value = value; }
        }
        public bool PRM_ROAMINGENABLED
        {
            // Any integer above zero reads as true, and non-numeric text makes Convert.ToInt32
            // throw.
            get { return Convert.ToInt32(groupData[_PRM_U_INROAM].Value) > 0; }
            set { groupData[_PRM_U_INROAM].Value = value? "1" : "0"; }
        }
        public string PRM_VERSION
        {
            get { return groupData[_PRM_U_VER].Value; }
            set { groupData[_PRM_U_VER].Value = value; }
        }
        public eCMSProtocol PRM_PROTOCOL
        {
            // The integer is cast without a range check, so a code with no member, such as 20,
            // still comes back as an eCMSProtocol value.
            get { return (eCMSProtocol)Convert.ToInt32(groupData[_PRM_U_PATH].Value); }
            set { groupData[_PRM_U_PATH].Value = Convert.ToInt32(value).ToString(); }
        }
        public eCMSState PRM_STATE
        {
            get { return (eCMSState)Convert.ToInt32(groupData[_PRM_U_STATE].Value); }
            set { groupData[_PRM_U_STATE].Value = Convert.ToInt32(value).ToString(); }
        }

        /// <summary>
        /// Time difference between different CMSs - Seconds
        /// </summary>
        public int PRM_DELAY { 
            // Unlike PRM_TBLOCK there is no fallback, so non-numeric text throws.
            get { return Convert.ToInt32(groupData[_PRM_U_TDELAY].Value); } 
            set { groupData[_PRM_U_TDELAY].Value = Convert.ToInt32(value).ToString(); } 
        }
        public int PRM_PERIODICALREPORT
        {
            get { 
                // A missing key and a non-integer value both read as 0, the same as a stored zero.
                if (groupData.ContainsPrm(_PRM_U_TPER))
                {
                    int result;
                    if(int.TryParse(groupData[_PRM_U_TPER].Value, out result)){
                        return result;
                    }
                    return 0;
                }
                return 0; 
            }
            set { groupData[_PRM_U_TPER].Value = Convert.ToInt32(value).ToString(); }
        }

        /// <summary>
        /// Only reports whether PASS exists; reading PRM_PASS does not check it.
        /// </summary>
        public bool PRM_PASS_SUPPORTED { get { return groupData.ContainsPrm(_PRM_U_PASS);} }
        public string PRM_PASS
        {
            get { return groupData[_PRM_U_PASS].Value; }
            set { groupData[_PRM_U_PASS].Value = value; }
        }
    }

    /// <summary>
    /// Every flag getter reads any integer above zero as true and throws on non-numeric text, and
    /// the setters write 1 or 0.
    /// </summary>
    public class cGroupSounds_v2 : cGroupBase
    {
        private const string
            _PRM_SCNTR = "SCNTR",
            _PRM_SEXIT = "SEXIT",
            _PRM_SIRCNTR = "SIRCNTR",
            _PRM_SIREXIT = "SIREXIT",
            _PRM_SIRENTR = "SIRENTR",
            _PRM_SIRDUR = "SIRDUR";

        public cGroupSounds_v2(cIniGroup _iniGroup) : base(_iniGroup) { }
        public bool PRM_CONTROL { get { return Convert.ToInt32(groupData[_PRM_SCNTR].Value) > 0; } set { groupData[_PRM_SCNTR].Value = value ? "1" : "0"; } }
        public bool PRM_EXIT_DELAY { get { return Convert.ToInt32(groupData[_PRM_SEXIT].Value) > 0; } set { groupData[_PRM_SEXIT].Value = value ? "1" : "0"; } }
        public bool PRM_SIREN_CONTROL { get { return Convert.ToInt32(groupData[_PRM_SIRCNTR].Value) > 0; } set { groupData[_PRM_SIRCNTR].Value = value ? "1" : "0"; } }
        public bool PRM_SIREN_EXIT { get { return Convert.ToInt32(groupData[_PRM_SIREXIT].Value) > 0; } set { groupData[_PRM_SIREXIT].Value = value ? "1" : "0"; } }
        public bool PRM_SIREN_ENTRANCE { get { return Convert.ToInt32(groupData[_PRM_SIRENTR].Value) > 0; } set { groupData[_PRM_SIRENTR].Value = value ? "1" : "0"; } }
        public int PRM_SIREN_DURATION { get { return Convert.ToInt32(groupData[_PRM_SIRDUR].Value); } set { groupData[_PRM_SIRDUR].Value = value.ToString(); } }
    }
}
