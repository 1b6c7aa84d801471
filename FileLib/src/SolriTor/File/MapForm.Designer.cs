namespace SolriTor.File
{
	partial class MapForm
	{
		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MapForm));
			this.FirstNameLabel = new System.Windows.Forms.Label();
			this.FirstNameBox = new System.Windows.Forms.ComboBox();
			this.LastNameLabel = new System.Windows.Forms.Label();
			this.LastNameBox = new System.Windows.Forms.ComboBox();
			this.CompanyNameLabel = new System.Windows.Forms.Label();
			this.CompanyNameBox = new System.Windows.Forms.ComboBox();
			this.PhoneHomeLabel = new System.Windows.Forms.Label();
			this.PhoneHomeBox = new System.Windows.Forms.ComboBox();
			this.PhoneWorkLabel = new System.Windows.Forms.Label();
			this.PhoneWorkBox = new System.Windows.Forms.ComboBox();
			this.PhoneMobileLabel = new System.Windows.Forms.Label();
			this.PhoneMobileBox = new System.Windows.Forms.ComboBox();
			this.NoteLabel = new System.Windows.Forms.Label();
			this.NoteBox = new System.Windows.Forms.ComboBox();
			this.RingToneLabel = new System.Windows.Forms.Label();
			this.RingToneBox = new System.Windows.Forms.ComboBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Size = new System.Drawing.Size(110, 400);
			// 
			// FirstNameLabel
			// 
			this.FirstNameLabel.AutoSize = true;
			this.FirstNameLabel.Location = new System.Drawing.Point(122, 15);
			this.FirstNameLabel.Name = "FirstNameLabel";
			this.FirstNameLabel.TabIndex = 6;
			this.FirstNameLabel.Text = "First name";
			// 
			// FirstNameBox
			// 
			this.FirstNameBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.FirstNameBox.Location = new System.Drawing.Point(260, 12);
			this.FirstNameBox.Name = "FirstNameBox";
			this.FirstNameBox.Size = new System.Drawing.Size(220, 21);
			this.FirstNameBox.TabIndex = 7;
			// 
			// LastNameLabel
			// 
			this.LastNameLabel.AutoSize = true;
			this.LastNameLabel.Location = new System.Drawing.Point(122, 37);
			this.LastNameLabel.Name = "LastNameLabel";
			this.LastNameLabel.TabIndex = 8;
			this.LastNameLabel.Text = "Last name";
			// 
			// LastNameBox
			// 
			this.LastNameBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.LastNameBox.Location = new System.Drawing.Point(260, 34);
			this.LastNameBox.Name = "LastNameBox";
			this.LastNameBox.Size = new System.Drawing.Size(220, 21);
			this.LastNameBox.TabIndex = 9;
			// 
			// CompanyNameLabel
			// 
			this.CompanyNameLabel.AutoSize = true;
			this.CompanyNameLabel.Location = new System.Drawing.Point(122, 59);
			this.CompanyNameLabel.Name = "CompanyNameLabel";
			this.CompanyNameLabel.TabIndex = 10;
			this.CompanyNameLabel.Text = "Company";
			// 
			// CompanyNameBox
			// 
			this.CompanyNameBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CompanyNameBox.Location = new System.Drawing.Point(260, 56);
			this.CompanyNameBox.Name = "CompanyNameBox";
			this.CompanyNameBox.Size = new System.Drawing.Size(220, 21);
			this.CompanyNameBox.TabIndex = 11;
			// 
			// PhoneHomeLabel
			// 
			this.PhoneHomeLabel.AutoSize = true;
			this.PhoneHomeLabel.Location = new System.Drawing.Point(122, 81);
			this.PhoneHomeLabel.Name = "PhoneHomeLabel";
			this.PhoneHomeLabel.TabIndex = 12;
			this.PhoneHomeLabel.Text = "Phone (home)";
			// 
			// PhoneHomeBox
			// 
			this.PhoneHomeBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.PhoneHomeBox.Location = new System.Drawing.Point(260, 78);
			this.PhoneHomeBox.Name = "PhoneHomeBox";
			this.PhoneHomeBox.Size = new System.Drawing.Size(220, 21);
			this.PhoneHomeBox.TabIndex = 13;
			// 
			// PhoneWorkLabel
			// 
			this.PhoneWorkLabel.AutoSize = true;
			this.PhoneWorkLabel.Location = new System.Drawing.Point(122, 103);
			this.PhoneWorkLabel.Name = "PhoneWorkLabel";
			this.PhoneWorkLabel.TabIndex = 14;
			this.PhoneWorkLabel.Text = "Phone (work)";
			// 
			// PhoneWorkBox
			// 
			this.PhoneWorkBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.PhoneWorkBox.Location = new System.Drawing.Point(260, 100);
			this.PhoneWorkBox.Name = "PhoneWorkBox";
			this.PhoneWorkBox.Size = new System.Drawing.Size(220, 21);
			this.PhoneWorkBox.TabIndex = 15;
			// 
			// PhoneMobileLabel
			// 
			this.PhoneMobileLabel.AutoSize = true;
			this.PhoneMobileLabel.Location = new System.Drawing.Point(122, 125);
			this.PhoneMobileLabel.Name = "PhoneMobileLabel";
			this.PhoneMobileLabel.TabIndex = 16;
			this.PhoneMobileLabel.Text = "Phone (mobile)";
			// 
			// PhoneMobileBox
			// 
			this.PhoneMobileBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.PhoneMobileBox.Location = new System.Drawing.Point(260, 122);
			this.PhoneMobileBox.Name = "PhoneMobileBox";
			this.PhoneMobileBox.Size = new System.Drawing.Size(220, 21);
			this.PhoneMobileBox.TabIndex = 17;
			// 
			// NoteLabel
			// 
			this.NoteLabel.AutoSize = true;
			this.NoteLabel.Location = new System.Drawing.Point(122, 147);
			this.NoteLabel.Name = "NoteLabel";
			this.NoteLabel.TabIndex = 18;
			this.NoteLabel.Text = "Note";
			// 
			// NoteBox
			// 
			this.NoteBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.NoteBox.Location = new System.Drawing.Point(260, 144);
			this.NoteBox.Name = "NoteBox";
			this.NoteBox.Size = new System.Drawing.Size(220, 21);
			this.NoteBox.TabIndex = 19;
			// 
			// RingToneLabel
			// 
			this.RingToneLabel.AutoSize = true;
			this.RingToneLabel.Location = new System.Drawing.Point(122, 169);
			this.RingToneLabel.Name = "RingToneLabel";
			this.RingToneLabel.TabIndex = 20;
			this.RingToneLabel.Text = "Ring tone";
			// 
			// RingToneBox
			// 
			this.RingToneBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.RingToneBox.Location = new System.Drawing.Point(260, 166);
			this.RingToneBox.Name = "RingToneBox";
			this.RingToneBox.Size = new System.Drawing.Size(220, 21);
			this.RingToneBox.TabIndex = 21;
			// 
			// MapForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(492, 398);
			this.Controls.Add(this.FirstNameLabel);
			this.Controls.Add(this.FirstNameBox);
			this.Controls.Add(this.LastNameLabel);
			this.Controls.Add(this.LastNameBox);
			this.Controls.Add(this.CompanyNameLabel);
			this.Controls.Add(this.CompanyNameBox);
			this.Controls.Add(this.PhoneHomeLabel);
			this.Controls.Add(this.PhoneHomeBox);
			this.Controls.Add(this.PhoneWorkLabel);
			this.Controls.Add(this.PhoneWorkBox);
			this.Controls.Add(this.PhoneMobileLabel);
			this.Controls.Add(this.PhoneMobileBox);
			this.Controls.Add(this.NoteLabel);
			this.Controls.Add(this.NoteBox);
			this.Controls.Add(this.RingToneLabel);
			this.Controls.Add(this.RingToneBox);
			this.Name = "MapForm";
			this.Text = "CSV-Column Binding";
			this.Load += new System.EventHandler(this.MapForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label FirstNameLabel;
		public System.Windows.Forms.ComboBox FirstNameBox;
		private System.Windows.Forms.Label LastNameLabel;
		public System.Windows.Forms.ComboBox LastNameBox;
		private System.Windows.Forms.Label CompanyNameLabel;
		public System.Windows.Forms.ComboBox CompanyNameBox;
		private System.Windows.Forms.Label PhoneHomeLabel;
		public System.Windows.Forms.ComboBox PhoneHomeBox;
		private System.Windows.Forms.Label PhoneWorkLabel;
		public System.Windows.Forms.ComboBox PhoneWorkBox;
		private System.Windows.Forms.Label PhoneMobileLabel;
		public System.Windows.Forms.ComboBox PhoneMobileBox;
		private System.Windows.Forms.Label NoteLabel;
		public System.Windows.Forms.ComboBox NoteBox;
		private System.Windows.Forms.Label RingToneLabel;
		public System.Windows.Forms.ComboBox RingToneBox;
	}
}
