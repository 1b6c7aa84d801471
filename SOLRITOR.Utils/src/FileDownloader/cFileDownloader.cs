using System;
using System.IO;
using System.Net;
using System.Threading;

namespace SOLRITOR.Utils.FileDownloader
{
    public delegate void DownloadProgressHandler(object sender, DownloadEventArgs e);
    public delegate void DownloadCompleteHandler(object sender, DownloadCompleteEventArgs e);

    /// <summary>
    /// Downloads a file over HTTP into a directory, reporting progress and completion.
    /// </summary>
    public class cFileDownloader
    {
        private const int BUFFER_SIZE = 8192;

        private string downloadingTo;
        private volatile bool canceled;

        public event DownloadProgressHandler ProgressChanged;
        public event DownloadCompleteHandler DownloadComplete;

        /// <summary>
        /// Full path of the file being (or last) downloaded.
        /// </summary>
        public string DownloadingTo
        {
            get { return downloadingTo; }
        }

        /// <summary>
        /// Downloads _url to _directory/_fileName; returns when done. DownloadComplete is raised
        /// before it returns.
        /// </summary>
        public void Download(string _url, string _directory, string _fileName)
        {
            canceled = false;
            downloadingTo = Path.Combine(_directory, _fileName);
            bool success = false;
            string message;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(_url);
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (Stream input = response.GetResponseStream())
                using (FileStream output = new FileStream(downloadingTo, FileMode.Create, FileAccess.Write))
                {
                    long total = response.ContentLength;
                    long current = 0;
                    byte[] buffer = new byte[BUFFER_SIZE];
                    int read;
                    while (!canceled && (read = input.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        output.Write(buffer, 0, read);
                        current += read;
                        if (ProgressChanged != null)
                            ProgressChanged(this, new DownloadEventArgs(total > 0 ? total : current, current));
                    }
                }
                if (canceled)
                {
                    File.Delete(downloadingTo);
                    message = "Download canceled";
                }
                else
                {
                    success = true;
                    message = "Download complete";
                }
            }
            catch (Exception ex)
            {
                message = ex.Message;
            }

            if (DownloadComplete != null)
                DownloadComplete(this, new DownloadCompleteEventArgs(success, message));
        }

        /// <summary>
        /// Starts Download on a background thread and returns at once.
        /// </summary>
        public void AsyncDownload(string _url, string _directory, string _fileName)
        {
            Thread thread = new Thread(delegate () { Download(_url, _directory, _fileName); });
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Stops a running download; the partial file is deleted.
        /// </summary>
        public void Cancel()
        {
            canceled = true;
        }
    }
}
