/*
 * Edits one external wireless device as a single row: a type label, an editable name, a delete
 * button and a configure button. Setting ExternalDevice or FirstSiren, or a change of text in the
 * text manager, redraws the row through showDevice. The configure button opens a modal dialog
 * picked by the kind of device, fills it from the stored values and, on OK, writes the values back
 * and raises ValueChanged. Each accepted name edit is first checked for length, then written to
 * the device's PRM_NAME.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SOLRITOR.Utils;
using CybeRa.UIBlocks.TextManager;
using SOLRITOR.Devices.EYE02.Configuration;
using CybeRa.UIBlocks.Configuration.EYE02.Forms;

namespace CybeRa.UIBlocks.Configuration.EYE02
{
    public partial class UC_RFEditNew : DevExpress.XtraEditors.XtraUserControl
    {
        private iTextManager textManager;
        private int id;
        /// <summary>
        /// Only the row whose FirstSiren is true may open the siren dialog, because siren settings
        /// are kept in the shared config.Sounds and not per device.
        /// </summary>
        private Boolean firstSiren;
        private cGroupExternalDevice_v2 externalDevice;
        private cConfig_v2 config;

        /// <summary>
        /// Subscribes to the text manager's OnChanged so labels follow changes of text. loadTexts
        /// runs last; externalDevice is still null then, so showDevice hides every control until
        /// ExternalDevice is set.
        /// </summary>
        public UC_RFEditNew(iTextManager _textManager, cConfig_v2 _config)
        {
            InitializeComponent();
            textManager = _textManager;
            textManager.OnChanged += new EventHandler(textManager_OnChanged);
            config = _config;
            loadTexts();
        }

        void textManager_OnChanged(object sender, EventArgs e)
        {
            loadTexts();
        }

        /// <summary>
        /// Button captions come from text keys. The call to showDevice also refreshes L_Type, whose
        /// text is looked up from the device's Type.
        /// </summary>
        void loadTexts()
        {
            BT_Delete.Text = textManager.GetText("JT_CFE_RF_Delete");
            BT_Configure.Text = textManager.GetText("JT_CFE_RF_Config");
            showDevice();
        }

        /// <summary>
        /// A null or IsEmpty device hides all four controls. Otherwise the label, name and delete
        /// button are shown, and configure is shown only for the four handled kinds.
        /// </summary>
        void showDevice()
        {
            if (externalDevice == null || externalDevice.IsEmpty)
            {
                L_Type.Visible = false;
                TB_Name.Visible = false;
                BT_Delete.Visible = false;
                BT_Configure.Visible = false;
            }
            else
            {
                L_Type.Visible = true;
                L_Type.Text = textManager.GetText(externalDevice.Type);
                TB_Name.Visible = true;
                TB_Name.Text = externalDevice.PRM_NAME;
                BT_Delete.Visible = true;
                if (externalDevice.Is4ButtonControler() ||
                    externalDevice.IsControler() ||
                    externalDevice.IsDetector() ||
                    externalDevice.IsSiren())
                {
                    BT_Configure.Visible = true;
                    // Example: two siren rows, only the first with FirstSiren true; the second
                    // row's configure button is visible but disabled.
                    if (externalDevice.IsSiren() && !firstSiren)
                        BT_Configure.Enabled = false;
                    else
                        BT_Configure.Enabled = true;
                }
            }
        }

        #region interface

        [Category("Data")]
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// Both setters call showDevice, so the row redraws as soon as either value changes.
        /// </summary>
        [Category("Data")]
        public Boolean FirstSiren
        {
            get { return firstSiren; }
            set {
                firstSiren = value; showDevice(); }
        }

        [Category("Data")]
        public cGroupExternalDevice_v2 ExternalDevice
        {
            get { return externalDevice; }
            set { externalDevice = value; showDevice(); }
        }

        /// <summary>
        /// True when cCheck rejects the current name text as GSM-compatible.
        /// </summary>
        public Boolean DescriptionContainesNonGSMCharacters
        {
            get { return !cCheck.IsGSMTextCompatible(TB_Name.Text); }
        }
        #endregion

        #region valueChanged
        public event EventHandler DeletePressed;
        public event EventHandler ValueChanged;

        /// <summary>
        /// Forwards the sender and args of the original control event, so listeners see the button
        /// or text box as sender and not this row.
        /// </summary>
        private void valueChanged(object _sender, EventArgs _e)
        {
            if (ValueChanged != null)
                ValueChanged(_sender, _e);
        }
        #endregion

        #region form events

        /// <summary>
        /// showDevice runs after the listeners, so if a DeletePressed handler emptied
        /// ExternalDevice, the row hides its controls.
        /// </summary>
        private void BT_Delete_Click(object sender, EventArgs e)
        {
            if (DeletePressed != null)
                DeletePressed(this, EventArgs.Empty);
            showDevice();
        }

        /// <summary>
        /// The checks run in this order, so a device for which both Is4ButtonControler and
        /// IsControler hold gets the four-button dialog.
        /// </summary>
        private void BT_Configure_Click(object sender, EventArgs e)
        {
            if (externalDevice.Is4ButtonControler())
            {
                FController4b dlg = new FController4b(textManager);
                dlg.TestAndConfigEnabled=externalDevice.PRM_4C_TESTCONFIG_BUTTONS_ENABLED;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    externalDevice.PRM_4C_TESTCONFIG_BUTTONS_ENABLED = dlg.TestAndConfigEnabled;
                    valueChanged(sender, e);
                }
            }
            else if (externalDevice.IsControler())
            {
                FController dlg = new FController(textManager);
                dlg.PanicReaction = externalDevice.PRM_C_PANICBUTTON_REACTION;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    externalDevice.PRM_C_PANICBUTTON_REACTION = dlg.PanicReaction;
                    valueChanged(sender, e);
                }
            }
            else if (externalDevice.IsDetector())
            {
                FDetector dlg = new FDetector(textManager);
                dlg.DetectorActivity = externalDevice.PRM_DETECTOR_ACTIVITY;
                dlg.DetectorReaction = externalDevice.PRM_DETECTOR_REACTION;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    externalDevice.PRM_DETECTOR_ACTIVITY = dlg.DetectorActivity;
                    externalDevice.PRM_DETECTOR_REACTION = dlg.DetectorReaction;
                    valueChanged(sender, e);
                }
            }
            else if (externalDevice.IsSiren())
            {
                FSiren dlg = new FSiren(textManager);
                // One dialog value drives both entrance and exit. Example: entrance true and exit
                // false shows false; pressing OK then stores false in both.
                dlg.SignalingEntranceDelay = config.Sounds.PRM_SIREN_ENTRANCE && config.Sounds.PRM_SIREN_EXIT;
                dlg.AcousticConfirmationWatchSleep = config.Sounds.PRM_SIREN_CONTROL;
                dlg.AlarmDuration = config.Sounds.PRM_SIREN_DURATION;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    config.Sounds.PRM_SIREN_ENTRANCE =  config.Sounds.PRM_SIREN_EXIT = dlg.SignalingEntranceDelay;
                    config.Sounds.PRM_SIREN_CONTROL = dlg.AcousticConfirmationWatchSleep;
                    config.Sounds.PRM_SIREN_DURATION = dlg.AlarmDuration;
                    valueChanged(sender, e);
                }
            }
        }

        private void TB_Name_EditValueChanged(object sender, EventArgs e)
        {
            externalDevice.PRM_NAME = TB_Name.Text;
            valueChanged(sender, e);
        }

        /// <summary>
        /// A new value that fails PRM_NAME_CheckLength is cancelled, so the text box keeps its
        /// previous text and EditValueChanged does not fire.
        /// </summary>
        private void TB_Name_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            String value = e.NewValue.ToString();
            if (!externalDevice.PRM_NAME_CheckLength(value))
            {
                e.Cancel = true;
            }
        }
        #endregion
    }
}
