using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CybeRa.UIBlocks.DeviceManager;
using CybeRa.UIBlocks.UIBlockManager;
using SOLRITOR.Utils.RAS;
using Xunit;

namespace CybeRa.Tests
{
    // 021 cNetworkConnection + 007 RAS: a GDP-04 modem's dial-up entry, answered by the RAS stand-in (stubs/ras).
    public class NetworkConnectionTests
    {
        // The program asks for a new modem's GPRS settings when it connects; given, they make a dial-up entry with the
        // user's name and password, which the device's "Connect to the Internet" item dials.
        [Fact]
        public void GprsSettingsAskedForANewModem_MakeTheEntryItsItemDials()
        {
            string configBefore = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            using (cProgram program = new cProgram("/TRAY"))
            using (Timer user = new Timer { Interval = 100 })
            {
                // the phonebook of the RAS stand-in in the test's folder
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(program.Folder.Dir, "config"));
                try
                {
                    cUIBlockManagerDevice manager = program.PlugIn("GDP-04");

                    // the user fills the GPRS settings in, in place of the program's test user, who closes them
                    ((Timer)typeof(cProgram).GetField("user", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(program)).Stop();
                    bool given = false;
                    user.Tick += delegate
                    {
                        foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                            if (form.Name == "FNoDeviceConnected")
                                form.Close();
                            else if (form.Name == "FGPRSSetting" && form.Visible && !given)
                            {
                                given = true;
                                form.Controls.Find("TB_APN", true).Single().Text = "internet.example";
                                form.Controls.Find("TB_Name", true).Single().Text = "alice";
                                form.Controls.Find("TB_Password", true).Single().Text = "secret";
                                ((Button)form.Controls.Find("BT_OK", true).Single()).PerformClick();
                            }
                    };
                    user.Start();
                    ((cDevice)manager.Device).Connect();
                    cProgram.Pump(() => given && !Application.OpenForms.Cast<Form>().Any(f => f.Name == "FGPRSSetting"), "the GPRS settings given");

                    Assert.Empty(RasConnectionEnumerator.GetConnections());
                    program.MainForm.showMenuItem(program.Item(manager, "JT_CFG_GSET_ConnectInternet"));
                    RasConnection connection = Assert.Single(RasConnectionEnumerator.GetConnections());
                    RASDIALPARAMS dial = RasEntry.GetEntry(connection.EntryName).GetRasDialParams();
                    Assert.Equal("alice", dial.szUserName);
                    Assert.Equal("secret", dial.szPassword);
                    connection.HangUp();
                }
                finally
                {
                    Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", configBefore);
                }
            }
        }
    }
}
