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

        // 008: SOLRITOR.CloseApplication.exe NAME finds the running CybeRa by its name (under Mono every program runs
        // as mono) and asks it to close; CybeRa closes itself, also from beneath its "No device is connected" dialog.
        // CybeRa runs under a name of its own here, so that no other CybeRa on this machine is found.
        [Fact]
        public void CloseApplication_ClosesTheRunningProgramFoundByName()
        {
            string name = "CybeRa" + Guid.NewGuid().ToString("N").Substring(0, 8);
            File.Copy(Path.Combine(bin, "CybeRa.exe"), Path.Combine(bin, name + ".exe"));
            File.Copy(Path.Combine(bin, "CybeRa.exe.config"), Path.Combine(bin, name + ".exe.config"));
            try
            {
                program = Process.Start(mono(name + ".exe", ""));
                string log = Path.Combine(dir, "data", "SolriTor", "CybeRa", "CybeRa.log");
                for (DateTime end = DateTime.Now.AddSeconds(60); !readShared(log).Contains("online device count") && DateTime.Now < end; )
                    Thread.Sleep(200);
                Thread.Sleep(2000);

                Process close = Process.Start(mono("SOLRITOR.CloseApplication.exe", name.ToLower()));
                Assert.True(close.WaitForExit(30000));
                Assert.True(program.WaitForExit(5000), "still running");
                Assert.Contains("CybeRa log stop", readShared(log));
            }
            finally
            {
                File.Delete(Path.Combine(bin, name + ".exe"));
                File.Delete(Path.Combine(bin, name + ".exe.config"));
            }
        }
    }
}
