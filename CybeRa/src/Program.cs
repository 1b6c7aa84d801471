/*
 * Runs the program as a single instance. Main installs the unhandled-exception dialog, then asks a
 * tracker keyed by a fixed name whether this is the first instance: the first one runs the main
 * frame, any later one passes its command-line parameters to it and exits. If single-instancing
 * throws, other CYBERA processes are killed and the attempt is repeated. Otherwise an error
 * message is shown.
 */
using System;
using System.Windows.Forms;
using CybeRa.Components;
using SOLRITOR.Utils.SingleInstanceApplication;
using DevExpress.XtraEditors;
using CybeRa.Components.Dialogs.UnhandledExceptionDlg;
using log4net.Core;
using System.Diagnostics;
using log4net;
using log4net.Layout;
using log4net.Appender;
using SOLRITOR.Communication;
using System.Net;


namespace CybeRa
{
    static class Program
    {
        private const string singleInstanceKey = "Local\\CYBERA{8F87C02D-5CAB-445b-8454-2331DA03CDB9}";

        /// <summary>
        /// Created once in Main and handed to the main frame it runs.
        /// </summary>
        private static cCybeRaUnhandledExceptionDialog exDlg;
        private static string[] parameters;

        [STAThread]
        static void Main(string[] _parameters) {
            parameters = _parameters;
            // Sets up the windowing system on this UI thread before the splash screen thread does:
            // under Mono the thread that does it first receives the quit message of ExitThread.
            Application.EnableVisualStyles();
            // Likewise the control that Mono's synchronization contexts post through (the
            // BackgroundWorkers' completion) belongs to the thread that first names the type.
            WindowsFormsSynchronizationContext.AutoInstall = true;

            exDlg = new cCybeRaUnhandledExceptionDialog();
            exDlg.RegisterUnhadledExceptionWindow();
			// Makes HttpWebRequest send request bodies without first waiting for a 100-Continue
			// reply from the server.
			ServicePointManager.Expect100Continue = false; 

            // Runs once, unless the catch kills other instances and continues to retry.
            while (true) {
                SingleInstanceTracker tracker = null;

                try {
                    tracker = new SingleInstanceTracker(
                        singleInstanceKey,
                        GetSingleInstanceEnforcer,
                        true
                    );

                    // The cast holds because GetSingleInstanceEnforcer always returns a
                    // cCybeRaSingleInstanceEnforcer.
                    if (tracker.IsFirstInstance)
                        Application.Run(new cCybeRaMainFrame(exDlg, (cCybeRaSingleInstanceEnforcer)tracker.Enforcer, parameters));
                    else
                        tracker.SendMessageToFirstInstance(parameters);

                } catch(SingleInstancingException ex) {
                    try {
                        System.Diagnostics.Process[] pr = Process.GetProcesses();
                        bool closedCybeRaBefore = false;
                        int currentProcessId = Process.GetCurrentProcess().Id;
                        foreach (System.Diagnostics.Process p in pr) {
                            // The current process is skipped so it never kills itself. A process
                            // whose Kill throws is ignored.
                            if (p.ProcessName.ToUpper() == "CYBERA" && p.Id != currentProcessId) {
                                try {
                                    p.Kill();
                                    closedCybeRaBefore = true;
                                } catch {}
                            }
                        }

                        // A retry happens only if at least one kill succeeded. The finally block
                        // still disposes this tracker before the next pass.
                        if (closedCybeRaBefore) continue;
                    
                        MessageBox.Show("Could not start CybeRa.\n" + ex.Message);
                    } catch (Exception ex1) {
                        // Reports the original failure together with the error raised while
                        // handling it.
                        MessageBox.Show("Could not start CybeRa.\n" + ex.Message + "\n" + ex1.Message);
                    } finally {
                        if (tracker != null) tracker.Dispose();
                    }
                }
                break;
            }

        }

        /// <summary>
        /// The tracker calls this to build the enforcer that the main frame later receives through
        /// the cast.
        /// </summary>
        static ISingleInstanceEnforcer GetSingleInstanceEnforcer() {
            return new cCybeRaSingleInstanceEnforcer();
        }
    }
}
