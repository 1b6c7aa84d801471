/*
 * Shows one message inside a panel built elsewhere: recipient names and numbers, time, original
 * path and text, with captions translated through a TextEngine. The constructor unpacks the panel,
 * text engine and address book from an object array and finds each control by its grid cell.
 * SetFolderType picks the captions and decides whether the original-path row is visible.
 * ShowMessage stores the message and redraws it. ChangeLanguage replays both from the stored
 * state. Clicking a number link raises NumberClick with that number.
 */
using System;
using System.Windows.Forms;
using LangSupport;
using DevExpress.XtraEditors;
using CybeRa.UIBlocks.Interfaces;
using SOLRITOR.Utils.SMS;
using System.Security;
using SOLRITOR;

namespace CybeRa.UIBlocks.SmsManager
{
    internal class cMessageViewer
    {
        #region private data

        private Panel panel;
        private TableLayoutPanel tlPanel;

        private LabelControl labelNameL;
        private LinkLabel labelName;

        private LabelControl labelTimeL;
        private LinkLabel labelTime;

        private LabelControl labelOrigL;
        private LinkLabel labelOrig;
        private MemoEdit memoEdit;

        /// <summary>
        /// Stored so that ChangeLanguage can reapply the folder-specific captions after a language
        /// switch.
        /// </summary>
        private eFolderType currentFolderType;
        private TextEngine textEngine;
        private iSmsABWrapper adressBook;
        private iAddressBookInterface addressBook;

        /// <summary>
        /// Null means no message is selected; SetViewerLook then disables the captions and shows a
        /// placeholder text.
        /// </summary>
        private iMessage shownMessage;

        #endregion

        #region events

        /// <summary>
        /// The event argument carries the phone number stored as the clicked link's data in
        /// SetLabelName.
        /// </summary>
        public event EventHandler<TypedEventArgs<string>> NumberClick;
        #endregion

        #region properties
        public TextEngine TextEngine
        {
            set
            {
                // Rejects null, then retranslates immediately so the visible texts follow the new
                // engine.
                if (value == null) throw new ArgumentNullException("TextEngine", "MessageVieweru byla předána nulová reference místo objektu třídy TextEngine");

                textEngine = value;
                ChangeLanguage();
            }
        }

        #endregion
        #region construction
        public cMessageViewer(
            object[] mvdata
            )
        {
            // Expected array layout: index 0 is the panel, whose first child must be the table;
            // index 1 is the TextEngine; index 2 is the address book. A different order fails with
            // an InvalidCastException.
            this.panel = (Panel)mvdata[0];
            panel.Dock = DockStyle.Fill;
            tlPanel = (TableLayoutPanel)panel.Controls[0];
            this.addressBook = (iAddressBookInterface)mvdata[2];
            // Grid layout: column 0 holds captions and column 1 holds values, in row 0 for name,
            // row 1 for time and row 2 for original path; the memo sits in row 3, column 0.
            labelNameL = (LabelControl)tlPanel.GetControlFromPosition(0, 0);
            labelName = (LinkLabel)tlPanel.GetControlFromPosition(1, 0);
            labelTimeL = (LabelControl)tlPanel.GetControlFromPosition(0, 1);
            labelTime = (LinkLabel)tlPanel.GetControlFromPosition(1, 1);
            labelOrigL = (LabelControl)tlPanel.GetControlFromPosition(0, 2);
            labelOrig = (LinkLabel)tlPanel.GetControlFromPosition(1, 2);
            memoEdit = (MemoEdit)tlPanel.GetControlFromPosition(0, 3);
            labelName.LinkClicked += new LinkLabelLinkClickedEventHandler(labelName_LinkClicked);

            // Assigned after all controls are resolved, because ChangeLanguage touches them;
            // shownMessage is still null here, so the placeholder is shown.
            this.textEngine = (TextEngine)mvdata[1];
            ChangeLanguage();
        }
        #endregion

        #region private methods

        /// <summary>
        /// Pracuje s delegátem pro metodu.
        /// </summary>
        private delegate void delVoid();

        /// <summary>
        /// Dělá metodu thread-safe
        /// </summary>
        private void DoThreadSafe(delVoid method)
        {
            // Invoke blocks the calling thread until the UI thread has run the delegate.
            if (panel.InvokeRequired)
            {
                panel.Invoke(method);
            }
            else
            {
                method();
            }

        }



        private void SetViewerLook()
        {
            labelNameL.Enabled = labelTimeL.Enabled = labelOrigL.Enabled = shownMessage != null;
            if (shownMessage == null)
            {
                labelName.Text = labelTime.Text = labelOrig.Text = "";
                memoEdit.Enabled = false;
                memoEdit.Text = textEngine.GetText("JT_SMS_NOMSGSELECTED");
            }
            else
            {
                memoEdit.Enabled = true;
            }
        }


        /// <summary>
        /// Pokud je to nutné, dá do linklabelu na pozici labelName ještě jméno, které patří k číslu.
        /// </summary>
        private void SetLabelName(iMessage message)
        {
            // Character position where the next number starts in labelText; each link needs the
            // start and length of its number within the final text.
            int offset = 0;
            string phoneNumber;
            string labelText = string.Empty;

            labelName.Links.Clear();

            if (message.NumberList.Count == 0)
            {
                labelText = textEngine.GetText("JT_SMS_NONE");
            }
            else
            {
                for (int i = 0; i < message.NumberList.Count; i++)
                {
                    phoneNumber = message.NumberList[i];
                    ContactStruct contactStruct;

                    // telefonni jmeno nenalezeno
                    if (addressBook.GetContactForPhoneNum(phoneNumber, out contactStruct) == false)
                    {
                        labelText += phoneNumber;
                        labelName.Links.Add(offset, phoneNumber.Length, phoneNumber);
                        // The +2 skips the ", " separator that follows every entry except the
                        // last.
                        offset += phoneNumber.Length + 2;
                    }
                    else
                    {
                        labelText += string.Format("{0} {1} ({2})", contactStruct.FirstName, contactStruct.LastName, phoneNumber);
                        // Moves past "First Last (". For "Jan Novak (" that is 3 + 5 + 3 = 11,
                        // which lands on the first digit.
                        offset += contactStruct.FirstName.Length + contactStruct.LastName.Length + 3;
                        labelName.Links.Add(offset, phoneNumber.Length, phoneNumber);
                        // The +3 skips ")" and the following ", ". For example, with "111" unknown
                        // and "222" known as Jan Novak, the second link starts at 5 + 11 = 16.
                        offset += phoneNumber.Length + 3;
                    }

                    // The separator is added only between entries, never after the last one.
                    if (i < message.NumberList.Count - 1) labelText += ", ";
                }
            }
            labelName.Text = labelText;
        }

        private void ChangeLanguage()
        {
            labelOrigL.Text = textEngine.GetText("JT_SMS_ORIGINAL_PATH") + ":";

            // Reapplies the name and time captions in the new language, then redraws the message
            // or the placeholder.
            SetFolderType(currentFolderType); // překladá se taky štítek u jména z jmenného titulu tohoto prohlížeče.
            ShowMessage(shownMessage);
        }

        #endregion

        #region iMessageViewerInterface implementation
        /// <summary>
        /// Předává čitelnou zprávu, kterou zobrazí.
        /// </summary>
        public void ShowMessage(iMessage message)
        {
            this.shownMessage = message;

            SetViewerLook();
            if (message != null)
            {
                // cPDU.ReplaceBadCharacters receives the text together with the part count; its
                // result is shown as is.
                memoEdit.Text = cPDU.ReplaceBadCharacters(message.MessageText, message.TotalParts);

                SetLabelName(message);
                labelTime.Text = message.MessageTimeAsString;
                // A LinkLabel starts with one link covering its whole text; clearing it leaves
                // time and path as plain, unclickable text.
                labelTime.Links.Clear();
                labelOrig.Text = message.OriginalPath;
                labelOrig.Links.Clear();
            }
        }


        /// <summary>
        /// Nastaví odpovídající text prvků viewru.
        /// </summary>
        public void SetFolderType(eFolderType folderType)
        {
            this.currentFolderType = folderType;
            // OutBox and Special2 share the To/Saved captions; any other value, including
            // Special1, falls to the default.
            switch (folderType)
            {
                case eFolderType.InBox:
                    labelNameL.Text = textEngine.GetText("JT_SMS_FROM") + ":";
                    labelTimeL.Text = textEngine.GetText("JT_SMS_RECEIVED") + ":";
                    break;
                case eFolderType.OutBox:
                case eFolderType.Special2:
                    labelNameL.Text = textEngine.GetText("JT_SMS_TO") + ":";
                    labelTimeL.Text = textEngine.GetText("JT_SMS_SAVED") + ":";
                    break;
                case eFolderType.Sent:
                    labelNameL.Text = textEngine.GetText("JT_SMS_TO") + ":";
                    labelTimeL.Text = textEngine.GetText("JT_SMS_TIMESENT") + ":";
                    break;
                default:
                    labelNameL.Text = textEngine.GetText("JT_SMS_NUMBERS") + ":";
                    labelTimeL.Text = textEngine.GetText("JT_SMS_TIME") + ":";
                    break;
            }

            if (folderType == eFolderType.Special1)
            {
                // Only Special1 shows the original-path row. Height 0 collapses row 2, and this
                // assumes the table defines at least three row styles.
                tlPanel.RowStyles[2].Height = 20;
                labelOrig.Visible = labelOrigL.Visible = true;
            }
            else
            {
                tlPanel.RowStyles[2].Height = 0;
                labelOrigL.Visible = labelOrig.Visible = false;
            }
        }

        /// <summary>
        /// Schová prohlížeč zpráv.
        /// </summary>
        public void Hide()
        {
            // Routed through DoThreadSafe so that Hide and Show can be called from worker threads.
            this.DoThreadSafe(delegate
            {
                panel.Hide();
            });
        }

        public void Show()
        {
            this.DoThreadSafe(delegate
            {
                panel.Show();
            });
        }
        #endregion


        private void labelName_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // LinkData is the phone number attached when SetLabelName created the link.
            if (NumberClick != null)
                NumberClick(this, new TypedEventArgs<string>((string)e.Link.LinkData));
        }

    }
}
