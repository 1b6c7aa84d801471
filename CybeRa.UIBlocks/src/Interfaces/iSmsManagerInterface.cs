using TransEng;

namespace CybeRa.UIBlocks.Interfaces
{
    /// <summary>
    /// Callers of SmsManager use this interface to manage messages
    /// </summary>
    public interface iSmsManagerInterface
    {

        /// <summary>
        /// Opens the message manager window.
        /// </summary>
        void ShowForm();

        /// <summary>
        /// Message identifiers are 64-bit (long), the same type used by DeleteMessages(long[]) in
        /// iSmsRepository. Keep both in step so that ids from here can be passed there directly.
        /// </summary>
        long[] GetUnreadMessages();


    }
}
