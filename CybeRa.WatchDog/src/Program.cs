/*
 * Starts the watchdog only when no other copy holds its single-instance name, then runs its
 * application context until that context exits. The tracker is disposed afterwards, whether Run
 * returned normally or threw.
 */
using System;
using System.Windows.Forms;
using SOLRITOR.Utils.SingleInstanceApplication;
using CybeRa.Components;

namespace CybeRa.WatchDog
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            SingleInstanceTracker sit = null;
            try
            {
                sit = new SingleInstanceTracker(@"CYBERA.WATCHDOG", GetSingleInstanceEnforcer, true);
                if (sit.IsFirstInstance)
                {
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);

                    cWatchDogApplicationContext pc = new cWatchDogApplicationContext();
                    // Blocks in the message loop until the context calls ExitThread. A second copy
                    // skips this and returns at once.
                    Application.Run(pc);
                }
            }
            catch (Exception e)
            {
            }
            finally
            {
                // sit stays null if the tracker constructor threw, so there is nothing to dispose
                // in that case.
                if (sit != null)
                {
                    sit.Dispose();
                }
            }
        }

        //=========================================================================================

        private static ISingleInstanceEnforcer GetSingleInstanceEnforcer()
        {
            return new cCybeRaSingleInstanceEnforcer();
        }

        //=========================================================================================
    }
}
