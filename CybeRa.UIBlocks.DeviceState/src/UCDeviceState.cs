/*
 * Builds a device status panel from the array of interface objects supplied for one device,
 * turning each recognised interface into a UI block. The constructor stores the dependencies and
 * picks out a log interface. onCreate then takes one of two paths: for an "EYE-02" device it docks
 * blocks at the top of the scroll panel SC_Main; for any other type it wraps each block in a
 * collapsible group inside layoutControl1 and sizes the groups with SetLayout. Afterwards,
 * RefreshBlocks re-reads texts and sizes on a language change or when a block asks for it.
 * SetRefreshedDeviceInterface hands new interface objects to the existing blocks without
 * rebuilding them. Show, hide, close, key and details events are passed on to the UC_Base children
 * of SC_Main.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

using System.Diagnostics;

using CybeRa.UIBlocks.TextManager;

using SOLRITOR.Communication.Interfaces;

using CybeRa.UIBlocks.DeviceState.Forms.Blocks;

namespace CybeRa.UIBlocks.DeviceState.Forms
{
    /// <summary>
    /// Analyzator UI panelu na základě implementovaného rozhraní v knihovně konkrétní jednotky.
    /// </summary>
    public class UCDeviceState : cCybeRaUserControl
    {
        #region Variables
        /// <summary>
        /// Caption height in pixels. RefreshBlocks adds it to each info group's min, current and
        /// max height. SetLayout also uses the same number as a percentage of the layout height for
        /// UC_GDPInfoSimply.
        /// </summary>
        private const int CAPTION_HIGH = 20;
        private CybeRa.UIBlocks.TextManager.iTextManager textManager;
        private CybeRa.UIBlocks.Interfaces.DeviceManager.iDevice device;
        /// <summary>
        /// Device configuration, handed only to UC_ControlPanel in the EYE-02 path.
        /// </summary>
        private iConfigurationDEV deviceConfiguration;
        /// <summary>
        /// Interface objects of the device. Every consumer scans it with type tests rather than by
        /// position. Order matters only where a later match overwrites an earlier one, or where
        /// blocks are created in array order. SetRefreshedDeviceInterface replaces it.
        /// </summary>
        private object[] interfaces;
        /// <summary>
        /// Filled during the EYE-02 scan and passed to UC_DeviceInfo. It stays null when no object
        /// implements the update tool interface.
        /// </summary>
        private CybeRa.UIBlocks.Interfaces.UpdateTool.iUpdateToolInterface updateTool;
        /// <summary>
        /// Application configuration, passed to UC_AddrBook.
        /// </summary>
        private CybeRa.UIBlocks.Interfaces.Configuration.iConfigurationAPP configManager;

        /// <summary>
        /// Passed only to UC_DeviceInfo as its ApplicationFrame.
        /// </summary>
        private CybeRa.UIBlocks.Interfaces.iApplicationFrameInterface appFrame;

        private CybeRa.UIBlocks.Interfaces.iSmsEditor smsEditor;
        /// <summary>
        /// First log interface found by the constructor. Only UC_BTPInfo receives it, and it is
        /// null when the array holds none.
        /// </summary>
        private CybeRa.UIBlocks.Interfaces.Log.iLogInterface _loger;

        private CybeRa.UIBlocks.Interfaces.ModemConfiguration.iModemConfigurationInterface modemConfig;


        /// <summary>
        /// Exposes the field as it is. The interface scans in onCreate and
        /// SetRefreshedDeviceInterface keep their own local editor reference and don't assign this
        /// field.
        /// </summary>
        public CybeRa.UIBlocks.Interfaces.iSmsEditor SmsEditor
        {
            get { return smsEditor; }
            set { smsEditor = value; }
        }
        
        /// <summary>
        /// The setter only replaces the reference. Blocks built earlier keep the device they got
        /// until SetRefreshedDeviceInterface passes the field's current value to the info blocks.
        /// </summary>
        public CybeRa.UIBlocks.Interfaces.DeviceManager.iDevice Device
        {
            get { return device; }
            set { device=value; }
        }
        #endregion

        /// <summary>
        /// Detekuje rozhraní podporované konkrétní jednotkou a následně vytvoří UI příslušného rozhraní.
        /// </summary>
        public UCDeviceState(CybeRa.UIBlocks.TextManager.iTextManager _textManager,
                             CybeRa.UIBlocks.Interfaces.DeviceManager.iDevice _device,
                             CybeRa.UIBlocks.Interfaces.iApplicationFrameInterface _appFrame,
                             SOLRITOR.Communication.Interfaces.iConfigurationDEV _deviceConfiguration,
                             CybeRa.UIBlocks.Interfaces.Configuration.iConfigurationAPP _config,
                             object[] _interfaces)
        {          
            device = _device;
            deviceConfiguration = _deviceConfiguration;
            interfaces = _interfaces;
            appFrame = _appFrame;           
            textManager = _textManager;
            configManager = _config;
            // The handler is attached before the controls exist. It only fires when the text
            // manager raises OnChanged later, by which time InitializeComponent has run.
            textManager.OnChanged += new EventHandler(textManager_OnChanged);
            InitializeComponent();
            // loadTexts writes to CB_ShowDetails, so it has to follow InitializeComponent.
            loadTexts();

            // Takes the first object implementing the log interface and stops there. If none is
            // present, _loger stays null.
            foreach (object oObject in interfaces)
            {
                if (oObject is CybeRa.UIBlocks.Interfaces.Log.iLogInterface)
                {                    
                    _loger = oObject as CybeRa.UIBlocks.Interfaces.Log.iLogInterface;
                    break;
                }
            }
        }

        #region text manager

        /// <summary>
        /// Sets the panel caption and the details button text from the text manager by key. It runs
        /// at construction and on each language change.
        /// </summary>
        private void loadTexts()
        {
            this.Text = textManager.GetText(@"JT_DS_DeviceState");
            CB_ShowDetails.Text = textManager.GetText(@"JT_CFE_ShowDetails");
        }


        /// <summary>
        /// On a language change, updates this panel's own captions first, then lets each grouped
        /// block reload its texts and group title through RefreshBlocks.
        /// </summary>
        private void textManager_OnChanged(object sender, EventArgs e)
        {
            loadTexts();
            RefreshBlocks();
        }

        #endregion

        #region LayoutControl

        /// <summary>
        /// Přidání bloku do panelu
        /// </summary>
        /// <param name="_control" type="System.Windows.Forms.UserControl">
        /// <para>
        /// Blok k přidání
        /// </para>
        /// </param>
        private void addControl(Control _control)
        {
            // Blocks go straight into SC_Main, docked Top; this is the EYE-02 layout.
            // setActivated, setShowDetails, key forwarding and onClose all find blocks through
            // SC_Main.Controls.
            SC_Main.Controls.Add(_control);
            _control.Dock = DockStyle.Top;
            
        }

        /// <summary>
        /// Wraps a block in a layout item inside its own collapsible group of layoutControl1, for
        /// the non-EYE-02 layout. The item starts at the control's MinimumSize with MinSize 470 x
        /// 200 and its caption hidden. The group caption is taken from the block's Title, so the
        /// control must derive from Blocks.UC_Empty or the cast throws InvalidCastException.
        /// </summary>
        private void addControlEx(Control _control)
        {
            SplitterItem si = new SplitterItem();

            LayoutControlItem lc1 = new LayoutControlItem();
            lc1.Control = _control;
            lc1.TextLocation = DevExpress.Utils.Locations.Top;
            lc1.MinSize = new System.Drawing.Size(470, 200);

            lc1.Size = _control.MinimumSize;
            lc1.TextVisible = false;

            System.Drawing.Font orig = lc1.AppearanceItemCaption.Font;
            System.Drawing.Font bold = new System.Drawing.Font(orig, FontStyle.Bold); 
            lc1.AppearanceItemCaption.Font = bold;

            // A splitter item is added before the new group only once layoutControl1 already hosts
            // more than four controls. With four or fewer, no splitter is inserted.
            if (layoutControl1.Controls.Count > 4)
            {
                layoutControl1.AddItem(si);
            }
            
            LayoutControlGroup group = new LayoutControlGroup();
            group.AddItem(lc1);

            group.ExpandButtonVisible = true;
            group.ExpandButtonMode = DevExpress.Utils.Controls.ExpandButtonMode.Normal;
            group.ExpandButtonLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            group.Text = ((Blocks.UC_Empty)_control).Title;          

            

            layoutControl1.AddGroup(group);
        }

        /// <summary>
        /// Same wrapping as addControlEx, but with a 900-pixel-wide item between 150 and 160 high.
        /// The group is 470 x 180 with its MaxSize height capped at 180; a width of 0 leaves the
        /// width unlimited in XtraLayout. A splitter is added only once more than six controls are
        /// hosted, and layoutControl1 is re-docked to fill.
        /// </summary>
        private void addControlEx1(Control _control)
        {
            SplitterItem si = new SplitterItem();

            LayoutControlItem lc1 = new LayoutControlItem();
            lc1.Control = _control;
            lc1.TextLocation = DevExpress.Utils.Locations.Top;
            lc1.MinSize = new System.Drawing.Size(900, 150);
            lc1.MaxSize = new System.Drawing.Size(900, 160);  
            lc1.TextVisible = false;

            System.Drawing.Font orig = lc1.AppearanceItemCaption.Font;
            System.Drawing.Font bold = new System.Drawing.Font(orig, FontStyle.Bold);
            lc1.AppearanceItemCaption.Font = bold;           

            if (layoutControl1.Controls.Count > 6)
            {
                layoutControl1.AddItem(si);
            }           

            LayoutControlGroup group = new LayoutControlGroup();
            group.AddItem(lc1);

            group.ExpandButtonVisible = true;
            group.ExpandButtonMode = DevExpress.Utils.Controls.ExpandButtonMode.Normal;
            group.ExpandButtonLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            group.Text = ((Blocks.UC_Empty)_control).Title;
            group.Size = new System.Drawing.Size(470, 180);
            group.MaxSize = new System.Drawing.Size(0, 180);

            layoutControl1.AddGroup(group);
            layoutControl1.Dock = DockStyle.Fill;
        }        
        #endregion

        /// <summary>
        /// Vytvořím požadované bloky pro zobrazení vlastností etwindow
        /// </summary>
        protected override void onCreate()
        {
            // The wait cursor is shown while blocks are built, and the saved cursor is restored as
            // the method's last step.
            Cursor orig = this.Cursor;
            this.Cursor = Cursors.WaitCursor;
            #region eye-02
            // The device type decides the layout: "EYE-02" uses docked blocks in SC_Main, and
            // every other type uses groups in layoutControl1.
            if (device.Type == @"EYE-02")
            {
                iIdentification oIdentification = null;

                // Each if is independent, so an object implementing several interfaces yields
                // several blocks, added in array order. Identification and update tool are only
                // remembered here, because UC_DeviceInfo needs both and is built after the scan.
                foreach (object oObject in interfaces)
                {
                    if (oObject is iDataDiskStateInterface)
                    {
                        UC_DataDrive blockDrive = new UC_DataDrive(textManager, device, oObject as iDataDiskStateInterface);
                        addControl(blockDrive);
                    }
                    /* IBateryState */
                    if (oObject is iBateryStateInterface)
                    {
                        UC_Batery blockBaterry = new UC_Batery(textManager, device, oObject as iBateryStateInterface);

                        //disable ShowDetails CheckBox
                        blockBaterry.DetailsEnabled = false;                       

                        addControl(blockBaterry);
                    }
                    if (oObject is iIdentification)
                    {                        
                        oIdentification = oObject as iIdentification;
                    }
                    /* IGSMModuleState */
                    if (oObject is iGSMModuleStateInterface)
                    {
                        UC_GSM blockGSM = new UC_GSM(textManager, device, oObject as iGSMModuleStateInterface);

                        //disable ShowDetails CheckBox
                        blockGSM.DetailsEnabled = false;                       

                        addControl(blockGSM);
                    }
                    /* IControlPanelState */
                    if (oObject is iControlPanelState)
                    {
                        UC_ControlPanel blockCP = new UC_ControlPanel(textManager, device, deviceConfiguration, oObject as iControlPanelState);

                        //disable ShowDetails CheckBox
                        blockCP.DetailsEnabled = false;                       

                        addControl(blockCP);
                    }

                    if (oObject is CybeRa.UIBlocks.Interfaces.UpdateTool.iUpdateToolInterface)
                    {
                        updateTool = oObject as CybeRa.UIBlocks.Interfaces.UpdateTool.iUpdateToolInterface;
                    }
                }

                // The device info block is created only while the line is ONLINE or OnlineNoAuth.
                // oIdentification and updateTool may still be null if no matching object was
                // found.
                if (device != null)
                {
                    if (device.LineState == CybeRa.UIBlocks.Interfaces.DeviceManager.eLineState.ONLINE || device.LineState == CybeRa.UIBlocks.Interfaces.DeviceManager.eLineState.OnlineNoAuth)
                    {
                        UC_DeviceInfo blockDeviceInfo = new UC_DeviceInfo(textManager, device, oIdentification,updateTool);                        
                        blockDeviceInfo.ApplicationFrame = appFrame;

                        //disable ShowDetails CheckBox
                        blockDeviceInfo.DetailsEnabled = false;                        

                        addControl(blockDeviceInfo);
                    }
                }

                // PC_Top, already a child of SC_Main from InitializeComponent, goes through
                // addControl after all blocks. The other branch hides it instead, so the details
                // button shows only for EYE-02.
                addControl(PC_Top);
            }
            #endregion
            #region Eye-04 a EYE-05
            else
            {
                iIdentification oIdentificationIfc = null;
                
                //Viem, ze to je zle, ale zatial je najdolezitejsie ze to funguje
                ((Control)PC_Top).Visible = false ;


                // The first pass collects one reference per interface type; when several objects
                // match the same type, the last one in the array wins. The blocks built afterwards
                // share these references.
                CybeRa.UIBlocks.Interfaces.iAddressBookInterface pbAdvancedInterface = null;                
                CybeRa.UIBlocks.Interfaces.iCallManager callManagerInterface = null;
                CybeRa.UIBlocks.Interfaces.iSmsEditor smsEditorInterface = null;
                CybeRa.UIBlocks.Interfaces.iSmsManagerInterface smsMannagerInterface = null;
                CybeRa.UIBlocks.Interfaces.ICallHistoryInterface chInterface = null;
                iDisplayManagement displayMngr = null;
                iBateryStateInterface batteryInterface = null; 
                iGSMModuleStateInterface gsmModuleInterface = null;

                CybeRa.UIBlocks.Interfaces.iSmsRepository smsRepository = null;

                iPairedHandsfreeDevices pairedHFDevices = null;


                CybeRa.UIBlocks.Interfaces.ModemConfiguration.iModemConfigurationInterface mcInterface = null;

                foreach (object oObject in interfaces)
                {
                    if (oObject is CybeRa.UIBlocks.Interfaces.iAddressBookInterface)
                    {
                        pbAdvancedInterface = oObject as CybeRa.UIBlocks.Interfaces.iAddressBookInterface;
                                               
                    }
                    if (oObject is CybeRa.UIBlocks.Interfaces.iCallManager)
                    {
                        callManagerInterface = oObject as CybeRa.UIBlocks.Interfaces.iCallManager;
                    }
                    if (oObject is CybeRa.UIBlocks.Interfaces.iSmsEditor)
                    {
                        smsEditorInterface = oObject as CybeRa.UIBlocks.Interfaces.iSmsEditor;                        
                    }

                    if (oObject is CybeRa.UIBlocks.Interfaces.ICallHistoryInterface)
                    {
                        chInterface = oObject as CybeRa.UIBlocks.Interfaces.ICallHistoryInterface;
                    }

                    if (oObject is CybeRa.UIBlocks.Interfaces.iSmsManagerInterface)
                    {
                        smsMannagerInterface = oObject as CybeRa.UIBlocks.Interfaces.iSmsManagerInterface;                        
                    }
                    if (oObject is iDisplayManagement)
                    {
                        displayMngr = oObject as iDisplayManagement;
                    }
                    if (oObject is iBateryStateInterface)
                    {
                        batteryInterface = oObject as iBateryStateInterface;
                    }
                    if (oObject is iGSMModuleStateInterface)
                    {
                        gsmModuleInterface = oObject as iGSMModuleStateInterface;
                    }
                    if (oObject is CybeRa.UIBlocks.Interfaces.iSmsRepository)
                    {
                        smsRepository = oObject as CybeRa.UIBlocks.Interfaces.iSmsRepository;
                    }

                    if (oObject is iIdentification)
                    {
                        oIdentificationIfc = oObject as iIdentification;
                    }
                    if (oObject is iPairedHandsfreeDevices)
                    {
                        pairedHFDevices = oObject as iPairedHandsfreeDevices;
                    }
                    if (oObject is CybeRa.UIBlocks.Interfaces.ModemConfiguration.iModemConfigurationInterface)
                    {
                        mcInterface = oObject as CybeRa.UIBlocks.Interfaces.ModemConfiguration.iModemConfigurationInterface;
                    }

                }


                // The info block needs a display manager. If battery and GSM state are both
                // available, the full block is used: UC_GDPInfo when no paired handsfree interface
                // exists, UC_BTPInfo otherwise. Without both, it falls back to UC_GDPInfoSimply.
                // In every case this block is added before the list groups, so it is the first
                // group.
                if (device != null && displayMngr != null)
                {
                    Trace.WriteLine("Basic inf");
                    if (batteryInterface != null && gsmModuleInterface!=null)
                    {
                        if (pairedHFDevices == null)
                        {                       
                            UC_GDPInfo blockGDPInfo = new UC_GDPInfo(textManager, device, displayMngr, batteryInterface, gsmModuleInterface, oIdentificationIfc, mcInterface);
                            // Lets the block call back into the parameterless RefreshBlocks, which
                            // copies its current sizes and title into the surrounding group.
                            blockGDPInfo.delRefreshBlock = new dNoParam(RefreshBlocks);

                            addControlEx(blockGDPInfo);
                        }
                        else
                        {
                            UC_BTPInfo blockBTPInfo = new UC_BTPInfo(textManager, device, displayMngr, batteryInterface, gsmModuleInterface, oIdentificationIfc, pairedHFDevices, _loger, this);
                            blockBTPInfo.delRefreshBlock = new dNoParam(RefreshBlocks);

                            addControlEx(blockBTPInfo);
                        }
                    }
                    else
                    {
                        UC_GDPInfoSimply blockGDPInfo = new UC_GDPInfoSimply(textManager, device, displayMngr, mcInterface);
                        addControlEx(blockGDPInfo);
                    }
                }

                // The second pass creates list blocks in array order, one per matching object, so
                // the order of interfaces decides the order of groups below the info block.
                foreach (object oObject in interfaces)
                {
                    if (oObject != null)
                    {
                        Trace.WriteLine(@"interf name : " + oObject.ToString());
                    }
                    else
                    {
                        Trace.WriteLine(@"interf name : null");
                    }

                    
                    if (oObject is iCallStore)
                    {
                        Trace.WriteLine("iCallStoreAdvanced");

                        // The call store comes from this object. Phone book, call manager, SMS
                        // editor and call history come from the first pass and may be null.
                        UC_Calls blockCSA = new UC_Calls(textManager, device, oObject as iCallStore, pbAdvancedInterface, callManagerInterface, smsEditorInterface, chInterface);
                        addControlEx(blockCSA);
                    }
                    
                    if (oObject is iSMSStoreAdvanced)
                    {
                        Trace.WriteLine("iSMSStoreAdvanced1");

                        UC_SMS2 blockSMS = new UC_SMS2(textManager, device, oObject as iSMSStoreAdvanced, pbAdvancedInterface, smsMannagerInterface, callManagerInterface, smsEditorInterface, smsRepository);
                        // When UC_SMS2 raises RefreshBlock, FDeviceState_RefreshBlock copies its
                        // current Title into its group caption.
                        blockSMS.RefreshBlock+=new RefreshBlockHandler(FDeviceState_RefreshBlock);
                        addControlEx(blockSMS);                        
                    }

                    if (oObject is iPhoneBookAdvanced)
                    {
                        Trace.WriteLine("iPhoneBookAdvanced");

                        // This block is triggered by an iPhoneBookAdvanced object, but it receives
                        // pbAdvancedInterface from the first pass, not that object. If no address
                        // book interface was found, it gets null.
                        UC_AddrBook blockAB = new UC_AddrBook(textManager, device, pbAdvancedInterface, configManager, callManagerInterface, smsEditorInterface);
                        addControlEx(blockAB);                        
                    }
                   
                }

                // Sizing runs once, after all groups exist, against layoutControl1's current size.
                SetLayout();


            }
            #endregion
            this.Cursor = orig;
        }

        /// <summary>
        /// Gives each known block the full layout width and a height that is a share of
        /// layoutControl1's height. The first loop only traces item names. Heights use integer
        /// division before the multiply: a height of 376 gives 376 / 100 * 25 = 3 * 25 = 75 rather
        /// than 94, and any height under 100 yields 0.
        /// </summary>
        private void SetLayout()
        {           
            foreach (BaseLayoutItem item in layoutControl1.Items)
            {                      
                LayoutControlItem lci = item as LayoutControlItem;
                if (lci != null)
                {
                    Trace.WriteLine("Name : " + lci.Name + ", Control name = " + lci.ControlName);
                }                
            }

            Size sizeLayoutControl = layoutControl1.Size;           
            Trace.WriteLine("Size = " + sizeLayoutControl.Width.ToString() + "," + sizeLayoutControl.Height.ToString());           
            foreach (BaseLayoutItem item in layoutControl1.Items)
            {          
                LayoutControlItem lci = item as LayoutControlItem;
                
                if (lci != null)
                {
                    Trace.WriteLine("Name : " + lci.Name + ", Control name = " + lci.ControlName);


                    // Matching is by ControlName text. A block control with any other name falls
                    // to default and keeps the size addControlEx gave it.
                    switch (lci.ControlName)
                    {
                        case @"UC_GDPInfo":
                            // UC_GDPInfo is the only one pinned: min, size and max all get the
                            // same value, so the layout cannot stretch or shrink it.
                            Size s1 = new Size(sizeLayoutControl.Width, (sizeLayoutControl.Height / 100 * 25));
                            lci.MinSize = s1;
                            lci.Size = s1;
                            lci.MaxSize = s1;
                            break;
                        case @"UC_GDPInfoSimply":
                            // CAPTION_HIGH (20) acts as a percentage here: a height of 376 gives 3
                            // * 20 = 60 pixels.
                            Size sGDPInfoSimpy = new Size(sizeLayoutControl.Width, (sizeLayoutControl.Height / 100 * CAPTION_HIGH));
                            lci.Size = sGDPInfoSimpy;
                            break;
                        case @"UC_Calls":
                            Size s3 = new Size(sizeLayoutControl.Width, (sizeLayoutControl.Height / 100 * 25));                           
                            lci.Size = s3;
                            break;
                        case @"UC_SMS2":                            
                            Size s2 = new Size(sizeLayoutControl.Width, (sizeLayoutControl.Height / 100 * 25));                           
                            lci.Size = s2;
                            break;
                        case @"UC_AddrBook":                           
                            Size s4 = new Size(sizeLayoutControl.Width, (sizeLayoutControl.Height / 100 * 25));                           
                            lci.Size = s4;                            
                            break;
                        default:
                            break;
                    }                                                          
                }
            }
           
            layoutControl1.Update();
        }

        /// <summary>
        /// Visits only direct children of SC_Main, i.e. the blocks docked by addControl. Blocks
        /// placed in layoutControl1 groups belong to the layout control and are not reached here.
        /// </summary>
        private void setActivated(bool _value)
        {
            UC_Base block;

            foreach (Control c in SC_Main.Controls)
            {
                if (c is UC_Base)
                {
                    block = c as UC_Base;
                    block.Activated = _value;
                }
            }
        }

        /// <summary>
        /// Same traversal as setActivated; sets DetailsEnabled on each docked block.
        /// </summary>
        private void setShowDetails(bool _value)
        {
            UC_Base block;

            foreach (Control c in SC_Main.Controls)
            {
                if (c is UC_Base)
                {
                    block = c as UC_Base;
                    block.DetailsEnabled = _value;
                }
            }
        }

        /// <summary>
        /// Blocks are activated when the panel is shown and deactivated again in onHide.
        /// </summary>
        protected override void onShow()
        {
            setActivated(true);
        }

        protected override void onHide()
        {
            setActivated(false);
        }

        /// <summary>
        /// BeginUpdate and EndUpdate bracket the change, and finally makes sure EndUpdate runs even
        /// if a block throws.
        /// </summary>
        private void CB_ShowDetails_CheckedChanged(object sender, EventArgs e)
        {
            BeginUpdate();
            try
            {
                setShowDetails(CB_ShowDetails.Checked);
            }
            finally
            {
                EndUpdate();
            }
        }

        /// <summary>
        /// Forwards the key to every UC_Base docked in SC_Main, in collection order. Nothing here
        /// marks the event handled, so each block sees it.
        /// </summary>
        private void FDeviceState_KeyDown(object sender, KeyEventArgs e)
        {
            foreach (Control c in SC_Main.Controls)
            {
                if (c is UC_Base)
                {
                    (c as UC_Base)._KeyDown(sender, e);
                }
            }
            
        }


        /// <summary>
        /// Walks the groups in layoutControl1, expecting each group to hold its block as item 0, as
        /// addControlEx builds them. For a known block it reloads texts and control state and
        /// copies Title into the group caption and customization text. For the two full info blocks
        /// it also resizes the group from the control's sizes.
        /// </summary>
        private void RefreshBlocks()
        {
            if (layoutControl1.Items == null)
            {
                return;
            }
            // layoutControl1 updates are batched and released in finally, so an exception from a
            // block still ends the update.
            layoutControl1.BeginUpdate();
            try
            {
                foreach (BaseLayoutItem item in layoutControl1.Items)
                {
                    LayoutControlGroup group=item as LayoutControlGroup;
                    if (group != null)
                    {
                        Trace.WriteLine("Items count = " + (group.Items.Count).ToString());
                        if (group.Items.Count > 0)
                        {
                            Trace.WriteLine("Type name = " + group.Items[0].TypeName);
                        }
                        // Item 0 is checked by type name, so groups whose first item is not a
                        // control item are skipped before the cast.
                        if (group.Items.Count > 0 && group.Items[0].TypeName == @"LayoutControlItem")
                        {
                            LayoutControlItem lci = (LayoutControlItem)group.Items[0];
                            // SuspendLayout and ResumeLayout keep the block from laying out after
                            // every single change. The finally resumes layout even when a refresh
                            // throws.
                            lci.Control.SuspendLayout();
                            try
                            {
                                string controlName = lci.ControlName;
                                switch (controlName)
                                {
                                    case @"UC_GDPInfo":
                                        ((UC_GDPInfo)lci.Control).RefreshTexts();
                                        ((UC_GDPInfo)lci.Control).RefreshControls();
                                       
                                        group.CustomizationFormText =  group.Text = ((UC_GDPInfo)lci.Control).Title;

                                        if (((UC_GDPInfo)lci.Control).AdvancedMode)
                                        {
                                            // Group sizes are the control sizes plus CAPTION_HIGH
                                            // for the caption bar: a control minimum of 470 x 150
                                            // gives a group minimum of 470 x 170. In advanced mode
                                            // MaxSize is set first; in the other mode MinSize is
                                            // set first. Moving the limit on the changing side
                                            // first keeps the new Size from being clamped by the
                                            // previous limit.
                                            group.MaxSize = new Size(((UC_GDPInfo)lci.Control).MaximumSize.Width, ((UC_GDPInfo)lci.Control).MaximumSize.Height + CAPTION_HIGH);
                                            group.Size = new Size(((UC_GDPInfo)lci.Control).Size.Width, ((UC_GDPInfo)lci.Control).Size.Height + CAPTION_HIGH);                                        
                                            group.MinSize = new Size(((UC_GDPInfo)lci.Control).MinimumSize.Width, ((UC_GDPInfo)lci.Control).MinimumSize.Height + CAPTION_HIGH);
                                        }
                                        else
                                        {
                                            group.MinSize = new Size(((UC_GDPInfo)lci.Control).MinimumSize.Width, ((UC_GDPInfo)lci.Control).MinimumSize.Height + CAPTION_HIGH);
                                            group.Size = new Size(((UC_GDPInfo)lci.Control).Size.Width, ((UC_GDPInfo)lci.Control).Size.Height + CAPTION_HIGH);
                                            group.MaxSize = new Size(((UC_GDPInfo)lci.Control).MaximumSize.Width, ((UC_GDPInfo)lci.Control).MaximumSize.Height + CAPTION_HIGH);
                                        }
                                       
                                        break;
                                    // Same handling as UC_GDPInfo, for the handsfree info block.
                                    case @"UC_BTPInfo":
                                        ((UC_BTPInfo)lci.Control).RefreshTexts();
                                        ((UC_BTPInfo)lci.Control).RefreshControls();

                                        group.CustomizationFormText = group.Text = ((UC_BTPInfo)lci.Control).Title;

                                        if (((UC_BTPInfo)lci.Control).AdvancedMode)
                                        {

                                            group.MaxSize = new Size(((UC_BTPInfo)lci.Control).MaximumSize.Width, ((UC_BTPInfo)lci.Control).MaximumSize.Height + CAPTION_HIGH);
                                            group.Size = new Size(((UC_BTPInfo)lci.Control).Size.Width, ((UC_BTPInfo)lci.Control).Size.Height + CAPTION_HIGH);
                                            group.MinSize = new Size(((UC_BTPInfo)lci.Control).MinimumSize.Width, ((UC_BTPInfo)lci.Control).MinimumSize.Height + CAPTION_HIGH);
                                        }
                                        else
                                        {
                                            group.MinSize = new Size(((UC_BTPInfo)lci.Control).MinimumSize.Width, ((UC_BTPInfo)lci.Control).MinimumSize.Height + CAPTION_HIGH);
                                            group.Size = new Size(((UC_BTPInfo)lci.Control).Size.Width, ((UC_BTPInfo)lci.Control).Size.Height + CAPTION_HIGH);
                                            group.MaxSize = new Size(((UC_BTPInfo)lci.Control).MaximumSize.Width, ((UC_BTPInfo)lci.Control).MaximumSize.Height + CAPTION_HIGH);
                                        }
                                        break;
                                    // The remaining blocks only refresh their content and caption;
                                    // their group sizes are not changed here.
                                    case @"UC_GDPInfoSimply":
                                        ((UC_GDPInfoSimply)lci.Control).RefreshTexts();
                                        ((UC_GDPInfoSimply)lci.Control).RefreshControls();

                                        group.CustomizationFormText = group.Text = ((UC_GDPInfoSimply)lci.Control).Title;

                                        break;
                                    case @"UC_Calls":
                                        ((UC_Calls)lci.Control).RefreshTexts();
                                        ((UC_Calls)lci.Control).RefreshControls();

                                        group.CustomizationFormText = group.Text = ((UC_Calls)lci.Control).Title;

                                        break;
                                    case @"UC_SMS2":
                                        ((UC_SMS2)lci.Control).RefreshTexts();
                                        ((UC_SMS2)lci.Control).RefreshControls();

                                        group.CustomizationFormText = group.Text = ((UC_SMS2)lci.Control).Title;

                                        break;
                                    case @"UC_AddrBook":
                                        ((UC_AddrBook)lci.Control).RefreshTexts();
                                        ((UC_AddrBook)lci.Control).RefreshControls();

                                        group.CustomizationFormText = group.Text = ((UC_AddrBook)lci.Control).Title;

                                        break;
                                    default:
                                        break;
                                }
                            }
                            finally
                            {
                                lci.Control.ResumeLayout();
                            }
                        }
                    }
                }
            }
            finally
            {
                layoutControl1.EndUpdate();
            }
        }

        /// <summary>
        /// Called when a UC_SMS2 raises RefreshBlock; the event argument names the block to
        /// refresh.
        /// </summary>
        private void FDeviceState_RefreshBlock(object sender, RefreshBlockEventArg e)
        {
            RefreshBlocks(e.BlockName);
        }

        /// <summary>
        /// May be reached from a non-UI thread. In that case it re-invokes itself on the thread
        /// owning layoutControl1 and waits for it to finish. Only the group whose item 0 has
        /// ControlName equal to aBlockName is touched, and of the listed names only UC_SMS2 does
        /// anything: it copies its Title into the group caption.
        /// </summary>
        private void RefreshBlocks(string aBlockName)
        {
            if (layoutControl1.InvokeRequired)
            {
                dStringParam SetControlBack = RefreshBlocks;
                Invoke(SetControlBack, new object[] { aBlockName });
            }
            else
            {
                if (layoutControl1.Items == null)
                {
                    return;
                }
                foreach (BaseLayoutItem item in layoutControl1.Items)
                {
                    LayoutControlGroup group = item as LayoutControlGroup;
                    if (group != null)
                    {
                        Trace.WriteLine("Items count = " + (group.Items.Count).ToString());
                        if (group.Items.Count > 0)
                        {
                            Trace.WriteLine("Type name = " + group.Items[0].TypeName);
                        }
                        if (group.Items.Count > 0 && group.Items[0].TypeName == @"LayoutControlItem")
                        {
                            LayoutControlItem lci = (LayoutControlItem)group.Items[0];
                            if (lci.ControlName == aBlockName)
                            {
                                string controlName = lci.ControlName;
                                switch (controlName)
                                {                               
                                    case @"UC_GDPInfoSimply":
                                        break;
                                    case @"UC_Calls":
                                        break;
                                    case @"UC_SMS2":
                                        group.CustomizationFormText = group.Text = ((UC_SMS2)lci.Control).Title;
                                        break;
                                    case @"UC_AddrBook":
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                    }
                }
            }   
        }
        
        /// <summary>
        /// Swaps in a new interface array and pushes fresh references into the blocks onCreate
        /// already built, instead of creating new ones. The scan works like the first pass of
        /// onCreate, with the last matching object of each type winning. Any interface missing from
        /// the new array is handed to the blocks as null. Titles are set through SetTitleText,
        /// which marshals to the UI thread.
        /// </summary>
        public void SetRefreshedDeviceInterface(object[] _interfaces)
        {
            interfaces = null;
            interfaces = _interfaces;
                      
            CybeRa.UIBlocks.Interfaces.iAddressBookInterface pbAdvancedInterface = null;
            CybeRa.UIBlocks.Interfaces.iCallManager callManagerInterface = null;
            CybeRa.UIBlocks.Interfaces.iSmsEditor smsEditorInterface = null;
            CybeRa.UIBlocks.Interfaces.ICallHistoryInterface chInterface = null;

            SOLRITOR.Communication.Interfaces.iCallStore callStore = null;
            SOLRITOR.Communication.Interfaces.iSMSStoreAdvanced smsStoreAdvanced = null;

            SOLRITOR.Communication.Interfaces.iBateryStateInterface batteryInterface = null;
            SOLRITOR.Communication.Interfaces.iGSMModuleStateInterface gsmModuleInterface = null;
            SOLRITOR.Communication.Interfaces.iIdentification oIdentificationIfc = null;

            SOLRITOR.Communication.Interfaces.iPairedHandsfreeDevices pairedHFDevices = null;

            CybeRa.UIBlocks.Interfaces.ModemConfiguration.iModemConfigurationInterface mcInterface = null;


            foreach (object oObject in interfaces)
            {
                if (oObject is CybeRa.UIBlocks.Interfaces.iAddressBookInterface)
                {
                    pbAdvancedInterface = oObject as CybeRa.UIBlocks.Interfaces.iAddressBookInterface;

                }
                if (oObject is CybeRa.UIBlocks.Interfaces.iCallManager)
                {
                    callManagerInterface = oObject as CybeRa.UIBlocks.Interfaces.iCallManager;
                }
                if (oObject is CybeRa.UIBlocks.Interfaces.iSmsEditor)
                {
                    smsEditorInterface = oObject as CybeRa.UIBlocks.Interfaces.iSmsEditor;
                }

                if (oObject is CybeRa.UIBlocks.Interfaces.ICallHistoryInterface)
                {
                    chInterface = oObject as CybeRa.UIBlocks.Interfaces.ICallHistoryInterface;
                }
               
                if (oObject is iSMSStoreAdvanced)
                {
                    smsStoreAdvanced = oObject as iSMSStoreAdvanced;
                }
                if (oObject is iCallStore)
                {
                    callStore = oObject as iCallStore;
                }
                if (oObject is iBateryStateInterface)
                {
                    batteryInterface = oObject as iBateryStateInterface;
                }
                if (oObject is iGSMModuleStateInterface)
                {
                    gsmModuleInterface = oObject as iGSMModuleStateInterface;
                }
                if (oObject is iIdentification)
                {
                    oIdentificationIfc = oObject as iIdentification;
                }
                if (oObject is iPairedHandsfreeDevices)
                {
                    pairedHFDevices = oObject as iPairedHandsfreeDevices;
                }
                if (oObject is CybeRa.UIBlocks.Interfaces.ModemConfiguration.iModemConfigurationInterface)
                {
                    mcInterface = oObject as CybeRa.UIBlocks.Interfaces.ModemConfiguration.iModemConfigurationInterface;
                }
            }

            Trace.WriteLine("Muzu nastavit nova rozhrani.");

            // No groups are added here. A block type that was absent when onCreate ran still gets
            // no block, even if its interface is now available.
            if (layoutControl1.Items != null)
            {
                foreach (BaseLayoutItem item in layoutControl1.Items)
                {
                    
                    LayoutControlGroup group = item as LayoutControlGroup;
                    if (group != null)
                    {
                        if (group.Items.Count > 0 && group.Items[0].TypeName == @"LayoutControlItem")
                        {
                            LayoutControlItem lci = (LayoutControlItem)group.Items[0];
                            switch (lci.ControlName)
                            {
                                case @"UC_GDPInfo":
                                    // The info blocks take their display manager from
                                    // device.CommunicationLibrary, not from the array. If the
                                    // library does not implement iDisplayManagement, continue
                                    // skips this group entirely and the block keeps its old
                                    // references.
                                    if (!(device.CommunicationLibrary is iDisplayManagement))
                                        continue;
                                    ((UC_GDPInfo)lci.Control).Device = device;
                                    ((UC_GDPInfo)lci.Control).DisplayManager = device.CommunicationLibrary as iDisplayManagement;
                                    ((UC_GDPInfo)lci.Control).Battery = batteryInterface;
                                    ((UC_GDPInfo)lci.Control).GSMModuleState = gsmModuleInterface;
                                    ((UC_GDPInfo)lci.Control).IdentificationInteface = oIdentificationIfc;
                                    ((UC_GDPInfo)lci.Control).ModemConfiguration = mcInterface;
                                    ((UC_GDPInfo)lci.Control).RefreshTexts();
                                    ((UC_GDPInfo)lci.Control).RefreshControls();

                                    // The title is read through GetGDPInfoTitle, which moves the
                                    // read onto the UI thread when needed.
                                    string t1 = GetGDPInfoTitle(lci);
                                    SetTitleText(group, t1);                                   
                                    break;
                                    
                                case @"UC_BTPInfo":
                                    if (!(device.CommunicationLibrary is iDisplayManagement))
                                        continue;
                                    ((UC_BTPInfo)lci.Control).Device = device;
                                    ((UC_BTPInfo)lci.Control).DisplayManager = device.CommunicationLibrary as iDisplayManagement;
                                    ((UC_BTPInfo)lci.Control).Battery = batteryInterface;
                                    ((UC_BTPInfo)lci.Control).GSMModuleState = gsmModuleInterface;
                                    ((UC_BTPInfo)lci.Control).IdentificationInteface = oIdentificationIfc;
                                    ((UC_BTPInfo)lci.Control).PairedHFDevice = pairedHFDevices;
                                    ((UC_BTPInfo)lci.Control).RefreshTexts();
                                    ((UC_BTPInfo)lci.Control).RefreshControls();

                                    string t2 = GetBTPInfoTitle(lci);
                                    SetTitleText(group, t2);
                                    break;

                                case @"UC_GDPInfoSimply":
                                    if (!(device.CommunicationLibrary is iDisplayManagement))
                                        continue;
                                    ((UC_GDPInfoSimply)lci.Control).Device = device;
                                    ((UC_GDPInfoSimply)lci.Control).DisplayManager = device.CommunicationLibrary as iDisplayManagement;
                                    ((UC_GDPInfoSimply)lci.Control).RefreshTexts();
                                    ((UC_GDPInfoSimply)lci.Control).RefreshControls();

                                    SetTitleText(group, ((UC_GDPInfoSimply)lci.Control).Title);
                                    break;


                                    
                                // Every call-related reference is replaced, with null when the new
                                // array lacks that interface.
                                case @"UC_Calls":
                                    ((UC_Calls)lci.Control).CallStore = callStore;
                                    ((UC_Calls)lci.Control).PhoneBook = pbAdvancedInterface;
                                    ((UC_Calls)lci.Control).CallHistory = chInterface;
                                    ((UC_Calls)lci.Control).SMSEditor = smsEditorInterface;
                                    ((UC_Calls)lci.Control).CallManager = callManagerInterface;
                                    ((UC_Calls)lci.Control).RefreshTexts();
                                    ((UC_Calls)lci.Control).RefreshControls();

                                    SetTitleText(group, ((UC_Calls)lci.Control).Title);
                                    break;
                                // Only the SMS store is replaced; the other interfaces the block
                                // got in onCreate stay as they were. FDeviceState_RefreshBlock is
                                // subscribed to RefreshBlock here as well, and the caption is then
                                // updated through RefreshBlocks(string).
                                case @"UC_SMS2":                                    
                                    ((UC_SMS2)lci.Control).SMSStore = smsStoreAdvanced;
                                    ((UC_SMS2)lci.Control).RefreshTexts();
                                    ((UC_SMS2)lci.Control).RefreshControls();
                                    ((UC_SMS2)lci.Control).RefreshBlock += new RefreshBlockHandler(FDeviceState_RefreshBlock);
                                    RefreshBlocks(@"UC_SMS2");                                    
                                    break;
                                // The address book only reloads its data; no new interface
                                // reference is assigned to it.
                                case @"UC_AddrBook":
                                    ((UC_AddrBook)lci.Control).ReloadData();
                                    ((UC_AddrBook)lci.Control).RefreshTexts();
                                    ((UC_AddrBook)lci.Control).RefreshControls();

                                    SetTitleText(group, ((UC_AddrBook)lci.Control).Title);
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Delegate shape used to marshal SetTitleText through Control.Invoke.
        /// </summary>
        public delegate void dSetTitleText(LayoutControlGroup item, string aTitle); 

        /// <summary>
        /// Sets the group caption and customization text together. When called off the UI thread,
        /// it re-invokes itself synchronously on this control's thread.
        /// </summary>
        private void SetTitleText(LayoutControlGroup item, string aTitle)
        {
            if (this.InvokeRequired)
            {
                dSetTitleText SetControlBack = SetTitleText;
                this.Invoke(SetControlBack, new object[] { item, aTitle });
            }
            else
            {                
                item.CustomizationFormText = aTitle;
                item.Text = aTitle;
            }
        }

        /// <summary>
        /// Delegate shape shared by both title getters, which have the same signature.
        /// </summary>
        public delegate string dStringGetGDPInfoTitle(LayoutControlItem lci);
        /// <summary>
        /// Reads the block's Title. When the block reports InvokeRequired, it invokes itself on
        /// this control, and the object returned by Invoke is cast back to string.
        /// </summary>
        private string GetGDPInfoTitle(LayoutControlItem lci)
        {
            UC_GDPInfo gdpInfo = (UC_GDPInfo)lci.Control;
            if (gdpInfo.InvokeRequired)
            {
                dStringGetGDPInfoTitle GetGDPTXT = GetGDPInfoTitle;
                return (string)this.Invoke(GetGDPTXT, new object[] { lci });
            }
            else
            {
                return gdpInfo.Title;
            }    
        }

        /// <summary>
        /// Same as GetGDPInfoTitle, for the handsfree block, reusing the same delegate type.
        /// </summary>
        private string GetBTPInfoTitle(LayoutControlItem lci)
        {
            UC_BTPInfo btpInfo = (UC_BTPInfo)lci.Control;
            if (btpInfo.InvokeRequired)
            {
                dStringGetGDPInfoTitle GetBTPTXT = GetBTPInfoTitle;
                return (string)this.Invoke(GetBTPTXT, new object[] { lci });
            }
            else
            {
                return btpInfo.Title;
            }
        }
                

        /// <summary>
        /// Focus entering the panel marks the simple info block as in view, and Leave clears the
        /// mark.
        /// </summary>
        private void FDeviceState_Enter(object sender, EventArgs e)
        {
            Trace.WriteLine("FDeviceState_Enter");
            SetInView(true);
        }

        private void FDeviceState_Leave(object sender, EventArgs e)
        {
            Trace.WriteLine("FDeviceState_Leave");
            SetInView(false);
        }

        /// <summary>
        /// Among the handled blocks, only UC_GDPInfoSimply gets the InView flag; other groups are
        /// passed over.
        /// </summary>
        private void SetInView(bool anInView)
        {
            if (layoutControl1.Items != null)
            {
                foreach (BaseLayoutItem item in layoutControl1.Items)
                {
                    LayoutControlGroup group = item as LayoutControlGroup;
                    if (group != null)
                    {
                        if (group.Items.Count > 0 && group.Items[0].TypeName == @"LayoutControlItem")
                        {
                            LayoutControlItem lci = (LayoutControlItem)group.Items[0];
                            string controlName = lci.ControlName;
                            switch (controlName)
                            {
                                case @"UC_GDPInfoSimply":
                                    ((UC_GDPInfoSimply)lci.Control).InView = anInView;
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each docked block's communication thread is stopped before the block is closed. As in
        /// setActivated, only direct children of SC_Main are visited.
        /// </summary>
        protected override void onClose()
        {
            foreach (Control c in SC_Main.Controls)
            {
                if (c is UC_Base)
                {
                    (c as UC_Base).StopCommunicationThread();
                    (c as UC_Base).Close();
                }
            }
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Designer container, disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.XtraScrollableControl SC_Main;
        private DevExpress.XtraEditors.PanelControl PC_Top;
        private DevExpress.XtraEditors.CheckButton CB_ShowDetails;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;

        /// <summary>
        /// Releases the designer container only on explicit disposal, then lets the base class
        /// finish.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the static frame. SC_Main fills the control and hosts PC_Top, a 30-pixel top
        /// strip holding the details button anchored top-right, and layoutControl1 below it, whose
        /// root group shows no caption. The panel's Enter, Leave and KeyDown handlers are wired
        /// here. The constructor runs this before loadTexts.
        /// </summary>
        private void InitializeComponent()
        {
            this.SC_Main = new DevExpress.XtraEditors.XtraScrollableControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.PC_Top = new DevExpress.XtraEditors.PanelControl();
            this.CB_ShowDetails = new DevExpress.XtraEditors.CheckButton();
            this.SC_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PC_Top)).BeginInit();
            this.PC_Top.SuspendLayout();
            this.SuspendLayout();
            // 
            // SC_Main
            // 
            this.SC_Main.Controls.Add(this.layoutControl1);
            this.SC_Main.Controls.Add(this.PC_Top);
            this.SC_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SC_Main.Location = new System.Drawing.Point(0, 0);
            this.SC_Main.Name = "SC_Main";
            this.SC_Main.Size = new System.Drawing.Size(478, 406);
            this.SC_Main.TabIndex = 0;
            // 
            // layoutControl1
            // 
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 30);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsView.DrawItemBorders = true;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(478, 376);
            this.layoutControl1.TabIndex = 1;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(478, 376);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // PC_Top
            // 
            this.PC_Top.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PC_Top.Controls.Add(this.CB_ShowDetails);
            this.PC_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.PC_Top.Location = new System.Drawing.Point(0, 0);
            this.PC_Top.Name = "PC_Top";
            this.PC_Top.Size = new System.Drawing.Size(478, 30);
            this.PC_Top.TabIndex = 0;
            // 
            // CB_ShowDetails
            // 
            this.CB_ShowDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CB_ShowDetails.Location = new System.Drawing.Point(259, 4);
            this.CB_ShowDetails.Name = "CB_ShowDetails";
            this.CB_ShowDetails.Size = new System.Drawing.Size(209, 23);
            this.CB_ShowDetails.TabIndex = 1;
            this.CB_ShowDetails.Text = "CB_ShowDetails";
            this.CB_ShowDetails.CheckedChanged += new System.EventHandler(this.CB_ShowDetails_CheckedChanged);
            // 
            // UCDeviceState
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.SC_Main);
            this.DoubleBuffered = true;
            this.Name = "UCDeviceState";
            this.Size = new System.Drawing.Size(478, 406);
            this.Leave += new System.EventHandler(this.FDeviceState_Leave);
            this.Enter += new System.EventHandler(this.FDeviceState_Enter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FDeviceState_KeyDown);
            this.SC_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PC_Top)).EndInit();
            this.PC_Top.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
