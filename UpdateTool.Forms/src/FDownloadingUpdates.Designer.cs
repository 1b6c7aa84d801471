namespace UpdateTool.Forms
{
    partial class FDownloadingUpdates
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label L_Downloading;
        private System.Windows.Forms.ProgressBar PB_Progress;
        private System.ComponentModel.BackgroundWorker worker;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.L_Downloading = new System.Windows.Forms.Label();
            this.PB_Progress = new System.Windows.Forms.ProgressBar();
            this.worker = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // L_Downloading
            // 
            this.L_Downloading.Location = new System.Drawing.Point(12, 12);
            this.L_Downloading.Name = "L_Downloading";
            this.L_Downloading.Size = new System.Drawing.Size(360, 20);
            this.L_Downloading.Text = "Downloading updates...";
            // 
            // PB_Progress
            // 
            this.PB_Progress.Location = new System.Drawing.Point(12, 40);
            this.PB_Progress.Name = "PB_Progress";
            this.PB_Progress.Size = new System.Drawing.Size(360, 20);
            // 
            // worker
            // 
            this.worker.WorkerReportsProgress = true;
            this.worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.worker_DoWork);
            this.worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.worker_ProgressChanged);
            this.worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
            // 
            // FDownloadingUpdates
            // 
            this.ClientSize = new System.Drawing.Size(384, 76);
            this.Controls.Add(this.L_Downloading);
            this.Controls.Add(this.PB_Progress);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FDownloadingUpdates";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Shown += new System.EventHandler(this.FDownloadingUpdates_Shown);
            this.ResumeLayout(false);
        }
    }
}
