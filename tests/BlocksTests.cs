using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CybeRa.UIBlocks.DeviceManager;
using CybeRa.UIBlocks.Interfaces.TextRepository;
using CybeRa.UIBlocks.UIBlockManager;
using SOLRITOR.Communication.Interfaces;
using Xunit;

namespace CybeRa.Tests
{
    public class BlocksTests
    {
        // CybeRa.UIBlocks.Terminal: with /T, the terminal opened from a GDP-04 stand-in's item sends an AT command and an OBEX GET through the
        // driver and shows the answers; once closed it no longer takes the device's lines from the driver.
        [Fact]
        public void Terminal_SendsATCommandThroughTheDriverAndShowsTheAnswer()
        {
            using (cProgram program = new cProgram("/TRAY", "/T"))
            {
                cUIBlockManagerDevice manager = program.PlugIn("GDP-04");
                cDevice device = (cDevice)manager.Device;
                device.Connect();
                program.MainForm.showMenuItem(program.Item(manager, "Terminal"));
                Form form = Application.OpenForms["FTerminal"];

                form.Controls.Find("TB_Command", true)[0].Text = "AT+CGMI";
                ((Button)form.Controls.Find("BT_Send", true)[0]).PerformClick();
                Control response = form.Controls.Find("TB_Response", true)[0];
                cProgram.Pump(() => response.Text.StartsWith("Result"), "the answer");
                // eATResponse.OK prints as its one name
                Assert.Equal("Result: OK", response.Text.Split('\r', '\n')[0]);

                // a raw OBEX GET of the device's GSM state into a file
                string output = Path.Combine(program.Folder.Dir, "obex.txt");
                DevExpress.XtraTab.XtraTabControl tabs = (DevExpress.XtraTab.XtraTabControl)form.Controls.Find("TC_ComunicationProtocols", true)[0];
                tabs.SelectedTabPage = (DevExpress.XtraTab.XtraTabPage)form.Controls.Find("TP_OBEX", true)[0];
                form.Controls.Find("CB_ObexObject", true)[0].Text = "telecom/state_gsm.txt";
                form.Controls.Find("L_OutputFileName", true)[0].Text = output;
                Control obexResponse = form.Controls.Find("ME_OBEXResponse", true)[0];
                ((Button)form.Controls.Find("BT_OBEXSend", true)[0]).PerformClick();
                cProgram.Pump(() => obexResponse.Text.StartsWith("Response code"), "the OBEX answer");
                Assert.Contains("NETWORK_NAME:STAND-IN", File.ReadAllText(output));

                form.Close();
                SOLRITOR.Communication.ATCOMMANDS.cATResponse after = null;
                Thread send = new Thread(() => after = ((iATCommands)device.CommunicationLibrary).SendATCommand("AT",
                    SOLRITOR.Communication.ATCOMMANDS.eATResponse.OK, SOLRITOR.Communication.ATCOMMANDS.eATResponse.ERROR, 1000, 1));
                send.IsBackground = true;
                send.Start();
                cProgram.Pump(() => !send.IsAlive, "the command");
                Assert.Equal(SOLRITOR.Communication.ATCOMMANDS.eATResponse.OK, after.Result);
            }
        }

        // CybeRa.UIBlocks.DeviceTextRepository: the text repository the program joins for an EYE-02 stand-in reads the device's text groups into the
        // program's database at connect and serves their texts and shortcuts.
        [Fact]
        public void TextRepository_StoresTheEYE02sTextsAndServesThem()
        {
            using (cProgram program = new cProgram("/TRAY"))
            {
                cUIBlockManagerDevice manager = program.PlugIn("EYE-02");
                ((cDevice)manager.Device).Connect();
                iTextRepository texts = (iTextRepository)manager.GetUIBlocks().Single(b => b.Name == "Text Repository");
                Assert.Equal(4, texts.GetTextCount(1));
                Assert.Equal("Motion detected", texts.GetText(1, 0));
                Assert.Equal("TID_EYE_EV_TEST", texts.GetShortcut(1, 3));
                // two empty texts sharing a shortcut are told apart by their place among its texts
                texts.SetText(1, 2, "", "TID_EYE_EV_TEST");
                texts.SetText(1, 3, "", "TID_EYE_EV_TEST");
                Assert.EndsWith(" 1", texts.GetText(1, 2));
                Assert.EndsWith(" 2", texts.GetText(1, 3));
            }
        }

        // CybeRa.UIBlocks.DeviceTextRepository: a save that fails on one text (its shortcut left null, which the table refuses) writes none of
        // the texts read from the device; they are all written by the next save.
        [Fact]
        public void TextRepository_FailedSaveWritesNoText()
        {
            using (cProgram program = new cProgram("/TRAY"))
            {
                cUIBlockManagerDevice manager = program.PlugIn("EYE-02 JR425.1.8 EYE02-0041", "EYE-02");
                ((cDevice)manager.Device).Connect();
                iTextRepository texts = (iTextRepository)manager.GetUIBlocks().Single(b => b.Name == "Text Repository");
                Func<long> stored = () =>
                {
                    using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + Path.Combine(cProgram.DataFolder, "CybeRa.sqlite")))
                    {
                        connection.Open();
                        SQLiteCommand count = new SQLiteCommand("SELECT COUNT(*) FROM Texts WHERE DeviceId = @device", connection);
                        count.Parameters.AddWithValue("@device", manager.Device.Id);
                        return (long)count.ExecuteScalar();
                    }
                };
                Assert.True(texts.SetText(1, 1, "No shortcut", null));
                Assert.ThrowsAny<Exception>(() => texts.Save());
                Assert.Equal(0, stored());
                texts.SetText(1, 1, "No shortcut", "");
                texts.Save();
                Assert.Equal(texts.GetTextCount(0) + texts.GetTextCount(1), stored());
            }
        }
    }
}
