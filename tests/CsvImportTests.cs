using System.IO;
using System.Linq;
using System.Windows.Forms;
using CybeRa.UIBlocks.AddressBook;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.DeviceManager;
using CybeRa.UIBlocks.UIBlockManager;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace CybeRa.Tests
{
    // CybeRa.UIBlocks.AddressBook's CSV import in the program: the contacts page's import wizard reads a CSV file (its preview, then its columns
    // given to the contact's fields) into the device.
    public class CsvImportTests
    {
        // CybeRa.UIBlocks.AddressBook's CSV export: a field holding a double quote is written with the quote doubled, as CSV readers take it.
        [Fact]
        public void CsvExport_DoublesAQuoteInAField()
        {
            JTAddressBookItem item = new JTAddressBookItem();
            item.FirstName = "Jan";
            item.LastName = "Novak";
            item.Company = "Novak \"Tools\", s.r.o.";
            string line = new CSV(item, SOLRITOR.Communication.OBEX.eFormatedNameOrder.FirstName_LastName).Export();
            Assert.Contains(",\"Novak \"\"Tools\"\", s.r.o.\",", line);
        }

        // _byHand: the CSV's structure set on the wizard's own pages, its encloser "Doublequote (\")", not the preselection accepted
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void CsvImport_WritesTheFilesContactsIntoTheDevice(bool _byHand)
        {
            using (cProgram program = new cProgram("/TRAY"))
            {
                cUIBlockManagerDevice device = program.PlugIn("GDP-04");
                Control page = program.Open(device, "JT_AB0101");
                GridView view = (GridView)((GridControl)page.Controls.Find("gridControl", true).Single()).MainView;
                // the device's book read first, as a user waits for it
                iAddressBookEngineInterface book = device.GetUIBlocks().OfType<cAddressBookUIBlock>().Single();
                cProgram.Pump(() => program.Folder.Output.Contains("OBEX GET telecom/pb") && !book.IsAddressBookBusy(), "the contacts read");
                string file = Path.Combine(program.Folder.Dir, "contacts.csv");
                File.WriteAllText(file, "Mobile,Surname,Name\r\n+420777888,Kral,Dana\r\n+420777999,\"Cerny, ml.\",Petr\r\n");

                AddressBookTests.wizard(page, 0, 1, file, (control, next) =>
                {
                    // the preview's settings accepted, or delimiter (comma), encloser and header set by hand; the fields' columns
                    if (_byHand)
                    {
                        ((RadioGroup)control("CSVPreviewGroup")).SelectedIndex = 1;
                        next();
                        next();
                        ((RadioGroup)control("encloserRG")).SelectedIndex = 1;
                        next();
                    }
                    next();
                    ((ComboBoxEdit)control("firstNameCB")).SelectedIndex = 2;
                    ((ComboBoxEdit)control("lastNameCB")).SelectedIndex = 1;
                    ((ComboBoxEdit)control("phoneMobileCB")).SelectedIndex = 0;
                    next();
                });
                cProgram.Pump(() => program.printed(" added: ") == 2, "the contacts written");
                Assert.Contains("N;CHARSET=UTF-8:Cerny, ml.;Petr", program.Folder.Output);
                Assert.Contains("+420777888", program.Folder.Output.Split('\n').Single(l => l.Contains("Kral;Dana")));
                cProgram.Pump(() => Enumerable.Range(0, view.RowCount).Any(r => (string)view.GetRowCellValue(r, "FULL_NAME") == "Dana Kral"), "Dana listed");
            }
        }
    }
}
