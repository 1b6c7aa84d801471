using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SolriTor.File
{
	/// <summary>
	/// Preview page for a file chosen by the caller. The file controls are hidden and the name is
	/// set from outside.
	/// </summary>
	public class PreviewForm : SelectPreviewForm
	{
		#region Internal methods

		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// ConfigBut
			// 
			this.ConfigBut.Location = new System.Drawing.Point(269, 227);
			this.ConfigBut.Size = new System.Drawing.Size(211, 23);
			// 
			// PreviewLabel
			// 
			this.PreviewLabel.Location = new System.Drawing.Point(123, 54);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Size = new System.Drawing.Size(110, 395);
			// 
			// BackBut
			// 
			this.BackBut.Location = new System.Drawing.Point(324, 465);
			// 
			// NextBut
			// 
			this.NextBut.Location = new System.Drawing.Point(405, 465);
			// 
			// PreviewForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(492, 500);
			this.Name = "PreviewForm";
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		private void InitFormTexts()
		{
			/*
			 * "FL0101", "View CSV-File"
			 * "FL0102", "If you don't know which import parameters were selected for this file, press the {0} button below. If they are correct you may go on by clicking the {1} button, otherwise by clicking the {2} button."
			 * "FL0103", "Yes"
			 * "FL0104", "No"
			 * "FL0105", "File Contents"
			 * "FL0106", "Change import parameters"
			 */
		this.groupBox1.Text = this.TextEng.GetText("FL0102");
		this.NoRBox.Text=this.TextEng.GetText("FL0104");
		this.YesRBox.Text=this.TextEng.GetText("FL0103");
		this.Text=this.TextEng.GetText("FL0101");
		this.PreviewLabel.Text=this.TextEng.GetText("FL0105");
		this.CancelBut.Text=this.TextEng.GetText("FL0001");
		this.BackBut.Text=this.TextEng.GetText("FL0002");
		this.NextBut.Text=this.TextEng.GetText("FL0003");
		this.ConfigBut.Text=this.TextEng.GetText("FL0106");
		}
		#endregion
		#region Event handling
		protected override void PreviewForm_Load(object sender, System.EventArgs e)
		{
			this.FileNameBox.Enabled=false;
			this.FileNameBox.Visible=false;
			this.label1.Visible=false;
			this.BrowseBut.Enabled=false;
			this.BrowseBut.Visible=false;
			this.BackBut.Enabled=false;
			this.PreviewLabel.Location= new System.Drawing.Point(122, 56);
			this.PreviewGrid.Location=new System.Drawing.Point(122, 74);
			// With an empty name, no file check or preview runs.
			if(this.FileNameBox.Text!=string.Empty)
				CheckFileExists();
			// Yes is preset, so only ConfigBut turns the answer to No.
			YesRBox.Checked=true;
			InitFormTexts();
			// Hidden after CheckFileExists, which shows the group box whenever Next is enabled.
			this.groupBox1.Visible=this.groupBox1.Enabled=false;
		}
		#endregion
	
	}
}
