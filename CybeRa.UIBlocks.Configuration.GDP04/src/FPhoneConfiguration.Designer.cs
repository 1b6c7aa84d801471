using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using SOLRITOR.IO;
using SOLRITOR.Communication;
using SOLRITOR.Devices.GDP04;
using SOLRITOR.Devices.Configuration;
using UpdateTool.PackageObjectLibrary;
using CybeRa.UIBlocks.Configuration.GDP04.Properties;
using DevExpress.Utils;

namespace CybeRa.UIBlocks.Configuration.GDP04
{
    public partial class FPhoneConfiguration : cCybeRaUserControl
    {
/* An older version of this class, left out of the build (see README):
        public const int BW_BACKGROUND_OPERATION_GETCONFIG = 0;
        public const int BW_BACKGROUND_OPERATION_SETCONFIG = 1;

        private const int CHANNEL_X = 0;
        private const int CHANNEL_Y = 1;

        private const int TONE_LIMIT = 1;

        private bool m_DataModified;
        private bool m_CPUModified;
        private bool m_ReadOperation;
       
        private GDP04DeviceHandler m_DeviceHandler;
        private GDP04Device m_Device;
        private GDP04Config m_Config;
        private cRFDeviceAddList m_CLRFDevices;
        private cRFDevice[] m_RFDevices;
        private DateTime m_AppDateTime;
        private ConfigFrame_GDP04 m_MDLConfigInformation;
        private DDList m_DDLanguages;

        #region Methods

        void FPhoneConfiguration_Load(object sender, EventArgs e)
        {
            // Created on load so the worker always has a frame to fill; the worker must not start
            // before this.
            m_MDLConfigInformation = new ConfigFrame_GDP04();

            ReloadLanguageCaptions();
        }

        private bool prevClickWASapply;

        #endregion

        #region UI events

        #region Toolbar

        private void BT_Apply_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (m_DataModified || m_CPUModified)
            {
                if (m_DeviceHandler.PortOpenFlag == false)
                {
                    // Ak sa spravili zmeny v konfiguracii, je treba nepostupvat dalej a donutit cloveka otvorit spojenie ...
                    MessageBox.Show(String.Format(JT_SR.GetString("IMP_DEVCOMMISSINGPORT"), m_Config.Device.CommPort.Port), JT_SR.GetString("MBX_DEVCOMMERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                try
                {
                    m_ReadOperation = false;
                    // RunWorkerAsync throws InvalidOperationException if the worker is still busy,
                    // which the catch below logs; in that case both flags are left as they were.
                    BW_Communication.RunWorkerAsync(BW_BACKGROUND_OPERATION_SETCONFIG);
                    // Cleared right after queuing, not on completion, so a failed write still
                    // leaves the panel looking unmodified.
                    m_DataModified = false;

                    // Zavola aktualizaciu konfiguracie aj vo frameworku.
                    OnConfigurationModified(new cCybeRaUserControl.OnConfigurationModifiedEventArgs(m_Config));
                }
                catch (Exception e1)
                {
                    UDebug.Error.AddException(e1, String.Format("Exception occured while writing configuration for MI-6-HS device located on serial port {0}.", m_Config.Device.CommPort.Port));
                }
            }
            else   //already sent but reply did not came
                if (prevClickWASapply)
                {
                    {
                        if (m_DeviceHandler.PortOpenFlag == false)
                        {
                            // Ak sa spravili zmeny v konfiguracii, je treba nepostupvat dalej a donutit cloveka otvorit spojenie ...
                            MessageBox.Show(String.Format(JT_SR.GetString("IMP_DEVCOMMISSINGPORT"), m_Config.Device.CommPort.Port), JT_SR.GetString("MBX_DEVCOMMERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        try
                        {
                            m_ReadOperation = false;
                            BW_Communication.RunWorkerAsync(BW_BACKGROUND_OPERATION_SETCONFIG);
                            m_DataModified = false;
                            m_CPUModified = false;
                            // Zavola aktualizaciu konfiguracie aj vo frameworku.
                            OnConfigurationModified(new cCybeRaUserControl.OnConfigurationModifiedEventArgs(m_Config));
                        }
                        catch (Exception e1)
                        {
                            UDebug.Error.AddException(e1, String.Format("Exception occured while writing configuration for GDP04 device located on serial port {0}.", m_Config.Device.CommPort.Port));
                        }
                    }
                }
            // The flag flips on every click, whichever branch ran, so when nothing is marked
            // modified only every second click resends the configuration.
            prevClickWASapply = !prevClickWASapply;
        }

        private void BT_Refresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (m_DeviceHandler.PortOpenFlag == false)
            {
                // Ak sa spravili zmeny v konfiguracii, je treba nepostupvat dalej a donutit cloveka otvorit spojenie ...
                MessageBox.Show(String.Format(JT_SR.GetString("IMP_DEVCOMMISSINGPORT"), m_Config.Device.CommPort.Port), JT_SR.GetString("MBX_DEVCOMMERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                ReadConfigAsynch(); // Dat sa na spracovanie do BW komunikacie
            }
            catch (Exception e1)
            {
                UDebug.Error.AddException(e1, String.Format("Exception occured while reading or writing configuration for MI-6-HS device located on serial port {0}.", m_Config.Device.CommPort.Port));
            }
        }

        #endregion

        #region delete

        private void emergencySMSTE_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (e.NewValue != null)
            {
                // Text longer than 10 characters is rejected before it reaches the control.
                if (((String) e.NewValue).Length > 10)
                {
                    e.Cancel = true;
                }
                else
                {
                    // Marks the panel modified before the GSM check below, so a refused edit still
                    // enables Apply.
                    SomeValueChanged(sender, e);
                    // Once the old text passes the GSM format check, a new text that fails it is
                    // refused, so edits cannot leave the GSM character set.
                    if ((e.OldValue != null) && cGSMTextTranslator.isGSMFormat(Encoding.ASCII.GetBytes((String) e.OldValue)))
                    {
                        if (!cGSMTextTranslator.isGSMFormat(Encoding.ASCII.GetBytes((String) e.NewValue)))
                            e.Cancel = true;
                    }
                }
            }
            else
                e.Cancel = true;
        }

        private void SomeValueChanged(object sender, EventArgs e)
        {
            // Changes raised while a read fills the controls must not count as user edits.
            if (m_ReadOperation == false)
            {
                BT_Apply.Enabled = true;
                m_DataModified = true;
            }
        }

        #endregion

        #endregion

        #region Reading/writing configuration

        /// <summary>
        /// Streda, 28 Jan 2015
        /// Metoda slúži na vytvorenie inštancie objektu triedy GDP04Config.
        /// </summary>
        public override void CreateConfigInstance()
        {
            m_CPUModified = false;
            m_Config = new GDP04Config();
        }

        /// <summary>
        /// Štvrtok, 4 Dec 2014
        /// Vykoná implementáciu daného rozhrania. Implementáciou je
        /// vytvorenie zrkadlového objektu -> "klon", ktorý bude reprezentovať
        /// dané zariadenie. Klon sa vždy synchronizuje po uspešnom prevedení
        /// príkazu / funkcie, na základe čoho sa określi aktuálny stav zariadenia
        /// s jeho rekonštrukciou na strane SW.
        /// </summary>
        /// <param name="config">Pointer deklarujúci bázovú triedu GDP04Config
        ///                      a jej private member -> m_Config.Device</param>
        public override void CreateDeviceFromConfig(cGalsanixConfigBase config)
        {
            // The handler is built from the incoming config and the device taken from it, so
            // m_Device and m_Config always describe the same configuration.
            m_DeviceHandler = new GDP04DeviceHandler((GDP04Config)config);         // Podla vybraneho typu da aj typ navratovy ...
            m_Device = m_DeviceHandler.Device;
            m_Config = (GDP04Config)config;                                                      // Pretypuje config zo vstupu na typ zariadenia ...
            m_CPUModified = false;
        }

        /// <summary>
        /// Pondelok, 2 Feb 2015
        /// </summary>
        public override void ReadConfigAsynch()
        {
            // Set before the worker starts so that values pushed into the controls by the
            // completion handler are not taken as edits.
            m_ReadOperation = true;
            BW_Communication.RunWorkerAsync(BW_BACKGROUND_OPERATION_GETCONFIG);
            // Cleared as soon as the read is queued, before any data arrives.
            m_CPUModified = false;
        }

        public override bool IsConfigModified()
        {
            // Reports true when either user edits or values from the settings window are pending.
            return ((m_DataModified == true) || (m_CPUModified == true));
        }

        #endregion

        #region Work with language specific items

        public override void ReloadLanguageCaptions()
        {
            // Reloade captions ...
            this.RPG_Config.Text = JT_SR.GetString("T_RPG_Config");

            this.BT_Apply.Caption = JT_SR.GetString("T_BT_Apply");
            this.BT_Refresh1.Caption = JT_SR.GetString("T_BT_Refresh");

            this.TP_PhoneInfo.Text = JT_SR.GetString("T_TP_PhoneInformation");
            this.TP_PhoneSettings.Text = JT_SR.GetString("T_TP_PhoneSettings");
            this.TP_Volume.Text = JT_SR.GetString("T_TP_Volume");
            this.TP_Display.Text = JT_SR.GetString("T_TP_Display");
            this.TP_Advanced.Text = JT_SR.GetString("T_TP_Advanced");

            this.GB_BasicInfo.Text = JT_SR.GetString("T_GB_BasicInfo");
            this.GB_CommunicationInfo.Text = JT_SR.GetString("T_GB_CommunicationInfo");
            this.GB_LanguagesInfo.Text = JT_SR.GetString("T_GB_LanguagesInfo");

            this.L_Software.Text= JT_SR.GetString("T_L_Software");
            this.L_Bootloader.Text = JT_SR.GetString("T_L_Bootloader");
            this.L_Build.Text = JT_SR.GetString("T_L_Build");
            this.L_ComProtocol.Text = JT_SR.GetString("T_L_ComProtocol");
            this.L_Hardware.Text = JT_SR.GetString("T_L_Hardware");
            this.L_IMEI.Text = JT_SR.GetString("T_L_IMEI");
            this.L_GSMVersion.Text = JT_SR.GetString("T_L_GSMVersion");
            this.L_Keyboard.Text = JT_SR.GetString("T_L_Keyboard");
            this.L_Languages.Text = JT_SR.GetString("T_L_Languages");

            this.GB_DateTime.Text = JT_SR.GetString("T_GB_DateTime");
            this.GB_Language.Text = JT_SR.GetString("T_GB_Language");
            this.L_SelectLanguage.Text = JT_SR.GetString("T_L_SelectLanguage");

            this.SB_ConfigureInternet.Text = JT_SR.GetString("T_SB_ConfigureInternet");

            this.L_DateTime.Text = JT_SR.GetString("T_L_DateTime");

            this.GB_MessageSettings.Text = JT_SR.GetString("T_GB_MessageSettings");
            this.L_SMSCentre.Text = JT_SR.GetString("T_L_SMSCentre");
            this.L_Validity.Text = JT_SR.GetString("T_L_Validity");
            this.CB_StatusReports.Text = JT_SR.GetString("T_CB_StatusReports");

            this.GB_General.Text = JT_SR.GetString("T_GB_General");
            this.CB_SilentMode.Text = JT_SR.GetString("T_CB_SilentMode");

            this.GB_KeyBoard.Text = JT_SR.GetString("T_GB_KeyBoard");
            this.L_KeyboardSounds.Text = JT_SR.GetString("T_L_KeyboardSounds");

            this.GB_Ring.Text = JT_SR.GetString("T_GB_Ring");
            this.L_RING_VOLUME.Text = JT_SR.GetString("L_RING_VOLUME");
            this.L_RING_MELODY.Text = JT_SR.GetString("L_RING_MELODY");
            this.L_RING_MAX.Text = JT_SR.GetString("T_L_Max");
            this.L_RING_MIN.Text = JT_SR.GetString("T_L_Min");

            this.GB_SMS.Text = JT_SR.GetString("T_GB_SMS");
            this.L_SMS_VOLUME.Text = JT_SR.GetString("T_L_SMS_VOLUME");
            this.L_SMS_MELODY.Text = JT_SR.GetString("T_L_SMS_MELODY");
            this.L_SMS_MAX.Text = JT_SR.GetString("T_L_Max");
            this.L_SMS_MIN.Text = JT_SR.GetString("T_L_Min");

            this.GB_HANDY.Text = JT_SR.GetString("T_GB_HANDY");
            this.L_HANDSET_SPEAKER.Text = JT_SR.GetString("T_L_Speaker");
            this.L_HANDSET_MICROPHONE.Text = JT_SR.GetString("T_L_Microphone");
            this.L_HANDSET_TONES.Text = JT_SR.GetString("T_L_Tones");
            this.L_HANDSET_MAX.Text = JT_SR.GetString("T_L_Max");
            this.L_HANDSET_MIN.Text = JT_SR.GetString("T_L_Min");

            this.GB_HANDSFREE.Text = JT_SR.GetString("T_GB_HANDSFREE");
            this.L_HANDSFREE_SPEAKER.Text = JT_SR.GetString("T_L_Speaker");
            this.L_HANDSFREE_MICROPHONE.Text = JT_SR.GetString("T_L_Microphone");
            this.L_HANDSFREE_TONES.Text = JT_SR.GetString("T_L_Tones");
            this.L_HANDSFREE_MAX.Text = JT_SR.GetString("T_L_Max");
            this.L_HANDSFREE_MIN.Text = JT_SR.GetString("T_L_Min");

            this.GB_EXTERNAL_PHONE.Text = JT_SR.GetString("T_GB_EXTERNAL_PHONE");
            this.L_EXT_SPEAKER.Text = JT_SR.GetString("T_L_Speaker");
            this.L_EXT_MICROPHONE.Text = JT_SR.GetString("T_L_Microphone");
            this.L_EXT_TONES.Text = JT_SR.GetString("T_L_Tones");
            this.L_EXT_MAX.Text = JT_SR.GetString("T_L_Max");
            this.L_EXT_MIN.Text = JT_SR.GetString("T_L_Min");

            this.GB_ContrastSettings.Text = JT_SR.GetString("T_GB_ContrastSettings");
            this.L_Contrast.Text = JT_SR.GetString("T_L_Contrast");
            this.L_MaxContrast.Text = JT_SR.GetString("T_L_Max");
            this.L_MinContrast.Text = JT_SR.GetString("T_L_Min");

            this.GB_BackLight.Text = JT_SR.GetString("T_GB_BackLight");
            this.L_AC.Text = JT_SR.GetString("T_L_AC");
            this.L_Battery.Text = JT_SR.GetString("T_L_Battery");
            this.L_DimmedAC.Text = JT_SR.GetString("T_L_DimmedAC");
            this.L_DimmedBattery.Text = JT_SR.GetString("T_L_DimmedBattery");
            this.L_MaxDisplay.Text = JT_SR.GetString("T_L_Max");
            this.L_MinDisplay.Text = JT_SR.GetString("T_L_Min");

            this.CB_ShowNetName.Text = JT_SR.GetString("T_CB_ShowNetName");

            this.CB_AutomaticSMSErasing.Text = JT_SR.GetString("T_CB_AutomaticSMSErasing");
            this.CB_AutopowerON.Text = JT_SR.GetString("T_CB_AutopowerON");
            this.CB_HeadSetConnected.Text = JT_SR.GetString("T_CB_HeadSetConnected");
            this.CB_HeadSetSwitch.Text = JT_SR.GetString("T_CB_HeadSetSwitch");
            this.CB_KeyboardAutorepeate.Text = JT_SR.GetString("T_CB_KeyboardAutorepeate");
            this.CB_LongSMSConfirmation.Text = JT_SR.GetString("T_CB_LongSMSConfirmation");

            // Reload DDLs ...
            m_DDLanguages.Translate();

            this.CB_LanguagesDX.Properties.Items.Clear();
            this.CB_LanguagesDX.Properties.Items.AddRange(m_DDLanguages.GetValuesArray());
            this.CB_LanguagesDX.Text = m_DDLanguages.GetItemText((int)GDP04Config.GDP04Language.Default);

            this.CB_KeyboardSoundsDX.Properties.Items.Clear();
            this.CB_KeyboardSoundsDX.Properties.Items.AddRange(DDListCollection.GetDDL(DDLLanguage.KeyboardSounds));
            // Minus one because the list index is zero-based and the enum value is one-based.
            this.CB_KeyboardSoundsDX.Text = ((DDList)CB_KeyboardSoundsDX.Properties.Items).GetItemText((int)GDP04Config.GDP04KeyboardSounds.Default - 1);

            this.CB_ValidityDX.Properties.Items.Clear();
            this.CB_ValidityDX.Properties.Items.AddRange(DDListCollection.GetDDL(DDLLanguage.ValidityTime));
            this.CB_ValidityDX.Text = ((DDList)CB_ValidityDX.Properties.Items).GetItemText((int)GDP04Config.GDP04ValidityTime.Default);
        }

        #endregion

        private void InitRefreshValues()
        {
            this.L_SoftwareV.Text = JT_SR.GetString("C_NOT_SPECIFIED");
            this.L_BootloaderV.Text = JT_SR.GetString("C_NOT_SPECIFIED");
            this.L_BuildV.Text = JT_SR.GetString("C_NOT_SPECIFIED");
            this.L_ComProtocolV.Text = JT_SR.GetString("C_NOT_SPECIFIED");
            this.L_HardwareV.Text = JT_SR.GetString("C_NOT_SPECIFIED");
            this.L_IMEIV.Text = JT_SR.GetString("C_NOT_SPECIFIED");
            this.L_GSMVersionV.Text = JT_SR.GetString("C_NOT_SPECIFIED");
            this.L_KeyboardV.Text = JT_SR.GetString("C_NOT_SPECIFIED");
            this.L_LanguagesV.Text = JT_SR.GetString("C_NOT_SPECIFIED");

            this.CB_SilentMode.Checked = true;
            this.CB_ShowNetName.Checked = true;
            this.CB_StatusReports.Checked = true;

            this.CB_AutomaticSMSErasing.Checked = true;
            this.CB_AutopowerON.Checked = true;
            this.CB_HeadSetConnected.Checked = true;
            this.CB_HeadSetSwitch.Checked = true;
            this.CB_KeyboardAutorepeate.Checked = true;
            this.CB_LongSMSConfirmation.Checked = true;

            // Preset to TONE_LIMIT, 1, before device values arrive; the inline comments note that
            // out-of-range values make the track bar throw.
            this.TB_EXT_TONESMAC.Value = TONE_LIMIT;            // je min v C# limit, ktory je mozne nastavit, preto ak nastavime max na back light hodnotu, tak to vyhodi vynimku

            this.TB_HANDSFREE_TONESMAC.Value = TONE_LIMIT;      // je min v C# limit, ktory je mozne nastavit, preto ak nastavime max na back light hodnotu, tak to vyhodi vynimku

            this.TB_HANDSET_TONESMAC.Value = TONE_LIMIT;        // je min v C# limit, ktory je mozne nastavit, preto ak nastavime max na back light hodnotu, tak to vyhodi vynimku

            this.TB_SMS_VOLUMEMAC.Value = TONE_LIMIT;

            this.TB_RING_VOLUMEMAC.Value = TONE_LIMIT;
        }

        #region Events (delete)

        private void ProgrammableChannel_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_ReadOperation == false)
            {
                // The button turns green only when it becomes checked while red; any other change
                // turns it red.
                if ((((CheckButton)sender).Checked == true) && (((CheckButton)sender).Appearance.BackColor == Color.Tomato))
                {
                    ((CheckButton)sender).Appearance.BackColor = Color.LimeGreen;
                }
                else
                {
                    ((CheckButton)sender).Appearance.BackColor = Color.Tomato;
                }

                // Any sender other than the X button is treated as channel Y.
                if (((CheckButton)sender) == this.PgXChBut)
                {
                    // Index 0 is channel X and index 1 channel Y, matching CHANNEL_X and
                    // CHANNEL_Y.
                    m_Config.ProgrammableChannelsUsage[0] = this.PgXChBut.Checked;
                }
                else
                {
                    m_Config.ProgrammableChannelsUsage[1] = this.PgYChBut.Checked;
                }

                m_DataModified = true;
                BT_Apply.Enabled = true;
            }
        }

        private void ProgrammableChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.m_ReadOperation == false)
            {
                if (sender == this.PgXCBox)
                {
                    ReconfigureProgrammableChannels(sender, CHANNEL_X);
                }
                else
                {
                    ReconfigureProgrammableChannels(sender, CHANNEL_Y);
                }

                m_DataModified = true;
                BT_Apply.Enabled = true;
            }
        }

        private void AddPhoneBut_Click(object sender, EventArgs e)
        {
            // The width leaves room for a vertical scroll bar and the panel padding on both sides;
            // each new number is placed 31 pixels down, below the add button panel.
            ControlExtended.AddControl(new PhoneNumber(), new Size(this.SC_PhoneNumbersList.Size.Width - SystemInformation.VerticalScrollBarWidth - this.panelControl1.Padding.Left * 2, 220), new Point(2, 31), this.SC_PhoneNumbersList, true);
        }

        #endregion

        #region BW events

        /// <summary>
        /// Streda, 3 Dec 2014
        /// BW event: Loop, ktory vykonava "background" operacie. Table of codes: 0: Get config,
        /// 1: Set config, 2: Baudrate, 3: Set config + factory defaults.
        /// Pondelok, 2 Feb 2015
        /// </summary>
        void BW_Communication_DoWork(object sender, DoWorkEventArgs e)
        {
            // Must be cleared before each pass so the frame is rebuilt from current device data,
            // for reads and writes alike.
            m_MDLConfigInformation.IsRead = false;         // je potrebne nagenerovat aktualne data pre zariadenie => jeho stav / config (vid cGDP04Config::UpdateBasicDevInfoFrame)
            if ((int)e.Argument == BW_BACKGROUND_OPERATION_GETCONFIG)
            {
                this.m_Device.GetFrame_GDP04(this.m_MDLConfigInformation);
                this.m_Device.GetFrame0x200(eAdressingMode.BSN);                             // Not work with installation at all

                // Fixed room for 255 devices, indexed from zero relative to each location's base
                // address; a later location overwrites slots filled by an earlier one.
                m_RFDevices = new cRFDevice[0xFF];
                cRFDeviceAddList rfDevList = new cRFDeviceAddList();
                int baseRFAddr, noOfRFDevs;
                List<int> list = m_Device.GetExternalRFDevListAddress();

                #region reading external devs

                foreach (int control in list)
                {
                    m_Device.GetFrame0x210(eAdressingMode.BSN, control);

                    baseRFAddr = m_Device.MoreLocations.RFLocations[control].BaseRFAddress;
                    noOfRFDevs = m_Device.MoreLocations.RFLocations[control].NumOfRFDevices;

                    // Walks addresses baseRFAddr to baseRFAddr + noOfRFDevs - 1; with base 16 and
                    // 3 devices that is 16, 17 and 18, stored at slots 0, 1 and 2.
                    for (int i = baseRFAddr; i < baseRFAddr + noOfRFDevs; i++)
                    {
                        m_Device.GetFrame0x213(0, 0, i); // akutalizuje device na vsetky ulozene RFzariadenia v moreLocations.lstRFLocations => vytiahne kazdy RF dev -> ID a type, ignoruje description. prva hodnota RF pointera smeruje k LocationControl, kde je ulozena informacia o danom RF dev, a druha informacia v tomto prevode je informacia o RF dev family code (ID kod)

                        m_RFDevices[i - baseRFAddr] = m_Device.RFDevicesOnLocation.RFAddressSpace.PointerToRFDeviceAtAddr(i); // zo vsetkych list-ov v RFAddressSpace-e vytiahne specificky RF dev na danej adrese
                        // Every device read back must carry a positive ID code.
                        TDLib.AssertX(m_RFDevices[i - baseRFAddr].IDCode > 0, APPLICATION_MODULE_NAME, "Gon 1");

                        rfDevList.Add(m_RFDevices[i - baseRFAddr]);                          // zoradi vsetky RF dev zariadenia na BUS-e a ulozi do listu
                    }
                }
                #endregion

                // The device list is published only while the port is still open, so a dropped
                // link keeps the previous list.
                if (m_Device.PortOpenFlag == true)
                {
                    this.m_Device.GetFrame_Channel0(0);    // 8 programmable val (vid teams "Mi-6-INT+ parameters")
                    this.m_Device.GetFrame_Channel1(1);

                    this.m_CLRFDevices = rfDevList;
                }
            }
            else
            {
                // Every argument other than GETCONFIG writes the main frame; the channel frames
                // and the final device update follow only for SETCONFIG.
                this.m_Device.SetFrame_GDP04(this.m_MDLConfigInformation, true);
                if ((int)e.Argument == BW_BACKGROUND_OPERATION_SETCONFIG)
                {
                    this.m_Device.SetFrame_Channel0(0, m_MDLConfigInformation.ProgrammableChannelsModes[0], m_MDLConfigInformation.ProgrammableChannelsUsage[0]);
                    this.m_Device.SetFrame_Channel1(1, m_MDLConfigInformation.ProgrammableChannelsModes[1], m_MDLConfigInformation.ProgrammableChannelsUsage[1]);
                    this.m_Device.UpdateModifiedConfig(OutputStationLib.UpdateMode.UM_WRITE_TO_DEVICE);
                }
            }
            // The argument is echoed as the result so the completion handler knows which operation
            // finished.
            e.Result = e.Argument;
        }

        private void BW_Communication_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                // Controls are filled from the device for both reads and writes, so after Apply
                // the panel shows what the device model now holds.
                if (((int)e.Result == BW_BACKGROUND_OPERATION_GETCONFIG) || ((int)e.Result == BW_BACKGROUND_OPERATION_SETCONFIG))
                {
                    this.L_SoftwareV.Text = m_Device.SWVersion.Version.Instruction;
                    this.L_BootloaderV.Text = m_Device.BootLoaderVersion.Version.Instruction;
                    this.L_BuildV.Text = m_Device.MCUVersion.BuildNumber.ToString();
                    this.L_ComProtocolV.Text = m_Device.SWVersion.Version.Instruction;
                    this.L_HardwareV.Text = m_Device.HWVersion.Version.Instruction;
                    this.L_IMEIV.Text = m_MDLConfigInformation.IMEI;
                    this.L_GSMVersionV.Text = m_MDLConfigInformation.GSMSWVersion;
                    this.L_KeyboardV.Text = m_MDLConfigInformation.KeyboardVer.ToString("X4");
                    this.L_LanguagesV.Text = m_MDLConfigInformation.LanguageVersion.ToString();

                    // Placed 5 pixels below the communication box, whose height is fixed in the
                    // designer.
                    this.GB_LanguagesInfo.Location = new Point(this.GB_LanguagesInfo.Location.X, this.GB_CommunicationInfo.Bottom + 5);

                    // Set current date
                    m_AppDateTime = m_MDLConfigInformation.BaseDateTime.ToDateTime;

                    this.DT_RealTimeClock.Value = m_AppDateTime;

                    this.CB_LanguagesDX.Text = ((DDList)CB_LanguagesDX.Properties.Items).GetItemText(m_MDLConfigInformation.Language);
                    // Called by hand because setting Text above may not raise SelectedIndexChanged
                    // when the index is unchanged.
                    CB_LanguagesDX_SelectedIndexChanged(null, new EventArgs());

                    this.TB_SMSCentreNr.Text = m_MDLConfigInformation.SMSCenterNumber.ToString();
                    this.CB_ValidityDX.Text = ((DDList)CB_ValidityDX.Properties.Items).GetItemText(m_MDLConfigInformation.ValidityPeriod);
                    this.CB_StatusReports.Checked = m_MDLConfigInformation.SMSStatusReport;

                    this.CB_SilentMode.Checked = m_MDLConfigInformation.SilentMode;

                    // The keyboard sounds list is zero-based while the stored value is one-based,
                    // so 1 maps to the first item; ReloadLanguageCaptions uses the same offset.
                    this.CB_KeyboardSoundsDX.Text = ((DDList)CB_KeyboardSoundsDX.Properties.Items).GetItemText(m_MDLConfigInformation.KeyboardClicks - 1);

                    this.TB_RING_VOLUMEMAC.Value = m_MDLConfigInformation.Tunes.RingVolume;
                    NUD_RING_MELODYDX.Text = m_MDLConfigInformation.Tunes.RingMelody.ToString();

                    this.TB_SMS_VOLUMEMAC.Value = m_MDLConfigInformation.Tunes.SMSVolume;
                    NUD_SMS_MELODYDX.Text = m_MDLConfigInformation.Tunes.SMSMelody.ToString();

                    this.TB_HANDSET_SPEAKERMAC.Value = m_MDLConfigInformation.Tunes.InternalHandsetSpeaker;
                    this.TB_HANDSET_MICROPHONEMAC.Value = m_MDLConfigInformation.Tunes.InternalHandsetMicrophone;
                    this.TB_HANDSET_TONESMAC.Value = m_MDLConfigInformation.Tunes.InternalHandsetTones;

                    this.TB_HANDSFREE_SPEAKERMAC.Value = m_MDLConfigInformation.Tunes.SpeakerPhone;
                    this.TB_HANDSFREE_MICROPHONEMAC.Value = m_MDLConfigInformation.Tunes.MicrophonePhone;
                    this.TB_HANDSFREE_TONESMAC.Value = m_MDLConfigInformation.Tunes.SpeakerPhoneTones;

                    this.TB_EXT_SPEAKERMAC.Value = m_MDLConfigInformation.Tunes.ExternalSpeaker;
                    this.TB_EXT_MICROPHONEMAC.Value = m_MDLConfigInformation.Tunes.ExternalMicrophone;
                    this.TB_EXT_TONESMAC.Value = m_MDLConfigInformation.Tunes.ExternalTones;

                    this.TB_ContrastMAC.Value = m_MDLConfigInformation.Tunes.Contrast;
                    this.TB_BackLightACMAC.Value = m_MDLConfigInformation.Tunes.BackLightAC;
                    this.TB_BackLightBatteryMAC.Value = m_MDLConfigInformation.Tunes.BackLightBattery;
                    this.TB_BackLightDimmedACMAC.Value = m_MDLConfigInformation.Tunes.BackLightDimmedAC;
                    this.TB_BackLightDimmedBatteryMAC.Value = m_MDLConfigInformation.Tunes.BackLightDimmedBattery;

                    this.CB_ShowNetName.Checked = m_MDLConfigInformation.ShowNetName;
                    this.CB_AutomaticSMSErasing.Checked = m_MDLConfigInformation.AutoErasingSMS;
                    this.CB_AutopowerON.Checked = m_MDLConfigInformation.AutoPowerOn;
                    this.CB_HeadSetConnected.Checked = m_MDLConfigInformation.HeadSet;
                    this.CB_HeadSetSwitch.Checked = m_MDLConfigInformation.HeadSetSwitch;
                    this.CB_KeyboardAutorepeate.Checked = m_MDLConfigInformation.KeyboardAutorepeat;
                    this.CB_LongSMSConfirmation.Checked = m_MDLConfigInformation.LongSMSConfirmation;
                    this.emergencySMSTE.Text = m_MDLConfigInformation.SOSText;

                    // Each parsed number gets a row 190 pixels below the previous one, starting at
                    // 31 under the add button; index counts every entry, so an entry that fails to
                    // parse still leaves a gap.
                    for (int c = this.SC_PhoneNumbersList.Controls.Count - 1; c >= 0; c--)
                        if (this.SC_PhoneNumbersList.Controls[c] is PhoneNumber)
                            this.SC_PhoneNumbersList.Controls[c].Dispose();
                    long myNumber = 0;
                    int index = -1;
                    foreach (string tmpNum in m_MDLConfigInformation.EmergencyPhoneNumbers)
                    {
                        index ++;
                        if (long.TryParse(tmpNum, out myNumber))
                            ControlExtended.AddControl(new PhoneNumber(index, Convert.ToInt64(tmpNum)),
                                new Point(2, 31 + index * 190),
                                this.SC_PhoneNumbersList,
                                true);
                    }
                    
                    // With no external devices read, one empty entry is added as if the add button
                    // had been pressed.
                    for (int c = this.xtraScrollableControl1.Controls.Count - 1; c >= 0; c--)
                        if (this.xtraScrollableControl1.Controls[c] is ucExternalDevice)
                            this.xtraScrollableControl1.Controls[c].Dispose();
                    if (m_CLRFDevices.Items.Count == 0)
                        AddRFDevBut_Click(null, new EventArgs());
                    else
                    {
                        for (int i = 0; i < m_CLRFDevices.Items.Count; i++)
                        {
                            ucExternalDevice ed = new ucExternalDevice();
                            ed.RFId = m_CLRFDevices.Items[i].Address;
                            ed.SerialNumber = m_CLRFDevices.Items[i].SerialNumber;
                            if (m_CLRFDevices.Items[i].Type == eRFDevice.Perimeter)
                                ed.RFDevType = ucExternalDevice.eRFDevType.PerimeterDevice;
                            else
                                ed.RFDevType = ucExternalDevice.eRFDevType.Keyboard;
                            int ctrlLoc;
                            RFDeviceLocation rfLoc;
                            m_Device.GetRFDeviceLocation(m_CLRFDevices.Items[i].Address, out ctrlLoc, out rfLoc);
                            ed.RFLocation = rfLoc;
                            ed.Criticality = m_CLRFDevices.Items[i].Priority;
                            ed.ControlLocation = ctrlLoc;

                            // Rows are stacked at a fixed step given by
                            // ucExternalDevice.THEPTRICKIS.
                            ControlExtended.AddControl(ed, new Point(0, i * ucExternalDevice.THEPTRICKIS), this.xtraScrollableControl1, true);
                        }
                    }
                }

                InitFrame();
                this.NameLbl.Location = new Point(this.PgXChBut.Right + 5, this.NameLbl.Location.Y);

                // Only a read resets the modified flags and error label; after a write they keep
                // whatever Apply left.
                if (m_ReadOperation)
                {
                    LC_Error.Text = string.Empty;
                    m_DataModified = false;
                    m_ReadOperation = false;
                    m_CPUModified = false;
                    UInt64 addr = m_Device.Address.BSN;
                    string imei = this.L_IMEIV.Text;
                    // The window is created here and its event is hooked so that closing it with
                    // exit copies its values back through SetCPUConfigValues.
                    ucHSPWindow tmp = new ucHSPWindow(addr, imei);  //pozor, vola locationAround a inShutdown => da sa poslat na CC aj LocAround aj shutDown za riadok => spravit halfSleepPulse
                    tmp.myEvent += new ucHSPWindow.SomethingChanged(tmp_myEvent);
                }
            }
            else
            {
                m_ReadOperation = false;
                // Null reference exception o_O!
                if (e.Error is NullReferenceException)
                    MessageBox.Show(String.Format(JT_SR.GetString("IMP_DEVCOMMFAILTIMEOUT"), m_Config.Device.CommPort.Port), JT_SR.GetString("MBX_DEVCOMMERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    UDebug.Error.AddException(e.Error, String.Format(JT_SR.GetString("IMP_DEVCOMMEXCEPTION"), m_Config.Device.CommPort.Port));
            }

        }

        void tmp_myEvent(object sender, ucHSPWindow.ucHSPArgs e)
        {
            switch (e.newResult)
            {
                case ucHSPWindow.ucHSPArgs.HSPClosing.HSP_EXIT:
                    SetCPUConfigValues((ucHSPWindow)sender);
                    break;
                case ucHSPWindow.ucHSPArgs.HSPClosing.HSP_CANCEL:
                    break;
            }
        }

        #region "Pomocne funkcie"

        void rfForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            SetCPUConfigValues((ucHSPWindow)sender);
        }

        private void SetCPUConfigValues(ucHSPWindow inForm)
        {
            byte result;
            // Nothing is copied unless the window set safeToSLPMessage.
            if (inForm.safeToSLPMessage != null)
            {
                m_Config.MDLConfigInformation.SOSText = inForm.configGSMRMG101.ActionSosTE.Text;
                string buf = inForm.configGSMRMG101.DetermineServiceCenterNumber();
                
                int stateID = inForm.configGSMRMG101.stateID;
                m_Config.MDLConfigInformation.MyCountry_ID = stateID;
                
                // The service centre buffer must be exactly seven characters and yield a positive
                // value, otherwise an exception is thrown and no later field in this method is
                // set.
                if ((buf != null) && (buf.Length == 7) && (Convert.ToInt64(new string(new char[] { buf[6], buf[5], buf[4], buf[3], buf[2], buf[1], buf[0] })) > 0))
                    m_Config.MDLConfigInformation.SMSCenterNumber = Convert.ToUInt64(new string(new char[] { buf[6], buf[5], buf[4], buf[3], buf[2], buf[1], buf[0] }));
                else
                    throw new Exception("ServiceCenter number is wrong! Exact number must be found in documentation to product.");

                m_Config.MDLConfigInformation.ICCIDNumber = inForm.configGSMRMG101.CurrentICCID;
                m_Config.MDLConfigInformation.IMSINumber = inForm.configGSMRMG101.CurrentIMSI;

                string turbo = "+420";
                // Drops the first four characters of the IMEI label, the length of "+420"; a
                // shorter text makes Remove throw.
                m_Config.MDLConfigInformation.MUTALicence = this.L_IMEIV.Text.Remove(0, turbo.Length);

                result = inForm.configGSMRMG101.WriteIOExtenderRegsiters();

                m_Config.MDLConfigInformation.UpdateDate = inForm.configGSMRMG101.upgradeDate; // or aftrer SetCPUConfig ...

                // Po tomto nasleduje zapis do EEPROM
                this.m_CPUModified = true;              // Nastavi  sa opat, ked uz bolo "SetCPUConfig" raz uspesne
                this.m_DataModified = true;
                this.BT_Apply.Enabled = true;
            }
        }
        #endregion
        #endregion

        #region Component Designer generated code

*/
        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FPhoneConfiguration));
            this.ribbonToolbar = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.BT_Apply = new DevExpress.XtraBars.BarButtonItem();
            this.BEI_ProgressBar = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemMarqueeProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar();
            this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.BT_Refresh1 = new DevExpress.XtraBars.BarButtonItem();
            this.RP_EYE02Config = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.RPG_Config = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar1 = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barEditItem2 = new DevExpress.XtraBars.BarEditItem();
            this.TC_Configuration = new DevExpress.XtraTab.XtraTabControl();
            this.TP_PhoneInfo = new DevExpress.XtraTab.XtraTabPage();
            this.GB_LanguagesInfo = new DevExpress.XtraEditors.GroupControl();
            this.L_LanguagesV = new System.Windows.Forms.Label();
            this.L_Languages = new System.Windows.Forms.Label();
            this.GB_CommunicationInfo = new DevExpress.XtraEditors.GroupControl();
            this.L_ComProtocolV = new System.Windows.Forms.Label();
            this.L_ComProtocol = new System.Windows.Forms.Label();
            this.GB_BasicInfo = new DevExpress.XtraEditors.GroupControl();
            this.L_IMEIV = new System.Windows.Forms.Label();
            this.L_IMEI = new System.Windows.Forms.Label();
            this.L_GSMVersionV = new System.Windows.Forms.Label();
            this.L_GSMVersion = new System.Windows.Forms.Label();
            this.L_BuildV = new System.Windows.Forms.Label();
            this.L_Build = new System.Windows.Forms.Label();
            this.L_HardwareV = new System.Windows.Forms.Label();
            this.L_Hardware = new System.Windows.Forms.Label();
            this.L_KeyboardV = new System.Windows.Forms.Label();
            this.L_Keyboard = new System.Windows.Forms.Label();
            this.L_BootloaderV = new System.Windows.Forms.Label();
            this.L_Bootloader = new System.Windows.Forms.Label();
            this.L_SoftwareV = new System.Windows.Forms.Label();
            this.L_Software = new System.Windows.Forms.Label();
            this.TP_PhoneSettings = new DevExpress.XtraTab.XtraTabPage();
            this.SB_ConfigureInternet = new DevExpress.XtraEditors.SimpleButton();
            this.GB_DateTime = new DevExpress.XtraEditors.GroupControl();
            this.BT_CurrentTimeDE = new DevExpress.XtraEditors.SimpleButton();
            this.L_DateTime = new System.Windows.Forms.Label();
            this.DT_RealTimeClock = new System.Windows.Forms.DateTimePicker();
            this.GB_Language = new DevExpress.XtraEditors.GroupControl();
            this.CB_LanguagesDX = new DevExpress.XtraEditors.ComboBoxEdit();
            this.L_SelectLanguage = new System.Windows.Forms.Label();
            this.GB_MessageSettings = new DevExpress.XtraEditors.GroupControl();
            this.CB_ValidityDX = new DevExpress.XtraEditors.ComboBoxEdit();
            this.L_SMSCentre = new System.Windows.Forms.Label();
            this.TB_SMSCentreNr = new System.Windows.Forms.TextBox();
            this.L_Validity = new System.Windows.Forms.Label();
            this.CB_StatusReports = new System.Windows.Forms.CheckBox();
            this.TP_Volume = new DevExpress.XtraTab.XtraTabPage();
            this.GB_EXTERNAL_PHONE = new DevExpress.XtraEditors.GroupControl();
            this.ExtToneLbl = new System.Windows.Forms.Label();
            this.ExtSpeakerLbl = new System.Windows.Forms.Label();
            this.ExtMicrophoneLbl = new System.Windows.Forms.Label();
            this.L_EXT_TONES = new System.Windows.Forms.Label();
            this.TB_EXT_TONESMAC = new CybeRa.Components.TrackBar.MACTrackBar();
            this.L_EXT_MAX = new System.Windows.Forms.Label();
            this.L_EXT_MIN = new System.Windows.Forms.Label();
            this.TB_EXT_SPEAKERMAC = new CybeRa.Components.TrackBar.MACTrackBar();
            this.L_EXT_MICROPHONE = new System.Windows.Forms.Label();
            this.L_EXT_SPEAKER = new System.Windows.Forms.Label();
            this.TB_EXT_MICROPHONEMAC = new CybeRa.Components.TrackBar.MACTrackBar();
            this.GB_HANDSFREE = new DevExpress.XtraEditors.GroupControl();
            this.HandsfreeToneLbl = new System.Windows.Forms.Label();
            this.HandsfreeSpeakerLbl = new System.Windows.Forms.Label();
            this.HandsfreeMicrophoneLbl = new System.Windows.Forms.Label();
            this.L_HANDSFREE_TONES = new System.Windows.Forms.Label();
            this.L_HANDSFREE_MAX = new System.Windows.Forms.Label();
            this.L_HANDSFREE_MIN = new System.Windows.Forms.Label();
            this.L_HANDSFREE_MICROPHONE = new System.Windows.Forms.Label();
            this.L_HANDSFREE_SPEAKER = new System.Windows.Forms.Label();
            this.TB_HANDSFREE_MICROPHONEMAC = new CybeRa.Components.TrackBar.MACTrackBar();
            this.TB_HANDSFREE_TONESMAC = new CybeRa.Components.TrackBar.MACTrackBar();
            this.TB_HANDSFREE_SPEAKERMAC = new CybeRa.Components.TrackBar.MACTrackBar();
            this.GB_HANDY = new DevExpress.XtraEditors.GroupControl();
            this.HandsetToneLbl = new System.Windows.Forms.Label();
            this.HandsetSpeakerLbl = new System.Windows.Forms.Label();
            this.HandsetMicrophoneLbl = new System.Windows.Forms.Label();
            this.L_HANDSET_TONES = new System.Windows.Forms.Label();
            this.L_HANDSET_MAX = new System.Windows.Forms.Label();
            this.L_HANDSET_MIN = new System.Windows.Forms.Label();
            this.L_HANDSET_MICROPHONE = new System.Windows.Forms.Label();
            this.L_HANDSET_SPEAKER = new System.Windows.Forms.Label();
            this.TB_HANDSET_MICROPHONEMAC = new CybeRa.Components.TrackBar.MACTrackBar();
            this.TB_HANDSET_TONESMAC = new CybeRa.Components.TrackBar.MACTrackBar();
            this.TB_HANDSET_SPEAKERMAC = new CybeRa.Components.TrackBar.MACTrackBar();
            this.GB_SMS = new DevExpress.XtraEditors.GroupControl();
            this.NUD_SMS_MELODYDX = new DevExpress.XtraEditors.SpinEdit();
            this.SMSVolumeLbl = new System.Windows.Forms.Label();
            this.L_SMS_MAX = new System.Windows.Forms.Label();
            this.TB_SMS_VOLUMEMAC = new CybeRa.Components.TrackBar.MACTrackBar();
            this.L_SMS_MIN = new System.Windows.Forms.Label();
            this.L_SMS_VOLUME = new System.Windows.Forms.Label();
            this.L_SMS_MELODY = new System.Windows.Forms.Label();
            this.GB_KeyBoard = new DevExpress.XtraEditors.GroupControl();
            this.CB_KeyboardSoundsDX = new DevExpress.XtraEditors.ComboBoxEdit();
            this.L_KeyboardSounds = new System.Windows.Forms.Label();
            this.GB_General = new DevExpress.XtraEditors.GroupControl();
            this.CB_SilentMode = new System.Windows.Forms.CheckBox();
            this.GB_Ring = new DevExpress.XtraEditors.GroupControl();
            this.NUD_RING_MELODYDX = new DevExpress.XtraEditors.SpinEdit();
            this.RingVolumeLbl = new System.Windows.Forms.Label();
            this.L_RING_MAX = new System.Windows.Forms.Label();
            this.TB_RING_VOLUMEMAC = new CybeRa.Components.TrackBar.MACTrackBar();
            this.L_RING_MIN = new System.Windows.Forms.Label();
            this.L_RING_VOLUME = new System.Windows.Forms.Label();
            this.L_RING_MELODY = new System.Windows.Forms.Label();
            this.TP_Display = new DevExpress.XtraTab.XtraTabPage();
            this.GB_ContrastSettings = new DevExpress.XtraEditors.GroupControl();
            this.ContrastLbl = new System.Windows.Forms.Label();
            this.L_MaxContrast = new System.Windows.Forms.Label();
            this.TB_ContrastMAC = new CybeRa.Components.TrackBar.MACTrackBar();
            this.L_MinContrast = new System.Windows.Forms.Label();
            this.L_Contrast = new System.Windows.Forms.Label();
            this.GB_BackLight = new DevExpress.XtraEditors.GroupControl();
            this.DimmBatteryLbl = new System.Windows.Forms.Label();
            this.DimmACLbl = new System.Windows.Forms.Label();
            this.BatteryLbl = new System.Windows.Forms.Label();
            this.TB_BackLightDimmedBatteryMAC = new CybeRa.Components.TrackBar.MACTrackBar();
            this.TB_BackLightDimmedACMAC = new CybeRa.Components.TrackBar.MACTrackBar();
            this.TB_BackLightBatteryMAC = new CybeRa.Components.TrackBar.MACTrackBar();
            this.ACLbl = new System.Windows.Forms.Label();
            this.TB_BackLightACMAC = new CybeRa.Components.TrackBar.MACTrackBar();
            this.L_DimmedBattery = new System.Windows.Forms.Label();
            this.L_DimmedAC = new System.Windows.Forms.Label();
            this.L_MaxDisplay = new System.Windows.Forms.Label();
            this.L_MinDisplay = new System.Windows.Forms.Label();
            this.L_AC = new System.Windows.Forms.Label();
            this.L_Battery = new System.Windows.Forms.Label();
            this.CB_ShowNetName = new System.Windows.Forms.CheckBox();
            this.TP_Advanced = new DevExpress.XtraTab.XtraTabPage();
            this.CB_HeadSetConnected = new System.Windows.Forms.CheckBox();
            this.CB_HeadSetSwitch = new System.Windows.Forms.CheckBox();
            this.CB_KeyboardAutorepeate = new System.Windows.Forms.CheckBox();
            this.CB_AutopowerON = new System.Windows.Forms.CheckBox();
            this.CB_LongSMSConfirmation = new System.Windows.Forms.CheckBox();
            this.CB_AutomaticSMSErasing = new System.Windows.Forms.CheckBox();
            this.TP_ExternalDevices = new DevExpress.XtraTab.XtraTabPage();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.GB_EmergencySMSTE = new DevExpress.XtraEditors.GroupControl();
            this.emergencySMSTE = new DevExpress.XtraEditors.TextEdit();
            this.GB_EmergencyPhoneNumbers = new DevExpress.XtraEditors.GroupControl();
            this.SC_PhoneNumbersList = new DevExpress.XtraEditors.XtraScrollableControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.AddPhoneBut = new DevExpress.XtraEditors.SimpleButton();
            this.GB_RemoteControls = new DevExpress.XtraEditors.GroupControl();
            this.SC_ExternalDevicesList = new DevExpress.XtraEditors.XtraScrollableControl();
            this.PC_AddCtrl = new DevExpress.XtraEditors.PanelControl();
            this.AddRFDevBut = new DevExpress.XtraEditors.SimpleButton();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.GB_ExternalDevs = new DevExpress.XtraEditors.GroupControl();
            this.NameLbl = new DevExpress.XtraEditors.LabelControl();
            this.PgYChBut = new DevExpress.XtraEditors.CheckButton();
            this.PgXChBut = new DevExpress.XtraEditors.CheckButton();
            this.PgYCBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.PgXCBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.PGYNameTE = new DevExpress.XtraEditors.TextEdit();
            this.PGXNameTE = new DevExpress.XtraEditors.TextEdit();
            this.PgYLbl = new DevExpress.XtraEditors.LabelControl();
            this.PgXLbl = new DevExpress.XtraEditors.LabelControl();
            this.BW_Communication = new System.ComponentModel.BackgroundWorker();
            this.LC_Error = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonToolbar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMarqueeProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TC_Configuration)).BeginInit();
            this.TC_Configuration.SuspendLayout();
            this.TP_PhoneInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GB_LanguagesInfo)).BeginInit();
            this.GB_LanguagesInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GB_CommunicationInfo)).BeginInit();
            this.GB_CommunicationInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GB_BasicInfo)).BeginInit();
            this.GB_BasicInfo.SuspendLayout();
            this.TP_PhoneSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GB_DateTime)).BeginInit();
            this.GB_DateTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GB_Language)).BeginInit();
            this.GB_Language.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CB_LanguagesDX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GB_MessageSettings)).BeginInit();
            this.GB_MessageSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CB_ValidityDX.Properties)).BeginInit();
            this.TP_Volume.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GB_EXTERNAL_PHONE)).BeginInit();
            this.GB_EXTERNAL_PHONE.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GB_HANDSFREE)).BeginInit();
            this.GB_HANDSFREE.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GB_HANDY)).BeginInit();
            this.GB_HANDY.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GB_SMS)).BeginInit();
            this.GB_SMS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_SMS_MELODYDX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GB_KeyBoard)).BeginInit();
            this.GB_KeyBoard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CB_KeyboardSoundsDX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GB_General)).BeginInit();
            this.GB_General.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GB_Ring)).BeginInit();
            this.GB_Ring.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_RING_MELODYDX.Properties)).BeginInit();
            this.TP_Display.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GB_ContrastSettings)).BeginInit();
            this.GB_ContrastSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GB_BackLight)).BeginInit();
            this.GB_BackLight.SuspendLayout();
            this.TP_Advanced.SuspendLayout();
            this.TP_ExternalDevices.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GB_EmergencySMSTE)).BeginInit();
            this.GB_EmergencySMSTE.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.emergencySMSTE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GB_EmergencyPhoneNumbers)).BeginInit();
            this.GB_EmergencyPhoneNumbers.SuspendLayout();
            this.SC_PhoneNumbersList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GB_RemoteControls)).BeginInit();
            this.GB_RemoteControls.SuspendLayout();
            this.SC_ExternalDevicesList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PC_AddCtrl)).BeginInit();
            this.PC_AddCtrl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GB_ExternalDevs)).BeginInit();
            this.GB_ExternalDevs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PgYCBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PgXCBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PGYNameTE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PGXNameTE.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonToolbar
            // 
            this.ribbonToolbar.ApplicationButtonText = null;
            this.ribbonToolbar.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
            new DevExpress.XtraBars.BarManagerCategory("Folder", new System.Guid("35ab20f0-5fbe-43b5-928d-b80dc67c069d")),
            new DevExpress.XtraBars.BarManagerCategory("Message", new System.Guid("b43a67d0-5c16-4815-a4e3-a9b28cc3f42c"))});
            this.ribbonToolbar.ExpandCollapseItem.Id = 0;
            this.ribbonToolbar.ExpandCollapseItem.Name = "";
            this.ribbonToolbar.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonToolbar.ExpandCollapseItem,
            this.BT_Apply,
            this.BEI_ProgressBar,
            this.barEditItem1,
            this.BT_Refresh1});
            this.ribbonToolbar.Location = new System.Drawing.Point(0, 0);
            this.ribbonToolbar.MaxItemId = 21;
            this.ribbonToolbar.Name = "ribbonToolbar";
            this.ribbonToolbar.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.RP_EYE02Config});
            this.ribbonToolbar.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMarqueeProgressBar1});
            this.ribbonToolbar.SelectedPage = this.RP_EYE02Config;
            this.ribbonToolbar.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
            this.ribbonToolbar.ShowToolbarCustomizeItem = false;
            this.ribbonToolbar.Size = new System.Drawing.Size(780, 96);
            this.ribbonToolbar.StatusBar = this.ribbonStatusBar1;
            this.ribbonToolbar.Toolbar.ShowCustomizeItem = false;
            this.ribbonToolbar.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // BT_Apply
            // 
            this.BT_Apply.Caption = "BT_Apply";
            this.BT_Apply.CategoryGuid = new System.Guid("35ab20f0-5fbe-43b5-928d-b80dc67c069d");
            this.BT_Apply.Glyph = global::CybeRa.UIBlocks.Configuration.GDP04.Properties.Resources.Apply_48;
            this.BT_Apply.Id = 2;
            this.BT_Apply.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F7);
            this.BT_Apply.Name = "BT_Apply";
            this.BT_Apply.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.BT_Apply.SmallWithoutTextWidth = 50;
            this.BT_Apply.SmallWithTextWidth = 10;
            this.BT_Apply.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BT_Apply_ItemClick);
            // 
            // BEI_ProgressBar
            // 
            this.BEI_ProgressBar.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.BEI_ProgressBar.Edit = this.repositoryItemMarqueeProgressBar1;
            this.BEI_ProgressBar.Id = 19;
            this.BEI_ProgressBar.Name = "BEI_ProgressBar";
            this.BEI_ProgressBar.Width = 150;
            // 
            // repositoryItemMarqueeProgressBar1
            // 
            this.repositoryItemMarqueeProgressBar1.Name = "repositoryItemMarqueeProgressBar1";
            // 
            // barEditItem1
            // 
            this.barEditItem1.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barEditItem1.Edit = null;
            this.barEditItem1.Id = 18;
            this.barEditItem1.Name = "barEditItem1";
            this.barEditItem1.Width = 150;
            // 
            // BT_Refresh1
            // 
            this.BT_Refresh1.Caption = "BT_Refresh1";
            this.BT_Refresh1.Glyph = global::CybeRa.UIBlocks.Configuration.GDP04.Properties.Resources.Refresh_48;
            this.BT_Refresh1.Id = 20;
            this.BT_Refresh1.Name = "BT_Refresh1";
            this.BT_Refresh1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.BT_Refresh1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BT_Refresh_ItemClick);
            // 
            // RP_EYE02Config
            // 
            this.RP_EYE02Config.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.RPG_Config});
            this.RP_EYE02Config.Name = "RP_EYE02Config";
            this.RP_EYE02Config.Text = "Controls";
            // 
            // RPG_Config
            // 
            this.RPG_Config.ItemLinks.Add(this.BT_Apply);
            this.RPG_Config.ItemLinks.Add(this.BT_Refresh1);
            this.RPG_Config.Name = "RPG_Config";
            this.RPG_Config.ShowCaptionButton = false;
            this.RPG_Config.Tag = "JT_CFE_GDP04Config";
            this.RPG_Config.Text = "RPG_Config";
            // 
            // ribbonStatusBar1
            // 
            this.ribbonStatusBar1.ItemLinks.Add(this.barEditItem1);
            this.ribbonStatusBar1.ItemLinks.Add(this.BEI_ProgressBar);
            this.ribbonStatusBar1.Location = new System.Drawing.Point(0, 663);
            this.ribbonStatusBar1.Name = "ribbonStatusBar1";
            this.ribbonStatusBar1.Ribbon = this.ribbonToolbar;
            this.ribbonStatusBar1.Size = new System.Drawing.Size(780, 27);
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Controls";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem1);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.ShowCaptionButton = false;
            this.ribbonPageGroup1.Tag = "JT_CFE_EYE02Config";
            this.ribbonPageGroup1.Text = "RPG_Config";
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "BT_Apply";
            this.barButtonItem1.CategoryGuid = new System.Guid("35ab20f0-5fbe-43b5-928d-b80dc67c069d");
            this.barButtonItem1.Id = 2;
            this.barButtonItem1.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F7);
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItem1.SmallWithoutTextWidth = 50;
            this.barButtonItem1.SmallWithTextWidth = 10;
            // 
            // barEditItem2
            // 
            this.barEditItem2.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barEditItem2.Edit = null;
            this.barEditItem2.Id = 18;
            this.barEditItem2.Name = "barEditItem2";
            this.barEditItem2.Width = 150;
            // 
            // TC_Configuration
            // 
            this.TC_Configuration.Location = new System.Drawing.Point(0, 96);
            this.TC_Configuration.MinimumSize = new System.Drawing.Size(700, 537);
            this.TC_Configuration.Name = "TC_Configuration";
            this.TC_Configuration.SelectedTabPage = this.TP_PhoneInfo;
            this.TC_Configuration.Size = new System.Drawing.Size(768, 537);
            this.TC_Configuration.TabIndex = 2;
            this.TC_Configuration.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.TP_PhoneInfo,
            this.TP_PhoneSettings,
            this.TP_Volume,
            this.TP_Display,
            this.TP_Advanced,
            this.TP_ExternalDevices});
            // 
            // TP_PhoneInfo
            // 
            this.TP_PhoneInfo.Controls.Add(this.GB_LanguagesInfo);
            this.TP_PhoneInfo.Controls.Add(this.GB_CommunicationInfo);
            this.TP_PhoneInfo.Controls.Add(this.GB_BasicInfo);
            this.TP_PhoneInfo.Name = "TP_PhoneInfo";
            this.TP_PhoneInfo.Size = new System.Drawing.Size(762, 510);
            this.TP_PhoneInfo.Text = "TP_PhoneInfo";
            // 
            // GB_LanguagesInfo
            // 
            this.GB_LanguagesInfo.Controls.Add(this.L_LanguagesV);
            this.GB_LanguagesInfo.Controls.Add(this.L_Languages);
            this.GB_LanguagesInfo.Location = new System.Drawing.Point(9, 267);
            this.GB_LanguagesInfo.Name = "GB_LanguagesInfo";
            this.GB_LanguagesInfo.Size = new System.Drawing.Size(492, 57);
            this.GB_LanguagesInfo.TabIndex = 2;
            this.GB_LanguagesInfo.Text = "GB_LanguagesInfo";
            // 
            // L_LanguagesV
            // 
            this.L_LanguagesV.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.L_LanguagesV.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.L_LanguagesV.Location = new System.Drawing.Point(172, 20);
            this.L_LanguagesV.Name = "L_LanguagesV";
            this.L_LanguagesV.Size = new System.Drawing.Size(315, 24);
            this.L_LanguagesV.TabIndex = 15;
            this.L_LanguagesV.Text = "L_LanguagesV";
            this.L_LanguagesV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // L_Languages
            // 
            this.L_Languages.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.L_Languages.Location = new System.Drawing.Point(3, 21);
            this.L_Languages.Name = "L_Languages";
            this.L_Languages.Size = new System.Drawing.Size(163, 23);
            this.L_Languages.TabIndex = 14;
            this.L_Languages.Text = "L_Languages";
            this.L_Languages.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // GB_CommunicationInfo
            // 
            this.GB_CommunicationInfo.Controls.Add(this.L_ComProtocolV);
            this.GB_CommunicationInfo.Controls.Add(this.L_ComProtocol);
            this.GB_CommunicationInfo.Location = new System.Drawing.Point(9, 196);
            this.GB_CommunicationInfo.Name = "GB_CommunicationInfo";
            this.GB_CommunicationInfo.Size = new System.Drawing.Size(492, 65);
            this.GB_CommunicationInfo.TabIndex = 1;
            this.GB_CommunicationInfo.Text = "GB_CommunicationInfo";
            // 
            // L_ComProtocolV
            // 
            this.L_ComProtocolV.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.L_ComProtocolV.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.L_ComProtocolV.Location = new System.Drawing.Point(174, 31);
            this.L_ComProtocolV.Name = "L_ComProtocolV";
            this.L_ComProtocolV.Size = new System.Drawing.Size(313, 32);
            this.L_ComProtocolV.TabIndex = 15;
            this.L_ComProtocolV.Text = "L_ComProtocolV";
            this.L_ComProtocolV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // L_ComProtocol
            // 
            this.L_ComProtocol.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.L_ComProtocol.Location = new System.Drawing.Point(6, 31);
            this.L_ComProtocol.Name = "L_ComProtocol";
            this.L_ComProtocol.Size = new System.Drawing.Size(162, 32);
            this.L_ComProtocol.TabIndex = 14;
            this.L_ComProtocol.Text = "L_ComProtocol";
            this.L_ComProtocol.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // GB_BasicInfo
            // 
            this.GB_BasicInfo.Controls.Add(this.L_IMEIV);
            this.GB_BasicInfo.Controls.Add(this.L_IMEI);
            this.GB_BasicInfo.Controls.Add(this.L_GSMVersionV);
            this.GB_BasicInfo.Controls.Add(this.L_GSMVersion);
            this.GB_BasicInfo.Controls.Add(this.L_BuildV);
            this.GB_BasicInfo.Controls.Add(this.L_Build);
            this.GB_BasicInfo.Controls.Add(this.L_HardwareV);
            this.GB_BasicInfo.Controls.Add(this.L_Hardware);
            this.GB_BasicInfo.Controls.Add(this.L_KeyboardV);
            this.GB_BasicInfo.Controls.Add(this.L_Keyboard);
            this.GB_BasicInfo.Controls.Add(this.L_BootloaderV);
            this.GB_BasicInfo.Controls.Add(this.L_Bootloader);
            this.GB_BasicInfo.Controls.Add(this.L_SoftwareV);
            this.GB_BasicInfo.Controls.Add(this.L_Software);
            this.GB_BasicInfo.Location = new System.Drawing.Point(9, 3);
            this.GB_BasicInfo.Name = "GB_BasicInfo";
            this.GB_BasicInfo.Size = new System.Drawing.Size(492, 187);
            this.GB_BasicInfo.TabIndex = 0;
            this.GB_BasicInfo.Text = "GB_BasicInfo";
            // 
            // L_IMEIV
            // 
            this.L_IMEIV.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.L_IMEIV.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.L_IMEIV.Location = new System.Drawing.Point(174, 163);
            this.L_IMEIV.Name = "L_IMEIV";
            this.L_IMEIV.Size = new System.Drawing.Size(297, 23);
            this.L_IMEIV.TabIndex = 29;
            this.L_IMEIV.Text = "L_IMEIV";
            this.L_IMEIV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // L_IMEI
            // 
            this.L_IMEI.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.L_IMEI.Location = new System.Drawing.Point(6, 163);
            this.L_IMEI.Name = "L_IMEI";
            this.L_IMEI.Size = new System.Drawing.Size(163, 23);
            this.L_IMEI.TabIndex = 28;
            this.L_IMEI.Text = "L_IMEI";
            this.L_IMEI.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // L_GSMVersionV
            // 
            this.L_GSMVersionV.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.L_GSMVersionV.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.L_GSMVersionV.Location = new System.Drawing.Point(174, 140);
            this.L_GSMVersionV.Name = "L_GSMVersionV";
            this.L_GSMVersionV.Size = new System.Drawing.Size(297, 23);
            this.L_GSMVersionV.TabIndex = 27;
            this.L_GSMVersionV.Text = "L_GSMVersionV";
            this.L_GSMVersionV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // L_GSMVersion
            // 
            this.L_GSMVersion.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.L_GSMVersion.Location = new System.Drawing.Point(5, 140);
            this.L_GSMVersion.Name = "L_GSMVersion";
            this.L_GSMVersion.Size = new System.Drawing.Size(163, 23);
            this.L_GSMVersion.TabIndex = 26;
            this.L_GSMVersion.Text = "L_GSMVersion";
            this.L_GSMVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // L_BuildV
            // 
            this.L_BuildV.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.L_BuildV.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.L_BuildV.Location = new System.Drawing.Point(174, 48);
            this.L_BuildV.Name = "L_BuildV";
            this.L_BuildV.Size = new System.Drawing.Size(297, 23);
            this.L_BuildV.TabIndex = 25;
            this.L_BuildV.Text = "L_BuildV";
            this.L_BuildV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // L_Build
            // 
            this.L_Build.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.L_Build.Location = new System.Drawing.Point(12, 48);
            this.L_Build.Name = "L_Build";
            this.L_Build.Size = new System.Drawing.Size(156, 23);
            this.L_Build.TabIndex = 24;
            this.L_Build.Text = "L_Build";
            this.L_Build.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // L_HardwareV
            // 
            this.L_HardwareV.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.L_HardwareV.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.L_HardwareV.Location = new System.Drawing.Point(174, 117);
            this.L_HardwareV.Name = "L_HardwareV";
            this.L_HardwareV.Size = new System.Drawing.Size(297, 23);
            this.L_HardwareV.TabIndex = 23;
            this.L_HardwareV.Text = "L_HardwareV";
            this.L_HardwareV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // L_Hardware
            // 
            this.L_Hardware.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.L_Hardware.Location = new System.Drawing.Point(5, 117);
            this.L_Hardware.Name = "L_Hardware";
            this.L_Hardware.Size = new System.Drawing.Size(163, 23);
            this.L_Hardware.TabIndex = 22;
            this.L_Hardware.Text = "L_Hardware";
            this.L_Hardware.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // L_KeyboardV
            // 
            this.L_KeyboardV.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.L_KeyboardV.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.L_KeyboardV.Location = new System.Drawing.Point(174, 94);
            this.L_KeyboardV.Name = "L_KeyboardV";
            this.L_KeyboardV.Size = new System.Drawing.Size(297, 23);
            this.L_KeyboardV.TabIndex = 21;
            this.L_KeyboardV.Text = "L_KeyboardV";
            this.L_KeyboardV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // L_Keyboard
            // 
            this.L_Keyboard.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.L_Keyboard.Location = new System.Drawing.Point(2, 94);
            this.L_Keyboard.Name = "L_Keyboard";
            this.L_Keyboard.Size = new System.Drawing.Size(166, 23);
            this.L_Keyboard.TabIndex = 20;
            this.L_Keyboard.Text = "L_Keyboard";
            this.L_Keyboard.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // L_BootloaderV
            // 
            this.L_BootloaderV.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.L_BootloaderV.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.L_BootloaderV.Location = new System.Drawing.Point(174, 71);
            this.L_BootloaderV.Name = "L_BootloaderV";
            this.L_BootloaderV.Size = new System.Drawing.Size(297, 23);
            this.L_BootloaderV.TabIndex = 19;
            this.L_BootloaderV.Text = "L_BootloaderV";
            this.L_BootloaderV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // L_Bootloader
            // 
            this.L_Bootloader.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.L_Bootloader.Location = new System.Drawing.Point(9, 71);
            this.L_Bootloader.Name = "L_Bootloader";
            this.L_Bootloader.Size = new System.Drawing.Size(159, 23);
            this.L_Bootloader.TabIndex = 18;
            this.L_Bootloader.Text = "L_Bootloader";
            this.L_Bootloader.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // L_SoftwareV
            // 
            this.L_SoftwareV.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.L_SoftwareV.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.L_SoftwareV.Location = new System.Drawing.Point(174, 25);
            this.L_SoftwareV.Name = "L_SoftwareV";
            this.L_SoftwareV.Size = new System.Drawing.Size(297, 23);
            this.L_SoftwareV.TabIndex = 17;
            this.L_SoftwareV.Text = "L_SoftwareV";
            this.L_SoftwareV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // L_Software
            // 
            this.L_Software.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.L_Software.Location = new System.Drawing.Point(2, 25);
            this.L_Software.Name = "L_Software";
            this.L_Software.Size = new System.Drawing.Size(166, 23);
            this.L_Software.TabIndex = 16;
            this.L_Software.Text = "L_Software";
            this.L_Software.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TP_PhoneSettings
            // 
            this.TP_PhoneSettings.Controls.Add(this.SB_ConfigureInternet);
            this.TP_PhoneSettings.Controls.Add(this.GB_DateTime);
            this.TP_PhoneSettings.Controls.Add(this.GB_Language);
            this.TP_PhoneSettings.Controls.Add(this.GB_MessageSettings);
            this.TP_PhoneSettings.Name = "TP_PhoneSettings";
            this.TP_PhoneSettings.Size = new System.Drawing.Size(762, 510);
            this.TP_PhoneSettings.Text = "TP_PhoneSettings";
            // 
            // SB_ConfigureInternet
            // 
            this.SB_ConfigureInternet.Appearance.Options.UseTextOptions = true;
            this.SB_ConfigureInternet.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.SB_ConfigureInternet.Location = new System.Drawing.Point(9, 309);
            this.SB_ConfigureInternet.Name = "SB_ConfigureInternet";
            this.SB_ConfigureInternet.Size = new System.Drawing.Size(185, 24);
            this.SB_ConfigureInternet.TabIndex = 12;
            this.SB_ConfigureInternet.Text = "SB_ConfigureInternet";
            this.SB_ConfigureInternet.Click += new System.EventHandler(this.SB_ConfigureInternet_Click);
            // 
            // GB_DateTime
            // 
            this.GB_DateTime.Controls.Add(this.BT_CurrentTimeDE);
            this.GB_DateTime.Controls.Add(this.L_DateTime);
            this.GB_DateTime.Controls.Add(this.DT_RealTimeClock);
            this.GB_DateTime.Location = new System.Drawing.Point(9, 192);
            this.GB_DateTime.Name = "GB_DateTime";
            this.GB_DateTime.Size = new System.Drawing.Size(365, 111);
            this.GB_DateTime.TabIndex = 1;
            this.GB_DateTime.Text = "GB_DateTime";
            // 
            // BT_CurrentTimeDE
            // 
            this.BT_CurrentTimeDE.Appearance.Options.UseTextOptions = true;
            this.BT_CurrentTimeDE.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.BT_CurrentTimeDE.Location = new System.Drawing.Point(159, 57);
            this.BT_CurrentTimeDE.Name = "BT_CurrentTimeDE";
            this.BT_CurrentTimeDE.Size = new System.Drawing.Size(185, 42);
            this.BT_CurrentTimeDE.TabIndex = 11;
            this.BT_CurrentTimeDE.Text = "simpleButton1";
            this.BT_CurrentTimeDE.Click += new System.EventHandler(this.BT_CurrentTimeDE_Click);
            // 
            // L_DateTime
            // 
            this.L_DateTime.AutoEllipsis = true;
            this.L_DateTime.AutoSize = true;
            this.L_DateTime.Location = new System.Drawing.Point(5, 32);
            this.L_DateTime.Name = "L_DateTime";
            this.L_DateTime.Size = new System.Drawing.Size(75, 18);
            this.L_DateTime.TabIndex = 9;
            this.L_DateTime.Text = "Date and time";
            this.L_DateTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.L_DateTime.UseCompatibleTextRendering = true;
            // 
            // DT_RealTimeClock
            // 
            this.DT_RealTimeClock.CustomFormat = "dd.MM.yyyy HH:mm:ss";
            this.DT_RealTimeClock.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DT_RealTimeClock.Location = new System.Drawing.Point(159, 30);
            this.DT_RealTimeClock.Name = "DT_RealTimeClock";
            this.DT_RealTimeClock.Size = new System.Drawing.Size(185, 21);
            this.DT_RealTimeClock.TabIndex = 8;
            this.DT_RealTimeClock.ValueChanged += new System.EventHandler(this.SomeValueChanged);
            // 
            // GB_Language
            // 
            this.GB_Language.Controls.Add(this.CB_LanguagesDX);
            this.GB_Language.Controls.Add(this.L_SelectLanguage);
            this.GB_Language.Location = new System.Drawing.Point(9, 123);
            this.GB_Language.Name = "GB_Language";
            this.GB_Language.Size = new System.Drawing.Size(365, 63);
            this.GB_Language.TabIndex = 1;
            this.GB_Language.Text = "GB_Language";
            // 
            // CB_LanguagesDX
            // 
            this.CB_LanguagesDX.Location = new System.Drawing.Point(159, 30);
            this.CB_LanguagesDX.MenuManager = this.ribbonToolbar;
            this.CB_LanguagesDX.Name = "CB_LanguagesDX";
            this.CB_LanguagesDX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CB_LanguagesDX.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.CB_LanguagesDX.Size = new System.Drawing.Size(167, 20);
            this.CB_LanguagesDX.TabIndex = 8;
            this.CB_LanguagesDX.SelectedIndexChanged += new System.EventHandler(this.CB_LanguagesDX_SelectedIndexChanged);
            // 
            // L_SelectLanguage
            // 
            this.L_SelectLanguage.AutoEllipsis = true;
            this.L_SelectLanguage.Location = new System.Drawing.Point(5, 31);
            this.L_SelectLanguage.Name = "L_SelectLanguage";
            this.L_SelectLanguage.Size = new System.Drawing.Size(148, 19);
            this.L_SelectLanguage.TabIndex = 7;
            this.L_SelectLanguage.Text = "Selected language:";
            this.L_SelectLanguage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.L_SelectLanguage.UseCompatibleTextRendering = true;
            // 
            // GB_MessageSettings
            // 
            this.GB_MessageSettings.Controls.Add(this.CB_ValidityDX);
            this.GB_MessageSettings.Controls.Add(this.L_SMSCentre);
            this.GB_MessageSettings.Controls.Add(this.TB_SMSCentreNr);
            this.GB_MessageSettings.Controls.Add(this.L_Validity);
            this.GB_MessageSettings.Controls.Add(this.CB_StatusReports);
            this.GB_MessageSettings.Location = new System.Drawing.Point(10, 15);
            this.GB_MessageSettings.Name = "GB_MessageSettings";
            this.GB_MessageSettings.Size = new System.Drawing.Size(365, 102);
            this.GB_MessageSettings.TabIndex = 0;
            this.GB_MessageSettings.Text = "GB_MessageSettings";
            // 
            // CB_ValidityDX
            // 
            this.CB_ValidityDX.Location = new System.Drawing.Point(159, 26);
            this.CB_ValidityDX.MenuManager = this.ribbonToolbar;
            this.CB_ValidityDX.Name = "CB_ValidityDX";
            this.CB_ValidityDX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CB_ValidityDX.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.CB_ValidityDX.Size = new System.Drawing.Size(166, 20);
            this.CB_ValidityDX.TabIndex = 13;
            this.CB_ValidityDX.SelectedIndexChanged += new System.EventHandler(this.CB_ValidityDX_SelectedIndexChanged);
            // 
            // L_SMSCentre
            // 
            this.L_SMSCentre.AutoEllipsis = true;
            this.L_SMSCentre.Location = new System.Drawing.Point(5, 52);
            this.L_SMSCentre.Name = "L_SMSCentre";
            this.L_SMSCentre.Size = new System.Drawing.Size(148, 19);
            this.L_SMSCentre.TabIndex = 12;
            this.L_SMSCentre.Text = "SMS centre number";
            this.L_SMSCentre.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.L_SMSCentre.UseCompatibleTextRendering = true;
            // 
            // TB_SMSCentreNr
            // 
            this.TB_SMSCentreNr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TB_SMSCentreNr.Location = new System.Drawing.Point(159, 52);
            this.TB_SMSCentreNr.MaxLength = 8;
            this.TB_SMSCentreNr.Name = "TB_SMSCentreNr";
            this.TB_SMSCentreNr.Size = new System.Drawing.Size(128, 21);
            this.TB_SMSCentreNr.TabIndex = 11;
            this.TB_SMSCentreNr.TextChanged += new System.EventHandler(this.SomeValueChanged);
            this.TB_SMSCentreNr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TB_SMSCentreNr_KeyPress);
            // 
            // L_Validity
            // 
            this.L_Validity.AutoEllipsis = true;
            this.L_Validity.Location = new System.Drawing.Point(5, 26);
            this.L_Validity.Name = "L_Validity";
            this.L_Validity.Size = new System.Drawing.Size(148, 19);
            this.L_Validity.TabIndex = 10;
            this.L_Validity.Text = "Validity";
            this.L_Validity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.L_Validity.UseCompatibleTextRendering = true;
            // 
            // CB_StatusReports
            // 
            this.CB_StatusReports.AutoSize = true;
            this.CB_StatusReports.Location = new System.Drawing.Point(5, 80);
            this.CB_StatusReports.Name = "CB_StatusReports";
            this.CB_StatusReports.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CB_StatusReports.Size = new System.Drawing.Size(95, 17);
            this.CB_StatusReports.TabIndex = 8;
            this.CB_StatusReports.Text = "Status reports";
            this.CB_StatusReports.UseVisualStyleBackColor = true;
            this.CB_StatusReports.CheckedChanged += new System.EventHandler(this.SomeValueChanged);
            // 
            // TP_Volume
            // 
            this.TP_Volume.Controls.Add(this.GB_EXTERNAL_PHONE);
            this.TP_Volume.Controls.Add(this.GB_HANDSFREE);
            this.TP_Volume.Controls.Add(this.GB_HANDY);
            this.TP_Volume.Controls.Add(this.GB_SMS);
            this.TP_Volume.Controls.Add(this.GB_KeyBoard);
            this.TP_Volume.Controls.Add(this.GB_General);
            this.TP_Volume.Controls.Add(this.GB_Ring);
            this.TP_Volume.Name = "TP_Volume";
            this.TP_Volume.Size = new System.Drawing.Size(762, 510);
            this.TP_Volume.Text = "TP_Volume";
            // 
            // GB_EXTERNAL_PHONE
            // 
            this.GB_EXTERNAL_PHONE.Controls.Add(this.ExtToneLbl);
            this.GB_EXTERNAL_PHONE.Controls.Add(this.ExtSpeakerLbl);
            this.GB_EXTERNAL_PHONE.Controls.Add(this.ExtMicrophoneLbl);
            this.GB_EXTERNAL_PHONE.Controls.Add(this.L_EXT_TONES);
            this.GB_EXTERNAL_PHONE.Controls.Add(this.TB_EXT_TONESMAC);
            this.GB_EXTERNAL_PHONE.Controls.Add(this.L_EXT_MAX);
            this.GB_EXTERNAL_PHONE.Controls.Add(this.L_EXT_MIN);
            this.GB_EXTERNAL_PHONE.Controls.Add(this.TB_EXT_SPEAKERMAC);
            this.GB_EXTERNAL_PHONE.Controls.Add(this.L_EXT_MICROPHONE);
            this.GB_EXTERNAL_PHONE.Controls.Add(this.L_EXT_SPEAKER);
            this.GB_EXTERNAL_PHONE.Controls.Add(this.TB_EXT_MICROPHONEMAC);
            this.GB_EXTERNAL_PHONE.Location = new System.Drawing.Point(9, 342);
            this.GB_EXTERNAL_PHONE.Name = "GB_EXTERNAL_PHONE";
            this.GB_EXTERNAL_PHONE.Size = new System.Drawing.Size(365, 158);
            this.GB_EXTERNAL_PHONE.TabIndex = 1;
            this.GB_EXTERNAL_PHONE.Text = "GB_EXTERNAL_PHONE";
            // 
            // ExtToneLbl
            // 
            this.ExtToneLbl.AutoSize = true;
            this.ExtToneLbl.Location = new System.Drawing.Point(330, 123);
            this.ExtToneLbl.Name = "ExtToneLbl";
            this.ExtToneLbl.Size = new System.Drawing.Size(13, 13);
            this.ExtToneLbl.TabIndex = 29;
            this.ExtToneLbl.Text = "0";
            // 
            // ExtSpeakerLbl
            // 
            this.ExtSpeakerLbl.AutoSize = true;
            this.ExtSpeakerLbl.Location = new System.Drawing.Point(330, 86);
            this.ExtSpeakerLbl.Name = "ExtSpeakerLbl";
            this.ExtSpeakerLbl.Size = new System.Drawing.Size(13, 13);
            this.ExtSpeakerLbl.TabIndex = 28;
            this.ExtSpeakerLbl.Text = "0";
            // 
            // ExtMicrophoneLbl
            // 
            this.ExtMicrophoneLbl.AutoSize = true;
            this.ExtMicrophoneLbl.Location = new System.Drawing.Point(330, 49);
            this.ExtMicrophoneLbl.Name = "ExtMicrophoneLbl";
            this.ExtMicrophoneLbl.Size = new System.Drawing.Size(13, 13);
            this.ExtMicrophoneLbl.TabIndex = 27;
            this.ExtMicrophoneLbl.Text = "0";
            // 
            // L_EXT_TONES
            // 
            this.L_EXT_TONES.Location = new System.Drawing.Point(5, 113);
            this.L_EXT_TONES.Name = "L_EXT_TONES";
            this.L_EXT_TONES.Size = new System.Drawing.Size(90, 33);
            this.L_EXT_TONES.TabIndex = 15;
            this.L_EXT_TONES.Text = "Tones";
            this.L_EXT_TONES.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.L_EXT_TONES.UseCompatibleTextRendering = true;
            // 
            // TB_EXT_TONESMAC
            // 
            this.TB_EXT_TONESMAC.BackColor = System.Drawing.Color.Transparent;
            this.TB_EXT_TONESMAC.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.TB_EXT_TONESMAC.DefinedColors = ((System.Collections.Hashtable)(resources.GetObject("TB_EXT_TONESMAC.DefinedColors")));
            this.TB_EXT_TONESMAC.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_EXT_TONESMAC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.TB_EXT_TONESMAC.IndentHeight = 6;
            this.TB_EXT_TONESMAC.Location = new System.Drawing.Point(104, 113);
            this.TB_EXT_TONESMAC.Maximum = 10;
            this.TB_EXT_TONESMAC.MaximumLimit = 10;
            this.TB_EXT_TONESMAC.Minimum = 0;
            this.TB_EXT_TONESMAC.MinimumLimit = 0;
            this.TB_EXT_TONESMAC.Name = "TB_EXT_TONESMAC";
            this.TB_EXT_TONESMAC.PositionMarkedByArrow = -1;
            this.TB_EXT_TONESMAC.Size = new System.Drawing.Size(223, 33);
            this.TB_EXT_TONESMAC.TabIndex = 26;
            this.TB_EXT_TONESMAC.TextTickStyle = System.Windows.Forms.TickStyle.None;
            this.TB_EXT_TONESMAC.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.TB_EXT_TONESMAC.TickHeight = 4;
            this.TB_EXT_TONESMAC.TickTexts = ((System.Collections.Hashtable)(resources.GetObject("TB_EXT_TONESMAC.TickTexts")));
            this.TB_EXT_TONESMAC.TickTextSpace = 0;
            this.TB_EXT_TONESMAC.TrackerColor = System.Drawing.Color.ForestGreen;
            this.TB_EXT_TONESMAC.TrackerSize = new System.Drawing.Size(16, 16);
            this.TB_EXT_TONESMAC.TrackLineColor1 = System.Drawing.Color.ForestGreen;
            this.TB_EXT_TONESMAC.TrackLineColor2 = System.Drawing.SystemColors.ControlDark;
            this.TB_EXT_TONESMAC.TrackLineColor3 = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.TB_EXT_TONESMAC.TrackLineHeight = 8;
            this.TB_EXT_TONESMAC.Value = 0;
            this.TB_EXT_TONESMAC.ValueChanged += new CybeRa.Components.TrackBar.ValueChangedHandler(this.TB_EXT_TONESMAC_ValueChanged);
            // 
            // L_EXT_MAX
            // 
            this.L_EXT_MAX.AutoEllipsis = true;
            this.L_EXT_MAX.AutoSize = true;
            this.L_EXT_MAX.Location = new System.Drawing.Point(297, 25);
            this.L_EXT_MAX.Name = "L_EXT_MAX";
            this.L_EXT_MAX.Size = new System.Drawing.Size(27, 13);
            this.L_EXT_MAX.TabIndex = 13;
            this.L_EXT_MAX.Text = "Max";
            this.L_EXT_MAX.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // L_EXT_MIN
            // 
            this.L_EXT_MIN.AutoEllipsis = true;
            this.L_EXT_MIN.AutoSize = true;
            this.L_EXT_MIN.Location = new System.Drawing.Point(105, 25);
            this.L_EXT_MIN.Name = "L_EXT_MIN";
            this.L_EXT_MIN.Size = new System.Drawing.Size(23, 13);
            this.L_EXT_MIN.TabIndex = 14;
            this.L_EXT_MIN.Text = "Min";
            // 
            // TB_EXT_SPEAKERMAC
            // 
            this.TB_EXT_SPEAKERMAC.BackColor = System.Drawing.Color.Transparent;
            this.TB_EXT_SPEAKERMAC.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.TB_EXT_SPEAKERMAC.DefinedColors = ((System.Collections.Hashtable)(resources.GetObject("TB_EXT_SPEAKERMAC.DefinedColors")));
            this.TB_EXT_SPEAKERMAC.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_EXT_SPEAKERMAC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.TB_EXT_SPEAKERMAC.IndentHeight = 6;
            this.TB_EXT_SPEAKERMAC.Location = new System.Drawing.Point(104, 76);
            this.TB_EXT_SPEAKERMAC.Maximum = 10;
            this.TB_EXT_SPEAKERMAC.MaximumLimit = 10;
            this.TB_EXT_SPEAKERMAC.Minimum = 0;
            this.TB_EXT_SPEAKERMAC.MinimumLimit = 0;
            this.TB_EXT_SPEAKERMAC.Name = "TB_EXT_SPEAKERMAC";
            this.TB_EXT_SPEAKERMAC.PositionMarkedByArrow = -1;
            this.TB_EXT_SPEAKERMAC.Size = new System.Drawing.Size(223, 33);
            this.TB_EXT_SPEAKERMAC.TabIndex = 25;
            this.TB_EXT_SPEAKERMAC.TextTickStyle = System.Windows.Forms.TickStyle.None;
            this.TB_EXT_SPEAKERMAC.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.TB_EXT_SPEAKERMAC.TickHeight = 4;
            this.TB_EXT_SPEAKERMAC.TickTexts = ((System.Collections.Hashtable)(resources.GetObject("TB_EXT_SPEAKERMAC.TickTexts")));
            this.TB_EXT_SPEAKERMAC.TickTextSpace = 0;
            this.TB_EXT_SPEAKERMAC.TrackerColor = System.Drawing.Color.ForestGreen;
            this.TB_EXT_SPEAKERMAC.TrackerSize = new System.Drawing.Size(16, 16);
            this.TB_EXT_SPEAKERMAC.TrackLineColor1 = System.Drawing.Color.ForestGreen;
            this.TB_EXT_SPEAKERMAC.TrackLineColor2 = System.Drawing.SystemColors.ControlDark;
            this.TB_EXT_SPEAKERMAC.TrackLineColor3 = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.TB_EXT_SPEAKERMAC.TrackLineHeight = 8;
            this.TB_EXT_SPEAKERMAC.Value = 0;
            this.TB_EXT_SPEAKERMAC.ValueChanged += new CybeRa.Components.TrackBar.ValueChangedHandler(this.TB_EXT_SPEAKERMAC_ValueChanged);
            // 
            // L_EXT_MICROPHONE
            // 
            this.L_EXT_MICROPHONE.Location = new System.Drawing.Point(5, 42);
            this.L_EXT_MICROPHONE.Name = "L_EXT_MICROPHONE";
            this.L_EXT_MICROPHONE.Size = new System.Drawing.Size(90, 33);
            this.L_EXT_MICROPHONE.TabIndex = 12;
            this.L_EXT_MICROPHONE.Text = "Microphone";
            this.L_EXT_MICROPHONE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.L_EXT_MICROPHONE.UseCompatibleTextRendering = true;
            // 
            // L_EXT_SPEAKER
            // 
            this.L_EXT_SPEAKER.Location = new System.Drawing.Point(5, 76);
            this.L_EXT_SPEAKER.Name = "L_EXT_SPEAKER";
            this.L_EXT_SPEAKER.Size = new System.Drawing.Size(90, 33);
            this.L_EXT_SPEAKER.TabIndex = 11;
            this.L_EXT_SPEAKER.Text = "Speaker";
            this.L_EXT_SPEAKER.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.L_EXT_SPEAKER.UseCompatibleTextRendering = true;
            // 
            // TB_EXT_MICROPHONEMAC
            // 
            this.TB_EXT_MICROPHONEMAC.BackColor = System.Drawing.Color.Transparent;
            this.TB_EXT_MICROPHONEMAC.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.TB_EXT_MICROPHONEMAC.DefinedColors = ((System.Collections.Hashtable)(resources.GetObject("TB_EXT_MICROPHONEMAC.DefinedColors")));
            this.TB_EXT_MICROPHONEMAC.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_EXT_MICROPHONEMAC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.TB_EXT_MICROPHONEMAC.IndentHeight = 6;
            this.TB_EXT_MICROPHONEMAC.Location = new System.Drawing.Point(104, 39);
            this.TB_EXT_MICROPHONEMAC.Maximum = 10;
            this.TB_EXT_MICROPHONEMAC.MaximumLimit = 10;
            this.TB_EXT_MICROPHONEMAC.Minimum = 0;
            this.TB_EXT_MICROPHONEMAC.MinimumLimit = 0;
            this.TB_EXT_MICROPHONEMAC.Name = "TB_EXT_MICROPHONEMAC";
            this.TB_EXT_MICROPHONEMAC.PositionMarkedByArrow = -1;
            this.TB_EXT_MICROPHONEMAC.Size = new System.Drawing.Size(223, 33);
            this.TB_EXT_MICROPHONEMAC.TabIndex = 24;
            this.TB_EXT_MICROPHONEMAC.TextTickStyle = System.Windows.Forms.TickStyle.None;
            this.TB_EXT_MICROPHONEMAC.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.TB_EXT_MICROPHONEMAC.TickHeight = 4;
            this.TB_EXT_MICROPHONEMAC.TickTexts = ((System.Collections.Hashtable)(resources.GetObject("TB_EXT_MICROPHONEMAC.TickTexts")));
            this.TB_EXT_MICROPHONEMAC.TickTextSpace = 0;
            this.TB_EXT_MICROPHONEMAC.TrackerColor = System.Drawing.Color.ForestGreen;
            this.TB_EXT_MICROPHONEMAC.TrackerSize = new System.Drawing.Size(16, 16);
            this.TB_EXT_MICROPHONEMAC.TrackLineColor1 = System.Drawing.Color.ForestGreen;
            this.TB_EXT_MICROPHONEMAC.TrackLineColor2 = System.Drawing.SystemColors.ControlDark;
            this.TB_EXT_MICROPHONEMAC.TrackLineColor3 = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.TB_EXT_MICROPHONEMAC.TrackLineHeight = 8;
            this.TB_EXT_MICROPHONEMAC.Value = 0;
            this.TB_EXT_MICROPHONEMAC.ValueChanged += new CybeRa.Components.TrackBar.ValueChangedHandler(this.TB_EXT_MICROPHONEMAC_ValueChanged);
            // 
            // GB_HANDSFREE
            // 
            this.GB_HANDSFREE.Controls.Add(this.HandsfreeToneLbl);
            this.GB_HANDSFREE.Controls.Add(this.HandsfreeSpeakerLbl);
            this.GB_HANDSFREE.Controls.Add(this.HandsfreeMicrophoneLbl);
            this.GB_HANDSFREE.Controls.Add(this.L_HANDSFREE_TONES);
            this.GB_HANDSFREE.Controls.Add(this.L_HANDSFREE_MAX);
            this.GB_HANDSFREE.Controls.Add(this.L_HANDSFREE_MIN);
            this.GB_HANDSFREE.Controls.Add(this.L_HANDSFREE_MICROPHONE);
            this.GB_HANDSFREE.Controls.Add(this.L_HANDSFREE_SPEAKER);
            this.GB_HANDSFREE.Controls.Add(this.TB_HANDSFREE_MICROPHONEMAC);
            this.GB_HANDSFREE.Controls.Add(this.TB_HANDSFREE_TONESMAC);
            this.GB_HANDSFREE.Controls.Add(this.TB_HANDSFREE_SPEAKERMAC);
            this.GB_HANDSFREE.Location = new System.Drawing.Point(381, 178);
            this.GB_HANDSFREE.Name = "GB_HANDSFREE";
            this.GB_HANDSFREE.Size = new System.Drawing.Size(365, 158);
            this.GB_HANDSFREE.TabIndex = 1;
            this.GB_HANDSFREE.Text = "GB_HANDSFREE";
            // 
            // HandsfreeToneLbl
            // 
            this.HandsfreeToneLbl.AutoSize = true;
            this.HandsfreeToneLbl.Location = new System.Drawing.Point(333, 123);
            this.HandsfreeToneLbl.Name = "HandsfreeToneLbl";
            this.HandsfreeToneLbl.Size = new System.Drawing.Size(13, 13);
            this.HandsfreeToneLbl.TabIndex = 26;
            this.HandsfreeToneLbl.Text = "0";
            // 
            // HandsfreeSpeakerLbl
            // 
            this.HandsfreeSpeakerLbl.AutoSize = true;
            this.HandsfreeSpeakerLbl.Location = new System.Drawing.Point(333, 86);
            this.HandsfreeSpeakerLbl.Name = "HandsfreeSpeakerLbl";
            this.HandsfreeSpeakerLbl.Size = new System.Drawing.Size(13, 13);
            this.HandsfreeSpeakerLbl.TabIndex = 25;
            this.HandsfreeSpeakerLbl.Text = "0";
            // 
            // HandsfreeMicrophoneLbl
            // 
            this.HandsfreeMicrophoneLbl.AutoSize = true;
            this.HandsfreeMicrophoneLbl.Location = new System.Drawing.Point(333, 49);
            this.HandsfreeMicrophoneLbl.Name = "HandsfreeMicrophoneLbl";
            this.HandsfreeMicrophoneLbl.Size = new System.Drawing.Size(13, 13);
            this.HandsfreeMicrophoneLbl.TabIndex = 24;
            this.HandsfreeMicrophoneLbl.Text = "0";
            // 
            // L_HANDSFREE_TONES
            // 
            this.L_HANDSFREE_TONES.Location = new System.Drawing.Point(8, 113);
            this.L_HANDSFREE_TONES.Name = "L_HANDSFREE_TONES";
            this.L_HANDSFREE_TONES.Size = new System.Drawing.Size(90, 33);
            this.L_HANDSFREE_TONES.TabIndex = 15;
            this.L_HANDSFREE_TONES.Text = "Tones";
            this.L_HANDSFREE_TONES.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.L_HANDSFREE_TONES.UseCompatibleTextRendering = true;
            // 
            // L_HANDSFREE_MAX
            // 
            this.L_HANDSFREE_MAX.AutoEllipsis = true;
            this.L_HANDSFREE_MAX.AutoSize = true;
            this.L_HANDSFREE_MAX.Location = new System.Drawing.Point(297, 25);
            this.L_HANDSFREE_MAX.Name = "L_HANDSFREE_MAX";
            this.L_HANDSFREE_MAX.Size = new System.Drawing.Size(27, 13);
            this.L_HANDSFREE_MAX.TabIndex = 11;
            this.L_HANDSFREE_MAX.Text = "Max";
            this.L_HANDSFREE_MAX.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // L_HANDSFREE_MIN
            // 
            this.L_HANDSFREE_MIN.AutoEllipsis = true;
            this.L_HANDSFREE_MIN.AutoSize = true;
            this.L_HANDSFREE_MIN.Location = new System.Drawing.Point(105, 25);
            this.L_HANDSFREE_MIN.Name = "L_HANDSFREE_MIN";
            this.L_HANDSFREE_MIN.Size = new System.Drawing.Size(23, 13);
            this.L_HANDSFREE_MIN.TabIndex = 14;
            this.L_HANDSFREE_MIN.Text = "Min";
            // 
            // L_HANDSFREE_MICROPHONE
            // 
            this.L_HANDSFREE_MICROPHONE.Location = new System.Drawing.Point(8, 39);
            this.L_HANDSFREE_MICROPHONE.Name = "L_HANDSFREE_MICROPHONE";
            this.L_HANDSFREE_MICROPHONE.Size = new System.Drawing.Size(90, 33);
            this.L_HANDSFREE_MICROPHONE.TabIndex = 10;
            this.L_HANDSFREE_MICROPHONE.Text = "Microphone";
            this.L_HANDSFREE_MICROPHONE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.L_HANDSFREE_MICROPHONE.UseCompatibleTextRendering = true;
            // 
            // L_HANDSFREE_SPEAKER
            // 
            this.L_HANDSFREE_SPEAKER.Location = new System.Drawing.Point(8, 76);
            this.L_HANDSFREE_SPEAKER.Name = "L_HANDSFREE_SPEAKER";
            this.L_HANDSFREE_SPEAKER.Size = new System.Drawing.Size(90, 33);
            this.L_HANDSFREE_SPEAKER.TabIndex = 8;
            this.L_HANDSFREE_SPEAKER.Text = "Speaker";
            this.L_HANDSFREE_SPEAKER.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.L_HANDSFREE_SPEAKER.UseCompatibleTextRendering = true;
            // 
            // TB_HANDSFREE_MICROPHONEMAC
            // 
            this.TB_HANDSFREE_MICROPHONEMAC.BackColor = System.Drawing.Color.Transparent;
            this.TB_HANDSFREE_MICROPHONEMAC.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.TB_HANDSFREE_MICROPHONEMAC.DefinedColors = ((System.Collections.Hashtable)(resources.GetObject("TB_HANDSFREE_MICROPHONEMAC.DefinedColors")));
            this.TB_HANDSFREE_MICROPHONEMAC.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_HANDSFREE_MICROPHONEMAC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.TB_HANDSFREE_MICROPHONEMAC.IndentHeight = 6;
            this.TB_HANDSFREE_MICROPHONEMAC.Location = new System.Drawing.Point(104, 39);
            this.TB_HANDSFREE_MICROPHONEMAC.Maximum = 10;
            this.TB_HANDSFREE_MICROPHONEMAC.MaximumLimit = 10;
            this.TB_HANDSFREE_MICROPHONEMAC.Minimum = 0;
            this.TB_HANDSFREE_MICROPHONEMAC.MinimumLimit = 0;
            this.TB_HANDSFREE_MICROPHONEMAC.Name = "TB_HANDSFREE_MICROPHONEMAC";
            this.TB_HANDSFREE_MICROPHONEMAC.PositionMarkedByArrow = -1;
            this.TB_HANDSFREE_MICROPHONEMAC.Size = new System.Drawing.Size(223, 33);
            this.TB_HANDSFREE_MICROPHONEMAC.TabIndex = 21;
            this.TB_HANDSFREE_MICROPHONEMAC.TextTickStyle = System.Windows.Forms.TickStyle.None;
            this.TB_HANDSFREE_MICROPHONEMAC.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.TB_HANDSFREE_MICROPHONEMAC.TickHeight = 4;
            this.TB_HANDSFREE_MICROPHONEMAC.TickTexts = ((System.Collections.Hashtable)(resources.GetObject("TB_HANDSFREE_MICROPHONEMAC.TickTexts")));
            this.TB_HANDSFREE_MICROPHONEMAC.TickTextSpace = 0;
            this.TB_HANDSFREE_MICROPHONEMAC.TrackerColor = System.Drawing.Color.ForestGreen;
            this.TB_HANDSFREE_MICROPHONEMAC.TrackerSize = new System.Drawing.Size(16, 16);
            this.TB_HANDSFREE_MICROPHONEMAC.TrackLineColor1 = System.Drawing.Color.ForestGreen;
            this.TB_HANDSFREE_MICROPHONEMAC.TrackLineColor2 = System.Drawing.SystemColors.ControlDark;
            this.TB_HANDSFREE_MICROPHONEMAC.TrackLineColor3 = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.TB_HANDSFREE_MICROPHONEMAC.TrackLineHeight = 8;
            this.TB_HANDSFREE_MICROPHONEMAC.Value = 0;
            this.TB_HANDSFREE_MICROPHONEMAC.ValueChanged += new CybeRa.Components.TrackBar.ValueChangedHandler(this.TB_HANDSFREE_MICROPHONEMAC_ValueChanged);
            // 
            // TB_HANDSFREE_TONESMAC
            // 
            this.TB_HANDSFREE_TONESMAC.BackColor = System.Drawing.Color.Transparent;
            this.TB_HANDSFREE_TONESMAC.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.TB_HANDSFREE_TONESMAC.DefinedColors = ((System.Collections.Hashtable)(resources.GetObject("TB_HANDSFREE_TONESMAC.DefinedColors")));
            this.TB_HANDSFREE_TONESMAC.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_HANDSFREE_TONESMAC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.TB_HANDSFREE_TONESMAC.IndentHeight = 6;
            this.TB_HANDSFREE_TONESMAC.Location = new System.Drawing.Point(104, 113);
            this.TB_HANDSFREE_TONESMAC.Maximum = 10;
            this.TB_HANDSFREE_TONESMAC.MaximumLimit = 10;
            this.TB_HANDSFREE_TONESMAC.Minimum = 0;
            this.TB_HANDSFREE_TONESMAC.MinimumLimit = 0;
            this.TB_HANDSFREE_TONESMAC.Name = "TB_HANDSFREE_TONESMAC";
            this.TB_HANDSFREE_TONESMAC.PositionMarkedByArrow = -1;
            this.TB_HANDSFREE_TONESMAC.Size = new System.Drawing.Size(223, 33);
            this.TB_HANDSFREE_TONESMAC.TabIndex = 23;
            this.TB_HANDSFREE_TONESMAC.TextTickStyle = System.Windows.Forms.TickStyle.None;
            this.TB_HANDSFREE_TONESMAC.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.TB_HANDSFREE_TONESMAC.TickHeight = 4;
            this.TB_HANDSFREE_TONESMAC.TickTexts = ((System.Collections.Hashtable)(resources.GetObject("TB_HANDSFREE_TONESMAC.TickTexts")));
            this.TB_HANDSFREE_TONESMAC.TickTextSpace = 0;
            this.TB_HANDSFREE_TONESMAC.TrackerColor = System.Drawing.Color.ForestGreen;
            this.TB_HANDSFREE_TONESMAC.TrackerSize = new System.Drawing.Size(16, 16);
            this.TB_HANDSFREE_TONESMAC.TrackLineColor1 = System.Drawing.Color.ForestGreen;
            this.TB_HANDSFREE_TONESMAC.TrackLineColor2 = System.Drawing.SystemColors.ControlDark;
            this.TB_HANDSFREE_TONESMAC.TrackLineColor3 = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.TB_HANDSFREE_TONESMAC.TrackLineHeight = 8;
            this.TB_HANDSFREE_TONESMAC.Value = 0;
            this.TB_HANDSFREE_TONESMAC.ValueChanged += new CybeRa.Components.TrackBar.ValueChangedHandler(this.TB_HANDSFREE_TONESMAC_ValueChanged);
            // 
            // TB_HANDSFREE_SPEAKERMAC
            // 
            this.TB_HANDSFREE_SPEAKERMAC.BackColor = System.Drawing.Color.Transparent;
            this.TB_HANDSFREE_SPEAKERMAC.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.TB_HANDSFREE_SPEAKERMAC.DefinedColors = ((System.Collections.Hashtable)(resources.GetObject("TB_HANDSFREE_SPEAKERMAC.DefinedColors")));
            this.TB_HANDSFREE_SPEAKERMAC.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_HANDSFREE_SPEAKERMAC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.TB_HANDSFREE_SPEAKERMAC.IndentHeight = 6;
            this.TB_HANDSFREE_SPEAKERMAC.Location = new System.Drawing.Point(104, 76);
            this.TB_HANDSFREE_SPEAKERMAC.Maximum = 10;
            this.TB_HANDSFREE_SPEAKERMAC.MaximumLimit = 10;
            this.TB_HANDSFREE_SPEAKERMAC.Minimum = 0;
            this.TB_HANDSFREE_SPEAKERMAC.MinimumLimit = 0;
            this.TB_HANDSFREE_SPEAKERMAC.Name = "TB_HANDSFREE_SPEAKERMAC";
            this.TB_HANDSFREE_SPEAKERMAC.PositionMarkedByArrow = -1;
            this.TB_HANDSFREE_SPEAKERMAC.Size = new System.Drawing.Size(223, 33);
            this.TB_HANDSFREE_SPEAKERMAC.TabIndex = 22;
            this.TB_HANDSFREE_SPEAKERMAC.TextTickStyle = System.Windows.Forms.TickStyle.None;
            this.TB_HANDSFREE_SPEAKERMAC.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.TB_HANDSFREE_SPEAKERMAC.TickHeight = 4;
            this.TB_HANDSFREE_SPEAKERMAC.TickTexts = ((System.Collections.Hashtable)(resources.GetObject("TB_HANDSFREE_SPEAKERMAC.TickTexts")));
            this.TB_HANDSFREE_SPEAKERMAC.TickTextSpace = 0;
            this.TB_HANDSFREE_SPEAKERMAC.TrackerColor = System.Drawing.Color.ForestGreen;
            this.TB_HANDSFREE_SPEAKERMAC.TrackerSize = new System.Drawing.Size(16, 16);
            this.TB_HANDSFREE_SPEAKERMAC.TrackLineColor1 = System.Drawing.Color.ForestGreen;
            this.TB_HANDSFREE_SPEAKERMAC.TrackLineColor2 = System.Drawing.SystemColors.ControlDark;
            this.TB_HANDSFREE_SPEAKERMAC.TrackLineColor3 = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.TB_HANDSFREE_SPEAKERMAC.TrackLineHeight = 8;
            this.TB_HANDSFREE_SPEAKERMAC.Value = 0;
            this.TB_HANDSFREE_SPEAKERMAC.ValueChanged += new CybeRa.Components.TrackBar.ValueChangedHandler(this.TB_HANDSFREE_SPEAKERMAC_ValueChanged);
            // 
            // GB_HANDY
            // 
            this.GB_HANDY.Controls.Add(this.HandsetToneLbl);
            this.GB_HANDY.Controls.Add(this.HandsetSpeakerLbl);
            this.GB_HANDY.Controls.Add(this.HandsetMicrophoneLbl);
            this.GB_HANDY.Controls.Add(this.L_HANDSET_TONES);
            this.GB_HANDY.Controls.Add(this.L_HANDSET_MAX);
            this.GB_HANDY.Controls.Add(this.L_HANDSET_MIN);
            this.GB_HANDY.Controls.Add(this.L_HANDSET_MICROPHONE);
            this.GB_HANDY.Controls.Add(this.L_HANDSET_SPEAKER);
            this.GB_HANDY.Controls.Add(this.TB_HANDSET_MICROPHONEMAC);
            this.GB_HANDY.Controls.Add(this.TB_HANDSET_TONESMAC);
            this.GB_HANDY.Controls.Add(this.TB_HANDSET_SPEAKERMAC);
            this.GB_HANDY.Location = new System.Drawing.Point(9, 178);
            this.GB_HANDY.Name = "GB_HANDY";
            this.GB_HANDY.Size = new System.Drawing.Size(365, 158);
            this.GB_HANDY.TabIndex = 1;
            this.GB_HANDY.Text = "GB_HANDY";
            // 
            // HandsetToneLbl
            // 
            this.HandsetToneLbl.AutoSize = true;
            this.HandsetToneLbl.Location = new System.Drawing.Point(330, 123);
            this.HandsetToneLbl.Name = "HandsetToneLbl";
            this.HandsetToneLbl.Size = new System.Drawing.Size(13, 13);
            this.HandsetToneLbl.TabIndex = 23;
            this.HandsetToneLbl.Text = "0";
            // 
            // HandsetSpeakerLbl
            // 
            this.HandsetSpeakerLbl.AutoSize = true;
            this.HandsetSpeakerLbl.Location = new System.Drawing.Point(330, 86);
            this.HandsetSpeakerLbl.Name = "HandsetSpeakerLbl";
            this.HandsetSpeakerLbl.Size = new System.Drawing.Size(13, 13);
            this.HandsetSpeakerLbl.TabIndex = 22;
            this.HandsetSpeakerLbl.Text = "0";
            // 
            // HandsetMicrophoneLbl
            // 
            this.HandsetMicrophoneLbl.AutoSize = true;
            this.HandsetMicrophoneLbl.Location = new System.Drawing.Point(330, 49);
            this.HandsetMicrophoneLbl.Name = "HandsetMicrophoneLbl";
            this.HandsetMicrophoneLbl.Size = new System.Drawing.Size(13, 13);
            this.HandsetMicrophoneLbl.TabIndex = 21;
            this.HandsetMicrophoneLbl.Text = "0";
            // 
            // L_HANDSET_TONES
            // 
            this.L_HANDSET_TONES.Location = new System.Drawing.Point(5, 113);
            this.L_HANDSET_TONES.Name = "L_HANDSET_TONES";
            this.L_HANDSET_TONES.Size = new System.Drawing.Size(90, 33);
            this.L_HANDSET_TONES.TabIndex = 14;
            this.L_HANDSET_TONES.Text = "Tones";
            this.L_HANDSET_TONES.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.L_HANDSET_TONES.UseCompatibleTextRendering = true;
            // 
            // L_HANDSET_MAX
            // 
            this.L_HANDSET_MAX.AutoEllipsis = true;
            this.L_HANDSET_MAX.AutoSize = true;
            this.L_HANDSET_MAX.Location = new System.Drawing.Point(297, 25);
            this.L_HANDSET_MAX.Name = "L_HANDSET_MAX";
            this.L_HANDSET_MAX.Size = new System.Drawing.Size(27, 13);
            this.L_HANDSET_MAX.TabIndex = 11;
            this.L_HANDSET_MAX.Text = "Max";
            this.L_HANDSET_MAX.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // L_HANDSET_MIN
            // 
            this.L_HANDSET_MIN.AutoEllipsis = true;
            this.L_HANDSET_MIN.AutoSize = true;
            this.L_HANDSET_MIN.Location = new System.Drawing.Point(105, 25);
            this.L_HANDSET_MIN.Name = "L_HANDSET_MIN";
            this.L_HANDSET_MIN.Size = new System.Drawing.Size(23, 13);
            this.L_HANDSET_MIN.TabIndex = 13;
            this.L_HANDSET_MIN.Text = "Min";
            // 
            // L_HANDSET_MICROPHONE
            // 
            this.L_HANDSET_MICROPHONE.Location = new System.Drawing.Point(5, 39);
            this.L_HANDSET_MICROPHONE.Name = "L_HANDSET_MICROPHONE";
            this.L_HANDSET_MICROPHONE.Size = new System.Drawing.Size(90, 33);
            this.L_HANDSET_MICROPHONE.TabIndex = 12;
            this.L_HANDSET_MICROPHONE.Text = "Microphone";
            this.L_HANDSET_MICROPHONE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.L_HANDSET_MICROPHONE.UseCompatibleTextRendering = true;
            // 
            // L_HANDSET_SPEAKER
            // 
            this.L_HANDSET_SPEAKER.Location = new System.Drawing.Point(5, 76);
            this.L_HANDSET_SPEAKER.Name = "L_HANDSET_SPEAKER";
            this.L_HANDSET_SPEAKER.Size = new System.Drawing.Size(90, 33);
            this.L_HANDSET_SPEAKER.TabIndex = 10;
            this.L_HANDSET_SPEAKER.Text = "Speaker";
            this.L_HANDSET_SPEAKER.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.L_HANDSET_SPEAKER.UseCompatibleTextRendering = true;
            // 
            // TB_HANDSET_MICROPHONEMAC
            // 
            this.TB_HANDSET_MICROPHONEMAC.BackColor = System.Drawing.Color.Transparent;
            this.TB_HANDSET_MICROPHONEMAC.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.TB_HANDSET_MICROPHONEMAC.DefinedColors = ((System.Collections.Hashtable)(resources.GetObject("TB_HANDSET_MICROPHONEMAC.DefinedColors")));
            this.TB_HANDSET_MICROPHONEMAC.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_HANDSET_MICROPHONEMAC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.TB_HANDSET_MICROPHONEMAC.IndentHeight = 6;
            this.TB_HANDSET_MICROPHONEMAC.Location = new System.Drawing.Point(104, 39);
            this.TB_HANDSET_MICROPHONEMAC.Maximum = 10;
            this.TB_HANDSET_MICROPHONEMAC.MaximumLimit = 10;
            this.TB_HANDSET_MICROPHONEMAC.Minimum = 0;
            this.TB_HANDSET_MICROPHONEMAC.MinimumLimit = 0;
            this.TB_HANDSET_MICROPHONEMAC.Name = "TB_HANDSET_MICROPHONEMAC";
            this.TB_HANDSET_MICROPHONEMAC.PositionMarkedByArrow = -1;
            this.TB_HANDSET_MICROPHONEMAC.Size = new System.Drawing.Size(223, 33);
            this.TB_HANDSET_MICROPHONEMAC.TabIndex = 18;
            this.TB_HANDSET_MICROPHONEMAC.TextTickStyle = System.Windows.Forms.TickStyle.None;
            this.TB_HANDSET_MICROPHONEMAC.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.TB_HANDSET_MICROPHONEMAC.TickHeight = 4;
            this.TB_HANDSET_MICROPHONEMAC.TickTexts = ((System.Collections.Hashtable)(resources.GetObject("TB_HANDSET_MICROPHONEMAC.TickTexts")));
            this.TB_HANDSET_MICROPHONEMAC.TickTextSpace = 0;
            this.TB_HANDSET_MICROPHONEMAC.TrackerColor = System.Drawing.Color.ForestGreen;
            this.TB_HANDSET_MICROPHONEMAC.TrackerSize = new System.Drawing.Size(16, 16);
            this.TB_HANDSET_MICROPHONEMAC.TrackLineColor1 = System.Drawing.Color.ForestGreen;
            this.TB_HANDSET_MICROPHONEMAC.TrackLineColor2 = System.Drawing.SystemColors.ControlDark;
            this.TB_HANDSET_MICROPHONEMAC.TrackLineColor3 = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.TB_HANDSET_MICROPHONEMAC.TrackLineHeight = 8;
            this.TB_HANDSET_MICROPHONEMAC.Value = 0;
            this.TB_HANDSET_MICROPHONEMAC.ValueChanged += new CybeRa.Components.TrackBar.ValueChangedHandler(this.TB_HANDSET_MICROPHONEMAC_ValueChanged);
            // 
            // TB_HANDSET_TONESMAC
            // 
            this.TB_HANDSET_TONESMAC.BackColor = System.Drawing.Color.Transparent;
            this.TB_HANDSET_TONESMAC.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.TB_HANDSET_TONESMAC.DefinedColors = ((System.Collections.Hashtable)(resources.GetObject("TB_HANDSET_TONESMAC.DefinedColors")));
            this.TB_HANDSET_TONESMAC.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_HANDSET_TONESMAC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.TB_HANDSET_TONESMAC.IndentHeight = 6;
            this.TB_HANDSET_TONESMAC.Location = new System.Drawing.Point(104, 113);
            this.TB_HANDSET_TONESMAC.Maximum = 10;
            this.TB_HANDSET_TONESMAC.MaximumLimit = 10;
            this.TB_HANDSET_TONESMAC.Minimum = 0;
            this.TB_HANDSET_TONESMAC.MinimumLimit = 0;
            this.TB_HANDSET_TONESMAC.Name = "TB_HANDSET_TONESMAC";
            this.TB_HANDSET_TONESMAC.PositionMarkedByArrow = -1;
            this.TB_HANDSET_TONESMAC.Size = new System.Drawing.Size(223, 33);
            this.TB_HANDSET_TONESMAC.TabIndex = 20;
            this.TB_HANDSET_TONESMAC.TextTickStyle = System.Windows.Forms.TickStyle.None;
            this.TB_HANDSET_TONESMAC.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.TB_HANDSET_TONESMAC.TickHeight = 4;
            this.TB_HANDSET_TONESMAC.TickTexts = ((System.Collections.Hashtable)(resources.GetObject("TB_HANDSET_TONESMAC.TickTexts")));
            this.TB_HANDSET_TONESMAC.TickTextSpace = 0;
            this.TB_HANDSET_TONESMAC.TrackerColor = System.Drawing.Color.ForestGreen;
            this.TB_HANDSET_TONESMAC.TrackerSize = new System.Drawing.Size(16, 16);
            this.TB_HANDSET_TONESMAC.TrackLineColor1 = System.Drawing.Color.ForestGreen;
            this.TB_HANDSET_TONESMAC.TrackLineColor2 = System.Drawing.SystemColors.ControlDark;
            this.TB_HANDSET_TONESMAC.TrackLineColor3 = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.TB_HANDSET_TONESMAC.TrackLineHeight = 8;
            this.TB_HANDSET_TONESMAC.Value = 0;
            this.TB_HANDSET_TONESMAC.ValueChanged += new CybeRa.Components.TrackBar.ValueChangedHandler(this.TB_HANDSET_TONESMAC_ValueChanged);
            // 
            // TB_HANDSET_SPEAKERMAC
            // 
            this.TB_HANDSET_SPEAKERMAC.BackColor = System.Drawing.Color.Transparent;
            this.TB_HANDSET_SPEAKERMAC.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.TB_HANDSET_SPEAKERMAC.DefinedColors = ((System.Collections.Hashtable)(resources.GetObject("TB_HANDSET_SPEAKERMAC.DefinedColors")));
            this.TB_HANDSET_SPEAKERMAC.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_HANDSET_SPEAKERMAC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.TB_HANDSET_SPEAKERMAC.IndentHeight = 6;
            this.TB_HANDSET_SPEAKERMAC.Location = new System.Drawing.Point(104, 76);
            this.TB_HANDSET_SPEAKERMAC.Maximum = 10;
            this.TB_HANDSET_SPEAKERMAC.MaximumLimit = 10;
            this.TB_HANDSET_SPEAKERMAC.Minimum = 0;
            this.TB_HANDSET_SPEAKERMAC.MinimumLimit = 0;
            this.TB_HANDSET_SPEAKERMAC.Name = "TB_HANDSET_SPEAKERMAC";
            this.TB_HANDSET_SPEAKERMAC.PositionMarkedByArrow = -1;
            this.TB_HANDSET_SPEAKERMAC.Size = new System.Drawing.Size(223, 33);
            this.TB_HANDSET_SPEAKERMAC.TabIndex = 19;
            this.TB_HANDSET_SPEAKERMAC.TextTickStyle = System.Windows.Forms.TickStyle.None;
            this.TB_HANDSET_SPEAKERMAC.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.TB_HANDSET_SPEAKERMAC.TickHeight = 4;
            this.TB_HANDSET_SPEAKERMAC.TickTexts = ((System.Collections.Hashtable)(resources.GetObject("TB_HANDSET_SPEAKERMAC.TickTexts")));
            this.TB_HANDSET_SPEAKERMAC.TickTextSpace = 0;
            this.TB_HANDSET_SPEAKERMAC.TrackerColor = System.Drawing.Color.ForestGreen;
            this.TB_HANDSET_SPEAKERMAC.TrackerSize = new System.Drawing.Size(16, 16);
            this.TB_HANDSET_SPEAKERMAC.TrackLineColor1 = System.Drawing.Color.ForestGreen;
            this.TB_HANDSET_SPEAKERMAC.TrackLineColor2 = System.Drawing.SystemColors.ControlDark;
            this.TB_HANDSET_SPEAKERMAC.TrackLineColor3 = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.TB_HANDSET_SPEAKERMAC.TrackLineHeight = 8;
            this.TB_HANDSET_SPEAKERMAC.Value = 0;
            this.TB_HANDSET_SPEAKERMAC.ValueChanged += new CybeRa.Components.TrackBar.ValueChangedHandler(this.TB_HANDSET_SPEAKERMAC_ValueChanged);
            // 
            // GB_SMS
            // 
            this.GB_SMS.Controls.Add(this.NUD_SMS_MELODYDX);
            this.GB_SMS.Controls.Add(this.SMSVolumeLbl);
            this.GB_SMS.Controls.Add(this.L_SMS_MAX);
            this.GB_SMS.Controls.Add(this.TB_SMS_VOLUMEMAC);
            this.GB_SMS.Controls.Add(this.L_SMS_MIN);
            this.GB_SMS.Controls.Add(this.L_SMS_VOLUME);
            this.GB_SMS.Controls.Add(this.L_SMS_MELODY);
            this.GB_SMS.Location = new System.Drawing.Point(381, 61);
            this.GB_SMS.Name = "GB_SMS";
            this.GB_SMS.Size = new System.Drawing.Size(365, 111);
            this.GB_SMS.TabIndex = 1;
            this.GB_SMS.Text = "GB_SMS";
            // 
            // NUD_SMS_MELODYDX
            // 
            this.NUD_SMS_MELODYDX.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NUD_SMS_MELODYDX.Location = new System.Drawing.Point(104, 82);
            this.NUD_SMS_MELODYDX.MenuManager = this.ribbonToolbar;
            this.NUD_SMS_MELODYDX.Name = "NUD_SMS_MELODYDX";
            this.NUD_SMS_MELODYDX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.NUD_SMS_MELODYDX.Properties.Mask.EditMask = "f0";
            this.NUD_SMS_MELODYDX.Properties.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.NUD_SMS_MELODYDX.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NUD_SMS_MELODYDX.Size = new System.Drawing.Size(49, 20);
            this.NUD_SMS_MELODYDX.TabIndex = 21;
            this.NUD_SMS_MELODYDX.ValueChanged += new System.EventHandler(this.NUD_SMS_MELODYDX_ValueChanged);
            // 
            // SMSVolumeLbl
            // 
            this.SMSVolumeLbl.AutoSize = true;
            this.SMSVolumeLbl.Location = new System.Drawing.Point(333, 49);
            this.SMSVolumeLbl.Name = "SMSVolumeLbl";
            this.SMSVolumeLbl.Size = new System.Drawing.Size(13, 13);
            this.SMSVolumeLbl.TabIndex = 20;
            this.SMSVolumeLbl.Text = "0";
            // 
            // L_SMS_MAX
            // 
            this.L_SMS_MAX.AutoEllipsis = true;
            this.L_SMS_MAX.AutoSize = true;
            this.L_SMS_MAX.Location = new System.Drawing.Point(297, 25);
            this.L_SMS_MAX.Name = "L_SMS_MAX";
            this.L_SMS_MAX.Size = new System.Drawing.Size(27, 13);
            this.L_SMS_MAX.TabIndex = 17;
            this.L_SMS_MAX.Text = "Max";
            this.L_SMS_MAX.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TB_SMS_VOLUMEMAC
            // 
            this.TB_SMS_VOLUMEMAC.BackColor = System.Drawing.Color.Transparent;
            this.TB_SMS_VOLUMEMAC.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.TB_SMS_VOLUMEMAC.DefinedColors = ((System.Collections.Hashtable)(resources.GetObject("TB_SMS_VOLUMEMAC.DefinedColors")));
            this.TB_SMS_VOLUMEMAC.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_SMS_VOLUMEMAC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.TB_SMS_VOLUMEMAC.IndentHeight = 6;
            this.TB_SMS_VOLUMEMAC.Location = new System.Drawing.Point(104, 39);
            this.TB_SMS_VOLUMEMAC.Maximum = 10;
            this.TB_SMS_VOLUMEMAC.MaximumLimit = 10;
            this.TB_SMS_VOLUMEMAC.Minimum = 0;
            this.TB_SMS_VOLUMEMAC.MinimumLimit = 0;
            this.TB_SMS_VOLUMEMAC.Name = "TB_SMS_VOLUMEMAC";
            this.TB_SMS_VOLUMEMAC.PositionMarkedByArrow = -1;
            this.TB_SMS_VOLUMEMAC.Size = new System.Drawing.Size(223, 33);
            this.TB_SMS_VOLUMEMAC.TabIndex = 3;
            this.TB_SMS_VOLUMEMAC.TextTickStyle = System.Windows.Forms.TickStyle.None;
            this.TB_SMS_VOLUMEMAC.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.TB_SMS_VOLUMEMAC.TickHeight = 4;
            this.TB_SMS_VOLUMEMAC.TickTexts = ((System.Collections.Hashtable)(resources.GetObject("TB_SMS_VOLUMEMAC.TickTexts")));
            this.TB_SMS_VOLUMEMAC.TickTextSpace = 0;
            this.TB_SMS_VOLUMEMAC.TrackerColor = System.Drawing.Color.ForestGreen;
            this.TB_SMS_VOLUMEMAC.TrackerSize = new System.Drawing.Size(16, 16);
            this.TB_SMS_VOLUMEMAC.TrackLineColor1 = System.Drawing.Color.ForestGreen;
            this.TB_SMS_VOLUMEMAC.TrackLineColor2 = System.Drawing.SystemColors.ControlDark;
            this.TB_SMS_VOLUMEMAC.TrackLineColor3 = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.TB_SMS_VOLUMEMAC.TrackLineHeight = 8;
            this.TB_SMS_VOLUMEMAC.Value = 0;
            this.TB_SMS_VOLUMEMAC.ValueChanged += new CybeRa.Components.TrackBar.ValueChangedHandler(this.TB_SMS_VOLUMEMAC_ValueChanged);
            // 
            // L_SMS_MIN
            // 
            this.L_SMS_MIN.AutoEllipsis = true;
            this.L_SMS_MIN.AutoSize = true;
            this.L_SMS_MIN.Location = new System.Drawing.Point(105, 25);
            this.L_SMS_MIN.Name = "L_SMS_MIN";
            this.L_SMS_MIN.Size = new System.Drawing.Size(23, 13);
            this.L_SMS_MIN.TabIndex = 18;
            this.L_SMS_MIN.Text = "Min";
            // 
            // L_SMS_VOLUME
            // 
            this.L_SMS_VOLUME.Location = new System.Drawing.Point(5, 39);
            this.L_SMS_VOLUME.Name = "L_SMS_VOLUME";
            this.L_SMS_VOLUME.Size = new System.Drawing.Size(95, 33);
            this.L_SMS_VOLUME.TabIndex = 16;
            this.L_SMS_VOLUME.Text = "Volume";
            this.L_SMS_VOLUME.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.L_SMS_VOLUME.UseCompatibleTextRendering = true;
            // 
            // L_SMS_MELODY
            // 
            this.L_SMS_MELODY.Location = new System.Drawing.Point(5, 76);
            this.L_SMS_MELODY.Name = "L_SMS_MELODY";
            this.L_SMS_MELODY.Size = new System.Drawing.Size(95, 33);
            this.L_SMS_MELODY.TabIndex = 15;
            this.L_SMS_MELODY.Text = "Melody";
            this.L_SMS_MELODY.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.L_SMS_MELODY.UseCompatibleTextRendering = true;
            // 
            // GB_KeyBoard
            // 
            this.GB_KeyBoard.Controls.Add(this.CB_KeyboardSoundsDX);
            this.GB_KeyBoard.Controls.Add(this.L_KeyboardSounds);
            this.GB_KeyBoard.Location = new System.Drawing.Point(381, 3);
            this.GB_KeyBoard.Name = "GB_KeyBoard";
            this.GB_KeyBoard.Size = new System.Drawing.Size(365, 52);
            this.GB_KeyBoard.TabIndex = 1;
            this.GB_KeyBoard.Text = "GB_KeyBoard";
            // 
            // CB_KeyboardSoundsDX
            // 
            this.CB_KeyboardSoundsDX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CB_KeyboardSoundsDX.Location = new System.Drawing.Point(158, 27);
            this.CB_KeyboardSoundsDX.MenuManager = this.ribbonToolbar;
            this.CB_KeyboardSoundsDX.Name = "CB_KeyboardSoundsDX";
            this.CB_KeyboardSoundsDX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CB_KeyboardSoundsDX.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.CB_KeyboardSoundsDX.Size = new System.Drawing.Size(161, 20);
            this.CB_KeyboardSoundsDX.TabIndex = 5;
            this.CB_KeyboardSoundsDX.SelectedIndexChanged += new System.EventHandler(this.CB_KeyboardSoundsDX_SelectedIndexChanged);
            // 
            // L_KeyboardSounds
            // 
            this.L_KeyboardSounds.AutoSize = true;
            this.L_KeyboardSounds.Location = new System.Drawing.Point(5, 31);
            this.L_KeyboardSounds.Name = "L_KeyboardSounds";
            this.L_KeyboardSounds.Size = new System.Drawing.Size(90, 13);
            this.L_KeyboardSounds.TabIndex = 3;
            this.L_KeyboardSounds.Text = "Keyboard sounds";
            // 
            // GB_General
            // 
            this.GB_General.Controls.Add(this.CB_SilentMode);
            this.GB_General.Location = new System.Drawing.Point(9, 3);
            this.GB_General.Name = "GB_General";
            this.GB_General.Size = new System.Drawing.Size(365, 52);
            this.GB_General.TabIndex = 0;
            this.GB_General.Text = "GB_General";
            // 
            // CB_SilentMode
            // 
            this.CB_SilentMode.AutoSize = true;
            this.CB_SilentMode.Location = new System.Drawing.Point(5, 29);
            this.CB_SilentMode.Name = "CB_SilentMode";
            this.CB_SilentMode.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CB_SilentMode.Size = new System.Drawing.Size(81, 17);
            this.CB_SilentMode.TabIndex = 16;
            this.CB_SilentMode.Text = "Silent mode";
            this.CB_SilentMode.UseVisualStyleBackColor = true;
            this.CB_SilentMode.CheckedChanged += new System.EventHandler(this.SomeValueChanged);
            // 
            // GB_Ring
            // 
            this.GB_Ring.Controls.Add(this.NUD_RING_MELODYDX);
            this.GB_Ring.Controls.Add(this.RingVolumeLbl);
            this.GB_Ring.Controls.Add(this.L_RING_MAX);
            this.GB_Ring.Controls.Add(this.TB_RING_VOLUMEMAC);
            this.GB_Ring.Controls.Add(this.L_RING_MIN);
            this.GB_Ring.Controls.Add(this.L_RING_VOLUME);
            this.GB_Ring.Controls.Add(this.L_RING_MELODY);
            this.GB_Ring.Location = new System.Drawing.Point(9, 61);
            this.GB_Ring.Name = "GB_Ring";
            this.GB_Ring.Size = new System.Drawing.Size(365, 111);
            this.GB_Ring.TabIndex = 1;
            this.GB_Ring.Text = "GB_Ring";
            // 
            // NUD_RING_MELODYDX
            // 
            this.NUD_RING_MELODYDX.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NUD_RING_MELODYDX.Location = new System.Drawing.Point(104, 82);
            this.NUD_RING_MELODYDX.MenuManager = this.ribbonToolbar;
            this.NUD_RING_MELODYDX.Name = "NUD_RING_MELODYDX";
            this.NUD_RING_MELODYDX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.NUD_RING_MELODYDX.Properties.Mask.EditMask = "f0";
            this.NUD_RING_MELODYDX.Properties.MaxValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.NUD_RING_MELODYDX.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NUD_RING_MELODYDX.Size = new System.Drawing.Size(49, 20);
            this.NUD_RING_MELODYDX.TabIndex = 20;
            this.NUD_RING_MELODYDX.ValueChanged += new System.EventHandler(this.NUD_RING_MELODYDX_ValueChanged);
            // 
            // RingVolumeLbl
            // 
            this.RingVolumeLbl.AutoSize = true;
            this.RingVolumeLbl.Location = new System.Drawing.Point(333, 49);
            this.RingVolumeLbl.Name = "RingVolumeLbl";
            this.RingVolumeLbl.Size = new System.Drawing.Size(13, 13);
            this.RingVolumeLbl.TabIndex = 19;
            this.RingVolumeLbl.Text = "0";
            // 
            // L_RING_MAX
            // 
            this.L_RING_MAX.AutoEllipsis = true;
            this.L_RING_MAX.AutoSize = true;
            this.L_RING_MAX.Location = new System.Drawing.Point(297, 25);
            this.L_RING_MAX.Name = "L_RING_MAX";
            this.L_RING_MAX.Size = new System.Drawing.Size(27, 13);
            this.L_RING_MAX.TabIndex = 16;
            this.L_RING_MAX.Text = "Max";
            this.L_RING_MAX.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TB_RING_VOLUMEMAC
            // 
            this.TB_RING_VOLUMEMAC.BackColor = System.Drawing.Color.Transparent;
            this.TB_RING_VOLUMEMAC.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.TB_RING_VOLUMEMAC.DefinedColors = ((System.Collections.Hashtable)(resources.GetObject("TB_RING_VOLUMEMAC.DefinedColors")));
            this.TB_RING_VOLUMEMAC.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_RING_VOLUMEMAC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.TB_RING_VOLUMEMAC.IndentHeight = 6;
            this.TB_RING_VOLUMEMAC.Location = new System.Drawing.Point(104, 39);
            this.TB_RING_VOLUMEMAC.Maximum = 10;
            this.TB_RING_VOLUMEMAC.MaximumLimit = 10;
            this.TB_RING_VOLUMEMAC.Minimum = 0;
            this.TB_RING_VOLUMEMAC.MinimumLimit = 0;
            this.TB_RING_VOLUMEMAC.Name = "TB_RING_VOLUMEMAC";
            this.TB_RING_VOLUMEMAC.PositionMarkedByArrow = -1;
            this.TB_RING_VOLUMEMAC.Size = new System.Drawing.Size(223, 33);
            this.TB_RING_VOLUMEMAC.TabIndex = 2;
            this.TB_RING_VOLUMEMAC.TextTickStyle = System.Windows.Forms.TickStyle.None;
            this.TB_RING_VOLUMEMAC.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.TB_RING_VOLUMEMAC.TickHeight = 4;
            this.TB_RING_VOLUMEMAC.TickTexts = ((System.Collections.Hashtable)(resources.GetObject("TB_RING_VOLUMEMAC.TickTexts")));
            this.TB_RING_VOLUMEMAC.TickTextSpace = 0;
            this.TB_RING_VOLUMEMAC.TrackerColor = System.Drawing.Color.ForestGreen;
            this.TB_RING_VOLUMEMAC.TrackerSize = new System.Drawing.Size(16, 16);
            this.TB_RING_VOLUMEMAC.TrackLineColor1 = System.Drawing.Color.ForestGreen;
            this.TB_RING_VOLUMEMAC.TrackLineColor2 = System.Drawing.SystemColors.ControlDark;
            this.TB_RING_VOLUMEMAC.TrackLineColor3 = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.TB_RING_VOLUMEMAC.TrackLineHeight = 8;
            this.TB_RING_VOLUMEMAC.Value = 0;
            this.TB_RING_VOLUMEMAC.ValueChanged += new CybeRa.Components.TrackBar.ValueChangedHandler(this.TB_RING_VOLUMEMAC_ValueChanged);
            // 
            // L_RING_MIN
            // 
            this.L_RING_MIN.AutoEllipsis = true;
            this.L_RING_MIN.AutoSize = true;
            this.L_RING_MIN.Location = new System.Drawing.Point(105, 25);
            this.L_RING_MIN.Name = "L_RING_MIN";
            this.L_RING_MIN.Size = new System.Drawing.Size(23, 13);
            this.L_RING_MIN.TabIndex = 17;
            this.L_RING_MIN.Text = "Min";
            this.L_RING_MIN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // L_RING_VOLUME
            // 
            this.L_RING_VOLUME.Location = new System.Drawing.Point(5, 39);
            this.L_RING_VOLUME.Name = "L_RING_VOLUME";
            this.L_RING_VOLUME.Size = new System.Drawing.Size(95, 33);
            this.L_RING_VOLUME.TabIndex = 15;
            this.L_RING_VOLUME.Text = "Volume";
            this.L_RING_VOLUME.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.L_RING_VOLUME.UseCompatibleTextRendering = true;
            // 
            // L_RING_MELODY
            // 
            this.L_RING_MELODY.Location = new System.Drawing.Point(5, 76);
            this.L_RING_MELODY.Name = "L_RING_MELODY";
            this.L_RING_MELODY.Size = new System.Drawing.Size(95, 33);
            this.L_RING_MELODY.TabIndex = 14;
            this.L_RING_MELODY.Text = "Melody";
            this.L_RING_MELODY.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.L_RING_MELODY.UseCompatibleTextRendering = true;
            // 
            // TP_Display
            // 
            this.TP_Display.Controls.Add(this.GB_ContrastSettings);
            this.TP_Display.Controls.Add(this.GB_BackLight);
            this.TP_Display.Controls.Add(this.CB_ShowNetName);
            this.TP_Display.Name = "TP_Display";
            this.TP_Display.Size = new System.Drawing.Size(762, 510);
            this.TP_Display.Text = "TP_Display";
            // 
            // GB_ContrastSettings
            // 
            this.GB_ContrastSettings.Controls.Add(this.ContrastLbl);
            this.GB_ContrastSettings.Controls.Add(this.L_MaxContrast);
            this.GB_ContrastSettings.Controls.Add(this.TB_ContrastMAC);
            this.GB_ContrastSettings.Controls.Add(this.L_MinContrast);
            this.GB_ContrastSettings.Controls.Add(this.L_Contrast);
            this.GB_ContrastSettings.Location = new System.Drawing.Point(10, 234);
            this.GB_ContrastSettings.Name = "GB_ContrastSettings";
            this.GB_ContrastSettings.Size = new System.Drawing.Size(461, 95);
            this.GB_ContrastSettings.TabIndex = 3;
            this.GB_ContrastSettings.Text = "GB_ContrastSettings";
            // 
            // ContrastLbl
            // 
            this.ContrastLbl.AutoSize = true;
            this.ContrastLbl.Location = new System.Drawing.Point(401, 48);
            this.ContrastLbl.Name = "ContrastLbl";
            this.ContrastLbl.Size = new System.Drawing.Size(13, 13);
            this.ContrastLbl.TabIndex = 24;
            this.ContrastLbl.Text = "0";
            // 
            // L_MaxContrast
            // 
            this.L_MaxContrast.AutoSize = true;
            this.L_MaxContrast.Location = new System.Drawing.Point(354, 25);
            this.L_MaxContrast.Name = "L_MaxContrast";
            this.L_MaxContrast.Size = new System.Drawing.Size(27, 13);
            this.L_MaxContrast.TabIndex = 8;
            this.L_MaxContrast.Text = "Max";
            // 
            // TB_ContrastMAC
            // 
            this.TB_ContrastMAC.BackColor = System.Drawing.Color.Transparent;
            this.TB_ContrastMAC.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.TB_ContrastMAC.DefinedColors = ((System.Collections.Hashtable)(resources.GetObject("TB_ContrastMAC.DefinedColors")));
            this.TB_ContrastMAC.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_ContrastMAC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.TB_ContrastMAC.IndentHeight = 6;
            this.TB_ContrastMAC.Location = new System.Drawing.Point(117, 40);
            this.TB_ContrastMAC.Maximum = 63;
            this.TB_ContrastMAC.MaximumLimit = 63;
            this.TB_ContrastMAC.Minimum = 0;
            this.TB_ContrastMAC.MinimumLimit = 0;
            this.TB_ContrastMAC.Name = "TB_ContrastMAC";
            this.TB_ContrastMAC.PositionMarkedByArrow = -1;
            this.TB_ContrastMAC.Size = new System.Drawing.Size(264, 33);
            this.TB_ContrastMAC.TabIndex = 6;
            this.TB_ContrastMAC.TextTickStyle = System.Windows.Forms.TickStyle.None;
            this.TB_ContrastMAC.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.TB_ContrastMAC.TickFrequency = 8;
            this.TB_ContrastMAC.TickHeight = 4;
            this.TB_ContrastMAC.TickTexts = ((System.Collections.Hashtable)(resources.GetObject("TB_ContrastMAC.TickTexts")));
            this.TB_ContrastMAC.TickTextSpace = 0;
            this.TB_ContrastMAC.TrackerColor = System.Drawing.Color.ForestGreen;
            this.TB_ContrastMAC.TrackerSize = new System.Drawing.Size(16, 16);
            this.TB_ContrastMAC.TrackLineColor1 = System.Drawing.Color.ForestGreen;
            this.TB_ContrastMAC.TrackLineColor2 = System.Drawing.SystemColors.ControlDark;
            this.TB_ContrastMAC.TrackLineColor3 = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.TB_ContrastMAC.TrackLineHeight = 8;
            this.TB_ContrastMAC.Value = 0;
            this.TB_ContrastMAC.ValueChanged += new CybeRa.Components.TrackBar.ValueChangedHandler(this.TB_ContrastMAC_ValueChanged);
            // 
            // L_MinContrast
            // 
            this.L_MinContrast.AutoSize = true;
            this.L_MinContrast.Location = new System.Drawing.Point(123, 25);
            this.L_MinContrast.Name = "L_MinContrast";
            this.L_MinContrast.Size = new System.Drawing.Size(23, 13);
            this.L_MinContrast.TabIndex = 10;
            this.L_MinContrast.Text = "Min";
            // 
            // L_Contrast
            // 
            this.L_Contrast.Location = new System.Drawing.Point(6, 40);
            this.L_Contrast.Name = "L_Contrast";
            this.L_Contrast.Size = new System.Drawing.Size(105, 33);
            this.L_Contrast.TabIndex = 7;
            this.L_Contrast.Text = "Contrast";
            this.L_Contrast.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.L_Contrast.UseCompatibleTextRendering = true;
            // 
            // GB_BackLight
            // 
            this.GB_BackLight.Controls.Add(this.DimmBatteryLbl);
            this.GB_BackLight.Controls.Add(this.DimmACLbl);
            this.GB_BackLight.Controls.Add(this.BatteryLbl);
            this.GB_BackLight.Controls.Add(this.TB_BackLightDimmedBatteryMAC);
            this.GB_BackLight.Controls.Add(this.TB_BackLightDimmedACMAC);
            this.GB_BackLight.Controls.Add(this.TB_BackLightBatteryMAC);
            this.GB_BackLight.Controls.Add(this.ACLbl);
            this.GB_BackLight.Controls.Add(this.TB_BackLightACMAC);
            this.GB_BackLight.Controls.Add(this.L_DimmedBattery);
            this.GB_BackLight.Controls.Add(this.L_DimmedAC);
            this.GB_BackLight.Controls.Add(this.L_MaxDisplay);
            this.GB_BackLight.Controls.Add(this.L_MinDisplay);
            this.GB_BackLight.Controls.Add(this.L_AC);
            this.GB_BackLight.Controls.Add(this.L_Battery);
            this.GB_BackLight.Location = new System.Drawing.Point(10, 27);
            this.GB_BackLight.Name = "GB_BackLight";
            this.GB_BackLight.Size = new System.Drawing.Size(461, 201);
            this.GB_BackLight.TabIndex = 2;
            this.GB_BackLight.Text = "GB_BackLight";
            // 
            // DimmBatteryLbl
            // 
            this.DimmBatteryLbl.AutoSize = true;
            this.DimmBatteryLbl.Location = new System.Drawing.Point(401, 159);
            this.DimmBatteryLbl.Name = "DimmBatteryLbl";
            this.DimmBatteryLbl.Size = new System.Drawing.Size(13, 13);
            this.DimmBatteryLbl.TabIndex = 27;
            this.DimmBatteryLbl.Text = "0";
            // 
            // DimmACLbl
            // 
            this.DimmACLbl.AutoSize = true;
            this.DimmACLbl.Location = new System.Drawing.Point(401, 123);
            this.DimmACLbl.Name = "DimmACLbl";
            this.DimmACLbl.Size = new System.Drawing.Size(13, 13);
            this.DimmACLbl.TabIndex = 26;
            this.DimmACLbl.Text = "0";
            // 
            // BatteryLbl
            // 
            this.BatteryLbl.AutoSize = true;
            this.BatteryLbl.Location = new System.Drawing.Point(401, 87);
            this.BatteryLbl.Name = "BatteryLbl";
            this.BatteryLbl.Size = new System.Drawing.Size(13, 13);
            this.BatteryLbl.TabIndex = 25;
            this.BatteryLbl.Text = "0";
            // 
            // TB_BackLightDimmedBatteryMAC
            // 
            this.TB_BackLightDimmedBatteryMAC.BackColor = System.Drawing.Color.Transparent;
            this.TB_BackLightDimmedBatteryMAC.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.TB_BackLightDimmedBatteryMAC.DefinedColors = ((System.Collections.Hashtable)(resources.GetObject("TB_BackLightDimmedBatteryMAC.DefinedColors")));
            this.TB_BackLightDimmedBatteryMAC.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_BackLightDimmedBatteryMAC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.TB_BackLightDimmedBatteryMAC.IndentHeight = 6;
            this.TB_BackLightDimmedBatteryMAC.Location = new System.Drawing.Point(117, 149);
            this.TB_BackLightDimmedBatteryMAC.Maximum = 20;
            this.TB_BackLightDimmedBatteryMAC.MaximumLimit = 20;
            this.TB_BackLightDimmedBatteryMAC.Minimum = 0;
            this.TB_BackLightDimmedBatteryMAC.MinimumLimit = 0;
            this.TB_BackLightDimmedBatteryMAC.Name = "TB_BackLightDimmedBatteryMAC";
            this.TB_BackLightDimmedBatteryMAC.PositionMarkedByArrow = -1;
            this.TB_BackLightDimmedBatteryMAC.Size = new System.Drawing.Size(264, 33);
            this.TB_BackLightDimmedBatteryMAC.TabIndex = 5;
            this.TB_BackLightDimmedBatteryMAC.TextTickStyle = System.Windows.Forms.TickStyle.None;
            this.TB_BackLightDimmedBatteryMAC.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.TB_BackLightDimmedBatteryMAC.TickHeight = 4;
            this.TB_BackLightDimmedBatteryMAC.TickTexts = ((System.Collections.Hashtable)(resources.GetObject("TB_BackLightDimmedBatteryMAC.TickTexts")));
            this.TB_BackLightDimmedBatteryMAC.TickTextSpace = 0;
            this.TB_BackLightDimmedBatteryMAC.TrackerColor = System.Drawing.Color.ForestGreen;
            this.TB_BackLightDimmedBatteryMAC.TrackerSize = new System.Drawing.Size(16, 16);
            this.TB_BackLightDimmedBatteryMAC.TrackLineColor1 = System.Drawing.Color.ForestGreen;
            this.TB_BackLightDimmedBatteryMAC.TrackLineColor2 = System.Drawing.SystemColors.ControlDark;
            this.TB_BackLightDimmedBatteryMAC.TrackLineColor3 = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.TB_BackLightDimmedBatteryMAC.TrackLineHeight = 8;
            this.TB_BackLightDimmedBatteryMAC.Value = 0;
            this.TB_BackLightDimmedBatteryMAC.ValueChanged += new CybeRa.Components.TrackBar.ValueChangedHandler(this.TB_BackLightDimmedBatteryMAC_ValueChanged);
            // 
            // TB_BackLightDimmedACMAC
            // 
            this.TB_BackLightDimmedACMAC.BackColor = System.Drawing.Color.Transparent;
            this.TB_BackLightDimmedACMAC.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.TB_BackLightDimmedACMAC.DefinedColors = ((System.Collections.Hashtable)(resources.GetObject("TB_BackLightDimmedACMAC.DefinedColors")));
            this.TB_BackLightDimmedACMAC.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_BackLightDimmedACMAC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.TB_BackLightDimmedACMAC.IndentHeight = 6;
            this.TB_BackLightDimmedACMAC.Location = new System.Drawing.Point(117, 113);
            this.TB_BackLightDimmedACMAC.Maximum = 20;
            this.TB_BackLightDimmedACMAC.MaximumLimit = 20;
            this.TB_BackLightDimmedACMAC.Minimum = 0;
            this.TB_BackLightDimmedACMAC.MinimumLimit = 0;
            this.TB_BackLightDimmedACMAC.Name = "TB_BackLightDimmedACMAC";
            this.TB_BackLightDimmedACMAC.PositionMarkedByArrow = -1;
            this.TB_BackLightDimmedACMAC.Size = new System.Drawing.Size(264, 33);
            this.TB_BackLightDimmedACMAC.TabIndex = 4;
            this.TB_BackLightDimmedACMAC.TextTickStyle = System.Windows.Forms.TickStyle.None;
            this.TB_BackLightDimmedACMAC.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.TB_BackLightDimmedACMAC.TickHeight = 4;
            this.TB_BackLightDimmedACMAC.TickTexts = ((System.Collections.Hashtable)(resources.GetObject("TB_BackLightDimmedACMAC.TickTexts")));
            this.TB_BackLightDimmedACMAC.TickTextSpace = 0;
            this.TB_BackLightDimmedACMAC.TrackerColor = System.Drawing.Color.ForestGreen;
            this.TB_BackLightDimmedACMAC.TrackerSize = new System.Drawing.Size(16, 16);
            this.TB_BackLightDimmedACMAC.TrackLineColor1 = System.Drawing.Color.ForestGreen;
            this.TB_BackLightDimmedACMAC.TrackLineColor2 = System.Drawing.SystemColors.ControlDark;
            this.TB_BackLightDimmedACMAC.TrackLineColor3 = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.TB_BackLightDimmedACMAC.TrackLineHeight = 8;
            this.TB_BackLightDimmedACMAC.Value = 0;
            this.TB_BackLightDimmedACMAC.ValueChanged += new CybeRa.Components.TrackBar.ValueChangedHandler(this.TB_BackLightDimmedACMAC_ValueChanged);
            // 
            // TB_BackLightBatteryMAC
            // 
            this.TB_BackLightBatteryMAC.BackColor = System.Drawing.Color.Transparent;
            this.TB_BackLightBatteryMAC.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.TB_BackLightBatteryMAC.DefinedColors = ((System.Collections.Hashtable)(resources.GetObject("TB_BackLightBatteryMAC.DefinedColors")));
            this.TB_BackLightBatteryMAC.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_BackLightBatteryMAC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.TB_BackLightBatteryMAC.IndentHeight = 6;
            this.TB_BackLightBatteryMAC.Location = new System.Drawing.Point(117, 77);
            this.TB_BackLightBatteryMAC.Maximum = 20;
            this.TB_BackLightBatteryMAC.MaximumLimit = 20;
            this.TB_BackLightBatteryMAC.Minimum = 0;
            this.TB_BackLightBatteryMAC.MinimumLimit = 0;
            this.TB_BackLightBatteryMAC.Name = "TB_BackLightBatteryMAC";
            this.TB_BackLightBatteryMAC.PositionMarkedByArrow = -1;
            this.TB_BackLightBatteryMAC.Size = new System.Drawing.Size(264, 33);
            this.TB_BackLightBatteryMAC.TabIndex = 3;
            this.TB_BackLightBatteryMAC.TextTickStyle = System.Windows.Forms.TickStyle.None;
            this.TB_BackLightBatteryMAC.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.TB_BackLightBatteryMAC.TickHeight = 4;
            this.TB_BackLightBatteryMAC.TickTexts = ((System.Collections.Hashtable)(resources.GetObject("TB_BackLightBatteryMAC.TickTexts")));
            this.TB_BackLightBatteryMAC.TickTextSpace = 0;
            this.TB_BackLightBatteryMAC.TrackerColor = System.Drawing.Color.ForestGreen;
            this.TB_BackLightBatteryMAC.TrackerSize = new System.Drawing.Size(16, 16);
            this.TB_BackLightBatteryMAC.TrackLineColor1 = System.Drawing.Color.ForestGreen;
            this.TB_BackLightBatteryMAC.TrackLineColor2 = System.Drawing.SystemColors.ControlDark;
            this.TB_BackLightBatteryMAC.TrackLineColor3 = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.TB_BackLightBatteryMAC.TrackLineHeight = 8;
            this.TB_BackLightBatteryMAC.Value = 0;
            this.TB_BackLightBatteryMAC.ValueChanged += new CybeRa.Components.TrackBar.ValueChangedHandler(this.TB_BackLightBatteryMAC_ValueChanged);
            // 
            // ACLbl
            // 
            this.ACLbl.AutoSize = true;
            this.ACLbl.Location = new System.Drawing.Point(401, 51);
            this.ACLbl.Name = "ACLbl";
            this.ACLbl.Size = new System.Drawing.Size(13, 13);
            this.ACLbl.TabIndex = 22;
            this.ACLbl.Text = "0";
            // 
            // TB_BackLightACMAC
            // 
            this.TB_BackLightACMAC.BackColor = System.Drawing.Color.Transparent;
            this.TB_BackLightACMAC.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.TB_BackLightACMAC.DefinedColors = ((System.Collections.Hashtable)(resources.GetObject("TB_BackLightACMAC.DefinedColors")));
            this.TB_BackLightACMAC.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_BackLightACMAC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.TB_BackLightACMAC.IndentHeight = 6;
            this.TB_BackLightACMAC.Location = new System.Drawing.Point(117, 41);
            this.TB_BackLightACMAC.Maximum = 20;
            this.TB_BackLightACMAC.MaximumLimit = 20;
            this.TB_BackLightACMAC.Minimum = 0;
            this.TB_BackLightACMAC.MinimumLimit = 0;
            this.TB_BackLightACMAC.Name = "TB_BackLightACMAC";
            this.TB_BackLightACMAC.PositionMarkedByArrow = -1;
            this.TB_BackLightACMAC.Size = new System.Drawing.Size(264, 33);
            this.TB_BackLightACMAC.TabIndex = 2;
            this.TB_BackLightACMAC.TextTickStyle = System.Windows.Forms.TickStyle.None;
            this.TB_BackLightACMAC.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.TB_BackLightACMAC.TickHeight = 4;
            this.TB_BackLightACMAC.TickTexts = ((System.Collections.Hashtable)(resources.GetObject("TB_BackLightACMAC.TickTexts")));
            this.TB_BackLightACMAC.TickTextSpace = 0;
            this.TB_BackLightACMAC.TrackerColor = System.Drawing.Color.ForestGreen;
            this.TB_BackLightACMAC.TrackerSize = new System.Drawing.Size(16, 16);
            this.TB_BackLightACMAC.TrackLineColor1 = System.Drawing.Color.ForestGreen;
            this.TB_BackLightACMAC.TrackLineColor2 = System.Drawing.SystemColors.ControlDark;
            this.TB_BackLightACMAC.TrackLineColor3 = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.TB_BackLightACMAC.TrackLineHeight = 8;
            this.TB_BackLightACMAC.Value = 0;
            this.TB_BackLightACMAC.ValueChanged += new CybeRa.Components.TrackBar.ValueChangedHandler(this.TB_BackLightACMAC_ValueChanged);
            // 
            // L_DimmedBattery
            // 
            this.L_DimmedBattery.Location = new System.Drawing.Point(6, 149);
            this.L_DimmedBattery.Name = "L_DimmedBattery";
            this.L_DimmedBattery.Size = new System.Drawing.Size(105, 33);
            this.L_DimmedBattery.TabIndex = 20;
            this.L_DimmedBattery.Text = "Dimmed battery";
            this.L_DimmedBattery.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.L_DimmedBattery.UseCompatibleTextRendering = true;
            // 
            // L_DimmedAC
            // 
            this.L_DimmedAC.Location = new System.Drawing.Point(6, 113);
            this.L_DimmedAC.Name = "L_DimmedAC";
            this.L_DimmedAC.Size = new System.Drawing.Size(105, 33);
            this.L_DimmedAC.TabIndex = 19;
            this.L_DimmedAC.Text = "Dimmed AC";
            this.L_DimmedAC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.L_DimmedAC.UseCompatibleTextRendering = true;
            // 
            // L_MaxDisplay
            // 
            this.L_MaxDisplay.AutoSize = true;
            this.L_MaxDisplay.Location = new System.Drawing.Point(354, 25);
            this.L_MaxDisplay.Name = "L_MaxDisplay";
            this.L_MaxDisplay.Size = new System.Drawing.Size(27, 13);
            this.L_MaxDisplay.TabIndex = 16;
            this.L_MaxDisplay.Text = "Max";
            // 
            // L_MinDisplay
            // 
            this.L_MinDisplay.AutoSize = true;
            this.L_MinDisplay.Location = new System.Drawing.Point(123, 25);
            this.L_MinDisplay.Name = "L_MinDisplay";
            this.L_MinDisplay.Size = new System.Drawing.Size(23, 13);
            this.L_MinDisplay.TabIndex = 18;
            this.L_MinDisplay.Text = "Min";
            // 
            // L_AC
            // 
            this.L_AC.Location = new System.Drawing.Point(6, 41);
            this.L_AC.Name = "L_AC";
            this.L_AC.Size = new System.Drawing.Size(105, 33);
            this.L_AC.TabIndex = 17;
            this.L_AC.Text = "AC";
            this.L_AC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.L_AC.UseCompatibleTextRendering = true;
            // 
            // L_Battery
            // 
            this.L_Battery.Location = new System.Drawing.Point(6, 77);
            this.L_Battery.Name = "L_Battery";
            this.L_Battery.Size = new System.Drawing.Size(105, 33);
            this.L_Battery.TabIndex = 15;
            this.L_Battery.Text = "Battery";
            this.L_Battery.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.L_Battery.UseCompatibleTextRendering = true;
            // 
            // CB_ShowNetName
            // 
            this.CB_ShowNetName.AutoSize = true;
            this.CB_ShowNetName.Location = new System.Drawing.Point(9, 3);
            this.CB_ShowNetName.Name = "CB_ShowNetName";
            this.CB_ShowNetName.Size = new System.Drawing.Size(123, 17);
            this.CB_ShowNetName.TabIndex = 1;
            this.CB_ShowNetName.Text = "Show network name";
            this.CB_ShowNetName.UseVisualStyleBackColor = true;
            this.CB_ShowNetName.CheckedChanged += new System.EventHandler(this.SomeValueChanged);
            // 
            // TP_Advanced
            // 
            this.TP_Advanced.Controls.Add(this.CB_HeadSetConnected);
            this.TP_Advanced.Controls.Add(this.CB_HeadSetSwitch);
            this.TP_Advanced.Controls.Add(this.CB_KeyboardAutorepeate);
            this.TP_Advanced.Controls.Add(this.CB_AutopowerON);
            this.TP_Advanced.Controls.Add(this.CB_LongSMSConfirmation);
            this.TP_Advanced.Controls.Add(this.CB_AutomaticSMSErasing);
            this.TP_Advanced.Name = "TP_Advanced";
            this.TP_Advanced.Size = new System.Drawing.Size(762, 510);
            this.TP_Advanced.Text = "TP_Advanced";
            // 
            // CB_HeadSetConnected
            // 
            this.CB_HeadSetConnected.AutoSize = true;
            this.CB_HeadSetConnected.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CB_HeadSetConnected.Location = new System.Drawing.Point(9, 95);
            this.CB_HeadSetConnected.Name = "CB_HeadSetConnected";
            this.CB_HeadSetConnected.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.CB_HeadSetConnected.Size = new System.Drawing.Size(106, 17);
            this.CB_HeadSetConnected.TabIndex = 11;
            this.CB_HeadSetConnected.Text = "Headset support";
            this.CB_HeadSetConnected.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CB_HeadSetConnected.UseVisualStyleBackColor = true;
            this.CB_HeadSetConnected.Visible = false;
            this.CB_HeadSetConnected.CheckedChanged += new System.EventHandler(this.SomeValueChanged);
            // 
            // CB_HeadSetSwitch
            // 
            this.CB_HeadSetSwitch.AutoSize = true;
            this.CB_HeadSetSwitch.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CB_HeadSetSwitch.Location = new System.Drawing.Point(10, 485);
            this.CB_HeadSetSwitch.Name = "CB_HeadSetSwitch";
            this.CB_HeadSetSwitch.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.CB_HeadSetSwitch.Size = new System.Drawing.Size(131, 17);
            this.CB_HeadSetSwitch.TabIndex = 10;
            this.CB_HeadSetSwitch.Text = "Headset switch active";
            this.CB_HeadSetSwitch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CB_HeadSetSwitch.UseVisualStyleBackColor = true;
            this.CB_HeadSetSwitch.Visible = false;
            this.CB_HeadSetSwitch.CheckedChanged += new System.EventHandler(this.SomeValueChanged);
            // 
            // CB_KeyboardAutorepeate
            // 
            this.CB_KeyboardAutorepeate.AutoSize = true;
            this.CB_KeyboardAutorepeate.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CB_KeyboardAutorepeate.Location = new System.Drawing.Point(9, 72);
            this.CB_KeyboardAutorepeate.Name = "CB_KeyboardAutorepeate";
            this.CB_KeyboardAutorepeate.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.CB_KeyboardAutorepeate.Size = new System.Drawing.Size(129, 17);
            this.CB_KeyboardAutorepeate.TabIndex = 9;
            this.CB_KeyboardAutorepeate.Text = "Keyboard autorepeat";
            this.CB_KeyboardAutorepeate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CB_KeyboardAutorepeate.UseVisualStyleBackColor = true;
            this.CB_KeyboardAutorepeate.CheckedChanged += new System.EventHandler(this.SomeValueChanged);
            // 
            // CB_AutopowerON
            // 
            this.CB_AutopowerON.AutoSize = true;
            this.CB_AutopowerON.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CB_AutopowerON.Location = new System.Drawing.Point(9, 49);
            this.CB_AutopowerON.Name = "CB_AutopowerON";
            this.CB_AutopowerON.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.CB_AutopowerON.Size = new System.Drawing.Size(195, 17);
            this.CB_AutopowerON.TabIndex = 8;
            this.CB_AutopowerON.Text = "Autopower on when connecting AC";
            this.CB_AutopowerON.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CB_AutopowerON.UseVisualStyleBackColor = true;
            this.CB_AutopowerON.CheckedChanged += new System.EventHandler(this.SomeValueChanged);
            // 
            // CB_LongSMSConfirmation
            // 
            this.CB_LongSMSConfirmation.AutoSize = true;
            this.CB_LongSMSConfirmation.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CB_LongSMSConfirmation.Location = new System.Drawing.Point(9, 26);
            this.CB_LongSMSConfirmation.Name = "CB_LongSMSConfirmation";
            this.CB_LongSMSConfirmation.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.CB_LongSMSConfirmation.Size = new System.Drawing.Size(230, 17);
            this.CB_LongSMSConfirmation.TabIndex = 7;
            this.CB_LongSMSConfirmation.Text = "Confirmation before sending long message";
            this.CB_LongSMSConfirmation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CB_LongSMSConfirmation.UseVisualStyleBackColor = true;
            this.CB_LongSMSConfirmation.CheckedChanged += new System.EventHandler(this.SomeValueChanged);
            // 
            // CB_AutomaticSMSErasing
            // 
            this.CB_AutomaticSMSErasing.AutoSize = true;
            this.CB_AutomaticSMSErasing.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CB_AutomaticSMSErasing.Location = new System.Drawing.Point(9, 3);
            this.CB_AutomaticSMSErasing.Name = "CB_AutomaticSMSErasing";
            this.CB_AutomaticSMSErasing.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.CB_AutomaticSMSErasing.Size = new System.Drawing.Size(202, 17);
            this.CB_AutomaticSMSErasing.TabIndex = 6;
            this.CB_AutomaticSMSErasing.Text = "Automatic SMS erasing if memory full";
            this.CB_AutomaticSMSErasing.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CB_AutomaticSMSErasing.UseVisualStyleBackColor = true;
            this.CB_AutomaticSMSErasing.CheckedChanged += new System.EventHandler(this.SomeValueChanged);
            // 
            // TP_ExternalDevices
            // 
            this.TP_ExternalDevices.AutoScroll = true;
            this.TP_ExternalDevices.Controls.Add(this.splitContainerControl1);
            this.TP_ExternalDevices.MinimumSize = new System.Drawing.Size(600, 500);
            this.TP_ExternalDevices.Name = "TP_ExternalDevices";
            this.TP_ExternalDevices.Size = new System.Drawing.Size(762, 510);
            this.TP_ExternalDevices.Text = "TP_ExternalDevices";
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.AutoScroll = true;
            this.splitContainerControl1.Panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.splitContainerControl1.Panel1.Controls.Add(this.GB_EmergencySMSTE);
            this.splitContainerControl1.Panel1.Controls.Add(this.GB_EmergencyPhoneNumbers);
            this.splitContainerControl1.Panel1.Controls.Add(this.GB_RemoteControls);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.AutoScroll = true;
            this.splitContainerControl1.Panel2.Controls.Add(this.GB_ExternalDevs);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(762, 510);
            this.splitContainerControl1.SplitterPosition = 279;
            this.splitContainerControl1.TabIndex = 2;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // GB_EmergencySMSTE
            // 
            this.GB_EmergencySMSTE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GB_EmergencySMSTE.Controls.Add(this.emergencySMSTE);
            this.GB_EmergencySMSTE.Location = new System.Drawing.Point(391, 188);
            this.GB_EmergencySMSTE.Name = "GB_EmergencySMSTE";
            this.GB_EmergencySMSTE.Size = new System.Drawing.Size(367, 87);
            this.GB_EmergencySMSTE.TabIndex = 2;
            this.GB_EmergencySMSTE.Text = "groupControl2";
            // 
            // emergencySMSTE
            // 
            this.emergencySMSTE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.emergencySMSTE.Location = new System.Drawing.Point(5, 35);
            this.emergencySMSTE.MenuManager = this.ribbonToolbar;
            this.emergencySMSTE.Name = "emergencySMSTE";
            this.emergencySMSTE.Size = new System.Drawing.Size(357, 20);
            this.emergencySMSTE.TabIndex = 0;
            this.emergencySMSTE.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.emergencySMSTE_EditValueChanging);
            this.emergencySMSTE.TextChanged += new System.EventHandler(this.SomeValueChanged);
            // 
            // GB_EmergencyPhoneNumbers
            // 
            this.GB_EmergencyPhoneNumbers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GB_EmergencyPhoneNumbers.Controls.Add(this.SC_PhoneNumbersList);
            this.GB_EmergencyPhoneNumbers.Location = new System.Drawing.Point(391, 0);
            this.GB_EmergencyPhoneNumbers.Name = "GB_EmergencyPhoneNumbers";
            this.GB_EmergencyPhoneNumbers.Size = new System.Drawing.Size(367, 187);
            this.GB_EmergencyPhoneNumbers.TabIndex = 1;
            this.GB_EmergencyPhoneNumbers.Text = "groupControl1";
            // 
            // SC_PhoneNumbersList
            // 
            this.SC_PhoneNumbersList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SC_PhoneNumbersList.Controls.Add(this.panelControl1);
            this.SC_PhoneNumbersList.Location = new System.Drawing.Point(5, 25);
            this.SC_PhoneNumbersList.MinimumSize = new System.Drawing.Size(320, 157);
            this.SC_PhoneNumbersList.Name = "SC_PhoneNumbersList";
            this.SC_PhoneNumbersList.Size = new System.Drawing.Size(362, 157);
            this.SC_PhoneNumbersList.TabIndex = 0;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.AddPhoneBut);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.MinimumSize = new System.Drawing.Size(250, 31);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(362, 31);
            this.panelControl1.TabIndex = 0;
            // 
            // AddPhoneBut
            // 
            this.AddPhoneBut.Location = new System.Drawing.Point(19, 3);
            this.AddPhoneBut.Name = "AddPhoneBut";
            this.AddPhoneBut.Size = new System.Drawing.Size(137, 23);
            this.AddPhoneBut.TabIndex = 0;
            this.AddPhoneBut.Text = "AddPhoneBut";
            this.AddPhoneBut.Click += new System.EventHandler(this.AddPhoneBut_Click);
            // 
            // GB_RemoteControls
            // 
            this.GB_RemoteControls.Controls.Add(this.SC_ExternalDevicesList);
            this.GB_RemoteControls.Controls.Add(this.xtraScrollableControl1);
            this.GB_RemoteControls.Dock = System.Windows.Forms.DockStyle.Left;
            this.GB_RemoteControls.Location = new System.Drawing.Point(0, 0);
            this.GB_RemoteControls.Name = "GB_RemoteControls";
            this.GB_RemoteControls.Size = new System.Drawing.Size(386, 275);
            this.GB_RemoteControls.TabIndex = 0;
            this.GB_RemoteControls.Text = "GB_RemoteControls";
            // 
            // SC_ExternalDevicesList
            // 
            this.SC_ExternalDevicesList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SC_ExternalDevicesList.Controls.Add(this.PC_AddCtrl);
            this.SC_ExternalDevicesList.Location = new System.Drawing.Point(5, 25);
            this.SC_ExternalDevicesList.Name = "SC_ExternalDevicesList";
            this.SC_ExternalDevicesList.Size = new System.Drawing.Size(375, 245);
            this.SC_ExternalDevicesList.TabIndex = 0;
            // 
            // PC_AddCtrl
            // 
            this.PC_AddCtrl.Controls.Add(this.AddRFDevBut);
            this.PC_AddCtrl.Dock = System.Windows.Forms.DockStyle.Top;
            this.PC_AddCtrl.Location = new System.Drawing.Point(0, 0);
            this.PC_AddCtrl.Name = "PC_AddCtrl";
            this.PC_AddCtrl.Size = new System.Drawing.Size(375, 31);
            this.PC_AddCtrl.TabIndex = 0;
            // 
            // AddRFDevBut
            // 
            this.AddRFDevBut.Location = new System.Drawing.Point(19, 3);
            this.AddRFDevBut.Name = "AddRFDevBut";
            this.AddRFDevBut.Size = new System.Drawing.Size(137, 23);
            this.AddRFDevBut.TabIndex = 0;
            this.AddRFDevBut.Text = "AddRFDevBut";
            this.AddRFDevBut.Click += new System.EventHandler(this.AddRFDevBut_Click);
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl1.Location = new System.Drawing.Point(2, 22);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.xtraScrollableControl1.Size = new System.Drawing.Size(382, 251);
            this.xtraScrollableControl1.TabIndex = 1;
            // 
            // GB_ExternalDevs
            // 
            this.GB_ExternalDevs.Controls.Add(this.NameLbl);
            this.GB_ExternalDevs.Controls.Add(this.PgYChBut);
            this.GB_ExternalDevs.Controls.Add(this.PgXChBut);
            this.GB_ExternalDevs.Controls.Add(this.PgYCBox);
            this.GB_ExternalDevs.Controls.Add(this.PgXCBox);
            this.GB_ExternalDevs.Controls.Add(this.PGYNameTE);
            this.GB_ExternalDevs.Controls.Add(this.PGXNameTE);
            this.GB_ExternalDevs.Controls.Add(this.PgYLbl);
            this.GB_ExternalDevs.Controls.Add(this.PgXLbl);
            this.GB_ExternalDevs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GB_ExternalDevs.Location = new System.Drawing.Point(0, 0);
            this.GB_ExternalDevs.Name = "GB_ExternalDevs";
            this.GB_ExternalDevs.Size = new System.Drawing.Size(762, 226);
            this.GB_ExternalDevs.TabIndex = 1;
            this.GB_ExternalDevs.Text = "GB_ExternalDevs";
            // 
            // NameLbl
            // 
            this.NameLbl.Location = new System.Drawing.Point(221, 41);
            this.NameLbl.Name = "NameLbl";
            this.NameLbl.Size = new System.Drawing.Size(40, 13);
            this.NameLbl.TabIndex = 8;
            this.NameLbl.Text = "NameLbl";
            // 
            // PgYChBut
            // 
            this.PgYChBut.Appearance.BackColor = System.Drawing.Color.Tomato;
            this.PgYChBut.Appearance.Options.UseBackColor = true;
            this.PgYChBut.Location = new System.Drawing.Point(445, 85);
            this.PgYChBut.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.PgYChBut.Name = "PgYChBut";
            this.PgYChBut.Size = new System.Drawing.Size(75, 23);
            this.PgYChBut.TabIndex = 7;
            this.PgYChBut.Text = "checkButton2";
            this.PgYChBut.CheckedChanged += new System.EventHandler(this.PgYChBut_CheckedChanged);
            // 
            // PgXChBut
            // 
            this.PgXChBut.Appearance.BackColor = System.Drawing.Color.Tomato;
            this.PgXChBut.Appearance.Options.UseBackColor = true;
            this.PgXChBut.Location = new System.Drawing.Point(445, 57);
            this.PgXChBut.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.PgXChBut.Name = "PgXChBut";
            this.PgXChBut.Size = new System.Drawing.Size(75, 23);
            this.PgXChBut.TabIndex = 6;
            this.PgXChBut.Text = "checkButton1";
            this.PgXChBut.CheckedChanged += new System.EventHandler(this.PgXChBut_CheckedChanged);
            // 
            // PgYCBox
            // 
            this.PgYCBox.Location = new System.Drawing.Point(78, 88);
            this.PgYCBox.MenuManager = this.ribbonToolbar;
            this.PgYCBox.Name = "PgYCBox";
            this.PgYCBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.PgYCBox.Size = new System.Drawing.Size(127, 20);
            this.PgYCBox.TabIndex = 5;
            this.PgYCBox.SelectedIndexChanged += new System.EventHandler(this.PgYCBox_SelectedIndexChanged);
            // 
            // PgXCBox
            // 
            this.PgXCBox.Location = new System.Drawing.Point(78, 60);
            this.PgXCBox.MenuManager = this.ribbonToolbar;
            this.PgXCBox.Name = "PgXCBox";
            this.PgXCBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.PgXCBox.Size = new System.Drawing.Size(127, 20);
            this.PgXCBox.TabIndex = 4;
            this.PgXCBox.SelectedIndexChanged += new System.EventHandler(this.PgXCBox_SelectedIndexChanged);
            // 
            // PGYNameTE
            // 
            this.PGYNameTE.Location = new System.Drawing.Point(221, 88);
            this.PGYNameTE.MenuManager = this.ribbonToolbar;
            this.PGYNameTE.Name = "PGYNameTE";
            this.PGYNameTE.Size = new System.Drawing.Size(206, 20);
            this.PGYNameTE.TabIndex = 3;
            this.PGYNameTE.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.PGYNameTE_EditValueChanging);
            this.PGYNameTE.TextChanged += new System.EventHandler(this.SomeValueChanged);
            // 
            // PGXNameTE
            // 
            this.PGXNameTE.Location = new System.Drawing.Point(221, 60);
            this.PGXNameTE.MenuManager = this.ribbonToolbar;
            this.PGXNameTE.Name = "PGXNameTE";
            this.PGXNameTE.Size = new System.Drawing.Size(206, 20);
            this.PGXNameTE.TabIndex = 2;
            this.PGXNameTE.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.PGXNameTE_EditValueChanging);
            this.PGXNameTE.TextChanged += new System.EventHandler(this.SomeValueChanged);
            // 
            // PgYLbl
            // 
            this.PgYLbl.Location = new System.Drawing.Point(10, 91);
            this.PgYLbl.Name = "PgYLbl";
            this.PgYLbl.Size = new System.Drawing.Size(31, 13);
            this.PgYLbl.TabIndex = 1;
            this.PgYLbl.Text = "PgXLbl";
            // 
            // PgXLbl
            // 
            this.PgXLbl.Location = new System.Drawing.Point(10, 63);
            this.PgXLbl.Name = "PgXLbl";
            this.PgXLbl.Size = new System.Drawing.Size(31, 13);
            this.PgXLbl.TabIndex = 0;
            this.PgXLbl.Text = "PgXLbl";
            // 
            // BW_Communication
            // 
            this.BW_Communication.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BW_Communication_DoWork);
            this.BW_Communication.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BW_Communication_RunWorkerCompleted);
            // 
            // LC_Error
            // 
            this.LC_Error.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LC_Error.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.LC_Error.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.LC_Error.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.LC_Error.Location = new System.Drawing.Point(2, 639);
            this.LC_Error.Name = "LC_Error";
            this.LC_Error.Size = new System.Drawing.Size(71, 19);
            this.LC_Error.TabIndex = 5;
            this.LC_Error.Text = "LC_Error";
            // 
            // FPhoneConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.LC_Error);
            this.Controls.Add(this.TC_Configuration);
            this.Controls.Add(this.ribbonStatusBar1);
            this.Controls.Add(this.ribbonToolbar);
            this.Name = "FPhoneConfiguration";
            this.Size = new System.Drawing.Size(780, 690);
            this.Load += new System.EventHandler(this.FPhoneConfiguration_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonToolbar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMarqueeProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TC_Configuration)).EndInit();
            this.TC_Configuration.ResumeLayout(false);
            this.TP_PhoneInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GB_LanguagesInfo)).EndInit();
            this.GB_LanguagesInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GB_CommunicationInfo)).EndInit();
            this.GB_CommunicationInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GB_BasicInfo)).EndInit();
            this.GB_BasicInfo.ResumeLayout(false);
            this.TP_PhoneSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GB_DateTime)).EndInit();
            this.GB_DateTime.ResumeLayout(false);
            this.GB_DateTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GB_Language)).EndInit();
            this.GB_Language.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CB_LanguagesDX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GB_MessageSettings)).EndInit();
            this.GB_MessageSettings.ResumeLayout(false);
            this.GB_MessageSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CB_ValidityDX.Properties)).EndInit();
            this.TP_Volume.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GB_EXTERNAL_PHONE)).EndInit();
            this.GB_EXTERNAL_PHONE.ResumeLayout(false);
            this.GB_EXTERNAL_PHONE.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GB_HANDSFREE)).EndInit();
            this.GB_HANDSFREE.ResumeLayout(false);
            this.GB_HANDSFREE.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GB_HANDY)).EndInit();
            this.GB_HANDY.ResumeLayout(false);
            this.GB_HANDY.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GB_SMS)).EndInit();
            this.GB_SMS.ResumeLayout(false);
            this.GB_SMS.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_SMS_MELODYDX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GB_KeyBoard)).EndInit();
            this.GB_KeyBoard.ResumeLayout(false);
            this.GB_KeyBoard.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CB_KeyboardSoundsDX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GB_General)).EndInit();
            this.GB_General.ResumeLayout(false);
            this.GB_General.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GB_Ring)).EndInit();
            this.GB_Ring.ResumeLayout(false);
            this.GB_Ring.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_RING_MELODYDX.Properties)).EndInit();
            this.TP_Display.ResumeLayout(false);
            this.TP_Display.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GB_ContrastSettings)).EndInit();
            this.GB_ContrastSettings.ResumeLayout(false);
            this.GB_ContrastSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GB_BackLight)).EndInit();
            this.GB_BackLight.ResumeLayout(false);
            this.GB_BackLight.PerformLayout();
            this.TP_Advanced.ResumeLayout(false);
            this.TP_Advanced.PerformLayout();
            this.TP_ExternalDevices.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GB_EmergencySMSTE)).EndInit();
            this.GB_EmergencySMSTE.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.emergencySMSTE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GB_EmergencyPhoneNumbers)).EndInit();
            this.GB_EmergencyPhoneNumbers.ResumeLayout(false);
            this.SC_PhoneNumbersList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GB_RemoteControls)).EndInit();
            this.GB_RemoteControls.ResumeLayout(false);
            this.SC_ExternalDevicesList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PC_AddCtrl)).EndInit();
            this.PC_AddCtrl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GB_ExternalDevs)).EndInit();
            this.GB_ExternalDevs.ResumeLayout(false);
            this.GB_ExternalDevs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PgYCBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PgXCBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PGYNameTE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PGXNameTE.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
