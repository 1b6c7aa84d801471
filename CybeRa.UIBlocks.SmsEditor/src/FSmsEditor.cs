/*
 * Edits one SMS message. The Message setter loads its text and numbers into the memo and recipient
 * editor, and each edit clears messageSaved and refreshes the caption, length label and send
 * button. Save and Send copy the edited text and numbers back into the message before raising
 * their events. The constructor must run first, because ChangeLanguage, SetFormCaption and
 * MessageLength all read textEngine. Closing the form asks to save unsaved changes, except when
 * the close comes from a send.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SOLRITOR.Utils.SMS;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using LangSupport;
using TransEng;

namespace CybeRa.UIBlocks.SmsEditor
{
	public partial class FSmsEditor : XtraForm
	{
		#region Variables

		TextEngine textEngine;
		iDevice device;
		iMessageBase message;
		iAddressBookInterface addressBook;

		int msgIndex;

		List<ContactStruct> fulltextContacts;
		FullTextContacts fullTextContacts;
		/// <summary>
		/// True while the memo holds the localized placeholder text. A click on the memo clears it,
		/// and a language change translates it again.
		/// </summary>
		bool isDefaultMessageText;

		/// <summary>
		/// Cleared by any edit to the text or the numbers. Set again by loading a message or saving
		/// it.
		/// </summary>
		bool messageSaved;
		/// <summary>
		/// Turned off only by a send, so the close that follows a send skips the save prompt.
		/// </summary>
		bool checkSavedEnabled = true;
		bool sendEnabled;
		#endregion
		#region Events

		public event EventHandler<TypedEventArgs<iMessageBase>> Save;
		public event EventHandler Send;
		#region Properties
		public iMessageBase Message
		{
			get { return message; }
			set
			{
				message = value;

				// A message with no text gets the localized default text, and that text is also
				// written back into the message.
				if (message.MessageText == null)
				{
					memoEdit.Text = message.MessageText = textEngine.GetText("JT_SMS_DEFAULT_MSGTEXT");
					// The flag is set after the text is assigned, because assigning the text fires
					// memoEdit_EditValueChanged, and that handler clears it.
					isDefaultMessageText = true;
				}
				else
				{
					memoEdit.Text = message.MessageText;
					memoEdit.SelectAll();
					isDefaultMessageText = false;
				}
				// Numbers are joined with "; ". For example, two numbers a and b show as "a; b".
				popupContainerEditNumber.Text = string.Join("; ", message.NumberList.ToArray());

				SetSendButtonEnabled();

				// This is set last because the text assignments above fire the change handlers,
				// which clear messageSaved. Setting it here means a freshly loaded message counts
				// as saved.
				messageSaved = true;
			}
		}
		/// <summary>
		/// When saving is disabled, the caption drops the unsaved suffix and closing asks nothing.
		/// </summary>
		public bool SavingEnabled
		{
			get { return btnSave.Enabled; }
			set { btnSave.Enabled = value; }
		}
		/// <summary>
		/// The send button is on only while this is set and SetSendButtonEnabled finds the message
		/// sendable.
		/// </summary>
		public bool SendingEnabled { set { sendEnabled = value; SetSendButtonEnabled(); } }
		public TextEngine TextEngine
		{
			set
			{
				textEngine = value;
				ChangeLanguage();
			}
		}
		/// <summary>
		/// A value of 0 leaves the number out of the caption and out of the save prompts.
		/// </summary>
		public int MsgIndex
		{
			get { return msgIndex; }
			set
			{
				msgIndex = value;
				SetFormCaption();
			}
		}
		#endregion

		#endregion
		
		#region Constructor
		public FSmsEditor(object[] data)
		{
			InitializeComponent();

			// data must hold a TextEngine, an iDevice and an iAddressBookInterface at indexes 0, 1
			// and 2.
			textEngine = (TextEngine)data[0];
			device = (iDevice)data[1];
			addressBook = (iAddressBookInterface)data[2];
			fullTextContacts = new FullTextContacts(new object[3] { popupContainerEditNumber, advBandedGridViewFulltextResults, addressBook });

			device.DeviceLineStateChanged += new dDeviceLineStateChanged(deviceManager_DeviceLineStateChanged);
			
			ChangeLanguage();
		}
		#endregion

		#region Private methods
		/// <summary>
		/// Returns false for a null message or an empty number list. One number that fails
		/// cPDU.CheckPhoneNumberFormat makes the whole list fail.
		/// </summary>
		bool ArePhoneNumbersValid()
		{
			if (message == null)
				return false;
			if (message.NumberList.Count == 0)
				return false;
			foreach (string s in message.NumberList)
			{
				if (!cPDU.CheckPhoneNumberFormat(s))
					return false;
			}
			return true;
		}
		void ChangeLanguage()
		{
			rpgMessage.Text = textEngine.GetText("JT_SMS_MESSAGE");
			rpgEdit.Text = textEngine.GetText("JT_SMS_EDIT_MENU");
			btnSend.Caption = textEngine.GetText("JT_SMS_SND_SMS");
			btnSave.Caption = textEngine.GetText("JT_SMS_SAVE");
			btnCut.Caption = textEngine.GetText("JT_SMS_CUT");
			btnCopy.Caption = textEngine.GetText("JT_SMS_COPY");
			btnPaste.Caption = textEngine.GetText("JT_SMS_PASTE");

			btnTo.Text = textEngine.GetText("JT_SMS_TO");

			popupContainerEditNumber.SuperTip.Items.Clear();
			popupContainerEditNumber.SuperTip.Items.AddTitle(textEngine.GetText("JT_SMS_RECEIVERS_TOOLTIP"));
			popupContainerEditNumber.SuperTip.Items.Add(textEngine.GetText("JT_SMS_NUMBERS_TOOLTIP"));

			// isDefaultMessageText only becomes true in the Message setter, so the call from the
			// constructor never touches the still-null message here.
			if (isDefaultMessageText)
			{
				memoEdit.Text = message.MessageText = textEngine.GetText("JT_SMS_DEFAULT_MSGTEXT");
				isDefaultMessageText = true;
			}

			MessageLength();
		}
		/// <summary>
		/// Calculates length of the message.
		/// </summary>
		void MessageLength()
		{
			// For text that is not 7-bit compatible, the length from messageLength is halved
			// before use.
			int totalLength = cPDU.messageLength(memoEdit.Text, cPDU.IsText7BitCompatible(memoEdit.Text));
			if (!cPDU.IsText7BitCompatible(memoEdit.Text))
				totalLength /= 2;
			int smsCount = cPDU.MessageCount(memoEdit.Text);

			// A single message holds 160 or 70 characters, and each part of a longer message holds
			// 152 or 66. For example, a 7-bit totalLength of 200 across 2 messages leaves
			// 2*152-200=104.
			int remainingChars;
			if (cPDU.IsText7BitCompatible(memoEdit.Text))
			{
				if (smsCount == 1)
					remainingChars = 160 - totalLength;
				else
					remainingChars = smsCount * 152 - totalLength;
			}
			else
			{
				if (smsCount == 1)
					remainingChars = 70 - totalLength;
				else
					remainingChars = smsCount * 66 - totalLength;
			}

			labelSMSInfo.Caption = string.Format("{2}: {0} / {3}: {1}", smsCount, remainingChars,
				textEngine.GetText("JT_SMS_MESSAGES"), textEngine.GetText("JT_SMS_REMCHARS"));
		}
		void CheckSavedMessage()
		{
			// With msgIndex 3, the index follows the message word after a space. With 0 it is left
			// out.
			string check = string.Format("{0}{1} {2}. {3}?", textEngine.GetText("JT_SMS_MESSAGE"),
				(msgIndex == 0 ? "" : " " + msgIndex.ToString()), textEngine.GetText("JT_SMS_NOT_SAVED"),
				textEngine.GetText("JT_SMS_WANT_TO_SAVE"));

			if ((btnSave.Enabled) && (!messageSaved))
			{
				// Answering Yes runs the save handler directly, which also shows its own
				// confirmation box.
				DialogResult res = XtraMessageBox.Show(check, textEngine.GetText("JT_SMS_MSG_NOT_SAVED_SHORT"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (res == DialogResult.Yes)
					btnSave_ItemClick(null, null);
			}
		}
		void SetFormCaption()
		{
			// The unsaved suffix appears only when saving is enabled and there are unsaved
			// changes.
			string save = ((messageSaved) || (!btnSave.Enabled)) ? "" : string.Format(" ({0})", textEngine.GetText("JT_SMS_UNSAVED"));
			if (msgIndex > 0)
				Text = string.Format("{0}: {1} {2}{3}", textEngine.GetText("JT_SMS_SMSEDITOR"),
					textEngine.GetText("JT_SMS_MESSAGE"), msgIndex, save);
			else
				Text = string.Format("{0}{1}", textEngine.GetText("JT_SMS_SMSEDITOR"), save);
		}
		void SetSendButtonEnabled()
		{
			// Send needs sending enabled by the caller, the device online or its repository
			// available, plus at least one recipient number, all passing cPDU.CheckPhoneNumberFormat.
			bool valid = sendEnabled && (SmsEditorInfo.DeviceInfo[device].DeviceOnline || SmsEditorInfo.DeviceInfo[device].RepositoryAvailable) && ArePhoneNumbersValid(); ;
			btnSend.Enabled = valid;
		}

		/// <summary>
		/// Copy fulltext result from the datagrid into the text in textbox
		/// </summary>
		void CopyFulltextResult()
		{
			int selected = advBandedGridViewFulltextResults.FocusedRowHandle;
			DevExpress.XtraGrid.Columns.GridColumn col = advBandedGridViewFulltextResults.FocusedColumn;
			object val = advBandedGridViewFulltextResults.GetRowCellValue(selected, col);
			// Negative handles, or rows beyond the contact list, return without changing anything.
			if (selected < 0 || selected >= fulltextContacts.Count)
				return;
			ContactStruct entryList = fulltextContacts[selected];

			// Replaces the whole recipient text with "First Last <value>". The value comes from
			// the focused column, so the column picked decides which phone number is used.
			popupContainerEditNumber.Text = string.Format("{0} {1} <{2}>", entryList.FirstName, entryList.LastName, val);
		}
		#endregion
		#region Public methods
		public void DeviceLineStateChanged()
		{
			SetSendButtonEnabled();
		}
		public void RequestClose()
		{
			// Hide is used rather than Close, so FormClosing does not ask a second time.
			CheckSavedMessage();
			Hide();
		}

		#endregion

		#region Events
		#region Ribbon
		private void btnSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			string savedMsg = string.Format("{0}{1} {2} {3}.", textEngine.GetText("JT_SMS_MESSAGE"), 
				(msgIndex == 0 ? "" : " " + msgIndex.ToString()), textEngine.GetText("JT_SMS_HAS_BEEN_SAVED"),
				textEngine.GetText("JT_SMS_INTO_DRAFTS"));

			// The edited text and numbers are copied into the message before Save, so the handler
			// receives the current content.
			message.MessageText = memoEdit.Text;
			message.NumberString = popupContainerEditNumber.Text;

			Save(this, new TypedEventArgs<iMessageBase>(message));

			messageSaved = true;
			SetFormCaption();
			XtraMessageBox.Show(savedMsg, textEngine.GetText("JT_SMS_MSG_SAVED"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
		private void btnSaveCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			string savedMsg = string.Format("{0}{1} {2} {3}.", textEngine.GetText("JT_SMS_MSG_COPY"), 
				(msgIndex == 0 ? "" : " " + msgIndex.ToString()), textEngine.GetText("JT_SMS_HAS_BEEN_SAVED"),
				textEngine.GetText("JT_SMS_INTO_DRAFTS"));

			// A new message with ID -1 is saved as a copy. The edited message and messageSaved are
			// left unchanged.
			iMessageBase newMsg = new cMessageBase();
			newMsg.ID = -1;
			newMsg.MessageText = memoEdit.Text;
			newMsg.NumberString = popupContainerEditNumber.Text;
			Save(this, new TypedEventArgs<iMessageBase>(newMsg));
			XtraMessageBox.Show(savedMsg, textEngine.GetText("JT_SMS_MSG_SAVED"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
		private void btnSend_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			message.MessageText = memoEdit.Text;
			message.NumberString = popupContainerEditNumber.Text;
			
			Send(this, new EventArgs());

			// Skips the save prompt in FormClosing, because the message was just handed off for
			// sending.
			checkSavedEnabled = false;
			Close();
		}
		private void btnCut_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			memoEdit.Cut();
		}
		private void btnCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			memoEdit.Copy();
		}
		private void btnPaste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			memoEdit.Paste();
		}
		
		#endregion
		
		private void memoEdit_EditValueChanged(object sender, System.EventArgs e)
		{
			// The caption is refreshed only on the switch from saved to unsaved, not on every
			// keystroke.
			if (messageSaved)
			{
				messageSaved = false;
				SetFormCaption();
			}

			isDefaultMessageText = false;
			MessageLength();
		}
		private void txtNumbers_EditValueChanged(object sender, System.EventArgs e)
		{
			if (messageSaved)
			{
				messageSaved = false;
				SetFormCaption();
			}
			// Keeps NumberString current, so ArePhoneNumbersValid checks what is shown in the
			// editor.
			message.NumberString = popupContainerEditNumber.Text;
			SetSendButtonEnabled();
		}

		private void FSmsEditor_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (checkSavedEnabled)
				CheckSavedMessage();
		}
		private void deviceManager_DeviceLineStateChanged(object _sender, cDeviceEventArgs _e)
		{
			// Online alone is not enough: sending must be enabled and the numbers valid. The editor's
			// device entry is not read here, as a closed editor still hears the device after Stop.
			btnSend.Enabled = _e.Device.LineState == eLineState.ONLINE && sendEnabled && ArePhoneNumbersValid();
		}
		private void btnTo_Click(object sender, System.EventArgs e)
		{
			string num;
			if (addressBook.ChoicePhoneNumFromAddressBook(out num))
			{
				// A separator is added only when needed. An empty box or one ending in ";" gets
				// num as it is, and "a" becomes "a;num".
				if ((popupContainerEditNumber.Text.TrimEnd(' ').EndsWith(";")) || (popupContainerEditNumber.Text.Length == 0))
					popupContainerEditNumber.Text += num;
				else
					popupContainerEditNumber.Text += ";" + num;
			}
		}
		private void memoEdit_Click(object sender, System.EventArgs e)
		{
			if (isDefaultMessageText)
			{
				// Clearing the placeholder fires memoEdit_EditValueChanged, which marks the
				// message as unsaved.
				memoEdit.Text = string.Empty;
				isDefaultMessageText = false;
			}
		}
		#endregion
	}
}
