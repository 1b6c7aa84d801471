/*
 * Starts the download on a BackgroundWorker the first time the form is shown. The static
 * PercentDone event is relayed as worker progress so the bar updates on the UI thread, and the
 * dialog result is set once the worker finishes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using UpdateTool.Forms.EasyForms;

namespace UpdateTool.Forms
{
    /// <summary>
    /// Downloads cDataStore.Packages4Download from the update centre while showing the progress;
    /// closes with OK when every package was downloaded, otherwise with Cancel.
    /// </summary>
    public partial class FDownloadingUpdates : FParent
    {
        public FDownloadingUpdates()
        {
            InitializeComponent();
            Text = "UpdateTool";
        }

        private void FDownloadingUpdates_Shown(object sender, EventArgs e)
        {
            // The handler is removed in worker_RunWorkerCompleted, so this form stops receiving
            // the static event once the download ends.
            cPackageDownloadMethods.PercentDone += onPercentDone;
            worker.RunWorkerAsync();
        }

        private void onPercentDone(object sender, cPackageDownloadMethods.PercentDoneEventArgs e)
        {
            // This runs on the worker thread, and ReportProgress hands the value to
            // worker_ProgressChanged.
            worker.ReportProgress((int)e.Percent);
        }

        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = cPackageDownloadMethods.DownloadUpdates(Application.LocalUserAppDataPath);
        }

        private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ProgressBar.Value throws outside 0..100, so the value is clamped: 105 shows 100 and
            // -3 shows 0.
            PB_Progress.Value = Math.Min(100, Math.Max(0, e.ProgressPercentage));
        }

        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            cPackageDownloadMethods.PercentDone -= onPercentDone;
            // Error is tested first because reading Result after DoWork threw would itself throw.
            DialogResult = (e.Error == null && (bool)e.Result) ? DialogResult.OK : DialogResult.Cancel;
        }
    }
}
