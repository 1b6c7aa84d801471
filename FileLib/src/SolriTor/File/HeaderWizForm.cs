/*
 * Wizard page that asks whether the CSV file's first line holds column names, keeping the answer
 * in CSVConfig.FirstLineHeader. On load it sets localized texts, enables Next and copies the
 * stored flag into the two radio buttons, which also draws the preview. Each button click writes
 * the Yes state back to the config and then redraws the preview, so the preview reads the new
 * setting.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SolriTor.File
{
	public class HeaderWizForm : CSVPreviewWizForm
	{
		private System.Windows.Forms.RadioButton YesRBut;
		private System.Windows.Forms.RadioButton NoRBut;
		private System.Windows.Forms.GroupBox groupBox1;



		public HeaderWizForm()
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung.
			//
			InitializeComponent();
		}
		private void InitFormTexts()
		{
			/*
			 * "FL0401", "CSV-Column Binding"
			 * "FL0402", "Use first line as header"
			 * "FL0403", "Yes"
			 * "FL0404", "No"
			 * "FL0105", "File Contents"
			 */
			this.YesRBut.Text=this.TextEng.GetText("FL0403");
			this.NoRBut.Text=this.TextEng.GetText("FL0404");
			this.groupBox1.Text=this.TextEng.GetText("FL0402");
			this.Text=this.TextEng.GetText("FL0401");
			this.PreviewLabel.Text=this.TextEng.GetText("FL0105");
			this.CancelBut.Text=this.TextEng.GetText("FL0001");
			this.BackBut.Text=this.TextEng.GetText("FL0002");
			this.NextBut.Text=this.TextEng.GetText("FL0003");
		}


		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HeaderWizForm));
			this.YesRBut = new System.Windows.Forms.RadioButton();
			this.NoRBut = new System.Windows.Forms.RadioButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Size = new System.Drawing.Size(110, 400);
			// 
			// YesRBut
			// 
			this.YesRBut.AutoSize = true;
			this.YesRBut.Location = new System.Drawing.Point(132, 30);
			this.YesRBut.Name = "YesRBut";
			this.YesRBut.Size = new System.Drawing.Size(43, 17);
			this.YesRBut.TabIndex = 7;
			this.YesRBut.TabStop = true;
			this.YesRBut.Text = "Yes";
			this.YesRBut.UseVisualStyleBackColor = true;
			this.YesRBut.Click += new System.EventHandler(this.YesRBut_Click);
			// 
			// NoRBut
			// 
			this.NoRBut.AutoSize = true;
			this.NoRBut.Location = new System.Drawing.Point(188, 30);
			this.NoRBut.Name = "NoRBut";
			this.NoRBut.Size = new System.Drawing.Size(39, 17);
			this.NoRBut.TabIndex = 8;
			this.NoRBut.TabStop = true;
			this.NoRBut.Text = "No";
			this.NoRBut.UseVisualStyleBackColor = true;
			this.NoRBut.Click += new System.EventHandler(this.NoRBut_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.YesRBut);
			this.groupBox1.Controls.Add(this.NoRBut);
			this.groupBox1.Location = new System.Drawing.Point(122, 78);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(358, 67);
			this.groupBox1.TabIndex = 9;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Use first line as header";
			// 
			// HeaderWizForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(492, 398);
			this.Controls.Add(this.groupBox1);
			this.Name = "HeaderWizForm";
			this.Text = "Configuration of CSV File (3/3)";
			this.Load += new System.EventHandler(this.HeaderWizForm_Load);
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.PreviewLabel, 0);
			this.Controls.SetChildIndex(this.pictureBox1, 0);
			this.Controls.SetChildIndex(this.CancelBut, 0);
			this.Controls.SetChildIndex(this.BackBut, 0);
			this.Controls.SetChildIndex(this.NextBut, 0);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		#region Event handling


		private void HeaderWizForm_Load(object sender, System.EventArgs e)
		{
			InitFormTexts();
			// This must come before SetElements, which draws the preview only while Next is
			// enabled.
			this.NextBut.Enabled=true;

			SetElements();
		}
		private void YesRBut_Click(object sender, System.EventArgs e)
		{
			// Both handlers read YesRBut.Checked, so the same two calls serve either button.
			SelectFirstLineAsHeader();
			DisplayPreview();
		}

		private void NoRBut_Click(object sender, System.EventArgs e)
		{
			SelectFirstLineAsHeader();
			DisplayPreview();
		}

		#endregion
		#region Internal methods
		protected void SetElements()
		{
			YesRBut.Checked=CSVConfig.FirstLineHeader;
			NoRBut.Checked=!CSVConfig.FirstLineHeader;
			if(this.NextBut.Enabled)
				DisplayPreview();
		}

		private void SelectFirstLineAsHeader()
		{
			CSVConfig.FirstLineHeader=YesRBut.Checked;
		}
		#endregion
	}
}
