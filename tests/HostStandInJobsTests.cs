using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace CybeRa.Tests
{
    // The jobs that end at a host stand-in: the troubleshooter's mail.
    public class HostStandInJobsTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "HostStandInJobsTests_" + Guid.NewGuid().ToString("N"));
        Process sink;

        public void Dispose()
        {
            if (sink != null && !sink.HasExited)
            {
                sink.StandardInput.Close();
                sink.WaitForExit(10000);
            }
            if (Directory.Exists(dir))
                Directory.Delete(dir, true);
        }

        // CybeRa: the tray menu's "Troubleshooter" collects the system's and devices' report and starts the troubleshooter
        // (stand-in) with it, which mails it to the server of CybeRa.exe.config beside it (tests/run gives it ReportSmtpServer).
        [Fact]
        public void TroubleShooter_MailsTheReportToTheServerOfTheMailSettings()
        {
            // the sink on the mail port of the address of this run's own that tests/run gives as ReportSmtpServer
            string address = ConfigurationManager.AppSettings["ReportSmtpServer"];
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SmtpSink.exe") + "\" 25 \"" + dir + "\" " + address);
            start.UseShellExecute = false;
            start.RedirectStandardInput = start.RedirectStandardOutput = true;
            sink = Process.Start(start);
            Assert.StartsWith("READY " + address + ":25", sink.StandardOutput.ReadLine());

            using (cProgram program = new cProgram("/TRAY"))
            {
                FieldInfo menu = program.Frame.GetType().GetField("CMS_NotifyIcon", BindingFlags.NonPublic | BindingFlags.Instance);
                Func<ToolStripItem> item = () => menu.GetValue(program.Frame) == null ? null : ((ContextMenuStrip)menu.GetValue(program.Frame)).Items.Find("TSMI_TroubleShooter", false).FirstOrDefault();
                cProgram.Pump(() => item() != null, "the tray menu");
                item().PerformClick();
                // the sink prints each message once it is kept
                Task<string> mail = sink.StandardOutput.ReadLineAsync();
                cProgram.Pump(() => mail.IsCompleted, "the troubleshooter's mail at the sink");
                Assert.StartsWith("MAIL ", mail.Result);
            }
            string text = File.ReadAllText(Path.Combine(dir, "1.eml"));
            Assert.Contains("Subject: CybeRa issue", text);
            Assert.Contains("jablotoolinfo.txt", text);
        }
    }
}
