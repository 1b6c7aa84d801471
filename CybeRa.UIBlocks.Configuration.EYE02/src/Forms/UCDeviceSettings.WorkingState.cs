/*
 * Switches the device settings control between a busy state and an idle state, and handles the end
 * of a configuration apply request. The completion handler moves itself onto the UI thread and
 * logs the result. On failure it reports an error; otherwise it restarts data loading.
 * checkControlPanelState acts as a gate: when the control panel is in FS_USB, it asks the user to
 * switch to FS_CONFIG and waits for the change. setWorkingState disables the editing controls
 * while work runs, and setIdleState enables them again based on line state and authorization
 * level.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using SOLRITOR.Devices.EYE02;
using SOLRITOR.Communication.Interfaces;

using CybeRa.UIBlocks.TextManager;
using CybeRa.UIBlocks.Interfaces.Log;
using CybeRa.UIBlocks.Interfaces.DeviceManager;

namespace CybeRa.UIBlocks.Configuration.EYE02.Forms
{
    public partial class UCDeviceSettings : cCybeRaUserControl
    {
        private void configurationRequestQueue_Finished_ApplyChanges(cCommunicationRequest _comRequest)
        {
            // The request callback may arrive off the UI thread, so the same handler is queued
            // through BeginInvoke and the else branch runs on the control's thread.
            if (InvokeRequired)
            {
                cCommunicationRequest.dCommunicationRequestFinished rd = new cCommunicationRequest.dCommunicationRequestFinished(configurationRequestQueue_Finished_ApplyChanges);
                BeginInvoke(rd, new object[] { _comRequest });
            }
            else
            {
                log.Write_DeviceRelated("Configuration applychanges request fished with result:" + _comRequest.Result, device, eLogLevel.INFO);

                // Only FAILURE goes to the error path; any other result reloads the data.
                if (_comRequest.Result == cCommunicationRequest.eCommunicationResult.FAILURE)
                {

                    processCommunicationError(_comRequest, "JT_CFE_SAVE_FAILURE");
                }
                else
                {
                    startLoadingData();
                }
            }
        }

 

        /// <summary>
        /// Returns true when the communication library is null, lacks iControlPanelState, or is not
        /// in FS_USB. Returns false when the user answers No or SetCPState does not return OK.
        /// </summary>
        private bool checkControlPanelState()
        {
            if (device.CommunicationLibrary != null && device.CommunicationLibrary is iControlPanelState)
            {
                iControlPanelState cpState = device.CommunicationLibrary as iControlPanelState;
                if (cpState.CPState == eCPState.FS_USB)
                {
                    // Control panel is in MassStorage state. Reading and importing parameters disabled
                    // Ask user to disable MassStorageSate
                    if (XtraMessageBox.Show(this, textManager.GetText("JT_CFE_MASSTORAGE_MODE"), "CybeRa", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        if (cpState.SetCPState(eCPState.FS_CONFIG) == eCPStateResult.OK)
                        {
                            DateTime setTime = DateTime.Now;
                            // Polls for up to 5000 ms, and DoEvents keeps processing window
                            // messages while the state changes.
                            while ((cpState.CPState != eCPState.FS_CONFIG) && ((DateTime.Now - setTime).TotalMilliseconds < 5000))
                            {
                                Application.DoEvents();
                            }
                            // Success means the state has left FS_USB, even if it has not reached
                            // FS_CONFIG yet. If it is still FS_USB after 5 seconds, the result is
                            // false.
                            return (cpState.CPState != eCPState.FS_USB);
                        }
                        else
                        {
                            // Failed to set state
                            return false;
                        }
                    }
                    else
                    {
                        // User has selected No
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Shows the progress bar and disables the toolbar, the tab control and all four buttons;
        /// setIdleState reverses this.
        /// </summary>
        private void setWorkingState()
        {
            ribbonToolbar.Enabled = false;
            BEI_ProgressBar.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            TC_EYE02.Enabled = false;
            BT_Apply.Enabled = false;
            BT_Refresh.Enabled = false;
            BT_Export.Enabled = false;
            BT_Import.Enabled = false;
        }

        private void setIdleState()
        {
            ribbonToolbar.Enabled = true;
            BEI_ProgressBar.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;

            if (device.LineState == eLineState.ONLINE)
            {
                BT_Refresh.Enabled = true;
                TC_EYE02.Enabled = true;

                // Import needs authorization level 2 or higher, and Apply's state comes from
                // shouldBeBTApplyEnabled.
                BT_Import.Enabled = device.AuthorizationLevel >= 2;
                BT_Apply.Enabled = shouldBeBTApplyEnabled();
            }
            else
            {
                BT_Refresh.Enabled = false;
                BT_Import.Enabled = false;
                TC_EYE02.Enabled = false;
                BT_Apply.Enabled = false;
            }

            // Export stays enabled whether or not the device is online.
            BT_Export.Enabled = true;
        }

    }
}
