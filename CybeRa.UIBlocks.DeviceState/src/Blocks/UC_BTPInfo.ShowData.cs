using System;
using System.Windows.Forms;

using SOLRITOR.Communication.Interfaces;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using SOLRITOR.Communication.OBEX;
using static SOLRITOR.Communication.OBEX.cVBatery;
using static SOLRITOR.Communication.OBEX.cVGSMState;
using System.Diagnostics;
using CybeRa.UIBlocks.Interfaces.Log;
using CybeRa.UIBlocks.TextManager;
using UpdateTool.PackageObjectLibrary;
using System.Data;



namespace CybeRa.UIBlocks.DeviceState.Forms.Blocks
  {
  public partial class UC_BTPInfo : UC_Empty
    {

    #region Properties


    /// <summary>
    /// Getter/Setter pro _GSMModuleState. Při změně interface se odregistruje delegát 
    /// _GSMModuleState_GSMStateChanged, aby se nezasílaly data ze starého interface.
    /// </summary>
    public iGSMModuleStateInterface GSMModuleState
    {
      get
      {
        return this._GSMModuleState;
      }
      set
      {
        // Detaches from the old interface before the swap so it can no longer push updates into
        // this panel.
        if (this._GSMModuleState != null)
          this._GSMModuleState.GSMStateChanged -= _GSMModuleState_GSMStateChanged;

        this._GSMModuleState = value;

        // If devcie is not null and cstate is connected
        if ( _GSMModuleState != null && _device.LineState == CybeRa.UIBlocks.Interfaces.DeviceManager.eLineState.ONLINE)
          {
          // The handler is attached only while the line is connected; on a later connect,
          // _device_DeviceLineStateChanged attaches it. _device is read here, so it must be set
          // before this setter is used.
          this._loger.Write_DeviceRelated("_GSMModuleState_GSMStateChanged zaregistrovano", _device, eLogLevel.Debug);
          this._GSMModuleState.GSMStateChanged += _GSMModuleState_GSMStateChanged;
          }
      }
    }

    /// <summary>
    /// Getter/Setter pro _battery. Při změně interface se odregistruje delegát 
    /// _battery_BateryStateChanged, aby se nezasílaly data ze starého interface.
    /// </summary>
    public iBateryStateInterface Battery
    {
      get
      {
        return this._battery;
      }
      set
      {
        if (this._battery != null)
          this._battery.BateryStateChanged -= _battery_BateryStateChanged;

        // As with GSMModuleState, the handler is attached only while connected, and the line-state
        // handler attaches it on connect.
        this._battery = value;

        // If devcie is not null and state is connected.
        if (_battery != null && _device.LineState == CybeRa.UIBlocks.Interfaces.DeviceManager.eLineState.ONLINE)
          this._battery.BateryStateChanged += _battery_BateryStateChanged;
      }
    }

    /// <summary>
    /// Getter/Setter pro _pairedHFDevice
    /// </summary>
    public iPairedHandsfreeDevices PairedHFDevice
    {
      get
      {
        return this._pairedHFDevice;
      }
      set
      {
        if (this._pairedHFDevice != null)
          this._pairedHFDevice.ActiveDeviceChanged -= _pairedHFDevice_ActiveDeviceChanged;

        // Unlike Battery and GSMModuleState, this handler is attached whatever the line state is.
        this._pairedHFDevice = value;

        // If devcie is not null
        if (this._pairedHFDevice != null)
          this._pairedHFDevice.ActiveDeviceChanged += _pairedHFDevice_ActiveDeviceChanged;
      }
    }

    /// <summary>
    /// Getter/Setter pro identificationInteface.
    /// </summary>
    public iIdentification IdentificationInteface
    {
      get
      {
        return this.identInteface;
      }
      set
      {
        this.identInteface = value;
      }
    }

    /// <summary>
    /// Getter/Setter pro device. Device je v nastavován v konstruktoru. Proto jediné opodstatnění pro 
    /// tento Getter/Setter je při změně zařízení, kterou jsme zpozorovali jiným způsobem.
    /// </summary>
    public iDevice Device
    {
      get
      {
        return this._device;
      }
      set
      {
        this._device = value;
      }
    }

    /// <summary>
    /// Getter a setter pro displayManager
    /// </summary>
    public iDisplayManagement DisplayManager
    {
      get
      {
        return this._displayManager;
      }
      set
      {
        this._displayManager = value;
      }
    }
    public dNoParam delRefreshBlock
    {
      get
      {
        return this.dRefreshBlock;
      }
      set
      {
        this.dRefreshBlock = value;
      }
    }
    
    /// <summary>
    /// Changed only by the details button; true while details are expanded.
    /// </summary>
    public bool AdvancedMode
      {
      get
        {
        return this._advancedMode;
        }
      }


    #endregion
    /// <summary>
    /// The battery, GSM, paired-device and identification interfaces may be null; the constructor
    /// then skips that part of the panel.
    /// </summary>
    public UC_BTPInfo(iTextManager aTextManager,  iDevice aDevice, iDisplayManagement aDisplayManager, iBateryStateInterface aBattery, iGSMModuleStateInterface aGSMModuleState, SOLRITOR.Communication.Interfaces.iIdentification anIdentificators, iPairedHandsfreeDevices aPairedHFDevices, iLogInterface aLoger, cCybeRaUserControl _userControl)
      : base(aTextManager, aDevice)
      {
      InitializeComponent();

      // Remeber user control
      this.cybeRaUserControl = _userControl;
      
      // Remeber display manager
      _displayManager = aDisplayManager;

      // Register for TextManager changed event
      _textManager.OnChanged += _textManager_OnChanged;

      // Register for Device state changed
      _device.DeviceLineStateChanged += _device_DeviceLineStateChanged;

      // _loger is set before the battery and GSM handlers are attached, since those handlers write
      // to it.
      this._loger = aLoger;

      // prepare battery
      this._battery = aBattery;
      if (this._battery != null)
        {
        // Here the battery and GSM handlers are attached whatever the line state is, unlike in the
        // property setters.
        this._battery.BateryStateChanged += _battery_BateryStateChanged;
        showBattData(true);
        }

      // Prepare gsm
      this._GSMModuleState = aGSMModuleState;
      if (this._GSMModuleState != null)
        {
        this._GSMModuleState.GSMStateChanged += _GSMModuleState_GSMStateChanged;
        showGSMData(true);
        }


      // If identification is not null
      if (anIdentificators != null)
        this.identInteface = anIdentificators;

      // Prepare paird hf device
      this._pairedHFDevice = aPairedHFDevices;
      if (this._pairedHFDevice != null)
        {
        // state is connected and devcie is not null
        if (Device.LineState == eLineState.ONLINE)
          this._pairedHFDevice.ActiveDeviceChanged += _pairedHFDevice_ActiveDeviceChanged;

        showPairedHFData();
        }

      // Overwritten by the localized title in InitFormTexts below.
      this.Title = "Device Info";

      // Inicializuje texty formuláře
      InitFormTexts();

      // The panel starts collapsed; detailsBut expands it.
      this._advancedMode = false;
      }

    /// <summary>
    /// Nastaví texty formuláře
    /// </summary>
    protected override void InitFormTexts()
      {
      this.Title = _textManager.GetText("JT_DS_DeviceInfo");
      labelControl1.Text = _textManager.GetText("JT_DS_Batery");
      labelControl2.Text = _textManager.GetText("JT_DS_GSMSignal");

      screenBut.Text = _textManager.GetText("JT_DS_DeviceDisplay");
      detailsBut.Text = _textManager.GetText("JT_CFE_ShowDetails");
      LC_Adapter.Text = _textManager.GetText("JT_DS_Adapter");
      groupControl1.Text = _textManager.GetText("JT_DS_Batery");
      groupControl3.Text = _textManager.GetText("JT_DS_ConnectedDevice");
      

      // The active-device check box carries no caption; SetCE_ActiveDevice_Bool clears it and
      // shows the state as a tooltip.
      this.SetCE_ActiveDevice_Text(String.Empty);
      this.SetCE_CallsSupported_Text(_textManager.GetText("TID_T_DETIALY_HOVORY"));
      this.SetCE_ContactSyncSupported_Text(_textManager.GetText("TID_T_DETIALY_KONTAKT"));
      this.SetCE_CallHistSupported_Text(_textManager.GetText("TID_T_DETAILY_HISTORIE_HOVORU"));
      this.SetLC_MAC_Text(_textManager.GetText("JT_DS_MAC"));


      // InitFormTexts also runs from _textManager_OnChanged, so the refresh goes through
      // RefreshThreadSafe, which marshals to the UI thread when needed.
      RefreshThreadSafe();
      }

    private void RefreshThreadSafe()
      {
      // Invoke blocks the caller until the UI thread has run the delegate.
      if (this.InvokeRequired)
        {
        dNoParam d = new dNoParam(RefreshThreadSafe);
        this.Invoke(d);
        }
      else
        this.Refresh();
      }

    #region Menu button events.
    private void UC_GDPInfo_Load(object sender, EventArgs e)
      {
      // Width is at least 650 with no upper limit, since a 0 maximum means none, and the 0 width
      // is raised to that minimum. Height is pinned to NORMALSIZE by equal minimum and maximum.
      this.MinimumSize = new System.Drawing.Size(650, NORMALSIZE);
      this.Size = new System.Drawing.Size(0, NORMALSIZE);
      this.MaximumSize = new System.Drawing.Size(0, NORMALSIZE);
      this.AutoScroll = false;

      // Povolějeme toto tlačítko
      detailsBut.Enabled = true;
      // The screen button follows the line state; SetScreenBut_Enabled keeps it in step on later
      // changes.
      screenBut.Enabled = (_device.LineState == eLineState.ONLINE);
      // Zobrazíme data dle zadaného nastavení
      showData();

      // Zkusíme načíst data o zařízení
      loadData();
      }

    private void screenBut_Click(object sender, EventArgs e)
      {
      // Without a display manager the button does nothing.
      if (this._displayManager != null)
        {
        PhoneDisplayForm displayForm = new PhoneDisplayForm(_textManager, this._displayManager);
        // ShowDialog blocks until the display form closes.
        displayForm.ShowDialog();
        }
      }
    #endregion

    #region Device events.
    /// <summary>
    /// Sledujeme událost změna textů, aby se nám správně přepsaly popisky v tréprvku.
    /// </summary>
    /// <param name="sender">objekt, který volá událost</param>
    /// <param name="e">argument události</param>
    private void _textManager_OnChanged(object sender, EventArgs e)
      {
      // Every visible value is built from localized text, so a language change redraws all of it.
      // reloadInterfaces also drops the cached identifiers and queries the device again.
      InitFormTexts();
      showGSMData(true);
      showBattData(true);
      showPairedHFData();
      reloadInterfaces();
      this.Refresh();
      }

    /// <summary>
    /// Událost je vyvolána při změně stavu připojení zařízení.
    /// </summary>
    /// <param name="_sender">object, který volá událost</param>
    /// <param name="_e">argument události</param>
    private void _device_DeviceLineStateChanged(object _sender, cDeviceEventArgs _e)
      {
      // Handlers are attached only while connected and detached on disconnect, so interfaces of a
      // dropped line push no updates. The show calls at the end test the line state themselves, so
      // they zero or blank every value when offline.
      if (_e.Device.LineState == eLineState.ONLINE)
        {
        // Povolíme screenBut
        SetScreenBut_Enabled(true);

        loadData();
        // GSMModuleState..
        if (this._GSMModuleState != null)
          this._GSMModuleState.GSMStateChanged += _GSMModuleState_GSMStateChanged;

        // Battery..
        if (this._battery != null)
          this._battery.BateryStateChanged += _battery_BateryStateChanged;

        // Paired hf device..
        if (this._pairedHFDevice != null)
          this._pairedHFDevice.ActiveDeviceChanged += _pairedHFDevice_ActiveDeviceChanged;
        }
      else
        {
        // Znepovolíme screenBut
        this.SetScreenBut_Enabled(false);
        // GSMModuleState..
        if (this._GSMModuleState != null)
          this._GSMModuleState.GSMStateChanged -= _GSMModuleState_GSMStateChanged;

        // Battery..
        if (this._battery != null)
          this._battery.BateryStateChanged -= _battery_BateryStateChanged;
        
        // Paired hf device..
        if (this._pairedHFDevice != null)
          this._pairedHFDevice.ActiveDeviceChanged -= _pairedHFDevice_ActiveDeviceChanged;

        }

      // Provedeme vyvolání zobrazení (relativní k novému stavu)
      showData();
      showGSMData(true);
      showBattData(true);
      showPairedHFData();

      }
    #endregion

    #region Interfaces events.

    /// <summary>
    /// Show trackBar changes value
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void trackBar1_ValueChanged(object sender, EventArgs e)
      {
      // Mirrors the track bar value into both bars.
      gsmPB.Text = trackBar1.Value.ToString();
      batteryPB.Text = trackBar1.Value.ToString();
      }

    /// <summary>
    /// Přišla notifikace o změně GSM stavu
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void _GSMModuleState_GSMStateChanged(object sender, EventArgs e)
      {
      Trace.WriteLine("Zmena v GSMStateChanged.");
      this._loger.Write_DeviceRelated("Zmena v GSMStateChanged.", this._device, eLogLevel.Debug);

      // The show methods touch controls only through the Set* helpers, so this handler works
      // whichever thread raises the event.
      showGSMData(true);
      }

    private void _battery_BateryStateChanged(object sender, EventArgs e)
      {
      Trace.WriteLine("Zmena v BateryStateChanged.");
      this._loger.Write_DeviceRelated("Zmena v BateryStateChanged.", this._device, eLogLevel.Debug);
      showBattData(true);
      }

    private void _pairedHFDevice_ActiveDeviceChanged(object sender, EventArgs e)
      {
      Trace.WriteLine("Zmena ActiveDeviceChanged");
      showPairedHFData();
      }

    #endregion

    #region Vnitřní akce formuláře.


    private void detailsBut_CheckedChanged(object sender, EventArgs e)
      {
      // Layout is suspended while visibility and size change together. It is resumed in finally
      // even if reloadInterfaces throws.
      this.SuspendLayout();
      try
        {
        //Pokud je ref na zařízení, tak provedeme obnovu pokud je tato complementární technologie připojena.
        if (this.Device.LineState == eLineState.ONLINE)
          this.reloadInterfaces();

        //zobrazíme a skryjeme identifikátory/detaily podle stavu.
        GC_Identificators.Visible = detailsBut.Checked;
        DetailsPanelControl.Visible = detailsBut.Checked;

        if (detailsBut.Checked == true)
          {
          this._advancedMode = true;
          // The expanded height is EXTENDEDSIZE (320) against NORMALSIZE (110), pinned the same
          // way as on load.
          this.MinimumSize = new System.Drawing.Size(650, EXTENDEDSIZE);
          this.Size = new System.Drawing.Size(0, EXTENDEDSIZE);
          this.MaximumSize = new System.Drawing.Size(0, EXTENDEDSIZE);
          this.AutoScroll = false;
          }
        else
          {
          this._advancedMode = false;
          this.MinimumSize = new System.Drawing.Size(650, NORMALSIZE);
          this.Size = new System.Drawing.Size(0, NORMALSIZE);
          this.MaximumSize = new System.Drawing.Size(0, NORMALSIZE);
          }

        // Lets the container re-layout after the height change. On the UI thread, Invoke runs the
        // delegate at once.
        if (this.dRefreshBlock != null)
          this.Invoke(dRefreshBlock);
        }
      finally
        {
        this.ResumeLayout();
        }
     }
    #endregion


    #region Práce s identifikátory.

    /// <summary>
    /// Zobrazí data ve threadsafe
    /// </summary>
    private void showIdentificators_threadsafe()
      {
      if (this.InvokeRequired)
        {
        dNoParam d = new dNoParam(showIdentificators_threadsafe);
        this.Invoke(d);
        }
      else
        showIdentificators();

      }

    /// <summary>
    /// Zobrazí identifikátory zařízení
    /// </summary>
    private void showIdentificators()
      {
      //Vytvoření datové tabulky pro zobrazení
      DataTable dt = new DataTable("Identificators");

      //Sloupce pro názvy a hodnoty 
      DataColumn dc = dt.Columns.Add();
      dc.Caption = "Name";
      dc.DataType = typeof(System.String);
      dc.ColumnName = "Name";
      dc = dt.Columns.Add();
      dc.Caption = "Value";
      dc.DataType = typeof(System.String);
      dc.ColumnName = "Value";

      // Pokud máme identifikátory, tak je zobrazíme
      if (this.identificators != null)
        {
        // Only identifiers the device reported get a row. The serial number and protocol below are
        // always added.
        if (identificators[eIdentId.HardwareRevision] != null)
            dt.Rows.Add(_textManager.GetText("JT_DS_Hardware"), getIdentificatorsValue(eIdentId.HardwareRevision));

        if (identificators[eIdentId.FirmwareRevision] != null)
          dt.Rows.Add(_textManager.GetText("JT_DS_Sofware"), getIdentificatorsValue(eIdentId.FirmwareRevision));

        if (identificators[eIdentId.BuildNumber] != null)
          dt.Rows.Add(_textManager.GetText("JT_DS_Build"), getIdentificatorsValue(eIdentId.BuildNumber));

        if (identificators[eIdentId.FontsType] != null)
            dt.Rows.Add(_textManager.GetText("JT_DS_Keyboard"), getIdentificatorsValue(eIdentId.FontsType));

        if (identificators[eIdentId.BootloaderRevision] != null)
            dt.Rows.Add(_textManager.GetText("JT_DS_Bootloader"), getIdentificatorsValue(eIdentId.BootloaderRevision));
        }

      // Sériové číslo je pro všechny zařízení a získávám ho zvlášť
      dt.Rows.Add(this._textManager.GetText("JT_DS_SERIALNUMBER"), this.Device.SerialNumber);
      // Protokol připojení
      dt.Rows.Add(_textManager.GetText("JT_DS_ComProtocol"), this.Device.CommunicationProtocol);

      // A new table replaces the grid's data source on each call.
      SetGCIdentificatorsDataSource(dt);
      }
    #endregion
    #region Práce se zobrazením dat.
    /// <summary>
    /// Zobrazuje stav bluetooth připojovacího adaptéru a spárovaného BT telefonu.
    /// </summary>
    private void showPairedHFData()
      {
      // Podařilo se zobrazit ????
      bool success = false;

      cVPairedHFDeviceArray pairedDevices = null;

      // Získáme všechny spárované zařízení
      try
        {
        pairedDevices = _pairedHFDevice.GetPairedDevices();

        // Pokud je pairedDevices null je to blbost, takže ho tam nenecháme
        int a = pairedDevices.Count;
        }
      catch (Exception e)
        {
        Trace.WriteLine(String.Format("showPairedHFData throws exception : {0}", e.Message));
        this._loger.Write_DeviceRelated(String.Format("showPairedHFData throws exception : {0}", e.Message), this.Device, eLogLevel.Warning);
        pairedDevices = null;
        }

      // Pokud je ve spárovaných zařízení aktivní zařízení, pak jej načteme.
      if (pairedDevices != null)
        {
        // Only the first active device is shown; the break skips any further one.
        foreach (cVPairedHFDevice device in pairedDevices)
          {
          if (device.Active == true)
            {
            // Našli jsme aktivní zařízení
            success = true;

            // Zapíšeme název zařízení
            this.SetNameLbl_Text(device.Name);

            // zapíšeme adresu
            this.SetLC_MACV_Text(device.Address);

            // CallSupport
            this.SetCE_CallsSupported_Bool(device.CallsSupported);

            // je aktivní?
            this.SetCE_ActiveDevice_Bool(device.Active);

            // HistSupport
            this.SetCE_CallHistSupported_Bool(device.CallHistorySupported);

            // Podpora pname synchronizace
            this.SetCE_ContactSyncSupported_Bool(device.ContactsSyncSupported);

            // Podpora SMS
            this.SetCE_SMSSupported_eSMSSupport(device.SMSSupported);

            // Zobrazíme i operátora z GSM
            this.showGSMData(true);

            break;
            }
          }
        }

      // Pokud je success false, tak jsme nenašli aktivní zařízení
      if (success == false)
        {
        // Nastavíme prázdné GSM oznaceni
        this.SetNetworkNameLbl_Text(String.Empty);

        // No active device was found, so every field is reset to the inactive or unknown text and
        // both bars are zeroed, including the operator name set by an earlier call.
        this.SetNameLbl_Text(this._textManager.GetText("JT_DS_NonActive"));
        this.SetLC_MACV_Text(this._textManager.GetText("JT_DS_Unknown"));
        this.SetCE_CallsSupported_Bool(false);
        this.SetCE_ActiveDevice_Bool(false);
        this.SetCE_CallHistSupported_Bool(false);
        this.SetCE_ContactSyncSupported_Bool(false);
        this.SetCE_SMSSupported_eSMSSupport(SOLRITOR.Communication.OBEX.cVPairedHFDevice.eSMSSupport.None);
        this.SetLC_AdapterV_Text(this._textManager.GetText("JT_DS_Unknown"));

        this.SetbatteryPB_Text("0");
        this.SetgsmPB_Text("0");

        // With Active false, both methods show zero and Unknown whatever the validity bits say.
        this.showGSMData(false);
        this.showBattData(false);
        }
      }



    /// <summary>
    /// Zobrazuje informace o síle GSM signálu a operátora.
    /// </summary>
    protected void showGSMData(bool Active)
      {
      if (_device.LineState == eLineState.ONLINE)
        {
        Trace.WriteLine(String.Format("gsmPB.InvokeRequired = {0}",gsmPB.InvokeRequired.ToString())); 


        // Získání stavu modulu.
        cVGSMState GSMState;
        // A failing query, including one on a null _GSMModuleState, is treated like a missing
        // state and zeroes the signal and the operator.
        try
          {
          GSMState = this._GSMModuleState.GetGSMModuleState();
          }
        catch (Exception)
          {
          GSMState = null;
          }



        if (GSMState != null)
          {
          // Zobrazení síly signálu.
          if ((GSMState.GSMStateFlags & eGSMStateFlags.BP_GSMSTATE_VALIDITY_GSMSIGNAL) != eGSMStateFlags.STM32_NONE)
            {
            if (Active)
              this.SetgsmPB_Text(Math.Round((double)this._GSMModuleState.GSMSignal / (double)32 * 100).ToString());
            else
              this.SetgsmPB_Text("0");
            }
          else
            {
            this.SetgsmPB_Text("0");
            }
          Trace.WriteLine(String.Format("GSMState.GSMStateFlags : {0}", GSMState.GSMStateFlags.ToString())); 

          // Zobrazení operátora.
          if ((GSMState.GSMStateFlags & eGSMStateFlags.BP_GSMSTATE_VALIDITY_NETWORKNAME) != eGSMStateFlags.STM32_NONE)
            {
            if (Active)
              this.SetNetworkNameLbl_Text(this._GSMModuleState.NetworkName);
            else
              this.SetNetworkNameLbl_Text(String.Empty);
            }
          else
            {
            this.SetNetworkNameLbl_Text(String.Empty);
            }
          }
        else
          {
          this.SetgsmPB_Text("0");

          this.SetNetworkNameLbl_Text(String.Empty);
          }
        }
      else
        {
        this.SetgsmPB_Text("0");
        this.SetNetworkNameLbl_Text(String.Empty);
        }
      }

    protected void showBattData(bool Active)
      {
      // The battery flags are read only when connected and with a battery interface. Offline, or
      // without one, the adapter reads Unknown and the bar shows 0.
      if (_device.LineState == eLineState.ONLINE && _battery != null)
        {
        // Zobrazení AC power
        if ((_battery.BatteryStateFlags & eBatteryStateFlags.BP_BATTERYSTATE_VALIDITY_ADAPTERPLUGGED) != eBatteryStateFlags.STM32_NONE)
          {
          // The adapter state is shown only when its validity bit is set and Active is true;
          // otherwise it reads Unknown.
          if (Active)
            this.SetLC_AdapterV_Text(_battery.AdaptorConnected == true ? this._textManager.GetText("JT_DS_AdapterConnected") : this._textManager.GetText("JT_DS_AdapterDisconnected"));
          else
            this.SetLC_AdapterV_Text(this._textManager.GetText("JT_DS_Unknown"));
          }
        else
          this.SetLC_AdapterV_Text(this._textManager.GetText("JT_DS_Unknown"));

        // Zobrazení BATTERY power
        if ((_battery.BatteryStateFlags & eBatteryStateFlags.BP_BATTERYSTATE_VALIDITY_BATTERYCAPACITY) != eBatteryStateFlags.STM32_NONE)
          {
          if(Active)
            this.SetbatteryPB_Text((_battery.BateryCapacity * 10).ToString());
          else
            this.SetbatteryPB_Text("0");
          }
        else
          this.SetbatteryPB_Text("0");

        }
      else
        {
        this.SetLC_AdapterV_Text(this._textManager.GetText("JT_DS_Unknown"));
        this.SetbatteryPB_Text("0");
        }
      }

    /// <summary>
    /// Zobrazuje data dle nastavení.
    /// </summary>
    protected void showData()
      {
      // Identifikátory zařízení.
      showIdentificators();
      }
    #endregion

    #region Práce s daty.

    /// <summary>
    /// Pokusí se načíst identifikátory zařízení.
    /// </summary>
    protected void loadData()
      {

      // Zkusíme načíst identifikátory
      if (Device.LineState == eLineState.ONLINE && this.identInteface != null && this.identificators == null)
        {
        byte[] buff;

        // A throwing call or a null buffer leaves identificators null, so a later loadData call
        // tries again.
        try
          {
          buff = this.identInteface.GetIdentificators();
          }
        catch
          {
          buff = null;
          }
        if (buff != null)
          {
          identificators = cIdentificators.ParseIdentificators(buff);
          }
        }
      }

    /// <summary>
    /// Uses the identification interface of the device's communication library when it provides
    /// one; otherwise keeps the current one.
    /// </summary>
    protected void reloadInterfaces()
       {
      #region  ReloadIdentInterface

      // Zkusíme se dotázat, zda je iIdentification přes CommunicationLibrary
      if ((Device.CommunicationLibrary as iIdentification) != null)
        this.identInteface = (Device.CommunicationLibrary as iIdentification);

      // Zreteinicializujeme identifikátory
      this.identificators = null;
      // Clearing the cache first makes loadData query the device again instead of keeping the old
      // identifiers.
      loadData();

      // Zobrazíme načtená data
      showIdentificators_threadsafe();
      #endregion

      }

    #endregion
    #region Threadsafe set property


    private void SetGCIdentificatorsDataSource(DataTable dt)
      {
      if (this.GC_Identificators.InvokeRequired)
        {
        dDataTableParam d = new dDataTableParam(SetGCIdentificatorsDataSource);
        this.Invoke(d,new object[] {dt});
        }
      else
        GC_Identificators.DataSource = dt;
      }

    #endregion
    #region Formátování a zpracování dat.
    /// <summary>
    /// Vrací textovou hodnotu daného identifikátoru.
    /// </summary>
    /// <param name="_ident">identifikátor</param>
    /// <returns>hodnota identifikátoru</returns>
    private string getIdentificatorsValue(eIdentId _ident)
      {
      // A missing identifier table or entry shows the localized Unknown text.
      if (this.identificators == null)
        return _textManager.GetText("JT_DS_Unknown");

      cIdent ci = identificators[_ident];

      if (ci == null)
        return _textManager.GetText("JT_DS_Unknown");

      return ci.Value2Show;

      }


    /// <summary>
    /// to je pro volání z jiného threadu
    /// </summary>
    /// <param name="aText"></param>
    private void SetgsmPB_Text(String aText)
      {
      if (this.gsmPB.InvokeRequired)
        {
        dStringParam d = new dStringParam(SetgsmPB_Text);
        this.Invoke(d, new object[] { aText });
        }
      else
        gsmPB.Text = aText;

      }
    /// <summary>
    /// to je pro volání z jiného threadu
    /// </summary>
    /// <param name="aText"></param>
    private void SetNetworkNameLbl_Text(String aText)
      {
      if (this.NetworkNameLbl.InvokeRequired)
        {
        dStringParam d = new dStringParam(SetNetworkNameLbl_Text);
        this.Invoke(d, new object[] { aText });
        }
      else
        NetworkNameLbl.Text = aText;

      }

    /// <summary>
    /// to je pro volání z jiného threadu
    /// </summary>
    /// <param name="aText"></param>
    private void SetLC_AdapterV_Text(String aText)
      {
      if (this.LC_AdapterV.InvokeRequired)
        {
        dStringParam d = new dStringParam(SetLC_AdapterV_Text);
        this.Invoke(d, new object[] { aText });
        }
      else
        LC_AdapterV.Text = aText;

      }

    /// <summary>
    /// to je pro volání z jiného threadu
    /// </summary>
    /// <param name="aText"></param>
    private void SetbatteryPB_Text(String aText)
      {
      if (this.LC_AdapterV.InvokeRequired)
        {
        dStringParam d = new dStringParam(SetbatteryPB_Text);
        this.Invoke(d, new object[] { aText });
        }
      else
        batteryPB.Text = aText;

      }
    /// <summary>
    /// to je pro volání z jiného threadu
    /// </summary>
    /// <param name="anEnabled"></param>
    private void SetScreenBut_Enabled(bool anEnabled)
      {
      if (this.LC_AdapterV.InvokeRequired)
        {
        dBoolParam d = new dBoolParam(SetScreenBut_Enabled);
        this.Invoke(d, new object[] { anEnabled });
        }
      else
        screenBut.Enabled = anEnabled;

      }
    /// <summary>
    /// to je pro volání z jiného threadu
    /// </summary>
    /// <param name="aText"></param>
    private void SetNameLbl_Text(String aText)
      {
      if (this.NameLbl.InvokeRequired)
        {
        dStringParam d = new dStringParam(SetNameLbl_Text);
        this.Invoke(d, new object[] { aText });
        }
      else
        NameLbl.Text = aText;

      }
    /// <summary>
    /// to je pro volání z jiného threadu
    /// </summary>
    /// <param name="aVal"></param>
    private void SetCE_ActiveDevice_Bool(bool aVal)
      {
      if (this.CE_ActiveDevice.InvokeRequired)
        {
        dBoolParam d = new dBoolParam(SetCE_ActiveDevice_Bool);
        this.Invoke(d, new object[] { aVal });
        }
      else
        {
        CE_ActiveDevice.Checked = aVal;
        CE_ActiveDevice.Text = string.Empty;
        // The state is carried by the check mark and the tooltip, so the caption is cleared.
        CE_ActiveDevice.ToolTip = this._textManager.GetText(aVal == true ? "JT_DS_Active" : "JT_DS_NonActive");
        }

      }

    /// <summary>
    /// to je pro volání z jiného threadu
    /// </summary>
    /// <param name="aText"></param>
    private void SetLC_MACV_Text(String aText)
      {
      if (this.LC_MACV.InvokeRequired)
        {
        dStringParam d = new dStringParam(SetLC_MACV_Text);
        this.Invoke(d, new object[] { aText });
        }
      else
        LC_MACV.Text = aText;

      }
    /// <summary>
    /// to je pro volání z jiného threadu
    /// </summary>
    /// <param name="aVal"></param>
    private void SetCE_CallsSupported_Bool(bool aVal)
      {
      if (this.CE_CallsSupported.InvokeRequired)
        {
        dBoolParam d = new dBoolParam(SetCE_CallsSupported_Bool);
        this.Invoke(d, new object[] { aVal });
        }
      else
        CE_CallsSupported.Checked = aVal;

      }
    /// <summary>
    /// to je pro volání z jiného threadu
    /// </summary>
    /// <param name="aVal"></param>
    private void SetCE_ContactSyncSupported_Bool(bool aVal)
      {
      if (this.CE_ContactSyncSupported.InvokeRequired)
        {
        dBoolParam d = new dBoolParam(SetCE_ContactSyncSupported_Bool);
        this.Invoke(d, new object[] { aVal });
        }
      else
        CE_ContactSyncSupported.Checked = aVal;

      }
    /// <summary>
    /// to je pro volání z jiného threadu
    /// </summary>
    /// <param name="aVal"></param>
    private void SetCE_CallHistSupported_Bool(bool aVal)
      {
      if (this.CE_CallHistSupported.InvokeRequired)
        {
        dBoolParam d = new dBoolParam(SetCE_CallHistSupported_Bool);
        this.Invoke(d, new object[] { aVal });
        }
      else
        CE_CallHistSupported.Checked = aVal;

      }
    /// <summary>
    /// to je pro volání z jiného threadu
    /// </summary>
    /// <param name="aVal"></param>
    private void SetCE_SMSSupported_eSMSSupport(cVPairedHFDevice.eSMSSupport aVal)
      {
      if (this.CE_SMSSupported.InvokeRequired)
        {
        deSMSSupportParam d = new deSMSSupportParam(SetCE_SMSSupported_eSMSSupport);
        this.Invoke(d, new object[] { aVal });
        }
      else
        {
        string text = String.Empty;
        // The flags combine into one caption. Send and Receive together give "<send> + <receive>
        // <sms>" from the localized texts. With neither, the box is unchecked and shows the
        // generic SMS-support label.
        if ((aVal & cVPairedHFDevice.eSMSSupport.Send) > 0)
          text = _textManager.GetText("JT_DS_SEND");

        if ((aVal & cVPairedHFDevice.eSMSSupport.Receive) > 0)
          {
          if (text != String.Empty)
            text += " + ";
          text += _textManager.GetText("JT_DS_RECEIVE");
          }

        if (text != String.Empty)
          text += " " + _textManager.GetText("JT_DS_SMS");

        CE_SMSSupported.Checked = text != String.Empty ? true : false;
        CE_SMSSupported.Text = text == String.Empty ? _textManager.GetText("JT_DS_SMSSUPPORT") : text;
        }

      }
    /// <summary>
    /// to je pro volání z jiného threadu
    /// </summary>
    /// <param name="aVal"></param>
    private void SetCE_CallHistSupported_Text(String aVal)
      {
      if (this.CE_CallHistSupported.InvokeRequired)
        {
        dStringParam d = new dStringParam(SetCE_CallHistSupported_Text);
        this.Invoke(d, new object[] { aVal });
        }
      else
        CE_CallHistSupported.Text = aVal;

      }
    /// <summary>
    /// to je pro volání z jiného threadu
    /// </summary>
    /// <param name="aVal"></param>
    private void SetCE_ContactSyncSupported_Text(String aVal)
      {
      if (this.CE_ContactSyncSupported.InvokeRequired)
        {
        dStringParam d = new dStringParam(SetCE_ContactSyncSupported_Text);
        this.Invoke(d, new object[] { aVal });
        }
      else
        CE_ContactSyncSupported.Text = aVal;

      }
    /// <summary>
    /// to je pro volání z jiného threadu
    /// </summary>
    /// <param name="aVal"></param>
    private void SetCE_CallsSupported_Text(String aVal)
      {
      if (this.CE_CallsSupported.InvokeRequired)
        {
        dStringParam d = new dStringParam(SetCE_CallsSupported_Text);
        this.Invoke(d, new object[] { aVal });
        }
      else
        CE_CallsSupported.Text = aVal;

      }
    /// <summary>
    /// to je pro volání z jiného threadu
    /// </summary>
    /// <param name="aVal"></param>
    private void SetCE_ActiveDevice_Text(String aVal)
      {
      if (this.CE_ActiveDevice.InvokeRequired)
        {
        dStringParam d = new dStringParam(SetCE_ActiveDevice_Text);
        this.Invoke(d, new object[] { aVal });
        }
      else
        CE_ActiveDevice.Text = aVal;

      }
    /// <summary>
    /// to je pro volání z jiného threadu
    /// </summary>
    /// <param name="aVal"></param>
    private void SetLC_MAC_Text(String aVal)
      {
      if (this.LC_MAC.InvokeRequired)
        {
        dStringParam d = new dStringParam(SetLC_MAC_Text);
        this.Invoke(d, new object[] { aVal });
        }
      else
        LC_MAC.Text = aVal;

      }

    #endregion
    }
  }
