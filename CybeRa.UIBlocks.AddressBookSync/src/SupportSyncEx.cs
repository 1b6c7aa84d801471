using TransEng;
using CybeRa.UIBlocks.AddressBook;
using CybeRa.UIBlocks.Interfaces.DeviceManager;

namespace CybeRa.UIBlocks.AddressBookSync
{
    /// <summary>
    /// Provides support methods for the address book synchronization, such as reading the <see cref="SyncPriority"/>.
    /// </summary>
    public class SupportSyncEx : Support
    {
        /// <summary>
        /// Gets the <see cref="SyncPriority"/> from the <see cref="string"/> value.
        /// </summary>
        /// <param name="_value">The value.</param>
        /// <returns></returns>
        public static SyncPriority GetSyncPriorityFromString(string _value)
        {
            // AskUser is the fallback, so null, empty, differently cased or unknown strings all
            // yield AskUser, the same as "AskUser".
            SyncPriority priority = SyncPriority.AskUser;

            switch (_value)
            {
                case "AskUser": break;
                case "Computer": priority = SyncPriority.Computer; break;
                case "Phone": priority = SyncPriority.Phone; break;
            }
            return priority;
        }
    }
}
