/*
 * Second CSV wizard page, where the encloser is chosen: the radio buttons are set from
 * CSVConfig.Encloser when the page loads, and each click writes the choice back and redraws the
 * preview. TextEng must be set before the form loads, since the texts are read from it then.
 */
using System;
using System.Windows.Forms;

namespace SolriTor.File
{
	/// <summary>
	/// Second configuration page, where the field encloser is picked. The choice is written into
	/// CSVConfig, which the base form uses to draw the preview.
	/// </summary>
	public partial class EncloseWizForm : CSVPreviewWizForm
	{
		public EncloseWizForm()
		{
			InitializeComponent();
		}

		private void InitFormTexts()
		{
			this.groupBox1.Text=this.TextEng.GetText("FL0302");
			this.NothingRBut.Text=this.TextEng.GetText("FL0303");
			this.DoublequoteRBut.Text=this.TextEng.GetText("FL0304");
			this.Text=this.TextEng.GetText("FL0301");
			this.PreviewLabel.Text=this.TextEng.GetText("FL0105");
			this.CancelBut.Text=this.TextEng.GetText("FL0001");
			this.BackBut.Text=this.TextEng.GetText("FL0002");
			this.NextBut.Text=this.TextEng.GetText("FL0003");
		}

		#region Event handling
		private void EncloseWizForm_Load(object sender, System.EventArgs e)
		{
			InitFormTexts();
			// Next is enabled first so that SetElements draws the preview; DisplayPreview then
			// sets Next from whether the file can be read, unless GetData is unset.
			this.NextBut.Enabled=true;
			SetElements();
		}

		private void NothingRBut_Click(object sender, System.EventArgs e)
		{
			SelectEncloser();
			DisplayPreview();
		}

		private void DoublequoteRBut_Click(object sender, System.EventArgs e)
		{
			SelectEncloser();
			DisplayPreview();
		}
		#endregion

		#region Internal methods
		protected void SetElements()
		{
			NothingRBut.Checked=CSVConfig.Encloser==CSVEncloseType.Nothing;
			DoublequoteRBut.Checked=CSVConfig.Encloser==CSVEncloseType.Doublequote;
			if(this.NextBut.Enabled)
				DisplayPreview();
		}

		private void SelectEncloser()
		{
			// When neither button is checked, the encloser keeps its earlier value.
			if(NothingRBut.Checked)
				CSVConfig.Encloser=CSVEncloseType.Nothing;
			if(DoublequoteRBut.Checked)
				CSVConfig.Encloser=CSVEncloseType.Doublequote;
		}
		#endregion
	}
}
