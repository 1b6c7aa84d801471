/*
 * Wraps the system INI group: camera name, language, two passwords held as stored text, and a
 * wizard state decoded from a number. The text properties pass values through unchanged. Only the
 * wizard getter interprets its value, and it reports NOT_CONFIGURED when the parameter is missing
 * or malformed.
 */
using System;

using SOLRITOR.Utils.Ini;

namespace SOLRITOR.Devices.EYE02.Configuration
{
    public class cGroupSystem_v2 : cGroupBase
    {
        #region CONSTS
        private const string _PRM_CAMNAME = "CAMNAME";
        private const string _PRM_LANG = "LANG";
        private const string _PRM_REMPASS = "REMPASS";
        /// <summary>
        /// The key written to the group is CNFPASS.
        /// </summary>
        private const string _PRM_CFGPASS = "CNFPASS";
        private const string _PRM_GUIDE = "GUIDE";
        #endregion

        public cGroupSystem_v2(cIniGroup _iniGroup)
            : base(_iniGroup) { }

        public string PRM_CAMERANAME
        {
            get
            {
                return groupData[_PRM_CAMNAME].Value;
            }
            set
            {
                groupData[_PRM_CAMNAME].Value = value;
            }
        }

        public string PRM_LANGUAGE
        {
            get
            {
                return groupData[_PRM_LANG].Value;
            }
            set
            {
                groupData[_PRM_LANG].Value = value;
            }
        }

        public void PRM_LANGUAGE_ClearChange()
        {
            // Acts on the LANG parameter only; the change state of the group's other parameters is
            // untouched.
            groupData[_PRM_LANG].ClearChanges();
        }

        public string PRM_REMOTE_PASSWORD
        {
            get
            {
                return groupData[_PRM_REMPASS].Value;
            }
            set
            {
                groupData[_PRM_REMPASS].Value = value;
            }
        }

        public string PRM_CONFIGURATION_PASSWORD
        {
            get
            {
                return groupData[_PRM_CFGPASS].Value;
            }
            set
            {
                groupData[_PRM_CFGPASS].Value = value;
            }
        }

        public enum eWizard { NOT_CONFIGURED = 0, CONFIGURED_BY_WEB = 1, CONFIGURED_BY_DESKTOP = 2 }
        public eWizard PRM_WIZARD
        {
            get
            {
                // A missing GUIDE parameter counts as not configured rather than as an error.
                if (groupData[_PRM_GUIDE] == null) return eWizard.NOT_CONFIGURED;
                int value;
                if (int.TryParse(groupData[_PRM_GUIDE].Value, out value))
                {
                    // 0 and 1 map directly. Every other number, including negatives and values
                    // above 2, reads as CONFIGURED_BY_DESKTOP.
                    switch (value)
                    {
                        case 0: return eWizard.NOT_CONFIGURED;
                        case 1: return eWizard.CONFIGURED_BY_WEB;
                        default: return eWizard.CONFIGURED_BY_DESKTOP;
                    }
                }
                // Unparsable text also reads as NOT_CONFIGURED, and unlike the camera getters it
                // is not flagged as corrupted.
                return eWizard.NOT_CONFIGURED;
            }
            set
            {
                // Writes the enum's number (0, 1 or 2). The setter indexes GUIDE directly, without
                // the null check the getter makes.
                groupData[_PRM_GUIDE].Value = Convert.ToInt32(value).ToString();
            }
        }
    }
}
