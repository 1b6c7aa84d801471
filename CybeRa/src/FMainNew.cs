using System;
using System.Collections;
using System.Threading;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

using CybeRa.UIBlocks;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.Configuration;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.Interfaces.Log;
using CybeRa.UIBlocks.TextManager;
using CybeRa.UIBlocks.UIBlockManager;

using SOLRITOR.Utils;
using SOLRITOR.Utils.SystemNotifications;

namespace CybeRa
{
    /// <summary>
    /// Main window: a tree of the application blocks' menu items and of the devices (one node per
    /// cUIBlockManagerDevice, tagged with a cDeviceTreeTag) with the menu items of their window
    /// blocks below, and the tab control in which a clicked item opens its block window. The tree
    /// is rebuilt on the device events.
    /// </summary>
    public partial class FMainNew : XtraForm
    {
        private cSystemNotifications systemNotifications;
        private cUIBlockManagerApplication uiManager;
        private iTextManager textManager;
        private iDeviceManagerInterface deviceManager;
        private iConfigurationAPP configuration;
        private iApplicationFrameInterface applicationFrame;
        private iLogInterface log;

        public FMainNew(cSystemNotifications _systemNotifications)
        {
            this.systemNotifications = _systemNotifications;
            InitializeComponent();
            this.TL_Menu.PaintHelper = new cMenuTreeListPaintHelper();
        }

        public void Init(cUIBlockManagerApplication _uiManager, iTextManager _textManager, iDeviceManagerInterface _deviceManager,
            iConfigurationAPP _configuration, iApplicationFrameInterface _applicationFrame, iLogInterface _log)
        {
            this.uiManager = _uiManager;
            this.textManager = _textManager;
            this.deviceManager = _deviceManager;
            this.configuration = _configuration;
            this.applicationFrame = _applicationFrame;
            this.log = _log;

            this.uiManager.DeviceListChanged += new EventHandler(changed_EventHandler);
            this.uiManager.InitializationProgress += new cUIBlockManagerDevice.dInitializationProgress(uiManager_InitializationProgress);
            this.deviceManager.DeviceConnected += new dDeviceConnected(device_EventHandler);
            this.deviceManager.DeviceDisconnected += new dDeviceDisconnected(device_EventHandler);
            this.deviceManager.DeviceLineStateChanged += new dDeviceLineStateChanged(device_EventHandler);
            this.textManager.OnChanged += new EventHandler(changed_EventHandler);
            this.applicationFrame.ParamsChanged += new EventHandler(changed_EventHandler);
            this.configuration.RegisterParameterChangedHandler("GENERAL", "SHOWHIDEOFFLINE", new dParameterChanged(showOffline_Changed));
        }

        public DevExpress.XtraTab.XtraTabControl MainTabControl
        {
            get { return this.XTC_Main; }
        }

        /// <summary>
        /// Called on the UI thread by the frame's watchdog; returning shows the UI thread is alive.
        /// </summary>
        public void HardBeat()
        {
        }

        /// <summary>
        /// Opens the block window of the item in MainTabControl and brings the main window up.
        /// </summary>
        public void showMenuItem(cMenuItem _menuItem)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new dUniversalCallback(showMenuItem_Safe), _menuItem);
                return;
            }
            if (this.WindowState == FormWindowState.Minimized)
                this.WindowState = FormWindowState.Normal;
            this.Show();
            this.Activate();
            int pages = this.XTC_Main.TabPages.Count;
            _menuItem.MenuItemClickHandler(this, new cMenuItemClickEventArgs(this, this.MainTabControl, false, _menuItem));
            // a window block selects its page; a new page is headed with the item's text
            XtraTabPage page = this.XTC_Main.SelectedTabPage;
            if (page != null && (page.Text.Length == 0 || this.XTC_Main.TabPages.Count > pages))
                page.Text = _menuItem.Text;
        }

        /// <summary>
        /// The block control of the page shown is shown (its onShow loads its data), the one of
        /// the page left, if still in the control, is hidden.
        /// </summary>
        private void XTC_Main_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            if (e.PrevPage != null && e.PrevPage.TabControl != null)
            {
                foreach (Control control in e.PrevPage.Controls)
                {
                    if (control is cCybeRaUserControl)
                        (control as cCybeRaUserControl).Hide();
                }
            }
            if (e.Page != null)
            {
                foreach (Control control in e.Page.Controls)
                {
                    if (control is cCybeRaUserControl)
                    {
                        (control as cCybeRaUserControl).Show();
                        // a page a block opens from its own view buttons is headed with its window's title
                        if (e.Page.Text.Length == 0)
                            e.Page.Text = control.Text;
                    }
                }
            }
        }

        private void showMenuItem_Safe(object _menuItem)
        {
            showMenuItem(_menuItem as cMenuItem);
        }

        /// <summary>
        /// A user close only hides the window; the frame closes it for real when the application
        /// is closing.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing && this.applicationFrame != null && !this.applicationFrame.IsApplicationClosing)
            {
                e.Cancel = true;
                this.Hide();
                return;
            }
            base.OnFormClosing(e);
        }

        private void changed_EventHandler(object _sender, EventArgs _e)
        {
            refreshTreeSafe();
        }

        private void device_EventHandler(object _sender, cDeviceEventArgs _e)
        {
            refreshTreeSafe();
        }

        private void uiManager_InitializationProgress(iDevice _device, string _uiBlockName, cUIBlockManagerDevice.eInitializationAction _action)
        {
            if (_action == cUIBlockManagerDevice.eInitializationAction.FINISHED)
                refreshTreeSafe();
        }

        private void showOffline_Changed(string _group, string _param, object _value)
        {
            refreshTreeSafe();
        }

        private void refreshTreeSafe()
        {
            if (this.IsDisposed || this.Disposing)
                return;
            if (this.InvokeRequired)
                this.BeginInvoke(new dBasicCallback(refreshTree));
            else
                refreshTree();
        }

        /// <summary>
        /// The menu items of the application blocks first (no device), then one node per device
        /// manager; offline devices only when GENERAL/SHOWHIDEOFFLINE is set. Connected devices get
        /// their menu items below.
        /// </summary>
        private void refreshTree()
        {
            bool showOffline = (bool)this.configuration.GetParameter("GENERAL", "SHOWHIDEOFFLINE");

            this.TL_Menu.BeginUpdate();
            try
            {
                this.TL_Menu.Nodes.Clear();
                foreach (cMenuItem item in getMenuItems(this.uiManager.GetUIBlocks()))
                    appendMenuItem(item, null);
                foreach (cUIBlockManagerDevice manager in this.uiManager.DeviceListUIManagers)
                {
                    if (!manager.Device.Visible || (!showOffline && !manager.Device.Connected))
                        continue;

                    TreeListNode node = this.TL_Menu.AppendNode(new object[] { manager.Device.GetDeviceLabelLong() }, null);
                    cDeviceTreeTag tag = new cDeviceTreeTag(node, manager);
                    node.Tag = tag;
                    if (manager.Device.Connected)
                        loadMenu(tag);
                }
            }
            finally
            {
                this.TL_Menu.EndUpdate();
            }
            this.TL_Menu.ExpandAll();
        }

        /// <summary>
        /// The visible main-form menu items of the ready window blocks, sorted by priority.
        /// </summary>
        private ArrayList getMenuItems(iBlockInterface[] _blocks)
        {
            ArrayList items = new ArrayList();
            foreach (iBlockInterface block in _blocks)
            {
                if (block.Ready && block is iWindowInterface && (block as iWindowInterface).MenuItemList != null)
                {
                    foreach (cMenuItem item in (block as iWindowInterface).MenuItemList)
                    {
                        // the main form's places; the quick-launch items are FQuickLaunch's
                        if (item.Visible && (item.Type == eMenuType.MAINFORM_DEVICE || item.Type == eMenuType.MAINFORM_CONFIGURATION))
                            items.Add(item);
                    }
                }
            }
            items.Sort();
            return items;
        }

        private void loadMenu(cDeviceTreeTag _tag)
        {
            foreach (cMenuItem item in getMenuItems(_tag.UIManager.GetUIBlocks()))
            {
                if (_tag.DeviceMenuItem == null)
                    _tag.DeviceMenuItem = item;
                appendMenuItem(item, _tag.Node);
            }
            _tag.Loaded = true;
        }

        private void appendMenuItem(cMenuItem _item, TreeListNode _parent)
        {
            TreeListNode node = this.TL_Menu.AppendNode(new object[] { _item.Text }, _parent, _item);
            foreach (cMenuItem subItem in _item.Items)
            {
                if (subItem.Visible)
                    appendMenuItem(subItem, node);
            }
        }

        /// <summary>
        /// A click on a menu item opens its window; a click on a device that is not connected
        /// connects it in the background (its menu follows with the device events), on a connected
        /// device it opens the device's first menu item.
        /// </summary>
        private void TL_Menu_MouseClick(object sender, MouseEventArgs e)
        {
            TreeListHitInfo hitInfo = this.TL_Menu.CalcHitInfo(e.Location);
            if (hitInfo.Node == null || hitInfo.HitInfoType != HitInfoType.Cell)
                return;

            if (hitInfo.Node.Tag is cMenuItem)
            {
                showMenuItem(hitInfo.Node.Tag as cMenuItem);
            }
            else if (hitInfo.Node.Tag is cDeviceTreeTag)
            {
                cDeviceTreeTag tag = hitInfo.Node.Tag as cDeviceTreeTag;
                if (!tag.UIManager.Device.Connected && !tag.Loading)
                {
                    tag.Loading = true;
                    ThreadPool.QueueUserWorkItem(connectDevice, tag);
                }
                else if (tag.Loaded && tag.DeviceMenuItem != null)
                {
                    showMenuItem(tag.DeviceMenuItem);
                }
            }
        }

        /// <summary>
        /// Clears the tag's Loading when done, so that a device whose connect failed can be
        /// clicked again.
        /// </summary>
        private void connectDevice(object _tag)
        {
            cDeviceTreeTag tag = _tag as cDeviceTreeTag;
            iDevice device = tag.UIManager.Device;
            try
            {
                device.ConnectDisabled = false;
                device.Connect();
            }
            catch (Exception e)
            {
                this.log.Write_DeviceRelated("Device connect failed: " + e.Message, device, eLogLevel.Error);
            }
            finally
            {
                tag.Loading = false;
            }
        }
    }
}
