using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace CybeRa.WatchDog
{
    /// <summary>
    /// Finds the running processes of a program by its name, as Process.GetProcessesByName does,
    /// and also a program run by mono (named "mono-sgen" on Linux) by the file name of the .exe on
    /// its command line (/proc/[id]/cmdline), without regard to case as Windows matches names.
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
