using SolriTor.File;

namespace CybeRa.UIBlocks.AddressBook
{
    public class JTImportCSV : ImportCSV
    {
        public JTImportCSV()
        {
        }

        /// <summary>
        /// Etablish the specified number of lines for on screen preview
        /// a lineCount parameter 0 or negative establish all lines with all columns.
        /// </summary>
        public bool GetPreviewData(CSVConfiguration CSVConfig, int aLineCount, out string[] Header, out CSVLine[] Data)
        {
            return PreviewData(CSVConfig, aLineCount, out Header, out Data);
        }

        //
        // PROTECTED MEMBERS
        //
        /// <summary>
        /// Etablish the specified number of lines for on screen preview
        /// a lineCount parameter 0 or negative establish all lines with all columns.
        /// </summary>
        protected bool PreviewData(CSVConfiguration CSVConfig, int aLineCount, out string[] Header, out CSVLine[] Data)
        {
            bool bResult = true;



            // this procedure provides only the DataLines. they must be return in the parameter.
            // scanning the DataLines[i] gives the items[j].
            string[] splitChar = new string[1];
            string encloser = string.Empty;

            // Set before ImportData so the first line is read as the header or as data, as the
            // configuration says.
            FirstLineHeader = CSVConfig.FirstLineHeader;

            switch (CSVConfig.Delimiter)
            {
                case CSVDelimiterType.Semicolon:
                    splitChar[0] = ";";
                    break;
                case CSVDelimiterType.Comma:
                    splitChar[0] = ",";
                    break;
                case CSVDelimiterType.Tab:
                    splitChar[0] = "\t";
                    break;
                case CSVDelimiterType.Special:
                    splitChar[0] = CSVConfig.SpecialDelimiter;
                    break;
                case CSVDelimiterType.Space:
                // Any delimiter type not listed, including Space, splits on a single space.
                default:
                    splitChar[0] = " ";
                    break;
            }

            switch (CSVConfig.Encloser)
            {
                case CSVEncloseType.DoubleQuoted:
                    encloser = "\"";
                    break;
                // Square brackets are not handled here; they are treated like no encloser.
                case CSVEncloseType.Square:
                case CSVEncloseType.None:
                default:
                    encloser = string.Empty;
                    break;
            }

            // Process Data Line with simple copy
            ProcessDataLine savedProcess = DataLineProcess;
            DataLineProcess = new ProcessDataLine(ProcessData);
            bool bImportSuccess = false;

            bImportSuccess = ImportData(CSVConfig.FileName, splitChar, encloser, aLineCount);
            if (bImportSuccess == true)
            {
                Header = ColumnHeaders;
                if (DataLines.Capacity > 0)
                {
                    Data = new CSVLine[DataLines.Count];
                    int lineIndex = 0;
                    foreach (CSVLine cs in DataLines)
                    {
                        Data[lineIndex++] = cs;
                    }
                }
                else
                {
                    Data = null;
                }
            }
            else
            {
                Header = null;
                Data = null;
                bResult = false;
            }

            // restore last state of process
            DataLineProcess = savedProcess;

            return bResult;
        }
    }

}
