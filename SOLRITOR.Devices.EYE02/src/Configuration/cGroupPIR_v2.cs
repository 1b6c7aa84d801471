/*
 * Extends the detector group with SUN and EMI flags. Each is written as "1" or "0" and read back
 * as true for any positive number. Non-numeric text throws from Convert.ToInt32 rather than being
 * flagged as corrupted.
 */
using System;

using SOLRITOR.Utils.Ini;

namespace SOLRITOR.Devices.EYE02.Configuration
{
    public class cGroupPIR_v2 : cGroupDetector_v2
    {
        #region CONST

        private const string _PRM_U_SUN = "SUN";
        private const string _PRM_U_EMI = "EMI";
        #endregion

        public cGroupPIR_v2(cIniGroup _iniGroup)
            : base(_iniGroup) { }

        public bool PRM_SUN
        {
            get
            {
                return Convert.ToInt32(groupData[_PRM_U_SUN].Value) > 0;
            }
            set
            {
                groupData[_PRM_U_SUN].Value = value ? "1" : "0";
            }
        }

        public bool PRM_EMI
        {
            get
            {
                return Convert.ToInt32(groupData[_PRM_U_EMI].Value) > 0;
            }
            set
            {
                groupData[_PRM_U_EMI].Value = value ? "1" : "0";
            }
        }
    }
}
