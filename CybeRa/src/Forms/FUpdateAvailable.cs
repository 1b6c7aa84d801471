/*
 * Offers the user an update to the application, and can download the installer in the background
 * and start it. The constructor loads the saved notification choices into the two checkboxes and
 * wires the downloader's events. Clicking Update clears the installation folder, swaps the button
 * panel for the download panel and starts an asynchronous download. Progress and completion events
 * may arrive off the UI thread and are marshalled back before touching controls. On success the
 * installer is started and the application frame is asked to close; on failure a message is shown.
 * Every close path cancels the downloader and saves the checkbox choices.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SOLRITOR.Utils;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.Configuration;
using CybeRa.UIBlocks.Interfaces.Log;
using CybeRa.UIBlocks.Interfaces.UpdateTool;
using System.Diagnostics;
using SOLRITOR.Utils.FileDownloader;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using System.IO;

namespace CybeRa.Forms
{
    public partial class FUpdateAvailable : XtraForm
    {
        iLogInterface log;

        bool startUpdateAutomatically = false;

        bool currentSoftwareContainsCriticalError = false;
        bool criticalError;

        /// <summary>
        /// A folder one level above the local user app-data path; its files are deleted before each
        /// download.
        /// </summary>
        string downloadDirectory = System.Windows.Forms.Application.LocalUserAppDataPath + "\\..\\Instalations";

        /// <summary>
        /// The start bytes and start time are taken at the first progress update shown, so the
        /// reported speed counts only bytes received after it.
        /// </summary>
        int downloadStartBytes = 0;
        cFileDownloader fileDownloader = new cFileDownloader();
        /// <summary>
        /// File size at the last screen refresh, used to throttle progress updates.
        /// </summary>
        long lastDownloadInfo = 0;
        DateTime downloadStartTimeStamp;

        UIBlocks.Interfaces.iApplicationFrameInterface applicationFrame;


        UIBlocks.TextManager.iTextManager textManager;
        iConfigurationAPP configuration;
        cSoftwareReleaseInfo updateInfo;

        /// <summary>
        /// Lets showDownloadProgress re-post itself to the UI thread along with its event
        /// arguments.
        /// </summary>
        private delegate void dShowDownloadProgress(DownloadEventArgs e);

        CybeRa.UIBlocks.Interfaces.DeviceManager.iDeviceManagerInterface deviceManager;

        public FUpdateAvailable(
            cSoftwareReleaseInfo _updateInfo,
            UIBlocks.TextManager.iTextManager _textManager,
            iConfigurationAPP _configuration,
            UIBlocks.Interfaces.iApplicationFrameInterface _applicationFrame,
            iLogInterface _log,
            bool _startUpdateAutomatically,
            bool _criticalError,
            UIBlocks.Interfaces.DeviceManager.iDeviceManagerInterface _deviceManager)
        {
            // Must run first, because the lines below set properties on controls it creates.
            InitializeComponent();
            log = _log;

            criticalError = _criticalError;
            startUpdateAutomatically = _startUpdateAutomatically;
            currentSoftwareContainsCriticalError = _criticalError;

            applicationFrame = _applicationFrame;
            configuration = _configuration;
            updateInfo = _updateInfo;
            textManager = _textManager;

            deviceManager = _deviceManager;

            textManager.OnChanged += new EventHandler(textManager_OnChanged);

            loadTexts();

            // Both panels sit in the bottom area; the download panel stays hidden until Update is
            // clicked.
            PC_Buttons.Dock = DockStyle.Bottom;
            PC_Downloading.Visible = false;

            // Checked only when the stored skipped version equals this release's version.
            CE_NotThisVersion.Checked = updateInfo.Version == (string)configuration.GetParameter("NOTIFY", "CYBERA_UPDATE_VERSION");
            // The box is the inverse of the stored flag, and saveCheckboxValues writes it back
            // inverted. The cast requires the stored parameter to be a boolean.
            CE_DoNotAskAgain.Checked = !(bool)configuration.GetParameter("NOTIFY", "CYBERA_UPDATE_AVAILABLE");

            fileDownloader.ProgressChanged += new DownloadProgressHandler(fileDownloader_ProgressChanged);
            fileDownloader.DownloadComplete += new DownloadCompleteHandler(fileDownloader_DownloadComplete);
        }


        /// <summary>
        /// Runs from the constructor and again on every text-manager change, so all captions,
        /// including the update description, follow the current language.
        /// </summary>
        private void loadTexts()
        {
            Text = "CybeRa";
            SB_Close.Text = textManager.GetText("JT_NTF_CYBERA_CLOSE");

            // The localized text is used as a format string, with the release version as its first
            // argument.
            CE_NotThisVersion.Text = string.Format((string)textManager.GetText("JT_NTF_CYBERA_NOTFORTHISVERSION"), updateInfo.Version); 
            CE_DoNotAskAgain.Text = textManager.GetText("JT_NTF_CYBERA_NEVERATALL");
            
            SB_Update.Text = textManager.GetText("JT_NTF_CYBERA_UPDATE");

            // The critical flag chooses the header text and whether the warning image is shown.
            if (criticalError)
            {
                L_UpdateHeader.Text = textManager.GetText("JT_NTF_CYBERA_UPDATE_CRITICAL");

                P_Warning.Visible = true;
            }
            else
            {
                L_UpdateHeader.Text = textManager.GetText("JT_NTF_CYBERA_UPDATE_AVAILABLE");

                P_Warning.Visible = false;
            }

            SB_Cancel.Text = textManager.GetText("JT_NTF_CYBERA_CANCELDOWNLOAD");


            // Replaces the bar's format string; the bar's value fills the {0} placeholder.
            PB_DownloadProgress.Properties.DisplayFormat.FormatString = textManager.GetText("JT_NTF_CYBERA_DOWNLOADPERCENTAGE");

            LL_DownloadLink.Text = textManager.GetText("JT_NTF_CYBERA_LINK");
            LL_ReleaseNotesDownloadLink.Text = "";

            showUpdateInfo(updateInfo);
        }

        private void showUpdateInfo(cSoftwareReleaseInfo _swInfo)
        {
            // Arguments are the version, the short release date, and the file size divided by
            // 1,048,576 to express it in megabytes.
            L_UpdateInfo.Text = string.Format(textManager.GetText("JT_NTF_CYBERA_UPDATE_DESCRIPTION"), _swInfo.Version, _swInfo.ReleaseDate.ToShortDateString(), _swInfo.FileSize / (1024 * 1024));

            LL_ReleaseNotesDownloadLink.Text = string.Format(textManager.GetText("JT_NTF_CYBERA_RELEASENOTES"), _swInfo.Version );
        }

        private void openLinkInDefaultWebBrowser(string _link)
        {
            try
            {
                Process.Start(_link);
            }
            catch
            {
            }
        }

        void textManager_OnChanged(object sender, EventArgs e)
        {
            loadTexts();
        }


        /// <summary>
        /// Called from FormClosing, so every way of closing persists the choices. An empty string
        /// clears the skipped version. The configuration is saved once, after both values are set.
        /// </summary>
        private void saveCheckboxValues()
        {
            if (CE_NotThisVersion.Checked == true)
                configuration.SetParameter("NOTIFY", "CYBERA_UPDATE_VERSION", updateInfo.Version);
            else
                configuration.SetParameter("NOTIFY", "CYBERA_UPDATE_VERSION", "");

            configuration.SetParameter("NOTIFY", "CYBERA_UPDATE_AVAILABLE", !CE_DoNotAskAgain.Checked);

            configuration.SaveConfiguration();
        }


        /// <summary>
        /// Deletes only the top-level files. It returns silently if the folder is missing, and any
        /// exception ends the loop without being reported.
        /// </summary>
        private void clearDirectory(string _directory)
        {
            try
            {
                DirectoryInfo downloadDirInfo = new DirectoryInfo(_directory);
                if (downloadDirInfo.Exists == false)
                    return;

                FileInfo[] downloadDirFiles = downloadDirInfo.GetFiles();
                foreach (FileInfo currentDownloadFile in downloadDirFiles)
                {
                    currentDownloadFile.Delete();
                }
            }
            catch
            { }
        }

        private void SB_Update_Click(object sender, EventArgs e)
        {
            // Resets the bar and shows the marquee until the first progress update. The manual
            // download link is hidden while downloading.
            PB_DownloadProgress.Position = 0;
            PC_Buttons.Visible = false;
            PC_Downloading.Visible = true;
            MPB_ConnectingServer.Visible = true;
            PB_DownloadProgress.Visible = false;
            LL_DownloadLink.Visible = false;

            LC_Downloading.Text = textManager.GetText("JT_NTF_CYBERA_DOWNLOADCONNECTING");

            // Clearing before the create check leaves the folder holding only the new download.
            clearDirectory(downloadDirectory);
            DirectoryInfo downloadDirInfo = new DirectoryInfo(downloadDirectory);
            if (downloadDirInfo.Exists == false)
                downloadDirInfo.Create();

            // Returns at once; results arrive through ProgressChanged and DownloadComplete.
            fileDownloader.AsyncDownload(updateInfo.DownloadFileLink, downloadDirectory, updateInfo.FileName);        
        }


        /// <summary>
        /// Uses Invoke rather than BeginInvoke, so the message box is dismissed before the caller
        /// goes on to close the form.
        /// </summary>
        private void showDowloadFailure_ThreadSafe()
        {
            if (this.InvokeRequired == true)
            {
                dBasicCallback showFailureDelegate = new dBasicCallback(showDowloadFailure_ThreadSafe);
                this.Invoke(showFailureDelegate);
                return;
            }

            XtraMessageBox.Show(this,
                    textManager.GetText("JT_DOWNLOAD_FAILURE"),
                    "CybeRa",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
        }


        /// <summary>
        /// May run on the downloader's thread. On success, the downloaded file is started through
        /// the shell and the whole application is closed. Any exception is logged.
        /// </summary>
        private void fileDownloader_DownloadComplete(object sender, DownloadCompleteEventArgs e)
        {
            try
            {
                if (e.Success == true)
                {
                    System.Diagnostics.Process.Start(fileDownloader.DownloadingTo);
                    applicationFrame.CloseApplication();
                }
                else
                {
                    showDowloadFailure_ThreadSafe();
                }
            }

            catch (Exception ex)
            {
                log.Write("CybeRa DownloadComplete failure: " + ex.Message, eLogLevel.logERROR);
            }

            // Reached after success, after failure and after a logged exception.
            closeForm_ThreadSafe();
        }

        /// <summary>
        /// BeginInvoke queues the close without blocking the calling thread.
        /// </summary>
        private void closeForm_ThreadSafe()
        {
            if (this.InvokeRequired == true)
            {
                dBasicCallback closeAppThreadSafe = new dBasicCallback(closeForm_ThreadSafe);
                this.BeginInvoke(closeAppThreadSafe);
                return;
            }

            this.Close();
        }

        private void fileDownloader_ProgressChanged(object sender, DownloadEventArgs e)
        {
            showDownloadProgress(e);
        }



        private void showDownloadProgress(DownloadEventArgs e)
        {
            //update the display only after about 100 kB more have arrived
            if ((e.CurrentFileSize - lastDownloadInfo) < 100000)
                return;


            // The throttle check above runs before marshalling, so skipped events are never
            // queued. Example: last shown 300,000 bytes, event at 350,000 is skipped, event at
            // 420,000 is shown.
            if (this.InvokeRequired == true)
            {
                dShowDownloadProgress showDownloadProgressDelegate = new dShowDownloadProgress(showDownloadProgress);
                this.BeginInvoke(showDownloadProgressDelegate, e);
                return;
            }


            // Updated only on the UI thread.
            lastDownloadInfo = e.CurrentFileSize;

            // A visible marquee marks the first shown update: it switches to the percentage bar
            // and records the speed baseline.
            if (MPB_ConnectingServer.Visible == true)
            {
                MPB_ConnectingServer.Visible = false;
                PB_DownloadProgress.Visible = true;

                downloadStartTimeStamp = DateTime.Now;
                downloadStartBytes = (int)e.CurrentFileSize;
            }

            // Rounded to whole seconds; zero becomes 1 to avoid dividing by zero.
            int downloadElapsedSeconds = System.Convert.ToInt32((DateTime.Now - downloadStartTimeStamp).TotalSeconds);
            if (downloadElapsedSeconds == 0)
                downloadElapsedSeconds = 1;

            // Arguments are current KB, total KB, and speed in thousands of bytes per second.
            // Example: 2,000,000 bytes over 4 seconds gives 500.
            LC_Downloading.Text = string.Format( textManager.GetText("JT_NTF_CYBERA_DOWNLOADPROGRESS"),
                e.CurrentFileSize / 1024,
                e.TotalFileSize / 1024,
                ((float)e.CurrentFileSize - (float)downloadStartBytes) / (downloadElapsedSeconds * 1000f));

              

            // Clamped to the bar's range; for example, 105 becomes Maximum.
            int downloadProgress = e.PercentDone;

            if(e.PercentDone > PB_DownloadProgress.Properties.Maximum )
                downloadProgress = PB_DownloadProgress.Properties.Maximum;
            else if (e.PercentDone < PB_DownloadProgress.Properties.Minimum)
                downloadProgress = PB_DownloadProgress.Properties.Minimum;

            PB_DownloadProgress.Position = downloadProgress;
        }

        /// <summary>
        /// Close raises FormClosing, which calls Cancel again and saves the checkboxes.
        /// </summary>
        private void SB_Cancel_Click(object sender, EventArgs e)
        {
            fileDownloader.Cancel();

            this.Close();
        }

        /// <summary>
        /// A failure to open the link is logged with the link itself.
        /// </summary>
        private void LL_DownloadLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start(updateInfo.DownloadLink);
            }
            catch
            {
                log.Write("Failed to open download link: " + updateInfo.DownloadLink, eLogLevel.logERROR);
            }
        }

        private void FUpdateAvailable_FormClosing(object sender, FormClosingEventArgs e)
        {
            fileDownloader.Cancel();
            saveCheckboxValues();
        }

        private void SB_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void LL_ReleaseNotesDownloadLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start(updateInfo.ReleaseNotesLink);
            }
            catch
            {
                log.Write("Failed to open release notes link: " + updateInfo.ReleaseNotesLink, eLogLevel.logERROR);
            }
        }
    }
}
