using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace SOLRITOR.Communication.OBEX
{
    /// <summary>Media file types an event has; events read from the database give None.</summary>
    [Flags]
    public enum eMediaFileTypeMask { None = 0 }

    /// <summary>
    /// An event descriptor.
    /// </summary>
    public class cEvent : IComparable<cEvent>
    {
        private string structureVersion;
        private uint counter;
        private uint _class;
        private DateTime timeStamp;
        private int code;
        private int source;
        private uint reference;
        private uint mediaCounter;
        private uint mediaReference;
        public bool complete = false;

        // Circular Message Sequence number (index of received/sent SMS messages)
        public Int64? CMS = null;
        // Number of minutes between JctrlGetTime and the time in the event record
        public int? TimeOffsetMinutes = null;

        public cEvent() {
        }

        public cEvent(string _structureVersion, uint _counter, uint __class, DateTime _timeStamp, int _code, int _source, uint _reference, uint _mediaCounter, uint _mediaReference)
        {
            this.structureVersion = _structureVersion;
            this.counter = _counter;
            this._class = __class;
            this.timeStamp = _timeStamp;
            this.code = _code;
            this.source = _source;
            this.reference = _reference;
            this.mediaCounter = _mediaCounter;
            this.mediaReference = _mediaReference;

        }

        public cEvent(string _structureVersion, uint _counter, uint __class, DateTime _timeStamp, int _code, int _source, uint _reference, uint _mediaCounter, uint _mediaReference, eMediaFileTypeMask _mediaFileTypes)
            : this(_structureVersion, _counter, __class, _timeStamp, _code, _source, _reference, _mediaCounter, _mediaReference)
        {
        }

        public string StructureVersion
        {
            get { return this.structureVersion; }
        }

        /// <summary>
        /// Counter of event.After reset counter on unit is intialized to 1.
        /// </summary>
        public virtual uint Counter
        {
            get { return this.counter; }
        }
        /// <summary>
        /// Enumeration of possible event classes
        /// </summary>
        public enum eEventClass
        {
            ALARMS, STATUS_CHANGES, TROUBLES, ALERTS, SMS, CALLS, SYSTEM_REPORTS,
            // names CybeRa.UIBlocks.Events uses
            ALARM = ALARMS, TROUBLE = TROUBLES, STATUSCHANGE = STATUS_CHANGES, NORMAL = STATUS_CHANGES, ALERT = ALERTS,
            INFO = ALERTS, CALL = CALLS, SYSTEMREPORT = SYSTEM_REPORTS, PROTOCOL = SYSTEM_REPORTS
        }

        /// <summary>
        /// Class of event (see .eEventClass)
        /// </summary>
        public virtual eEventClass Class
        {
            // The raw class number is cast without a range check. A value above 6 gives an
            // eEventClass that matches no named member.
            get { return (eEventClass)this._class; }
        }

        /// <summary>
        /// Timestamp of event in local time
        /// </summary>
        public virtual DateTime TimeStamp
        {
            get
            { return this.timeStamp; }
        }
        /// <summary>
        /// Event code
        /// </summary>
        public virtual int Code
        {
            get
            { return this.code; }
        }
        /// <summary>
        /// Source of event. The meaning depends on the class.
        /// </summary>
        public virtual int Source
        {
            get
            { return this.source; }
        }
        /// <summary>
        /// Reference of event - usually used to identify the state of source.
        /// </summary>
        public virtual uint Reference
        {
            get
            { return this.reference; }
        }
        /// <summary>
        /// Counter of the media. 0 if no media is present.
        /// </summary>
        public virtual uint MediaCounter
        {
            get
            { return this.mediaCounter; }
        }
        /// <summary>
        /// Media reference.
        /// </summary>
        public virtual uint MediaReference
        {
            get
            { return this.mediaReference; }
        }

        /// <summary>
        /// Parses one tab-separated log line into _event. It returns true only when all nine fields
        /// convert; any conversion or index failure yields false.
        /// </summary>
        public static bool ParseEvent(string _line, out cEvent _event)
        {
            _event = new cEvent();
            string[] strValues;
            try
            {
                // Fields are tab-separated in the order version, counter, class, time, code,
                // source, reference, media counter, media reference. A line with fewer than nine
                // fields throws IndexOutOfRange, which is caught and reported as false.
                strValues = _line.Split('\t');
                _event.structureVersion = strValues[0];
                _event.counter = Convert.ToUInt32(strValues[1]);
                _event._class = Convert.ToUInt32(strValues[2]);

                // format: 06-08-10 11:28:21
                Regex re = new Regex(@"\A(\d{2})-(\d{2})-(\d{2}) (\d{2}):(\d{2}):(\d{2})\Z");
                Match m = re.Match(strValues[3]);
                // Returns false without throwing when the time field does not match exactly (\A
                // and \Z anchor it). _event is already allocated, so callers must check the result
                // before using it.
                if (!m.Success || m.Groups.Count < 7)
                    return false;
                // The two-digit year in the log is read as 20yy, so "06-08-10 11:28:21" becomes 10
                // August 2006, 11:28:21 when the fields are day-month-year. An impossible date
                // makes the DateTime constructor throw, and the catch below turns that into false.
                _event.timeStamp = new DateTime(2000 + Convert.ToInt32(m.Groups[1].Value),
                                                Convert.ToInt32(m.Groups[2].Value),
                                                Convert.ToInt32(m.Groups[3].Value),
                                                Convert.ToInt32(m.Groups[4].Value),
                                                Convert.ToInt32(m.Groups[5].Value),
                                                Convert.ToInt32(m.Groups[6].Value));

                _event.code = Convert.ToInt32(strValues[4]);
                _event.source = Convert.ToInt32(strValues[5]);
                _event.reference = Convert.ToUInt32(strValues[6]);
                _event.mediaCounter = Convert.ToUInt32(strValues[7]);
                _event.mediaReference = Convert.ToUInt32(strValues[8]);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Ordering key: Counter first, but only when both counters are non-zero. Then CMS, when
        /// both have one. Then TimeStamp. A zero counter or a missing CMS makes that key count as
        /// equal, so the next key decides.
        /// </summary>
        public int CompareTo(cEvent other)
        {
            int result = 0;
            if (Counter != 0 && other.Counter != 0)
                result = Counter.CompareTo(other.Counter);
            if (result != 0)
                return result;
            if (CMS.HasValue && other.CMS.HasValue)
                result = CMS.Value.CompareTo(other.CMS.Value);
            if (result != 0)
                return result;
            return TimeStamp.CompareTo(other.TimeStamp);
        }
    }
}
