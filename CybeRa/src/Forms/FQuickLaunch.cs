/*
 * Implements a small fading window that lists each online device as a collapsible group of
 * quick-launch menu entries and opens the chosen entry through the application frame. The device
 * manager's list-changed event rebuilds the groups. Expanding a group for a disconnected device
 * starts a background connect, and the device's connected event then fills that group's menu. Show
 * and Hide run a timer that fades opacity in or out. A message filter reverses a fade-out when the
 * mouse moves. Window position, size and the anchor flag are kept in configuration, and closing
 * the window only hides it unless the flag set in WndProc is up.
 */
namespace CybeRa.Forms
{
    using DevExpress.Data;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraNavBar;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;
    using SOLRITOR.Utils;
    using CybeRa.Properties;
    using CybeRa.UIBlocks.Interfaces;
    using CybeRa.UIBlocks.Interfaces.Configuration;
    using CybeRa.UIBlocks.Interfaces.DeviceManager;
    using CybeRa.UIBlocks.TextManager;
    using CybeRa.UIBlocks.UIBlockManager;

    public class FQuickLaunch : XtraForm, IMessageFilter
    {
        private const string CFG_GROUP_QUICKLAUNCH = "QUICKLAUNCH";
        private const string CFG_PARAM_WINDOWANCHORED = "ANCHORED";
        private const string CFG_PARAM_WINDOWPOSITION = "WINDOWPOSITION";
        private const string CFG_PARAM_WINDOWSIZE = "WINDOWSIZE";
        private IContainer components;
        private iApplicationFrameInterface appMainFrame;
        private bool _anchored;
        private System.Windows.Forms.BindingSource cMenuItemListBindingSource;
        private iConfigurationAPP configuration;
        /// <summary>
        /// Direction the fade timer moves opacity on each tick; the message filter and Show reset
        /// it to OPENING.
        /// </summary>
        private eOpacityShowDirection opacityShowDirection = eOpacityShowDirection.OPENING;
        /// <summary>
        /// When false, Show and Hide change visibility at once with no timer; OnClosing clears it
        /// so the hide that follows is immediate.
        /// </summary>
        private bool opacityShowAnimation;
        /// <summary>
        /// Set by the message filter on mouse movement during an animated show and cleared on
        /// close; this class only stores it and exposes it through PersistentShow.
        /// </summary>
        private bool persistentShow;
        private FMainNew mdiContainer;
        /// <summary>
        /// Set in WndProc from either of two message codes; while it is false, OnClosing cancels
        /// every close and hides the window instead.
        /// </summary>
        private bool SYSTEM_IS_GOING_DOWN;
        private cUIBlockManagerApplication uiManager;
        private iTextManager textManager;
        private System.Windows.Forms.Timer T_Opacity;
        private ImageList IL_Menu;
        private PanelControl PC_Top;
        private NavBarControl NBC_Menu;
        private Panel P_Anchor;
        private ToolTipController TTC_Anchor;
        private BackgroundWorker BW_DeviceConnector;

        /// <summary>
        /// The three invisible parameters are registered before anything reads them, with an empty
        /// position and size and anchored false as defaults. The anchored value is loaded only
        /// after InitializeComponent because its setter changes P_Anchor's image. Setting Opacity
        /// to 0 here replaces the designer value of 0.7, so the window stays invisible until Show
        /// sets an opacity.
        /// </summary>
        public FQuickLaunch(FMainNew _mdiContainer, cUIBlockManagerApplication _uiManager, iConfigurationAPP _configuration, iTextManager _textManager, iApplicationFrameInterface _appMainFrame)
        {
            this.appMainFrame = _appMainFrame;
            this.configuration = _configuration;
            this.textManager = _textManager;
            this.textManager.OnChanged += new EventHandler(this.textManager_OnChanged);
            this.configuration.RegisterInvisibleParameter("QUICKLAUNCH", "WINDOWPOSITION", 1, eParameterType.String, "");
            this.configuration.RegisterInvisibleParameter("QUICKLAUNCH", "WINDOWSIZE", 1, eParameterType.String, "");
            this.configuration.RegisterInvisibleParameter("QUICKLAUNCH", "ANCHORED", 1, eParameterType.Bool, false);
            this.mdiContainer = _mdiContainer;
            this.uiManager = _uiManager;
            this.uiManager.DeviceListChanged += new EventHandler(this.uiManager_DeviceListChanged);
            this.InitializeComponent();
            base.Text = "CybeRa";
            base.Opacity = 0.0;
            this.T_Opacity.Tick += new EventHandler(this.T_Opacity_Tick);
            this.anchored = (bool) this.configuration.GetParameter("QUICKLAUNCH", "ANCHORED");
        }

        /// <summary>
        /// Each set, including the one in the constructor, swaps the anchor icon and writes the
        /// value back to configuration. When it is false, clicking a menu entry also closes the
        /// window.
        /// </summary>
        private bool anchored
        {
            get
            {
                return this._anchored;
            }
            set
            {
                this._anchored = value;
                if (this._anchored)
                {
                    this.P_Anchor.BackgroundImage = Resources.anchor_dark;
                }
                else
                {
                    this.P_Anchor.BackgroundImage = Resources.anchor_light;
                }
                this.configuration.SetParameter("QUICKLAUNCH", "ANCHORED", value);
            }
        }

        /// <summary>
        /// Runs on the worker thread with the device manager passed to RunWorkerAsync. It clears
        /// ConnectDisabled before connecting, and it does nothing if the device is already
        /// connected.
        /// </summary>
        private void BW_DeviceConnector_DoWork(object sender, DoWorkEventArgs e)
        {
            cUIBlockManagerDevice argument = e.Argument as cUIBlockManagerDevice;
            if (!argument.Device.Connected)
            {
                argument.Device.ConnectDisabled = false;
                argument.Device.Connect();
            }
        }

        /// <summary>
        /// Each 20 ms tick moves opacity by 0.05. From the 0.05 start that Show sets, reaching 1.0
        /// takes 19 ticks, about 380 ms, and then the timer stops. Fading out from 1.0 takes 20
        /// ticks. When opacity reaches 0, the filter is removed, position and size are saved, and
        /// the form is hidden, the same steps as the non-animated branch of Hide.
        /// </summary>
        private void changeOpacityThreadSafe()
        {
            if (base.InvokeRequired)
            {
                dBasicCallback method = new dBasicCallback(this.changeOpacityThreadSafe);
                base.Parent.BeginInvoke(method, new object[0]);
            }
            else if (this.opacityShowDirection == eOpacityShowDirection.OPENING)
            {
                base.Opacity += 0.05;
                if (base.Opacity >= 1.0)
                {
                    this.T_Opacity.Stop();
                }
            }
            else
            {
                base.Opacity -= 0.05;
                if (base.Opacity <= 0.0)
                {
                    this.T_Opacity.Stop();
                    System.Windows.Forms.Application.RemoveMessageFilter(this);
                    this.saveWindowPosition();
                    this.saveWindowSize();
                    base.Hide();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Reconciles the groups with the device manager's list in two passes inside one
        /// BeginUpdate/EndUpdate. The first pass looks at each device that is not OFFLINE and
        /// matches a group by serial number. An ONLINE but disconnected device has its links
        /// cleared and its group collapsed. A device in any other non-offline state has its group
        /// removed. An ONLINE device with no group gets a new one, which becomes the active group
        /// if none is active. The second pass removes every group whose serial number has no ONLINE
        /// device in the list.
        /// </summary>
        private void deviceListChangedHandler()
        {
            if (base.InvokeRequired)
            {
                dBasicCallback method = new dBasicCallback(this.deviceListChangedHandler);
                base.Invoke(method);
            }
            else
            {
                this.NBC_Menu.BeginUpdate();
                bool flag;
                foreach (cUIBlockManagerDevice device in this.uiManager.DeviceListUIManagers)
                {
                    if (device.Device.LineState != eLineState.OFFLINE)
                    {
                        flag = false;
                        foreach (NavBarGroup group in this.NBC_Menu.Groups)
                        {
                            cUIBlockManagerDevice tag = group.Tag as cUIBlockManagerDevice;
                            if (device.Device.SerialNumber == tag.Device.SerialNumber)
                            {
                                flag = true;
                                if (device.Device.LineState == eLineState.ONLINE)
                                {
                                    if (!device.Device.Connected)
                                    {
                                        group.ItemLinks.Clear();
                                        group.Expanded = false;
                                    }
                                    break;
                                }
                                // Removing from the collection being enumerated is followed at
                                // once by break, so the foreach does not go on over the changed
                                // collection.
                                this.NBC_Menu.Groups.Remove(group);
                                break;
                            }
                        }
                        if (!flag && (device.Device.LineState == eLineState.ONLINE))
                        {
                            NavBarGroup item = this.addNewDevice(device);
                            if (this.NBC_Menu.ActiveGroup == null)
                            {
                                this.NBC_Menu.ActiveGroup = item;
                            }
                        }
                    }
                }
                // Walks backward so that removing a group does not shift the indexes still to be
                // visited.
                for (int i = this.NBC_Menu.Groups.Count - 1; i >= 0; i--)
                {
                    NavBarGroup group3 = this.NBC_Menu.Groups[i];
                    flag = false;
                    cUIBlockManagerDevice manDev = group3.Tag as cUIBlockManagerDevice;
                    foreach (cUIBlockManagerDevice nextDevice in this.uiManager.DeviceListUIManagers)
                    {
                        if ((nextDevice.Device.LineState != eLineState.OFFLINE) && (nextDevice.Device.SerialNumber == manDev.Device.SerialNumber))
                        {
                            if (nextDevice.Device.LineState == eLineState.ONLINE)
                            {
                                flag = true;
                                break;
                            }
                            break;
                        }
                    }
                    if (!flag)
                    {
                        this.NBC_Menu.Groups.Remove(group3);
                    }
                }
                this.NBC_Menu.EndUpdate();
            }
        }

        /// <summary>
        /// The caption starts as the long device label and loadMenu later replaces it with the
        /// short one. The menu is loaded only for a device that is already connected. Otherwise the
        /// DeviceConnected subscription loads it once the connect started by expanding the group
        /// succeeds.
        /// </summary>
        private NavBarGroup addNewDevice(cUIBlockManagerDevice man)
        {
            NavBarGroup group = this.NBC_Menu.Groups.Add();
            group.Tag = man;
            group.Caption = man.Device.GetDeviceLabelLong();
            group.LargeImage = man.Device.Image_32x32;
            if (man.Device.Connected)
            {
                this.loadMenu(group);
                group.Expanded = true;
            }
            man.Device.DeviceConnected += new dDeviceConnected(this.Device_DeviceConnected);
            return group;
        }

        /// <summary>
        /// Finds the group whose tagged device has the same serial number as the event's device and
        /// reloads only that group's menu. loadMenu itself moves the work onto the UI thread if the
        /// event arrives on another thread.
        /// </summary>
        private void Device_DeviceConnected(object _sender, cDeviceEventArgs _e)
        {
            foreach (NavBarGroup group in this.NBC_Menu.Groups)
            {
                if (group.Tag is cUIBlockManagerDevice)
                {
                    cUIBlockManagerDevice tag = group.Tag as cUIBlockManagerDevice;
                    if (tag.Device.SerialNumber == _e.Device.SerialNumber)
                    {
                        this.loadMenu(group);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Both values are stored as "first second" with one space, for example "120 340". If the
        /// size fails to parse, the designer size stays. An empty or unparsable position falls back
        /// to the system tray position computed from the current bounds. Size is applied first so
        /// that this computation uses the restored size.
        /// </summary>
        private void FQuickLaunch_Shown(object sender, EventArgs e)
        {
            string s = this.configuration.GetParameter("QUICKLAUNCH", "WINDOWSIZE").ToString();
            if (!s.Equals(""))
            {
                try
                {
                    string[] strArray = s.Split(new char[] { ' ' });
                    base.Size = new Size(Convert.ToInt32(strArray[0]), Convert.ToInt32(strArray[1]));
                }
                catch
                {
                }
            }
            string str2 = this.configuration.GetParameter("QUICKLAUNCH", "WINDOWPOSITION").ToString();
            if (str2.Equals(""))
            {
                base.Location = cSystemTrayInfo.CountSystemTrayWindowPosition(new Rectangle(base.Location, base.Size));
            }
            else
            {
                try
                {
                    string[] strArray2 = str2.Split(new char[] { ' ' });
                    base.Location = new Point(Convert.ToInt32(strArray2[0]), Convert.ToInt32(strArray2[1]));
                }
                catch
                {
                    base.Location = cSystemTrayInfo.CountSystemTrayWindowPosition(new Rectangle(base.Location, base.Size));
                }
            }
        }

        /// <summary>
        /// Sets up the designer layout: a top panel with the anchor toggle and its tooltip, a
        /// fill-docked ExplorerBar navigation control with hidden group captions, the 20 ms fade
        /// timer, the connect worker, and a manual start position with no taskbar button.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(FQuickLaunch));
            this.T_Opacity = new System.Windows.Forms.Timer(this.components);
            this.cMenuItemListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.IL_Menu = new ImageList(this.components);
            this.PC_Top = new PanelControl();
            this.P_Anchor = new Panel();
            this.NBC_Menu = new NavBarControl();
            this.TTC_Anchor = new ToolTipController(this.components);
            this.BW_DeviceConnector = new BackgroundWorker();
            ((ISupportInitialize)this.cMenuItemListBindingSource).BeginInit();
            this.PC_Top.BeginInit();
            this.PC_Top.SuspendLayout();
            this.NBC_Menu.BeginInit();
            base.SuspendLayout();
            this.T_Opacity.Interval = 20;
            this.cMenuItemListBindingSource.DataSource = typeof(cMenuItemList);
            this.IL_Menu.ColorDepth = ColorDepth.Depth32Bit;
            this.IL_Menu.ImageSize = new Size(0x20, 0x20);
            this.IL_Menu.TransparentColor = Color.Transparent;
            this.PC_Top.Controls.Add(this.P_Anchor);
            this.PC_Top.Dock = DockStyle.Top;
            this.PC_Top.Location = new Point(0, 0);
            this.PC_Top.Name = "PC_Top";
            this.PC_Top.Size = new Size(0xf1, 0x19);
            this.TTC_Anchor.SetSuperTip(this.PC_Top, null);
            this.PC_Top.TabIndex = 13;
            this.P_Anchor.BackgroundImage = Resources.anchor_light;
            this.P_Anchor.Location = new Point(5, 5);
            this.P_Anchor.Name = "P_Anchor";
            this.P_Anchor.Size = new Size(0x10, 0x10);
            this.TTC_Anchor.SetSuperTip(this.P_Anchor, null);
            this.P_Anchor.TabIndex = 0;
            this.TTC_Anchor.SetTitle(this.P_Anchor, "Anchor");
            this.TTC_Anchor.SetToolTip(this.P_Anchor, "Anchor the form on the desktop");
            this.TTC_Anchor.SetToolTipIconType(this.P_Anchor, ToolTipIconType.Hand);
            this.P_Anchor.Click += new EventHandler(this.P_Anchor_Click);
            this.NBC_Menu.ActiveGroup = null;
            this.NBC_Menu.ContentButtonHint = null;
            this.NBC_Menu.Dock = DockStyle.Fill;
            this.NBC_Menu.HideGroupCaptions = true;
            this.NBC_Menu.Location = new Point(0, 0x19);
            this.NBC_Menu.Name = "NBC_Menu";
            this.NBC_Menu.OptionsNavPane.ExpandedWidth = 0xee;
            this.NBC_Menu.OptionsNavPane.ShowExpandButton = false;
            this.NBC_Menu.OptionsNavPane.ShowOverflowPanel = false;
            this.NBC_Menu.OptionsNavPane.ShowSplitter = false;
            this.NBC_Menu.PaintStyleKind = NavBarViewKind.ExplorerBar;
            this.NBC_Menu.Size = new Size(0xf1, 0x197);
            this.NBC_Menu.StoreDefaultPaintStyleName = true;
            this.NBC_Menu.TabIndex = 14;
            this.NBC_Menu.GroupExpanded += new NavBarGroupEventHandler(this.NBC_Menu_GroupExpanded);
            this.TTC_Anchor.InitialDelay = 400;
            this.TTC_Anchor.Rounded = true;
            this.TTC_Anchor.ToolTipType = ToolTipType.SuperTip;
            this.BW_DeviceConnector.DoWork += new DoWorkEventHandler(this.BW_DeviceConnector_DoWork);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0xf1, 0x1b0);
            base.Controls.Add(this.NBC_Menu);
            base.Controls.Add(this.PC_Top);
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FQuickLaunch";
            base.Opacity = 0.7;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.Manual;
            this.TTC_Anchor.SetSuperTip(this, null);
            this.Text = "APP_NAME";
            base.Shown += new EventHandler(this.FQuickLaunch_Shown);
            ((ISupportInitialize)this.cMenuItemListBindingSource).EndInit();
            this.PC_Top.EndInit();
            this.PC_Top.ResumeLayout(false);
            this.NBC_Menu.EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Any link whose item is tagged with a menu item opens that item through the application
        /// frame. When the window is not anchored, Close follows, and OnClosing turns that close
        /// into a hide.
        /// </summary>
        private void item_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            if ((e.Link != null) && ((e.Link.Item != null) && (e.Link.Item.Tag is cMenuItem)))
            {
                cMenuItem tag = e.Link.Item.Tag as cMenuItem;
                this.appMainFrame.ShowMenuItem(tag);
            }
            if (!this.anchored)
            {
                base.Close();
            }
        }

        /// <summary>
        /// Collects from the device's UI blocks only the menu items of window blocks whose type is
        /// QUICKLAUNCHMENU. It sorts them with ArrayList.Sort, which uses each item's IComparable
        /// ordering, and rebuilds the group's links. Links are added from the last sorted item to
        /// the first. Each link carries its menu item in Tag, which the click, text and visibility
        /// handlers rely on. Running it on a worker thread is redirected to the UI thread with a
        /// blocking Invoke.
        /// </summary>
        private void loadMenu(NavBarGroup _group)
        {
            if (base.InvokeRequired)
            {
                dLoadMenu method = new dLoadMenu(this.loadMenu);
                base.Invoke(method, new object[] { _group });
            }
            else
            {
                cUIBlockManagerDevice tag = _group.Tag as cUIBlockManagerDevice;
                iBlockInterface[] uIBlocks = tag.GetUIBlocks();
                ArrayList items = new ArrayList();
                foreach (iBlockInterface interface2 in uIBlocks)
                {
                    if (interface2 is iWindowInterface)
                    {
                        iWindowInterface interface3 = interface2 as iWindowInterface;
                        foreach (cMenuItem item in interface3.MenuItemList)
                        {
                            if (item.Type == eMenuType.QUICKLAUNCHMENU)
                            {
                                items.Add(item);
                            }
                        }
                    }
                }
                items.Sort();
                _group.ItemLinks.Clear();
                for (int i = items.Count - 1; i >= 0; i--)
                {
                    cMenuItem item2 = items[i] as cMenuItem;
                    NavBarItemLink link = _group.AddItem();
                    link.Item.Caption = item2.Text;
                    if (item2.Icon != null)
                    {
                        link.Item.LargeImage = item2.Icon.ToBitmap();
                        link.Item.SmallImage = item2.Icon.ToBitmap();
                    }
                    link.Visible = item2.Visible;
                    link.Item.Tag = item2;
                    link.Item.LinkClicked += new NavBarLinkEventHandler(this.item_LinkClicked);
                    item2.VisibilityChanged += new cMenuItem.dVisibilityChanged(this.mi_VisibilityChanged);
                }
                _group.Caption = tag.Device.GetDeviceLabelShort();
                _group.Expanded = true;
            }
        }

        /// <summary>
        /// Runs when the text manager reports a change and refreshes every link caption from its
        /// menu item's current Text. Group captions are left as they are.
        /// </summary>
        private void loadTexts()
        {
            foreach (NavBarGroup group in this.NBC_Menu.Groups)
            {
                foreach (NavBarItemLink link in group.ItemLinks)
                {
                    if ((link.Item != null) && (link.Item.Tag is cMenuItem))
                    {
                        cMenuItem tag = link.Item.Tag as cMenuItem;
                        link.Item.Caption = tag.Text;
                    }
                }
            }
        }

        /// <summary>
        /// Looks through every group, so a menu item shown in more than one group has all its links
        /// updated.
        /// </summary>
        private void mi_VisibilityChanged(cMenuItem _mi)
        {
            foreach (NavBarGroup group in this.NBC_Menu.Groups)
            {
                foreach (NavBarItemLink link in group.ItemLinks)
                {
                    if (link.Item.Tag == _mi)
                    {
                        link.Visible = _mi.Visible;
                    }
                }
            }
        }

        /// <summary>
        /// Expanding a group for a disconnected device shows the formatted connecting caption and
        /// starts a background connect. If the worker is still busy, Application.DoEvents pumps
        /// messages on the UI thread until it is free, because RunWorkerAsync would throw while it
        /// is busy. A group whose device is already connected just expands.
        /// </summary>
        private void NBC_Menu_GroupExpanded(object sender, NavBarGroupEventArgs e)
        {
            if (e.Group.Tag is cUIBlockManagerDevice)
            {
                cUIBlockManagerDevice tag = e.Group.Tag as cUIBlockManagerDevice;
                if (!tag.Device.Connected)
                {
                    e.Group.Caption = string.Format(this.textManager.GetText("JT_DM_ConnectingDevice"), tag.Device.GetDeviceLabelLong());
                    while (this.BW_DeviceConnector.IsBusy)
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                    this.BW_DeviceConnector.RunWorkerAsync(tag);
                }
            }
        }

        /// <summary>
        /// Installed by Show and removed when the window hides. During an animated show, any mouse
        /// move sets the direction back to OPENING, so a fade-out still on the timer turns around
        /// and fades back in. Returning false lets every message continue to its normal target.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            eSystemMessageCode msg = (eSystemMessageCode) m.Msg;
            if ((msg == eSystemMessageCode.WM_MOUSEMOVE) && this.opacityShowAnimation)
            {
                this.persistentShow = true;
                this.opacityShowDirection = eOpacityShowDirection.OPENING;
            }
            return false;
        }

        private void P_Anchor_Click(object sender, EventArgs e)
        {
            this.anchored = !this.anchored;
        }

        private void saveWindowPosition()
        {
            string parameterValue = string.Format("{0} {1}", base.Location.X, base.Location.Y);
            this.configuration.SetParameter("QUICKLAUNCH", "WINDOWPOSITION", parameterValue);
        }

        private void saveWindowSize()
        {
            string parameterValue = string.Format("{0} {1}", base.Size.Width, base.Size.Height);
            this.configuration.SetParameter("QUICKLAUNCH", "WINDOWSIZE", parameterValue);
        }

        /// <summary>
        /// Adds the message filter on each call. If the window is already visible, for example
        /// partway through a fade-out, it only restarts the timer toward full opacity. Otherwise it
        /// starts at 0.05 and fades in, or appears at full opacity when animation is off.
        /// </summary>
        public void Show()
        {
            System.Windows.Forms.Application.AddMessageFilter(this);
            if (base.Visible)
            {
                this.opacityShowDirection = eOpacityShowDirection.OPENING;
                this.T_Opacity.Start();
            }
            else
            {
                if (this.opacityShowAnimation)
                {
                    this.opacityShowDirection = eOpacityShowDirection.OPENING;
                    base.Opacity = 0.05;
                    this.T_Opacity.Start();
                }
                else
                {
                    base.Opacity = 1.0;
                }
                base.Show();
            }
        }

        private void T_Opacity_Tick(object sender, EventArgs e)
        {
            this.changeOpacityThreadSafe();
        }

        private void textManager_OnChanged(object sender, EventArgs e)
        {
            this.loadTexts();
        }

        private void uiManager_DeviceListChanged(object sender, EventArgs e)
        {
            this.deviceListChangedHandler();
        }

        /// <summary>
        /// Unless the shutdown flag is set, it turns off persistence and animation and cancels the
        /// close, so this class's Hide runs its immediate branch and saves position and size.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (!this.SYSTEM_IS_GOING_DOWN)
            {
                this.persistentShow = false;
                this.opacityShowAnimation = false;
                this.Hide();
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Either message code sets the shutdown flag before base processing, so a close that
        /// follows is allowed to proceed.
        /// </summary>
        protected override void WndProc(ref Message msg)
        {
            switch (msg.Msg)
            {
                case 0x11:
                case 0x16:
                    this.SYSTEM_IS_GOING_DOWN = true;
                    break;
            }
            base.WndProc(ref msg);
        }

        /// <summary>
        /// With animation on, it only starts the fade-out, and the tick that reaches zero opacity
        /// finishes the hide. Without animation, it removes the filter, saves position and size,
        /// and hides at once.
        /// </summary>
        public void Hide()
        {
            if (this.opacityShowAnimation)
            {
                this.opacityShowDirection = eOpacityShowDirection.CLOSING;
                this.T_Opacity.Start();
            }
            else
            {
                System.Windows.Forms.Application.RemoveMessageFilter(this);
                this.saveWindowPosition();
                this.saveWindowSize();
                base.Hide();
            }
        }

        public bool PersistentShow
        {
            get
            {
                return this.persistentShow;
            }
            set
            {
                this.persistentShow = value;
            }
        }

        public bool OpacityShowAnimation
        {
            get
            {
                return this.opacityShowAnimation;
            }
            set
            {
                this.opacityShowAnimation = value;
            }
        }

        private delegate void dLoadMenu(NavBarGroup _group);

        /// <summary>
        /// Only OPENING raises opacity in changeOpacityThreadSafe; CLOSING lowers it and ends in
        /// the hide.
        /// </summary>
        private enum eOpacityShowDirection
        {
            CLOSING,
            OPENING
        }
    }
}
