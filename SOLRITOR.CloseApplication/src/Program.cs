/*
 * Closes a running program whose process name is the first argument. It first sends "CLOSE"
 * through the single-instance message channel on a worker thread and gives that one second. If the
 * message did not go through, it posts WM_QUIT to the process's main window. If the process has
 * not exited five seconds later, it kills it. Main, the worker thread and the wait loops share
 * their state through static fields.
 */
using System;
using System.Threading;
using System.Diagnostics;
using System.Runtime.InteropServices;
using SOLRITOR.Utils.SingleInstanceApplication;


namespace SOLRITOR.CloseApplication
{
    static class Program
    {
        /// <summary>
        /// Posted to the main window only when the CLOSE message did not go through.
        /// </summary>
        private const int WM_QUIT = 0x12;
        private static string processName = "";
        /// <summary>
        /// The worker thread writes this and CloseApplication polls it; an aborted send also leaves
        /// it false.
        /// </summary>
        private static bool closeMessageSend = false;
        private static Thread sendCloseMessageThread;

        [DllImport("user32.dll", EntryPoint = "PostMessage", CharSet = CharSet.Auto, SetLastError = true)]
        static extern bool PostMessage(IntPtr hWnd, uint Msg, uint wParam, uint lParam);

        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main(string[] _parameters)
        {
            try
            {
                // Without a process name there is nothing to close.
                if (_parameters.Length <= 0)
                {
                    return;
                }
                bool TestWindow = false;
                Process runningProcess = null;
                // Found by name as CybeRa.WatchDog's watchdog finds CybeRa (under Mono every program's process
                // is named mono); the lookup ignores case and the first matching process wins.
                Process[] AllProcesses = CybeRa.WatchDog.cProcesses.GetProcessesByName(_parameters[0]);

                // Only the first process found is used.
                foreach (Process testProcess in AllProcesses)
                {
                    runningProcess = testProcess;
                    TestWindow = true;
                    break;
                }
                if (!TestWindow)
                {
                    return;
                }
                CloseApplication(_parameters[0].ToUpper(), runningProcess);
                return;
            }
            finally
            {
                Environment.ExitCode = 1;
            }
        }

        private static void sendCloseMessageThread_Main()
        {
            try
            {
                closeMessageSend = SingleInstanceTracker.SINGLE_INSTANCE_SEND_MESSAGE(processName, "CLOSE");
            }
            catch (ThreadAbortException)
            {
                // A send cut off by the one-second limit counts as not sent, so WM_QUIT is posted
                // instead; ResetAbort lets the thread end normally.
                closeMessageSend = false;
                Thread.ResetAbort();
            }
        }

        private static void sendCloseMessageStart()
        {
            sendCloseMessageThread = new Thread(new ThreadStart(sendCloseMessageThread_Main));
            sendCloseMessageThread.Start();
        }

        private static void CloseApplication(string _processName, Process _runningProcess)
        {
            // The worker reads processName, so it has to be set before the thread starts.
            processName = _processName;
            // Reset before the start, so the wait loop cannot see a value left over from an
            // earlier send.
            closeMessageSend = false;
            sendCloseMessageStart();
            DateTime startTimeOut = DateTime.Now;
            // This loop polls without sleeping until the send reports success or one second has
            // passed.
            while (!closeMessageSend)
            {
                if ((DateTime.Now - startTimeOut).TotalMilliseconds > 1000)
                {
                    break;
                }
            }
            // Abort is called again for as long as the worker still reports Running.
            while (sendCloseMessageThread.ThreadState == System.Threading.ThreadState.Running)
            {
                sendCloseMessageThread.Abort();
            }

            if (!closeMessageSend)
            {
                PostMessage(_runningProcess.MainWindowHandle, WM_QUIT, 0, 0);
            }
            startTimeOut = DateTime.Now;
            // The loop polls for up to five seconds; after that the process is killed.
            while (!_runningProcess.HasExited)
            {
                if ((DateTime.Now - startTimeOut).TotalMilliseconds > 5000)
                {
                    _runningProcess.Kill();
                    Environment.ExitCode = 1;
                    return;
                }
            }
        }
    }
}
