/*
 * Hosts an SMS manager made of a folder tree, a message grid, and, below the grid, either a
 * single-message viewer or an SMS chat panel, with a ribbon and a status bar around them. The
 * constructor reads its dependencies by position from an object array and builds the designer
 * controls. It then wraps those controls in four helper objects (folder browser, message browser,
 * message viewer, chat viewer) and wires their events so that a selection in one drives the
 * others. Repository and editor events update the status bar, the unread counts and a marquee
 * progress bar, checking InvokeRequired before they touch the grid or the bar. Language switches
 * go through ChangeLanguage, which recaptions the controls and passes the TextEngine on to every
 * helper.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using LangSupport;
using CybeRa.UIBlocks;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraBars;

namespace CybeRa.UIBlocks.SmsManager
{
    public partial class FSmsManager : cCybeRaUserControl

    {
        /// <summary>
        /// Parameterless callback type used by DoThreadSafe and by the FolderUpdated handler to run
        /// UI updates through Invoke.
        /// </summary>
        public delegate void DelVoidVoid();

        private TextEngine textEngine;
        private iSmsEditor smsEditor;
        private iSmsRepository smsRepository;
        private iCallManager callManager;
        private cFolderBrowser folderBrowser;
        private cMessageBrowser messageBrowser;
        private cMessageViewer messageViewer;
        private cSmsChatViewer smsChatViewer;
        private iApplicationFrameInterface appMainFrame;
        private iDevice device;
        private iAddressBookInterface addressBook;

        /// <summary>
        /// When false, FolderUpdated notifications from the repository no longer refresh the
        /// message grid; it starts out true.
        /// </summary>
        private bool updateBrowserOnRepEvent = true;
        public bool UpdateBrowserOnRepEvent
        {
            get
            {
                return updateBrowserOnRepEvent;
            }
            set
            {
                updateBrowserOnRepEvent = value;
            }
        }

        /// <summary>
        /// Vlastnost pro nastavení akutálného textového zdroje
        /// </summary>
        public TextEngine TextEngine
        {
            // Setter only; a null value throws before any state changes, and ChangeLanguage runs
            // right away so captions and all four helpers switch together.
            set
            {
                if (value == null)
                    throw new ArgumentNullException("TextEngine",
                        "Formuláři FSmsManager byla předána nulová reference místo objektu třídy TextEngine");
                this.textEngine = value;
                this.ChangeLanguage();
            }
        }

        /// <summary>
        /// fparams order is TextEngine, SMS editor, address book, repository, device, call manager,
        /// application frame. A shorter array or a wrong type throws during the casts. The frame is
        /// dereferenced for MainForm, so it must not be null, while the editor and the device may
        /// be null.
        /// </summary>
        public FSmsManager(object[] fparams)
        {
            // initialization logic
            textEngine = (TextEngine)fparams[0];
            smsEditor = (iSmsEditor)fparams[1];
            addressBook = (iAddressBookInterface)fparams[2];
            smsRepository = (iSmsRepository)fparams[3];
            device = (iDevice)fparams[4];
            callManager = (iCallManager)fparams[5];
            this.appMainFrame = (iApplicationFrameInterface)fparams[6];
            // Must run before the helpers are built, because each helper receives designer-created
            // controls.
            InitializeComponent();

            folderBrowser = new cFolderBrowser(new object[] { treeFolderBrowser, this.smsRepository,
                textEngine, popupFolder, rpgFolder, ttcFolderBrowser });
            messageBrowser = new cMessageBrowser(new object[] { gridMsgBrowser, popupMessage, this.smsRepository,
                this.textEngine, ribbonToolbar, new FakeAdressBookInterface(), this.smsEditor, device, appMainFrame.MainForm, this.addressBook, this.iml16x16x32bpp });
            messageViewer = new cMessageViewer(new object[] { panelMessageViewer, this.textEngine, this.addressBook });
            smsChatViewer = new cSmsChatViewer(panelSmsChat, this.smsRepository, this.textEngine, this.iml16x16x32bpp);
            // Subscribes to every helper, so it can only run after all four exist.
            AddEventHandlers();
            // A null device or any line state other than ONLINE leaves downloading disabled.
            if (device != null && device.LineState == eLineState.ONLINE)
                btnDwlMsg.Enabled = true;
            else
                btnDwlMsg.Enabled = false;
            // Runs last because it assigns TextEngine on each helper.
            ChangeLanguage();
        }

        private void AddEventHandlers()
        {
            folderBrowser.ShowFolderContents +=
                new EventHandler<TypedEventArgs<iFolder>>(folderBrowser_ShowFolderContents);
            folderBrowser.PathChanged += new EventHandler(folderBrowser_PathChanged);
            folderBrowser.CopyMoveSelectedMessages +=
                new EventHandler<CopyMoveEventArgs>(folderBrowser_CopyMoveSelectedMessages);
            folderBrowser.ShowSmsChat += folderBrowser_ShowSmsChat;

            messageBrowser.ShowMessage +=
                new EventHandler<TypedEventArgs<iMessage>>(messageBrowser_ShowMessage);
            messageBrowser.MessageCountChanged +=
                new EventHandler<MessageCountEventArgs>(messageBrowser_MessageCountChanged);
            messageBrowser.RefreshFolderStructure +=
                new EventHandler(messageBrowser_RefreshFolderStructure);
            messageBrowser.ShowInfo +=
                new EventHandler<TypedEventArgs<string>>(messageBrowser_ShowInfo);
            messageBrowser.SmsChatContactSelected +=
                new EventHandler<TypedEventArgs<cSmsChatContactListItem>>(messageBrowser_SmsChatContactSelected);
            messageBrowser.Dial += new EventHandler<TypedEventArgs<String>>(messageBrowser_Dial);
            messageBrowser.MessageRead += new EventHandler(messageBrowser_MessageRead);

            messageViewer.NumberClick += new EventHandler<TypedEventArgs<string>>(messageViewer_NumberClick);

            btnDwlMsg.ItemClick += new ItemClickEventHandler(btnDwlMsg_ItemClick);

            // FolderUpdated and DownloadsChanged check InvokeRequired before updating the grid or
            // the progress bar.
            smsRepository.FolderUpdated += smsRepository_FolderUpdated;
            smsRepository.DownloadsChanged += new EventHandler<TypedEventArgs<int>>(smsRepository_DownloadsChanged);
            smsRepository.NewSms += new EventHandler(smsRepository_NewSms);

            smsChatViewer.ReplyRequested += smsChatViewer_ReplyRequested;
            smsChatViewer.GetContact += smsChatViewer_GetContact;

            // The editor is optional here; when it is null the progress bar only reflects
            // downloads.
            if (smsEditor != null)
                smsEditor.MessagesBeingSentChanged += smsEditor_MessagesBeingSentChanged;
        }

        void ChangeLanguage()
        {
            btnMkDir.Caption = textEngine.GetText("JT_SMS_MKDIR");
            btnRnDir.Caption = textEngine.GetText("JT_SMS_RNDIR");
            btnRmDir.Caption = textEngine.GetText("JT_SMS_RMDIR");
            btnEmDir.Caption = textEngine.GetText("JT_SMS_EMDIR");
            btnNewMsg.Caption = textEngine.GetText("JT_SMS_NEW_SMS");
            btnRplMsg.Caption = textEngine.GetText("JT_SMS_RPL_SMS");
            btnDwlMsg.Caption = textEngine.GetText("JT_SMS_DWL_SMS");
            btnRstMsg.Caption = textEngine.GetText("JT_SMS_RST_SMS");
            btnDelMsg.Caption = textEngine.GetText("JT_SMS_DEL_SMS");
            btnFwdMsg.Caption = textEngine.GetText("JT_SMS_FWD_SMS");
            btnEdtMsg.Caption = textEngine.GetText("JT_SMS_EDT_SMS");
            btnSndMsg.Caption = textEngine.GetText("JT_SMS_SND_SMS");
            btnAddContact.Caption = textEngine.GetText("JT_SMS_ADDCONTACT");
            btnDial.Caption = textEngine.GetText("JT_SMS_DIAL");

            rpgFolder.Text = textEngine.GetText("JT_SMS_FOLDER");
            rpgMessage.Text = textEngine.GetText("JT_SMS_MESSAGE");

            colFolder.Caption = textEngine.GetText("JT_SMS_FOLDER");

            // Clearing first keeps repeated language switches from stacking extra tooltip lines.
            lblMsgCount.SuperTip.Items.Clear();
            lblMsgCount.SuperTip.Items.AddTitle(textEngine.GetText("JT_SMS_MSGCOUNT"));
            lblMsgCount.SuperTip.Items.Add(string.Format("{0} / {1}",
                textEngine.GetText("JT_SMS_ALL"), textEngine.GetText("JT_SMS_SELECTED")));

            popupFolder.MenuCaption = textEngine.GetText("JT_SMS_FOLDER");

            popupMessage.MenuCaption = textEngine.GetText("JT_SMS_MESSAGE");

            this.Text = textEngine.GetText("JT_SMS_SMSMANAGER");

            btnAnswer.Text = textEngine.GetText("JT_SMS_SND_SMS");

            messageBrowser.TextEngine = this.textEngine;
            folderBrowser.TextEngine = this.textEngine;
            messageViewer.TextEngine = this.textEngine;
            smsChatViewer.TextEngine = this.textEngine;
        }

        void ShowPath()
        {
            // With no folder selected, the status label keeps its previous caption.
            if (folderBrowser.SelectedFolder == null) return;
            string path = folderBrowser.SelectedFolder.Path;
            // The message browser turns the stored folder path into the form shown in the status
            // bar.
            path = messageBrowser.ConvertOriginalPath(path);
            lblFolder.Caption = path;
        }

        /// <summary>
        /// Runs synchronously on the caller's thread; any argument other than panelMessageViewer
        /// switches to the chat panel.
        /// </summary>
        private void ChangePanelsThreadStarter(object panel)
        {
            // Hides the other panel before showing the requested one, so exactly one of the two
            // viewers is visible.
            if (panel.Equals(panelMessageViewer))
            {
                smsChatViewer.Hide();
                messageViewer.Show();
            }
            else
            {
                messageViewer.Hide();
                smsChatViewer.Show();
            }

        }

        void DoThreadSafe(DelVoidVoid method)
        {
            // Invoke blocks until the UI thread has run the method; on the UI thread it runs
            // inline.
            if (this.InvokeRequired)
            {
                this.Invoke(method);
            }
            else
            {
                method();
            }
        }

        public void UpdateMessageBrowser(iFolder folder)
        {
            // Compares by reference, so only the folder currently selected in the tree triggers a
            // refresh.
            if (folderBrowser.SelectedFolder == folder)
            {
                messageBrowser.Refresh();
            }
        }

        public void DeviceLineStateChanged()
        {
            this.messageBrowser.DeviceLineStateChanged();

            // The button follows SmsManagerInfo.DeviceOnline here, not the device passed to the
            // constructor.
            btnDwlMsg.Enabled = SmsManagerInfo.DeviceOnline;
        }

        public void ShowFolder(iFolder folder)
        {
            // Selects the inbox in the tree; the null check guards calls made before the
            // constructor has built the helpers.
            if (folderBrowser != null)
                folderBrowser.SelectInbox();

        }

        #region Form event handlers

        private void FSmsManager_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                // VisibleChanged and Resize are attached inside InitializeComponent, so they can
                // fire before the helpers exist; hence the null checks here and in the Resize
                // handler.
                if (folderBrowser != null)
                {
                    // Rebuilds the tree each time the control becomes visible, then refreshes the
                    // unread-message count on it.
                    folderBrowser.CreateFolderStructure();
                    int n = smsRepository.CountNewMessages();
                    folderBrowser.SetNewMessages(n);
                }
            }
        }

        private void FSmsManager_Resize(object sender, EventArgs e)
        {
            if (messageBrowser != null)
                messageBrowser.FitColumns();
        }

        void btnDwlMsg_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The button is enabled only while the device is online, set in the constructor and in
            // DeviceLineStateChanged.
            smsRepository.DownloadMessages(eDownloadSource.JaltavelDevice);
        }

        private void FSmsManager_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;
            this.Hide();
        }

        #endregion

        #region Event handling

        void folderBrowser_ShowFolderContents(object sender, TypedEventArgs<iFolder> e)
        {
            // Shows the message viewer first, then tells it the folder type, loads the grid and
            // finally updates the path label.
            ChangePanelsThreadStarter(panelMessageViewer);
            messageViewer.SetFolderType(folderBrowser.SelectedFolder.Type);
            messageBrowser.ShowFolderContents(folderBrowser.SelectedFolder);
            ShowPath();
        }

        void folderBrowser_PathChanged(object sender, EventArgs e)
        {
            ShowPath();
        }

        void folderBrowser_CopyMoveSelectedMessages(object sender, CopyMoveEventArgs e)
        {
            messageBrowser.CopyMoveSelected(e);
        }

        void folderBrowser_ShowSmsChat(object sender, EventArgs e)
        {
            ChangePanelsThreadStarter(panelSmsChat);
            // In chat mode the status label shows this fixed caption, which does not go through
            // the TextEngine.
            lblFolder.Caption = @"SMS Chat";
            messageBrowser.ShowSmsChat();
        }

        void messageBrowser_ShowMessage(object sender, TypedEventArgs<iMessage> e)
        {
            messageViewer.ShowMessage(e.Value);
        }

        void messageBrowser_MessageCountChanged(object sender, MessageCountEventArgs e)
        {
            // -1 clears the label; otherwise, for example, 12 messages with 3 selected show the
            // translated count title followed by ": 12/3".
            if (e.AllMessagesCount == -1)
                lblMsgCount.Caption = String.Empty;
            else
                lblMsgCount.Caption = string.Format("{0}: {1}/{2}",
                    textEngine.GetText("JT_SMS_MSGCOUNT"), e.AllMessagesCount, e.SelectedMessagesCount);
        }

        void messageBrowser_RefreshFolderStructure(object sender, EventArgs e)
        {
            folderBrowser.Refresh();
        }

        void messageBrowser_ShowInfo(object sender, TypedEventArgs<string> e)
        {
            lblInfo.Caption = e.Value;
        }

        void messageBrowser_SmsChatContactSelected(object sender, TypedEventArgs<cSmsChatContactListItem> e)
        {
            smsChatViewer.ShowSmsChat(e.Value);
        }

        void messageBrowser_Dial(object sender, TypedEventArgs<string> e)
        {
            // The number comes from the message browser and is passed to the call manager as is.
            callManager.Dial(e.Value);
        }

        void messageBrowser_MessageRead(object sender, EventArgs e)
        {
            // Reading a message changes the unread total, so the tree's count is recomputed from
            // the repository.
            int n = smsRepository.CountNewMessages();
            folderBrowser.SetNewMessages(n);
        }

        void messageViewer_NumberClick(object sender, TypedEventArgs<string> e)
        {
            // Without an editor, clicking a number does nothing.
            if (smsEditor == null)
                return;
            // Builds a draft with no text, addressed to the clicked number, and opens it in the
            // editor.
            iMessage m = smsRepository.CreateMessage();
            m.MessageText = null;
            m.NumberList.Add(e.Value);
            m.Folder = smsRepository.FolderDrafts;
            smsEditor.EditMessage(m);
        }

        #endregion

        #region deviceManager Event Handlers

        void deviceManager_DeviceLineStateChanged(object _sender, cDeviceEventArgs _e)
        {
            // These device handlers only enable downloading on a connect that is already ONLINE;
            // any other line state, or a disconnect, disables it.
            if (_e.Device.LineState != eLineState.ONLINE)
                btnDwlMsg.Enabled = false;
        }

        void deviceManager_DeviceDisconnected(object _sender, cDeviceEventArgs _e)
        {
            btnDwlMsg.Enabled = false;
        }

        void deviceManager_DeviceConnected(object _sender, cDeviceEventArgs _e)
        {
            if (_e.Device.LineState == eLineState.ONLINE)
                btnDwlMsg.Enabled = true;
        }

        #endregion


        #region smsRepository Event Handlers

        void smsRepository_FolderUpdated(object sender, TypedEventArgs<iFolder> e)
        {
            // While the control is hidden, or updates are switched off, repository changes leave
            // the grid untouched until it is shown again.
            if (this.Visible && updateBrowserOnRepEvent)
            {
                // Refreshes when the changed folder is the one being browsed, or when nothing is
                // being browsed yet.
                if (messageBrowser.BrowsedFolder == e.Value || messageBrowser.BrowsedFolder == null)
                {
                    if (this.InvokeRequired)
                    {
                        Invoke(new DelVoidVoid(messageBrowser.Refresh));
                    }
                    else
                    {
                        messageBrowser.Refresh();
                    }
                }


            }
        }

        /// <summary>
        /// Shared by the download and send handlers; each handler stores its own count and stops
        /// the marquee only when both are zero. For example, with 2 downloads and 0 sends the bar
        /// runs, and it stops once the downloads drop to 0.
        /// </summary>
        private int messagesBeingSent;
        private int downloadsInProgress;

        void smsRepository_DownloadsChanged(object sender, TypedEventArgs<int> e)
        {
            downloadsInProgress = e.Value;
            this.DoThreadSafe(() => prgBar.Stopped = messagesBeingSent == 0 && downloadsInProgress == 0);
            // A finished download may have added unread messages, so the tree count is refreshed
            // after each change.
            folderBrowser.SetNewMessages(smsRepository.CountNewMessages());
        }

        void smsRepository_NewSms(object sender, EventArgs e)
        {
            // Recounts all unread messages in the repository rather than adding one, so the tree
            // shows the repository's total.
            int n = smsRepository.CountNewMessages();
            folderBrowser.SetNewMessages(n);
        }

        #endregion

        #region smsEditor Event Handlers

        void smsEditor_MessagesBeingSentChanged(object sender, TypedEventArgs<int> e)
        {
            // Stored before the check so that the next download event also sees the current send
            // count.
            messagesBeingSent = e.Value;
            this.DoThreadSafe(() => prgBar.Stopped = messagesBeingSent == 0 && downloadsInProgress == 0);
        }

        #endregion
       
        #region smsChatViewer Event Handlers

        public void smsChatViewer_ReplyRequested(object sender, SmsChatReplyEventArgs e)
        {
            // Without an editor the reply is dropped.
            if (smsEditor == null)
                return;
            // The editor builds a sender for the typed text and the chat's number, and that sender
            // does the sending.
            iMessageSender s = smsEditor.GetSender(e.Text, e.Number);
            s.Send();
        }

        public void smsChatViewer_GetContact(object sender, GetContactEventArgs e)
        {
            ContactStruct cs;
            // When no contact matches the number, ContactID is set to -1 and CStruct is left
            // unchanged; on a match, CStruct receives the address-book entry.
            if (!addressBook.GetContactForPhoneNum(e.Contact.ContactNumber, out cs))
            {
                e.Contact.ContactID = -1;
            }
            else
                e.CStruct = cs;
        }

        #endregion

    }
}
