using System;

namespace CybeRa.UIBlocks.PhoneBookFD
{
    /// <summary>
    /// Error raised by cPhoneBookFD through EventInfoError: a text id and a detail shown after it.
    /// </summary>
    public class EventArgsInfoError : EventArgs
    {
        public EventArgsInfoError(string _errorMessage, string _errorType)
        {
            ErrorMessage = _errorMessage;
            ErrorType = _errorType;
        }
        public String ErrorMessage { get; private set; }
        public String ErrorType { get; private set; }
    }
}
