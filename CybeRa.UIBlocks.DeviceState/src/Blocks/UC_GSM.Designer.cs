namespace CybeRa.UIBlocks.DeviceState.Forms.Blocks
{
    partial class UC_GSM
    {
        private System.ComponentModel.IContainer components = null;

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
            this.LC_Signal = new DevExpress.XtraEditors.LabelControl();
            this.BW_Load = new System.ComponentModel.BackgroundWorker();
            this.LC_GSMNetwork = new DevExpress.XtraEditors.LabelControl();
            this.LC_GSMNetworkV = new DevExpress.XtraEditors.LabelControl();
            this.LC_GPRSV = new DevExpress.XtraEditors.LabelControl();
            this.LC_GPRS = new DevExpress.XtraEditors.LabelControl();
            this.LC_SIMStateV = new DevExpress.XtraEditors.LabelControl();
            this.LC_SIMState = new DevExpress.XtraEditors.LabelControl();
            this.LC_ImeiV = new DevExpress.XtraEditors.LabelControl();
            this.LC_Imei = new DevExpress.XtraEditors.LabelControl();
            this.LC_GSMVersionV = new DevExpress.XtraEditors.LabelControl();
            this.LC_GSMVersion = new DevExpress.XtraEditors.LabelControl();
            this.PB_Signal = new DevExpress.XtraEditors.ProgressBarControl();
            this.LC_SignalV = new DevExpress.XtraEditors.LabelControl();
            this.GC_Header = new DevExpress.XtraEditors.GroupControl();
            this.PC_Details = new DevExpress.XtraEditors.PanelControl();
            this.LC_GPRSAV = new DevExpress.XtraEditors.LabelControl();
            this.LC_GPRSA = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Signal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GC_Header)).BeginInit();
            this.GC_Header.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PC_Details)).BeginInit();
            this.PC_Details.SuspendLayout();
            this.SuspendLayout();
            // 
            // LC_Signal
            // 
            this.LC_Signal.Location = new System.Drawing.Point(7, 8);
            this.LC_Signal.Name = "LC_Signal";
            this.LC_Signal.Size = new System.Drawing.Size(46, 13);
            this.LC_Signal.TabIndex = 2;
            this.LC_Signal.Text = "LC_Signal";
            // 
            // LC_GSMNetwork
            // 
            this.LC_GSMNetwork.Location = new System.Drawing.Point(7, 27);
            this.LC_GSMNetwork.Name = "LC_GSMNetwork";
            this.LC_GSMNetwork.Size = new System.Drawing.Size(79, 13);
            this.LC_GSMNetwork.TabIndex = 3;
            this.LC_GSMNetwork.Text = "LC_GSMNetwork";
            // 
            // LC_GSMNetworkV
            // 
            this.LC_GSMNetworkV.Location = new System.Drawing.Point(181, 27);
            this.LC_GSMNetworkV.Name = "LC_GSMNetworkV";
            this.LC_GSMNetworkV.Size = new System.Drawing.Size(85, 13);
            this.LC_GSMNetworkV.TabIndex = 4;
            this.LC_GSMNetworkV.Text = "LC_GSMNetworkV";
            // 
            // LC_GPRSV
            // 
            this.LC_GPRSV.Location = new System.Drawing.Point(181, 46);
            this.LC_GPRSV.Name = "LC_GPRSV";
            this.LC_GPRSV.Size = new System.Drawing.Size(50, 13);
            this.LC_GPRSV.TabIndex = 6;
            this.LC_GPRSV.Text = "LC_GPRSV";
            // 
            // LC_GPRS
            // 
            this.LC_GPRS.Location = new System.Drawing.Point(7, 46);
            this.LC_GPRS.Name = "LC_GPRS";
            this.LC_GPRS.Size = new System.Drawing.Size(44, 13);
            this.LC_GPRS.TabIndex = 5;
            this.LC_GPRS.Text = "LC_GPRS";
            // 
            // LC_SIMStateV
            // 
            this.LC_SIMStateV.Location = new System.Drawing.Point(181, 82);
            this.LC_SIMStateV.Name = "LC_SIMStateV";
            this.LC_SIMStateV.Size = new System.Drawing.Size(68, 13);
            this.LC_SIMStateV.TabIndex = 8;
            this.LC_SIMStateV.Text = "LC_SIMStateV";
            // 
            // LC_SIMState
            // 
            this.LC_SIMState.Location = new System.Drawing.Point(7, 82);
            this.LC_SIMState.Name = "LC_SIMState";
            this.LC_SIMState.Size = new System.Drawing.Size(62, 13);
            this.LC_SIMState.TabIndex = 7;
            this.LC_SIMState.Text = "LC_SIMState";
            // 
            // LC_ImeiV
            // 
            this.LC_ImeiV.Location = new System.Drawing.Point(181, 101);
            this.LC_ImeiV.Name = "LC_ImeiV";
            this.LC_ImeiV.Size = new System.Drawing.Size(44, 13);
            this.LC_ImeiV.TabIndex = 10;
            this.LC_ImeiV.Text = "LC_ImeiV";
            // 
            // LC_Imei
            // 
            this.LC_Imei.Location = new System.Drawing.Point(7, 101);
            this.LC_Imei.Name = "LC_Imei";
            this.LC_Imei.Size = new System.Drawing.Size(38, 13);
            this.LC_Imei.TabIndex = 9;
            this.LC_Imei.Text = "LC_Imei";
            // 
            // LC_GSMVersionV
            // 
            this.LC_GSMVersionV.Location = new System.Drawing.Point(181, 120);
            this.LC_GSMVersionV.Name = "LC_GSMVersionV";
            this.LC_GSMVersionV.Size = new System.Drawing.Size(80, 13);
            this.LC_GSMVersionV.TabIndex = 12;
            this.LC_GSMVersionV.Text = "LC_GSMVersionV";
            // 
            // LC_GSMVersion
            // 
            this.LC_GSMVersion.Location = new System.Drawing.Point(7, 120);
            this.LC_GSMVersion.Name = "LC_GSMVersion";
            this.LC_GSMVersion.Size = new System.Drawing.Size(74, 13);
            this.LC_GSMVersion.TabIndex = 11;
            this.LC_GSMVersion.Text = "LC_GSMVersion";
            // 
            // PB_Signal
            // 
            this.PB_Signal.Location = new System.Drawing.Point(5, 23);
            this.PB_Signal.Name = "PB_Signal";
            this.PB_Signal.Properties.Maximum = 32;
            this.PB_Signal.Properties.ShowTitle = true;
            this.PB_Signal.Properties.Step = 1;
            this.PB_Signal.Size = new System.Drawing.Size(216, 40);
            this.PB_Signal.TabIndex = 13;
            // 
            // LC_SignalV
            // 
            this.LC_SignalV.Location = new System.Drawing.Point(181, 8);
            this.LC_SignalV.Name = "LC_SignalV";
            this.LC_SignalV.Size = new System.Drawing.Size(52, 13);
            this.LC_SignalV.TabIndex = 14;
            this.LC_SignalV.Text = "LC_SignalV";
            // 
            // GC_Header
            // 
            this.GC_Header.Controls.Add(this.PC_Details);
            this.GC_Header.Controls.Add(this.PB_Signal);
            this.GC_Header.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GC_Header.Location = new System.Drawing.Point(0, 0);
            this.GC_Header.Name = "GC_Header";
            this.GC_Header.Size = new System.Drawing.Size(426, 217);
            this.GC_Header.TabIndex = 15;
            this.GC_Header.Text = "GC_Header";
            // 
            // PC_Details
            // 
            this.PC_Details.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PC_Details.Controls.Add(this.LC_GPRSAV);
            this.PC_Details.Controls.Add(this.LC_GPRSA);
            this.PC_Details.Controls.Add(this.LC_SIMStateV);
            this.PC_Details.Controls.Add(this.LC_SIMState);
            this.PC_Details.Controls.Add(this.LC_SignalV);
            this.PC_Details.Controls.Add(this.LC_Imei);
            this.PC_Details.Controls.Add(this.LC_Signal);
            this.PC_Details.Controls.Add(this.LC_GPRSV);
            this.PC_Details.Controls.Add(this.LC_GSMNetwork);
            this.PC_Details.Controls.Add(this.LC_ImeiV);
            this.PC_Details.Controls.Add(this.LC_GSMVersionV);
            this.PC_Details.Controls.Add(this.LC_GPRS);
            this.PC_Details.Controls.Add(this.LC_GSMNetworkV);
            this.PC_Details.Controls.Add(this.LC_GSMVersion);
            this.PC_Details.Location = new System.Drawing.Point(5, 69);
            this.PC_Details.Name = "PC_Details";
            this.PC_Details.Size = new System.Drawing.Size(416, 144);
            this.PC_Details.TabIndex = 15;
            // 
            // LC_GPRSAV
            // 
            this.LC_GPRSAV.Location = new System.Drawing.Point(180, 64);
            this.LC_GPRSAV.Name = "LC_GPRSAV";
            this.LC_GPRSAV.Size = new System.Drawing.Size(57, 13);
            this.LC_GPRSAV.TabIndex = 16;
            this.LC_GPRSAV.Text = "LC_GPRSAV";
            // 
            // LC_GPRSA
            // 
            this.LC_GPRSA.Location = new System.Drawing.Point(6, 64);
            this.LC_GPRSA.Name = "LC_GPRSA";
            this.LC_GPRSA.Size = new System.Drawing.Size(51, 13);
            this.LC_GPRSA.TabIndex = 15;
            this.LC_GPRSA.Text = "LC_GPRSA";
            // 
            // UC_GSM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GC_Header);
            this.Name = "UC_GSM";
            this.Size = new System.Drawing.Size(426, 217);
            ((System.ComponentModel.ISupportInitialize)(this.PB_Signal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GC_Header)).EndInit();
            this.GC_Header.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PC_Details)).EndInit();
            this.PC_Details.ResumeLayout(false);
            this.PC_Details.PerformLayout();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.LabelControl LC_Signal;
        private System.ComponentModel.BackgroundWorker BW_Load;
        private DevExpress.XtraEditors.LabelControl LC_GSMNetwork;
        private DevExpress.XtraEditors.LabelControl LC_GSMNetworkV;
        private DevExpress.XtraEditors.LabelControl LC_GPRSV;
        private DevExpress.XtraEditors.LabelControl LC_GPRS;
        private DevExpress.XtraEditors.LabelControl LC_SIMStateV;
        private DevExpress.XtraEditors.LabelControl LC_SIMState;
        private DevExpress.XtraEditors.LabelControl LC_ImeiV;
        private DevExpress.XtraEditors.LabelControl LC_Imei;
        private DevExpress.XtraEditors.LabelControl LC_GSMVersionV;
        private DevExpress.XtraEditors.LabelControl LC_GSMVersion;
        private DevExpress.XtraEditors.ProgressBarControl PB_Signal;
        private DevExpress.XtraEditors.LabelControl LC_SignalV;
        private DevExpress.XtraEditors.GroupControl GC_Header;
        private DevExpress.XtraEditors.PanelControl PC_Details;
        private DevExpress.XtraEditors.LabelControl LC_GPRSAV;
        private DevExpress.XtraEditors.LabelControl LC_GPRSA;
    }
}
