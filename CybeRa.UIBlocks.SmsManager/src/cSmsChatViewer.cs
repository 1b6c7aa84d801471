using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using LangSupport;
using CybeRa.UIBlocks.Interfaces;

namespace CybeRa.UIBlocks.SmsManager
{
    /// <summary>
    /// SMS chat with one contact, built over the controls already placed in the panel: the grid of
    /// messages and calls (oldest first) and below it the reply text, the number to reply to and the
    /// send button.
    /// </summary>
    internal class cSmsChatViewer
    {
        private Panel panel;
        private GridControl grid;
        private GridView gridView;
        private MemoEdit memoReply;
        private ImageComboBoxEdit cmbReplyTo;
        private iSmsRepository smsRepository;
        private TextEngine textEngine;
        private List<cSmsChatListItem> chatList;

        /// <summary>
        /// Raised by the send button with the reply text and the chosen number.
        /// </summary>
        public event EventHandler<SmsChatReplyEventArgs> ReplyRequested;

        /// <summary>
        /// Raised by ShowSmsChat to learn the contact's address-book entry.
        /// </summary>
        public event EventHandler<GetContactEventArgs> GetContact;

        public TextEngine TextEngine
        {
            set
            {
                textEngine = value;
                ChangeLanguage();
            }
        }

        /// <summary>
        /// The panel holds the grid first and then the reply table: text (0,0), number (0,1),
        /// send button (2,1). The designer already gives the number box the form's images.
        /// </summary>
        public cSmsChatViewer(Panel panel, iSmsRepository smsRepository, TextEngine textEngine, ImageList images)
        {
            this.panel = panel;
            panel.Dock = DockStyle.Fill;
            this.smsRepository = smsRepository;
            grid = (GridControl)panel.Controls[0];
            gridView = (GridView)grid.MainView;
            TableLayoutPanel tlp = (TableLayoutPanel)panel.Controls[1];
            memoReply = (MemoEdit)tlp.GetControlFromPosition(0, 0);
            cmbReplyTo = (ImageComboBoxEdit)tlp.GetControlFromPosition(0, 1);
            SimpleButton btnAnswer = (SimpleButton)tlp.GetControlFromPosition(2, 1);

            gridView.CustomUnboundColumnData += gridView_CustomUnboundColumnData;
            btnAnswer.Click += btnAnswer_Click;

            this.TextEngine = textEngine;
        }

        private void ChangeLanguage()
        {
            gridView.Columns["xContact"].Caption = textEngine.GetText("JT_SMS_NAME");
            gridView.Columns["Time"].Caption = textEngine.GetText("JT_SMS_TIME");
            gridView.Columns["Text"].Caption = textEngine.GetText("JT_SMS_MESSAGE");
        }

        /// <summary>
        /// The name column shows the item's Contact: the sender, or "Me" for sent messages.
        /// </summary>
        private void gridView_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (e.IsGetData && e.Column.FieldName == "xContact")
                e.Value = chatList[e.ListSourceRowIndex].Contact;
        }

        private void btnAnswer_Click(object sender, EventArgs e)
        {
            string number = cmbReplyTo.EditValue as string;
            if (string.IsNullOrEmpty(memoReply.Text) || string.IsNullOrEmpty(number))
                return;
            if (ReplyRequested != null)
                ReplyRequested(this, new SmsChatReplyEventArgs(memoReply.Text, number));
            memoReply.Text = string.Empty;
        }

        /// <summary>
        /// Shows the messages and calls of the contact; the reply goes to the contact's number or
        /// to one of the numbers of its address-book entry.
        /// </summary>
        public void ShowSmsChat(cSmsChatContactListItem contact)
        {
            GetContactEventArgs e = new GetContactEventArgs(contact);
            if (GetContact != null)
                GetContact(this, e);

            List<string> numbers = new List<string>();
            numbers.Add(contact.ContactNumber);
            if (e.CStruct != null)
                numbers.AddRange(new string[] { e.CStruct.PhoneMobile, e.CStruct.PhoneHome, e.CStruct.PhoneBusiness });
            cmbReplyTo.Properties.Items.Clear();
            foreach (string number in numbers)
            {
                if (!string.IsNullOrEmpty(number) && cmbReplyTo.Properties.Items.GetItem(number) == null)
                    cmbReplyTo.Properties.Items.Add(new ImageComboBoxItem(number, number, -1));
            }
            cmbReplyTo.SelectedIndex = 0;

            chatList = smsRepository.GetSmsChatList(contact);
            grid.DataSource = chatList;
        }

        public void Hide()
        {
            panel.Hide();
        }

        public void Show()
        {
            panel.Show();
        }
    }
}
