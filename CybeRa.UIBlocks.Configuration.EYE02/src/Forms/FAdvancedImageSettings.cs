using System;
using System.Windows.Forms;

using CybeRa.UIBlocks.TextManager;
using CybeRa.UIBlocks.Interfaces.Log;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.Interfaces.Video;

using SOLRITOR.Devices.EYE02.Configuration;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Utils;

using DevExpress.XtraEditors;
using System.Drawing;
using CybeRa.Components;

namespace CybeRa.UIBlocks.Configuration.EYE02.Forms
{
	/// <summary>
	/// formular pro upřesnění nastavení kamery
	/// </summary>
	public partial class FAdvancedImageSettings : XtraForm
	{
		#region Typy podpůrné

		/// <summary>
		/// callback funkce určená pro obsluhu zobrazení obrázku v okně formuláře
		/// </summary>
		/// <param name="_image"></param>
		private delegate void dShowImage_onForm(Image _image);

		#endregion

		#region Atributy

		/// <summary>
		/// objekt zamyká obsluhu eventu na provedení změny parametru
		/// </summary>
		private object lockParameterChangedEventHandler = new object();
		/// <summary>
		/// flag,že probíhá restore parametrů obrazu
		/// </summary>
		private bool restoreDefaultsInProgress = false;

		/// <summary>
		/// rozhraní editoru textů
		/// </summary>
		private iTextManager textManager = null;
		/// <summary>
		/// rozhraní logovacího mechanizmu
		/// </summary>
		private iLogInterface log = null;
		/// <summary>
		/// rozhraní zařízení
		/// </summary>
		private iDevice device = null;
		/// <summary>
		/// rozhraní médií
		/// </summary>
		private iVideoInterface videoInterface = null;

		/// <summary>
		/// konfigurace zařízení
		/// </summary>
		private SOLRITOR.Devices.EYE02.Configuration.cConfig_v2 config = null;

		/// <summary>
		/// flag,že probíhá načitání dat z konfigurace
		/// </summary>
		private bool loadingData = false;

		/// <summary>
		/// okno formuláře je aktivní?
		/// </summary>
		private bool activated = false;

		/// <summary>
		/// reference event handleru na nové video datum
		/// </summary>
		private dShowImage showImageEventHandler = null;

		/// <summary>
		/// rozhraní pro tvorbu datových požadavků
		/// </summary>
		private iConfigurationDEV configurationInterface = null;
		/// <summary>
		/// reference event handleru na ohlášení změny stavu linky zařízení
		/// </summary>
		private dDeviceLineStateChanged deviceLineStateChangedHandler = null;
		/// <summary>
		/// reference event handleru na událost informující o změně nastavení překladového mechanizmu
		/// </summary>
		private EventHandler textManagerChangedHandler = null;

		#endregion

		#region Konstruktory

		/// <summary>
		/// standardní konstruktor formuláře
		/// </summary>
		/// <param name="_textManager">editor textů</param>
		/// <param name="_log">logovací interface</param>
		/// <param name="_device">device</param>
		/// <param name="_config">konfigurace</param>
		/// <param name="_videoInterface">interface na video stream</param>
		/// <param name="_configurationInterface">konfigurační interface</param>
		public FAdvancedImageSettings(CybeRa.UIBlocks.TextManager.iTextManager _textManager, iLogInterface _log, iDevice _device, SOLRITOR.Devices.EYE02.Configuration.cConfig_v2 _config, iVideoInterface _videoInterface, iConfigurationDEV _configurationInterface)
		{
			InitializeComponent();

			textManager = _textManager;
			// The delegate is kept so that Close can remove exactly this handler.
			textManager.OnChanged += textManagerChangedHandler = new EventHandler(textManager_OnChanged);
			
			log = _log;

			device = _device;
			device.DeviceLineStateChanged += deviceLineStateChangedHandler = new dDeviceLineStateChanged(device_DeviceLineStateChanged);

			config = _config;
			videoInterface = _videoInterface;
			configurationInterface = _configurationInterface;

			// loadTexts must run first: showDataSafe selects combo items that loadTexts adds.
			loadTexts();
			showDataSafe();
		}

		#endregion

		/// <summary>
		/// Metoda na zavření formu
		/// </summary>
		public new void Close()
		{
			textManager.OnChanged -= textManagerChangedHandler;
			device.DeviceLineStateChanged -= deviceLineStateChangedHandler;
			base.Close();
		}
		
		/// <summary>
		/// metoda provede registraci na příjem nových obrázků
		/// </summary>
		private void registerVideoInterface()
		{
			// Frames are requested only while the device line is active and this window has focus.
			// QVGA is 320×240, the size of PB_Image.
			if (device.LineState == eLineState.ONLINE && activated)
			{
				videoInterface.SetResolution(eResolution._320_240);
				// A handler is added on every activation, so Deactivate has to remove it each
				// time.
				videoInterface.ShowImage += showImageEventHandler = new dShowImage(videoInterface_ShowImage);
			}
		}

		/// <summary>
		/// metoda na zobrazení nového obrázku
		/// </summary>
		/// <param name="_sender"></param>
		/// <param name="_e"></param>
		private void videoInterface_ShowImage(object _sender, cShowImageEventArgs _e)
		{
			showImage_threadSafe(_e.Image);
		}

		private void showImage_threadSafe(Image _image)
		{
			// BeginInvoke does not wait, so the video thread is not blocked by the UI thread.
			if (InvokeRequired)
			{
				dShowImage_onForm load = new dShowImage_onForm(showImage);
				this.BeginInvoke(load, new object[] { _image });
				return;
			}

			showImage(_image);
		}
		/// <summary>
		/// metoda na zobrazení nového obrázku
		/// </summary>
		/// <param name="_image"></param>
		private void showImage(Image _image)
		{
			// A null frame is ignored and the previous image stays.
			if (_image == null)
				return;

			// The layout is resumed in finally, so it is resumed even if the assignment throws.
			cLayout.SuspendLayout(PB_Image.Handle);
			try
			{
				PB_Image.BackgroundImage = _image;
			}
			finally
			{
				cLayout.ResumeLayout(PB_Image.Handle);
			}

			PB_Image.Refresh();
		}

		/// <summary>
		/// metoda zruší registraci na příjem nových obrázků
		/// </summary>
		private void deregisterVideoInterface()
		{
			// This is the negation of the condition in registerVideoInterface. From Deactivate it
			// always holds, because activated has just been cleared.
			if ((device.LineState != eLineState.ONLINE) || (activated == false))
			{
				videoInterface.ShowImage -= showImageEventHandler;
			}
		}

		/// <summary>
		/// nahrazení znaku konce odřádkování v textu znakem oddělovačem řádků
		/// </summary>
		/// <param name="_text"></param>
		/// <returns></returns>
		private string replaceEnterEscapes(string _text)
		{
			// Texts hold a literal backslash followed by n, which is turned into a real line break
			// for the tooltips.
			return _text.Replace(@"\n", "\n");
		}

		/// <summary>
		/// metoda na načtení textů patřičných do daného formuláře
		/// </summary>
		private void loadTexts()
		{
			this.Text = string.Format("{0} - {1}", "CybeRa", textManager.GetText("JT_CFG_ADVANCEDIMAGESETTINGS"));
			SB_Cancel.Text = textManager.GetText("JT_CFE_ADVANCED_SETTING_CANCEL");
			SB_OK.Text = textManager.GetText("JT_CFE_ADVANCED_SETTING_OK");
			SB_RestoreDefaultSettings.Text = textManager.GetText("JT_CFG_AIP_RESTORE_DEFAULT");

			LC_ShutterSpeed.Text = textManager.GetText("JT_CFE_SHUTTER_SPEED");
			LC_Explosure.Text = textManager.GetText("JT_CFE_EXPLOSURE_COMPENSATION");
			this.L_ExplosureValueDesc.Text = textManager.GetText("JT_CFE_EXPLOSURE_DESC");
			LC_CameraFilter.Text = textManager.GetText("JT_CFE_FLUORESCENT_LAMPS_FILTER");

			// The lists are rebuilt whenever the language changes, in the same order each time,
			// because code elsewhere selects items by index.
			CB_ShutterSpeed.Properties.Items.Clear();
			CB_ShutterSpeed.Properties.Items.Add(new cComboBoxItem(eCameraShuterSpeed.LOW, textManager.GetText("JT_SLOW")));
			CB_ShutterSpeed.Properties.Items.Add(new cComboBoxItem(eCameraShuterSpeed.MIDDLE, textManager.GetText("JT_NORMAL")));
			CB_ShutterSpeed.Properties.Items.Add(new cComboBoxItem(eCameraShuterSpeed.HIGH, textManager.GetText("JT_FAST")));

			CB_Filter.Properties.Items.Clear();
			CB_Filter.Properties.Items.Add(new cComboBoxItem(eCameraFilter.OFF, textManager.GetText("JT_CFE_FLUOR_LAMP_FILTER_VALUE_OFF")));
			CB_Filter.Properties.Items.Add(new cComboBoxItem(eCameraFilter.Hz50, textManager.GetText("JT_CFE_FLUOR_LAMP_VALUE_50")));
			CB_Filter.Properties.Items.Add(new cComboBoxItem(eCameraFilter.Hz60, textManager.GetText("JT_CFE_FLUOR_LAMP_VALUE_60")));

			TT_Configuration.SetToolTip(LC_CameraFilter, replaceEnterEscapes(textManager.GetText("JT_CFE_FILTERFLUO_HELP")));
			TT_Configuration.SetToolTip(CB_Filter, replaceEnterEscapes(textManager.GetText("JT_CFE_FILTERFLUO_HELP")));

			TT_Configuration.SetToolTip(LC_Explosure, replaceEnterEscapes(textManager.GetText("JT_CFE_BRIGHTNESS_HELP")));
			TT_Configuration.SetToolTip(TB_Explosure, replaceEnterEscapes(textManager.GetText("JT_CFE_BRIGHTNESS_HELP")));

			TT_Configuration.SetToolTip(LC_ShutterSpeed, replaceEnterEscapes(textManager.GetText("JT_CFE_SHUTTERSPEED_HELP")));
			TT_Configuration.SetToolTip(CB_ShutterSpeed, replaceEnterEscapes(textManager.GetText("JT_CFE_SHUTTERSPEED_HELP")));

			// The exposure slider range of 0 to 8 maps to -2 to +2 around the centre value of 4.
			// For example, position 6 shows 1.
			L_ExplosureValue.Text = ((TB_Explosure.Value - 4) / 2).ToString();

			// Unsupported parameters are disabled here and skipped in showDataSafe and saveData,
			// so their config values are never touched.
			TB_Contrast.Enabled = LC_Contrast.Enabled = config.Camera.PRM_CONTRAST_SUPPORTED;
			LC_Contrast.Text = textManager.GetText("JT_CFG_Contrast");

			TB_GAMMA.Enabled = LC_Gamma.Enabled = config.Camera.PRM_GAMMA_SUPPORTED;
			LC_Gamma.Text = textManager.GetText("JT_CFG_Gamma");

			TB_Saturation.Enabled = LC_Saturation.Enabled = config.Camera.PRM_SATURATION_SUPPORTED;
			LC_Saturation.Text = textManager.GetText("JT_CFG_Saturation");

			TB_TRED.Enabled = LC_TRED.Enabled = config.Camera.PRM_TRED_SUPPORTED;
			LC_TRED.Text = textManager.GetText("JT_CFG_COLORTONE") + " - " + textManager.GetText("JT_CFG_TRED");

			TB_TBLUE.Enabled = LC_TBLUE.Enabled = config.Camera.PRM_TBLUE_SUPPORTED;
			LC_TBLUE.Text = textManager.GetText("JT_CFG_COLORTONE") + " - " + textManager.GetText("JT_CFG_TBLUE");

			TB_Sharpness.Enabled = LC_Sharpness.Enabled = config.Camera.PRM_SHARPNESS_SUPPORTED;
			LC_Sharpness.Text = textManager.GetText("JT_CFG_SHARPNESS");
		}

		/// <summary>
		/// metoda na zobrazení dat na formuláři
		/// </summary>
		private void showDataSafe()
		{
			// Invoke waits, so the caller continues only after the controls are filled.
			if (InvokeRequired)
			{
				dBasicCallback load = new dBasicCallback(showDataSafe);
				Invoke(load);
				return;
			}

			// Setting slider and combo values below fires their change events. While this flag is
			// set, saveData leaves config alone, so loading never writes back. applyChanges still
			// runs, but it queues a request only if config reports changes.
			loadingData = true;
			try
			{
				try
				{
					// The boxed enum is compared as a nullable. If no item matches, the previous
					// selection stays.
					for (int i = 0; i < CB_Filter.Properties.Items.Count; i++)
					{
						if (((CB_Filter.Properties.Items[i] as cComboBoxItem).Value as SOLRITOR.Devices.EYE02.Configuration.eCameraFilter?) == config.Camera.PRM_FILTER)
						{
							CB_Filter.SelectedIndex = i;
							break;
						}
					}

					TB_Explosure.Value = config.Camera.PRM_EXPOSITION_COMPENSATION;

					for (int i = 0; i < CB_ShutterSpeed.Properties.Items.Count; i++)
					{
						if (((CB_ShutterSpeed.Properties.Items[i] as cComboBoxItem).Value as SOLRITOR.Devices.EYE02.Configuration.eCameraShuterSpeed?) == config.Camera.PRM_SHUTER_SPEED)
						{
							CB_ShutterSpeed.SelectedIndex = i;
							break;
						}
					}

					if (config.Camera.PRM_CONTRAST_SUPPORTED)
					{
						TB_Contrast.Value = config.Camera.PRM_CONTRAST;
					}

					if (config.Camera.PRM_GAMMA_SUPPORTED)
					{
						// The device stores gamma 12 higher than the slider position, so a config
						// gamma of 22 shows as slider 10. With the slider range of 0 to 20, only
						// device values 12 to 32 can be shown. saveData adds the 12 back.
						TB_GAMMA.Value = config.Camera.PRM_GAMMA - 12;
					}

					if (config.Camera.PRM_SATURATION_SUPPORTED)
					{
						TB_Saturation.Value = config.Camera.PRM_SATURATION;
					}

					if (config.Camera.PRM_TRED_SUPPORTED)
					{
						TB_TRED.Value = config.Camera.PRM_TRED;
					}

					if (config.Camera.PRM_TBLUE_SUPPORTED)
					{
						TB_TBLUE.Value = config.Camera.PRM_TBLUE;
					}

					if (config.Camera.PRM_SHARPNESS_SUPPORTED)
					{
						TB_Sharpness.Value = config.Camera.PRM_SHARPNESS;
					}
				}
				catch (Exception _e)
				{
					// loadingData is still cleared by the outer finally after this error.
					log.Write_DeviceRelated("Loading data format error: " + _e.Message + "\n\r" + _e.StackTrace, device, eLogLevel.Urgent);
					DevExpress.XtraEditors.XtraMessageBox.Show(this, textManager.GetText("JT_CFE_CONF_LOAD_FAILURE"), "CybeRa", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			finally
			{
				loadingData = false;
			}
		}

		/// <summary>
		/// metoda na uložení změn provedených na formuláři
		/// </summary>
		private void saveData()
		{
			if (config == null)
				return;

			if (loadingData == false)
			{
				// Both combo boxes must have a selected item here, or the cast fails on null.
				config.Camera.PRM_FILTER = (eCameraFilter)((cComboBoxItem)this.CB_Filter.SelectedItem).Value;
				config.Camera.PRM_EXPOSITION_COMPENSATION = TB_Explosure.Value;

				config.Camera.PRM_SHUTER_SPEED = (eCameraShuterSpeed)((cComboBoxItem)CB_ShutterSpeed.SelectedItem).Value;

				if (config.Camera.PRM_CONTRAST_SUPPORTED)
				{
					config.Camera.PRM_CONTRAST = TB_Contrast.Value;
				}

				if (config.Camera.PRM_GAMMA_SUPPORTED)
				{
					// This reverses the offset used in showDataSafe: slider 10 is stored as gamma
					// 22.
					config.Camera.PRM_GAMMA = TB_GAMMA.Value + 12;
				}

				if (config.Camera.PRM_SATURATION_SUPPORTED)
				{
					config.Camera.PRM_SATURATION = TB_Saturation.Value;
				}

				if (config.Camera.PRM_TRED_SUPPORTED)
				{
					config.Camera.PRM_TRED = TB_TRED.Value;
				}

				if (config.Camera.PRM_TBLUE_SUPPORTED)
				{
					config.Camera.PRM_TBLUE = TB_TBLUE.Value;
				}

				if (config.Camera.PRM_SHARPNESS_SUPPORTED)
				{
					config.Camera.PRM_SHARPNESS = TB_Sharpness.Value;
				}
			}
		}

		/// <summary>
		/// metoda provede aplikaci změn do zařízení
		/// </summary>
		private void applyChanges()
		{
			// Any queued request is dropped first, so each slider step replaces the one before it
			// and only the latest change set stays pending.
			configurationInterface.CancelAllRequests();
			// An empty change string means nothing differs, so no request is sent.
			if (config.ToStringChangesOnly().Length > 0)
			{
				configurationInterface.RegisterConfigurationRequest(new cCommunicationRequest(cCommunicationRequest.eCommunicationType.ConfigChange, configurationRequestQueue_Finished_ApplyChanges, config));
			}
		}

		/// <summary>
		/// metoda zajistí obsluhu specifických chyb komunikace se zařízením
		/// </summary>
		/// <param name="_comRequest">požadavek</param>
		/// <param name="_messageShortCut2Show">zkratka textu chyby</param>
		private void processCommunicationError(cCommunicationRequest _comRequest, string _messageShortCut2Show)
		{
			if (_comRequest.Result == cCommunicationRequest.eCommunicationResult.Failure)
			{
				if (_comRequest.ErrorException != null)
				{
					if ((_comRequest.ErrorException is SOLRITOR.Communication.ComLibraryException)
						&& ((_comRequest.ErrorException as SOLRITOR.Communication.ComLibraryException).ErrorCode == SOLRITOR.Communication.ComLibraryException.eComLibraryErrorCode.ErrorAccessDenied))
						DevExpress.XtraEditors.XtraMessageBox.Show(this, textManager.GetText(_messageShortCut2Show), "CybeRa", MessageBoxButtons.OK, MessageBoxIcon.Error);
					else
						throw _comRequest.ErrorException;
				}
				else
				{
					DevExpress.XtraEditors.XtraMessageBox.Show(this, textManager.GetText(_messageShortCut2Show), "CybeRa", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		private void closeFormThreadSafe()
		{
			// The line-state event can arrive on another thread, and the form has to be closed on
			// its own thread.
			if (InvokeRequired)
			{
				dBasicCallback load = new dBasicCallback(closeFormThreadSafe);
				BeginInvoke(load);
				return;
			}

			Close();
		}

		/// <summary>
		/// event handler na změnu stavu linky zařízení, při ztrátě spojení se formulář zavře
		/// </summary>
		/// <param name="_sender"></param>
		/// <param name="_e"></param>
		private void device_DeviceLineStateChanged(object _sender, cDeviceEventArgs _e)
		{
			// pokud spojení není navázáno, objekt se uvolní
			if (device.LineState != eLineState.ONLINE)
				closeFormThreadSafe();
		}

		/// <summary>
		/// obsluhna dokončeni zadane komunikační fronty poslední požadavek data pro potvrzení - rozbalený požadavek
		/// </summary>
		/// <param name="_comRequest"></param>
		private void configurationRequestQueue_Finished_ApplyChanges(cCommunicationRequest _comRequest)
		{
			if (InvokeRequired)
			{
				cCommunicationRequest.dCommunicationRequestFinished load = new cCommunicationRequest.dCommunicationRequestFinished(configurationRequestQueue_Finished_ApplyChanges);
				BeginInvoke(load, new object[] { _comRequest });
				return;
			}

			if (_comRequest.Result == cCommunicationRequest.eCommunicationResult.Failure)
			{
				//chyba kontrolního součtu odpovědi se ignoruje
				if ((_comRequest.ErrorException != null) && (_comRequest.ErrorException is SOLRITOR.Communication.ComLibraryException) && ((_comRequest.ErrorException as SOLRITOR.Communication.ComLibraryException).ErrorCode == SOLRITOR.Communication.ComLibraryException.eComLibraryErrorCode.ErrorChecksum))
					return;

				// Access denied, or a failure with no exception, shows the message. Any other
				// exception is rethrown here, and the clear and reload below do not run.
				processCommunicationError(_comRequest, "JT_CFE_SAVE_FAILURE");

				// The controls are reloaded from config, so they show what config holds again.
				config.ClearChanges();
				showDataSafe();
			}
			else
			{
				config.ConfirmChanges();
			}
		}

		/// <summary>
		/// událost informující o změně nastavení překladového mechanizmu
		/// </summary>
		/// <param name="sender">reference na objekt editoru textů</param>
		/// <param name="e">argument události</param>
		private void textManager_OnChanged(object sender, EventArgs e)
		{
			loadTexts();
		}

		#region Eventy formuláře

		/// <summary>
		/// evnet handler na změnu hodnoty pracovního bodu expozice
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="value"></param>
		private void TB_Explosure_ValueChanged(object sender, decimal value)
		{
			// value is decimal, so odd positions give halves: 5 shows 0.5.
			L_ExplosureValue.Text = ((value - 4) / 2).ToString();
			ParameterChanged_EventHandler(sender, new EventArgs());
		}

		/// <summary>
		/// event handler na provedení změny v hodnoutném nastavovacím prvku
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="value"></param>
		private void TrackBarValueChanged_EventHandler(object sender, decimal value)
		{
			this.ParameterChanged_EventHandler(sender, new EventArgs());
		}

		/// <summary>
		/// event handler na provedení změny v nastavovacím prvku
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ParameterChanged_EventHandler(object sender, EventArgs e)
		{
			lock (lockParameterChangedEventHandler)
			{
				if (sender is DevExpress.XtraEditors.TextEdit)
					(sender as DevExpress.XtraEditors.TextEdit).BackColor = Color.Transparent;

				saveData();

				// During restore of defaults only config is updated; the click handler sends it
				// once at the end.
				if (restoreDefaultsInProgress == false)
					applyChanges();
			}
		}

		/// <summary>
		/// okno formuláře je aktivní
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FAdvancedImageSettings_Activated(object sender, EventArgs e)
		{
			activated = true;
			registerVideoInterface();
		}

		/// <summary>
		/// okno formuláře není aktivní
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FAdvancedImageSettings_Deactivate(object sender, EventArgs e)
		{
			activated = false;
			deregisterVideoInterface();
		}

		/// <summary>
		/// událost volaná v případe stisknutí tlačítka zavřít okno
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void SB_Close_Click(object sender, EventArgs e)
		{
			// Changes have already been sent control by control; the result only tells the caller
			// which button closed the form.
			this.DialogResult = DialogResult.No;
			this.Close();
		}

		/// <summary>
		/// událost volaná v případe stisknutí tlačítka potvrdit
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void SB_Update_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Yes;
			this.Close();
		}

		/// <summary>
		/// událost změny hodnoty posuvníku
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="value"></param>
		private void TB_Contrast_ValueChanged(object sender, decimal value)
		{
			// Range 0 to 20 shows as -10 to +10.
			L_ContrastValue.Text = (value - 10).ToString();
			TrackBarValueChanged_EventHandler(sender, value);
		}

		/// <summary>
		/// událost změny hodnoty posuvníku
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="value"></param>
		private void TB_GAMMA_ValueChanged(object sender, decimal value)
		{
			// Range 0 to 20 shows as -1.0 to 1.0; 10 shows 0.0.
			L_GammaValue.Text = string.Format("{0:0.0}", ((value / 10) - 1));
			TrackBarValueChanged_EventHandler(sender, value);
		}

		/// <summary>
		/// událost změny hodnoty posuvníku
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="value"></param>
		private void TB_Saturation_ValueChanged(object sender, decimal value)
		{
			L_SaturationValue.Text = value.ToString();
			TrackBarValueChanged_EventHandler(sender, value);
		}

		/// <summary>
		/// událost změny hodnoty posuvníku
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="value"></param>
		private void TB_Sharpness_ValueChanged(object sender, decimal value)
		{
			// Range 0 to 200 shows as 0.0 to 10.0; 100 shows 5.0.
			L_SharpnessValue.Text = string.Format("{0:0.0}", ((double)value / 20));
			TrackBarValueChanged_EventHandler(sender, value);
		}

		/// <summary>
		/// událost změny hodnoty posuvníku
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="value"></param>
		private void TB_TRED_ValueChanged(object sender, decimal value)
		{
			// Range 0 to 200 shows as -10.0 to +10.0; 100 shows 0.0.
			L_TREDValue.Text = string.Format("{0:0.0}", ((double)value / 10) - 10);
			TrackBarValueChanged_EventHandler(sender, value);
		}

		/// <summary>
		/// událost změny hodnoty posuvníku
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="value"></param>
		private void TB_TBLUE_ValueChanged(object sender, decimal value)
		{
			L_TBLUEValue.Text = string.Format("{0:0.0}", ((double)value / 10) - 10);
			TrackBarValueChanged_EventHandler(sender, value);
		}

		/// <summary>
		/// událost volána při uzavírání okna
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FAdvancedImageSettings_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Frames stop and pending device requests are dropped before the form goes away.
			deregisterVideoInterface();
			configurationInterface.CancelAllRequests();
			textManager.OnChanged -= textManagerChangedHandler;
			device.DeviceLineStateChanged -= deviceLineStateChangedHandler;
		}

		/// <summary>
		/// událost volána při stisknutí tlačítka pro nastavení defaultních hodnot
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void SB_RestoreDefaultSettings_Click(object sender, EventArgs e)
		{
			// Each assignment below fires a change event and saveData. The flag holds back
			// applyChanges until every control is set, so the device gets one request at the end
			// instead of one per control.
			restoreDefaultsInProgress = true;
			try
			{
				// Index 1 relies on the item order in loadTexts, which gives the 50 Hz filter and
				// Normal shutter speed.
				CB_Filter.SelectedIndex = 1;
				CB_ShutterSpeed.SelectedIndex = 1;

				// These positions display as exposure 0, contrast 0, gamma 0.0, colour tones 0.0
				// and sharpness 5.0. Gamma 10 is stored as 22.
				this.TB_Explosure.Value = 4;
				this.TB_Contrast.Value = 10;
				this.TB_GAMMA.Value = 10;
				this.TB_Saturation.Value = 100;
				this.TB_TRED.Value = 100;
				this.TB_TBLUE.Value = 100;
				this.TB_Sharpness.Value = 100;
			}
			finally
			{
				restoreDefaultsInProgress = false;
			}

			applyChanges();
		}

		#endregion
	}
}
