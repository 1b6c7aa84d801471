/*
 * Displays one device as a row whose message text, colour and single button action follow the
 * device's line state and connection state. The constructor stores the text manager and device,
 * subscribes to OnChanged and calls loadTexts, which reruns on every text change; Dispose removes
 * that subscription. A button click raises ConnectClick or DisconnecClick with the panel as
 * sender, or opens a message box showing the device's communication error. Edits in the name box
 * are written straight back to the device's ShortDescription.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using CybeRa.UIBlocks.TextManager;

using CybeRa.UIBlocks.Interfaces.DeviceManager;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace CybeRa.UIBlocks.DeviceManager
{
	public class cDevicePanel : DevExpress.XtraEditors.XtraUserControl
	{
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.SimpleButton BT_Connect_Disconnect;
		private DevExpress.XtraEditors.LabelControl L_Type;
		private DevExpress.XtraEditors.LabelControl L_SerialNr;
		private DevExpress.XtraEditors.TextEdit TE_Name;
		private DevExpress.XtraEditors.LabelControl L_Message;
		private cDevice device;
        private iTextManager textManager;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Delegates compare by target and method, so this new delegate removes the one
				// added in the constructor. Without it the text manager would keep calling
				// loadTexts on a disposed panel.
				textManager.OnChanged-= new EventHandler(textManager_OnChanged);
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.BT_Connect_Disconnect = new DevExpress.XtraEditors.SimpleButton();
			this.L_Type = new DevExpress.XtraEditors.LabelControl();
			this.L_SerialNr = new DevExpress.XtraEditors.LabelControl();
			this.TE_Name = new DevExpress.XtraEditors.TextEdit();
			this.L_Message = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.TE_Name.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// BT_Connect_Disconnect
			// 
			this.BT_Connect_Disconnect.Location = new System.Drawing.Point(380, 1);
			this.BT_Connect_Disconnect.Name = "BT_Connect_Disconnect";
			this.BT_Connect_Disconnect.Size = new System.Drawing.Size(75, 23);
			this.BT_Connect_Disconnect.TabIndex = 0;
			this.BT_Connect_Disconnect.Text = "Connect";
			// 
			// L_Type
			// 
			this.L_Type.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.L_Type.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			this.L_Type.Location = new System.Drawing.Point(230, 1);
			this.L_Type.Name = "L_Type";
			this.L_Type.Size = new System.Drawing.Size(51, 26);
			this.L_Type.TabIndex = 2;
			this.L_Type.Text = "L_Type";
			// 
			// L_SerialNr
			// 
			this.L_SerialNr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.L_SerialNr.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			this.L_SerialNr.Location = new System.Drawing.Point(287, 1);
			this.L_SerialNr.Name = "L_SerialNr";
			this.L_SerialNr.Size = new System.Drawing.Size(87, 26);
			this.L_SerialNr.TabIndex = 3;
			this.L_SerialNr.Text = "L_SerialNr";
			// 
			// TE_Name
			// 
			this.TE_Name.Location = new System.Drawing.Point(109, 4);
			this.TE_Name.Name = "TE_Name";
			this.TE_Name.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.TE_Name.Properties.Appearance.Options.UseFont = true;
			this.TE_Name.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.TE_Name.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.TE_Name.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.TE_Name.Size = new System.Drawing.Size(115, 20);
			this.TE_Name.TabIndex = 4;
			this.TE_Name.EditValueChanged += new System.EventHandler(this.TE_Name_EditValueChanged);
			// 
			// L_Message
			// 
			this.L_Message.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.L_Message.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			this.L_Message.Location = new System.Drawing.Point(3, 1);
			this.L_Message.Name = "L_Message";
			this.L_Message.Size = new System.Drawing.Size(100, 26);
			this.L_Message.TabIndex = 6;
			this.L_Message.Text = "L_Message";
			// 
			// cDevicePanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.L_Message);
			this.Controls.Add(this.TE_Name);
			this.Controls.Add(this.L_SerialNr);
			this.Controls.Add(this.L_Type);
			this.Controls.Add(this.BT_Connect_Disconnect);
			this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.LookAndFeel.UseDefaultLookAndFeel = false;
			this.Name = "cDevicePanel";
			this.Size = new System.Drawing.Size(457, 26);
			((System.ComponentModel.ISupportInitialize)(this.TE_Name.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		public cDevicePanel(cDevice _device, iTextManager _textManager)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Both fields must be set before loadTexts, which reads device.LineState and calls
			// textManager.GetText. InitializeComponent must run first because loadTexts writes to
			// the child controls.
			textManager= _textManager;
			textManager.OnChanged+= new EventHandler(textManager_OnChanged);

			device= _device;
			loadTexts();
		}

		private void textManager_OnChanged(System.Object sender, System.EventArgs e)
		{
			loadTexts();
		}

		private void loadTexts()
		{
			// loadTexts runs again on every text change, so all three possible handlers are
			// detached first; detaching one that is not attached does nothing. Otherwise each
			// rerun would add another handler and one click would fire the event several times.
			this.BT_Connect_Disconnect.Click-= new EventHandler(this.BT_Connect_Click);
			this.BT_Connect_Disconnect.Click-= new EventHandler(this.BT_Disconnect_Click);
			this.BT_Connect_Disconnect.Click-= new EventHandler(this.BT_ShowDetails_Click);
			this.BT_Connect_Disconnect.Visible= true;
			TE_Name.Visible= true;
			L_SerialNr.Visible= true;

			// Only one state is applied per call: the button, name field and serial label are shown
			// again before a state may hide them, and a Connecting state leaves the button
			// without a handler. States outside the cases listed keep the designer texts.
			switch (device.LineState)
			{
				case eLineState.ONLINE:
					// A null or empty ShortDescription falls back to the type: with type "X" the
					// box shows "X". That text change fires TE_Name_EditValueChanged, which then
					// stores "X" as the device's ShortDescription.
					TE_Name.Text= device.ShortDescription == null || device.ShortDescription.Length == 0 ? string.Format("{0}", device.Type) : device.ShortDescription;
					L_Type.Text= device.Type;
					L_SerialNr.Text= device.SerialNumber;

					switch (device.ConnectionState)
					{
						case eConnectionState.CONNECTED:
							this.BT_Connect_Disconnect.Text= textManager.GetText("JT_DM_DeviceDisconnect");
							this.BT_Connect_Disconnect.Click+= new EventHandler(this.BT_Disconnect_Click);
							L_Message.Text= textManager.GetText("JT_DM_DeviceStateOnlineC");
							BackColor= Color.Green;
							break;

						case eConnectionState.DISCONNECTED:
							this.BT_Connect_Disconnect.Text= textManager.GetText("JT_DM_DeviceConnect");
							this.BT_Connect_Disconnect.Click+= new EventHandler(this.BT_Connect_Click);
							L_Message.Text= textManager.GetText("JT_DM_DeviceStateOnline");
							BackColor= Color.Transparent;
							break;

						// This state attaches no handler and hides the button, so a connecting
						// device offers no action.
						case eConnectionState.CONNECTING:
							this.BT_Connect_Disconnect.Visible= false;
							L_Message.Text= textManager.GetText("JT_DM_DeviceStateOnlineCing");
							BackColor= Color.YellowGreen;
							break;
					}
					break;

				case eLineState.OFFLINE:
					// Unlike the ONLINE case, an empty description does not fall back to the type.
					TE_Name.Text= device.ShortDescription;
					L_Type.Text= device.Type;
					L_SerialNr.Text= device.SerialNumber;

					switch (device.ConnectionState)
					{

						case eConnectionState.CONNECTED:
							L_Message.Text= textManager.GetText("JT_DM_DeviceStateOfflineO");
							BackColor= Color.CadetBlue;
							BT_Connect_Disconnect.Text= textManager.GetText("JT_DM_DeviceClose");
							this.BT_Connect_Disconnect.Click+= new EventHandler(this.BT_Disconnect_Click);
							break;

						case eConnectionState.DISCONNECTED:
							L_Message.Text= textManager.GetText("JT_DM_DeviceStateOffline");
							BackColor= Color.Transparent;
							BT_Connect_Disconnect.Text= textManager.GetText("JT_DM_DeviceOpen");
							this.BT_Connect_Disconnect.Click+= new EventHandler(this.BT_Connect_Click);
							break;

						case eConnectionState.CONNECTING:
							L_Message.Text= textManager.GetText("JT_DM_DeviceStateOfflineOpening");
							BackColor= Color.LightBlue;
							BT_Connect_Disconnect.Visible= false;
							break;
					}
					break;

				case eLineState.COMMUNICATIONERROR:
					L_Message.Text= textManager.GetText("JT_DM_DeviceStateCommError");
					L_Type.Text= device.Type;
					// A row in error hides the name box and serial label and turns its button into
					// a details view of device.CommunicationError.
					L_SerialNr.Visible= false;
					TE_Name.Visible= false;

					BT_Connect_Disconnect.Visible= true;
					BT_Connect_Disconnect.Text= textManager.GetText("JT_DM_DeviceShowDetails");
					BT_Connect_Disconnect.Click+= new EventHandler(this.BT_ShowDetails_Click);
					BackColor= Color.Red;
					break;
			}
		}


		public string DeviceName
		{
			get
			{
				return TE_Name.Text;
			}
		}

		public cDevice Device
		{
			get
			{
				return device;
			}
		}

		/// <summary>
		/// Both events are raised with the panel as sender, so listeners can read Device from it.
		/// </summary>
		public event EventHandler DisconnecClick;
		public event EventHandler ConnectClick;

		private void BT_ShowDetails_Click(object sender, System.EventArgs e)
		{
			DevExpress.XtraEditors.XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, device.CommunicationError, "CybeRa");
		}

		private void BT_Connect_Click(object sender, System.EventArgs e)
		{
			if (ConnectClick != null) ConnectClick(this, e);
		}

		private void BT_Disconnect_Click(object sender, System.EventArgs e)
		{
			if (DisconnecClick != null) DisconnecClick(this, e);
		}

		/// <summary>
		/// Every change to the box, including those made by loadTexts, is written to the shared
		/// cDevice object.
		/// </summary>
		private void TE_Name_EditValueChanged(object sender, System.EventArgs e)
		{
			device.ShortDescription= TE_Name.Text;
		}
	}
}
