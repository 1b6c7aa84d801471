namespace SolriTor.File
{
	partial class EncloseWizForm
	{
		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EncloseWizForm));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.NothingRBut = new System.Windows.Forms.RadioButton();
			this.DoublequoteRBut = new System.Windows.Forms.RadioButton();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Size = new System.Drawing.Size(110, 400);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.NothingRBut);
			this.groupBox1.Controls.Add(this.DoublequoteRBut);
			this.groupBox1.Location = new System.Drawing.Point(122, 78);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(358, 67);
			this.groupBox1.TabIndex = 9;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Select encloser";
			// 
			// NothingRBut
			// 
			this.NothingRBut.AutoSize = true;
			this.NothingRBut.Location = new System.Drawing.Point(132, 30);
			this.NothingRBut.Name = "NothingRBut";
			this.NothingRBut.Size = new System.Drawing.Size(62, 17);
			this.NothingRBut.TabIndex = 7;
			this.NothingRBut.TabStop = true;
			this.NothingRBut.Text = "Nothing";
			this.NothingRBut.UseVisualStyleBackColor = true;
			this.NothingRBut.Click += new System.EventHandler(this.NothingRBut_Click);
			// 
			// DoublequoteRBut
			// 
			this.DoublequoteRBut.AutoSize = true;
			this.DoublequoteRBut.Location = new System.Drawing.Point(208, 30);
			this.DoublequoteRBut.Name = "DoublequoteRBut";
			this.DoublequoteRBut.Size = new System.Drawing.Size(100, 17);
			this.DoublequoteRBut.TabIndex = 8;
			this.DoublequoteRBut.TabStop = true;
			this.DoublequoteRBut.Text = "Doublequote (\")";
			this.DoublequoteRBut.UseVisualStyleBackColor = true;
			this.DoublequoteRBut.Click += new System.EventHandler(this.DoublequoteRBut_Click);
			// 
			// EncloseWizForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(492, 398);
			this.Controls.Add(this.groupBox1);
			this.Name = "EncloseWizForm";
			this.Text = "Configuration of CSV File (2/3)";
			this.Load += new System.EventHandler(this.EncloseWizForm_Load);
			this.Controls.SetChildIndex(this.groupBox1, 0);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton NothingRBut;
		private System.Windows.Forms.RadioButton DoublequoteRBut;
	}
}
