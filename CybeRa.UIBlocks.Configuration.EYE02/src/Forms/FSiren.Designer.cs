#pragma warning disable 1591

namespace CybeRa.UIBlocks.Configuration.EYE02.Forms
{
    
    public partial class FSiren
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FSiren));
            this.GC_RemoteSiren = new DevExpress.XtraEditors.GroupControl();
            this.L_AlarmDurationSeconds = new System.Windows.Forms.Label();
            this.L_AlarmDurationValue = new System.Windows.Forms.Label();
            this.L_AlarmDuration = new DevExpress.XtraEditors.LabelControl();
            this.CE_AcousticConfirmationWatchSleep = new DevExpress.XtraEditors.CheckEdit();
            this.CE_SignalingEntranceDelay = new DevExpress.XtraEditors.CheckEdit();
            this.BT_OK = new DevExpress.XtraEditors.SimpleButton();
            this.CE_AcousticConfirmationWatchSleepDesc = new System.Windows.Forms.Label();
            this.TB_AlarmDuration = new CybeRa.Components.TrackBar.MACTrackBar();
            ((System.ComponentModel.ISupportInitialize)(this.GC_RemoteSiren)).BeginInit();
            this.GC_RemoteSiren.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CE_AcousticConfirmationWatchSleep.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CE_SignalingEntranceDelay.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // GC_RemoteSiren
            // 
            this.GC_RemoteSiren.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GC_RemoteSiren.Controls.Add(this.CE_AcousticConfirmationWatchSleepDesc);
            this.GC_RemoteSiren.Controls.Add(this.L_AlarmDurationSeconds);
            this.GC_RemoteSiren.Controls.Add(this.L_AlarmDurationValue);
            this.GC_RemoteSiren.Controls.Add(this.TB_AlarmDuration);
            this.GC_RemoteSiren.Controls.Add(this.L_AlarmDuration);
            this.GC_RemoteSiren.Controls.Add(this.CE_AcousticConfirmationWatchSleep);
            this.GC_RemoteSiren.Controls.Add(this.CE_SignalingEntranceDelay);
            this.GC_RemoteSiren.Location = new System.Drawing.Point(12, 12);
            this.GC_RemoteSiren.Name = "GC_RemoteSiren";
            this.GC_RemoteSiren.Size = new System.Drawing.Size(410, 175);
            this.GC_RemoteSiren.TabIndex = 0;
            this.GC_RemoteSiren.Text = "GC_RemoteSiren";
            // 
            // L_AlarmDurationSeconds
            // 
            this.L_AlarmDurationSeconds.Location = new System.Drawing.Point(262, 137);
            this.L_AlarmDurationSeconds.Name = "L_AlarmDurationSeconds";
            this.L_AlarmDurationSeconds.Size = new System.Drawing.Size(109, 23);
            this.L_AlarmDurationSeconds.TabIndex = 52;
            this.L_AlarmDurationSeconds.Text = "seconds";
            this.L_AlarmDurationSeconds.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // L_AlarmDurationValue
            // 
            this.L_AlarmDurationValue.Location = new System.Drawing.Point(231, 137);
            this.L_AlarmDurationValue.Name = "L_AlarmDurationValue";
            this.L_AlarmDurationValue.Size = new System.Drawing.Size(25, 23);
            this.L_AlarmDurationValue.TabIndex = 51;
            this.L_AlarmDurationValue.Text = "0";
            this.L_AlarmDurationValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // L_AlarmDuration
            // 
            this.L_AlarmDuration.Location = new System.Drawing.Point(7, 120);
            this.L_AlarmDuration.Name = "L_AlarmDuration";
            this.L_AlarmDuration.Size = new System.Drawing.Size(79, 13);
            this.L_AlarmDuration.TabIndex = 50;
            this.L_AlarmDuration.Text = "L_AlarmDuration";
            // 
            // CE_AcousticConfirmationWatchSleep
            // 
            this.CE_AcousticConfirmationWatchSleep.Location = new System.Drawing.Point(5, 48);
            this.CE_AcousticConfirmationWatchSleep.Name = "CE_AcousticConfirmationWatchSleep";
            this.CE_AcousticConfirmationWatchSleep.Properties.Caption = "CE_AcousticConfirmationWatchSleep";
            this.CE_AcousticConfirmationWatchSleep.Size = new System.Drawing.Size(280, 19);
            this.CE_AcousticConfirmationWatchSleep.TabIndex = 1;
            // 
            // CE_SignalingEntranceDelay
            // 
            this.CE_SignalingEntranceDelay.Location = new System.Drawing.Point(5, 23);
            this.CE_SignalingEntranceDelay.Name = "CE_SignalingEntranceDelay";
            this.CE_SignalingEntranceDelay.Properties.Caption = "CE_SignalingEntranceDelay";
            this.CE_SignalingEntranceDelay.Size = new System.Drawing.Size(280, 19);
            this.CE_SignalingEntranceDelay.TabIndex = 0;
            // 
            // BT_OK
            // 
            this.BT_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_OK.Location = new System.Drawing.Point(347, 193);
            this.BT_OK.Name = "BT_OK";
            this.BT_OK.Size = new System.Drawing.Size(75, 23);
            this.BT_OK.TabIndex = 1;
            this.BT_OK.Text = "BT_OK";
            this.BT_OK.Click += new System.EventHandler(this.BT_OK_Click);
            // 
            // CE_AcousticConfirmationWatchSleepDesc
            // 
            this.CE_AcousticConfirmationWatchSleepDesc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CE_AcousticConfirmationWatchSleepDesc.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.CE_AcousticConfirmationWatchSleepDesc.Location = new System.Drawing.Point(20, 68);
            this.CE_AcousticConfirmationWatchSleepDesc.Name = "CE_AcousticConfirmationWatchSleepDesc";
            this.CE_AcousticConfirmationWatchSleepDesc.Size = new System.Drawing.Size(385, 49);
            this.CE_AcousticConfirmationWatchSleepDesc.TabIndex = 53;
            this.CE_AcousticConfirmationWatchSleepDesc.Text = "CE_AcousticConfirmationWatchSleepDesc";
            // 
            // TB_AlarmDuration
            // 
            this.TB_AlarmDuration.BackColor = System.Drawing.Color.Transparent;
            this.TB_AlarmDuration.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.TB_AlarmDuration.CenterValue = 1;
            this.TB_AlarmDuration.DefinedColors = ((System.Collections.Hashtable)(resources.GetObject("TB_AlarmDuration.DefinedColors")));
            this.TB_AlarmDuration.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_AlarmDuration.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.TB_AlarmDuration.IndentHeight = 6;
            this.TB_AlarmDuration.Location = new System.Drawing.Point(16, 134);
            this.TB_AlarmDuration.Maximum = 12;
            this.TB_AlarmDuration.Minimum = 0;
            this.TB_AlarmDuration.Name = "TB_AlarmDuration";
            this.TB_AlarmDuration.PositionMarkedByArrow = -1;
            this.TB_AlarmDuration.Size = new System.Drawing.Size(213, 33);
            this.TB_AlarmDuration.TabIndex = 49;
            this.TB_AlarmDuration.TextTickStyle = System.Windows.Forms.TickStyle.None;
            this.TB_AlarmDuration.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.TB_AlarmDuration.TickHeight = 4;
            this.TB_AlarmDuration.TickTexts = ((System.Collections.Hashtable)(resources.GetObject("TB_AlarmDuration.TickTexts")));
            this.TB_AlarmDuration.TickTextSpace = 0;
            this.TB_AlarmDuration.TrackerColor = System.Drawing.Color.ForestGreen;
            this.TB_AlarmDuration.TrackerSize = new System.Drawing.Size(16, 16);
            this.TB_AlarmDuration.TrackLineColor1 = System.Drawing.Color.ForestGreen;
            this.TB_AlarmDuration.TrackLineColor2 = System.Drawing.SystemColors.ControlDark;
            this.TB_AlarmDuration.TrackLineColor3 = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.TB_AlarmDuration.TrackLineHeight = 8;
            this.TB_AlarmDuration.Value = 6;
            this.TB_AlarmDuration.ValueChanged += new CybeRa.Components.TrackBar.ValueChangedHandler(this.TB_AlarmDuration_ValueChanged);
            // 
            // FSiren
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 228);
            this.Controls.Add(this.BT_OK);
            this.Controls.Add(this.GC_RemoteSiren);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FSiren";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FController";
            ((System.ComponentModel.ISupportInitialize)(this.GC_RemoteSiren)).EndInit();
            this.GC_RemoteSiren.ResumeLayout(false);
            this.GC_RemoteSiren.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CE_AcousticConfirmationWatchSleep.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CE_SignalingEntranceDelay.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
                components.Dispose();
            base.Dispose( disposing );
        }

        private DevExpress.XtraEditors.GroupControl GC_RemoteSiren;
        private DevExpress.XtraEditors.SimpleButton BT_OK;
        private DevExpress.XtraEditors.CheckEdit CE_AcousticConfirmationWatchSleep;
        private DevExpress.XtraEditors.CheckEdit CE_SignalingEntranceDelay;
        private System.Windows.Forms.Label L_AlarmDurationSeconds;
        private System.Windows.Forms.Label L_AlarmDurationValue;
        private CybeRa.Components.TrackBar.MACTrackBar TB_AlarmDuration;
        private DevExpress.XtraEditors.LabelControl L_AlarmDuration;
        private System.Windows.Forms.Label CE_AcousticConfirmationWatchSleepDesc;
    }
}
