/*
 * The final production screen, which reports the result of a firmware load and offers the next
 * step. _loaded chooses a green success line or a red failure line. On failure, the details come
 * from cSerialPort.BootloaderErrorCode. _showNextDevice chooses how the next device is started.
 * Either a visible button closes the dialog with Retry, or a 200 ms WinForms timer polls for a
 * connected device and closes with Retry once none is found. Finish closes the dialog with Cancel,
 * so the caller can tell ending the session from moving on to another device.
 */
using System;
using System.Windows.Forms;

using UpdateTool.Library;

namespace UpdateTool.Forms.PRODUCTION
{
    public class FProductionFinish : FUpdateParent
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label L_Result;
        private System.Windows.Forms.Label L_ResultDetails;
        private System.Windows.Forms.Label L_NextStep;
        private System.Windows.Forms.Button BT_Finish;
        private System.Windows.Forms.Timer T_CheckDisconnectedDevice;
        private System.Windows.Forms.Button BT_NextDevice;

        public FProductionFinish(bool _loaded, bool _showNextDevice)
        {
            InitializeComponent();

            #region Result
            // Firmware LOADED
            if (_loaded)
            {
                L_Result.Text = "OK FIRMWARE LOADED";
                L_Result.ForeColor = System.Drawing.Color.Green;
            }
            // Firmware NOT LOADED
            else
            {
                L_Result.Text = "ERROR FIRMWARE NOT LOADED";
                L_Result.ForeColor = System.Drawing.Color.Red;
            }
            #endregion
            #region Details

            // Cleared first so that, on success and for BL_SW, the details label stays empty
            // instead of showing its designer text.
            L_ResultDetails.Text = "";
            if (!_loaded)
            {
                switch (cSerialPort.Instance.BootloaderErrorCode)
                {
                    case eBootloaderErrorCode.BL_SW:
                        L_ResultDetails.Text = "";
                        break;
                    case eBootloaderErrorCode.BL_UND:
                        {
                            #region Firmware not mathing
                            // BL_UND shows the UT0510 text, the error message from the shared
                            // store and then the code line, in that order.
                            L_ResultDetails.Text = cResourceReader.Instance.GetText("UT0510") + "\n\r";
                            L_ResultDetails.Text += cDataStore.Instance.ErrorMessage;
                            // The code line takes the enum name as argument 0 and the hex value as
                            // argument 1. Convert.ToString with base 16 gives lowercase digits
                            // without padding, so a code with value 26 renders as 0x1a.
                            L_ResultDetails.Text += string.Format(cResourceReader.Instance.GetText("UT1004"), cSerialPort.Instance.BootloaderErrorCode.ToString(), "0x" + Convert.ToString((int)cSerialPort.Instance.BootloaderErrorCode, 16));
                            break;
                            #endregion
                        }
                    default:
                        // Every other code gets only the name and hex line. It is appended to the
                        // empty text set above.
                        L_ResultDetails.Text += string.Format(cResourceReader.Instance.GetText("UT1004"), cSerialPort.Instance.BootloaderErrorCode.ToString(), "0x" + Convert.ToString((int)cSerialPort.Instance.BootloaderErrorCode, 16));
                        break;
                }
            }
            #endregion

            BT_Finish.Text = cResourceReader.Instance.GetText("UT1005");
            BT_NextDevice.Text = cResourceReader.Instance.GetText("UT1003");

            if (_showNextDevice)
            {
                BT_NextDevice.Visible = true;
                L_NextStep.Text = string.Format("If you want to load firmware to another device. Press button {0}.", cResourceReader.Instance.GetText("UT1003"));
                // Polling stays off in this mode, so only the button moves on to the next device.
                T_CheckDisconnectedDevice.Stop();
            }
            else
            {
                BT_NextDevice.Visible = false;
                L_NextStep.Text = "If you want to load firmware to another device disconnect this device from the PC and connect the new one.";
                // The WinForms timer ticks on the UI thread every 200 ms until a tick finds no
                // device.
                T_CheckDisconnectedDevice.Start();
            }
        }

        private void BT_Finish_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            // Stops polling along with the form, so a later tick cannot replace the Cancel result
            // with Retry.
            T_CheckDisconnectedDevice.Stop();
            this.Close();
        }

        private void T_CheckDisconnectedDevice_Tick(object sender, EventArgs e)
        {
            // The lookup result overwrites the shared PortInfo. A null result means the device has
            // been unplugged, and PortInfo is then left null for the next run.
            cSerialPort.Instance.PortInfo = (cDeviceEnum.GET_CONNECTED_DEVICE_UT());
            if (cSerialPort.Instance.PortInfo == null)
            {
                T_CheckDisconnectedDevice.Stop();
                this.DialogResult = DialogResult.Retry;
                this.Close();
            }
        }

        private void BT_NextDevice_Click(object sender, EventArgs e)
        {
            // Returns the same Retry result as the unplug path, so the caller handles both as a
            // request to load another device.
            this.DialogResult = DialogResult.Retry;
            this.Close();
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.L_Result = new System.Windows.Forms.Label();
            this.L_ResultDetails = new System.Windows.Forms.Label();
            this.L_NextStep = new System.Windows.Forms.Label();
            this.BT_Finish = new System.Windows.Forms.Button();
            this.T_CheckDisconnectedDevice = new System.Windows.Forms.Timer(this.components);
            this.BT_NextDevice = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // L_Result
            // 
            this.L_Result.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.L_Result.Font = new System.Drawing.Font("Lucida Sans Unicode", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.L_Result.Location = new System.Drawing.Point(12, 19);
            this.L_Result.Name = "L_Result";
            this.L_Result.Size = new System.Drawing.Size(360, 78);
            this.L_Result.TabIndex = 18;
            this.L_Result.Text = "L_Result";
            this.L_Result.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // L_ResultDetails
            // 
            this.L_ResultDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.L_ResultDetails.Location = new System.Drawing.Point(14, 97);
            this.L_ResultDetails.Name = "L_ResultDetails";
            this.L_ResultDetails.Size = new System.Drawing.Size(358, 33);
            this.L_ResultDetails.TabIndex = 19;
            this.L_ResultDetails.Text = "L_ResultDetails";
            // 
            // L_NextStep
            // 
            this.L_NextStep.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.L_NextStep.Location = new System.Drawing.Point(17, 153);
            this.L_NextStep.Name = "L_NextStep";
            this.L_NextStep.Size = new System.Drawing.Size(355, 53);
            this.L_NextStep.TabIndex = 20;
            this.L_NextStep.Text = "L_NextStep";
            // 
            // BT_Finish
            // 
            this.BT_Finish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_Finish.Location = new System.Drawing.Point(306, 220);
            this.BT_Finish.Name = "BT_Finish";
            this.BT_Finish.Size = new System.Drawing.Size(75, 23);
            this.BT_Finish.TabIndex = 21;
            this.BT_Finish.Text = "BT_Finish";
            this.BT_Finish.UseVisualStyleBackColor = true;
            this.BT_Finish.Click += new System.EventHandler(this.BT_Finish_Click);
            // 
            // T_CheckDisconnectedDevice
            // 
            this.T_CheckDisconnectedDevice.Interval = 200;
            this.T_CheckDisconnectedDevice.Tick += new System.EventHandler(this.T_CheckDisconnectedDevice_Tick);
            // 
            // BT_NextDevice
            // 
            this.BT_NextDevice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_NextDevice.Location = new System.Drawing.Point(208, 220);
            this.BT_NextDevice.Name = "BT_NextDevice";
            this.BT_NextDevice.Size = new System.Drawing.Size(92, 23);
            this.BT_NextDevice.TabIndex = 22;
            this.BT_NextDevice.Text = "BT_NextDevice";
            this.BT_NextDevice.UseVisualStyleBackColor = true;
            this.BT_NextDevice.Click += new System.EventHandler(this.BT_NextDevice_Click);
            // 
            // FProductionFinish
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(384, 292);
            this.Controls.Add(this.BT_NextDevice);
            this.Controls.Add(this.L_NextStep);
            this.Controls.Add(this.BT_Finish);
            this.Controls.Add(this.L_Result);
            this.Controls.Add(this.L_ResultDetails);
            this.Name = "FProductionFinish";
            this.Controls.SetChildIndex(this.L_ResultDetails, 0);
            this.Controls.SetChildIndex(this.L_Result, 0);
            this.Controls.SetChildIndex(this.BT_Finish, 0);
            this.Controls.SetChildIndex(this.L_NextStep, 0);
            this.Controls.SetChildIndex(this.BT_NextDevice, 0);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
