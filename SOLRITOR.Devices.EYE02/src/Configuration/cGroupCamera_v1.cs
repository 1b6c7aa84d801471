/*
 * Presents one INI group of camera settings as typed properties. Every getter parses the group's
 * stored string on each read, and every setter formats the value back into the group, so the class
 * keeps no state of its own beyond the group it was built with.
 */
using System;


using SOLRITOR.Utils.Ini;
using SOLRITOR.Communication.Interfaces;

namespace SOLRITOR.Devices.EYE02.Configuration
{
    public class cGroupCamera_v1 : cGroupBase
    {
        private const string _PRM_REC = "REC";
        private const string _PRM_PRE = "PRE";
        private const string _PRM_POST = "POST";
        private const string _PRM_DELAY = "DELAY";
        private const string _PRM_QUALITY = "QUALITY";
        private const string _PRM_IR = "IR";

        public cGroupCamera_v1(cIniGroup _iniGroup)
            : base(_iniGroup)
        {
        }

        // pre-snapshot count
        public int PRM_PRE_SNAP
        {
            get { return Convert.ToInt32(groupData[_PRM_PRE].Value); }
            set { groupData[_PRM_PRE].Value = (value).ToString(); }
        }

        // post-snapshot count
        public int PRM_POST_SNAP
        {
            get { return Convert.ToInt32(groupData[_PRM_POST].Value); }
            set { groupData[_PRM_POST].Value = (value).ToString(); }
        }

        // Snapshot delay
        public int PRM_SNAP_DELAY
        {
            get { return Convert.ToInt32(groupData[_PRM_DELAY].Value); }
            set { groupData[_PRM_DELAY].Value = value.ToString(); }
        }

        // image size
        public eResolution PRM_IMG_SIZE
        {
            // The resolution is stored as the enum's integer value, so the text "2" reads back as
            // (eResolution)2 whether or not that value is a declared member.
            get { return (eResolution)Convert.ToInt32(groupData[_PRM_REC].Value); }
            set { groupData[_PRM_REC].Value = Convert.ToInt32(value).ToString(); }
        }

        // image quality
        public int PRM_IMG_QUALITY
        {
            get { return Convert.ToInt32(groupData[_PRM_QUALITY].Value); }
            set { groupData[_PRM_QUALITY].Value = value.ToString(); }
        }

        // IR flash
        public bool PRM_IR
        {
            // Any positive stored number reads as true, and zero or a negative number reads as
            // false; the setter only ever writes "1" or "0".
            get { return Convert.ToInt32(groupData[_PRM_IR].Value) > 0; }
            set{ groupData[_PRM_IR].Value = value ? "1" : "0"; }
        }
    }

}
