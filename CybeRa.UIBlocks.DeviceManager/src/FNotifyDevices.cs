/*
 * Shows a list of devices, one cDevicePanel row each, inside a scrollable area, and turns the
 * rows' button clicks into DeviceConnectRequest and DeviceDisconnectRequest events that carry the
 * device. AddDevices passes the list to the application frame's RunScript with addDevices as the
 * handler. addDevices stores the list, sorts it, disposes the old rows and builds new ones,
 * filtered by the checkbox. Because the list is stored, toggling the checkbox can rebuild the rows
 * without a new call. Closing only hides the form, so the same instance and its rows are reused.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.TextManager;

using SOLRITOR.Utils;
using CybeRa.Components.Notify;

using SOLRITOR.Communication;

namespace CybeRa.UIBlocks.DeviceManager
{
	public class FNotifyDevices : FNotifyBase
	{
		private cDeviceList devList= null;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PictureBox PB_Image;
		private DevExpress.XtraEditors.SimpleButton SB_Close;
		private DevExpress.XtraEditors.LabelControl L_Header;
		private DevExpress.XtraEditors.XtraScrollableControl SC_Devices;
		private DevExpress.XtraEditors.CheckEdit CE_DoNotShowOffLine;
		private iApplicationFrameInterface applicationFrame;
        private iTextManager textManager;
        
		public event dDeviceRequest DeviceDisconnectRequest;
		public event dDeviceRequest DeviceConnectRequest;

		public FNotifyDevices(iApplicationFrameInterface _applicationFrame, iTextManager _textManager)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Reading Handle creates the scrollable control's window now, so the handle passed to
			// cLayout and the InvokeRequired check in Clear refer to a real window even before the
			// form is shown.
			IntPtr forceCreation= SC_Devices.Handle;

			this.DoubleBuffered= true;

			OpacityMouseBesides= 1.0;
			OpacityMouseOver= 1.0;

			DoNotShowNextTimeCheckBoxVisible= false;

			applicationFrame= _applicationFrame;

			textManager= _textManager;
			// Header and button texts load only when the text manager raises OnChanged; until then
			// the designer texts stay.
			textManager.OnChanged+= new EventHandler(textManager_OnChanged);
		}

		private void textManager_OnChanged(System.Object sender, System.EventArgs e)
		{
			loadTexts();
		}

		private void loadTexts()
		{
			L_Header.Text= textManager.GetText("JT_DM_DeviceList");
			//
			SB_Close.Text= textManager.GetText("JT_DM_Close");
		}

		private Control createDeviceControl(cDevice _device)
		{
			cDevicePanel devPan= new cDevicePanel(_device, textManager);
			devPan.Dock= DockStyle.Top;
			devPan.DisconnecClick+= new EventHandler(devicePanel_DisconnecClick);
			devPan.ConnectClick+= new EventHandler(devicePanel_ConnectClick);

			return devPan;
		}

		private void devicePanel_DisconnecClick(object sender, EventArgs e)
		{
			// sender is the panel itself, because cDevicePanel raises its click events with this
			// as sender.
			cDevicePanel devPan= sender as cDevicePanel;
			cDevice _device= devPan.Device;

			if (DeviceDisconnectRequest != null) DeviceDisconnectRequest(sender, new cDeviceRequestEventArgs(_device));
		}

		private void devicePanel_ConnectClick(object sender, EventArgs e)
		{
			cDevicePanel devPan= sender as cDevicePanel;
			cDevice _device= devPan.Device;

			if (DeviceConnectRequest != null) DeviceConnectRequest(sender, new cDeviceRequestEventArgs(_device));
		}

		private void FNotifyDevices_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Cancelling and hiding keeps the form alive, so both the Close button and the
			// window's close box just hide it.
			e.Cancel= true;

			Hide();
		}

		private void SB_Close_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void CE_DoNotShowOffLine_CheckedChanged(object sender, System.EventArgs e)
		{
			if (devList != null) AddDevices(devList);
		}

		private object addDevices(object[] _args)
		{
			devList= _args[0] as cDeviceList;
			devList.Sort();

			// Old panels are disposed before the list is rebuilt, so none stays subscribed to the
			// text manager's OnChanged.
			for (int i= SC_Devices.Controls.Count - 1; i >= 0; i--)
				SC_Devices.Controls[i].Dispose();

			ArrayList ar= new ArrayList();

			// A device gets a row when the checkbox is checked or its state is ONLINE or
			// COMMUNICATIONERROR. For example, with one ONLINE, one COMMUNICATIONERROR and one
			// OFFLINE device, unchecked gives two rows and checked gives three.
			foreach(cDevice dev in devList)
			{
				if (CE_DoNotShowOffLine.Checked ||
					dev.LineState == eLineState.ONLINE ||
					dev.LineState == eLineState.COMMUNICATIONERROR)
				{
					ar.Add(createDeviceControl(dev));
				}
			}

			// Rows are swapped between paired cLayout calls on the same handle; keep both calls
			// around the Clear and AddRange.
			cLayout.SuspendLayout(SC_Devices.Handle);

			SC_Devices.Controls.Clear();
			SC_Devices.Controls.AddRange((Control[])ar.ToArray(typeof(Control)));

			cLayout.ResumeLayout(SC_Devices.Handle);

			this.Refresh();

			return null;
		}

		/// <summary>
		/// Maps to the checkbox. Setting a new value raises CheckedChanged, which rebuilds the rows
		/// from the stored list if one exists.
		/// </summary>
		public bool ShowOfflineDevices
		{
			get
			{
				return CE_DoNotShowOffLine.Checked;
			}
			set
			{
				CE_DoNotShowOffLine.Checked= value;
			}
		}

		/// <summary>
		/// The list travels as the first element of the argument array, which is where addDevices
		/// reads it.
		/// </summary>
		public void AddDevices(cDeviceList _devList)
		{
			applicationFrame.RunScript(new dScriptHandler(addDevices), new object[]{_devList});
		}
		public void Clear()
		{
			// When called from another thread, Clear re-invokes itself on the control's thread and
			// then takes the else branch.
			if (SC_Devices.InvokeRequired)
			{
                dBasicCallback callback= new dBasicCallback(this.Clear);
				Invoke(callback);
			}
			else
			{
				SC_Devices.Controls.Clear();
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
			this.L_Header = new DevExpress.XtraEditors.LabelControl();
			this.SC_Devices = new DevExpress.XtraEditors.XtraScrollableControl();
			this.PB_Image = new System.Windows.Forms.PictureBox();
			this.SB_Close = new DevExpress.XtraEditors.SimpleButton();
			this.CE_DoNotShowOffLine = new DevExpress.XtraEditors.CheckEdit();
			((System.ComponentModel.ISupportInitialize)(this.PB_Image)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CE_DoNotShowOffLine.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// L_Header
			// 
			this.L_Header.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.L_Header.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.L_Header.Appearance.Options.UseFont = true;
			this.L_Header.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			this.L_Header.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
			this.L_Header.Location = new System.Drawing.Point(1, 0);
			this.L_Header.Name = "L_Header";
			this.L_Header.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
			this.L_Header.Size = new System.Drawing.Size(423, 32);
			this.L_Header.TabIndex = 8;
			this.L_Header.Text = "Device list";
			// 
			// SC_Devices
			// 
			this.SC_Devices.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.SC_Devices.Location = new System.Drawing.Point(1, 39);
			this.SC_Devices.Name = "SC_Devices";
			this.SC_Devices.Size = new System.Drawing.Size(456, 146);
			this.SC_Devices.TabIndex = 9;
			// 
			// PB_Image
			// 
			this.PB_Image.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.PB_Image.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.PB_Image.Location = new System.Drawing.Point(425, 1);
			this.PB_Image.Name = "PB_Image";
			this.PB_Image.Size = new System.Drawing.Size(32, 32);
			this.PB_Image.TabIndex = 5;
			this.PB_Image.TabStop = false;
			// 
			// SB_Close
			// 
			this.SB_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.SB_Close.Location = new System.Drawing.Point(371, 191);
			this.SB_Close.Name = "SB_Close";
			this.SB_Close.Size = new System.Drawing.Size(75, 23);
			this.SB_Close.TabIndex = 7;
			this.SB_Close.Text = "Close";
			this.SB_Close.Click += new System.EventHandler(this.SB_Close_Click);
			// 
			// CE_DoNotShowOffLine
			// 
			this.CE_DoNotShowOffLine.Location = new System.Drawing.Point(12, 195);
			this.CE_DoNotShowOffLine.Name = "CE_DoNotShowOffLine";
			this.CE_DoNotShowOffLine.Properties.Caption = "Show offline devices";
			this.CE_DoNotShowOffLine.Size = new System.Drawing.Size(343, 19);
			this.CE_DoNotShowOffLine.TabIndex = 10;
			this.CE_DoNotShowOffLine.CheckedChanged += new System.EventHandler(this.CE_DoNotShowOffLine_CheckedChanged);
			// 
			// FNotifyDevices
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(458, 219);
			this.Controls.Add(this.CE_DoNotShowOffLine);
			this.Controls.Add(this.PB_Image);
			this.Controls.Add(this.SC_Devices);
			this.Controls.Add(this.L_Header);
			this.Controls.Add(this.SB_Close);
			this.Name = "FNotifyDevices";
			this.Text = "CybeRa";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FNotifyDevices_FormClosing);
			this.Controls.SetChildIndex(this.SB_Close, 0);
			this.Controls.SetChildIndex(this.L_Header, 0);
			this.Controls.SetChildIndex(this.SC_Devices, 0);
			this.Controls.SetChildIndex(this.PB_Image, 0);
			this.Controls.SetChildIndex(this.CE_DoNotShowOffLine, 0);
			((System.ComponentModel.ISupportInitialize)(this.PB_Image)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CE_DoNotShowOffLine.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}

	public class cDeviceRequestEventArgs
	{
		private cDevice device;
		public cDeviceRequestEventArgs(cDevice _device)
		{
			device= _device;
		}

		public cDevice Device
		{
			get
			{
				return device;
			}
		}
	}
}
