/*
 * Writes timestamped lines to a general log file and to a separate production log, and keeps an
 * in-memory list of rows for a details window. The program shares one instance through Instance.
 * The Enabled and LogProductionEnabled setters open or close the matching file, and each write
 * path checks its flag and its writer under its own lock. The details methods share detailsLock:
 * LogDetailsWindowAction adds a row and remembers its index, LogDetailsWindowResult completes that
 * row once, and ClearDetailsLogWindow empties the list. Each details change raises
 * OnDetailsChanged.
 */
using System;
using System.IO;
using System.Collections;
using System.Windows.Forms;

namespace UpdateTool.Forms
{
    //
    // Class to write data to log
    //
    public class cLogWriter
    {
        // Event from log row added
        public event dDetailsChanged OnDetailsChanged;

        //
        // ctor
        //
        public cLogWriter() {}

        //
        // Log store directory
        //
        public string LogStoreDirectory
        {
            // Read only when a log file is created, so it must be set before either log is
            // enabled.
            set
            {
                storeDirectory = value;
            }
        }

        //
        // Application name
        //
        public string ApplicationName
        {
            set
            {
                applicationName = value;
            }
        }

        //
        // Application version number
        //
        public string ApplicationVersion
        {
            set { applicationVersion = value; }
        }

        //
        // Details enabled status
        // (disable if logwindow is not shown so no overhead to 
        // build text every time)
        //
        public bool DetailsEnabled
        {
            get {return detailsEnabled;}
            set {detailsEnabled = value;}
        }

        //
        // Production log enable/disable
        //
        public bool LogProductionEnabled
        {
            get { return logProductionEnabled; }
            set
            {
                // Only a real change opens or closes the file, so setting true twice does not open
                // a second writer.
                if (value != logProductionEnabled)
                {
                    logProductionEnabled = value;
                    if (value)
                    {
                        // The flag is already true here, which writeLogProduction checks before
                        // writing the start line.
                        createProductionLog();
                        writeLogProduction("Start Version: " + applicationVersion);
                    }
                    else
                    {
                        writeLogProduction("Stop Version: " + applicationVersion);
                        closeProductionLog();
                    }
                }
            }
        }

        //
        // Log enable/disable
        //
        public bool Enabled
        {
            get {return enabled;}
            set
            {
                if (value != enabled)
                {
                    // The flag is set before createLog, because writeLog returns at once while it
                    // is false.
                    enabled = value;
                    if (value)
                    {
                        createLog();
                        writeLog("Start Version: " + applicationVersion);
                    }
                    else
                    {
                        writeLog("Stop Version: " + applicationVersion);
                        closeLog();
                    }
                }
            }
        }

        //
        // Last id for action in details window
        //
        public int DetailsWindowLastActionId
        {
            get { return detailsLastActionId; }
        }

        /// <summary>
        /// Exposes the live list; the details methods change it under detailsLock.
        /// </summary>
        public ArrayList Details
        {
            get { return details; }
        }

        /// <summary>
        /// Close all logs
        /// </summary>
        public void Close()
        {
            // Turns off both logs through their setters, which close any open writer.
            Enabled = false;
            LogProductionEnabled = false;
        }

        /// <summary>
        /// Write log data
        /// </summary>
        /// <param name="_data"></param>
        public void WriteLog(string _data)
        {
            writeLog(_data);
        }

        //
        // Log data to details
        //
        public void LogDetailsWindowText(object _text)
        {
            lock (detailsLock)
            {
                // With details disabled, rows are dropped and listeners are not notified.
                if (detailsEnabled)
                {
                    details.Add(_text);

                    // Update details log window
                    onDetaisChanged();
                }
            }
        }

        //
        // Log action to details
        //
        public void LogDetailsWindowAction(object _text)
        {
            lock (detailsLock)
            {
            if (detailsEnabled)
            {
                // The new row's index is stored both as the row awaiting a result and as the last
                // action.
                detailsActionInProgressId = 
                    detailsLastActionId = details.Count;

                details.Add(_text);

                // Update details log window
                onDetaisChanged();
            }
            }
        }

        //
        // Result of action (positioned to right end of log row without _ characters
        //
        public void LogDetailsWindowResult(object _text)
        {
            lock (detailsLock)
            {
            if (detailsEnabled)
            {
                // A result is placed only if an action is pending and its index is still in the
                // list, for example after a clear it is -1 and the result is ignored.
                if (details.Count >= 1 && 
                    detailsActionInProgressId >= 0 && detailsActionInProgressId < details.Count)
                {
                    string data = 
                        ((ArrayList)details)[detailsActionInProgressId].ToString();
                    // _text must be a string because of this cast. Example: row "Connect" (7
                    // chars) and result "OK" (2) give 40 - 2 - 7 = 31 dots, so the row is 40 chars
                    // long; if count is zero or less, no dots are added.
                    int count = ROW_LENGTH - ((string)_text).Length - data.Length;
                    string tempRow = "";
                    for (int i=0; i<count; i++)
                        tempRow+=".";
                    ((ArrayList)details)[detailsActionInProgressId] = data + tempRow + _text;

                    // Clearing the pending index makes a second result for the same action do
                    // nothing.
                    detailsActionInProgressId = -1;

                    // Update details log window
                    onDetaisChanged();
                }
            }
            }
        }

        /// <summary>
        /// Clear details log window
        /// </summary>
        public void ClearDetailsLogWindow()
        {
            lock (detailsLock)
            {
                if (detailsEnabled)
                {
                    // Resetting both indexes keeps a later result from pointing into the emptied
                    // list.
                    detailsActionInProgressId = detailsLastActionId = -1;
                    details.Clear();

                    // Update details log window
                    onDetaisChanged();
                }
            }
        }

        /// <summary>
        /// Write log data to production log
        /// </summary>
        /// <param name="_imei"></param>
        public void WriteProductionLog(string _imei)
        {
            // Checked again inside writeLogProduction as well.
            if (!logProductionEnabled) return;

            writeLogProduction(_imei);
        }

        //--------------------------------
        // PRIVATE VARIABLES
        //--------------------------------
        static readonly cLogWriter instance =new cLogWriter();
        /// <summary>
        /// Target length of a completed details row, including the result text.
        /// </summary>
        const int ROW_LENGTH = 40;
        string storeDirectory = "";
        /// <summary>
        /// On by default, so details are collected until a caller turns them off.
        /// </summary>
        bool detailsEnabled = true;
        bool enabled = false;
        bool logProductionEnabled = false;
        /// <summary>
        /// Each writer and the details list has its own lock, so writes to one do not wait on the
        /// others.
        /// </summary>
        object logLock = new object();
        object logLockProduction = new object();
        object detailsLock = new object();
        TextWriter log;
        TextWriter logProduction;
        string applicationVersion = "not set";
        string applicationName = "not set";
        ArrayList details = new ArrayList();
        /// <summary>
        /// -1 means no action is awaiting a result.
        /// </summary>
        int detailsActionInProgressId = -1;
        int detailsLastActionId = -1;
        //--------------------------------

        //
        // Instance 
        //
        public static cLogWriter Instance
        {
            get {return instance;}
        }

        //
        // On details changed
        //
        void onDetaisChanged()
        {
            // Handlers run on the calling thread while detailsLock is still held.
            if (OnDetailsChanged != null)
                OnDetailsChanged(this, new EventArgs());
        }

        //
        // Close log file
        //
        private void closeLog()
        {
            lock (logLock)
            {
                if (log != null)
                {
                    // Flush before Close writes any buffered text; setting null makes later writes
                    // return early.
                    log.Flush();
                    log.Close();
                    log = null;
                }
            }
        }

        //
        // Close prodlution log file
        //
        private void closeProductionLog()
        {
            lock (logLockProduction)
            {
                if (logProduction != null)
                {
                    logProduction.Flush();
                    logProduction.Close();
                    logProduction = null;
                }
            }
        }

        //
        // Create new log file
        //
        private void createLog()
        {
            DateTime timestamp = DateTime.Now;
            lock (logLock)
            {
                // Create log file
                FileInfo fi = new FileInfo(
                    storeDirectory + @"\" + string.Format("{0}_{1}_{2}_{3}.log",
                    applicationName,
                    timestamp.Day, timestamp.Month, timestamp.Year));
                // AppendText adds to an existing file with the same name. Example: name "App" on
                // day 5 of month 3 gives App_5_3_<year>.log, so all runs on one day share a file.
                // The Synchronized wrapper lets several threads write through one writer.
                log = TextWriter.Synchronized(fi.AppendText());
            }
        }

        //
        // Create new log file
        //
        private void createProductionLog()
        {
            DateTime timestamp = DateTime.Now;
            lock (logLockProduction)
            {
                // Create log file
                FileInfo fi = new FileInfo(
                    storeDirectory + @"\" + string.Format("{0}_{1}_{2}_{3}.log",
                    applicationName + "_PRODUCTION",
                    timestamp.Day, timestamp.Month, timestamp.Year));
                // The same naming rule with "_PRODUCTION" added to the name, so the production log
                // sits next to the general log.
                logProduction = TextWriter.Synchronized(fi.AppendText());
            }
        }

        //
        // Write log entry
        //
        private void writeLog(string data)
        {
            // The flag check comes first, so a disabled log skips the lock.
            if (!enabled) return;

            lock (logLock)
            {
                if (log == null) return;

                DateTime timestamp = DateTime.Now;
                // Line format is long time, milliseconds, then the text; milliseconds are not
                // zero-padded, so 7 ms prints as "7".
                log.WriteLine(string.Format(
                    "{0} {1} {2}",
                    timestamp.ToLongTimeString(),
                    timestamp.Millisecond,
                    data));

                // Flushing after each line keeps the file current if the program stops suddenly.
                log.Flush();
            }
        }

        //
        // Write log entry to production log
        //
        private void writeLogProduction(string data)
        {
            if (!logProductionEnabled) return;

            lock (logLockProduction)
            {
                if (logProduction == null) return;

                DateTime timestamp = DateTime.Now;
                // Production lines are the long time and the text separated by a tab.
                logProduction.WriteLine(string.Format("{0}\t{1}",
                    timestamp.ToLongTimeString(), data));

                logProduction.Flush();
            }
        }
    }
}
