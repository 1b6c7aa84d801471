namespace SolriTor.File
{
	partial class CSVPreviewWizForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.PreviewLabel = new System.Windows.Forms.Label();
			this.PreviewGrid = new System.Windows.Forms.DataGridView();
			this.CancelBut = new System.Windows.Forms.Button();
			this.BackBut = new System.Windows.Forms.Button();
			this.NextBut = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PreviewGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(110, 398);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// PreviewLabel
			// 
			this.PreviewLabel.AutoSize = true;
			this.PreviewLabel.Location = new System.Drawing.Point(122, 190);
			this.PreviewLabel.Name = "PreviewLabel";
			this.PreviewLabel.Size = new System.Drawing.Size(68, 13);
			this.PreviewLabel.TabIndex = 1;
			this.PreviewLabel.Text = "File Contents";
			// 
			// PreviewGrid
			// 
			this.PreviewGrid.AllowUserToAddRows = false;
			this.PreviewGrid.AllowUserToDeleteRows = false;
			this.PreviewGrid.Location = new System.Drawing.Point(122, 208);
			this.PreviewGrid.Name = "PreviewGrid";
			this.PreviewGrid.ReadOnly = true;
			this.PreviewGrid.RowHeadersVisible = false;
			this.PreviewGrid.Size = new System.Drawing.Size(358, 150);
			this.PreviewGrid.TabIndex = 2;
			// 
			// CancelBut
			// 
			this.CancelBut.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelBut.Location = new System.Drawing.Point(243, 367);
			this.CancelBut.Name = "CancelBut";
			this.CancelBut.Size = new System.Drawing.Size(75, 23);
			this.CancelBut.TabIndex = 3;
			this.CancelBut.Text = "Cancel";
			this.CancelBut.UseVisualStyleBackColor = true;
			// 
			// BackBut
			// 
			this.BackBut.DialogResult = System.Windows.Forms.DialogResult.No;
			this.BackBut.Location = new System.Drawing.Point(324, 367);
			this.BackBut.Name = "BackBut";
			this.BackBut.Size = new System.Drawing.Size(75, 23);
			this.BackBut.TabIndex = 4;
			this.BackBut.Text = "< Back";
			this.BackBut.UseVisualStyleBackColor = true;
			// 
			// NextBut
			// 
			this.NextBut.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.NextBut.Enabled = false;
			this.NextBut.Location = new System.Drawing.Point(405, 367);
			this.NextBut.Name = "NextBut";
			this.NextBut.Size = new System.Drawing.Size(75, 23);
			this.NextBut.TabIndex = 5;
			this.NextBut.Text = "Next >";
			this.NextBut.UseVisualStyleBackColor = true;
			// 
			// CSVPreviewWizForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.CancelBut;
			this.ClientSize = new System.Drawing.Size(492, 398);
			this.Controls.Add(this.NextBut);
			this.Controls.Add(this.BackBut);
			this.Controls.Add(this.CancelBut);
			this.Controls.Add(this.PreviewGrid);
			this.Controls.Add(this.PreviewLabel);
			this.Controls.Add(this.pictureBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CSVPreviewWizForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Import CSV File";
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PreviewGrid)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		protected System.Windows.Forms.PictureBox pictureBox1;
		protected System.Windows.Forms.Label PreviewLabel;
		protected System.Windows.Forms.DataGridView PreviewGrid;
		protected System.Windows.Forms.Button CancelBut;
		protected System.Windows.Forms.Button BackBut;
		protected System.Windows.Forms.Button NextBut;
	}
}
