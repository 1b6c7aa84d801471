using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CybeRa.UIBlocks.DeviceManager;
using CybeRa.UIBlocks.DeviceTextRepository;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.Interfaces.Log;
using CybeRa.UIBlocks.UIBlockManager;
using CybeRa.UIBlocks.TextManager;
using SOLRITOR.Communication.Interfaces;
using Xunit;

namespace CybeRa.Tests
{
    // 032: with /T, the terminal of a connected GDP-04 stand-in sends a command through the driver and shows the answer.
    public class BlocksTests_Terminal
    {
        [Fact]
        public void Terminal_SendsATCommandThroughTheDriverAndShowsTheAnswer()
        {
            using (cProgram program = new cProgram("/TRAY", "/T"))
            {
                program.Folder.PlugIn("GDP-04");
                cUIBlockManagerDevice manager = program.Device("GDP-04");
                cDevice device = (cDevice)manager.Device;
                device.Connect();
                Assert.True(device.Connected);
                cMenuItem item = ((iWindowInterface)manager.GetUIBlocks().Single(b => b.Name == "Terminal")).MenuItemList[0];
                Assert.True(item.Visible);
                program.MainForm.showMenuItem(item);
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

                // a closed terminal no longer takes the device's monitor lines: the driver still answers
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
    }

    // 033: the call-store test block is ready, with the test tools on, once the frame and a call store that can delete
    // calls are joined; asked before (while the tree is rebuilt) it says no instead of throwing.
    public class BlocksTests_CallStoreTest
    {
        [Fact]
        public void CallStoreTestBlock_ReadyOnlyWithFrameAndAdvancedCallStore()
        {
            CybeRa.UIBlocks.Test.cTESTUIBlock block = new CybeRa.UIBlocks.Test.cTESTUIBlock();
            Assert.False(block.Ready);
            block.SetRequestedInterface(cBlocksDouble<iApplicationFrameInterface>.Make(c => c.MethodName == "get_ShowTestTools"));
            Assert.False(block.Ready);
            block.SetRequestedInterface(cBlocksDouble<iCallStoreAdvanced>.Make(c => null));
            Assert.True(block.Ready);
        }
    }

    // 024: the text repository block loads the device's text groups (iTexts) into its SQLite table; a later
    // start without a live device serves them from the table, an empty text by its shortcut's translation.
    public class BlocksTests_TextRepository
    {
        class cTexts : iTexts
        {
            public cZeroTextGroup GetZeroTextGroup() { return new cZeroTextGroup(new ArrayList { "TEXTS", "1.0", "0,3" }); }
            public cTextGroup GetTextGroup(ushort _groupId, bool _shortcuts)
            {
                Assert.Equal(3, _groupId);
                return new cTextGroup(_shortcuts ? new ArrayList { "ZONES", "", "JT_ZONE" } : new ArrayList { "ZONES", "Kitchen", "" }, _groupId);
            }
        }

        static cTextRepositoryUIBlock startBlock(string _database, eLineState _lineState, object _interface)
        {
            cTextRepositoryUIBlock block = new cTextRepositoryUIBlock();
            block.ApplicationDatabaseConnectionString = "Data Source=" + _database;
            block.SetDevice(cBlocksDouble<iDevice>.Make(c =>
                c.MethodName == "get_Connected" ? (object)true : c.MethodName == "get_LineState" ? (object)_lineState : c.MethodName == "get_Id" ? (object)7 : null));
            block.SetRequestedInterface(_interface);
            block.Start();
            return block;
        }

        [Fact]
        public void TextRepository_StoresDeviceTextsAndReadsThemBackFromTheTable()
        {
            string database = Path.Combine(Path.GetTempPath(), "BlocksTests_Texts_" + Guid.NewGuid().ToString("N") + ".sqlite");
            try
            {
                cTextRepositoryUIBlock block = startBlock(database, eLineState.ONLINE, new cTexts());
                Assert.True(block.Ready);
                Assert.True(block.Load());
                block.Stop();

                iTextManager textManager = cBlocksDouble<iTextManager>.Make(c => c.MethodName == "GetText" ? "Zone" : null);
                cTextRepositoryUIBlock again = startBlock(database, eLineState.OFFLINE, textManager);
                Assert.True(again.Load());
                Assert.Equal(2, again.GetTextCount(3));
                Assert.Equal("Kitchen", again.GetText(3, 0));
                Assert.Equal("Zone", again.GetText(3, 1));
            }
            finally
            {
                GC.Collect();
                GC.WaitForPendingFinalizers();
                File.Delete(database);
            }
        }
    }
}
