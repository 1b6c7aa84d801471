namespace CybeRa.Components.Notify
{
	partial class FNotifyBase
	{
		private System.Windows.Forms.CheckBox CB_DoNotShowNextTime;

		private void InitializeComponent()
		{
			this.CB_DoNotShowNextTime = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// CB_DoNotShowNextTime
			// 
			this.CB_DoNotShowNextTime.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.CB_DoNotShowNextTime.AutoSize = true;
			this.CB_DoNotShowNextTime.Location = new System.Drawing.Point(12, 118);
			this.CB_DoNotShowNextTime.Name = "CB_DoNotShowNextTime";
			this.CB_DoNotShowNextTime.TabIndex = 1;
			this.CB_DoNotShowNextTime.Text = "Do not show next time";
			this.CB_DoNotShowNextTime.CheckedChanged += new System.EventHandler(this.CB_DoNotShowNextTime_CheckedChanged);
			// 
			// FNotifyBase
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(441, 149);
			this.Controls.Add(this.CB_DoNotShowNextTime);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "FNotifyBase";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
