/*
 * Adds a DOOR flag to the detector settings from cGroupDetector_v2. It is stored as "1" or "0" and
 * read as true for any positive number.
 */
using System;

using SOLRITOR.Utils.Ini;

namespace SOLRITOR.Devices.EYE02.Configuration
{
    public class cGroupGB_v2: cGroupDetector_v2
    {
        #region CONST
        private const string _PRM_U_DOOR = "DOOR";
        #endregion

        public cGroupGB_v2(cIniGroup _iniGroup)
            : base(_iniGroup) { }

        public bool PRM_DOOR
        {
            get
            {
                return Convert.ToInt32(groupData[_PRM_U_DOOR].Value) > 0;
            }
            set
            {
                groupData[_PRM_U_DOOR].Value = value ? "1" : "0";
            }
        }
    }
}
