/*
 * Shows a dialog that waits for a device on a serial port, connects to it, runs identification,
 * and closes with Yes, No or Cancel. The constructor starts a worker that polls for a connected
 * device every 200 ms, while a UI-thread timer watches the shared
 * cSerialPort.Instance.OperationState. When that state reaches Completed, the timer starts a
 * second worker and a second timer for identification. That worker may read identifiers and a
 * serial number over OBEX, ask the device to enter bootloader mode, wait for it to detach and
 * reattach, then reconnect and search again. Workers and timers coordinate mainly through
 * OperationState, and Close sets it to Aborting and joins both workers before closing.
 */
using System;
using System.Windows.Forms;
using SOLRITOR.Communication;
using SOLRITOR.IO;
using UpdateTool.Library;
using UpdateTool.PackageObjectLibrary;
using UpdateTool.Forms.EasyForms;
using ATCOMMANDS = SOLRITOR.Communication.ATCOMMANDS;
using OBEX = SOLRITOR.Communication.OBEX;

namespace UpdateTool.Forms.PRODUCTION
{
	public class FProductionSearchingDevice : FUpdateParent
	{
		/// <summary>
		/// Number of searching device attempt
		/// </summary>
		const int SEARCHING_ATTEMPTS = 20;
		
		private System.Windows.Forms.GroupBox GB_SearchingDevice;
		private System.Windows.Forms.Label L_SearchingDevice;
		private System.Windows.Forms.Button BT_Cancel1;
		private System.Windows.Forms.Label L_PowerOnOff2;
		private System.Windows.Forms.PictureBox PB_SearchingDevice;
		/// <summary>
		/// Ticks every 200 ms on the UI thread, because SynchronizingObject is the form, and reacts
		/// to OperationState during the identification phase.
		/// </summary>
		private System.Timers.Timer T_SearchingDevice;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Ticks every 200 ms on the UI thread and reacts to OperationState while the port search
		/// runs.
		/// </summary>
		private System.Timers.Timer T_SearchingSerialPort;
		/// <summary>
		/// Runs searchDevice; Close joins it after setting Aborting so that its wait loops return.
		/// </summary>
		private System.Threading.Thread findDeviceThread;
		/// <summary>
		/// Runs searchSerialPort; its loop ends once OperationState leaves InProgress.
		/// </summary>
		private System.Threading.Thread findSerialPortThread;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only the designer container's components are released here; the worker threads are
			// stopped in Close, not here.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FProductionSearchingDevice));
			this.GB_SearchingDevice = new System.Windows.Forms.GroupBox();
			this.L_PowerOnOff2 = new System.Windows.Forms.Label();
			this.PB_SearchingDevice = new System.Windows.Forms.PictureBox();
			this.BT_Cancel1 = new System.Windows.Forms.Button();
			this.L_SearchingDevice = new System.Windows.Forms.Label();
			this.T_SearchingDevice = new System.Timers.Timer();
			this.T_SearchingSerialPort = new System.Timers.Timer();
			this.GB_SearchingDevice.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PB_SearchingDevice)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.T_SearchingDevice)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.T_SearchingSerialPort)).BeginInit();
			this.SuspendLayout();
			// 
			// GB_SearchingDevice
			// 
			this.GB_SearchingDevice.Controls.Add(this.L_PowerOnOff2);
			this.GB_SearchingDevice.Controls.Add(this.PB_SearchingDevice);
			this.GB_SearchingDevice.Controls.Add(this.BT_Cancel1);
			this.GB_SearchingDevice.Controls.Add(this.L_SearchingDevice);
			this.GB_SearchingDevice.Dock = System.Windows.Forms.DockStyle.Fill;
			this.GB_SearchingDevice.Location = new System.Drawing.Point(0, 0);
			this.GB_SearchingDevice.Margin = new System.Windows.Forms.Padding(2);
			this.GB_SearchingDevice.Name = "GB_SearchingDevice";
			this.GB_SearchingDevice.Padding = new System.Windows.Forms.Padding(2);
			this.GB_SearchingDevice.Size = new System.Drawing.Size(384, 249);
			this.GB_SearchingDevice.TabIndex = 18;
			this.GB_SearchingDevice.TabStop = false;
			this.GB_SearchingDevice.Text = "GB_SearchingDevice";
			// 
			// L_PowerOnOff2
			// 
			this.L_PowerOnOff2.Dock = System.Windows.Forms.DockStyle.Top;
			this.L_PowerOnOff2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.L_PowerOnOff2.Location = new System.Drawing.Point(2, 40);
			this.L_PowerOnOff2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.L_PowerOnOff2.Name = "L_PowerOnOff2";
			this.L_PowerOnOff2.Size = new System.Drawing.Size(380, 120);
			this.L_PowerOnOff2.TabIndex = 14;
			this.L_PowerOnOff2.Text = "L_PowerOnOff2";
			// 
			// PB_SearchingDevice
			// 
			this.PB_SearchingDevice.Anchor = System.Windows.Forms.AnchorStyles.Bottom
				| System.Windows.Forms.AnchorStyles.Left;
			this.PB_SearchingDevice.BackColor = System.Drawing.Color.Transparent;
			this.PB_SearchingDevice.Image = ((System.Drawing.Image)(resources.GetObject("PB_SearchingDevice.Image")));
			this.PB_SearchingDevice.Location = new System.Drawing.Point(5, 199);
			this.PB_SearchingDevice.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.PB_SearchingDevice.Name = "PB_SearchingDevice";
			this.PB_SearchingDevice.Size = new System.Drawing.Size(48, 45);
			this.PB_SearchingDevice.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.PB_SearchingDevice.TabIndex = 13;
			this.PB_SearchingDevice.TabStop = false;
			// 
			// BT_Cancel1
			// 
			this.BT_Cancel1.Anchor = System.Windows.Forms.AnchorStyles.Bottom
				| System.Windows.Forms.AnchorStyles.Right;
			this.BT_Cancel1.Location = new System.Drawing.Point(293, 222);
			this.BT_Cancel1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.BT_Cancel1.Name = "BT_Cancel1";
			this.BT_Cancel1.Size = new System.Drawing.Size(80, 22);
			this.BT_Cancel1.TabIndex = 9;
			this.BT_Cancel1.Text = "BT_Cancel";
			this.BT_Cancel1.Click += new System.EventHandler(this.BT_Cancel1_Click);
			// 
			// L_SearchingDevice
			// 
			this.L_SearchingDevice.Dock = System.Windows.Forms.DockStyle.Top;
			this.L_SearchingDevice.Location = new System.Drawing.Point(2, 15);
			this.L_SearchingDevice.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.L_SearchingDevice.Name = "L_SearchingDevice";
			this.L_SearchingDevice.Size = new System.Drawing.Size(380, 25);
			this.L_SearchingDevice.TabIndex = 6;
			this.L_SearchingDevice.Text = "L_SearchingDevice";
			// 
			// T_SearchingDevice
			// 
			this.T_SearchingDevice.Interval = 200;
			this.T_SearchingDevice.SynchronizingObject = this;
			this.T_SearchingDevice.Elapsed += new System.Timers.ElapsedEventHandler(this.T_SearchingDevice_Elapsed);
			// 
			// T_SearchingSerialPort
			// 
			this.T_SearchingSerialPort.Interval = 200;
			this.T_SearchingSerialPort.SynchronizingObject = this;
			this.T_SearchingSerialPort.Elapsed += new System.Timers.ElapsedEventHandler(this.T_SearchingSerialPort_Elapsed);
			// 
			// FProductionSearchingDevice
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(384, 292);
			this.Controls.Add(this.GB_SearchingDevice);
			this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.Name = "FProductionSearchingDevice";
			this.Controls.SetChildIndex(this.GB_SearchingDevice, 0);
			this.GB_SearchingDevice.ResumeLayout(false);
			this.GB_SearchingDevice.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.PB_SearchingDevice)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.T_SearchingDevice)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.T_SearchingSerialPort)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		public FProductionSearchingDevice()
		{
			InitializeComponent();

			this.Text = "UpdateTool version " + FMain.PVersion;
			GB_SearchingDevice.Text = cResourceReader.Instance.GetText("UT0504");
			BT_Cancel1.Text = cResourceReader.Instance.GetText("UT0502");
			L_SearchingDevice.Text = "Searching device";
			// Stays hidden until searchDevice reports a bootloader message through
			// showSwitchingToBootloaderMode.
			L_PowerOnOff2.Visible = false;

			// The polling thread and timer start here, so they are already running before the form
			// is shown.
			startSearchingSerialPort();
		}

		private delegate void SetCallback(object data);
		private void showSwitchingToBootloaderMode(object _value)
		{
			// InvokeRequred required compares the thread ID of the 
			// calling thread to the thread ID of the creating thread. 
			// If these threads are different, it returns true. 
			if (this.L_PowerOnOff2.InvokeRequired)
			{
				// Marshals the call onto the UI thread because searchDevice runs on a worker
				// thread; BeginInvoke returns without waiting for the label to be updated.
				SetCallback d = new SetCallback(showSwitchingToBootloaderMode);
				this.BeginInvoke(d, new object[] { _value });
			}
			else
			{
				// _value must not be null because ToString is called on it; both callers pass a
				// string.
				this.L_PowerOnOff2.Visible = true;
				this.L_PowerOnOff2.Text = _value.ToString();
				this.Refresh();
				// DoEvents forces the new text to paint right away.
				Application.DoEvents();
			}
		}

		/// <summary>
		/// Close the form
		/// </summary>
		public override void Close()
		{
			// Setting Aborting first lets the worker loops in searchSerialPort and searchDevice
			// exit, so the Joins below can finish; a step already under way in searchDevice still
			// runs to its end before Join returns.
			cSerialPort.Instance.OperationState = eProcessingStatus.Aborting;

			if ((findSerialPortThread != null)
				&& (findSerialPortThread.ThreadState != System.Threading.ThreadState.Stopped))
			{
				// Join runs on the UI thread; the workers only post UI updates with BeginInvoke,
				// so they never wait on it.
				findSerialPortThread.Join();
				// Clearing the reference makes a later Close skip this Join.
				findSerialPortThread = null;
			}

			if ((findDeviceThread != null)
				&& (findDeviceThread.ThreadState != System.Threading.ThreadState.Stopped))
			{
				findDeviceThread.Join();
				findDeviceThread = null;
			}

			base.Close();
		}

		#region Serial Port

		private void startSearchingSerialPort()
		{
			// The state must be InProgress before the thread starts, or the loop in
			// searchSerialPort would exit at once.
			cSerialPort.Instance.OperationState = eProcessingStatus.InProgress;
			cLogWriter.Instance.LogDetailsWindowAction(cResourceReader.Instance.GetText("Searching device on serial port"));
			findSerialPortThread = new System.Threading.Thread(new System.Threading.ThreadStart(searchSerialPort));
			findSerialPortThread.Start();
			T_SearchingSerialPort.Start();
		}
		private void searchSerialPort()
		{
			// Polls every 200 ms until a device is found or Close changes the state; a found port
			// ends the loop with Completed or Failed, depending on whether ConnectPort succeeds.
			while (cSerialPort.Instance.OperationState == eProcessingStatus.InProgress)
			{
				// The result goes straight into the shared singleton, and the Completed branch of
				// T_SearchingSerialPort_Elapsed later reads the port name from it.
				cSerialPort.Instance.PortInfo = cDeviceEnum.GET_CONNECTED_DEVICE_UT();
				if (cSerialPort.Instance.PortInfo != null)
				{
					if (cSerialPort.Instance.ConnectPort(cSerialPort.Instance.PortInfo, true) == true)
					{
						cSerialPort.Instance.OperationState = eProcessingStatus.Completed;
					}
					else
					{
						cSerialPort.Instance.OperationState = eProcessingStatus.Failed;
					}

					break;
				}
				System.Threading.Thread.Sleep(200);
			}
		}

		#endregion

		#region Identification of with device

		private void startSearchingDevice()
		{
			// The port timer left the state at Completed, so it is reset here before
			// T_SearchingDevice starts; otherwise the first tick could close the form before
			// searchDevice runs.
			cSerialPort.Instance.OperationState = eProcessingStatus.InProgress;
			cLogWriter.Instance.LogDetailsWindowAction(cResourceReader.Instance.GetText("UT0508"));
			findDeviceThread = new System.Threading.Thread(new System.Threading.ThreadStart(searchDevice));
			findDeviceThread.Start();
			T_SearchingDevice.Start();
		}

		/// <summary>
		/// Opens an OBEX session on the shared serial port, reads device info and stores its serial
		/// number in cDataStore under SNR. Returns false if the session cannot start or the read
		/// throws ComLibraryException. StopObex runs whenever the session started, and the AT
		/// client is closed on every path. A null deviceInfo still returns true without storing
		/// anything.
		/// </summary>
		private bool getSerialNumberJabloSuite()
		{
			ATCOMMANDS.iATClientInterface atClient = new ATCOMMANDS.cATClient(cSerialPort.Instance.SerialPort, null);
			OBEX.cObexClient obexClient = new OBEX.cObexClient(cSerialPort.Instance.SerialPort);
			string errorMessage = null;

			try
			{
				if (false == cBasicDriver.StartObex(obexClient, atClient, out errorMessage, null))
				{
					return false;
				}

				// Read device info
				OBEX.cDeviceInfo deviceInfo;
				try
				{
					try
					{
						deviceInfo = obexClient.GetDeviceInfo();
					}
					catch (ComLibraryException ex)
					{
						errorMessage = ex.Message;
						return false;
					}

					if (deviceInfo != null)
					{
						cDataStore.Instance.DevInfo[eDevParamId.SNR] = deviceInfo.SerialNumber;
					}
				}
				finally
				{
					cBasicDriver.StopObex(obexClient, atClient, null);
				}
			}
			finally
			{
				atClient.Close();
			}

			return true;
		}

		/// <summary>
		/// Uses the same session pattern as getSerialNumberJabloSuite, except that the
		/// ComLibraryException catch also wraps StartObex and the StopObex finally block. The raw
		/// bytes and the parsed table are both kept in cDataStore.
		/// </summary>
		private bool getIdentificatorsJabloSuite()
		{
			ATCOMMANDS.iATClientInterface atClient = new ATCOMMANDS.cATClient(cSerialPort.Instance.SerialPort, null);
			OBEX.cObexClient obexClient = new OBEX.cObexClient(cSerialPort.Instance.SerialPort);
			string errorMessage = null;

			try
			{
				try
				{
					if (false == cBasicDriver.StartObex(obexClient, atClient, out errorMessage, null))
					{
						return false;
					}

					// Read identification table
					byte[] identByteArray;

					try
					{
						identByteArray = obexClient.GetIdentificators();
						cDataStore.Instance.HwIdentificatorsByteArray = identByteArray;
						// All three properties get the same parsed object; processIdentificators
						// lists IdentificatorsLevel2 and falls back to SynPacket only when
						// HwIdentificators is null.
						cDataStore.Instance.HwIdentificators = cDataStore.Instance.IdentificatorsLevel1 =
							cDataStore.Instance.IdentificatorsLevel2 = cIdentificators.ParseIdentificators(identByteArray);
					}
					finally
					{
						cBasicDriver.StopObex(obexClient, atClient, null);
					}
				}
				catch (ComLibraryException ex)
				{
					errorMessage = ex.Message;
					return false;
				}
			}
			finally
			{
				atClient.Close();
			}

			return true;
		}

		private void searchDevice()
		{
			cSerialPort.Instance.OperationState = eProcessingStatus.InProgress;
			eProcessingStatus result = cSerialPort.Instance.SearchDevice(16);

			// Any result other than Abort or Failed becomes the final state and ends the thread;
			// only those two results go on to the identifier reads and the bootloader switch
			// below.
			if ((result != eProcessingStatus.Abort) && (result != eProcessingStatus.Failed))
			{
				cSerialPort.Instance.OperationState = result;
				return;
			}

			// Get Identificators
			getIdentificatorsJabloSuite();
			// The steps below run whatever these two calls return.
			getSerialNumberJabloSuite();

			// Start UPDATE TOOLS mode
			cInitializationMethods.OpenPort();
			cInitializationMethods.getAudioMenuCybeRa();
			ATCOMMANDS.cATClient atClient = new ATCOMMANDS.cATClient(cSerialPort.Instance.SerialPort, null);
			ATCOMMANDS.cATResponse response;
			bool isJboot = false;
			// Sends the command up to three times and stops at the first OK; isJboot decides which
			// message the label shows.
			for (int i = 0; i < 3; i++)
			{
				response = atClient.SendATCommand("\nAT^JBOOT", ATCOMMANDS.eATClientAccessLevel.FREE,
					ATCOMMANDS.eATResponse.OK | ATCOMMANDS.eATResponse.ERROR, 400, true);
				if (response.Result == ATCOMMANDS.eATResponse.OK)
				{
					isJboot = true;
					break;
				}
			}

			if (isJboot == true)
			{
				showSwitchingToBootloaderMode(cResourceReader.Instance.GetText("UT0708"));
			}
			else
			{
				showSwitchingToBootloaderMode("Switch the device to bootloader mode.");
			}

			// Close serial port
			atClient.Close();
			// The port is closed before the wait loops, and the reconnect further down opens
			// whichever port appears next.
			cSerialPort.Instance.ClosePort();

			// Waiting for removing device
			iSolriTorPortInfo port = cSerialPort.Instance.PortInfo;
			// Polls every 1 ms until the previously connected port no longer exists. Only Aborting
			// leaves early, and the state then stays Aborting for the timer to map to Cancel.
			while (true)
			{
				if (cSerialPort.Instance.OperationState == eProcessingStatus.Aborting)
				{
					return;
				}
				if (port.Exist == false)
				{
					break;
				}
				System.Threading.Thread.Sleep(1);
			}

			// Waiting for device attachment
			while (true)
			{
				if (cSerialPort.Instance.OperationState == eProcessingStatus.Aborting)
				{
					return;
				}

				// The first listed device that exists is taken as the reattached one; an empty
				// array keeps the loop polling every 10 ms.
				iSolriTorPortInfo[] portInfos = cDeviceEnum.GET_CONNECTED_DEVICES_UT();
				if ((portInfos.Length > 0) && (portInfos[0].Exist == true))
				{
					port = portInfos[0];
					break;
				}

				System.Threading.Thread.Sleep(10);
			}




			// Wait for 100 ms
			System.Threading.Thread.Sleep(100);

			// The new port replaces the old one in the singleton before connecting. The result of
			// the final SearchDevice call with SEARCHING_ATTEMPTS becomes the state that
			// T_SearchingDevice acts on.
			cSerialPort.Instance.PortInfo = port;
			if (cSerialPort.Instance.ConnectPort(cSerialPort.Instance.PortInfo, false) == false)
			{
				cSerialPort.Instance.OperationState = eProcessingStatus.Failed;
			}
			else
			{
				System.Threading.Thread.Sleep(100);
				cSerialPort.Instance.OperationState = cSerialPort.Instance.SearchDevice(SEARCHING_ATTEMPTS);
			}
		}

		#endregion

		#region Events

		/// <summary>
		/// Peridic searching of serial port => 200 ms
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void T_SearchingSerialPort_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			// Waiting and InProgress are ignored so the timer keeps ticking; every other state
			// stops the timer first, so each outcome is handled once.
			switch (cSerialPort.Instance.OperationState)
			{
				case eProcessingStatus.Waiting:
					break;
				case eProcessingStatus.InProgress:
					break;
				case eProcessingStatus.Completed:
					T_SearchingSerialPort.Stop();
					cLogWriter.Instance.LogDetailsWindowResult(cResourceReader.Instance.GetText("UT0514"));

					L_SearchingDevice.Text = string.Format("Device found on port {0}. Identification process started.",
						cSerialPort.Instance.PortInfo.Name);

					// This sleep blocks the UI thread for one second before the identification
					// phase starts.
					System.Threading.Thread.Sleep(1000);

					// The state is still Completed here; startSearchingDevice resets it to
					// InProgress before its own timer starts.
					startSearchingDevice();

					break;

				case eProcessingStatus.Failed:
					T_SearchingSerialPort.Stop();
					cLogWriter.Instance.LogDetailsWindowResult(cResourceReader.Instance.GetText("UT0513"));
					// Close sets Aborting and joins the port worker, which has already ended with
					// Failed.
					DialogResult = DialogResult.No;
					Close();
					break;

				case eProcessingStatus.Aborting:
					T_SearchingSerialPort.Stop();
					// Aborting, which Close sets, maps to DialogResult.Cancel.
					DialogResult = DialogResult.Cancel;
					Close();
					break;
				case eProcessingStatus.Abort:
					T_SearchingSerialPort.Stop();
					cLogWriter.Instance.LogDetailsWindowResult(cResourceReader.Instance.GetText("UT0511"));
					DialogResult = DialogResult.No;
					Close();
					break;
			}
		}

		/// <summary>
		/// Peridic checking of status searching process => 200 ms
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void T_SearchingDevice_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			// Uses the same state mapping as the port timer, but Completed runs
			// processIdentificators, and the Yes or No it sets is kept when the form closes.
			switch (cSerialPort.Instance.OperationState)
			{
				case eProcessingStatus.Waiting:
					break;
				case eProcessingStatus.InProgress:
					break;
				case eProcessingStatus.Completed:
					T_SearchingDevice.Stop();
					cLogWriter.Instance.LogDetailsWindowResult(cResourceReader.Instance.GetText("UT0514"));
					processIdentificators();
					Close();
					break;

				case eProcessingStatus.Failed:
					T_SearchingDevice.Stop();
					cLogWriter.Instance.LogDetailsWindowResult(cResourceReader.Instance.GetText("UT0513"));
					DialogResult = DialogResult.No;
					Close();
					break;

				case eProcessingStatus.Aborting:
					T_SearchingDevice.Stop();
					DialogResult = DialogResult.Cancel;
					Close();
					break;
				case eProcessingStatus.Abort:
					T_SearchingDevice.Stop();
					cLogWriter.Instance.LogDetailsWindowResult(cResourceReader.Instance.GetText("UT0511"));
					DialogResult = DialogResult.No;
					Close();
					break;
			}
		}

		/// <summary>
		/// Sets the dialog result after a successful search. It falls back to identifiers from
		/// SynPacket if none were read over OBEX. It returns No if there are still none or the
		/// bootloader protocol is Unknown. Otherwise it logs each identifier and sets Yes.
		/// </summary>
		private void processIdentificators()
		{
			cLogWriter.Instance.LogDetailsWindowAction(cResourceReader.Instance.GetText("Identification"));

			// Nacteni identifikatoru
			if (cDataStore.Instance.HwIdentificators == null)
			{
				cDataStore.Instance.HwIdentificators = cDataStore.Instance.SynPacket.GetIdentificators();
				cDataStore.Instance.IdentificatorsLevel1 = cDataStore.Instance.HwIdentificators;
				cDataStore.Instance.IdentificatorsLevel2 = cDataStore.Instance.HwIdentificators;
			}

			// This check comes after the fallback, so No here means neither source produced
			// identifiers.
			if (cDataStore.Instance.IdentificatorsLevel2 == null)
			{
				cLogWriter.Instance.LogDetailsWindowResult(cResourceReader.Instance.GetText("UT0513"));
				DialogResult = DialogResult.No;
				return;
			}

			#region Control of bootloader protocol version with supported by library

			if (cDataStore.Instance.BootloaderProtocol == eBootloaderProtocol.Unknown)
			{
				cLogWriter.Instance.LogDetailsWindowResult(cResourceReader.Instance.GetText("UT0513"));
				MessageBox.Show(this, string.Format("{0}\n\r{1}", "Your bootloader version is not supported.", "Download latest UpdateTool version"),
					"UpdateTool", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				DialogResult = DialogResult.No;
				return;
			}
			#endregion

			#region Open log window in edit mode

			cLogWriter.Instance.LogDetailsWindowResult(cResourceReader.Instance.GetText("UT0513"));

			// Enumeration of identificators in parse table
			System.Collections.IDictionaryEnumerator enumerator = cDataStore.Instance.IdentificatorsLevel2.GetEnumerator();

			while (enumerator.MoveNext() == true)
			{
				cIdentNew ident = enumerator.Value as cIdentNew;
				// Left-pads the id to two digits: Id 7 gives "07", and Id 12 gives "012", which is
				// cut to "12". A three-digit Id keeps only its last two digits.
				string identId = "0" + ident.Id.ToString();
				identId = identId.Substring(identId.Length - 2);
				cLogWriter.Instance.Details.Add(string.Format("Ident{0}({1}) {2}", ident.Name, identId, ident.Value));
			}

			#endregion
			// Yes is set only after every identifier has been written to the log details.
			DialogResult = DialogResult.Yes;
		}

		#endregion

		/// <summary>
		/// OnClick - Cancel
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BT_Cancel1_Click(object sender, System.EventArgs e)
		{
			Cancel();
		}
	}
}
