using System;
using System.Windows.Forms;

namespace SolriTor.File
{
	/// <summary>
	/// Last wizard page: each address book field gets the column it is read from. ImportCSV fills
	/// the lists with the column headers before the page is shown and reads SelectedIndex back
	/// (-1 for none).
	/// </summary>
	public partial class MapForm : CSVPreviewWizForm
	{
		public MapForm()
		{
			InitializeComponent();
		}

		private void InitFormTexts()
		{
			this.Text=this.TextEng.GetText("FL0501");
			this.FirstNameLabel.Text=this.TextEng.GetText("FL0504");
			this.LastNameLabel.Text=this.TextEng.GetText("FL0505");
			this.CompanyNameLabel.Text=this.TextEng.GetText("FL0506");
			this.PhoneHomeLabel.Text=this.TextEng.GetText("FL0507");
			this.PhoneWorkLabel.Text=this.TextEng.GetText("FL0508");
			this.PhoneMobileLabel.Text=this.TextEng.GetText("FL0509");
			this.NoteLabel.Text=this.TextEng.GetText("FL0510");
			this.RingToneLabel.Text=this.TextEng.GetText("FL0503");
			this.PreviewLabel.Text=this.TextEng.GetText("FL0105");
			this.CancelBut.Text=this.TextEng.GetText("FL0001");
			this.BackBut.Text=this.TextEng.GetText("FL0002");
			this.NextBut.Text=this.TextEng.GetText("FL0003");
		}

		#region Event handling
		private void MapForm_Load(object sender, System.EventArgs e)
		{
			InitFormTexts();
			this.NextBut.Enabled=true;
			DisplayPreview();
		}
		#endregion
	}
}
