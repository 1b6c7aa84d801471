using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SolriTor.File;
using Xunit;

namespace CybeRa.Tests
{
    public class CsvImportTests : IDisposable
    {
        readonly string file = Path.Combine(Path.GetTempPath(), "CsvImportTests_" + Guid.NewGuid().ToString("N") + ".csv");

        public CsvImportTests()
        {
            File.WriteAllText(file, "Name,Company,Phone\r\n\"Novak, Jan\",\"ACME, s.r.o.\",+420111222333\r\n\"Smith, Anna\",Widgets,+44123456\r\n");
        }

        public void Dispose()
        {
            File.Delete(file);
        }

        static T Find<T>(Form page, string name) where T : Control
        {
            return (T)page.Controls.Find(name, true).Single();
        }

        // Runs the wizard as the address book does (ImportDataWiz with the remembered header and
        // mapping); each page shown, the top modal form, is handed to answer.
        static bool RunWizard(ImportCSV import, string path, ref string header, ref string assign, Action<Form> answer)
        {
            Timer timer = new Timer { Interval = 200 };
            Form last = null;
            timer.Tick += delegate
            {
                Form page = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                if (page == null || page == last)
                    return;
                last = page;
                answer(page);
            };
            timer.Start();
            try
            {
                return import.ImportDataWiz(path, ref header, ref assign);
            }
            finally
            {
                timer.Dispose();
            }
        }

        // 006 job: file preview, then fields mapped to columns; the quoted fields keep the comma
        // inside, and the address book gets the header, the mapping and the file's settings back.
        [Fact]
        public void Wizard_PreviewAndMapping_GiveHeaderMappingAndSettings()
        {
            ImportCSV import = new ImportCSV { TextEng = new LangSupport.TextEngine() };
            string header = "", assign = "", firstCell = null;
            bool done = RunWizard(import, file, ref header, ref assign, delegate(Form page)
            {
                if (page is PreviewForm)
                {
                    DataGridView grid = Find<DataGridView>(page, "PreviewGrid");
                    firstCell = grid.Columns[0].HeaderText + "|" + grid.Rows[0].Cells[0].Value + "|" + grid.Rows[0].Cells[1].Value + "|" + grid.Rows.Count;
                    Find<Button>(page, "NextBut").PerformClick();
                }
                else if (page is MapForm)
                {
                    MapForm map = (MapForm)page;
                    map.FirstNameBox.SelectedIndex = 0;
                    map.CompanyNameBox.SelectedIndex = 1;
                    map.PhoneMobileBox.SelectedIndex = 2;
                    Find<Button>(page, "NextBut").PerformClick();
                }
            });

            Assert.True(done);
            Assert.Equal("Name|Novak, Jan|ACME, s.r.o.|2", firstCell);
            Assert.Equal("Name;Company;Phone", header);
            Assert.Equal("0,-1,1,-1,-1,2,-1,-1", assign);
            // as the address book reads the file afterwards
            Assert.Equal(CSVDelimiterType.Comma, import.CSVConfig.Delimiter);
            Assert.Equal(CSVEncloseType.Apostrophes, import.CSVConfig.Encloser);
            Assert.True(import.CSVConfig.FirstLineHeader);
        }

        // A special delimiter left empty is refused with a warning: no preview, Next stays disabled,
        // and Cancel leaves the remembered mapping as it was.
        [Fact]
        public void Wizard_EmptySpecialDelimiter_WarnsAndKeepsNextDisabled()
        {
            ImportCSV import = new ImportCSV { TextEng = new LangSupport.TextEngine() };
            string header = "Old", assign = "0", warning = null, afterWarning = null;
            bool done = RunWizard(import, file, ref header, ref assign, delegate(Form page)
            {
                if (page is PreviewForm)
                    Find<Button>(page, "ConfigBut").PerformClick();
                else if (page is DelimWizForm)
                    page.BeginInvoke((MethodInvoker)delegate
                    {
                        Find<RadioButton>(page, "SpecialRBut").PerformClick();
                        afterWarning = Find<Button>(page, "NextBut").Enabled + "|" + Find<DataGridView>(page, "PreviewGrid").Rows.Count;
                        Find<Button>(page, "CancelBut").PerformClick();
                    });
                else
                {
                    warning = page.Text;
                    page.Close();
                }
            });

            Assert.False(done);
            Assert.Equal("FL9000", warning);
            Assert.Equal("False|0", afterWarning);
            Assert.Equal("Old", header);
            Assert.Equal("0", assign);
        }
    }
}
