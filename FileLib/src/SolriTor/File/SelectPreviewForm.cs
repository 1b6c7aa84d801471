/*
 * Wizard page that shows the CSV file name and, if the file exists, a preview of it, plus a Yes/No
 * answer on whether the current import parameters fit. Loading and browsing both go through
 * CheckFileExists. It enables Next only for an existing file, writes the name into CSVConfig, and
 * lets SetElements show the group box and preview only while Next is enabled.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace SolriTor.File
{
	public class SelectPreviewForm : CSVPreviewWizForm
	{
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        public System.Windows.Forms.TextBox FileNameBox;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        protected System.Windows.Forms.Label label1;
        protected System.Windows.Forms.Button BrowseBut;
        protected System.Windows.Forms.RadioButton NoRBox;
        protected System.Windows.Forms.RadioButton YesRBox;
        protected System.Windows.Forms.Button ConfigBut;
        protected System.Windows.Forms.GroupBox groupBox1;
        private System.ComponentModel.IContainer components;

		#region properties
		/// <summary>
		/// True while Yes is checked; ConfigBut unchecks it before the dialog closes.
		/// </summary>
		public bool IsPreviewCorrect
		{
			get
			{
				return(this.YesRBox.Checked);
			}
		}

		#endregion
		#region public Methods

		#endregion

		#region private and protected Methods

		protected void CheckFileExists()
		{
			bool exists = System.IO.File.Exists(this.FileNameBox.Text);
			// Next stays disabled for a missing file, so SetElements then skips the preview.
			base.NextBut.Enabled = exists;
			base.CSVConfig.FileName = this.FileNameBox.Text;
			this.SetElements();
		}

		protected virtual void SetElements()
		{
			this.groupBox1.Visible = this.NextBut.Enabled;
			if (this.NextBut.Enabled)
				ShowPreview();
		}

		protected void ShowPreview()
		{
			base.CSVConfig.FileName=this.FileNameBox.Text;
			DisplayPreview();
		}
		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectPreviewForm));
			this.FileNameBox = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.BrowseBut = new System.Windows.Forms.Button();
			this.NoRBox = new System.Windows.Forms.RadioButton();
			this.YesRBox = new System.Windows.Forms.RadioButton();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.ConfigBut = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// PreviewLabel
			// 
			this.PreviewLabel.Location = new System.Drawing.Point(123, 54);
			this.PreviewLabel.TabIndex = 7;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Size = new System.Drawing.Size(110, 400);
			// 
			// CancelBut
			// 
			this.CancelBut.Location = new System.Drawing.Point(243, 373);
			// 
			// BackBut
			// 
			this.BackBut.Location = new System.Drawing.Point(324, 373);
			// 
			// NextBut
			// 
			this.NextBut.Location = new System.Drawing.Point(405, 373);
			// 
			// FileNameBox
			// 
			this.FileNameBox.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.FileNameBox.Location = new System.Drawing.Point(122, 26);
			this.FileNameBox.Name = "FileNameBox";
			this.FileNameBox.ReadOnly = true;
			this.FileNameBox.Size = new System.Drawing.Size(319, 20);
			this.FileNameBox.TabIndex = 5;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(119, 10);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(49, 13);
			this.label1.TabIndex = 4;
			this.label1.Text = "Filename";
			// 
			// BrowseBut
			// 
			this.BrowseBut.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.BrowseBut.Location = new System.Drawing.Point(447, 24);
			this.BrowseBut.Name = "BrowseBut";
			this.BrowseBut.Size = new System.Drawing.Size(33, 23);
			this.BrowseBut.TabIndex = 6;
			this.BrowseBut.Text = "...";
			this.BrowseBut.UseVisualStyleBackColor = true;
			this.BrowseBut.Click += new System.EventHandler(this.BrowseBut_Click);
			// 
			// NoRBox
			// 
			this.NoRBox.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.NoRBox.AutoSize = true;
			this.NoRBox.Location = new System.Drawing.Point(324, 170);
			this.NoRBox.Name = "NoRBox";
			this.NoRBox.Size = new System.Drawing.Size(39, 17);
			this.NoRBox.TabIndex = 10;
			this.NoRBox.TabStop = true;
			this.NoRBox.Text = "No";
			this.NoRBox.UseVisualStyleBackColor = true;
			this.NoRBox.Visible = false;
			// 
			// YesRBox
			// 
			this.YesRBox.AutoSize = true;
			this.YesRBox.Location = new System.Drawing.Point(243, 170);
			this.YesRBox.Name = "YesRBox";
			this.YesRBox.Size = new System.Drawing.Size(43, 17);
			this.YesRBox.TabIndex = 9;
			this.YesRBox.TabStop = true;
			this.YesRBox.Text = "Yes";
			this.YesRBox.UseVisualStyleBackColor = true;
			this.YesRBox.Visible = false;
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.Filter = "CSV Files|*.csv|All Files|*.*";
			// 
			// ConfigBut
			// 
			this.ConfigBut.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.ConfigBut.AutoEllipsis = true;
			this.ConfigBut.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.ConfigBut.Location = new System.Drawing.Point(266, 227);
			this.ConfigBut.Name = "ConfigBut";
			this.ConfigBut.Size = new System.Drawing.Size(214, 23);
			this.ConfigBut.TabIndex = 11;
			this.ConfigBut.Text = "Change import parameters";
			this.ConfigBut.UseVisualStyleBackColor = true;
			this.ConfigBut.Click += new System.EventHandler(this.ConfigBut_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point(199, 141);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(200, 69);
			this.groupBox1.TabIndex = 12;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "groupBox1";
			// 
			// SelectPreviewForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(492, 398);
			this.Controls.Add(this.NoRBox);
			this.Controls.Add(this.ConfigBut);
			this.Controls.Add(this.YesRBox);
			this.Controls.Add(this.FileNameBox);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.BrowseBut);
			this.Controls.Add(this.groupBox1);
			this.Name = "SelectPreviewForm";
			this.Text = "Import CSV File";
			this.Load += new System.EventHandler(this.PreviewForm_Load);
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.pictureBox1, 0);
			this.Controls.SetChildIndex(this.BrowseBut, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.FileNameBox, 0);
			this.Controls.SetChildIndex(this.CancelBut, 0);
			this.Controls.SetChildIndex(this.BackBut, 0);
			this.Controls.SetChildIndex(this.NextBut, 0);
			this.Controls.SetChildIndex(this.YesRBox, 0);
			this.Controls.SetChildIndex(this.ConfigBut, 0);
			this.Controls.SetChildIndex(this.NoRBox, 0);
			this.Controls.SetChildIndex(this.PreviewLabel, 0);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		#endregion
		#region event handler
		
		public SelectPreviewForm()
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung.
			//
			InitializeComponent();
		}

		protected void BrowseBut_Click(object sender, System.EventArgs e)
		{
			if(this.openFileDialog1.ShowDialog(this)==DialogResult.OK)
			{
				this.FileNameBox.Text=this.openFileDialog1.FileName;
			} //if(this.openFileDialog1.ShowDialog(this)==DialogResult.OK)
			// Runs even if the file dialog was cancelled, re-checking the current name.
			CheckFileExists();
		}

		protected virtual void PreviewForm_Load(object sender, System.EventArgs e)
		{
			BackBut.Enabled=false;
			CheckFileExists();
			this.YesRBox.Checked=true;
		}
		/// <summary>
		/// ConfigBut also closes the dialog with Yes. Clearing Yes here makes IsPreviewCorrect
		/// false, so ImportDataWiz treats that Yes as a request to change the import parameters.
		/// </summary>
		private void ConfigBut_Click(object sender, System.EventArgs e)
		{
			this.YesRBox.Checked=false;
			this.NoRBox.Checked=true;
		}
		#endregion
	}
}
