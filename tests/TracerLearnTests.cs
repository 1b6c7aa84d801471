using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CybeRa.UIBlocks.Configuration;
using CybeRa.UIBlocks.Configuration.EYE02;
using CybeRa.UIBlocks.Configuration.EYE02.Forms;
using CybeRa.UIBlocks.DeviceManager;
using CybeRa.UIBlocks.Interfaces.Configuration;
using CybeRa.UIBlocks.Tracer.Forms;
using CybeRa.UIBlocks.UIBlockManager;
using Xunit;

namespace CybeRa.Tests
{
    // CybeRa.UIBlocks.Tracer on a GDP-04i stand-in: the tracer started with two of the device's trace sources lists their records; its
    // memory dump sets the device's dump of the period, address (hexadecimal) and length given, and refuses an address
    // that is not hexadecimal.
    // CybeRa.UIBlocks.Configuration.EYE02 on an EYE-02 stand-in: "Add a device" waits in the learn state until the camera has learned a remote control,
    // then puts the camera back into its state before; twice in a row.
    public class TracerLearnTests
    {
        [Fact]
        public void Tracer_ListsTheRecordsOfTwoSourcesOfTheDevice()
        {
            // the stand-in's trace definitions, chosen with the tracer's "Find file" in an earlier run
            cConfigurationUIBlock configuration = new cConfigurationUIBlock();
            configuration.ApplicationDataDirectory = Directory.CreateDirectory(cProgram.DataFolder).FullName + Path.DirectorySeparatorChar;
            configuration.Start();
            configuration.RegisterInvisibleParameter("TRACER", "FILE", 1, eParameterType.String, "");
            configuration.SetParameter("TRACER", "FILE", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DeviceStandIn.Trace_ID.h"));
            configuration.Stop();
            using (cProgram program = new cProgram("/TRAY", "/TRACER"))
            {
                cUIBlockManagerDevice manager = program.PlugIn("GDP-04 XC41855", "GDP-04");
                program.Open(manager, "Tracer");
                FTracer tracer = null;
                cProgram.Pump(() => (tracer = Application.OpenForms.OfType<FTracer>().FirstOrDefault()) != null, "the tracer");

                CheckedListBox sources = (CheckedListBox)tracer.Controls.Find("cLB_Source", true).Single();
                sources.SetItemChecked(1, true);
                sources.SetItemChecked(2, true);
                sources.SelectedIndex = 2;
                ((Button)tracer.Controls.Find("BT_Start", true).Single()).PerformClick();
                ListBox lines = (ListBox)tracer.Controls.Find("listBox1", true).Single();
                Func<string, bool> listed = source => lines.Items.Cast<cZaznamUpr>().Any(l => l.sourceU.nazev == source);
                cProgram.Pump(() => listed("DBG_GRP_GSM") && listed("DBG_GRP_POWER"), "lines of both sources");
                Assert.Contains(lines.Items.Cast<cZaznamUpr>(), l => l.Radek().Contains("DBG_EV_POWER_VOLTAGE") && l.Radek().Contains("04-10"));
                Assert.False(listed("DBG_GRP_ATLINE"));

                ((Button)tracer.Controls.Find("BT_Stop", true).Single()).PerformClick();
                Assert.Contains("sources 0x00000000", program.Folder.Output);

                ((NumericUpDown)tracer.Controls.Find("NUD_DumpPeriod", true).Single()).Value = 500;
                ((NumericUpDown)tracer.Controls.Find("NUD_DumpLength", true).Single()).Value = 16;
                Control address = tracer.Controls.Find("TB_DumpAddress", true).Single();
                Button set = (Button)tracer.Controls.Find("BT_SetDump", true).Single();
                Func<int> dumps = () => program.printed("trace memory dump");
                address.Text = "1A2B";
                set.PerformClick();
                cProgram.Pump(() => dumps() == 1, "the memory dump");
                Assert.Contains("trace memory dump: 500,1a2b,16", program.Folder.Output);
                List<string> messages = new List<string>();
                using (cUser.ClosingMessages(messages))
                {
                    address.Text = "1G";
                    set.PerformClick();
                }
                Assert.Equal(new[] { "Memory dump configuration failed - error in format of input data." }, messages);
                Assert.Equal(1, dumps());
                tracer.Close();
            }
        }
    
        // CybeRa.UIBlocks.Tracer: the tracer's HTML log of a day of which an earlier log was deleted gets a name of its own, not that of a
        // later log, which would be overwritten.
        [Fact]
        public void TracerHtmlLog_NewLogKeepsTheLogsOfTheDay()
        {
            DirectoryInfo dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "tracer_" + Guid.NewGuid().ToString("N")));
            try
            {
                string day = "SoubHtml" + DateTime.Now.ToString("yyMMdd");
                File.WriteAllText(Path.Combine(dir.FullName, day + "_1o.html"), "first log");
                File.WriteAllText(Path.Combine(dir.FullName, day + "_3o.html"), "third log");
                cHtmlSoubor log = new cHtmlSoubor();
                log.VytvorJmeno(dir);
                log.CloseHtmlSoubor();

                Assert.Equal("third log", File.ReadAllText(Path.Combine(dir.FullName, day + "_3o.html")));
                Assert.Equal(3, dir.GetFiles().Length);
            }
            finally
            {
                dir.Delete(true);
            }
        }

        [Fact]
        public void EYE02AddADevice_ListsTheRemoteControlTheCameraLearned()
        {
            using (cProgram program = new cProgram("/TRAY"))
            {
                cUIBlockManagerDevice manager = program.PlugIn("EYE-02");
                program.Open(manager, "JT_CFE_EYE02Configuration");
                UCDeviceSettings settings = (UCDeviceSettings)program.MainForm.MainTabControl.SelectedTabPage.Controls.Find("UCDeviceSettings", true).Single();
                DevExpress.XtraGrid.GridControl events = (DevExpress.XtraGrid.GridControl)settings.Controls.Find("GC_Events", true).Single();
                cProgram.Pump(() => events.DataSource is cReportLevelList, "the configuration");

                ((DevExpress.XtraTab.XtraTabControl)settings.Controls.Find("TC_EYE02", true).Single()).SelectedTabPage =
                    (DevExpress.XtraTab.XtraTabPage)settings.Controls.Find("TP_ExternalDevices", true).Single();
                program.MainForm.Show();
                Control list = settings.Controls.Find("SC_ExternalDevicesList", true).Single();
                // twice: each Add puts the camera back into the state it had before (disarmed, 1)
                for (int learned = 1; learned <= 2; learned++)
                {
                    // the learning window closes itself once the camera reports the device; it is closed after 60 s if not
                    using (Timer giveUp = new Timer { Interval = 60000 })
                    {
                        giveUp.Tick += delegate { foreach (FNewExternalDevice f in Application.OpenForms.OfType<FNewExternalDevice>().ToList()) f.Close(); };
                        giveUp.Start();
                        ((Button)settings.Controls.Find("SB_Add", true).Single()).PerformClick();
                    }
                    cProgram.Pump(() => list.Controls.OfType<UC_RFEditNew>().Count(d => d.ExternalDevice != null) == learned, "the learned device " + learned);
                }
                Assert.Contains(list.Controls.OfType<UC_RFEditNew>(), d => d.ExternalDevice != null && d.ExternalDevice.IsControler());
                Assert.Contains("external device learned into RF2", program.Folder.Output);
                Assert.Equal(new[] { "5", "1", "5", "1" }, program.Folder.Output.Split('\n').Where(l => l.Contains("control panel state")).Select(l => l.Trim().Split(' ').Last()).ToArray());
            }
        }
    }
}
