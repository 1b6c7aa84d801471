using System;


using SOLRITOR.Utils.Ini;

namespace SOLRITOR.Devices.EYE02.Configuration
{
    /// <summary>
    /// Base for detector groups, where each setting is an enum stored as its integer value.
    /// </summary>
    public class cGroupDetector_v2 : cGroupBase
    {
        //-----------------------------------------------------------------------
        // key in sections
        private const string _PRM_U_ACT     = "ACT";        // Activity: armed, silent armed or disarmed only.
        private const string _PRM_U_SENS    = "SENS";       // Sensitivity: low, medium, high.
        private const string _PRM_U_RATE    = "RATE";       // Rate: all or filtered.
        private const string _PRM_U_REACT   = "REACT";      // Reaction: snap, record or snap&record.

        //-----------------------------------------------------------------------
        public cGroupDetector_v2(cIniGroup _iniGroup)
            : base(_iniGroup)
        {
        }

        // Calculation method
        public eDetectorAnalysis PRM_ANALYSIS                // Analysis
        {
            // The "analysis" value is kept under the RATE key.
            get { return (eDetectorAnalysis)Convert.ToInt32(groupData[_PRM_U_RATE].Value); }
            set { groupData[_PRM_U_RATE].Value = Convert.ToInt32(value).ToString(); }
        }

        // Activity: armed, silent armed or disarmed only.
        public eDetectorActivity PRM_ACTIVITY
        {
            get { return (eDetectorActivity)Convert.ToInt32(groupData[_PRM_U_ACT].Value); }
            set { groupData[_PRM_U_ACT].Value = Convert.ToInt32(value).ToString(); }
        }

        // sensitivity level
        public eDetectorSensitivity PRM_SENSITIVITY
        {
            get { return (eDetectorSensitivity)Convert.ToInt32(groupData[_PRM_U_SENS].Value); }
            set { groupData[_PRM_U_SENS].Value = Convert.ToInt32(value).ToString(); }
        }

        // reaction to detector trigger
        public eDetectorReaction_v2 PRM_REACTION
        {
            get { return (eDetectorReaction_v2)Convert.ToInt32(groupData[_PRM_U_REACT].Value); }
            set { groupData[_PRM_U_REACT].Value = ((Int32)value).ToString(); }
        }
    }



    /// <summary>
    /// Shock detector; adds keys that only some devices have, so check the SUP_ flags before using
    /// the matching PRM_ properties.
    /// </summary>
    public class cGroupShock_v2 : cGroupDetector_v2
    {
        private const string _PRM_U_DACT = "DACT";      // Disarmed activity: skip, record, snap or record&snap.
        private const string _PRM_U_VIB  = "VIB";       // Vibration detection enabled or disabled.

        private cGroupInfo_v1 info;

        /// <summary>
        /// The info group is kept here but not used by the members shown in this class.
        /// </summary>
        public cGroupShock_v2(cIniGroup _iniGroup, cGroupInfo_v1 _info)
            : base(_iniGroup)
        {
            this.info = _info;
        }

        // Activity disarmed supported
        public bool SUP_ACTIVITY_DISARMED
        {
            get { return groupData.ContainsPrm(_PRM_U_DACT); }
        }

        // Disarmed activity: skip, record, snap or record&snap.
        public eDetectorActivity PRM_ACTIVITY_DISARMED
        {
            // Reuses eDetectorActivity for the disarmed action; a missing DACT key fails, so check
            // SUP_ACTIVITY_DISARMED first.
            get { return (eDetectorActivity)Convert.ToInt32(groupData[_PRM_U_DACT].Value); }
            set { groupData[_PRM_U_DACT].Value = Convert.ToInt32(value).ToString(); }
        }

        // VIBRA enable or disable
        public bool PRM_VIBRATION_DETECTION_ENABLED
        {
            get { return Convert.ToInt32(groupData[_PRM_U_VIB].Value) > 0; }
            set { groupData[_PRM_U_VIB].Value = (value ? 1 : 0).ToString(); }
        }

        // VIBRA allowed section
        public bool SUP_VIBRATION_DETECTION_ENABLED
        {
            get { return groupData.ContainsPrm(_PRM_U_VIB); }
        }
    }
}
