/*
 * Presents the communication ini group as typed properties: the SMS report format as a flag, and
 * the limits for calls, SMS, MMS and data as integers. The SUP_ properties only test whether the
 * group holds the keys, while the PRM_ accessors index groupData directly, which lets a caller
 * check SUP_ before touching a value. Unparsable text reads as false or 0 rather than raising an
 * error.
 */
using System;
using SOLRITOR.Utils.Ini;
using System.Xml.Serialization;
using SOLRITOR.Utils;
using SOLRITOR.Communication;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.IO;
using SOLRITOR.Devices.EYE02.Configuration;

namespace SOLRITOR.Devices.EYE02.Configuration
{
    public class cGroupComm : cGroupBase
    {
        #region private consts
        private const String _PRM_LIMITCALL = "LIMITCALL";
        private const String _PRM_LIMITSMS = "LIMITSMS";
        private const String _PRM_LIMITMMS = "LIMITMMS";
        private const String _PRM_LIMITDATA = "LIMITDATA";
        private const String _PRM_FORMCALL = "FORMCALL";
        private const String _PRM_FORMSMS = "FORMSMS";
        private const String _PRM_FORMMMS = "FORMMMS";
        private const String _PRM_FORMEMAIL = "FORMEMAIL";
        #endregion

        //konstruktory
        #region Public methods

        public cGroupComm(cIniGroup _iniGroup)
            : base(_iniGroup)
        {
        }        

#endregion

        #region public Properties

        //Reporting format
        public Boolean SUP_FORMSMS
        {
            get
            {
                return groupData.ContainsPrm(_PRM_FORMSMS);
            }
        }

        public Boolean PRM_FORMSMS
        {
            get
            {
                int parsed_value;
                // Empty or non-numeric text reads as false, and any positive number reads as true:
                // "2" gives true, while "0" or "-1" give false.
                if (!int.TryParse(groupData[_PRM_FORMSMS].Value, out parsed_value))
                {
                    return false;
                }
                return parsed_value > 0;
            }
            set
            {
                // Only "1" or "0" is ever written, and the getter reads both back unchanged.
                groupData[_PRM_FORMSMS].Value = (value ? "1" : "0");
            }
        }

        //Connection Limits
        public Boolean SUP_LIMITS
        {
            get
            {
                // Limits count as supported only when all four keys exist, so one missing key
                // hides all four.
                return (groupData.ContainsPrm(_PRM_LIMITCALL) &&
                    groupData.ContainsPrm(_PRM_LIMITSMS) &&
                    groupData.ContainsPrm(_PRM_LIMITMMS) &&
                    groupData.ContainsPrm(_PRM_LIMITDATA));
            }
        }

        /// <summary>
        /// This getter is shared by the four limits. Empty or non-numeric text returns 0, the same
        /// as a stored zero, so the two cannot be told apart here.
        /// </summary>
        private int prmLimitGet(String _limit)
        {
            int parsed_value;
            if (!int.TryParse(groupData[_limit].Value, out parsed_value))
            {
                return 0;
            }
            return parsed_value;
        }

        private void prmLimitSet(String _limit, int _value)
        {
            // Written as plain decimal text, so 150 becomes "150".
            groupData[_limit].Value = _value.ToString();
        }

        public int PRM_LIMITCALL
        {
            get { return prmLimitGet(_PRM_LIMITCALL); }
            set { prmLimitSet(_PRM_LIMITCALL, value); }
        }
        public int PRM_LIMITDATA
        {
            get { return prmLimitGet(_PRM_LIMITDATA); }
            set { prmLimitSet(_PRM_LIMITDATA, value); }
        }

        public int PRM_LIMITSMS
        {
            get { return prmLimitGet(_PRM_LIMITSMS); }
            set { prmLimitSet(_PRM_LIMITSMS, value); }
        }

        public int PRM_LIMITMMS
        {
            get { return prmLimitGet(_PRM_LIMITMMS); }
            set { prmLimitSet(_PRM_LIMITMMS, value); }
        }
        #endregion
    }
}
