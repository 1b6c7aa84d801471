using SOLRITOR.Communication;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using System;

namespace CybeRa.UIBlocks.Interfaces
{
    /// <summary>
    /// Contract for composing, editing and sending text messages. Callers obtain an iMessageSender
    /// from GetSender and pass that same sender to ShowSendingResult.
    /// </summary>
    public interface iSmsEditor
    {
        /// <summary>
        /// The int payload carries the number of messages being sent, so handlers get the new count
        /// and do not have to query for it.
        /// </summary>
        event EventHandler<TypedEventArgs<int>> MessagesBeingSentChanged;

        /// <summary>
        /// Get Sender for Message Object
        /// </summary>
        iMessageSender GetSender(iMessageBase message);

        /// <summary>
        /// Get Sender for Text and Single Phone Number 
        /// </summary>
        iMessageSender GetSender(string text, string number);

        /// <summary>
        /// Edit Message
        /// </summary>
        void EditMessage(iMessageBase message);

        /// <summary>
        /// New message without number specified
        /// </summary>
        void NewMessage();

        /// <summary>
        /// New Message with phone number
        /// </summary>
        void NewMessage(string number);

        /// <summary>
        /// New Message to Multiple recipients
        /// </summary>
        void NewMessage(string[] numbers);

        /// <summary>
        /// Show content of message
        /// </summary>
        void ShowSendingResult(iMessageSender sender);


    }
}
