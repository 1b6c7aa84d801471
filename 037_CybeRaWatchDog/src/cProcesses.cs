using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace CybeRa.WatchDog
{
    /// <summary>
    /// Stand-in for Process.GetProcessesByName where Mono lacks it: under Mono on Linux another
    /// program run by mono is named "mono-sgen", so such a program is also found by the file name
    /// of the .exe on its command line (/proc/[id]/cmdline), as Windows finds it by its name (without
    /// regard to case).
    /// </summary>
    internal static class cProcesses
    {
        public static Process[] GetProcessesByName(string _processName)
        {
            List<Process> processes = new List<Process>(Process.GetProcessesByName(_processName));
            foreach (Process process in Process.GetProcessesByName("mono-sgen"))
            {
                try
                {
                    foreach (string argument in File.ReadAllText("/proc/" + process.Id + "/cmdline").Split('\0'))
                        if (argument.EndsWith(".exe"))
                        {
                            if (string.Equals(Path.GetFileNameWithoutExtension(argument), _processName, StringComparison.OrdinalIgnoreCase))
                                processes.Add(process);
                            break;
                        }
                }
                catch (IOException)
                {
                    // the process ended meanwhile, or there is no /proc (Windows)
                }
            }
            return processes.ToArray();
        }
    }
}
