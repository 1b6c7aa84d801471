/*
 * Shows one device's battery state as a charge bar, a percentage, and voltage, charging and
 * adapter labels. The values come from the battery interface held in batery. That interface is
 * first passed to the constructor, then replaced from the device's communication library when the
 * device comes online or its interfaces are reloaded. Each battery state event redraws through the
 * base's thread-safe path. showData reads the interface only while the device is online; otherwise
 * it fills every value with the unknown text. setDetailedMode switches between the full and
 * compact heights.
 */
using System;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.TextManager;
using SOLRITOR.Communication.Interfaces;
using System.ComponentModel;
using System.Drawing;

namespace CybeRa.UIBlocks.DeviceState.Forms.Blocks
{
    /// <summary>
    /// Battery panel. While online it shows the level bar and the detail labels from the device's
    /// battery interface; otherwise every value reads the "unknown" text and the bar is empty.
    /// </summary>
    public class UC_Batery : UC_Base
    {
        /// <summary>
        /// Read by showData only while online. The line-state override and reloadInterfaces both
        /// replace it and subscribe batery_Changed to the new instance.
        /// </summary>
        private iBateryStateInterface batery;
        private IContainer components;
        private DevExpress.XtraEditors.ProgressBarControl PB_Charged;
        private DevExpress.XtraEditors.LabelControl LC_Charged;
        private BackgroundWorker BW_Load;
        private DevExpress.XtraEditors.LabelControl LC_Voltage;
        private DevExpress.XtraEditors.LabelControl LC_VoltageV;
        private DevExpress.XtraEditors.LabelControl LC_AdapterV;
        private DevExpress.XtraEditors.LabelControl LC_Adapter;
        private DevExpress.XtraEditors.LabelControl LC_ChargingV;
        private DevExpress.XtraEditors.LabelControl LC_Charging;
        private DevExpress.XtraEditors.LabelControl LC_CapacityV;
        private DevExpress.XtraEditors.GroupControl GC_Header;
        private DevExpress.XtraEditors.PanelControl PC_Details;
        public UC_Batery(iTextManager _textManager, iDevice _device, iBateryStateInterface _batery) : base(_textManager, _device)
        {
            batery = _batery;

            // Subscribes only when online at construction. Going online later is handled by the
            // line-state override, which attaches to the new interface.
            if (device.LineState == eLineState.ONLINE)
                batery.BateryStateChanged += new EventHandler(batery_Changed);

            InitializeComponent();
        }
        /// <summary>
        /// Detailed mode shows the detail panel at full height (164). Compact mode keeps only the
        /// header and bar at height 70.
        /// </summary>
        protected override void setDetailedMode(bool _value)
        {
            // Width stays 229 in both modes, matching the designer width, so only the height
            // changes.
            if (_value)
            {
                PC_Details.Visible = true;
                this.Size = new Size(229,164);
            }
            else
            {
                PC_Details.Visible = false;
                // The bar spans y 23 to 63 inside the header and the details panel starts at y 68,
                // so height 70 keeps the header and bar and cuts off the details.
                this.Size = new Size(229,70);
            }
        }

        protected override void device_DeviceLineStateChanged(object _sender, cDeviceEventArgs _e)
        {
            if (_e.Device.LineState == eLineState.ONLINE)
            {
                // Each time the device comes online the panel attaches a fresh handler.
                // Subscriptions to an earlier interface are never removed.
                batery = _e.Device.CommunicationLibrary as iBateryStateInterface;
                batery.BateryStateChanged += new EventHandler(batery_Changed);
            }

            // The interface is swapped before the base handler runs, so anything the base does for
            // this change already sees the new interface.
            base.device_DeviceLineStateChanged(_sender, _e);
        }

        protected override void reloadInterfaces()
        {
            // When offline, batery keeps its previous value and nothing is subscribed.
            if (device.LineState == eLineState.ONLINE)
            {
                // The "as" cast yields null when the library does not implement the battery
                // interface, and the next line then throws.
                batery = device.CommunicationLibrary as iBateryStateInterface;
                batery.BateryStateChanged += new EventHandler(batery_Changed);
            }
        }

        /// <summary>
        /// Only the fixed captions are set here. The value labels are filled in showData, and the
        /// unknown text is looked up again on each call.
        /// </summary>
        protected override void loadTexts()
        {
            GC_Header.Text = textManager.GetText("JT_DS_Batery");
            LC_Charged.Text = textManager.GetText("JT_DS_BateryCharged");
            LC_Charging.Text = textManager.GetText("JT_DS_BateryCharging");
            LC_Adapter.Text = textManager.GetText("JT_DS_Adapter");
            LC_Voltage.Text = textManager.GetText("JT_DS_BateryVoltage");
        }

        protected override void showData()
        {
            if (device.LineState == eLineState.ONLINE)
            {
                // The bar uses the raw step value, not the percentage, so it fills in tenths.
                PB_Charged.EditValue        = batery.BateryCapacity;
                // The bar's Maximum is 10, so the capacity is taken as a 0..10 step count and
                // shown times ten as a percentage, e.g. 7 gives "70%".
                LC_CapacityV.Text           = String.Format("{0}%", batery.BateryCapacity * 10);
                // The voltage text comes from the text manager, so the format string must contain
                // a {0} placeholder.
                LC_VoltageV.Text            = String.Format(textManager.GetText("JT_DS_BateryVoltageValue"), batery.BateryVolgate);
                LC_ChargingV.Text           = batery.BateryCharging ? textManager.GetText("JT_DS_BateryCharging_YES") : textManager.GetText("JT_DS_BateryCharging_NO");
                LC_AdapterV.Text            = batery.AdaptorConnected ? textManager.GetText("JT_DS_AdapterConnected") : textManager.GetText("JT_DS_AdapterDisconnected");
                // Returning here stops the offline defaults below from overwriting the live
                // values.
                return;
            }
            
            // Zero empties the bar, since its range runs from 0 to 10.
            PB_Charged.EditValue = 0;
            LC_CapacityV.Text = textManager.GetText("JT_DS_Unknown");
            LC_VoltageV.Text = textManager.GetText("JT_DS_Unknown");
            LC_ChargingV.Text = textManager.GetText("JT_DS_Unknown");
            LC_AdapterV.Text = textManager.GetText("JT_DS_Unknown");
        }

        protected override void loadData()
        {
            int capacity = batery.BateryCapacity;
        }

        void batery_Changed(object sender, EventArgs e)
        {
            // The state event may be raised off the UI thread, so redrawing goes through the
            // thread-safe path.
            showDataThreadSafe();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Maximum 10 and Step 1 match the 0..10 capacity count that showData writes to the bar.
        /// PC_Details sits below the bar, so hiding it and shrinking the control gives compact
        /// mode.
        /// </summary>
        private void InitializeComponent()
        {
            this.PB_Charged = new DevExpress.XtraEditors.ProgressBarControl();
            this.LC_Charged = new DevExpress.XtraEditors.LabelControl();
            this.BW_Load = new System.ComponentModel.BackgroundWorker();
            this.LC_Voltage = new DevExpress.XtraEditors.LabelControl();
            this.LC_VoltageV = new DevExpress.XtraEditors.LabelControl();
            this.LC_AdapterV = new DevExpress.XtraEditors.LabelControl();
            this.LC_Adapter = new DevExpress.XtraEditors.LabelControl();
            this.LC_ChargingV = new DevExpress.XtraEditors.LabelControl();
            this.LC_Charging = new DevExpress.XtraEditors.LabelControl();
            this.LC_CapacityV = new DevExpress.XtraEditors.LabelControl();
            this.GC_Header = new DevExpress.XtraEditors.GroupControl();
            this.PC_Details = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Charged.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GC_Header)).BeginInit();
            this.GC_Header.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PC_Details)).BeginInit();
            this.PC_Details.SuspendLayout();
            this.SuspendLayout();
            // 
            // PB_Charged
            // 
            this.PB_Charged.Location = new System.Drawing.Point(5, 23);
            this.PB_Charged.Name = "PB_Charged";
            this.PB_Charged.Properties.Maximum = 10;
            this.PB_Charged.Properties.ShowTitle = true;
            this.PB_Charged.Properties.Step = 1;
            this.PB_Charged.Size = new System.Drawing.Size(216, 40);
            this.PB_Charged.TabIndex = 1;
            // 
            // LC_Charged
            // 
            this.LC_Charged.Location = new System.Drawing.Point(3, 6);
            this.LC_Charged.Name = "LC_Charged";
            this.LC_Charged.Size = new System.Drawing.Size(60, 13);
            this.LC_Charged.TabIndex = 2;
            this.LC_Charged.Text = "LC_Capacity";
            // 
            // LC_Voltage
            // 
            this.LC_Voltage.Location = new System.Drawing.Point(3, 24);
            this.LC_Voltage.Name = "LC_Voltage";
            this.LC_Voltage.Size = new System.Drawing.Size(54, 13);
            this.LC_Voltage.TabIndex = 3;
            this.LC_Voltage.Text = "LC_Voltage";
            // 
            // LC_VoltageV
            // 
            this.LC_VoltageV.Location = new System.Drawing.Point(109, 24);
            this.LC_VoltageV.Name = "LC_VoltageV";
            this.LC_VoltageV.Size = new System.Drawing.Size(60, 13);
            this.LC_VoltageV.TabIndex = 4;
            this.LC_VoltageV.Text = "LC_VoltageV";
            // 
            // LC_AdapterV
            // 
            this.LC_AdapterV.Location = new System.Drawing.Point(109, 43);
            this.LC_AdapterV.Name = "LC_AdapterV";
            this.LC_AdapterV.Size = new System.Drawing.Size(63, 13);
            this.LC_AdapterV.TabIndex = 6;
            this.LC_AdapterV.Text = "LC_AdapterV";
            // 
            // LC_Adapter
            // 
            this.LC_Adapter.Location = new System.Drawing.Point(3, 43);
            this.LC_Adapter.Name = "LC_Adapter";
            this.LC_Adapter.Size = new System.Drawing.Size(57, 13);
            this.LC_Adapter.TabIndex = 5;
            this.LC_Adapter.Text = "LC_Adapter";
            // 
            // LC_ChargingV
            // 
            this.LC_ChargingV.Location = new System.Drawing.Point(109, 62);
            this.LC_ChargingV.Name = "LC_ChargingV";
            this.LC_ChargingV.Size = new System.Drawing.Size(67, 13);
            this.LC_ChargingV.TabIndex = 8;
            this.LC_ChargingV.Text = "LC_ChargingV";
            // 
            // LC_Charging
            // 
            this.LC_Charging.Location = new System.Drawing.Point(3, 62);
            this.LC_Charging.Name = "LC_Charging";
            this.LC_Charging.Size = new System.Drawing.Size(61, 13);
            this.LC_Charging.TabIndex = 7;
            this.LC_Charging.Text = "LC_Charging";
            // 
            // LC_CapacityV
            // 
            this.LC_CapacityV.Location = new System.Drawing.Point(109, 6);
            this.LC_CapacityV.Name = "LC_CapacityV";
            this.LC_CapacityV.Size = new System.Drawing.Size(66, 13);
            this.LC_CapacityV.TabIndex = 9;
            this.LC_CapacityV.Text = "LC_CapacityV";
            // 
            // GC_Header
            // 
            this.GC_Header.Controls.Add(this.PC_Details);
            this.GC_Header.Controls.Add(this.PB_Charged);
            this.GC_Header.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GC_Header.Location = new System.Drawing.Point(0, 0);
            this.GC_Header.Name = "GC_Header";
            this.GC_Header.Size = new System.Drawing.Size(229, 164);
            this.GC_Header.TabIndex = 11;
            this.GC_Header.Text = "GC_Header";
            // 
            // PC_Details
            // 
            this.PC_Details.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PC_Details.Controls.Add(this.LC_Charging);
            this.PC_Details.Controls.Add(this.LC_CapacityV);
            this.PC_Details.Controls.Add(this.LC_Charged);
            this.PC_Details.Controls.Add(this.LC_ChargingV);
            this.PC_Details.Controls.Add(this.LC_Voltage);
            this.PC_Details.Controls.Add(this.LC_VoltageV);
            this.PC_Details.Controls.Add(this.LC_AdapterV);
            this.PC_Details.Controls.Add(this.LC_Adapter);
            this.PC_Details.Location = new System.Drawing.Point(9, 68);
            this.PC_Details.Name = "PC_Details";
            this.PC_Details.Size = new System.Drawing.Size(216, 88);
            this.PC_Details.TabIndex = 0;
            // 
            // UC_Batery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GC_Header);
            this.Name = "UC_Batery";
            this.Size = new System.Drawing.Size(229, 164);
            ((System.ComponentModel.ISupportInitialize)(this.PB_Charged.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GC_Header)).EndInit();
            this.GC_Header.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PC_Details)).EndInit();
            this.PC_Details.ResumeLayout(false);
            this.PC_Details.PerformLayout();
            this.ResumeLayout(false);
        }


    }
}
