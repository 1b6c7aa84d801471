using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CybeRa.Components;
using CybeRa.Components.Dialogs.UnhandledExceptionDlg;
using CybeRa.Forms;
using SOLRITOR.Utils.SingleInstanceApplication;
using Xunit;

namespace CybeRa.Tests
{
    // The program's single instance and crash report, and the helper programs beside it (SOLRITOR.CloseApplication, SOLRITOR.DriverInstaller, CybeRa.WatchDog).
    public class HelpersTests : IDisposable
    {
        // short: the single-instance channel is a socket in TMPDIR, whose path has at most 107 characters
        readonly string dir = Path.Combine(Path.GetTempPath(), "H" + Guid.NewGuid().ToString("N").Substring(0, 8));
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

        // the program of bin/ (CybeRa.exe or a copy) started with /TRAY, once it has scanned for devices
        void startProgram(string _name)
        {
            program = Process.Start(mono(_name + ".exe", "/TRAY"));
            string log = Path.Combine(dir, "data", "SolriTor", "CybeRa", "CybeRa.log");
            cProgram.Pump(() => readShared(log).Contains("online device count"), "the program's start");
            Assert.False(program.HasExited);
        }

        // SOLRITOR.CloseApplication: SOLRITOR.CloseApplication.exe NAME closes the running CybeRa found by its name.
        [Fact]
        public void CloseApplication_EndsTheRunningProgramFoundByName()
        {
            // SOLRITOR.CloseApplication ends programs of the name on the whole machine: a copy of CybeRa under a name of the test's own
            string name = "CybeRa" + Guid.NewGuid().ToString("N").Substring(0, 8);
            File.Copy(Path.Combine(bin, "CybeRa.exe"), Path.Combine(bin, name + ".exe"));
            File.Copy(Path.Combine(bin, "CybeRa.exe.config"), Path.Combine(bin, name + ".exe.config"));
            try
            {
                startProgram(name);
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

        // CybeRa.WatchDog: the watchdog runs beside CybeRa, testing its UI thread through the single-instance channel, and ends with it.
        [Fact]
        public void WatchDog_RunsBesideTheProgramAndEndsWithIt()
        {
            startProgram("CybeRa");
            Process watchDog = Process.Start(mono("CybeRa.WatchDog.exe", ""));
            try
            {
                // a watchdog finding no CybeRa (by name and channel) ends at its first test, after a second
                Assert.False(watchDog.WaitForExit(5000), "the watchdog ended beside the running program");
                program.Kill();
                Assert.True(watchDog.WaitForExit(20000), "the watchdog still running without the program");
            }
            finally
            {
                if (!watchDog.HasExited)
                    watchDog.Kill();
            }
        }

        // CybeRa.WatchDog: the watchdog tests the program's UI thread each second; once the thread has left 21 tests in a row unanswered
        // (hung), it shows "CybeRa is not responding." (to close, restart or wait). The program is the test's own, on the
        // test process's channel, beside a CybeRa the watchdog finds by name. The test ends before the dialog is answered:
        // its close and restart end the program's process by its name (here the test runner's, xunit.console, machine-wide).
        [Fact]
        public void WatchDog_ShowsItsDialogWhenTheProgramsUIThreadHangs()
        {
            const string dialog = "CybeRa is not responding.";
            startProgram("CybeRa");
            Process watchDog = null;
            using (SingleInstanceTracker tracker = new SingleInstanceTracker("Local\\CYBERA{8F87C02D-5CAB-445b-8454-2331DA03CDB9}", () => new cCybeRaSingleInstanceEnforcer(), true))
            {
                cProgram.Enforcer = (cCybeRaSingleInstanceEnforcer)tracker.Enforcer;
                try
                {
                    using (new cProgram("/TRAY"))
                    {
                        ProcessStartInfo start = mono("CybeRa.WatchDog.exe", "");
                        start.EnvironmentVariables["TMPDIR"] = Path.GetTempPath();
                        watchDog = Process.Start(start);
                        // the UI thread answers
                        Stopwatch watch = Stopwatch.StartNew();
                        cProgram.Pump(() => watch.Elapsed.TotalSeconds > 5, "the watchdog's first tests");
                        Assert.False(watchDog.HasExited, "the watchdog ended");
                        Assert.False(cScreen.Shows(dialog));
                        // the UI thread hangs (the test holds it) until the watchdog shows its dialog
                        watch.Restart();
                        while (!cScreen.Shows(dialog) && watch.Elapsed.TotalSeconds < 60 && !watchDog.HasExited)
                            Thread.Sleep(500);
                        Assert.True(cScreen.Shows(dialog), "no dialog after " + watch.Elapsed.TotalSeconds + " s");
                        Assert.InRange(watch.Elapsed.TotalSeconds, 20, 30);
                    }
                }
                finally
                {
                    cProgram.Enforcer = null;
                    if (watchDog != null && !watchDog.HasExited)
                        watchDog.Kill();
                }
            }
        }

        // SOLRITOR.DriverInstaller: the driver installer installs an INF (the copy lands as oem<N>.inf) and logs a missing one with its error code.
        [Fact]
        public void DriverInstaller_InstallsTheInfAndLogsAMissingOne()
        {
            string inf = Path.Combine(dir, "solritor.inf");
            File.WriteAllText(inf, "[Version]\r\nSignature=\"$Windows NT$\"\r\nClass=Ports\r\n");
            foreach (string file in new[] { inf, Path.Combine(dir, "missing.inf") })
            {
                Process installer = Process.Start(mono("SOLRITOR.DriverInstaller.exe", "\"" + file + "\""));
                Assert.True(installer.WaitForExit(60000), "installer still running");
            }
            Assert.Equal(File.ReadAllText(inf), File.ReadAllText(Path.Combine(dir, "registry", "Inf", "oem0.inf")));
            string log = File.ReadAllText(Path.Combine(dir, "data", "SOLRITOR.DriverInstaller", "SOLRITOR.DriverInstaller", "SOLRITOR.DriverInstaller.log"));
            Assert.Contains("Success\tdriver installed.", log);
            Assert.Contains("Installing missing.inf driver...", log);
            Assert.Contains("failed to copy inf file, error code: 2", log);
        }

        // SOLRITOR.Utils/CybeRa.Components: a second start of CybeRa with /TRAY hands its arguments to the running one over the single-instance
        // channel and ends; the running one shows its main window.
        [Fact]
        public void SecondStart_ShowsTheRunningProgramsMainWindow()
        {
            // the channel as Program.Main opens it, in the test's TMPDIR
            using (SingleInstanceTracker tracker = new SingleInstanceTracker("Local\\CYBERA{8F87C02D-5CAB-445b-8454-2331DA03CDB9}", () => new cCybeRaSingleInstanceEnforcer(), true))
            {
                Assert.True(tracker.IsFirstInstance);
                cProgram.Enforcer = (cCybeRaSingleInstanceEnforcer)tracker.Enforcer;
                try
                {
                    using (cProgram first = new cProgram("/TRAY"))
                    {
                        Assert.False(first.MainForm.Visible);
                        ProcessStartInfo start = mono("CybeRa.exe", "/TRAY");
                        start.EnvironmentVariables["TMPDIR"] = Environment.GetEnvironmentVariable("TMPDIR") ?? "/tmp";
                        Process second = Process.Start(start);
                        cProgram.Pump(() => second.HasExited, "the second start's end");
                        cProgram.Pump(() => first.MainForm.Visible, "the main window");
                    }
                }
                finally
                {
                    cProgram.Enforcer = null;
                }
            }
        }

        // CybeRa/CybeRa.Components: an exception inside the program opens its crash dialog; "send report" mails the report to the server
        // of the setting ReportSmtpServer (an address of this machine), here the SMTP sink of stubs/mail.
        [Fact]
        public void CrashReport_AnExceptionInTheProgramIsMailedFromItsDialog()
        {
            // the sink on the mail port of the address tests/run gives the runner's setting ReportSmtpServer, an
            // address of this machine of the run's own (Mono reads a program's appSettings once)
            string address = ConfigurationManager.AppSettings["ReportSmtpServer"];
            sink = Process.Start(mono("SmtpSink.exe", "25 \"" + Path.Combine(dir, "mail") + "\" " + address));
            Assert.StartsWith("READY " + address + ":25 ", sink.StandardOutput.ReadLine());

            // the crash dialog as Program.Main registers it (its handlers stay for the process: off once done)
            cProgram.ExceptionDialog = new cCybeRaUnhandledExceptionDialog();
            cProgram.ExceptionDialog.RegisterUnhadledExceptionWindow();
            bool? done = null;
            bool sent = false;
            try
            {
                using (cProgram program = new cProgram("/TRAY"))
                using (System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    // the user shows the details, sends the report, waits for the sending's end and continues
                    user.Tick += delegate
                    {
                        FUnhandledExceptionError form = Application.OpenForms.OfType<FUnhandledExceptionError>().FirstOrDefault(f => f.Visible);
                        if (form == null)
                            return;
                        Button send = (Button)form.Controls.Find("BT_SendReport", true)[0], ok = (Button)form.Controls.Find("BT_OK", true)[0];
                        if (done == null)
                        {
                            ((Button)form.Controls.Find("BT_ShowDetails", true)[0]).PerformClick();
                            done = false;
                            send.PerformClick();
                        }
                        // the dialog shows the end of the sending: its button back, disabled once the report went
                        else if (done == false && send.Visible && ok.Enabled)
                        {
                            done = true;
                            sent = !send.Enabled;
                            ((RadioButton)form.Controls.Find("RB_Continue", true)[0]).Checked = true;
                            ok.PerformClick();
                        }
                    };
                    user.Start();
                    // a fault while the main window paints (the program's window procedure hands it on as Program.Main's dialog expects)
                    bool thrown = false;
                    program.MainForm.Paint += delegate
                    {
                        if (thrown)
                            return;
                        thrown = true;
                        throw new InvalidOperationException("helpers test failure");
                    };
                    program.MainForm.Show();
                    program.MainForm.Invalidate();
                    cProgram.Pump(() => done == true && !Application.OpenForms.OfType<FUnhandledExceptionError>().Any(), "the crash dialog answered");
                    Assert.True(sent, File.ReadAllText(Path.Combine(cProgram.DataFolder, "CybeRa.log")));
                    Assert.False(program.MainForm.IsDisposed);
                }
            }
            finally
            {
                cProgram.ExceptionDialog.Enabled = false;
                cProgram.ExceptionDialog = null;
            }
            // the sink prints each message once it is kept
            Assert.StartsWith("MAIL ", sink.StandardOutput.ReadLine());
            string text = File.ReadAllText(Path.Combine(dir, "mail", "1.eml"));
            Assert.Contains("Subject: CybeRa report", text);
            Assert.Contains("helpers test failure", text);
        }
    }
}
