using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CybeRa.UIBlocks.Configuration;
using CybeRa.UIBlocks.Configuration.EYE02;
using CybeRa.UIBlocks.Configuration.EYE02.Forms;
using CybeRa.UIBlocks.DeviceManager;
using CybeRa.UIBlocks.Interfaces.Configuration;
using CybeRa.UIBlocks.UIBlockManager;
using Xunit;

namespace CybeRa.Tests
{
    public class ServerStandInJobsTests
    {
        // CybeRa.config's CONFIGURATION_CONNECTOR_ADDRESS in the program's data folder: it stays on this machine for the
        // later tests (restored to an unset one, the parameter was left empty and the EYE-02 pages failed on its address)
        static void connectorAddress(string _address)
        {
            cConfigurationUIBlock configuration = new cConfigurationUIBlock();
            configuration.ApplicationDataDirectory = Directory.CreateDirectory(cProgram.DataFolder).FullName + Path.DirectorySeparatorChar;
            configuration.Start();
            configuration.RegisterInvisibleParameter("CONFIGURATION_CONNECTOR", "CONFIGURATION_CONNECTOR_ADDRESS", 1, eParameterType.String, "");
            configuration.SetParameter("CONFIGURATION_CONNECTOR", "CONFIGURATION_CONNECTOR_ADDRESS", _address);
            configuration.Stop();
        }

        // CybeRa.UIBlocks.Configuration.EYE02: an EYE-02 configuration the device tells of as changed is uploaded by the settings page to the configuration
        // server of the setting; here the device's factory configuration after a factory reset asked for on the page (the
        // device tells of changes of its own, not of the PC's writes).
        [Fact]
        public void EYE02Settings_AConfigurationTheDeviceChangedReachesTheConfigurationServer()
        {
            string folder = Path.Combine(Path.GetTempPath(), "ServerStandInJobsTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            List<string> output = new List<string>();
            string ready;
            Process server = cTestFolder.standIn("UpdateServerStandIn.exe", "\"" + folder + "\"", output, out ready);
            connectorAddress(ready.Substring(6) + "ConfigurationConnectorService.asmx");
            try
            {
                using (cProgram program = new cProgram("/TRAY"))
                {
                    cUIBlockManagerDevice manager = program.PlugIn("EYE-02");
                    program.Open(manager, "JT_CFE_EYE02Configuration");
                    UCDeviceSettings settings = (UCDeviceSettings)program.MainForm.MainTabControl.SelectedTabPage.Controls.Find("UCDeviceSettings", true).Single();
                    DevExpress.XtraGrid.GridControl events = (DevExpress.XtraGrid.GridControl)settings.Controls.Find("GC_Events", true).Single();
                    cProgram.Pump(() => events.DataSource is cReportLevelList, "the configuration");

                    using (System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 100 })
                    {
                        user.Tick += delegate { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList()) f.DialogResult = DialogResult.Yes; };
                        user.Start();
                        ((Button)settings.Controls.Find("SB_FactoryReset", true).Single()).PerformClick();
                    }
                    string held = "CNFPASS=0000";
                    // kept by the server as it got it (serial number_N.cfg), and printed
                    cProgram.Pump(() => Directory.Exists(Path.Combine(folder, "configurations"))
                        && Directory.GetFiles(Path.Combine(folder, "configurations"), "EYE02-*.cfg").Any(f => File.ReadAllLines(f).Contains(held)), "the upload");
                    cProgram.Pump(() => { lock (output) return output.Contains(held); }, "the printed upload");
                    // the page's reload on the notice ends before the unplug (whose disconnect waits for the configuration
                    // thread, while that waits for the page's window thread)
                    Stopwatch settle = Stopwatch.StartNew();
                    cProgram.Pump(() => settle.Elapsed.TotalSeconds > 2, "the page's reload");
                }
            }
            finally
            {
                server.StandardInput.Close();
                server.WaitForExit(10000);
                Directory.Delete(folder, true);
            }
        }
    }
}
