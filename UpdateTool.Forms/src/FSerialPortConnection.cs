/*
 * Dialog that asks the user to connect a device and reports the outcome through ConnectionResult,
 * which the caller reads after the dialog ends. Next enumerates the connected devices and only
 * when exactly one is found stores it in the cSerialPort singleton and tries to open it. Every
 * Next path records a result and then closes the form. The result starts as CANCELED and only the
 * two buttons change it, so closing with the window's close button also reports CANCELED.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SOLRITOR.IO;

namespace UpdateTool.Forms
{
    public class FSerialPortConnection : FUpdateParent
    {
        private System.ComponentModel.IContainer components = null;
        private GroupBox GB_Connection;
        private Label L_ConnectDevice;
        private Button BT_Cancel;
        private Button BT_Next;

        private eConnectionResult connectionResult = eConnectionResult.CANCELED;

        public FSerialPortConnection()
        {
            InitializeComponent();

            // Translations 
            GB_Connection.Text = cResourceReader.Instance.GetText("UT0101");
            L_ConnectDevice.Text = cResourceReader.Instance.GetText("UT0102");
            BT_Next.Text = cResourceReader.Instance.GetText("UT0103");
            BT_Cancel.Text = cResourceReader.Instance.GetText("UT0104");

            // force to have x on menu bar
            ControlBox = true;
        }

        //
        // PROPERTIES
        //
        public eConnectionResult ConnectionResult
        {
            get { return connectionResult; }
        }

        //
        // CONTROLS' EVENT
        //

        private void BT_Cancel_Click(object sender, EventArgs e)
        {
            connectionResult = eConnectionResult.CANCELED;
            Cancel();
        }

        private void BT_Next_Click(object sender, EventArgs e)
        {
            iSolriTorPortInfo[] connectedDevices = cDeviceEnum.GET_CONNECTED_DEVICES_UT();
            // A null or empty list and a list with more than one device are both reported without
            // opening any port.
            if ((connectedDevices == null) || (connectedDevices.Length == 0))
            {
                connectionResult = eConnectionResult.NO_DEVICE_CONNECTED;
            }
            else if(connectedDevices.Length > 1)
            {
                connectionResult = eConnectionResult.MORE_THAN_ONE_DEVICE_CONNECTED;
            }
            else
            {
                // PortInfo is stored on the singleton first, and ConnectPort then receives that
                // same stored value.
                cSerialPort.Instance.PortInfo = connectedDevices[0];
                if (cSerialPort.Instance.ConnectPort(cSerialPort.Instance.PortInfo, true))
                {
                    connectionResult = eConnectionResult.SUCCESS;
                }
                else
                {
                    connectionResult = eConnectionResult.FAILED_TO_OPEN_DEVICE;
                }
            }

            // Closes in every outcome; callers distinguish success from failure only through
            // ConnectionResult.
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.GB_Connection = new GroupBox();
            this.L_ConnectDevice = new Label();
            this.BT_Cancel = new Button();
            this.BT_Next = new Button();
            this.GB_Connection.SuspendLayout();
            this.SuspendLayout();
            // 
            // GB_Connection
            // 
            this.GB_Connection.Controls.Add(this.L_ConnectDevice);
            this.GB_Connection.Controls.Add(this.BT_Cancel);
            this.GB_Connection.Controls.Add(this.BT_Next);
            this.GB_Connection.Dock = DockStyle.Fill;
            this.GB_Connection.Location = new Point(0, 0);
            this.GB_Connection.Name = "GB_Connection";
            this.GB_Connection.Size = new Size(388, 264);
            this.GB_Connection.TabIndex = 20;
            this.GB_Connection.TabStop = false;
            this.GB_Connection.Text = "GB_Connection";
            // 
            // L_ConnectDevice
            // 
            this.L_ConnectDevice.Dock = DockStyle.Top;
            this.L_ConnectDevice.Location = new Point(3, 16);
            this.L_ConnectDevice.Name = "L_ConnectDevice";
            this.L_ConnectDevice.Size = new Size(382, 80);
            this.L_ConnectDevice.TabIndex = 14;
            this.L_ConnectDevice.Text = "L_ConnectDevice";
            // 
            // BT_Cancel
            // 
            this.BT_Cancel.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
            this.BT_Cancel.Location = new Point(6, 235);
            this.BT_Cancel.Name = "BT_Cancel";
            this.BT_Cancel.Size = new Size(88, 23);
            this.BT_Cancel.TabIndex = 11;
            this.BT_Cancel.Text = "BT_Cancel";
            this.BT_Cancel.Click += new EventHandler(this.BT_Cancel_Click);
            // 
            // BT_Next
            // 
            this.BT_Next.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
            this.BT_Next.Location = new Point(294, 235);
            this.BT_Next.Name = "BT_Next";
            this.BT_Next.Size = new Size(88, 23);
            this.BT_Next.TabIndex = 10;
            this.BT_Next.Text = "BT_Next";
            this.BT_Next.Click += new EventHandler(this.BT_Next_Click);
            // 
            // FSerialPortConnection
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.ClientSize = new Size(388, 307);
            this.Controls.Add(this.GB_Connection);
            this.Name = "FSerialPortConnection";
            this.Controls.SetChildIndex(this.GB_Connection, 0);
            this.GB_Connection.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
