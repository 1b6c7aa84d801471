/*
 * Shows and edits the contact phone numbers and email addresses of a device configuration in ten
 * phone rows and ten email rows. Reads and writes go through the request queue of the
 * configuration interface, and completions come back as callbacks that are marshalled to the UI
 * thread. When the device is online, data comes from a READ request. When it is offline, data
 * comes from config.ini in the device's data store directory and the editing area stays disabled.
 * Edits raise ParameterChanged_EventHandler, which stores the ARC checkboxes into cfgData and ties
 * the Apply button to cfgData.Changed. Apply checks the control panel state and the row syntax,
 * queues a WRITE with cfgData, and reloads from the device once the write finishes.
 */
#region Usings

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.IsolatedStorage;
using System.Resources;
using System.Configuration.Assemblies;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTabbedMdi;
using DevExpress.XtraTab;
using Microsoft.Win32;
using System.Windows.Forms;
using CybeRa.UIBlocks.TextManager;
using CybeRa.UIBlocks.Interfaces.Log;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using SOLRITOR.Utils;
using SOLRITOR.Utils.Ini;
using SOLRITOR.Communication;
using SOLRITOR.Communication.Interfaces;

using SOLRITOR.Devices.EYE02;
using SOLRITOR.Devices.EYE02.Configuration;
#endregion

namespace CybeRa.UIBlocks.Configuration.EYE02
{
	public partial class UCContacts : cCybeRaUserControl
	{

		#region Private variables

		private const Int32 USERS_COUNT = 8;

		private delegate void							dConfigurationPagesState(Boolean _enabled);
		private Exception								comException;
		private Boolean									stopping;
		private iLogInterface							log;
		private iConfigurationDEV						configurationInterface;
		private iTextManager							textManager;
		/// <summary>
		/// Configuration currently on screen. It is replaced by each successful device load, by the
		/// offline file read and by configuration-change notifications, and every row control is
		/// loaded from it.
		/// </summary>
		private cConfig_v2								cfgData;
		private object									progressBarLock = new object();
		/// <summary>
		/// True while showDataSafe pushes values into the controls, so that the change events this
		/// raises do not make saveData copy half-loaded values back into cfgData.
		/// </summary>
		private Boolean									loadingData;

		private iDevice									device;
		private String									applicationDataPath;
		/// <summary>
		/// The three handler delegates are kept in fields so onClose can unsubscribe the same
		/// instances that were subscribed.
		/// </summary>
		private EventHandler							textManagerChangedHandler;
		private	dDeviceLineStateChanged					deviceLineStateChangedHandler;
		private dConfigurationChanged					configurationChangedHandler;

		#endregion Private variables

		#region Container dispose
		/// <summary>
		/// Releases the designer-created components before the base class disposes the control
		/// itself.
		/// </summary>
		protected override void Dispose(System.Boolean disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		/// <summary>
		/// Only wires events and texts; the first data load happens later in onCreate.
		/// </summary>
		public UCContacts(iConfigurationDEV _configurationInterface, iTextManager _textManager, iDevice _device, String _applicationDataPath, iLogInterface _log)
		{
			InitializeComponent();

			applicationDataPath = _applicationDataPath;
			device = _device;
			log = _log;
			device.DeviceLineStateChanged += deviceLineStateChangedHandler = new dDeviceLineStateChanged(device_DeviceLineStateChanged);
			textManager = _textManager;
			textManager.OnChanged += textManagerChangedHandler = new EventHandler(textManager_OnChanged);
			configurationInterface = _configurationInterface;
			configurationChangedHandler = new dConfigurationChanged(configurationInterface_ConfigurationChanged);
			// Configuration-change events are subscribed here only if the device is online now;
			// otherwise device_DeviceLineStateChanged subscribes when the line comes ONLINE.
			if (device.LineState == eLineState.ONLINE)
			{
				configurationInterface.ConfigurationChangedDEV += configurationChangedHandler;
			}
			// The icons stay hidden until showDataSafe decides from the loaded configuration which
			// icon set applies.
			PB_SMS.Visible = false;
			PB_CALL.Visible = false;
			PB_MMS.Visible = false;
			loadTexts();
		}

		~UCContacts()
		{
		}


		/// <summary>
		/// Order matters: the control panel must leave mass storage mode before the rows are
		/// validated and written, and a failure at either step stops the apply.
		/// </summary>
		private void BT_Apply_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (!checkControlPanelState())
			{
				return;
			}
			if(checkChanges())
			{
				applyChanges();
			}
		}

		/// <summary>
		/// First load; runLoadDataSafe picks the device or the local file depending on line state.
		/// </summary>
		protected override void onCreate()
		{
			runLoadDataSafe(false);
		}

		#region Configuration pages controlling 
		
		/// <summary>
		/// Uses synchronous Invoke, so a worker-thread caller waits until the editing area is
		/// enabled or disabled.
		/// </summary>
		private void configurationPagesState(Boolean _enabled)
		{
			if (InvokeRequired)
			{
				dConfigurationPagesState d = new dConfigurationPagesState(configurationPagesState);
				Invoke(d, new object[]{_enabled});
				return;
			}
			SC_Contacts.Enabled = _enabled;
		}
		
		#endregion Configuration pages controlling 
		#region Applying changes to device-confid

		/// <summary>
		/// Returns true, without asking, when there is no communication library, when it does not
		/// implement iControlPanelState, or when the panel is not in FS_USB. In FS_USB the user is
		/// asked to switch, and answering No returns false.
		/// </summary>
		private Boolean checkControlPanelState()
		{
			if (device.CommunicationLibrary == null || !(device.CommunicationLibrary is iControlPanelState))
			{
				return true;
			}
			iControlPanelState cpState = device.CommunicationLibrary as iControlPanelState;
			if (cpState.CPState != eCPState.FS_USB)
			{
				return true;
			}

			if (XtraMessageBox.Show(this, textManager.GetText("JT_CFE_MASSTORAGE_MODE"),
				"CybeRa", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
			{
				// A result other than OK from the switch request aborts the apply.
				if (cpState.SetCPState(eCPState.FS_START_BOOTLOADER) == eCPStateResult.OK)
				{
					DateTime start = DateTime.Now;
					// This polls for up to 5000 ms. Application.DoEvents keeps the UI painting and
					// lets state updates arrive while waiting for the switch to the bootloader.
					while(cpState.CPState != eCPState.FS_START_BOOTLOADER && (DateTime.Now - start).TotalMilliseconds < 5000)
					{
						Application.DoEvents();
					}
					// This fails only if the panel is still in mass storage mode after the wait. Any
					// other state counts as success, even if it is not the bootloader.
					if (cpState.CPState == eCPState.FS_USB)
					{
						return false;	
					}
					else
					{
						return true;
					}
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}


		/// <summary>
		/// Returns false if any phone or email row fails its own syntax check. The GSM name check
		/// only shows a warning and does not change the result.
		/// </summary>
		private Boolean checkChanges()
		{
			Boolean allOk = true;
			Boolean phoneNamesOk = true;

			if (cfgData.PhoneNumbers != null)
			{
				// The loop stops at the first changed name that is not GSM compatible, so the
				// warning appears at most once.
				foreach (cGroupPhoneNumber_v2 groupPN in cfgData.PhoneNumbers)
				{
					if (groupPN.Name_Changed)
					{
						if (!groupPN.Name_IsGSMCompatible)
						{
							phoneNamesOk = false;
							break;
						}
					}
				}
				if (!phoneNamesOk)
				{
					XtraMessageBox.Show(this, textManager.GetText("JT_NON_GSM_CHARACTER_WARNING"),
						"CybeRa", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}

			// Only direct children of P_Contacts are checked, and the loop visits all of them so
			// that every row runs its check. For example, two bad rows still produce a single
			// error box.
			foreach (object ctrl in P_Contacts.Controls)
			{
				if (ctrl is UC_Phone)
				{
					UC_Phone currentUC = ctrl as UC_Phone;
					if (!currentUC.CheckPhoneSyntax())
					{
						allOk = false;	
					}	
				}
				if (ctrl is UC_Email)
				{
					UC_Email currentUC = ctrl as UC_Email;
					if (!currentUC.CheckEmailSyntax())
					{
						allOk = false;
					}	
				}
			}
			
			if (!allOk)
			{
				XtraMessageBox.Show(this, textManager.GetText("JT_CFE_FORMAT_ERROR"),
					"CybeRa", MessageBoxButtons.OK, MessageBoxIcon.Error);	
			}

			return allOk;
		}

		/// <summary>
		/// Disables the editing area first. If ToStringChangesOnly is empty, nothing is written and
		/// a plain reload restores the idle state. Otherwise the WRITE completes asynchronously in
		/// configurationRequestQueue_Finished_ApplyChanges.
		/// </summary>
		private void applyChanges()
		{
			setWorkingState();
			if (cfgData.ToStringChangesOnly().Length > 0)
			{
				configurationInterface.RegisterConfigurationRequest(new cCommunicationRequest(
					cCommunicationRequest.eCommunicationType.WRITE, 
					new cCommunicationRequest.dCommunicationRequestFinished(configurationRequestQueue_Finished_ApplyChanges), 
					cfgData));
				return;
			}
			runLoadDataSafe(false);	
		}

		/// <summary>
		/// BeginInvoke re-enters on the UI thread without blocking the queue thread.
		/// </summary>
		private void configurationRequestQueue_Finished_ApplyChanges(cCommunicationRequest _comRequest)
		{
			if (InvokeRequired)
			{
				cCommunicationRequest.dCommunicationRequestFinished rfDelegate = new cCommunicationRequest.dCommunicationRequestFinished(configurationRequestQueue_Finished_ApplyChanges);
				BeginInvoke(rfDelegate, new object[]{_comRequest});
				return;
			}
			log.Write_DeviceRelated("Contacts applychanges request fished with result:" + _comRequest.Result, device, eLogLevel.INFO);
			if (_comRequest.Result == cCommunicationRequest.eCommunicationResult.FAILED)
			{
				processCommunicationError(_comRequest, "JT_CFE_SAVE_FAILURE");
				return;
			}

			// Any result other than FAILED reloads from the device, so the screen shows what the
			// device now holds. The idle state is restored by the load callback.
			startLoadingData();
		}

		/// <summary>
		/// Acts only on FAILED and returns to the idle state first. A message is shown when there
		/// is no exception, or when the exception is ComLibraryException with
		/// DEVICE_NOT_RECOGNISED_INSIA_MODE. Any other exception is rethrown on the UI thread.
		/// </summary>
		private void processCommunicationError(cCommunicationRequest _comRequest, String _messageShortCut2Show)
		{
			if(_comRequest.Result == cCommunicationRequest.eCommunicationResult.FAILED)
			{
				setIdleState();
				if (_comRequest.ErrorException != null)
				{
					if (_comRequest.ErrorException is ComLibraryException && ((ComLibraryException)_comRequest.ErrorException).ErrorCode == ComLibraryException.eComLibraryErrorCode.DEVICE_NOT_RECOGNISED_INSIA_MODE)
					{
						XtraMessageBox.Show(this, textManager.GetText(_messageShortCut2Show),
							"CybeRa", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					else
					{
						throw _comRequest.ErrorException;
					}
				}
				else
				{
					XtraMessageBox.Show(this, textManager.GetText(_messageShortCut2Show),
						"CybeRa", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		
		#endregion Applying changes to device-confid

		#region IU management

		/// <summary>
		/// Shows the marquee progress bar and locks the editing area while a request is pending;
		/// setIdleState reverses both.
		/// </summary>
		private void setWorkingState()
		{
			BEI_ProgressBar.Visibility = BarItemVisibility.Always;
			SC_Contacts.Enabled = false;
		}

		private void setIdleState()
		{
			BEI_ProgressBar.Visibility = BarItemVisibility.Never;
			SC_Contacts.Enabled = true;
		}
		
		/// <summary>
		/// Fills captions from textManager and hands it to every row through Init. It runs in the
		/// constructor and again whenever the texts change.
		/// </summary>
		private void loadTexts()
		{
			// tabs/pages/groups
			this.Text = textManager.GetText("JT_CFE_CONTACTS");
			RP_EYE02Config.Text = "Controls";
			RPG_Config.Text = textManager.GetText("JT_CFE_EYE02Config");
			// buttons texts/tooltips
			BT_Apply.Caption = textManager.GetText("JT_CFE_APPLY");
			BT_Refresh.Caption = textManager.GetText("JT_CFE_REFRESH_CFG");
			// promo
			RPG_JTW.Text = "ConfigSuite.example";
			// The first text is used as a format string and the second as its argument.
			BBI_JTW.Caption = String.Format(
				textManager.GetText("JT_APPS_SET_CONTACTS_TEXT"),
				textManager.GetText("JT_APPS_SET_CONTACTS"));
			// controls
			LC_PhoneNumber.Text = textManager.GetText("JT_CFE_PHONE_NUMBER");
			LC_ReportLevel.Text = LC_ReportLevel2.Text = textManager.GetText("JT_CFE_REPORT_LEVEL");
			LC_Description.Text = textManager.GetText("JT_CFE_PN_DESCRIPTION");
			LC_Email.Text = textManager.GetText("JT_CFE_CHANNEL_EMAIL");

			// The column labels are blanked and the MMS column hidden here, because showDataSafe
			// fills them only after a configuration is loaded.
			LC_MMS.Text = LC_SMS.Text = LC_CALL.Text = "";
			PC_LineMMS.Visible = PB_MMS.Visible = LC_MMS.Visible = false;
			UC_Phone1.Init(textManager);
			UC_Phone2.Init(textManager);
			UC_Phone3.Init(textManager);
			UC_Phone4.Init(textManager);
			UC_Phone5.Init(textManager);
			UC_Phone6.Init(textManager);
			UC_Phone7.Init(textManager);
			UC_Phone8.Init(textManager);
			UC_Phone9.Init(textManager);
			UC_Phone10.Init(textManager);
			UC_Email1.Init(textManager);
			UC_Email2.Init(textManager);
			UC_Email3.Init(textManager);
			UC_Email4.Init(textManager);
			UC_Email5.Init(textManager);
			UC_Email6.Init(textManager);
			UC_Email7.Init(textManager);
			UC_Email8.Init(textManager);
			UC_Email9.Init(textManager);
			UC_Email10.Init(textManager);

			LC_ARCEMAIL.Text = textManager.GetText("JT_CFE_ARCEmail");
			LC_ARCSMS.Text = textManager.GetText("JT_CFE_ARCSMS");
			LC_ARCMMS.Text = textManager.GetText("JT_CFE_ARCMMS");
			LC_ARCMessagingHelp.Text = textManager.GetText("JT_ARC_messaging_help");
			LC_AlarmMonitorARCMessaging.Text = textManager.GetText("JT_ARC_Messaging");
			LC_Contacts.Text = textManager.GetText("JT_CFE_CONTACTS");
		}
		
		/// <summary>
		/// BeginInvoke is asynchronous, so a caller on another thread returns before the controls
		/// are updated.
		/// </summary>
		private void showDataSafe()
		{
			if (InvokeRequired)
			{
				dBasicCallback d = new dBasicCallback(showDataSafe);
				BeginInvoke(d);
				return;	
			}
			loadingData = true;
			SC_Contacts.SuspendLayout();
			try
			{
				// The icon set follows the SUP_MMSF_CALLF flag of the first phone entry. When it
				// is set, the MMS column is hidden and the nomms/nocall images are shown with
				// their texts; otherwise call, SMS and MMS columns are shown. With no phone
				// entries, the icons keep their previous state.
				if (cfgData.PhoneNumbers.Count > 0)
				{
					if (cfgData.PhoneNumbers[0].SUP_MMSF_CALLF)
					{
						PC_LineMMS.Visible = PB_MMS.Visible = LC_MMS.Visible = false;
						// SMS
                        LC_SMS.Text = textManager.GetText("JT_CFE_SendSMSInsteadOfMMS");
						// CALL
                        LC_CALL.Text = textManager.GetText("JT_CFE_DisableAttentionCalls");
						// PICTURES
						PB_SMS.Visible = true;
                        PB_SMS.Image = Properties.Resources.nomms;
						PB_CALL.Visible = true;
                        PB_CALL.Image = Properties.Resources.nocall;
					}
					else
					{
						PC_LineMMS.Visible = PB_MMS.Visible = LC_MMS.Visible = true;
						LC_MMS.Text = textManager.GetText("JT_CFE_MMSSendingEnabled");
						LC_SMS.Text = textManager.GetText("JT_CFE_SMSSendingEnabled");
						LC_CALL.Text = textManager.GetText("JT_CFE_CallsEnabled");
						PB_SMS.Visible = true;
                        PB_SMS.Image = Properties.Resources.sms;
						PB_CALL.Visible = true;
                        PB_CALL.Image = Properties.Resources.call;
						PB_MMS.Visible = true;
                        PB_MMS.Image = Properties.Resources.mms;
					}
				}

				// Each row receives the whole configuration. PhoneId and EmailId values 0 to 9 are
				// assigned to the rows in the designer.
				UC_Phone1.LoadData(cfgData);
				UC_Phone2.LoadData(cfgData);
				UC_Phone3.LoadData(cfgData);
				UC_Phone4.LoadData(cfgData);
				UC_Phone5.LoadData(cfgData);
				UC_Phone6.LoadData(cfgData);
				UC_Phone7.LoadData(cfgData);
				UC_Phone8.LoadData(cfgData);
				UC_Phone9.LoadData(cfgData);
				UC_Phone10.LoadData(cfgData);
				UC_Email1.LoadData(cfgData);
				UC_Email2.LoadData(cfgData);
				UC_Email3.LoadData(cfgData);
				UC_Email4.LoadData(cfgData);
				UC_Email5.LoadData(cfgData);
				UC_Email6.LoadData(cfgData);
				UC_Email7.LoadData(cfgData);
				UC_Email8.LoadData(cfgData);
				UC_Email9.LoadData(cfgData);
				UC_Email10.LoadData(cfgData);

                // The ARC messaging panel is hidden after every load, so its checkboxes are not
                // shown on this page.
                P_ARCMessaging.Visible = false;
			}
			finally
			{
				// Resetting the flag in finally re-enables saveData even if a row's LoadData
				// throws.
				loadingData = false;
				SC_Contacts.ResumeLayout();
			}

		}

		/// <summary>
		/// Copies only the three ARC checkboxes into cfgData, and only when the ARC gateway is
		/// supported and CMS1 uses the ARC protocol in the ENABLED state.
		/// </summary>
		private void saveData()
		{
			if (!loadingData)
			{
				if (cfgData.ARCGatewaySupported && cfgData.CMS1.PRM_PROTOCOL == eCMSProtocol.ARC && cfgData.CMS1.PRM_STATE == eCMSState.ENABLED)
				{
					cfgData.PhoneNumbers.ARCSMSEnabled = CE_ARCSMS.Checked;
					cfgData.PhoneNumbers.ARCMMSEnabled = CE_ARCMMS.Checked;
					cfgData.Emails.ARCEmailEnabled = CE_ARCEMAIL.Checked;
				}

                
			}
		}

		/// <summary>
		/// Invoke is synchronous, so the caller waits until the load has started or, offline, has
		/// finished.
		/// </summary>
		private void runLoadDataSafe(object _showConfigChangedMessageBox)
		{
			if (InvokeRequired)
			{
				dUniversalCallback d = new dUniversalCallback(runLoadDataSafe);
				Invoke(d, new object[]{_showConfigChangedMessageBox});
				return;	
			}

			setWorkingState();
			// Online, the READ is only queued and configurationRequestQueue_Finished_LoadConfig
			// later restores the idle state.
			if (device.LineState == eLineState.ONLINE)
			{
				startLoadingData();
				return;
			}
			else
			{
				Boolean success = true;
				try
				{
					// The whole file is read into memory in one call and parsed into a new
					// cConfig_v2. Any exception keeps the previous cfgData and skips the display
					// refresh.
					FileStream fileIn = new FileStream(device.DataStoreDirectory + "\\config.ini", FileMode.Open, FileAccess.Read, FileShare.Read);
					Byte[] fileInData = new Byte[fileIn.Length];
					fileIn.Read(fileInData, 0, (int)fileIn.Length);
					cfgData = new cConfig_v2(fileInData);
					fileIn.Close();
				}
				catch
				{
					success = false;
				}

				if (success)
				{
					showDataSafe();
				}
				setIdleState();

				// This must follow setIdleState, which re-enables the area; offline data is shown
				// but cannot be edited.
				configurationPagesState(false);
			}
			// Freshly loaded data matches its source, so there is nothing to apply.
			BT_Apply.Enabled = false;
		}

		/// <summary>
		/// Queues a READ without a payload; the answer arrives in
		/// configurationRequestQueue_Finished_LoadConfig.
		/// </summary>
		private void startLoadingData()
		{
			configurationInterface.RegisterConfigurationRequest(new cCommunicationRequest(
				cCommunicationRequest.eCommunicationType.READ, 
				new cCommunicationRequest.dCommunicationRequestFinished(configurationRequestQueue_Finished_LoadConfig)));
		}

		private void configurationRequestQueue_Finished_LoadConfig(cCommunicationRequest _comRequest)
		{
			if (InvokeRequired)
			{
				cCommunicationRequest.dCommunicationRequestFinished rfDelegate = new cCommunicationRequest.dCommunicationRequestFinished(configurationRequestQueue_Finished_LoadConfig);
				BeginInvoke(rfDelegate, new object[]{_comRequest});
				return;
			}
			log.Write_DeviceRelated("Contacts load request fished with result:" + _comRequest.Result, device, eLogLevel.INFO);
			if(_comRequest.Result == cCommunicationRequest.eCommunicationResult.FAILED)
			{
				processCommunicationError(_comRequest, "JT_CFE_CONF_LOAD_FAILURE");
				return;
			}

			// A result that is neither FAILED nor SUCCESSFULL only disables Apply and leaves the
			// working state in place.
			if (_comRequest.Result == cCommunicationRequest.eCommunicationResult.SUCCESSFULL)
			{
				cfgData = _comRequest.Ini as cConfig_v2;
				// so controls will be enabled
				showDataSafe();
				setIdleState();
				configurationPagesState(true);
			}
			BT_Apply.Enabled = false;
		}
		#endregion IU management

		private void BT_Refresh_ItemClick(object sender, ItemClickEventArgs e)
		{
			runLoadDataSafe(false);
		}

		private void BT_Import_ItemClick(object sender, ItemClickEventArgs e)
		{
		}

		private void BT_Export_ItemClick(object sender, ItemClickEventArgs e)
		{
		}

		/// <summary>
		/// When the line goes ONLINE, the configuration-change subscription moves from the old
		/// interface to the device's current communication library, and then the data is reloaded.
		/// Any other state only disables editing.
		/// </summary>
		private void device_DeviceLineStateChanged(object _sender, CybeRa.UIBlocks.Interfaces.DeviceManager.cDeviceEventArgs _e)
		{
			if (_e.Device.LineState == eLineState.ONLINE)
			{
				if (configurationInterface != null)
				{
					configurationInterface.ConfigurationChangedDEV -= configurationChangedHandler;
				}
				configurationInterface = _e.Device.CommunicationLibrary as iConfigurationDEV;
				configurationInterface.ConfigurationChangedDEV += configurationChangedHandler;
				runLoadDataSafe(false);
			}
			else
			{
				configurationPagesState(false);
			}
		}

		/// <summary>
		/// Both branches replace cfgData with the interface's configuration, so unapplied edits are
		/// dropped. External changes are announced to the user first.
		/// </summary>
		private void configurationInterface_ConfigurationChanged(eConfigurationChangedSource _source)
		{
			if (_source == eConfigurationChangedSource.External)
			{
				showConfigurationChangedMessageBoxThreadSafe();
			}
			else
			{
				cfgData = configurationInterface.Configuration as cConfig_v2;
				showDataSafe();
			}
		}

		private void showConfigurationChangedMessageBoxThreadSafe()
		{
			// Synchronous Invoke keeps the notifying thread waiting until the user closes the
			// message box.
			if (base.InvokeRequired)
			{
				dBasicCallback d1 = new dBasicCallback(showConfigurationChangedMessageBoxThreadSafe);
				Invoke(d1);
				return;
			}
			XtraMessageBox.Show(this, textManager.GetText("JT_CFE_DEVICE_USERS_CFG_CHANGED"),
				"CybeRa", MessageBoxButtons.OK, MessageBoxIcon.Information);
			cfgData = configurationInterface.Configuration as cConfig_v2;
			showDataSafe();
		}

		/// <summary>
		/// A reload follows because showDataSafe sets the column texts that loadTexts blanks.
		/// </summary>
		private void textManager_OnChanged(object sender, EventArgs e)
		{
			loadTexts();
			runLoadDataSafe(false);
		}

		private void ParameterChanged_EventHandler(object sender, EventArgs e)
		{
			if (sender is TrackBarControl)
			{
				TrackBarControl trackBar = sender as TrackBarControl;
				trackBar.ToolTip = trackBar.Value.ToString();
			}
			// saveData runs first so that cfgData.Changed already reflects this edit when the
			// Apply button state is set.
			saveData();
			// Enable / disable Apply button after any change in interface
			BT_Apply.Enabled = cfgData.Changed;
		}

		/// <summary>
		/// Asks only while Apply is enabled, with No as the default button. Yes validates and
		/// queues the write, then returns true without waiting for it to finish. No discards the
		/// changes and redisplays the data. Cancel or closing the box returns false.
		/// </summary>
		public Boolean IsDeactivationEnabled()
		{
			if (BT_Apply.Enabled)
			{
				DialogResult dialogRes = XtraMessageBox.Show(this, textManager.GetText("JT_CFE_APPLYCHANGES"),
					"CybeRa", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
				switch (dialogRes)
				{
					case DialogResult.Yes:
						if (checkChanges())
						{
							applyChanges();
							return true;
						}
						return false; // cancel - stop - return false to deactivation
					case DialogResult.No:
						cfgData.ClearChanges();
						BT_Apply.Enabled = false; // changes has been rewriten - button is no more needed
						showDataSafe();
						return true;
					case DialogResult.Cancel:
					default:
						return false; // cancel - stop - return false to deactivation
				}
			}
			return true; // no need to ask about changes
		}

		public Boolean Stopping
		{
			set
			{
				stopping = value;
			}
		}

		/// <summary>
		/// Removes the three subscriptions made in the constructor and
		/// device_DeviceLineStateChanged, then cancels all requests still queued on the
		/// configuration interface.
		/// </summary>
		protected override void onClose()
		{
			if(textManager != null)
			{
				textManager.OnChanged -= textManagerChangedHandler;
			}
			if (configurationInterface != null)
			{
				configurationInterface.ConfigurationChangedDEV -= configurationChangedHandler;
			}
			if (device != null)
			{
				device.DeviceLineStateChanged -= deviceLineStateChangedHandler;
			}
			configurationInterface.CancelAllRequests();
		}

		private void BBI_JTW_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Opens the link through the shell; any failure to start it is ignored.
			try {
				ProcessStartInfo startInfo = new ProcessStartInfo("http://www.configsuite.example/?utm_source=JTD&utm_medium=JTD&utm_campaign=b_contacts");
				System.Diagnostics.Process.Start(startInfo);
			} catch {}
		}
	}
}
