/*
 * Presents the general ini group as typed properties. These cover alert behaviour flags, delays
 * and counts, reporting periods, profile and power mode, green LED blinking, and the type and name
 * of the PG X and PG Y outputs. Each accessor reads or writes the text Value of a groupData entry
 * named by a constant, with flags stored as "1" or "0" and enums as their integer. Most getters
 * use Convert.ToInt32, which throws FormatException on non-numeric text, while
 * PRM_BLOCK_OUTGOING_REPORTS, PRM_PGX and PRM_PGY use TryParse and fall back instead.
 * PRM_PGNAME_CheckLength is a separate test, since the name setters accept any length.
 */
using System;
using SOLRITOR.Communication;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Devices.EYE02.Configuration;
using SOLRITOR.IO;
using SOLRITOR.Utils;
using SOLRITOR.Utils.Ini;
using SOLRITOR.Devices.EYE02;

namespace SOLRITOR.Devices.EYE02.Configuration
{
    public class cGroupGeneral_v2 : cGroupBase
    {

        //lokalni konstanty
        #region Private consts
        private const String _PRM_ALERT2EV = "ALERT2EV";
        /// <summary>
        /// Several key strings differ from the constant names, such as ALRTSENS and ALRTDBL. The
        /// key strings, not the names, must match the stored group.
        /// </summary>
        private const String _PRM_ALERTSENS = "ALRTSENS";
        private const String _PRM_ALERTDBL = "ALRTDBL";
        private const String _PRM_T_EXIT = "TEXIT";
        private const String _PRM_N_ALARMS = "NALARMS";
        private const String _PRM_T_BLOCKOUT = "BLOCKOUT";
        private const String _PRM_T_ALERTTT = "ALERTT";
        private const String _PRM_REPORTS = "REPORTS";
        private const String _PRM_PMREPORTS = "PMREPORTS";
        private const String _PRM_TMREPORT = "TMREPORT";
        private const String _PRM_PROF = "PROF";
        private const String _PRM_SETPROF = "SETPROF";
        private const String _PRM_PWRMODE = "PWRMODE";
        private const String _PRM_GRNBLINK = "GRNBLINK";
        private const String _PRM_LOGMASK = "LOGMASK";
        private const String _PRM_LOGCONF = "LOGCONF";

        /// <summary>
        /// Keys for the PG X and PG Y output types; their names are kept under separate keys below.
        /// </summary>
        private const String _PRM_PGX = "PGX";
        private const String _PRM_PGY = "PGY";

        private const String _PRM_PGX_NAME = "PGXNAME";
        private const String _PRM_PGY_NAME = "PGYNAME";
        #endregion

        #region Konstruktory
        public cGroupGeneral_v2(cIniGroup _iniGroup)
            : base(_iniGroup)
        { }
        #endregion

        #region Public Properties

        public bool PRM_WRITE_ALERTS_TO_EVENT_LOG
        {
            // Any positive integer reads as true. Convert.ToInt32 throws on non-numeric text, and
            // the same holds for every Convert-based getter in this class.
            get { return System.Convert.ToInt32(groupData[_PRM_ALERT2EV].Value) > 0; }
            set { groupData[_PRM_ALERT2EV].Value = (value ? "1" : "0"); }
        }

        public bool PRM_INCREASE_DETECTORS_SENSITIVITY_IN_ALERT
        {
            get { return System.Convert.ToInt32(groupData[_PRM_ALERTSENS].Value) > 0; }
            set { groupData[_PRM_ALERTSENS].Value = (value ? "1" : "0"); }
        }

        public bool PRM_DOUBLE_ALERT_INVOKES_ALARM
        {
            get { return System.Convert.ToInt32(groupData[_PRM_ALERTDBL].Value) > 0; }
            set { groupData[_PRM_ALERTDBL].Value = (value ? "1" : "0"); }
        }

        public Int32 PRM_ALERT_ACTIVIVY_DURATION
        {
            // Stored and returned as a plain integer, with no range check.
            get { return System.Convert.ToInt32(groupData[_PRM_T_ALERTTT].Value); }
            set { groupData[_PRM_T_ALERTTT].Value = value.ToString(); }
        }
        public Int32 PRM_BLOCK_OUTGOING_REPORTS
        {
            get
            {
                int parsed_value;
                // The TryParse result is ignored because a failed parse leaves parsed_value at 0,
                // so empty or non-numeric text reads as 0.
                int.TryParse(groupData[_PRM_T_BLOCKOUT].Value, out parsed_value);
                return parsed_value;
            }
            set { groupData[_PRM_T_BLOCKOUT].Value = value.ToString(); }
        }
        public Int32 PRM_EXIT_DELAY
        {
            get { return System.Convert.ToInt32(groupData[_PRM_T_EXIT].Value); }
            set { groupData[_PRM_T_EXIT].Value = value.ToString(); }
        }
        public Int32 PRM_MAX_ALARMS
        {
            get { return System.Convert.ToInt32(groupData[_PRM_N_ALARMS].Value); }
            set { groupData[_PRM_N_ALARMS].Value = value.ToString(); }
        }
        public Int32 PRM_REPORTS
        {
            get { return System.Convert.ToInt32(groupData[_PRM_REPORTS].Value); }
            set { groupData[_PRM_REPORTS].Value = value.ToString(); }
        }
        /// <summary>
        /// Period of the periodic reports in minutes, where the unit has it (else PRM_REPORTS, in hours).
        /// </summary>
        public bool PRM_PMREPORTS_SUPPORTED
        {
            // True only when the group has the PMREPORTS key. PRM_PMREPORTS below indexes that key
            // without this check.
            get { return groupData.ContainsPrm(_PRM_PMREPORTS); }
        }
        public Int32 PRM_PMREPORTS
        {
            get { return System.Convert.ToInt32(groupData[_PRM_PMREPORTS].Value); }
            set { groupData[_PRM_PMREPORTS].Value = value.ToString(); }
        }
        public Int32 PRM_TMREPORT
        {
            get { return System.Convert.ToInt32(groupData[_PRM_TMREPORT].Value); }
            set { groupData[_PRM_TMREPORT].Value = value.ToString(); }
        }
        public eProfile PRM_PROFILE
        {
            // The cast does not check the enum's range, so a stored number with no matching member
            // is returned as it is.
            get { return (eProfile)System.Convert.ToInt32(groupData[_PRM_PROF].Value); }
            // Writes the enum's integer as decimal text, the form the getter converts back.
            set { groupData[_PRM_PROF].Value = System.Convert.ToInt32(value).ToString(); }
        }
        public eProfile PRM_SETPROFILE
        {
            get { return (eProfile)System.Convert.ToInt32(groupData[_PRM_SETPROF].Value); }
            set { groupData[_PRM_SETPROF].Value = System.Convert.ToInt32(value).ToString(); }
        }
        public ePowerMode PRM_POWER_MODE
        {
            get { return (ePowerMode)System.Convert.ToInt32(groupData[_PRM_PWRMODE].Value); }
            set { groupData[_PRM_PWRMODE].Value = System.Convert.ToInt32(value).ToString(); }
        }
        public Boolean PRM_GREEN_LED_BLINKS
        {
            get { return System.Convert.ToInt32(groupData[_PRM_GRNBLINK].Value) > 0; }
            set { groupData[_PRM_GRNBLINK].Value = (value ? "1" : "0"); }
        }

        #region PG X, Y
        public Boolean SUP_PGX
        {
            get
            {
                return groupData.ContainsPrm(_PRM_PGX);
            }
        }

        public Boolean SUP_PGY
        {
            get
            {
                return groupData.ContainsPrm(_PRM_PGY);
            }
        }

        public ePG PRM_PGX
        {
            get
            {
                int parsed_value;

                // Empty or non-numeric text marks the entry Corrupted and returns PG_ONOFF, so a
                // caller can tell this fallback from a stored PG_ONOFF. PRM_PGY follows the same
                // rule.
                if (!int.TryParse(groupData[_PRM_PGX].Value, out parsed_value))
                {
                    groupData[_PRM_PGX].Corrupted = true;
                    return ePG.PG_ONOFF;
                }
                return (ePG)parsed_value;

            }
            set
            {
                // Stores the enum's integer, so a member with value 3 becomes "3".
                groupData[_PRM_PGX].Value = ((int)value).ToString();
            }
        }

        public ePG PRM_PGY
        {
            get
            {
                int parsed_value;
                if (!int.TryParse(groupData[_PRM_PGY].Value, out parsed_value))
                {
                    groupData[_PRM_PGY].Corrupted = true;
                    return ePG.PG_ONOFF;
                }
                return (ePG)parsed_value;
            }
            set
            {
                groupData[_PRM_PGY].Value = ((int)value).ToString();
            }
        }
        #endregion

        #region PG X, Y - Name
        public Boolean SUP_PGX_NAME
        {
            get
            {
                return groupData.ContainsPrm(_PRM_PGX_NAME);
            }
        }

        public Boolean SUP_PGY_NAME
        {
            get
            {
                return groupData.ContainsPrm(_PRM_PGY_NAME);
            }
        }

        public String PRM_PGX_NAME
        {
            get
            {
                return groupData[_PRM_PGX_NAME].Value;
            }
            set
            {
                // Calling ToString on a string gives back the same text, so the name is stored
                // exactly as passed.
                groupData[_PRM_PGX_NAME].Value = value.ToString();
            }
        }

        public Boolean PRM_PGX_NAME_Changed
        {
            // Passes through the entry's Changed flag for the PG X name. PRM_PGY_NAME_Changed does
            // the same for PG Y.
            get { return groupData[_PRM_PGX_NAME].Changed; }
        }

        public String PRM_PGY_NAME
        {
            get
            {
                return groupData[_PRM_PGY_NAME].Value;
            }
            set
            {
                groupData[_PRM_PGY_NAME].Value = value.ToString();
            }
        }

        public Boolean PRM_PGY_NAME_Changed
        {
            get { return groupData[_PRM_PGY_NAME].Changed; }
        }

        public Boolean PRM_PGNAME_CheckLength(String _value)
        {
            // Counts UTF-8 bytes, not characters, and accepts at most 30. Thirty ASCII letters
            // pass, while 16 letters that each take two bytes, such as "č", give 32 bytes and
            // fail.
            return System.Text.Encoding.UTF8.GetByteCount(_value.ToCharArray()) < 31;
        }


        #endregion


        #endregion
    }
}
