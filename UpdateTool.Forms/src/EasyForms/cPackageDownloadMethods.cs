/*
 * Finds the selected packages that still live on the web, then downloads each one into the local
 * data folder, logs the download with the update web service and swaps the web reference in the
 * data store for the downloaded package file. IsDownloadRequired must run first and return true,
 * because it fills cDataStore.Instance.Packages4Download, which DownloadUpdates walks in order.
 * Every call shares one static downloader, whose completion handler stores its result in a static
 * flag that DownloadUpdates reads after each file. Progress goes to the data store percentages and
 * to the PercentDone event, raised once per finished package.
 */
using System;
using System.IO;
using System.Collections;

using SOLRITOR.Utils;
using SOLRITOR.Utils.FileDownloader;

using UpdateTool.Library;
using UpdateTool.Library.UpdateCentre;
using UpdateTool.PackageObjectLibrary;
using cPackageNew = UpdateTool.Library.cPackageNew;

namespace UpdateTool.Forms.EasyForms
{
    /// <summary>
    /// Methods for package downloads from web data centre.
    /// </summary>
    public class cPackageDownloadMethods
    {
        /// <summary>
        /// Event argument containing download progress.
        /// </summary>
        public class PercentDoneEventArgs : System.EventArgs
        {
            /// <summary>
            /// Percentage according to downloaded files size.
            /// </summary>
            public double Percent;

            /// <summary>
            /// Percent is the rounded share of finished packages, from 0 to 100.
            /// </summary>
            public PercentDoneEventArgs(double percent)
            {
                Percent = percent;
            }
        }

        /// <summary>
        /// File downloader that downloads all files from default path.
        /// </summary>
        private static cFileDownloader fileDownloader = new cFileDownloader();

        /// <summary>
        /// Event raised on download progress.
        /// </summary>
        public static event EventHandler<PercentDoneEventArgs> PercentDone;

        /// <summary>
        /// Download result.
        /// </summary>
        private static bool downloadResult = false;

        /// <summary>
        /// c-tor.
        /// </summary>
        static cPackageDownloadMethods()
        {
            // register events for download progress
            fileDownloader.ProgressChanged += new DownloadProgressHandler(fileDownloader_ProgressChanged);
            // Runs once per process, so the shared downloader is wired to both handlers before any
            // download starts.
            fileDownloader.DownloadComplete += new DownloadCompleteHandler(fileDownloader_DownloadComplete);
        }

        /// <summary>
        /// On download progress event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void fileDownloader_ProgressChanged(object sender, DownloadEventArgs e)
        {
        }

        /// <summary>
        /// On download complete.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void fileDownloader_DownloadComplete(object sender, DownloadCompleteEventArgs e)
        {
            // Read by DownloadUpdates just after each Download call to decide whether to go on.
            downloadResult = e.Success;
        }

        /// <summary>
        /// Checks if there is any files to be downloaded.
        /// </summary>
        /// <returns></returns>
        public static bool IsDownloadRequired()
        {
            // Becomes true as soon as one web package is found, so it also says whether
            // Packages4Download must be replaced.
            bool returnValue = false;

            ArrayList Packages = new ArrayList();
            // get download list for packages
            foreach (cPackageFileList plist in cDataStore.Instance.SelectedPackages.Values)
            {
                // download files
                foreach (cPackageFile pack in plist)
                {
                    // check if package needs to be downloaded
                    if (pack.Location == ePackageLocation.Web)
                    {
                        // Only Web-located files are collected; a package already held locally
                        // never appears in the download list.
                        Packages.Add(cPackageNew.CreatePackageNew(pack));
                        returnValue = true;
                    }
                }
            }

            // update download list for packages in datastore
            if (returnValue)
            {
                // The ArrayList is converted to a typed cPackageNew array; when nothing was found,
                // the list from an earlier call is left as it was.
                cDataStore.Instance.Packages4Download = (cPackageNew[])Packages.ToArray(typeof(cPackageNew));
            }

            // True means at least one package must be fetched from the web.
            return returnValue;
        }

        /// <summary>
        /// Downloads all packages and logs each download at the WS.
        /// </summary>
        /// <returns>
        /// True - success.
        /// </returns>
        public static bool DownloadUpdates(string dataPath)
        {
            // A failure in any single package stops the run at once and returns false, so the
            // packages after it are not downloaded.
            try
            {
                // One service instance is used to log every package in this run.
                UpdateCentreService service = new UpdateCentreService();
                // update percentages
                cDataStore.Instance.PercentageMain = 0;
                // Percentage is reset here and again before each package, so it always describes
                // the file in progress.
                cDataStore.Instance.Percentage = 0;

                cDataStore.Instance.ProcessingStatusDownload = eProcessingStatus.Running;

                // download files
                for (var i = 0; i < cDataStore.Instance.Packages4Download.Length; i++)
                {
                    // Packages are handled in list order, and i also drives the total percentage
                    // below.
                    cPackageNew package = cDataStore.Instance.Packages4Download[i];
                    // download install package
                    try
                    {
                        cDataStore.Instance.Percentage = 0;

                        // The file name is appended directly, so the configured base, or the
                        // built-in default when the setting is missing, has to end with a slash.
                        string uriAddress = (System.Configuration.ConfigurationManager.AppSettings["UpdateDataUrl"] ?? "https://update.solritor.example/data/") + package.FileName;

                        // The target folder is created when missing so that the downloader has
                        // somewhere to write the file.
                        System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(cFirmware.DATA_PATH(dataPath));
                        if (!dir.Exists)
                        {
                            dir.Create();
                        }

                        // The file is saved under its own package file name in the data folder,
                        // which is the same path the deserialization below opens.
                        fileDownloader.Download
                            (
                            uriAddress,
                            cFirmware.DATA_PATH(dataPath),
                            package.FileName
                            );

                        // This reads the flag stored by fileDownloader_DownloadComplete; a false
                        // result ends the run without logging or touching the data store.
                        if (!downloadResult)
                        {
                            // error connecting to urlAddress
                            return false;
                        }
                        // log install progres
                        service.LogPackageDownload(
                            cWebServiceConversion.Package_Base2Web(package),
                            cDataStore.Instance.DevInfo[eDevParamId.DeviceID],
                            cWebServiceConversion.DevParam_Base2WebArray(cDataStore.Instance.DevInfo.GetList()));


                        // update current package
                        string packageFilePath = cFirmware.DATA_PATH(dataPath) + package.FileName;
                        // The path is built by plain concatenation, so it points to the downloaded
                        // file only when DATA_PATH ends with a directory separator.
                        cPackageFile packageFile;
                        using (Stream stream = new FileStream(packageFilePath, FileMode.Open, FileAccess.Read))
                        {
                            // The downloaded file is itself a serialized cPackageFile, so a file
                            // that fails to open or deserialize ends the run through the catch
                            // below.
                            packageFile = (cPackageFile)cPackageSerializer.Deserialize(stream, typeof(cPackageFile));
                        }
                        // Records where the package now lives on disk before it replaces the web
                        // entry.
                        packageFile.FileNameAndPath = packageFilePath;
                        // Swaps the entry for this web package in the data store for the local
                        // copy.
                        cDataStore.Instance.ReplaceWebReferencePackageFile(packageFile);


                    }
                    catch
                    {
                        // error connecting to urlAddress
                        return false;
                    }

                    // update % total
                    double totalPercentage = ((double)((i + 1) / (double)cDataStore.Instance.Packages4Download.Length) * 100.0);

                    // The share counts finished packages: with 3 packages, after i = 0 it is 1 / 3
                    // * 100 = 33.33, sent as 33, and after the last one it is 100.
                    if (PercentDone != null)
                    {
                        // The shared downloader is passed as the sender, not this static class.
                        PercentDone(fileDownloader, new PercentDoneEventArgs(System.Math.Round(totalPercentage)));
                    }

                }
            }
            catch (Exception e)
            {
                // log unrecognized error
                cDataStore.Instance.ErrorMessage = e.Message;
                // Only errors outside the per-package block reach here; failures of a single
                // package return false without setting ErrorMessage.
                return false;
            }

            // Reached only when every listed package was downloaded, logged and replaced, or when
            // the list was empty.
            return true;
        }
    }
}
