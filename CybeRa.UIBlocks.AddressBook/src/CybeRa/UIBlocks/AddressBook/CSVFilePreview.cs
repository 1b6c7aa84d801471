/*
 * Shows a preview of CSV lines in a grid. DisplayPreview passes CSVConfig and a line count to the
 * GetData delegate, builds a table of text columns from the header and lines it returns, and binds
 * that table to the grid. CSVConfig and GetData must both be set first. If either is null, or
 * GetData returns false, an empty table is bound and the grid is cleared.
 */
using System.Data;
using SolriTor.File;

namespace CybeRa.UIBlocks.AddressBook
{
    /// <summary>
    /// The first lines of a CSV file as the import wizard reads them with its current settings
    /// (CSVConfig), through GetData: a caption and a table of the columns.
    /// </summary>
    public partial class CSVFilePreview : DevExpress.XtraEditors.XtraUserControl
    {
        private CSVConfiguration _CSVConfig;
        private GetPreviewDataEx _GetData;

        public CSVFilePreview()
        {
            InitializeComponent();
        }

        public CSVConfiguration CSVConfig
        {
            get { return _CSVConfig; }
            set { _CSVConfig = value; }
        }

        public GetPreviewDataEx GetData
        {
            get { return _GetData; }
            set { _GetData = value; }
        }

        public string PreviewLabel
        {
            get { return previewLabel.Text; }
            set { previewLabel.Text = value; }
        }

        /// <summary>
        /// Reads aLineCount lines of CSVConfig's file and shows them; columns without a header are
        /// numbered.
        /// </summary>
        public void DisplayPreview(int aLineCount)
        {
            string[] header;
            CSVLine[] data;
            DataTable table = new DataTable();
            if (_GetData != null && _CSVConfig != null && _GetData(_CSVConfig, aLineCount, out header, out data))
            {
                // The column count is the wider of the header and the widest line. For example,
                // two header names and a three-field line give three columns, and the third is
                // named "3".
                int columns = (header != null) ? header.Length : 0;
                if (data != null)
                {
                    foreach (CSVLine line in data)
                    {
                        if (line != null && line.fields != null && line.fields.Length > columns)
                            columns = line.fields.Length;
                    }
                }
                for (int i = 0; i < columns; i++)
                {
                    string name = (header != null && i < header.Length && !string.IsNullOrEmpty(header[i])) ? header[i] : (i + 1).ToString();
                    // Duplicate names get trailing spaces until they are unique, so two "Name"
                    // headers become "Name" and "Name ".
                    while (table.Columns.Contains(name))
                        name += " ";
                    table.Columns.Add(name, typeof(string));
                }
                if (data != null)
                {
                    foreach (CSVLine line in data)
                    {
                        // A line with fewer fields than there are columns fills only the leading
                        // columns.
                        if (line != null && line.fields != null)
                            table.Rows.Add((object[])line.fields);
                    }
                }
            }
            // The old columns are removed before rebinding, so PopulateColumns builds them from
            // the new table only.
            gridView.Columns.Clear();
            gridControl.DataSource = table;
            gridView.PopulateColumns();
        }
    }
}
