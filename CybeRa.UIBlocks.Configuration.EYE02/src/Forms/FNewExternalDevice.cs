/*
 * A prompt for learning new external devices that closes itself once the number of learned
 * external devices differs from the count it was opened with. It listens to three sources. Text
 * changes reload the captions. Configuration changes compare the current configuration's count.
 * Control panel state changes queue a GetNextPriorityConfig request, whose callback compares the
 * fetched count and closes with Abort once the panel leaves FS_LEARN. Callbacks can arrive on
 * other threads, so each close the code starts goes through close_and_set_dialogresult_safe, which
 * marshals to the UI thread, detaches the handlers and sets the result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Devices.EYE02.Configuration;

namespace CybeRa.UIBlocks.Configuration.EYE02.Forms
{
    public class FNewExternalDevice : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl L_Header;
        private DevExpress.XtraEditors.LabelControl L_Help1;
        private DevExpress.XtraEditors.LabelControl L_Help3;
        private DevExpress.XtraEditors.LabelControl L_Help2;
        private DevExpress.XtraEditors.SimpleButton SB_Close;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private UIBlocks.TextManager.iTextManager textManager;
        private iConfigurationDEV configuration;
        private iControlPanelState controlPanelState;
        private Form mainForm; //da može return mesage boxa u nit od mainForma
        /// <summary>
        /// These handler fields hold the delegates attached in the constructor, so
        /// releaseAllEventHandlers can detach the same instances.
        /// </summary>
        private dConfigurationChanged configurationChangedHandler;
        private EventHandler cpStateChanged;
        private EventHandler textManagerChangedHandler;
        /// <summary>
        /// Learned device count when the dialog opened; any later difference, up or down, closes it
        /// with OK. For example, a dialog opened with 2 closes when a configuration reports 3.
        /// </summary>
        private int devicesLearnedCount;

        #region destruktor

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Initialize Component

        private void InitializeComponent()
        {
            this.L_Header = new DevExpress.XtraEditors.LabelControl();
            this.L_Help1 = new DevExpress.XtraEditors.LabelControl();
            this.L_Help3 = new DevExpress.XtraEditors.LabelControl();
            this.L_Help2 = new DevExpress.XtraEditors.LabelControl();
            this.SB_Close = new DevExpress.XtraEditors.SimpleButton();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // L_Header
            // 
            this.L_Header.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.L_Header.Appearance.Options.UseFont = true;
            this.L_Header.Location = new System.Drawing.Point(12, 12);
            this.L_Header.Name = "L_Header";
            this.L_Header.Size = new System.Drawing.Size(291, 13);
            this.L_Header.TabIndex = 0;
            this.L_Header.Text = "Your camera is ready to add new external devices...";
            // 
            // L_Help1
            // 
            this.L_Help1.Location = new System.Drawing.Point(12, 50);
            this.L_Help1.Name = "L_Help1";
            this.L_Help1.Size = new System.Drawing.Size(335, 13);
            this.L_Help1.TabIndex = 1;
            this.L_Help1.Text = "- to learn remote controller press buttons WATCH and SLEEP and hold";
            // 
            // L_Help3
            // 
            this.L_Help3.Location = new System.Drawing.Point(12, 88);
            this.L_Help3.Name = "L_Help3";
            this.L_Help3.Size = new System.Drawing.Size(242, 13);
            this.L_Help3.TabIndex = 2;
            this.L_Help3.Text = "- to learn remote siren insert battery into the siren";
            // 
            // L_Help2
            // 
            this.L_Help2.Location = new System.Drawing.Point(12, 69);
            this.L_Help2.Name = "L_Help2";
            this.L_Help2.Size = new System.Drawing.Size(278, 13);
            this.L_Help2.TabIndex = 3;
            this.L_Help2.Text = "- to learn remote detector insert battery into the detector";
            // 
            // SB_Close
            // 
            this.SB_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.SB_Close.Location = new System.Drawing.Point(293, 158);
            this.SB_Close.Name = "SB_Close";
            this.SB_Close.Size = new System.Drawing.Size(102, 23);
            this.SB_Close.TabIndex = 5;
            this.SB_Close.Text = "SB_Close";
            this.SB_Close.Click += new System.EventHandler(this.SB_Close_Click);
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.EditValue = CybeRa.UIBlocks.Configuration.EYE02.Properties.Resources.pleasewait;
            this.pictureEdit1.Location = new System.Drawing.Point(52, 107);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit1.Size = new System.Drawing.Size(315, 42);
            this.pictureEdit1.TabIndex = 6;
            // 
            // FNewExternalDevice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(407, 193);
            this.Controls.Add(this.pictureEdit1);
            this.Controls.Add(this.SB_Close);
            this.Controls.Add(this.L_Help2);
            this.Controls.Add(this.L_Help3);
            this.Controls.Add(this.L_Help1);
            this.Controls.Add(this.L_Header);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FNewExternalDevice";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "NewExternalDevice";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(FNewExternalDevice_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Guards the cross-thread branch of close_and_set_dialogresult_safe, so only one
        /// marshalled close is in flight at a time.
        /// </summary>
        private object closeLock = new object();
        public FNewExternalDevice(UIBlocks.TextManager.iTextManager _textManager, iConfigurationDEV _configuration, int _devicesLearnedCount, iControlPanelState _controlPanelState, Form _mainForm)
        {
            mainForm = _mainForm;

            textManager = _textManager;
            textManager.OnChanged += textManagerChangedHandler = new EventHandler(textManager_OnChanged);
            configuration = _configuration;
            configuration.ConfigurationChangedDEV += configurationChangedHandler = new dConfigurationChanged(configuration_ConfigurationChanged);
            devicesLearnedCount = _devicesLearnedCount;
            controlPanelState = _controlPanelState;
            controlPanelState.CPStateChanged += cpStateChanged = new EventHandler(controlPanelState_CPStateChanged);

            InitializeComponent();
            loadTexts();
        }

        #region close_and_set_dialogresult_safe

        private delegate void cCloseAndSetDialogResult(DialogResult dr);
        private void close_and_set_dialogresult_safe(DialogResult dr)
        {
            if (this.InvokeRequired)
            {
                // If another thread already holds the lock and is marshalling a close, this
                // request is dropped rather than made to wait.
                if (!System.Threading.Monitor.TryEnter(closeLock))
                    return;

                try
                {
                    // Invoke is synchronous, so the lock stays held until the re-entered call on
                    // mainForm's thread has finished.
                    mainForm.Invoke(new cCloseAndSetDialogResult(close_and_set_dialogresult_safe), dr);
                }
                finally
                {
                    System.Threading.Monitor.Exit(closeLock);
                }
            }
            else
            {
                // The handlers are detached before closing, so no further configuration or state
                // events reach the closed form.
                releaseAllEventHandlers();
                this.DialogResult = dr;
                this.Close();
            }
        }

        #endregion

        #region checkConfiguration

        private bool checkConfiguration()
        {
            // With no configuration loaded yet there is nothing to compare, so the dialog stays
            // open.
            if (configuration.Configuration == null)
                return false;

            cConfig_v2 cfg = configuration.Configuration as cConfig_v2;

            if (devicesLearnedCount != cfg.ExternalDevices.LearnedDevicesCount)
            {
                close_and_set_dialogresult_safe(DialogResult.OK);
                return true;
            }
            return false;
        }

        #endregion


        #region configuration_ConfigurationChanged

        private void configuration_ConfigurationChanged(eConfigurationChangedSource _source)
        {
            checkConfiguration();
        }
        #endregion

        #region loadTexts

        private void loadTexts()
        {
            /*** Form ***/
            this.Text = "CybeRa";

            /*** Button ***/
            SB_Close.Text = textManager.GetText("JT_CFE_RD_CLOSE");

            /*** Labels ***/
            L_Help1.Text = textManager.GetText("JT_CFE_RD_LEARN_REMOTECONTROLLER");
            L_Help2.Text = textManager.GetText("JT_CFE_RD_LEARN_REMOTEDETECTOR");
            L_Help3.Text = textManager.GetText("JT_CFE_RD_LEARN_REMOTESIREN");
            L_Header.Text = textManager.GetText("JT_CFE_RD_CAMERA_READY");
        }

        #endregion

        /*** Evente mogu na niti van zastite ***/
        #region controlPanelState_CPStateChanged

        private void controlPanelState_CPStateChanged(object sender, EventArgs e)
        {
            // Each state change requests a fresh configuration; the comparison happens in
            // configurationRequestQueue_Finished_GetConfig when the request completes.
            configuration.RegisterConfigurationRequest(new cCommunicationRequest(cCommunicationRequest.eCommunicationType.GetNextPriorityConfig, configurationRequestQueue_Finished_GetConfig));
        }

        #region configurationRequestQueue_Finished_GetConfig

        private void configurationRequestQueue_Finished_GetConfig(cCommunicationRequest _comRequest)
        {
            if (this.InvokeRequired)
            {
                cCommunicationRequest.dCommunicationRequestFinished finishedAct = new cCommunicationRequest.dCommunicationRequestFinished(configurationRequestQueue_Finished_GetConfig);
                // BeginInvoke queues the call on the form's thread without blocking the caller,
                // and the re-entered call then passes this check.
                this.BeginInvoke(finishedAct, new object[] { _comRequest });
                return;
            }

            if (_comRequest.Result == cCommunicationRequest.eCommunicationResult.Failed)
            {
                // A failed request is ignored, and the dialog waits for the next state or
                // configuration change.
                return;
            }

            cConfig_v2 cfg = _comRequest.Ini as cConfig_v2;

            // The count check runs first, so a newly learned device closes the dialog with OK even
            // if the panel has already left FS_LEARN.
            if (devicesLearnedCount != cfg.ExternalDevices.LearnedDevicesCount)
            {
                close_and_set_dialogresult_safe(DialogResult.OK);
                return;
            }

            // Learning is only possible in the learn state; leaving it closes with Abort.
            if (controlPanelState.CPState != eCPState.FS_LEARN)
            {
                close_and_set_dialogresult_safe(DialogResult.Abort);
                return;
            }
        }

        #endregion
        #endregion

        #region textManager_OnChanged

        private void textManager_OnChanged(object sender, EventArgs e)
        {
            loadTexts();
        }
        #endregion

        #region SB_Close_Click
        private void SB_Close_Click(object sender, EventArgs e)
        {
            // Cancel marks a close requested by the user before any change in the learned count
            // was seen.
            close_and_set_dialogresult_safe(DialogResult.Cancel);
        }
        #endregion

        #region releaseAllEventHandlers
        private void releaseAllEventHandlers()
        {
            textManager.OnChanged -= textManagerChangedHandler;
            configuration.ConfigurationChangedDEV -= configurationChangedHandler;
            controlPanelState.CPStateChanged -= cpStateChanged;
        }
        #endregion

        #region FNewExternalDevice_FormClosing
        private void FNewExternalDevice_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Covers closes that bypass close_and_set_dialogresult_safe, such as the title bar
            // close button.
            releaseAllEventHandlers();
        }
        #endregion
    }
}
