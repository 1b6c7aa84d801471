/*
 * Keeps three boolean flags in static properties that any code may read or set.
 */
namespace CybeRa.UIBlocks.SmsManager
{
    public static class SmsManagerInfo
    {
        /// <summary>
        /// Being static, these start false and hold the last value written by any caller, with no
        /// locking between threads.
        /// </summary>
        static private bool deviceOnline;
        static private bool suppSmsDelete;
        static private bool suppChangedSms;

        public static bool SuppSmsDelete
        {
            get { return suppSmsDelete; }
            set { suppSmsDelete = value; }
        }

        public static bool SuppChangedSms
        {
            get { return suppChangedSms; }
            set { suppChangedSms = value; }
        }


        public static bool DeviceOnline
        {
            get { return deviceOnline; }
            set { deviceOnline = value; }
        }
    }
}
