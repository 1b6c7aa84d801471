/*
 * Starts a local update server process and a program whose folder reports a GDP-04 in its
 * bootloader. A WinForms timer plays the user while the test waits for the update tool's result
 * text. The assertions then check that text and the folder's output. The finally block ends the
 * server and removes the local package even when the wait fails.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using UpdateTool.Library;
using UpdateTool.PackageObjectLibrary;
using Xunit;

namespace CybeRa.Tests
{
    public class StartFaultsTests
    {
        // CybeRa.UIBlocks.DeviceManager/CybeRa.UIBlocks.UpdateTool/UpdateTool.Forms: a GDP-04 stand-in started in its bootloader beside CybeRa is announced; the update tool that
        // opens, Next pressed, flashes the package kept in the tool's updatedata/ (newer than the server's).
        [Fact]
        public void Bootloader_LocalPackageInUpdateData_Flashed()
        {
            using (cProgram program = new cProgram("/TRAY"))
            {
                // The server's packages sit in a folder under the program's folder, and the local
                // one goes into the update tool's data folder under the parent of the local user
                // app data path.
                string server = Path.Combine(program.Folder.Dir, "server"), local = cFirmware.DATA_PATH(Application.LocalUserAppDataPath + @"\..\") + "GDP04_JM41850_local.dat";
                Directory.CreateDirectory(server);
                Directory.CreateDirectory(Path.GetDirectoryName(local));
                UpdateToolTests.savePackage(Path.Combine(server, "GDP04_JM41813.pkg"), "JM41813.1", "3");
                // The local package is named JM41850.1 against the server's JM41813.1, and the
                // last assertion looks for that name.
                UpdateToolTests.savePackage(local, "JM41850.1", "4");
                Uri url = new Uri(System.Configuration.ConfigurationManager.AppSettings["UpdateCentreServiceUrl"]);
                string ready, result = null;
                // The server process gets its package folder, then the port and host from
                // UpdateCentreServiceUrl, so the tool's requests reach it.
                Process updateServer = cTestFolder.standIn("UpdateServerStandIn.exe", "\"" + server + "\" " + url.Port + " " + url.Host, new System.Collections.Generic.List<string>(), out ready);
                // The flags make sure the notice is closed only once and Next is pressed only
                // once, however many ticks see the same window.
                bool next = false, closed = false;
                Stopwatch watch = Stopwatch.StartNew();
                // the user: closes the notice, presses Next in the update tool and reads its result page (a dialog of its own)
                using (System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    user.Tick += delegate
                    {
                        Form notice = UpdateToolTests.bootloaderNotice();
                        Form tool = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == "FEasyMain" && f.Visible);
                        if (notice != null && !closed)
                        {
                            closed = true;
                            // BeginInvoke posts the click, so the notice closes after this tick
                            // returns and not from inside it.
                            notice.BeginInvoke(new MethodInvoker(((Button)notice.Controls.Find("SB_Close", true)[0]).PerformClick));
                        }
                        if (tool == null)
                            return;
                        string page = ((DevExpress.XtraTab.XtraTabControl)tool.Controls.Find("TC_Main", true)[0]).SelectedTabPage.Name;
                        if (page == "TP_Welcome" && !next)
                        {
                            next = true;
                            ((Button)tool.Controls.Find("SB_Next", true)[0]).PerformClick();
                        }
                        else if (page == "TP_Result" || watch.Elapsed.TotalSeconds > 100)
                        {
                            result = tool.Controls.Find("LC_ResultMain", true)[0].Text;
                            tool.Close();
                        }
                    };
                    user.Start();
                    try
                    {
                        program.Folder.PlugIn("GDP-04 BOOTLOADER");
                        cProgram.Pump(() => result != null, "the update tool's result");
                    }
                    finally
                    {
                        // Closing the server's standard input is how the test asks it to end; the
                        // wait for it is capped at 10 seconds.
                        updateServer.StandardInput.Close();
                        updateServer.WaitForExit(10000);
                        // The local package is deleted so it cannot affect later runs.
                        File.Delete(local);
                    }
                }
                Assert.True(result == "The device was updated.", result + "\n" + program.Folder.Output);
                // The restart line naming JM41850.1 shows that the local package was flashed, not
                // the server's.
                Assert.Contains("RESTART as the device, firmware JM41850.1", program.Folder.Output);
            }
        }
    }
}
