/*
 * Provides the SMS editor block for one device. The host hands in services through
 * SetRequestedInterface, and each service is matched by the interfaces it implements. The host
 * waits for Ready, then calls Start, which seeds configuration, subscribes to line state and text
 * changes, and registers deviceInfo in SmsEditorInfo.DeviceInfo. EditMessage and the NewMessage
 * overloads open FSmsEditor windows, wire their Save, Send and FormClosed events, and keep them
 * numbered in formList. Sends go through cMessageSender objects whose Started and Done events keep
 * messagesBeingSent current and report its count through MessagesBeingSentChanged. Stop closes
 * every window, unsubscribes from the device and drops the service references.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.SmsRepository;
using DevExpress.XtraBars;
using CybeRa.UIBlocks.TextManager;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Utils;
using TransEng;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using SOLRITOR.Communication;

namespace CybeRa.UIBlocks.SmsEditor
{
    /// <summary>
    /// Encapsulation of the SMS EDITOR user interface block.
    /// </summary>
    public class cSmsEditorUIBlock : cUIBlockDevice, 
        CybeRa.UIBlocks.Interfaces.iWindowInterface, 
        CybeRa.UIBlocks.Interfaces.iSmsEditor
    {
        #region Fields
        private SOLRITOR.Communication.Interfaces.iSMSManagement smsManagement;
        private SOLRITOR.Communication.Interfaces.iSMSStore smsStore;
        private CybeRa.UIBlocks.TextManager.iTextManager textManager;
        private CybeRa.UIBlocks.Interfaces.iSmsRepository smsRepository;
        private CybeRa.UIBlocks.Interfaces.iAddressBookInterface addressBook;
        private LangSupport.TextEngine textEngine;
        private CybeRa.UIBlocks.Interfaces.DeviceManager.iDeviceManagerInterface deviceManager;
        private CybeRa.UIBlocks.Interfaces.cMenuItemList menuItemList;
        /// <summary>
        /// Open editor windows in opening order; the order sets their MsgIndex numbers.
        /// </summary>
        private List<FSmsEditor> formList;
        /// <summary>
        /// Set by Stop so that FormClosed, raised while Stop walks formList, does not remove items
        /// from the list being enumerated, which would throw InvalidOperationException.
        /// </summary>
        private bool blockRemovingFormFromList = false;
        private CybeRa.UIBlocks.Interfaces.dMenuItemClick menuItemClick;
        SmsEdDeviceInfo deviceInfo;
        /// <summary>
        /// Kept as one delegate instance so Stop can remove exactly the handler that Start added.
        /// </summary>
        private CybeRa.UIBlocks.Interfaces.DeviceManager.dDeviceLineStateChanged deviceLineStateChanged;
        /// <summary>
        /// Messages whose send has started and not finished; set to null by Stop, after which the
        /// sender handlers do nothing.
        /// </summary>
        List<iMessageBase> messagesBeingSent = new List<iMessageBase>();

        #region Required interface names
        /// <summary>
        /// Ready requires only the text manager, the device manager and either SMS management or
        /// the SMS store, so the repository and address book on this list are optional.
        /// </summary>
        private readonly string[] REQUIRED_INTERFACE_NAMES = new string[6]
        {
            "iSMSManagement",
            "iTextManager",
            "iSmsRepository",
            "iDeviceManagerInterface",
            "iSmsStore",
            "iAddressBookInterface"
        };
        #endregion
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the cSmsEditorUIBlock class.
        /// </summary>
        public cSmsEditorUIBlock()
        {
            formList = new List<FSmsEditor>();
            deviceInfo = new SmsEdDeviceInfo();
            deviceLineStateChanged = new dDeviceLineStateChanged(deviceManager_DeviceLineStateChanged);
        }

        void MenuItemClick(object sender, cMenuItemClickEventArgs e)
        {
            NewMessage();
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Each call builds a new cMessageSender and hooks its Started and Done events, so every
        /// send updates the running count.
        /// </summary>
        CybeRa.UIBlocks.Interfaces.iMessageSender PrepareSender(iMessageBase message)
        {
            iMessageSender msgSender = new cMessageSender(smsManagement, message, null, smsRepository, device);
            msgSender.Done += msgSender_Done;
            msgSender.Started += msgSender_Started;
            return msgSender;
        }

        /// <summary>
        /// A lone window gets index 0; with more, each gets its 1-based position. Example: three
        /// windows are numbered 1, 2, 3; after one closes the two left become 1, 2; after another
        /// closes the last becomes 0.
        /// </summary>
        void NumberWindows()
        {
            if (formList.Count == 1)
            {
                formList[0].MsgIndex = 0;
                return;
            }
            foreach (FSmsEditor form in formList)
            {
                form.MsgIndex = formList.IndexOf(form) + 1;
            }
        }

        /// <summary>
        /// Does nothing without a repository. A value that is already an iMessage is saved as is.
        /// Otherwise its text and numbers are copied into a new repository message.
        /// </summary>
        void FormSmsEditor_Save(object sender, TypedEventArgs<iMessageBase> e)
        {
            if (smsRepository == null) return;
            iMessage message;
            if (e.Value is iMessage)
            {
                message = (iMessage)e.Value;
            }
            else
            {
                message = smsRepository.CreateMessage();
                message.MessageText = e.Value.MessageText;
                message.NumberString = e.Value.NumberString;
                FSmsEditor editor = sender as FSmsEditor;
                // The editor is switched to the stored message, so later saves from that window
                // update the same message instead of creating another.
                if (editor != null && editor.Message == e.Value) editor.Message = message;
            }
            message.TimeStamp();
            // Only a message with no folder goes to Drafts; one already filed keeps its folder.
            if (message.Folder == null)
            {
                message.Folder = smsRepository.FolderDrafts;
            }
            smsRepository.SaveMessage(message);
        }

        /// <summary>
        /// Sends the editor's current message with a new sender each time; the sender handles the
        /// result.
        /// </summary>
        void FormSmsEditor_Send(object sender, EventArgs e)
        {
            FSmsEditor editor = (FSmsEditor)sender;
            CybeRa.UIBlocks.Interfaces.iMessageSender msgSender = PrepareSender(editor.Message);
            msgSender.Send();
        }

        void FormSmsEditor_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closes during Stop leave formList untouched; any other close removes the window and
            // renumbers the rest.
            if (blockRemovingFormFromList) return;
            FSmsEditor editor = (FSmsEditor)sender;
            formList.Remove(editor);
            NumberWindows();
        }

        void deviceManager_DeviceLineStateChanged(object _sender, cDeviceEventArgs _e)
        {
            deviceInfo.DeviceOnline = (_e.Device.LineState == eLineState.ONLINE);
            foreach (FSmsEditor form in formList)
            {
                // Sending needs both an online line and SMS management, so windows stay disabled
                // while management is missing even if the device is online.
                form.SendingEnabled = deviceInfo.DeviceOnline && smsManagement != null;
            }
        }

        #endregion

        #region Protected methods

        #endregion

        #region Overridden methods

        /// <summary>
        /// Array of names of required interfaces.
        /// </summary>
        public override string[] RequiredInterfaceNames
        {
            get { return REQUIRED_INTERFACE_NAMES; }
        }

        /// <summary>
        /// indicates whether interfaces are ready and block can be started
        /// </summary>
        public override bool Ready
        {
            get
            {
                return 
                    (textManager != null) && 
                    (deviceManager != null) && 
                    ((smsManagement != null) || (smsStore != null));
            }
        }

        /// <summary>
        /// Sets requested interface
        /// </summary>
        /// <param name="_interface"></param>
        public override void SetRequestedInterface(object _interface)
        {
            bool generateException = true;
            if (_interface == null)
            {
                throw new ArgumentNullException();
            }
            if (_interface is SOLRITOR.Communication.Interfaces.iSMSManagement)
            {
                this.smsManagement = (SOLRITOR.Communication.Interfaces.iSMSManagement)_interface;
                generateException = false;
            }
            if (_interface is iTextManager)
            {
                this.textManager = (iTextManager)_interface;
                // The text engine is read once here; later changes reach open windows through
                // textManager_OnChanged.
                this.textEngine = this.textManager.TextEngine;
                generateException = false;
            }
            if (_interface is iSmsRepository)
            {
                this.smsRepository = (iSmsRepository)_interface;
                generateException = false;
            }
            if (_interface is CybeRa.UIBlocks.Interfaces.DeviceManager.iDeviceManagerInterface)
            {
                this.deviceManager = (CybeRa.UIBlocks.Interfaces.DeviceManager.iDeviceManagerInterface)_interface;
                generateException = false;
            }
            if (_interface is SOLRITOR.Communication.Interfaces.iSMSStore)
            {
                this.smsStore = (SOLRITOR.Communication.Interfaces.iSMSStore)_interface;
                generateException = false;
            }
            if (_interface is CybeRa.UIBlocks.Interfaces.iAddressBookInterface)
            {
                this.addressBook = (CybeRa.UIBlocks.Interfaces.iAddressBookInterface)_interface;
                generateException = false;
            }
            if (generateException)
                throw new ArgumentException();
        }

        /// <summary>
        /// Returns friendly UIBlock's name to show to the user.
        /// </summary>
        public override string Name
        {
            get { return "SMS Editor"; }
        }

        /// <summary>
        /// Starts UIBlock
        /// </summary>
        public override void Start()
        {
            // Needs textManager and the device set, which Ready and the base block provide.
            SmsConfiguration.Init(this.databaseConnectionString);
            // A ReferenceId of "1" is written only when the device has none, so an existing value
            // is kept across starts.
            if (SmsConfiguration.Instance.ReadValue("ReferenceId", device.Id) == null)
                SmsConfiguration.Instance.WriteValue("ReferenceId", device.Id, "1");

            device.DeviceLineStateChanged += deviceLineStateChanged; 

            deviceInfo.RepositoryAvailable = (smsRepository != null);
            deviceInfo.DeviceOnline = (device.LineState == eLineState.ONLINE);
            deviceInfo.DeviceID = device.Id;
            deviceInfo.RepositoryAvailable = (smsRepository != null);
            // Delete support is reported only when the SMS store also implements
            // iSMSStoreAdvanced1.
            deviceInfo.SupportsDelete = (smsStore is iSMSStoreAdvanced1);
            textManager.OnChanged += new EventHandler(textManager_OnChanged);
            // The shared map is keyed by device; a second start for the same device keeps the
            // first entry, and Stop removes it.
            if (!SmsEditorInfo.DeviceInfo.ContainsKey(device))
            {
                SmsEditorInfo.DeviceInfo.Add(device, deviceInfo);
            }
        }

        /// <summary>
        /// Pushes the manager's current text engine into every open editor window.
        /// </summary>
        void textManager_OnChanged(object sender, EventArgs e)
        {
            foreach (FSmsEditor form in formList)
            {
                form.TextEngine = textManager.TextEngine;
            }
        }

        /// <summary>
        /// Stops UIBlock
        /// </summary>
        public override void Stop()
        {
            blockRemovingFormFromList = true;
            foreach (FSmsEditor form in formList)
            {
                // Windows are closed before the services are cleared, so their close handlers
                // still see valid references.
                form.Close();
            }
            device.DeviceLineStateChanged -= deviceLineStateChanged;
            smsManagement = null;
            smsRepository = null;
            addressBook = null;
            messagesBeingSent = null;
            SmsEditorInfo.DeviceInfo.Remove(device);
        }
        #endregion

        #region iWindowInterface Members

        /// <summary>
        /// Returns the items for the UIBlock's menu.
        /// </summary>
        public cMenuItemList MenuItemList
        {
            get
            {
                // Built on first access; every later call returns the same list.
                if (menuItemList == null)
                {
                    menuItemClick = new dMenuItemClick(this.MenuItemClick);
                    menuItemList = new cMenuItemList();
                }
                return menuItemList;
            }
        }

        /// <summary>
        /// Sets Application Frame interface to allow UIBlock to 
        /// manage menu and dialog boxes.
        /// </summary>
        public void SetApplicationFrameInterface(
            CybeRa.UIBlocks.Interfaces.iApplicationFrameInterface _applicationFrameInterface)
        {
        }

        #endregion
        #region iSmsEditor Members

        /// <summary>
        /// Informs of changes to the number of messages being sent
        /// </summary>
        public event EventHandler<TypedEventArgs<int>> MessagesBeingSentChanged;

        /// <summary>
        /// Messages are matched by reference. Example: two sends start and report 1 then 2; one
        /// finishes and reports 1.
        /// </summary>
        void msgSender_Done(object sender, SenderDoneEventArgs e)
        {
            iMessageSender msgSender = (iMessageSender)sender;
            if (messagesBeingSent == null || msgSender == null || msgSender.Message == null) return;
            messagesBeingSent.Remove(msgSender.Message);
            if (MessagesBeingSentChanged != null)
                MessagesBeingSentChanged(this, new TypedEventArgs<int>(messagesBeingSent.Count));
        }

        void msgSender_Started(object sender, EventArgs e)
        {
            iMessageSender msgSender = (iMessageSender)sender;
            if (messagesBeingSent == null || msgSender == null || msgSender.Message == null) return;
            messagesBeingSent.Add(msgSender.Message);
            if (MessagesBeingSentChanged != null)
                MessagesBeingSentChanged(this, new TypedEventArgs<int>(messagesBeingSent.Count));
        }

        /// <summary>
        /// converts incoming message into iMsgSender
        /// user has to use ShowSendingResult to display results to user
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public iMessageSender GetSender(iMessageBase message)
        {
            return PrepareSender(message);
        }

        /// <summary>
        /// converts incoming text and number message into iMsgSender
        /// user has to use ShowSendingResult to display results to user
        /// </summary>
        /// <param name="text"></param>
        /// <param name="number"></param>
        /// <returns></returns>
        public iMessageSender GetSender(string text, string number)
        {
            // Wraps the text and the one number in a new cMessageBase before building the sender.
            iMessageBase msg = new cMessageBase();
            msg.MessageText = text;
            msg.NumberList.Add(number);
            return PrepareSender(msg);
        }

        /// <summary>
        /// Opens a new editor window with incoming message
        /// </summary>
        /// <param name="message"></param>
        public void EditMessage(iMessageBase message)
        {
            FSmsEditor editor;
            // The window receives the text engine, the device and the address book, in that order.
            object[] formParams = new object[3];
            formParams[0] = this.textManager.TextEngine;
            formParams[1] = this.device;
            formParams[2] = this.addressBook;
            editor = new FSmsEditor(formParams);

            editor.Message = message;
            editor.Save += FormSmsEditor_Save;
            editor.Send += FormSmsEditor_Send;
            editor.FormClosed += FormSmsEditor_FormClosed;
            // Saving needs a repository. Sending needs SMS management and an online device, and
            // the state at opening is later kept current by deviceManager_DeviceLineStateChanged.
            editor.SavingEnabled = (this.smsRepository != null);
            editor.SendingEnabled = (smsManagement != null && device != null && device.LineState == eLineState.ONLINE);
            // The window is listed and numbered before Show, so it opens with its index set.
            formList.Add(editor);
            NumberWindows();
            editor.Show();
        }

        /// <summary>
        /// Opens a new editor window with a new, empty message
        /// </summary>
        public void NewMessage()
        {
            iMessageBase message = new cMessageBase();
            message.MessageText = null;
            EditMessage(message);
        }

        /// <summary>
        /// Opens a new editor window with a new, empty message addressed to a given number
        /// </summary>
        public void NewMessage(string number)
        {
            iMessageBase message = new cMessageBase();
            message.MessageText = null;
            message.NumberList.Add(number);
            EditMessage(message);
        }

        public void NewMessage(string[] numbers)
        {
            iMessageBase message = new cMessageBase();
            message.MessageText = null;
            // Several numbers go into NumberString joined with ";". The single-number overload
            // adds to NumberList instead. A null array makes String.Join throw
            // ArgumentNullException.
            message.NumberString = String.Join(";", numbers);
            EditMessage(message);
        }

        /// <summary>
        /// Shows the results of sending SMS messages to the user. You have
        /// to obtain a sender by using GetSender first.
        /// </summary>
        /// <param name="msgSender"></param>
        public void ShowSendingResult(iMessageSender msgSender)
        {
        }

        #endregion

        #region Protected, Private, Public Delegates

        public delegate DialogResult DelXtraMsgBoxShow(IWin32Window owner, String text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);

        #endregion
    }
}
