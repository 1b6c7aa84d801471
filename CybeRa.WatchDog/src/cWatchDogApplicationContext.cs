/*
 * Watches a running CybeRa process once a second and lets the user end, restart or keep waiting
 * for it when it stops answering. The constructor starts configuration, the text engine, the error
 * form and a one-second Windows Forms timer, then applies the stored skin. Each tick checks that
 * CybeRa is running, opens a tracker on its single-instance name, caches the watched process's
 * name, path and info, and runs WatchDogTest. After more than 20 failures in a row the error
 * dialog decides the outcome. Exiting the thread from any path raises ThreadExit, which tears the
 * timer down.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

using SOLRITOR.Utils.SingleInstanceApplication;

using CybeRa.Components;
using CybeRa.WatchDog.Forms;

using CybeRa.UIBlocks.Interfaces.Configuration;
using CybeRa.UIBlocks.TextManager;
using CybeRa.UIBlocks.Configuration;
using SOLRITOR.Utils;
using DevExpress.LookAndFeel;
using DevExpress.Skins;

namespace CybeRa.WatchDog
{
    public class cWatchDogApplicationContext : System.Windows.Forms.ApplicationContext
    {
        /// <summary>
        /// These are filled through the tracker on the first tick that reaches them. While
        /// jtProcessName is null, closeJT and startJT do nothing.
        /// </summary>
        private string jtProcessName;
        private string jtExecutablePath;
        private string jtApplicationInfo;

        private System.Windows.Forms.Timer timer = null;
        private object timerLock = new Object();
        /// <summary>
        /// Monitor is reentrant on its owning thread, and this timer ticks on the UI thread. This
        /// flag is what stops a tick raised inside ShowDialog's message loop from running the check
        /// again.
        /// </summary>
        private bool timerProcessing = false;

        /// <summary>
        /// Counts consecutive failed WatchDogTest calls. It is reset by any passing test or after
        /// the dialog has been shown.
        /// </summary>
        private int withoutAnswerCount = 0;
        /// <summary>
        /// Counts consecutive ticks that ended in SingleInstancingException. It is reset after any
        /// tick whose tracker work completes.
        /// </summary>
        private int singleInstancingExceptionCount = 0;

        /// <summary>
        /// Holds only the report from the most recent failed test, because passing tests leave it
        /// unchanged.
        /// </summary>
        private string lastReport = "";

        private cTextEngineUIBlock textManager = null;
        private cConfigurationUIBlock configuration = null;
        private FUIThreadDeadlockError form = null;

        private string CONST_SKINS_GROUP_NAME = @"SKINS";
        private string CONST_SKINS_PARAM_SELECTED_SKIN = @"SELECTED_SKIN";

        /*************************************************************/
        /********************CLASS CONSTRUCTOR*****************/
        /*************************************************************/
        public cWatchDogApplicationContext()
            : base()
        {
            // Subscribed first so the timer is torn down whenever ExitThread is called, even from
            // inside a tick.
            ThreadExit += new EventHandler(cWatchDogApplicationContext_ThreadExit);
            //===========================================

            configuration = new cConfigurationUIBlock();
            // Configuration starts before the text engine, which takes it as its requested
            // interface. Both exist before the form, which uses the text engine.
            configuration.Start();

            textManager = new cTextEngineUIBlock();
            textManager.SetRequestedInterface(configuration);
            textManager.Start();

            form = new FUIThreadDeadlockError(textManager);


            timer = new System.Windows.Forms.Timer();
            // With 1000 ms ticks, the threshold of more than 20 failures means the dialog appears
            // after roughly 21 seconds without an answer.
            timer.Interval = 1000; // Milliseconds
            timer.Tick += new EventHandler(this.timer_Tick);
            timer.Start();

            loadSkins();
        }

        private void loadSkins()
        {
            // Registers the skin parameter with a default of "Black"; version 1, the one CybeRa
            // registers it with, keeps any value already stored.
            configuration.RegisterInvisibleParameter(CONST_SKINS_GROUP_NAME, CONST_SKINS_PARAM_SELECTED_SKIN, 1, CybeRa.UIBlocks.Interfaces.Configuration.eParameterType.String, @"Black");

            SkinManager.EnableFormSkins();
            // The value read back becomes the skin of UserLookAndFeel.Default.
            string selSkin = configuration.GetParameter(CONST_SKINS_GROUP_NAME, CONST_SKINS_PARAM_SELECTED_SKIN).ToString();

            UserLookAndFeel.Default.SkinName = selSkin;
        }

        private void showErrorForm()
        {
            // When called off the form's thread, the method re-enters itself through Invoke and
            // then returns, so the dialog body runs once, on the form's thread.
            if (form.InvokeRequired)
            {
                dBasicCallback showErrorFormCallback = new dBasicCallback(showErrorForm);
                form.Invoke(showErrorFormCallback);

                return;
            }
            
            form.UICallStack = lastReport;
            form.ApplicationInfo = jtApplicationInfo;
            // ShowDialog blocks the current tick while pumping messages, so later ticks still
            // arrive and are dropped by timerProcessing.
            form.ShowDialog();

            switch (form.UnhandledExceptionErrorDialogResult)
            {
                // Kills the watched processes and ends the watchdog. RESTART also launches the
                // cached executable before ending.
                case FUIThreadDeadlockError.eUnhandledExceptionErrorDialogResult.CLOSE:
                    closeJT();
                    ExitThread();
                    break;
                case FUIThreadDeadlockError.eUnhandledExceptionErrorDialogResult.RESTART:
                    closeJT();
                    startJT();
                    ExitThread();
                    break;
                // Keeps watching. The caller then resets the failure count, so another 21 failed
                // ticks are needed before the dialog returns.
                case FUIThreadDeadlockError.eUnhandledExceptionErrorDialogResult.CONTINUE:
                    break;
            }

        }

        private void closeJT()
        {
            if (jtProcessName != null)
            {
                // Every process matching the cached name is killed, not only the one being tested.
                Process[] p = cProcesses.GetProcessesByName(jtProcessName);
                if (p != null)
                {
                    foreach (Process process in p)
                    {
                        process.Kill();
                    }
                }
            }
        }

        private void startJT()
        {
            if (jtProcessName != null)
            try
            {
                Process.Start(jtExecutablePath);
            }
            catch (Exception e)
            {

            }
        }

        /*************************************************************/
        /********************ENFORCER RETRIEVERS******************/
        /*************************************************************/
        //=============================ENFORCER FOR CYBERA===============================

        private static ISingleInstanceEnforcer GetSingleInstanceEnforcer()
        {
            return new cCybeRaWatchDogSingleInstanceEnforcer();
        }

        /*************************************************************/
        /**********************EVENT HANDLERS*************************/
        /*************************************************************/
        private void timer_Tick(object sender, EventArgs e)
        {
            // TryEnter can fail only when another thread holds the lock. Reentry on the same
            // thread passes here and is caught by timerProcessing.
            if (!Monitor.TryEnter(timerLock))
            {
                return;
            }
            try
            {
                if (timerProcessing)
                {
                    return;
                }
                timerProcessing = true;
                try
                {
                    SingleInstanceTracker sit = null;
                    try
                    {
                        // Proverka dali da trgne CybeRa.WatchDog
                        if (cProcesses.GetProcessesByName(@"CybeRa").Length == 0 && Process.GetProcessesByName(@"CybeRa.vshost").Length == 0)
                        {
                            // With no CybeRa process and no vshost host running, there is nothing
                            // to watch, so the watchdog ends.
                            ExitThread();
                            return;
                        }


                        // A fresh tracker is opened on each tick and disposed in the finally
                        // below, so no tracker on the name outlives the tick.
                        sit = new SingleInstanceTracker(@"Local\CYBERA{8F87C02D-5CAB-445b-8454-2331DA03CDB9}", GetSingleInstanceEnforcer, false);
                        try
                        {
                            // Taka ili inaka, ako izlezem tuk si prekratjavam Timer_Tick-ot
                            if (sit.IsFirstInstance)
                            {
                                // ExitThread raises ThreadExit synchronously, which disposes the
                                // timer. The finally still disposes the tracker before the method
                                // returns.
                                ExitThread();
                                return;
                            }
                            

                            if (jtProcessName == null)
                            {
                                // The name and path are cached after the first call and later
                                // reused by closeJT and startJT.
                                sit.GetProcessName(ref jtProcessName, ref jtExecutablePath);
                            }

                            if (jtApplicationInfo == null)
                            {
                                sit.GetApplicationInfo(ref jtApplicationInfo);
                            }

                            string report = null;
                            // A false result counts as one missed answer, and a single true result
                            // clears the run of misses.
                            if (!sit.WatchDogTest(ref report))
                            {
                                lastReport = report;
                                withoutAnswerCount++;
                            }
                            else
                            {
                                withoutAnswerCount = 0;
                            }
                        }
                        finally
                        {
                            sit.Dispose();
                        }
                        // This is reached only after the tick's tracker work finishes without
                        // SingleInstancingException, so the exception count measures consecutive
                        // failures.
                        singleInstancingExceptionCount = 0;
                    }
                    catch (SingleInstancingException singleInstancingException)
                    {

                        singleInstancingExceptionCount++;
                        // Six consecutive exceptions, about six seconds, end the watchdog. Fewer
                        // than that just skip this tick's answer check.
                        if (singleInstancingExceptionCount > 5)
                        {
                            ExitThread();
                        }
                        return; // NE treba da gre niz kod zadolu zashtoto trbe da gi sabere singleInstancingExceptions, samo togash da gj activirame errorot

                    }

                    // For example, the 21st consecutive failed test raises the count to 21 and
                    // opens the dialog.
                    if (withoutAnswerCount > 20)
                    {
                        showErrorForm();
                        withoutAnswerCount = 0; // Pak ako ne dade otgovor da go pokazem toj prozorec ak moje i nikad (k`v znae beltezo ne e iskljucheno)
                    }
                }
                finally
                {
                    // Cleared in finally so every early return above still releases the flag for
                    // the next tick.
                    timerProcessing = false;
                }
            }
            finally
            {
                Monitor.Exit(timerLock);
            }
        }

        private void cWatchDogApplicationContext_ThreadExit(object sender, EventArgs e)
        {
            // Stopping, disposing and nulling the timer here keeps any later tick from running the
            // check after the context exits.
            timer.Stop();
            timer.Dispose(); // Taka niee pisano v helpot, no moje da izleze koga slednija put timer.Stop() e prekasno, t.e. timer-ot si id Tick event
            timer = null;
        }


    }
}
