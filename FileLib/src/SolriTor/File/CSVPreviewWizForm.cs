using System;
using System.Drawing;
using System.Windows.Forms;

namespace SolriTor.File
{
	/// <summary>
	/// Base of the CSV import wizard pages: the banner, a preview of the file's first lines and
	/// Cancel, Back and Next, which close the page with Cancel, No and Yes. A page edits CSVConfig;
	/// the preview reads the file with it through GetData.
	/// </summary>
	public partial class CSVPreviewWizForm : Form
	{
		private CSVConfiguration _CSVConfig;

		/// <summary>
		/// Reads the preview lines; ImportCSV sets it before each page is shown.
		/// </summary>
		public GetPreviewData GetData;

		public LangSupport.TextEngineSimple TextEng;

		#region properties
		public CSVConfiguration CSVConfig
		{
			get
			{
				return _CSVConfig;
			}
			set
			{
				_CSVConfig=value;
			}
		}

		public Image Banner
		{
			get
			{
				return pictureBox1.Image;
			}
			set
			{
				pictureBox1.Image=value;
			}
		}
		#endregion

		public CSVPreviewWizForm()
		{
			InitializeComponent();
			_CSVConfig=new CSVConfiguration();
		}

		/// <summary>
		/// Reads the head of the file with CSVConfig and shows it: the headers as columns, each
		/// line as a row. Next goes on only when the file could be read into at least a header,
		/// which the mapping page lists; otherwise the preview stays empty.
		/// </summary>
		public void DisplayPreview()
		{
			string[] Header;
			CSVLine[] Data;
			PreviewGrid.Rows.Clear();
			PreviewGrid.Columns.Clear();
			if(GetData==null)
				return;
			NextBut.Enabled=GetData(CSVConfig, out Header, out Data) && Header!=null;
			if(!NextBut.Enabled)
				return;
			foreach(string text in Header)
				PreviewGrid.Columns.Add(string.Empty, text);
			if(Data!=null)
			{
				foreach(CSVLine line in Data)
				{
					// a line may hold more fields than the header names
					while(PreviewGrid.Columns.Count<line.fields.Length)
						PreviewGrid.Columns.Add(string.Empty, string.Empty);
					PreviewGrid.Rows.Add(line.fields);
				}
			}
		}
	}
}
