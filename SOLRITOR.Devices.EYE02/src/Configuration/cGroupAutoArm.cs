/*
 * Exposes one auto-arm entry as typed properties over ini values whose keys embed the entry id.
 * Values are read and written as integer strings through groupData.
 */
using System;

using SOLRITOR.Utils.Ini;

namespace SOLRITOR.Devices.EYE02.Configuration
{
    public class cGroupAutoArm : cGroupBase
    {
        /// <summary>
        /// Each {0} is replaced by id, so entry 2 uses "AA2_TIME", "AA2_DAYS" and "AA2_ARM".
        /// </summary>
        private const String _PRM_U_TIME   = "AA{0}_TIME";
        private const String _PRM_U_DAYS   = "AA{0}_DAYS";
        private const String _PRM_U_ARM    = "AA{0}_ARM";

        private int id;

        public cGroupAutoArm(cIniGroup _iniGroup, int _id) : base(_iniGroup)
        {
            id = _id;
        }

        public int Id
        {
            get { return id; }
        }

        public int Time
        {
            // A null value reads as 0, because Convert.ToInt32 returns 0 for a null string.
            // Non-numeric text throws FormatException.
            get { return Convert.ToInt32(groupData[String.Format(_PRM_U_TIME, id)].Value); }
            set { groupData[String.Format(_PRM_U_TIME, id)].Value = value.ToString(); }
        }

        public eAutoArmDays Days
        {
            // Days and Action are stored as the integer value of their enum and cast back without
            // a range check.
            get { return (eAutoArmDays)Convert.ToInt32(groupData[String.Format(_PRM_U_DAYS, id)].Value); }
            set { groupData[String.Format(_PRM_U_DAYS, id)].Value = ((int)value).ToString(); }
        }

        public eAutoArmActions Action
        {
            get { return (eAutoArmActions)Convert.ToInt32(groupData[String.Format(_PRM_U_ARM, id)].Value); }
            set { groupData[String.Format(_PRM_U_ARM, id)].Value = ((int)value).ToString(); }
        }
    }
}
