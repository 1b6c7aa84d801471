/*
 * Represents one media item from an event's descriptor and manages its cached copy. It downloads
 * the file from the SD card into a local directory, then loads it as a path, a bitmap or text
 * depending on its type. Cached copies carry the consistency counter in their name and stay hidden
 * while incomplete, so a later load appends from the current end of the file. Video is fetched
 * header first, the progress callback fires, and the fetch repeats while the stream is still open,
 * until Close sets the cancel flag. MediaFileState tells how the last load ended.
 */
using System;
using System.IO;
using SOLRITOR.Communication;
using SOLRITOR.Communication.Interfaces;
using System.Drawing;
using System.Threading;
using CybeRa.Components.MJPEGPlayer;


namespace CybeRa.UIBlocks.Events
{
    /// <summary>
    /// Invoked once a video header has been written to the local file, before the rest is
    /// downloaded.
    /// </summary>
    public delegate void dLoadEventMediaProgress();  //!< delegate used for callback functions

    public enum eMediaType
    {
        UNKNOWN, PICTURE, AUDIO, VIDEO, TEXT
    };


    public enum eMediaFileState
    {
        NOT_LOADED, READY, LOADING, IO_ERROR, NOT_EXIST
    }


    public class cMedia
    {
        private eMediaType type;
        private String localDirectory;
        private String filePath;
        /// <summary>
        /// Relative cache name: the card path with the consistency counter inserted before the
        /// extension.
        /// </summary>
        private String localFile;
        private eMediaFileState mediaFileState;
        /// <summary>
        /// Holds a path string for audio and video, a Bitmap for pictures, the file's text for
        /// text, or null.
        /// </summary>
        private Object mediaFile;
        private iSDCardNew sdCard;
        private int id;
        private uint consistencyCounter;
        //-------------------------------------------------------------------------------------------------
        private bool cancelCopy;
        public dLoadEventMediaProgress ProgressHandler;
        //-------------------------------------------------------------------------------------------------
        public cMedia(uint _consistencyCounter, eMediaType _type, String _localDirectory, String _filePath, iSDCardNew _sdCard, int _id)
        {
            consistencyCounter = _consistencyCounter;
            type = _type;
            localDirectory = _localDirectory;
            
            filePath = _filePath;
            // With "\Media\a.jpg" and counter 2 the cache name becomes "\Media\a_2.jpg". A path
            // without a dot simply gets "_2" appended.
            int dot = filePath.LastIndexOf('.');
            if (dot!=-1)
                localFile = String.Format("{0}_{1}{2}",filePath.Substring(0,dot),consistencyCounter,filePath.Substring(dot));
            else
                localFile = String.Format("{0}_{1}", filePath, consistencyCounter);
            sdCard = _sdCard;
            id = _id;
        }
        //---------------------------------------------------------------------------------------------------
        private void copyFile(eMediaType _type)
        {
            // Resetting here means a Close made before a load starts has no effect on that load.
            cancelCopy = false;
            // This IOException reaches LoadMediaFile, which reports it as IO_ERROR.
            if (!isInsideLocalDirectory(localFilePath))
                throw new IOException("Media file path lies outside the local directory.");
            FileInfo fileInfo = new FileInfo(localFilePath);
            //File is already completely downloaded in local cache (no longer locked as hidden).
            if (fileInfo.Exists && ((fileInfo.Attributes & FileAttributes.Hidden) != FileAttributes.Hidden))
            {
                // A visible cached file counts as complete, so it is used without contacting the
                // card.
                mediaFileState = eMediaFileState.READY;
                return;
            }

            if (!fileInfo.Directory.Exists)
                fileInfo.Directory.Create();

            // OpenOrCreate keeps any partial content, so the loop below resumes from its end
            // instead of starting over.
            FileStream fileStream = new FileStream(fileInfo.FullName, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read);
            // lock file by default hidden attribute (the file info is read again: it was made before the file)
            fileInfo.Refresh();
            // Assigning Attributes replaces every attribute with Hidden alone, marking the copy as
            // incomplete.
            fileInfo.Attributes = FileAttributes.Hidden;
            try
            {
                if (_type == eMediaType.VIDEO)
                {
                    // The consumer gets the local path before any data arrives, so a player can
                    // open the file while it grows.
                    mediaFile = fileInfo.FullName;
                    // download header
                    fileStream.Position = 0;
                    eSDCardResult res;
                    try
                    {
                       // Only the first sRIFF.Size bytes are requested here. An uninitialised
                       // driver ends the copy with the state left as the caller set it.
                       res = sdCard.GetFile(filePath, fileStream, 0, sRIFF.Size);
                    }
                    catch (ComLibraryException Ex)
                    {
                        if (Ex.ErrorCode == ComLibraryException.eComLibraryErrorCode.DRIVER_NOT_INITIALIZED)
                            return;
                        else throw Ex;
                    }
                    if (res == eSDCardResult.FILE_NOT_FOUND)
                        mediaFileState = eMediaFileState.NOT_EXIST;
                    if (res != eSDCardResult.OK)
                        return;
                    // report progress
                    if (ProgressHandler != null)
                        ProgressHandler();
                }

                while (true)
                {
                    // Requests everything from the stored length onward, so a partial copy is
                    // completed rather than rewritten.
                    fileStream.Position = fileStream.Length;
                    eSDCardResult res;

                    try
                    {
                        res = sdCard.GetFile(filePath, fileStream, (int)fileStream.Position, int.MaxValue);
                    }
                    catch (ComLibraryException Ex)
                    {
                        // A not-found reply marks the file NOT_EXIST. An uninitialised driver ends
                        // the copy quietly, and other codes propagate.
                        switch (Ex.ErrorCode)
                        {
                            case ComLibraryException.eComLibraryErrorCode.OBEX_RESP_NOT_FOUND:
                                mediaFileState = eMediaFileState.NOT_EXIST;
                                return;
                            case ComLibraryException.eComLibraryErrorCode.DRIVER_NOT_INITIALIZED:
                                return;
                            default:
                                throw Ex;
                        }
                    }
                    switch (res)
                    {
                        case eSDCardResult.OK:
                            {
                                if (_type == eMediaType.VIDEO)
                                {
                                    cMJPEG mjpeg = new cMJPEG();
                                    mjpeg.Open(fileStream);
                                    try
                                    {
                                        // Only a file that is both closed and completely
                                        // downloaded loses its Hidden lock. A closed but partial
                                        // file still becomes READY yet stays hidden, so the next
                                        // load fetches the rest.
                                        if (mjpeg.IsClosed && mjpeg.IsCompletelyDownloaded)
                                        {
                                            fileInfo.Attributes = 0; // unlock file
                                        }
                                        if (cancelCopy)
                                        {
                                            return;
                                        }
                                        // An open MJPEG stream is still growing. After a 100 ms
                                        // pause the loop fetches whatever has been appended since,
                                        // and Close ends it at either cancel check.
                                        if (!mjpeg.IsClosed)
                                        {
                                            Thread.Sleep(100);
                                            if (cancelCopy)
                                            {
                                                return;
                                            }
                                            // play while is downloading -> try again
                                            continue;
                                        }
                                    }
                                    finally
                                    {
                                        mjpeg.Close();
                                    }
                                }
                                // Other types are READY after one successful request.
                                mediaFileState = eMediaFileState.READY;
                            }
                            break;
                        case eSDCardResult.FILE_NOT_FOUND:
                            mediaFileState = eMediaFileState.NOT_EXIST;
                            break;
                        case eSDCardResult.DISK_NOT_ACCESSABLE:
                        case eSDCardResult.DONT_CONNECTED:
                            // Results not listed leave the state unchanged, normally LOADING.
                            mediaFileState = eMediaFileState.IO_ERROR;
                            break;
                    }
                    // download complete
                    break;
                }
            }
            finally
            {
                fileStream.Close();
            }
        }
        //---------------------------------------------------------------------------------------------------
        private String localFilePath
        {
            get
            {
                return (localDirectory + localFile);
            }
        }
        //---------------------------------------------------------------------------------------------------
        private bool isInsideLocalDirectory(String _path)
        {
            // With no local directory configured, every path is accepted.
            if (String.IsNullOrEmpty(localDirectory))
                return true;
            // The trailing separator keeps "C:\cache" from also matching "C:\cache2\x". The prefix
            // test ignores case and runs on fully resolved paths, so ".." segments cannot escape
            // the base.
            String baseDir = Path.GetFullPath(localDirectory).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            String fullPath = Path.GetFullPath(_path);
            return fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase);
        }
        //---------------------------------------------------------------------------------------------------
        private void loadMediaFile()
        {
            // The local file is read whatever copyFile reported. If no file exists, opening it
            // throws FileNotFoundException, an IOException that LoadMediaFile turns into IO_ERROR,
            // replacing a NOT_EXIST set during the copy.
            copyFile(type);

            FileStream fileStream = null;
            try
            {
                switch (type)
                {
                    case eMediaType.AUDIO:
                        mediaFile = localFilePath;							
                        break;
                    case eMediaType.PICTURE:
                        // The stream is opened outside the decode try, so a missing file still
                        // propagates as an IOException.
                        fileStream = new FileStream(localFilePath, FileMode.Open, FileAccess.Read);
                        try
                        {
                            // Undecodable picture data leaves MediaFile null rather than failing
                            // the whole load. The picture is copied into a bitmap of its own: the
                            // stream is closed below, and Mono draws a 24-bit JPEG unscaled into a
                            // double-buffered control as nothing.
                            using (Image picture = Image.FromStream(fileStream))
                                mediaFile = new Bitmap(picture);
                        }
                        catch
                        {
                            this.mediaFile = null;
                        }
                        break;
                    case eMediaType.TEXT:
                        fileStream = new FileStream(localFilePath, FileMode.Open, FileAccess.Read);
                        StreamReader streamReader = new StreamReader(fileStream);
                        // Reads the whole file with the reader's default encoding detection.
                        mediaFile = streamReader.ReadToEnd();
                        break;
                    case eMediaType.VIDEO:
                        mediaFile = localFilePath;
                        break;
                }
            }
            finally
            {
                if (fileStream!=null)
                    fileStream.Close();
            }
        }
        //---------------------------------------------------------------------------------------------------
        public String LocalFilePath
        {
            get
            {
                return this.localFilePath;
            }
        }
        //---------------------------------------------------------------------------------------------------
        public void LoadMediaFile()
        {
            try
            {
                // copyFile sets READY only once the whole file is in the cache; a copy cut short
                // (device offline, header not fetched) stays LOADING, a card error IO_ERROR and a
                // file missing on the card NOT_EXIST.
                mediaFileState = eMediaFileState.LOADING;
                loadMediaFile();
            }
            catch (ComLibraryException Ex)
            {
                // Not-found replies from the card become NOT_EXIST; other library errors propagate
                // to the caller.
                if (Ex.ErrorCode == ComLibraryException.eComLibraryErrorCode.OBEX_RESP_NOT_FOUND)
                    this.mediaFileState = eMediaFileState.NOT_EXIST;
                else
                    throw Ex;
            }
            catch (IOException Ex)
            {
                Ex.ToString();
                // Any IO failure, including a path outside the local directory, ends the load as
                // IO_ERROR.
                this.mediaFileState = eMediaFileState.IO_ERROR;
            }

        }
        //---------------------------------------------------------------------------------------------------
        public void Close()
        {
            // Stops a running video download at its next cancel check; non-video copies do not
            // observe it.
            this.cancelCopy = true;
        }
        //---------------------------------------------------------------------------------------------------
        public int Id
        {
            get
            {
                return id;
            }
        }
        //---------------------------------------------------------------------------------------------------
        public String MediaFileName
        {
            get
            {
                // The name of the local cached copy, or "no file" while there is none.
                FileInfo fileInfo = new FileInfo(this.localFilePath);
                if (fileInfo.Exists)
                    return fileInfo.Name;
                else return "no file";
            }
        }
        //---------------------------------------------------------------------------------------------------
        public Object MediaFile
        {
            get
            {
                // Null until LoadMediaFile has run, and null after a picture that could not be
                // decoded.
                return this.mediaFile;
            }
        }
        //---------------------------------------------------------------------------------------------------
        public eMediaFileState MediaFileState
        {
            get
            {
                return this.mediaFileState;
            }
        }
        //---------------------------------------------------------------------------------------------------
        public eMediaType Type
        {
            get
            {
                return this.type;
            }
        }
        //---------------------------------------------------------------------------------------------------
    }
}
