/*
 * Holds the reporting settings for one event: a byte id, a display text, and fourteen independent
 * on/off flags. Twelve of the flags cover four channels (call, SMS, MMS, email) at each of three
 * levels (high, middle, low). The other two are the CMS1 and CMS2 flags. Every property is a plain
 * get/set pair with no validation or events, so callers may set any combination of values.
 */
namespace CybeRa.UIBlocks.Configuration.EYE02
{
    public class cReportLevel
    {
        /// <summary>
        /// Being a byte, the id can only be 0 to 255.
        /// </summary>
        private byte eventId;
        /// <summary>
        /// Null unless set; the class never fills it itself.
        /// </summary>
        private string eventText;

        /// <summary>
        /// The same four channel flags repeat for the middle and low levels, and each level is set
        /// on its own.
        /// </summary>
        private bool highCall;
        private bool highSMS;
        private bool highMMS;
        private bool highEmail;

        private bool middleCall;
        private bool middleSMS;
        private bool middleMMS;
        private bool middleEmail;

        private bool lowCall;
        private bool lowSMS;
        private bool lowMMS;
        private bool lowEmail;

        /// <summary>
        /// These two flags are independent of the level and channel flags; no setter changes
        /// another field.
        /// </summary>
        private bool cms1;
        private bool cms2;

        public byte EventId
        {
            get { return eventId; }
            set { eventId = value; }
        }
        public string EventText
        {
            get { return eventText; }
            set { eventText = value; }
        }
        public bool HighCall
        {
            get { return highCall; }
            set { highCall = value; }
        }
        public bool HighSMS
        {
            get { return highSMS; }
            set { highSMS = value; }
        }
        public bool HighMMS
        {
            get { return highMMS; }
            set { highMMS = value; }
        }
        public bool HighEmail
        {
            get { return highEmail; }
            set { highEmail = value; }
        }
        public bool MiddleCall
        {
            get { return middleCall; }
            set { middleCall = value; }
        }
        public bool MiddleSMS
        {
            get { return middleSMS; }
            set { middleSMS = value; }
        }
        public bool MiddleMMS
        {
            get { return middleMMS; }
            set { middleMMS = value; }
        }
        public bool MiddleEmail
        {
            get { return middleEmail; }
            set { middleEmail = value; }
        }
        public bool LowCall
        {
            get { return lowCall; }
            set { lowCall = value; }
        }
        public bool LowSMS
        {
            get { return lowSMS; }
            set { lowSMS = value; }
        }
        public bool LowMMS
        {
            get { return lowMMS; }
            set { lowMMS = value; }
        }
        public bool LowEmail
        {
            get { return lowEmail; }
            set { lowEmail = value; }
        }
        public bool CMS1
        {
            get { return cms1; }
            set { cms1 = value; }
        }
        public bool CMS2
        {
            get { return cms2; }
            set { cms2 = value; }
        }
    }
}
