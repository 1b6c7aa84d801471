using System;
using System.Collections.Generic;
using SOLRITOR.Utils.Ini;

namespace SOLRITOR.Devices.EYE02.Configuration
{
    public class cGroupReportLevelTable : cGroupBase
    {
        #region Constants
        private const string _PRM_EVENTMED = "EVENTMED";

        private const string _PRM_G_ALARMS = "G_ALARMS"; // 1. group - high priority alarms
        private const string _PRM_G_ERRORS = "G_ERRORS"; // 2. group - errors
        private const string _PRM_G_STATUS = "G_STATUS"; // 3. group - critical events
        private const string _PRM_G_REPORT = "G_REPORT"; // 4. group - low priority alarms
		#endregion

        #region Private variables
        List<Int32> groupAlarms;
        List<Int32> groupErrors;
        List<Int32> groupStatus;
        List<Int32> groupReport;

        List<Int32> reportingEventMask;
        
        UInt64 defaultReportingMaskAll;         // mask including all the groups
        UInt64 defaultReportingMaskExtended;    // mask reportinf alarms and errors only
        UInt64 defaultReportingMaskAlarms;      // mask reporting alarms only
        #endregion

        #region Constructor
        public cGroupReportLevelTable(cIniGroup _iniGroup) : base(_iniGroup)
        { } 

        /// <summary>
        /// Parse the values of events id in the iniGroup struct and get event ids list
        /// </summary>
        private List<Int32> getEventIds(string _id)
        {
            // A missing parameter gives an empty group rather than an error.
            if (!groupData.ContainsPrm(_id))
                    return new List<int>();

            // Spaces are removed first, so "5, 7" and "5,7" give the same ids.
            string[] eventIds = groupData[_id].Value.Replace(" ", "").Split(new Char[] { ',' });
            List<Int32> resultList = new List<int>();
            Int32 eventId;

            // parse the values
            for (int i = 0; i < eventIds.Length; i++)
            {
                // Entries that are not whole numbers, including empty ones from ",,", are skipped
                // without error.
                if(Int32.TryParse(eventIds[i], out eventId))
                {
                    // A zero id ends the list, and any ids after it are ignored.
                    if (eventId == 0)
                        break;
                    resultList.Add(eventId);
                }
               
            }
            return resultList;
        }

        /// <summary>
        /// 1. group of events - high priority alarms - contains zone, jammming, sabotage
        /// </summary>
        public List<Int32> GroupAlarms
        {
            get 
            {
                // The group is parsed on first read and cached. Later changes to groupData are not
                // seen.
                if (groupAlarms == null)
                    groupAlarms = getEventIds(_PRM_G_ALARMS);
                return groupAlarms;
            }
        }
        /// <summary>
        /// 2. group of events - errors
        /// </summary>
        public List<Int32> GroupErrors
        {
            get
            {
                if (groupErrors == null)
                    groupErrors = getEventIds(_PRM_G_ERRORS);
                return groupErrors;
            }
        }
        /// <summary>
        /// 3. group of events - critical events
        /// </summary>
        public List<Int32> GroupStatus
        {
            get
            {
                if (groupStatus == null)
                    groupStatus = getEventIds(_PRM_G_STATUS);
                return groupStatus;
            }
        }
        /// <summary>
        /// 4. group of events - low priority alarms
        /// </summary>
        public List<Int32> GroupReport
        {
            get
            {
                if (groupReport == null)
                    groupReport = getEventIds(_PRM_G_REPORT);
                return groupReport;
            }
        }

        /// <summary>
        /// All ids of event related to reporting - uses for initialization of communication buffers
        /// </summary>
        public List<Int32> ReportingEventMask
        {
            get
            {
                if (reportingEventMask == null)
                {
                    // The order alarms, errors, status, report decides which bit each event gets
                    // in the default masks. Keep it in step with the mask loops. Duplicate ids are
                    // kept.
                    reportingEventMask = new List<int>();
                    foreach(int id in GroupAlarms)
                        reportingEventMask.Add(id);
                    foreach (int id in GroupErrors)
                        reportingEventMask.Add(id);
                    foreach (int id in GroupStatus)
                        reportingEventMask.Add(id);
                    foreach (int id in GroupReport)
                        reportingEventMask.Add(id);
                }
               return reportingEventMask;
            }
        }
        /// <summary>
        /// Mask for all of the groups
        /// </summary>
        public UInt64 DEFAULT_REPORTING_MASK_ALL
        {
            get
            {
                // Zero marks the mask as not yet built. When all groups are empty the loop sets no
                // bits, so the mask stays 0 and is rebuilt on every read.
                if (defaultReportingMaskAll == 0)
                {
                    // Bit i stands for position i of ReportingEventMask, so all four group counts
                    // set the low bits. For example, 3 alarms, 2 errors, 4 status and 1 report
                    // event give 10 bits, 0x3FF.
                    for (int i = 0; i < GroupErrors.Count + GroupAlarms.Count + GroupReport.Count + GroupStatus.Count; i++)
                        defaultReportingMaskAll |= ((UInt64)1 << i);
                }
                return defaultReportingMaskAll;
            }
        }
        /// <summary>
        /// Mask for the alarms and errors - proprietary protocol with EYE GSM device
        /// </summary>
        public UInt64 DEFAULT_REPORTING_MASK_EXTENDED
        {
            get
            {
                if (defaultReportingMaskExtended == 0)
                {
                    // Alarms and errors come first in ReportingEventMask, so the lowest bits cover
                    // exactly those entries. With 3 alarms and 2 errors the mask is 0x1F.
                    for (int i = 0; i < GroupErrors.Count + GroupAlarms.Count; i++)
                        defaultReportingMaskExtended |= ((UInt64)1 << i);
                }
                return defaultReportingMaskExtended;
            }
        }
        /// <summary>
        /// Only the alarms
        /// </summary>
        public UInt64 DEFAULT_REPORTING_MASK_ALARMS
        {
            get
            {
                if (defaultReportingMaskAlarms == 0)
                {
                    // With 3 alarms the mask is 0x7.
                    for (int i = 0; i < GroupAlarms.Count; i++)
                        defaultReportingMaskAlarms |= ((UInt64)1 << i);
                }
                return defaultReportingMaskAlarms;
            }
        }
		#endregion
    }
}
