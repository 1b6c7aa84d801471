namespace CybeRa.UIBlocks.DeviceManager.Forms
{
	partial class FErrorIndicators
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Códice generado por el Diseñador de Windows Forms

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FErrorIndicators));
			this.SB_Close = new DevExpress.XtraEditors.SimpleButton();
			this.L_ErrorIndicatorsHeader = new DevExpress.XtraEditors.LabelControl();
			this.SC_ErrorIndicators = new DevExpress.XtraEditors.XtraScrollableControl();
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this.L_CriticalError = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// SB_Close
			// 
			this.SB_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.SB_Close.Location = new System.Drawing.Point(472, 8);
			this.SB_Close.Name = "SB_Close";
			this.SB_Close.Size = new System.Drawing.Size(109, 23);
			this.SB_Close.TabIndex = 0;
			this.SB_Close.Text = "SB_Close";
			this.SB_Close.Click += new System.EventHandler(this.SB_Close_Click);
			// 
			// L_ErrorIndicatorsHeader
			// 
			this.L_ErrorIndicatorsHeader.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
			this.L_ErrorIndicatorsHeader.Location = new System.Drawing.Point(11, 10);
			this.L_ErrorIndicatorsHeader.Name = "L_ErrorIndicatorsHeader";
			this.L_ErrorIndicatorsHeader.Size = new System.Drawing.Size(139, 16);
			this.L_ErrorIndicatorsHeader.TabIndex = 1;
			this.L_ErrorIndicatorsHeader.Text = "L_ErrorIndicatorsHeader";
			// 
			// SC_ErrorIndicators
			// 
			this.SC_ErrorIndicators.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.SC_ErrorIndicators.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.SC_ErrorIndicators.Appearance.Options.UseBorderColor = true;
			this.SC_ErrorIndicators.Location = new System.Drawing.Point(12, 35);
			this.SC_ErrorIndicators.Name = "SC_ErrorIndicators";
			this.SC_ErrorIndicators.Size = new System.Drawing.Size(566, 187);
			this.SC_ErrorIndicators.TabIndex = 2;
			// 
			// panelControl1
			// 
			this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl1.Controls.Add(this.L_CriticalError);
			this.panelControl1.Controls.Add(this.SB_Close);
			this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelControl1.Location = new System.Drawing.Point(0, 231);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Size = new System.Drawing.Size(590, 39);
			this.panelControl1.TabIndex = 3;
			// 
			// L_CriticalError
			// 
			this.L_CriticalError.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.L_CriticalError.ForeColor = System.Drawing.Color.Red;
			this.L_CriticalError.Location = new System.Drawing.Point(12, 8);
			this.L_CriticalError.Name = "L_CriticalError";
			this.L_CriticalError.Size = new System.Drawing.Size(454, 23);
			this.L_CriticalError.TabIndex = 3;
			this.L_CriticalError.Text = "L_CriticalError";
			this.L_CriticalError.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// FErrorIndicators
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(590, 270);
			this.Controls.Add(this.L_ErrorIndicatorsHeader);
			this.Controls.Add(this.panelControl1);
			this.Controls.Add(this.SC_ErrorIndicators);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FErrorIndicators";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "FErrorIndicators";
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
		#endregion

		private DevExpress.XtraEditors.SimpleButton SB_Close;
		private DevExpress.XtraEditors.LabelControl L_ErrorIndicatorsHeader;
		private DevExpress.XtraEditors.XtraScrollableControl SC_ErrorIndicators;
		private DevExpress.XtraEditors.PanelControl panelControl1;
		private System.Windows.Forms.Label L_CriticalError;

	}
}
