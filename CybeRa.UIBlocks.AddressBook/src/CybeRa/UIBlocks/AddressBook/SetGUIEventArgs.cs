/*
 * Event data telling the user interface whether to block input and whether the device is online,
 * with an optional message box text and icon that apply when UseMsg is set.
 */
using System;
using System.Windows.Forms;

namespace CybeRa.UIBlocks.AddressBook
{
    public class SetGUIEventArgs : System.EventArgs 
	{
		public struct InternalMessage
		{
			public string MsgText;
			public MessageBoxIcon MsgIcon;
			public bool UseMsg;
		}

		private bool _BlockGUI;
		public bool BlockGUI{get{return _BlockGUI;}set {_BlockGUI = value;}}
		private bool _OnLineDevice;
		public bool OnLineDevice{get {return _OnLineDevice;} set {_OnLineDevice = value;}}
		private InternalMessage _Msg;
		/// <summary>
		/// InternalMessage is a struct, so this getter returns a copy; change the message by
		/// assigning a whole new value to Msg, because assigning e.Msg.MsgText directly does not
		/// compile.
		/// </summary>
		public InternalMessage Msg { get { return _Msg; } set { _Msg = value; } }

		/// <summary>
		/// By default the device is online, the interface is not blocked, and no message is
		/// requested.
		/// </summary>
		public SetGUIEventArgs()
		{
			this.OnLineDevice = true;
			this.BlockGUI = false;
			this._Msg.MsgText = string.Empty;
			this._Msg.MsgIcon = MessageBoxIcon.Asterisk;
			this._Msg.UseMsg = false;
		}
	}
}
