using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using CybeRa.UIBlocks.DeviceManager;
using CybeRa.UIBlocks.UIBlockManager;
using SOLRITOR.Utils.RAS;
using Xunit;

namespace CybeRa.Tests
{
    // CybeRa.UIBlocks.Configuration.GDP04 cNetworkConnection + SOLRITOR.Utils RAS: a GDP-04 modem's dial-up entry, answered by the RAS stand-in (stubs/ras).
    public class NetworkConnectionTests
    {
        // The program asks for a new modem's GPRS settings when it connects; given, they make a dial-up entry with the
        // user's name and password, which the device's "Connect to the Internet" item dials, and write their APN into the
        // modem's settings (its UserInit, which Windows sends the modem before it dials). The configuration page's
        // connection test dials with the saved APN it shows, then puts back the APN it read from the modem when it opened.
        [Fact]
        public void GprsSettingsAskedForANewModem_MakeTheEntryItsItemDialsAndWriteTheModemsAPN()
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
                    int step = 0;
                    string tested = null, tried = null;
                    user.Tick += delegate
                    {
                        foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                            if (form.Name == "FNoDeviceConnected")
                                form.Close();
                            else if (form.GetType().Name == "MessageBoxForm")
                            {
                                tested = cUser.MessageText(form);
                                form.Close();
                            }
                            else if (form.Name == "FGPRSSetting" && step == 0)
                            {
                                step = 1;
                                form.Controls.Find("TB_APN", true).Single().Text = "internet.example";
                                form.Controls.Find("TB_Name", true).Single().Text = "alice";
                                form.Controls.Find("TB_Password", true).Single().Text = "secret";
                                ((Button)form.Controls.Find("BT_OK", true).Single()).PerformClick();
                            }
                            else if (form.Name == "FGPRSSetting" && step == 2)
                            {
                                step = 3;
                                tried = form.Controls.Find("TB_APN", true).Single().Text;
                                // its result is a message box of its own, closed at a later tick
                                form.BeginInvoke(new MethodInvoker(delegate
                                {
                                    ((Button)form.Controls.Find("BT_TestConnection", true).Single()).PerformClick();
                                    ((Button)form.Controls.Find("BT_Cancel", true).Single()).PerformClick();
                                }));
                            }
                    };
                    user.Start();
                    ((cDevice)manager.Device).Connect();
                    cProgram.Pump(() => step == 1 && !Application.OpenForms.Cast<Form>().Any(f => f.Name == "FGPRSSetting"), "the GPRS settings given");
                    string apn = "+CGDCONT=1,\"IP\",\"internet.example\"";
                    Assert.Equal(apn, userInit(program, manager));

                    Assert.Empty(RasConnectionEnumerator.GetConnections());
                    program.MainForm.showMenuItem(program.Item(manager, "JT_CFG_GSET_ConnectInternet"));
                    RasConnection connection = Assert.Single(RasConnectionEnumerator.GetConnections());
                    RASDIALPARAMS dial = RasEntry.GetEntry(connection.EntryName).GetRasDialParams();
                    Assert.Equal("alice", dial.szUserName);
                    Assert.Equal("secret", dial.szPassword);
                    connection.HangUp();

                    Control page = program.Open(manager, "CF0703");
                    Control tabs = page.Controls.Find("TC_Configuration", true).Single();
                    cProgram.Pump(() => tabs.Enabled, "the configuration");
                    step = 2;
                    ((DevExpress.XtraTab.XtraTabControl)tabs).SelectedTabPage = (DevExpress.XtraTab.XtraTabPage)page.Controls.Find("TP_PhoneSettings", true).Single();
                    ((Button)page.Controls.Find("SB_ConfigureInternet", true).Single()).PerformClick();
                    cProgram.Pump(() => step == 3 && !Application.OpenForms.Cast<Form>().Any(f => f.Name == "FGPRSSetting"), "the connection test");
                    Assert.Equal("internet.example", tried);
                    Assert.Equal("Test successful", tested);
                    Assert.Equal(apn, userInit(program, manager));
                }
                finally
                {
                    Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", configBefore);
                }
            }
        }

        // the modem's UserInit as the machine registry keeps it (Mono's, in the test's folder: the modem key attached to
        // the device's port)
        static string userInit(cProgram _program, cUIBlockManagerDevice _device)
        {
            string port = (string)((cDevice)_device.Device).PortInfo.PortId;
            foreach (string values in Directory.GetFiles(Path.Combine(_program.Folder.Dir, "registry"), "values.xml", SearchOption.AllDirectories))
            {
                Dictionary<string, string> value = XDocument.Load(values).Root.Elements("value").ToDictionary(v => (string)v.Attribute("name"), v => v.Value);
                if (value.ContainsKey("AttachedTo") && value["AttachedTo"] == port)
                    return value.ContainsKey("UserInit") ? value["UserInit"] : null;
            }
            return null;
        }
    }
}
