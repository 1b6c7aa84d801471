/*
 * Shows the state of the device's GSM modem in a signal bar and pairs of caption and value labels,
 * using the hooks it overrides from UC_Base. The modem interface comes from the constructor at
 * first. Later it is taken again from the device's CommunicationLibrary whenever the device is
 * online. The control subscribes to GSMStateChanged at each of those points and redraws through
 * showDataThreadSafe. showData fills live values while the device is online, and shows the
 * "unknown" text otherwise.
 */
using System;
using CybeRa.UIBlocks.TextManager;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using System.Windows.Forms;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Communication.ATCOMMANDS;

namespace CybeRa.UIBlocks.DeviceState.Forms.Blocks
{
    /// <summary>
    /// User control třída zobrazující informace o GSM modemu v zařízení
    /// </summary>
    public partial class UC_GSM : UC_Base
    {
        /// <summary>
        /// Holds the modem interface that showData reads; it is replaced on each online transition
        /// and in reloadInterfaces.
        /// </summary>
        private iGSMModuleStateInterface gsm;

        public UC_GSM(iTextManager _textManager, iDevice _device, iGSMModuleStateInterface _gsm)
            :base(_textManager, _device)
        {
            gsm = _gsm;

            // The control subscribes only if the device is already online; otherwise the
            // subscription is made later, by the line-state handler or by reloadInterfaces.
            if (device.LineState == eLineState.ONLINE)
            {
                gsm.GSMStateChanged += new EventHandler(gsm_Changed);
            }

            InitializeComponent();
        }

        protected override void device_DeviceLineStateChanged(object _sender, cDeviceEventArgs _e)
        {
            if (_e.Device.LineState == eLineState.ONLINE)
            {
                // The `as` cast gives null when the library does not implement the interface.
                gsm = (_e.Device.CommunicationLibrary as iGSMModuleStateInterface);
            gsm.GSMStateChanged += gsm_Changed;
            }
            
            base.device_DeviceLineStateChanged(_sender, _e);
        }

        protected override void reloadInterfaces()
        {
            if (device.LineState == eLineState.ONLINE)
            {
                // Unlike the handler above, this direct cast throws InvalidCastException when the
                // library does not implement the interface.
                gsm = (iGSMModuleStateInterface)device.CommunicationLibrary;

                gsm.GSMStateChanged += new EventHandler(gsm_Changed);
            }
        }

        protected override void loadTexts()
        {
            // Only the captions come from text keys here; the value labels beside them are filled
            // by showData.
            GC_Header.Text = textManager.GetText("JT_DS_GSM");

            LC_Signal.Text = textManager.GetText("JT_DS_GSMSignal");
            LC_GSMNetwork.Text = textManager.GetText("JT_DS_GSMNetwork");
            LC_GPRS.Text = textManager.GetText("JT_DS_GSMInternet");
            LC_GPRSA.Text = textManager.GetText("JT_DS_GSMInternetAvailable");
            LC_SIMState.Text = textManager.GetText("JT_DS_SIM");
            LC_Imei.Text = textManager.GetText("JT_DS_IMEI");
            LC_GSMVersion.Text = textManager.GetText("JT_DS_GSMVersion");
        }

        protected override void setDetailedMode(bool _value)
        {
            if (_value == true)
            {
                PC_Details.Visible = true;
                // The collapsed height of 70 still fits the signal bar, which ends at y 63, while
                // PC_Details starts at y 69 and is hidden.
                this.Size = new System.Drawing.Size(229, 205);
            }
            else
            {
                PC_Details.Visible = false;
                this.Size = new System.Drawing.Size(229, 70);
            }           
        }

        protected override void showData()
        {
            if (device.LineState == eLineState.ONLINE)
            {
                // The raw signal value is shown against PB_Signal's Maximum of 32.
                PB_Signal.EditValue = gsm.GSMSignal;
                // The cast to double keeps the division from truncating, so a signal of 16 gives
                // 16/32*100 = 50 and shows "50%", and 31 gives 96.875, which rounds to "97%".
                LC_SignalV.Text = string.Format("{0}%", Math.Round(((double) gsm.GSMSignal / 32) * 100));
                // The network name is shown only while GSMConnected is true.
                LC_GSMNetworkV.Text = gsm.GSMConnected ? gsm.NetworkName : textManager.GetText("JT_DS_GSMNetworkDisconnected");

                // The connection codes run from -1 to 4; any other value matches no case and
                // leaves the label's previous text.
                switch((int)gsm.InternetConnected)
                {
                    case -1: LC_GPRSV.Text = textManager.GetText("JT_DS_Unknown"); break;
                    case 0: LC_GPRSV.Text = textManager.GetText("JT_DS_GSMIntDisconnected"); break;
                    case 1: LC_GPRSV.Text = textManager.GetText("JT_DS_GSMIntGPRSConnected"); break;
                    case 2: LC_GPRSV.Text = textManager.GetText("JT_DS_GSMIntEDGEConnected"); break;
                    case 3: LC_GPRSV.Text = textManager.GetText("JT_DS_GSMIntUMTSConnected"); break;
                    case 4: LC_GPRSV.Text = textManager.GetText("JT_DS_GSMIntHSxDConnected"); break;
                }

                // The same -1 to 4 scheme applies here; an unmatched value keeps the old text.
                switch((int)gsm.InternetAvailable)
                {
                    case -1: LC_GPRSAV.Text = textManager.GetText("JT_DS_Unknown"); break;
                    case 0: LC_GPRSAV.Text = textManager.GetText("JT_DS_GSMIntNoDataConnectionAvailable"); break;
                    case 1: LC_GPRSAV.Text = textManager.GetText("JT_DS_GSMIntGPRSAvailable"); break;
                    case 2: LC_GPRSAV.Text = textManager.GetText("JT_DS_GSMIntEDGEAvailable"); break;
                    case 3: LC_GPRSAV.Text = textManager.GetText("JT_DS_GSMIntUMTSAvailable"); break;
                    case 4: LC_GPRSAV.Text = textManager.GetText("JT_DS_GSMIntHSxDAvailable"); break;
                }

                switch(gsm.SIMState)
                {
                    case eSIMState.SIM_UNKNOWN: LC_SIMStateV.Text = textManager.GetText("JT_DS_SIMUnknown"); break;
                    case eSIMState.SIM_OK: LC_SIMStateV.Text = textManager.GetText("JT_DS_SIMOK"); break;
                    case eSIMState.SIM_NO_SIM: LC_SIMStateV.Text = textManager.GetText("JT_DS_SIMNOSIM"); break;
                    // NO_READY, PH_SIMLOCK, PH_FSIMPIN and SIM_NO_ONLINE set nothing, so the SIM
                    // label keeps whatever it showed before.
                    case eSIMState.NO_READY: break;
                    case eSIMState.SIM_FAILURE: LC_SIMStateV.Text = textManager.GetText("JT_DS_SIMFAILURE"); break;
                    case eSIMState.PH_SIMLOCK: break;
                    case eSIMState.PH_FSIMPIN: break;
                    case eSIMState.SIM_NO_ONLINE: break;
                    case eSIMState.SIM_LOCKED: LC_SIMStateV.Text = textManager.GetText("JT_DS_SIMLOCKED"); break;
                    case eSIMState.SIM_PIN_WANTED: LC_SIMStateV.Text = textManager.GetText("JT_DS_SIMPIN"); break;
                    case eSIMState.SIM_PUK_WANTED: LC_SIMStateV.Text = textManager.GetText("JT_DS_SIMPUK"); break;
                }

                LC_ImeiV.Text = gsm.IMEI;
                LC_GSMVersionV.Text = gsm.GSMVersion;
            }
            else
            {
                // When the device is offline, the bar drops to zero and the values become
                // "unknown"; LC_GPRSAV is not set in this branch and keeps its last text.
                PB_Signal.EditValue = 0;
                LC_SignalV.Text = textManager.GetText("JT_DS_Unknown");
                LC_GSMNetworkV.Text = textManager.GetText("JT_DS_Unknown");
                LC_SIMStateV.Text = textManager.GetText("JT_DS_Unknown");
                LC_GSMVersionV.Text = textManager.GetText("JT_DS_Unknown");
                LC_ImeiV.Text = textManager.GetText("JT_DS_Unknown");
                LC_GPRSV.Text = textManager.GetText("JT_DS_Unknown");
            }
        }

        protected override void loadData()
        {
            string s = gsm.GSMVersion;
        }

        private void gsm_Changed(object sender, EventArgs e)
        {
            // The handler goes through showDataThreadSafe rather than calling showData directly,
            // because the communication library decides which thread raises the event.
            showDataThreadSafe();
        }
    }
}
