using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using CybeRa.Forms;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.Log;
using CybeRa.UIBlocks.TextManager;
using Xunit;

namespace CybeRa.Tests
{
    // The helper programs and the crash report's mail.
    public class HelpersTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "HelpersTests_" + Guid.NewGuid().ToString("N"));
        readonly string bin = AppDomain.CurrentDomain.BaseDirectory;
        Process program, sink;

        public HelpersTests() { Directory.CreateDirectory(dir); }

        public void Dispose()
        {
            if (program != null && !program.HasExited)
                program.Kill();
            if (sink != null && !sink.HasExited)
            {
                sink.StandardInput.Close();
                sink.WaitForExit(10000);
            }
            Directory.Delete(dir, true);
        }

        // a program of bin/ started with mono, keeping to the test's folders (its single-instance channel lives in TMPDIR)
        ProcessStartInfo mono(string _exe, string _arguments)
        {
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(bin, _exe) + "\" " + _arguments);
            start.UseShellExecute = false;
            start.RedirectStandardInput = start.RedirectStandardOutput = true;
            start.EnvironmentVariables["TMPDIR"] = Path.Combine(dir, "tmp");
            start.EnvironmentVariables["XDG_DATA_HOME"] = Path.Combine(dir, "data");
            start.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(dir, "registry");
            Directory.CreateDirectory(Path.Combine(dir, "tmp"));
            return start;
        }

        static string readShared(string _path)
        {
            if (!File.Exists(_path))
                return "";
            using (StreamReader reader = new StreamReader(new FileStream(_path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                return reader.ReadToEnd();
        }

        // 008: SOLRITOR.CloseApplication.exe NAME closes the running CybeRa found by its name.
        [Fact]
        public void CloseApplication_EndsTheRunningProgramFoundByName()
        {
            string name = "CybeRa" + Guid.NewGuid().ToString("N").Substring(0, 8);
            File.Copy(Path.Combine(bin, "CybeRa.exe"), Path.Combine(bin, name + ".exe"));
            File.Copy(Path.Combine(bin, "CybeRa.exe.config"), Path.Combine(bin, name + ".exe.config"));
            try
            {
                program = Process.Start(mono(name + ".exe", ""));
                string log = Path.Combine(dir, "data", "SolriTor", "CybeRa", "CybeRa.log");
                for (DateTime end = DateTime.Now.AddSeconds(120); !readShared(log).Contains("online device count") && DateTime.Now < end; )
                    Thread.Sleep(200);
                Thread.Sleep(2000);
                Assert.False(program.HasExited);

                Process close = Process.Start(mono("SOLRITOR.CloseApplication.exe", name.ToLower()));
                Assert.True(close.WaitForExit(60000), "close still running");
                Assert.True(program.WaitForExit(10000), "program still running");
            }
            finally
            {
                File.Delete(Path.Combine(bin, name + ".exe"));
                File.Delete(Path.Combine(bin, name + ".exe.config"));
            }
        }

        // 002/014: the crash dialog's "send report" mails the report to the server of the setting ReportSmtpServer
        // (an address of this machine), here the SMTP sink of stubs/mail.
        [Fact]
        public void CrashReport_SendsTheReportToTheMailServerOfTheSettings()
        {
            // the sink on the mail port of the address tests/run gives the runner's setting ReportSmtpServer, an
            // address of this machine of the run's own (Mono reads a program's appSettings once)
            string address = ConfigurationManager.AppSettings["ReportSmtpServer"];
            sink = Process.Start(mono("SmtpSink.exe", "25 \"" + Path.Combine(dir, "mail") + "\" " + address));
            Assert.StartsWith("READY " + address + ":25 ", sink.StandardOutput.ReadLine());

            string failure = "";
            iTextManager texts = cBlocksDouble<iTextManager>.Make(c => c.MethodName == "GetText" ? c.GetArg(0) : null);
            iApplicationFrameInterface frame = cBlocksDouble<iApplicationFrameInterface>.Make(c => null);
            iLogInterface log = cBlocksDouble<iLogInterface>.Make(c => { if (c.MethodName == "Write") failure += c.GetArg(0); return null; });
            using (FUnhandledExceptionError form = new FUnhandledExceptionError(new InvalidOperationException("helpers test failure"), texts, log, frame, null))
            {
                form.Show();
                ((Button)form.Controls.Find("BT_ShowDetails", true)[0]).PerformClick();
                Button send = (Button)form.Controls.Find("BT_SendReport", true)[0];
                send.PerformClick();
                // the dialog shows the end of the sending: its button back, disabled once the report went
                for (DateTime end = DateTime.Now.AddSeconds(60); !(send.Visible && ((Button)form.Controls.Find("BT_OK", true)[0]).Enabled) && DateTime.Now < end; Thread.Sleep(20))
                    Application.DoEvents();
                Assert.False(send.Enabled, failure);
            }
            // the sink prints each message once it is kept
            Assert.StartsWith("MAIL ", sink.StandardOutput.ReadLine());
            string text = File.ReadAllText(Path.Combine(dir, "mail", "1.eml"));
            Assert.Contains("Subject: CybeRa report", text);
            Assert.Contains("helpers test failure", text);
        }
    }
}
