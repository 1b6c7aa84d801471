/*
 * Carries a method's boolean outcome together with optional message text and a MessageBoxIcon, so
 * a caller can both test the result and choose what to show; UseMsgText marks whether the text is
 * meant to be used.
 */
using System.Windows.Forms;

namespace CybeRa.UIBlocks.AddressBook
{
    public class MethodResult
    {
        private bool _bValue;
        private string _msgText;
        private MessageBoxIcon _icon;
        private bool _useMsgText;

        public bool bValue
        {
            get { return _bValue; }
            set { _bValue = value; }
        }

        public string MsgText
        {
            get { return _msgText; }
            set { _msgText = value; }
        }

        public MessageBoxIcon MsgIcon
        {
            get {return _icon;}
            set {_icon = value;}
        }

        public bool UseMsgText
        {
            get { return _useMsgText; }
            set { _useMsgText = value; }
        }

        /// <summary>
        /// Starts with empty text, the Asterisk icon and UseMsgText false, so only the outcome must
        /// be given.
        /// </summary>
        public MethodResult(bool bValue)
        {
            _bValue = bValue;
            _msgText = string.Empty;
            _icon = MessageBoxIcon.Asterisk;
            _useMsgText = false;
        }
}
}
