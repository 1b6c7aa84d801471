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
        readonly string config = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CybeRa.exe.config");
        readonly string configBefore;
        Process sink;

        public HostStandInJobsTests() { configBefore = File.ReadAllText(config); }

        public void Dispose()
        {
            File.WriteAllText(config, configBefore);
            if (sink != null && !sink.HasExited)
            {
                sink.StandardInput.Close();
                sink.WaitForExit(10000);
            }
            if (Directory.Exists(dir))
                Directory.Delete(dir, true);
        }

        // 002: the tray menu's "Troubleshooter" starts the troubleshooter (stand-in), which mails the report with the
        // mail settings of CybeRa.exe.config beside it: here no ReportSmtpServer, the host and port of its mailSettings.
        [Fact]
        public void TroubleShooter_MailsTheReportToTheServerOfTheMailSettings()
        {
            // the sink on a free port of the address of this run's own that tests/run gives as ReportSmtpServer
            string address = ConfigurationManager.AppSettings["ReportSmtpServer"];
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SmtpSink.exe") + "\" 0 \"" + dir + "\" " + address);
            start.UseShellExecute = false;
            start.RedirectStandardInput = start.RedirectStandardOutput = true;
            sink = Process.Start(start);
            string ready = sink.StandardOutput.ReadLine();
            Assert.StartsWith("READY " + address + ":", ready);
            string port = ready.Split(' ')[1].Split(':')[1];
            File.WriteAllText(config, configBefore.Replace("<configuration>", "<configuration><system.net><mailSettings><smtp><network host=\"" + address + "\" port=\"" + port + "\" /></smtp></mailSettings></system.net>"));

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
