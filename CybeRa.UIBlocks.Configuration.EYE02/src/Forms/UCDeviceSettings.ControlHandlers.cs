/*
 * Event handlers for the device-settings control: ARC channel editing rules, detector and naming
 * checks, grid tooltips, counter clearing, the advanced image dialog, tab-change validation and
 * outside links. Most handlers that change a value end by calling ParameterChanged_EventHandler so
 * the control records an edit. The ARC handlers all share enableDisableARCControls, which reads
 * the current combo selections, pco1Enabled/pco2Enabled, cfgData support flags and
 * appMainFrame.EnableARCEdit. Device writes go through
 * configurationInterface.RegisterConfigurationRequest with a completion callback. That callback
 * may run off the UI thread and then reloads or applies data.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Linq;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraLayout.Customization;

using CybeRa.Components;
using CybeRa.UIBlocks.Interfaces.Configuration;

using SOLRITOR.Devices.EYE02;
using SOLRITOR.Devices.EYE02.Configuration;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Utils;

namespace CybeRa.UIBlocks.Configuration.EYE02.Forms
{
	public partial class UCDeviceSettings : cCybeRaUserControl
	{
		#region Active situation vizualization
		/// <summary>
		/// Error color
		/// </summary>
		static Color ERROR_COLOR = Color.Red;

		#region ARC specifics

		/// <summary>
		/// Change ARC state - TabControl works inactive
		/// </summary>
		private void CBE_STATE1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Enable states are recomputed before the change is reported, so handlers of that
			// report see the new enable states.
			enableDisableARCControls();
			ParameterChanged_EventHandler(sender, e);
		}

		/// <summary>
		/// Change ARC state - TabControl works inactive
		/// </summary>
		private void CBE_STATE2_SelectedIndexChanged(object sender, EventArgs e)
		{
			enableDisableARCControls();
			ParameterChanged_EventHandler(sender, e);
		}

		/// <summary>
		/// Enable and disable ARC options
		/// </summary>
		private void enableDisableARCControls()
		{
			// The protocol combo depends only on channel 1's state. The other fields also depend
			// on the chosen protocol.
			CBE_PROTOCOL1.Enabled = pco1Enabled;

			// Protocol 1 fields are editable only while channel 1 is enabled and its protocol is
			// not Solritor_ARC. EnableARCEdit overrides both conditions.
			TE_MAIN_ADDRESS1.Enabled = TE_SYSTEM_NR1.Enabled = CBE_REPEATE_DATA1.Enabled
				= CB_CMS1_RECORD2EVENTMEMORY.Enabled =
				(pco1Enabled && CMS1_CurrentlySelectedProtocol != eCMSProtocol.Solritor_ARC) ||
				appMainFrame.EnableARCEdit;

			TE_PERIODIC1.Enabled = pco1Enabled;
			// && binds tighter than ||, so EnableARCEdit alone enables the field. Otherwise
			// channel 1 must be enabled, must not use Solritor_ARC, and the device must report
			// SUP_ADDRESS_PICSERVER.
			TE_IMAGESVR_ADDRESS1.Enabled = pco1Enabled &&
				CMS1_CurrentlySelectedProtocol != eCMSProtocol.Solritor_ARC &&
				cfgData.CMS1.SUP_ADDRESS_PICSERVER ||
				appMainFrame.EnableARCEdit;

			// Same rule as the image server field, but gated by SUP_TBLOCK.
			TE_TBLOCK1.Enabled = pco1Enabled && CMS1_CurrentlySelectedProtocol != eCMSProtocol.Solritor_ARC &&
				cfgData.CMS1.SUP_TBLOCK ||
				appMainFrame.EnableARCEdit;

			// The backup address is also locked for SIA. For example, pco1Enabled with SIA and no
			// edit rights gives false.
			TE_BACKUP_ADDRESS1.Enabled = pco1Enabled && CMS1_CurrentlySelectedProtocol != eCMSProtocol.Solritor_ARC &&
				CMS1_CurrentlySelectedProtocol != eCMSProtocol.SIA ||
				appMainFrame.EnableARCEdit;

			// Channel 2's state can be changed unless channel 1 is enabled with Solritor_ARC.
			// EnableARCEdit lifts that lock.
			CBE_STATE2.Enabled = !pco1Enabled || CMS1_CurrentlySelectedProtocol != eCMSProtocol.Solritor_ARC ||
				appMainFrame.EnableARCEdit;

			// Channel 2 has no protocol-based locks here: these fields follow pco2Enabled only.
			CBE_PROTOCOL2.Enabled = TE_MAIN_ADDRESS2.Enabled = TE_SYSTEM_NR2.Enabled
				= CBE_REPEATE_DATA2.Enabled = CB_CMS2_RECORD2EVENTMEMORY.Enabled = TE_PERIODIC2.Enabled
				= pco2Enabled;

			TE_IMAGESVR_ADDRESS2.Enabled = pco2Enabled && cfgData.CMS2.SUP_ADDRESS_PICSERVER;
			TE_TBLOCK2.Enabled = pco2Enabled && cfgData.CMS2.SUP_TBLOCK;
			// Channel 2's backup address is disabled for SIA, and EnableARCEdit has no effect on
			// it.
			TE_BACKUP_ADDRESS2.Enabled = pco2Enabled && !(CMS2_CurrentlySelectedProtocol == eCMSProtocol.SIA);
		}

		/// <summary>
		/// Enables are refreshed first, then fields are reset for the new protocol, then the change
		/// is reported.
		/// </summary>
		private void CBE_PROTOCOL1_SelectedIndexChanged(object sender, EventArgs e)
		{
			enableDisableARCControls();

			// With no protocol selected, CMS1_CurrentlySelectedProtocol returns SIA, so the first
			// branch runs.
			switch (CMS1_CurrentlySelectedProtocol)
			{
				case eCMSProtocol.SIA:
				case eCMSProtocol.CID:
				case eCMSProtocol.Serial:
					TE_BACKUP_ADDRESS1.Text = "";
					TE_MAIN_ADDRESS1.Text = "";
					TE_PERIODIC1.Text = "00:00";
					break;
				// Fills the main address with a fixed value. The backup address is left as it was.
				case eCMSProtocol.Solritor_ARC:
					TE_MAIN_ADDRESS1.Text = "arc.monitoring.example:9090";
					// Choosing Solritor_ARC on channel 1 resets channel 2 to its first state entry.
					// This pairs with the lock placed on CBE_STATE2 above.
					CBE_STATE2.SelectedIndex = 0;
					TE_PERIODIC1.Text = "00:00";
					break;
			}
			this.ParameterChanged_EventHandler(sender, e);
		}

		private void CBE_PROTOCOL1_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
		{
			// Blocks choosing Solritor_ARC by hand without edit rights. While loadingData is set, a
			// stored Solritor_ARC setting is still accepted so the device's value can be shown.
			if (e.NewValue != null && (eCMSProtocol)(e.NewValue as cComboBoxItem).Value == eCMSProtocol.Solritor_ARC &&
				!loadingData && !appMainFrame.EnableARCEdit)
			{
				// Shown only when the user picks Solritor_ARC by hand without edit rights.
				XtraMessageBox.Show(
					this,
					textManager.GetText("JT_CFE_ARC_SOLRITOR_MESSAGE"),
					"CybeRa",
					MessageBoxButtons.OK, MessageBoxIcon.Information);
				// Cancelling makes the editor keep its previous value, so the protocol change
				// handler never sees Solritor_ARC.
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Clears both channel 2 addresses whenever a protocol is listed, then reports the change.
		/// </summary>
		private void CBE_PROTOCOL2_SelectedIndexChanged(object sender, EventArgs e)
		{
			enableDisableARCControls();

			switch (CMS1_CurrentlySelectedProtocol)
			{
				case eCMSProtocol.SIA:
				case eCMSProtocol.CID:
				case eCMSProtocol.Serial:
				case eCMSProtocol.Solritor_ARC:
					TE_BACKUP_ADDRESS2.Text = "";
					TE_MAIN_ADDRESS2.Text = "";
					break;
			}
			this.ParameterChanged_EventHandler(sender, e);
		}

		/// <summary>
		/// Enables or disables first ARC protocol
		/// </summary>
		private eCMSState CMS1_Enabled
		{
			get
			{
				// No selection counts as DISABLED, so an empty combo locks the channel's dependent
				// fields.
				if (CBE_STATE1.SelectedItem == null)
					return eCMSState.DISABLED;

				return (eCMSState)(CBE_STATE1.SelectedItem as cComboBoxItem).Value;
			}
		}

		/// <summary>
		/// Returns selected protocol for ARC 1
		/// </summary>
		private eCMSProtocol CMS1_CurrentlySelectedProtocol
		{
			get
			{
				// No selection is read as SIA.
				if (CBE_PROTOCOL1.SelectedItem == null)
					return eCMSProtocol.SIA;
				return (eCMSProtocol)(CBE_PROTOCOL1.SelectedItem as cComboBoxItem).Value;
			}
		}

		/// <summary>
		/// Enables or disables second ARC protocol
		/// </summary>
		private eCMSState CMS2_Enabled
		{
			get
			{
				// No selection counts as DISABLED, matching CMS1_Enabled.
				if (CBE_STATE2.SelectedItem == null)
					return eCMSState.DISABLED;

				return (eCMSState)(CBE_STATE2.SelectedItem as cComboBoxItem).Value;
			}
		}

		/// <summary>
		/// Returns selected protocol for ARC 2
		/// </summary>
		private eCMSProtocol CMS2_CurrentlySelectedProtocol
		{
			get
			{
				if (CBE_PROTOCOL2.SelectedItem == null)
					return eCMSProtocol.SIA;
				return (eCMSProtocol)(CBE_PROTOCOL2.SelectedItem as cComboBoxItem).Value;
			}
		}

		#endregion ARC specifics
		#region Chart Click Handlers

		/// <summary>
		/// Sets selection of control
		/// </summary>
		private void GroupControl_Click(object sender, EventArgs e)
		{
			ActiveControl = sender as Control;
		}

		/// <summary>
		/// Sets selection of control
		/// </summary>
		private void Tab_Click(object sender, EventArgs e)
		{
			// Clicks from non-controls are ignored.
			if (!(sender is Control)) return;

			#region Select GroupControl
			Control con = sender as Control;
			Control ctrlActive = null;
			// Finds the child GroupControl with TabStop and the smallest TabIndex. For example,
			// groups with TabIndex 3 and 1 give the one with 1.
			int minIndex = int.MaxValue;
			foreach (Control c in con.Controls)
			{
				if (c is GroupControl && c != null && c.TabStop && minIndex > c.TabIndex)
				{
					minIndex = c.TabIndex;
					ctrlActive = c;
				}
			}
			if (ctrlActive != null) ActiveControl = ctrlActive;
			#endregion Select GroupControl

			// The clicked control becomes active last, after any GroupControl set above.
			ActiveControl = sender as Control;
		}
		#endregion Chart Click Handlers
		#endregion

		#region LC63 - Options

		/// <summary>
		/// ToolTip
		/// </summary>
		private void TTC_Sportka_GetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
		{
			// Only grid controls get a tooltip here. Other controls leave e.Info untouched.
			if (!(e.SelectedControl is DevExpress.XtraGrid.GridControl)) return;

			DevExpress.XtraGrid.GridControl grd = e.SelectedControl as DevExpress.XtraGrid.GridControl;
			DevExpress.XtraGrid.Views.Grid.GridView view = grd.GetViewAt(e.ControlMousePosition) as DevExpress.XtraGrid.Views.Grid.GridView;
			if (view == null)
			{
				return;
			}

			DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hit = view.CalcHitInfo(e.ControlMousePosition);
			DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest ctype = hit.HitTest;
			// Tooltips appear only over data cells, not headers or empty space.
			if (ctype != DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.RowCell) return;

			// The column name picks the text key. The High, Middle and Low columns of one channel
			// share the same tooltip, and any other column sets nothing.
			switch (hit.Column.Name)
			{
				case "colHighCall":
				case "colMiddleCall":
				case "colLowCall":
					e.Info = new DevExpress.Utils.ToolTipControlInfo(hit.Column.Name, textManager.GetText("JT_CFE_CallsEnabled"));
					break;
				
				case "colHighSMS":
				case "colMiddleSMS":
				case "colLowSMS":
					e.Info = new DevExpress.Utils.ToolTipControlInfo(hit.Column.Name, textManager.GetText("JT_CFE_SMSSendingEnabled"));
					break;
				case "colHighMMS":
				case "colMiddleMMS":
				case "colLowMMS":
					e.Info = new DevExpress.Utils.ToolTipControlInfo(hit.Column.Name, textManager.GetText("JT_CFE_MMSSendingEnabled"));
					break;
				case "colHighEmail":
				case "colMiddleEmail":
				case "colLowEmail":
					e.Info = new DevExpress.Utils.ToolTipControlInfo(hit.Column.Name, textManager.GetText("JT_CFE_EmailSendingEnabled"));
					break;
			}
		}

		#endregion LC63 - Options

		#region CE04
		void TB_PG_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
		{
			// Any space rejects the whole new value. For example, "PG 1" differs from "PG1" after
			// removal, so the edit is cancelled.
			string text = e.NewValue.ToString();
			string text2 = text.Replace(" ", "");
			if (text != text2)
			{
				e.Cancel = true;
				return;
			}
			// The length rule comes from the configuration's own check on the unchanged text.
			if (!cfgData.General.PRM_PGNAME_CheckLength(text))
				e.Cancel = true;
		}
		#endregion

		#region LC63E08/E12 - Language tab

		private void CB_LanguageAutomatic_CheckedChanged(object sender, EventArgs e)
		{
			// The change is recorded before the language controls are shown or hidden.
			ParameterChanged_EventHandler(this, EventArgs.Empty);
			showLanguageControls();
		}

		private void LC_MaximumRecordTimeExceeded_Click(object sender, EventArgs e)
		{

		}

		#endregion

		#region Advanced
		/// <summary>
		/// Open Advanced form
		/// </summary>
		private void FDeviceSettings_KeyDown(object sender, KeyEventArgs e)
		{
			// Alt+F10 toggles the Advanced page, so the same keys hide it again.
			if (e.Alt && e.KeyCode == Keys.F10)
			{
				//switch serviceTab visibility
				TP_Advanced.PageVisible = !TP_Advanced.PageVisible;
			}
		}

		#endregion adavanced
		#region Save changes from advanced form
		private void SB_AdvancedImageSettings_Click(object sender, EventArgs e)
		{
			if (cfgData == null)
				return;

			// The configuration is saved as text before the dialog, so it can be written back if
			// the user cancels.
			string backupOfConfigurationData = cfgData.ToString();
			FAdvancedImageSettings ais
				= new FAdvancedImageSettings(textManager, log, device, cfgData, videoInterface, configurationInterface);
			// Only DialogResult.No restores the backup. Any other result counts as saved.
			if (ais.ShowDialog(this) == DialogResult.No)
			{
				log.Write_DeviceRelated(@"Advanced configuration canceled - loading backup cfg - " + 
				    backupOfConfigurationData, device, CybeRa.UIBlocks.Interfaces.Log.eLogLevel.Info);
				setWorkingState();

				// The backup text is turned back into a configuration using UTF-8 bytes.
				cConfig_v2 configurationChange = new cConfig_v2(
				    Encoding.UTF8.GetBytes(backupOfConfigurationData), false);
				// Marking the video parameters as changed makes the write cover the values the
				// advanced dialog may have altered.
				configurationChange.MarkVideoParametersAsChanged();
				configurationInterface.RegisterConfigurationRequest(
					new cCommunicationRequest(
						cCommunicationRequest.eCommunicationType.Configuration_write,
						configurationRequestQueue_Finished_ApplyChanges, configurationChange));
			}
			else
			{
				log.Write_DeviceRelated("Advanced configuration finished - data saved", device, CybeRa.UIBlocks.Interfaces.Log.eLogLevel.Info);
			}
		}
		#endregion Save changes from advanced form

		private void TC_EYE02_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
		{
			// A failed validation keeps the current tab page open.
			if (!validateChanges())
				e.Cancel = true;
		}

		private void CB_UseDiacriticalMarks_CheckedChanged(object sender, EventArgs e)
		{
			// The change is recorded before the message. The message appears only when the box is
			// both enabled and checked.
			ParameterChanged_EventHandler(sender, e);

			if (CB_UseDiacriticalMarks.Enabled && CB_UseDiacriticalMarks.Checked)
			{
				XtraMessageBox.Show(
					this, 
					textManager.GetText("JT_CFE_UseDiacriticalMarksMessage"), 
					"CybeRa", 
					MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}
		private void SB_PGXOnOff_Click(object sender, EventArgs e)
		{
			// The button is disabled here until the request finishes. The first argument selects
			// PGX, and the second asks for the opposite of the current state.
			SB_PGXOnOff.Enabled = false;
			startSetPGXY(true, !pgxState);
		}

		/// <summary>
		/// Changes state of PGY (on/off) at device
		/// </summary>
		/// <remarks>Makes request for configuration</remarks>
		private void SB_PGYOnOff_Click(object sender, EventArgs e)
		{
			SB_PGYOnOff.Enabled = false;
			// Same as the PGX handler, with false selecting PGY.
			startSetPGXY(false, !pgyState);
		}

		private void CB_DOOR_Active_SelectedValueChanged(object sender, EventArgs e)
		{
			// The three detector settings are editable unless the selected activity is OFF.
			TB_DOOR_Analysis.Enabled
					= TB_DOOR_Reaction.Enabled
					= TB_DOOR_Sensitivity.Enabled 
						= eDetectorActivity.OFF != (eDetectorActivity)(CB_DOOR_Active.Properties.Items[CB_DOOR_Active.SelectedIndex] as cComboBoxItem).Value;
			ParameterChanged_EventHandler(sender, e);
		}

		private void CB_TOUCH_Active_SelectedValueChanged(object sender, EventArgs e)
		{
			// Same rule as the door detector, for the touch detector.
			TB_TOUCH_Analysis.Enabled
					= TB_TOUCH_Reaction.Enabled
					= TB_TOUCH_Sensitivity.Enabled 
						= eDetectorActivity.OFF != (eDetectorActivity)(CB_TOUCH_Active.Properties.Items[CB_TOUCH_Active.SelectedIndex] as cComboBoxItem).Value;
			ParameterChanged_EventHandler(sender, e);
		}

		private void SB_ClearCounters_Click(object sender, EventArgs e)
		{
			// Counters are cleared only when the device is online and deactivation is allowed.
			// Otherwise the click does nothing.
			if (device.LineState.Equals(CybeRa.UIBlocks.Interfaces.DeviceManager.eLineState.ONLINE) && IsDeactivationEnabled())
			{
				setWorkingState();
				// Starts from an empty configuration and sets only the counter fields, so the
				// write carries just these values.
				clearCountersCfg = new cConfig_v2(new byte[] { });
				clearCountersCfg.Info.PRM_CNTSMS = 0;
				clearCountersCfg.Info.PRM_CNTMMS = 0;
				clearCountersCfg.Info.PRM_CNTCALL = 0;
				clearCountersCfg.Info.PRM_CNTDATA = 0;
				// Before the counters are zeroed on the device, the current counts from cfgData
				// are kept in the PRE fields.
				clearCountersCfg.Info.PRM_PRESMS = cfgData.Info.PRM_CNTSMS;
				clearCountersCfg.Info.PRM_PREMMS = cfgData.Info.PRM_CNTMMS;
				clearCountersCfg.Info.PRM_PRECALL = cfgData.Info.PRM_CNTCALL;
				clearCountersCfg.Info.PRM_PREDATA = cfgData.Info.PRM_CNTDATA;
				// Records the reset time using local time.
				clearCountersCfg.Info.PRM_LAST_CNTRESET = DateTime.Now;
				configurationInterface.RegisterConfigurationRequest(
					new cCommunicationRequest(
						cCommunicationRequest.eCommunicationType.Configuration_write,
						configurationRequestQueue_Finished_ClearCounters, clearCountersCfg));
			}
		}

		/// <summary>
		/// Clear counters
		/// </summary>
		/// <remarks>Makes request for configuration</remarks>
		/// <param name="_comRequest">Finished communication request</param>
		private void configurationRequestQueue_Finished_ClearCounters(cCommunicationRequest _comRequest)
		{
			// The callback may arrive on another thread, so it re-queues itself onto the UI thread
			// with BeginInvoke and returns.
			if (this.InvokeRequired)
			{
				cCommunicationRequest.dCommunicationRequestFinished d = new cCommunicationRequest.dCommunicationRequestFinished(configurationRequestQueue_Finished_ClearCounters);
				object[] args = new object[] { _comRequest };
				BeginInvoke(d, args);
				return;
			}

			// On failure, the error is shown using the save-failure text, and no reload follows.
			if(_comRequest.Result == cCommunicationRequest.eCommunicationResult.Failed)
			{
				this.processCommunicationError(_comRequest, "JT_CFE_SAVE_FAILURE");
				return;
			}

			// On success, the configuration is reloaded so the cleared counters appear.
			startLoadingData();
		}

		#region Promotion
		/// <summary>
		/// Opens browser and loads applications page with UTM
		/// </summary>
		private void SB_ReadMore_Click(object sender, EventArgs e)
		{
			// The link opens through the system's default handler. Any exception is ignored, so a
			// failure to open shows nothing to the user.
			try
			{
				var sInfo = new ProcessStartInfo("http://www.tool-vendor.example/applications?utm_source=JTD&utm_medium=JTD&utm_campaign=b_apps");
				Process.Start(sInfo);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Opens browser and loads landng page of CybeRaCOM with UTM
		/// </summary>
		private void SB_CybeRaCOM_Click(object sender, EventArgs e)
		{
			// Same pattern as SB_ReadMore_Click: any error while opening is ignored.
			try
			{
				var sInfo = new ProcessStartInfo("http://www.tool-vendor.example/?utm_source=JTD&utm_medium=JTD&utm_campaign=b_apps");
				Process.Start(sInfo);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Opens browser and loads landing page of CybeRaKey (JTW1)
		/// </summary>
		private void BBI_JTW1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Same pattern as the other link buttons: any error while opening is ignored.
			try
			{
				var sInfo = new ProcessStartInfo("http://www.tool-vendor.example/?utm_source=JTD&utm_medium=JTD&utm_campaign=b_config");
				Process.Start(sInfo);
			}
			catch
			{
			}
		}
		#endregion Promotion
	}
}
