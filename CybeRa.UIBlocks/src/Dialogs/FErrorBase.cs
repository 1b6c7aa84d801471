/*
 * Builds a DevExpress error dialog that shows a header and an action area and can show or hide a
 * details area from which the user sends a diagnostic report by email or views that report in a
 * separate window. On load, loadActions fills every text through the overridable getText_* hooks,
 * caches the designer panel heights once, and then applies the starting details visibility, which
 * all later toggles depend on. The Send Report button starts a worker thread that builds the
 * report with createReport and mails it. The gauge methods switch the buttons and progress bar
 * back and forth and marshal onto the UI thread when the worker calls them. Subclasses customise
 * the header, the action caption, the subject and the extra report text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using System.Net.Mail;
using System.IO;
using System.Reflection;



// Components include: http://www.devexpress.com/Products/NET/Controls/WinForms/
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.Utils;
using System.Net;
using System.Text;

using SOLRITOR.Utils;

using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.Interfaces.Log;



namespace CybeRa.UIBlocks.Dialogs
{
    public partial class FErrorBase : XtraForm
    {
        /// <summary>
        /// Each of these three heights uses -1 to mean it has not been measured yet. The getter
        /// methods fill them once, so every later show or hide works from the heights the form had
        /// on first load.
        /// </summary>
        private int alwaysVisiblePanelHeight = -1;
        private int reportPanelHeight = -1;
        private int topPanelHeight = -1;

        /// <summary>
        /// Set by the worker thread only after SmtpClient.Send returns. hideGauge reads it to keep
        /// Send Report disabled, and BT_OK_Click clears it.
        /// </summary>
        private bool reportSend = false;


        //! TextManager allowes getting internationalized texts. 
        protected TextManager.iTextManager textManager;

        //! Device manager
        protected Interfaces.DeviceManager.iDeviceManagerInterface deviceManager;

        //! Local variable which holds details panel visibility
        private bool detailsHiden = true;


        /// <summary>
        /// Used only to give the report text window an owner form when the main form is still
        /// alive.
        /// </summary>
        private Interfaces.iApplicationFrameInterface applicationFrm;

        //! Link to thread which sends report on errors to company
        Thread sendReportThread = null;

        
        /// <summary>
        /// Supplies the path of the log file whose tail goes into the report, and receives the
        /// error if sending fails. When it is null, createReport falls back to a fixed path under
        /// the user's local application data.
        /// </summary>
        private Interfaces.Log.iLogInterface log;



        /// <summary>
        /// With this constructor textManager stays null, so getText returns every key unchanged and
        /// the labels show the raw keys.
        /// </summary>
        public FErrorBase() 
        {
            InitializeComponent();
        }

        /*! Constructor which initializes textManager and fill in all texts in dialog by answer of question. */
        public FErrorBase(TextManager.iTextManager _textManager, iLogInterface _log, Interfaces.DeviceManager.iDeviceManagerInterface _deviceManager, Interfaces.iApplicationFrameInterface _applicationFrame, bool _detailsHiden)
        {
            InitializeComponent();            

            detailsHiden = _detailsHiden;

            applicationFrm = _applicationFrame;

            log = _log;


            textManager = _textManager;
            deviceManager = _deviceManager;
            
            // The subscription means _textManager must not be null. Any later change of language
            // reruns loadTexts, which also resets the date label to the current time.
            textManager.OnChanged += new EventHandler(textManager_OnChanged);
        }

        private EventHandler okPressedHandler;

        /*! OKPressed event is thrown when user presses OK button. */
        public event EventHandler OKPressed
        {
            // Synchronized accessors lock on the form instance, so adding and removing handlers
            // from different threads cannot lose an update to the delegate field.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                okPressedHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                okPressedHandler -= value;
            }
        }

        /*! Method wihich have to be overrided and have to return texts for Header label. */
        protected virtual string getText_Header()
        {
            return "Header";
        }

        /*! Method wihich have to be overrided to return texts for groupBox with action buttons. */
        protected virtual string getText_Action()
        {
            // Default caption for the action group box. Subclasses replace it together with the
            // header text and image.
            return getText("JT_MAIN_CR_ACTION");
        }

        /*! Method wihich have to be overrided and have to return images for header image. */
        protected virtual Image getImage_Header()
        {
            return global::CybeRa.UIBlocks.Properties.Resources.jablogo_32x32;
        }

        /*! Method wihich can be overrided to add special report subject. */
        protected virtual string getEmail_Subject()
        {
            return "CybeRa report";
        }


        /*! Method wihich can be overrided to add issue description. */
        protected virtual string getCustomReport()
        {
            // Whatever this returns is added to the report verbatim after the user comment and
            // before the device list. The default adds nothing.
            return "";
        }




        /*! Methed which return text for shortCut from textManager. Needs initialized textManager to work. */
        protected string getText(string _shortCut)
        {
            // When there is no text manager, the key itself is the fallback, so a missing manager
            // never throws here.
            if (textManager != null)
            {              
                return textManager.GetText(_shortCut);
            }
            else
            {
                return _shortCut;
            }
        }


        /*! Methed which fill in all texts in dialog from textManager. */
        protected virtual void loadTexts()
        {
            Text = "CybeRa";
            L_Header.Text = getText_Header();
            GB_Action.Text = getText_Action();
            GB_Report.Text = getText("JT_MAIN_CR_DETAILS");

            BT_ShowDetails.Text = getText("JT_MAIN_CR_SHOW_DETAILS");

            BT_CancelSendingReport.Text = getText("JT_MAIN_CR_SENDING_CANCEL");
            L_SendingReport.Text = getText("JT_MAIN_CR_SENDING_DESCRIPTION");

            L_ClickHere.Text = getText("JT_MAIN_CR_LINK");
            L_LinkTitle.Text = getText("JT_MAIN_CR_MESSAGE2");
            // L_LinkTitle is AutoSize, so its Right edge follows the translated text. The link is
            // moved to start right after it each time the texts load.
            L_ClickHere.Left = L_LinkTitle.Right;

            L_Description.Text = getText("JT_MAIN_CR_MESSAGE");

            // The date text is a format string taking DateTime.Now as argument {0}, stamped when
            // the texts are loaded, not when the report is sent.
            L_Date.Text = String.Format(getText("JT_MAIN_CR_DATETIME"), System.DateTime.Now);

            L_Comment.Text = getText("JT_MAIN_CR_COMMENT");
            String empty = getText("JT_MAIN_CR_COM_PROBLEM");

            PB_HeaderIcon.BackgroundImage = getImage_Header();

            BT_SendReport.Text = getText("JT_MAIN_CR_SEND_REPORT");
            BT_OK.Text = getText("JT_MAIN_CR_OK");
            
        }

        /*! Method which can be overridden to return height of Dialog action group box. This height stay same while hiding and showing details. */
        protected virtual int getAlwaysVisiblePanelHeight()
        {
            if (alwaysVisiblePanelHeight == -1)
            {
                // Relies on reportPanelHeight having been measured first, as loadActions does. For
                // example, a form Height of 540 with a 256-pixel report panel caches 284. If this
                // ran while reportPanelHeight is still -1, the result would be Height + 1.
                alwaysVisiblePanelHeight = Height - reportPanelHeight;
            }
            return alwaysVisiblePanelHeight;
        }

        /*! Method which can be overridden to return height of Dialog details group box. */
        protected virtual int getReportPanelHeight()
        {
            if (reportPanelHeight == -1)
            {
                // Measured from the designer layout before any hiding, so the value stays the full
                // height of the details area even after PC_Report has been hidden.
                reportPanelHeight = PC_Report.Height;
            }
            return reportPanelHeight;
        }

        /*! Method which can be overridden to return height of top group box. This box have to home visibily when details are hiden.*/
        protected virtual int getTopPanelHeight()
        {
            if (topPanelHeight == -1)
            {
                topPanelHeight = PC_Top.Height;
            }
            return topPanelHeight;
        }

        /*!! Method which can be overridden to return application text info. */
        protected virtual string getApplicationInfo()
        {
            // Produces tab-separated "name:\tvalue" lines. createReport puts this block between
            // the system section and the user comment.
            StringBuilder repotBuilder = new StringBuilder();

            repotBuilder.AppendLine("Application Name:\t" + Application.ProductName);
            repotBuilder.AppendLine("Application Version:\t" + Application.ProductVersion);            

            //AppDomain
            if (AppDomain.CurrentDomain != null)
            {                
                if (AppDomain.CurrentDomain.FriendlyName != null)
                {
                    repotBuilder.AppendLine("Application Domain:\t" + AppDomain.CurrentDomain.FriendlyName);
                }
            }
            
            
            //Assembly
            Assembly assembly = Assembly.GetExecutingAssembly();
            if (assembly != null)
            {                
                // These values describe the assembly that contains this dialog, which is not
                // necessarily the application's entry assembly.
                repotBuilder.AppendLine("Executing Assembly Codebase:\t" + assembly.CodeBase.ToString());
              

                repotBuilder.AppendLine("Executing Assembly Full Name:\t" + assembly.FullName);
              

                repotBuilder.AppendLine("Executing Assembly Version:\t" + assembly.GetName().Version.ToString());
            }
            return repotBuilder.ToString();
        }


        /*! Method which loads texts and initial panel layout when dialog is loaded. */
        private void loadActions()
        {
            // Texts go first so the button caption is set, and the three heights are then cached
            // in the order getAlwaysVisiblePanelHeight needs before setDetails resizes anything.
            loadTexts();

            getReportPanelHeight();
            getAlwaysVisiblePanelHeight();
            getTopPanelHeight();
            
            // detailsHiden is the starting state passed to the constructor. Its negation shows the
            // details when the caller asked for them visible.
            setDetails(!detailsHiden);
        }


        private string getEnviromentalVariable(string _name)
        {
            // A SecurityException is turned into null, so createReport simply leaves out that line
            // when access is denied.
            try
            {
                return Environment.GetEnvironmentVariable(_name);
            }
            catch (System.Security.SecurityException)
            {
                return null;
                
            }

        }

        /*! Method which creates report which will be sent to company when user presses SendReport button. */
        string createReport()
        {
            // Sections are appended in a fixed order: time and machine data, application info,
            // user comment, custom report, connected devices, then the tail of the log. The device
            // and log sections each catch their own exceptions and write the message into the
            // report instead of failing the whole report.
            StringBuilder repotBuilder = new StringBuilder();

            DateTime now = DateTime.Now;
            // Time is written with zero-padded fields and three-digit milliseconds, e.g.
            // 9:05:07.042 becomes " 09:05:07 042" after the short date.
            repotBuilder.AppendLine("Date and Time:\t" + now.ToShortDateString() + String.Format(" {0:00}:{1:00}:{2:00} {3:000}", now.Hour, now.Minute, now.Second, now.Millisecond));

            if (Environment.OSVersion != null)
            {
                repotBuilder.AppendLine("OS version:\t" + Environment.OSVersion);
            }



            string processorArchitecture = getEnviromentalVariable("PROCESSOR_ARCHITECTURE");
            if (processorArchitecture != null)
            {
                repotBuilder.AppendLine("Processor architecture:\t" + processorArchitecture);
            }


            repotBuilder.AppendLine("Processor count:\t" + Environment.ProcessorCount);


            string processorIdentifier = getEnviromentalVariable("PROCESSOR_IDENTIFIER");
            if (processorIdentifier != null)
            {
                repotBuilder.AppendLine("Processor identifier:\t" + processorIdentifier);
            }




            if (Environment.MachineName != null)
            {
                repotBuilder.AppendLine("Machine name:\t" + Environment.MachineName);
            }

            if (Environment.UserName != null)
            {
                repotBuilder.AppendLine("Current user:\t" + Environment.UserName);
            }
            

            repotBuilder.AppendLine();
            repotBuilder.AppendLine(getApplicationInfo());
            repotBuilder.AppendLine();


            // ME_Comment is a UI control. When this runs on the sending thread, it is read from
            // that thread.
            repotBuilder.AppendLine("User comment:\n" +ME_Comment.Text+"\n");
            repotBuilder.AppendLine();

            repotBuilder.Append(getCustomReport());


            if (deviceManager != null)
            {
                try
                {
                    repotBuilder.AppendLine();
                    repotBuilder.AppendLine("Connected device list");
                    cDeviceListI deviceList = deviceManager.DeviceList;
                    if (deviceList != null)
                    {
                        // Only devices reporting Connected are listed. Each one ends with a blank
                        // line, and null fields are skipped rather than printed as empty.
                        foreach (iDevice device in deviceList)
                        {
                            if ((device != null) && (device.Connected))
                            {
                                if (device.Type != null)
                                {
                                    repotBuilder.AppendLine("Device type:\t"+device.Type);
                                }
                                if (device.Hardware != null)
                                {
                                    repotBuilder.AppendLine("Device hardware:\t"+device.Hardware);
                                }
                                if (device.Software != null)
                                {
                                    repotBuilder.AppendLine("Device software:\t" + device.Software);
                                }
                                if (device.CommunicationProtocol != null)
                                {
                                    repotBuilder.AppendLine("Device communication protocol:\t" + device.CommunicationProtocol);
                                }
                                if (device.SerialNumber != null)
                                {
                                    repotBuilder.AppendLine("Device serial number:\t" + device.SerialNumber);
                                }
                                repotBuilder.AppendLine("Device linestate:\t" + device.LineState);
                                repotBuilder.AppendLine("Device connected:\t" + device.Connected);
                                if (device.Identificators != null)
                                {
                                    repotBuilder.AppendLine("Device identificators:\t" + device.Identificators.ToString());
                                }
                                repotBuilder.AppendLine();
                            }
                        }
                    }
                }
                catch (Exception err)
                {
                    repotBuilder.AppendLine("Connected device list log error: " + err.Message);
                }
            }

            


            try
            {
                repotBuilder.AppendLine();
                repotBuilder.AppendLine("Communication log");
                FileInfo fileInfo;
                if (log != null)
                {
                    // The active log path comes from the log interface when one was given.
                    // Otherwise a path two levels above LocalUserAppDataPath is used.
                    fileInfo = new FileInfo(log.ActiveLogPath);
                }
                else
                {
                    fileInfo = new FileInfo(Application.LocalUserAppDataPath + "\\..\\..\\CybeRa\\CybeRa.log");
                }

                if (fileInfo.Exists == true)
                {
                    long _start = 0;
                    // Only the last 200000 bytes are read. For a 500000-byte file the read starts
                    // at byte 300000, while a file of 200000 bytes or less is read from byte 0.
                    if (fileInfo.Length > 200000)
                    {
                        _start = fileInfo.Length - 200000;
                    }


                    // FileShare.ReadWrite lets the file be opened while the logger still has it
                    // open for writing.
                    using (StreamReader logFile = new StreamReader(fileInfo.Open(FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                    {
                        logFile.BaseStream.Position = _start;

                        int firstChar;
                        // Everything up to and including the first newline after the start offset
                        // is discarded, so the report begins on a whole line. When the offset is
                        // 0, this also drops the file's first line.
                        while ((firstChar = logFile.Read()) > (-1))
                        {
                            if (firstChar == '\n')
                            {
                                break;
                            }
                        }

                        string _line;
                        while ((_line = logFile.ReadLine()) != null)
                        {
                            repotBuilder.AppendLine(_line);

                        }
                    }
                }
            }
            catch (Exception err)
            {
                repotBuilder.AppendLine("Communication log error: "+err.Message);
            }


            return repotBuilder.ToString();
        }

        /*! Report sending thread which sends report to company e.mail. */
        private void sendingReportMain()
        {
            // The outer try exists only for the abort raised by stopSendingReport. The inner try
            // logs any mail error, after which hideGauge restores the buttons either way.
            try
            {
                try
                {
                    using (MailMessage mail = new MailMessage("robot@reports.example", "crash-reports@reports.example"))
                    {
                        mail.Subject = getEmail_Subject();
                        // The report is built here on the worker thread, so it reflects the
                        // comment text at the moment Send Report was clicked.
                        mail.Body = createReport();

                        // The account name is fixed in code, while the password and the SMTP
                        // server come from the application settings. If no server is configured, a
                        // built-in host name is used.
                        NetworkCredential networkCredential = new NetworkCredential("robot@reports.example", System.Configuration.ConfigurationManager.AppSettings["ReportSmtpPassword"]);

                        SmtpClient mailSender = new SmtpClient(System.Configuration.ConfigurationManager.AppSettings["ReportSmtpServer"] ?? "mail.reports.example");
                        mailSender.UseDefaultCredentials = false;
                        mailSender.Credentials = networkCredential;

                        mailSender.Send(mail);

                        reportSend = true;

                    }
                }
                catch (Exception _err)
                {
                    if (log != null)
                    {
                        log.Write("Failed to send report" + ": " + _err.Message, eLogLevel.Error);
                    }
                }
                // Reached after success or a logged failure, but not after an abort. On the cancel
                // path BT_CancelSendingReport_Click calls hideGauge itself.
                hideGauge();

            }
            catch(ThreadAbortException)
            {
                // ResetAbort cancels the pending abort, so the thread ends normally without the
                // exception rising further.
                Thread.ResetAbort();
            }
          
        }

        /*! Method which visualize sending report progress. */
        private void showGauge()
        {
            // When called off the UI thread, the method re-invokes itself synchronously on the UI
            // thread through dBasicCallback and returns, so the control changes below always run
            // on the UI thread.
            if (InvokeRequired)
            {
                dBasicCallback callback = new dBasicCallback(showGauge);
                Invoke(callback);
                return;
            }

            BT_SendReport.Visible = false;
            // OK stays disabled while a send is in progress, so the dialog cannot be confirmed
            // until the worker finishes or the user cancels.
            BT_OK.Enabled = false;
            BT_CancelSendingReport.Visible = true;
            PB_SendingReport.Visible = true;
            L_SendingReport.Visible = true;
        }

        /*! Method which visualize end of sending report progress. */
        private void hideGauge()
        {
            if (InvokeRequired)
            {
                dBasicCallback callback = new dBasicCallback(hideGauge);
                Invoke(callback);
                return;
            }
            PB_SendingReport.Visible = false;
            L_SendingReport.Visible = false;
            BT_SendReport.Visible = true;
            // After a successful send the button reappears but stays disabled, which stops a
            // duplicate report until BT_OK_Click clears reportSend.
            BT_SendReport.Enabled = !reportSend;
            BT_OK.Enabled = true;
            BT_CancelSendingReport.Visible = false;


        }

        /*! Method which start thread for sending report. */
        private void startSendingReport()
        {
            // A new thread is created for every click. The Send button is hidden straight
            // afterwards by showGauge, so only one runs at a time through the UI.
            sendReportThread = new Thread(sendingReportMain);
            sendReportThread.Start();
        }

        /*! Method which stop thread for sending report. */
        private void stopSendingReport()
        {
            // Nothing is done if no thread was ever started or it has already stopped. Join waits
            // until the abort has finished, so hideGauge runs after the worker is gone.
            if ((sendReportThread != null) && (sendReportThread.ThreadState != System.Threading.ThreadState.Stopped))
            {
                sendReportThread.Abort();
                sendReportThread.Join();
            }
        }

        #region GUI_events
        private void FErrorBase_Load(object sender, EventArgs e)
        {
            loadActions();
        }


        /*! textManager_OnChanged is performed when texts in textManager have changed. */
        private void textManager_OnChanged(object sender, EventArgs e)
        {
            loadTexts();
        }


        /*! BT_SendReport_Click is performed when SendReport button clicked. */
        private void BT_SendReport_Click(object sender, EventArgs e)
        {
            // The thread is started before the gauge is shown. If sending finishes very quickly,
            // the gauge could be shown after hideGauge has already run.
            startSendingReport();
            showGauge();
        }

        /*! BT_CancelSendingReport_Click is performed when CancelSendingReport button clicked. */
        private void BT_CancelSendingReport_Click(object sender, EventArgs e)
        {
            stopSendingReport();
            hideGauge();
        }

        /*! Method which set details visibility. */
        private void setDetails(bool _visible)
        {
            if (_visible == true)
            {
                // Showing the details restores the full height: the cached top part plus the
                // cached details height.
                Height = getAlwaysVisiblePanelHeight() + getReportPanelHeight();
                PC_Report.Height = getReportPanelHeight();
                PC_Report.Visible = true;

                PC_Top.Height = getTopPanelHeight();


                detailsHiden = false;
                BT_ShowDetails.Text = getText("JT_MAIN_CR_HIDE_DETAILS");


            }
            else
            {
                // Hiding shrinks the form to the cached top part only, and PC_Report is made
                // invisible instead of being resized.
                Height = getAlwaysVisiblePanelHeight();
                PC_Report.Visible = false;

                PC_Top.Height = getTopPanelHeight();



                // Setting Dock to None and back again re-applies docking after the height change,
                // keeping panel1 at the bottom and making PC_Top fill the smaller form.
                panel1.Dock = DockStyle.None;
                panel1.Dock = DockStyle.Bottom;
                PC_Top.Dock = DockStyle.None;
                PC_Top.Dock = DockStyle.Fill;

                BT_ShowDetails.Text = getText("JT_MAIN_CR_SHOW_DETAILS");


                detailsHiden = true;
            }

        }


        /*! BT_ShowDetails_Click is performed when BT_ShowDetails button clicked. */
        private void BT_ShowDetails_Click(object sender, EventArgs e)
        {
            // Passing the current hidden flag toggles the details. When they are hidden (true),
            // setDetails(true) shows them, and the reverse.
            setDetails(detailsHiden);
        }


        /*! BT_OK_Click is performed when BT_OK button clicked. */
        private void BT_OK_Click(object sender, EventArgs e)
        {
            // Clearing the flag before hideGauge re-enables Send Report, so the same dialog
            // instance can send a new report later.
            reportSend = false;

            hideGauge();


            if (okPressedHandler != null)
            {
                // The form does not close itself here. Closing or hiding it is left to the
                // OKPressed subscribers.
                okPressedHandler(this, EventArgs.Empty);
            }
        }


        /*! L_ClickHere_LinkClicked is performed when L_ClickHere link clicled. */
        private void L_ClickHere_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The report is rebuilt each time the link is clicked, so it picks up the current
            // comment and the latest lines of the log.
            String report = createReport();
            char[] reportChars = report.ToCharArray();
            int i;
            for (i = 0; i < reportChars.Length; i++)
            {
                // Every character outside the range from code 1 to '~' becomes '?'. Accented
                // letters and other non-ASCII characters are replaced this way.
                if ((reportChars[i] < 1) || (reportChars[i] > '~'))
                {
                    reportChars[i] = '?';
                }
            }
            report = new String(reportChars);

            FReportText notepadF = new FReportText(textManager, report);
            notepadF.TopMost = this.TopMost;
            // The report window is owned by the application's main form only while that form
            // exists and is not being disposed. Otherwise it is shown without an owner.
            if ((applicationFrm != null)&&(applicationFrm.MainForm!=null)&&(!applicationFrm.MainForm.IsDisposed)&&(!applicationFrm.MainForm.Disposing))
            {
                notepadF.Show(applicationFrm.MainForm);
            }
            else
            {
                notepadF.Show();
            }
        }

        #endregion GUI_events
    }
}
