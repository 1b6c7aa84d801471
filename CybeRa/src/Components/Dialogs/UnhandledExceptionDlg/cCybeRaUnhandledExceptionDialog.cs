/*
 * Builds a plain-text crash report and drives the application's unhandled-exception dialog, which
 * this class extends with localized texts, a report preview and e-mail delivery. Callers assign
 * the device manager, application frame, text manager and skin through write-only properties, then
 * call RegisterUnhadledExceptionWindow to attach the two dialog handlers. AppFrame has to be set
 * before TextManager, because the TextManager setter runs loadTexts at once, and loadTexts reads
 * appFrame.IsApplicationClosing whenever a text manager is present. The preview handler and the
 * send path both build their text through unhandledExceptionReportText. That method appends
 * environment data, connected devices, the user comment and the recursive exception dump from
 * ueText.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.Net.Mail;
using System.Reflection;
using System.Diagnostics;
using System.Management;
using DevExpress.XtraEditors;

using CybeRa.UIBlocks.DeviceManager;
using CybeRa.UIBlocks.TextManager;
using static CybeRa.UIBlocks.LOG4NET;
using CybeRa.UIBlocks.Interfaces.Log;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.DeviceManager;

namespace CybeRa.Components.Dialogs.UnhandledExceptionDlg
{
    public class cCybeRaUnhandledExceptionDialog
       : UnhandledExceptionDlg
    {
        /// <summary>
        /// Source of the device list for the report; while it is unset, the report has no device
        /// section.
        /// </summary>
        private iDeviceManagerInterface  deviceManagerInterface;
        /// <summary>
        /// Checked to see whether the application is closing, and used to close it after the send
        /// step.
        /// </summary>
        private iApplicationFrameInterface appFrame;
        private iTextManager textManager;

        public iDeviceManagerInterface DeviceManagerInterface
        {
            set { deviceManagerInterface = value; }
        }

        public iApplicationFrameInterface AppFrame
        {
            set { appFrame = value; }
        }

        private void appFrame_ActiveDialogWindowChanged(object sender, EventArgs e)
        {

        }

        public iTextManager TextManager
        {
            // Each assignment subscribes to the new manager's OnChanged and loads the texts
            // immediately, so the dialog labels follow later text changes without another call.
            set
            {
                textManager = value;
                textManager.OnChanged += new EventHandler(textManager_OnChanged);
                loadTexts();
            }
        }

        public string DefaultSkin
        {
            // Stored in the inherited skinName field.
            set { skinName = value; }
        }

        /// <summary>
        /// Call this once, after the properties are set. Every call attaches both handlers again,
        /// so a second call would make each event run them twice.
        /// </summary>
        public void RegisterUnhadledExceptionWindow()
        {

            // Show-report handler that previews the same report text that sending would mail,
            // prefixed by a localized message.
            this.OnShowErrorReport += new UnhandledExceptionDlg.SendExceptionClickHandler
                (
                 (object sender, SendExceptionClickEventArgs ar) =>
                    {
                        string msg;

                        if (textManager != null)
                            msg = textManager.GetText("JT_MAIN_CR_REPORT_MESSAGE");
                        else
                            msg = "Following text will be send to SOLRITOR:";

                        // The preview appears only when a text manager is set and the application
                        // is not closing; otherwise the click shows nothing.
                        if (textManager != null && !appFrame.IsApplicationClosing)
                            XtraMessageBox.Show(msg + "\r\n\r\n"
                                  + unhandledExceptionReportText(ar.UnhandledException, ar.Comment).Trim(),
                                  "CybeRa", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                );

            this.OnSendExceptionClick += new UnhandledExceptionDlg.SendExceptionClickHandler(exDlg_OnSendExceptionClick);
        
        }

        /// <summary>
        /// Copies localized strings into the inherited label fields. With no text manager, or while
        /// the application is closing, the fields keep their previous values.
        /// </summary>
        private void loadTexts()
        {
            LOGGER.Debug("cCybeRaUnhandledExceptionDialog.loadTexts START");

            if (textManager != null && !appFrame.IsApplicationClosing)
            {
                s_comment = textManager.GetText("JT_MAIN_CR_COMMENT");
                s_dateLabel = textManager.GetText("JT_MAIN_CR_DATETIME");
                s_doNotSend = textManager.GetText("JT_MAIN_CR_DONOTSEND");
                s_doSend = textManager.GetText("JT_MAIN_CR_SENDERRORREPORT");
                s_errorReport = textManager.GetText("JT_MAIN_CR_MESSAGE");
                s_header = textManager.GetText("JT_MAIN_CR_HEADER1");
                s_link = textManager.GetText("JT_MAIN_CR_LINK");
                s_restart = textManager.GetText("JT_MAIN_CR_RESTART");
                s_see = textManager.GetText("JT_MAIN_CR_MESSAGE2");
                s_tellUs = textManager.GetText("JT_MAIN_CR_PLEASETELLUS");
            }

            LOGGER.Debug("cCybeRaUnhandledExceptionDialog.loadTexts FINISHED");
        }

        #region Event handlers

        /// <summary>
        /// Runs in a fixed order: mail the report if the user opted in, close the application, then
        /// start a new process of the same executable if a restart was requested. Errors from
        /// CloseApplication are swallowed so that the restart step is still reached.
        /// </summary>
        void exDlg_OnSendExceptionClick(object sender, SendExceptionClickEventArgs args)
        {
            if (args.SendExceptionDetails)
                sendUnhandledExceptionReport(args.UnhandledException, args.Comment);

            try
            {
                if (appFrame != null)
                {
                    appFrame.CloseApplication();
                }
            }
            catch { }

            if (args.RestartApp)
                Process.Start(Application.ExecutablePath);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Formats one exception and, recursively, its chain of inner exceptions, each placed after
        /// an "Inner Exception" line. For example, an exception with one inner exception yields two
        /// blocks, and the recursion stops at the first null InnerException. A failure while
        /// reading exception properties is written into the text instead of being thrown.
        /// </summary>
        private string ueText(Exception ex)
        {
            StringBuilder sb = new StringBuilder();

            try
            {
                if (ex != null)
                {
                    sb.AppendLine("Exception Source:\t" + ex.Source);
                    sb.AppendLine("Exception Type:\t" + ex.GetType().ToString());
                    sb.AppendLine("Exception Message:\t" + ex.Message);
                    sb.AppendLine("Exception Target Site:\t" + ex.TargetSite);
                    sb.AppendLine();
                    sb.AppendLine("--- Stack Trace ---");
                    sb.AppendLine(ex.StackTrace);
                    sb.AppendLine();

                    if (ex.InnerException != null)
                    {
                        sb.AppendLine("Inner Exception");
                        sb.AppendLine(ueText(ex.InnerException));
                    }
                }
                else
                {
                    sb.AppendLine("Exception is null");
                }
            }
            catch(Exception e)
            {
                sb.AppendLine("Exception report error: " + e.Message);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Assembles the report in this order: local date and short time, OS, machine and user, app
        /// domain, assembly code base, name and version, connected devices, the user comment, then
        /// the exception dump. If any step throws, the text built so far is kept and the builder's
        /// own error message and stack trace are appended, so a string is always returned.
        /// </summary>
        private string unhandledExceptionReportText(Exception ex, string _comment)
        {
            StringBuilder sb = new StringBuilder();

            DateTime dateNow = DateTime.Now;

            try
            {
                sb.AppendLine("Date and Time:\t" + dateNow.ToShortDateString() + " " + dateNow.ToShortTimeString());

                if (Environment.OSVersion != null)
                    sb.AppendLine("OS version:\t" + Environment.OSVersion);

                if (Environment.MachineName != null)
                    sb.AppendLine("Machine name:\t" + Environment.MachineName);

                if (Environment.UserName != null)
                    sb.AppendLine("Current user:\t" + Environment.UserName);

                sb.AppendLine();

                if (AppDomain.CurrentDomain != null && AppDomain.CurrentDomain.FriendlyName != null)
                    sb.AppendLine("Application Domain:\t" + AppDomain.CurrentDomain.FriendlyName);

                // GetExecutingAssembly returns the assembly that contains this code, which is not
                // necessarily the entry executable.
                Assembly asm = Assembly.GetExecutingAssembly();

                if (asm != null)
                {
                    sb.AppendLine("Assembly Codebase:\t" + asm.CodeBase.ToString());
                    sb.AppendLine("Assembly Full Name:\t" + asm.FullName);
                    sb.AppendLine("Assembly Version:\t" + asm.GetName().Version.ToString());
                }

                sb.AppendLine();

                if (deviceManagerInterface != null)
                {
                    cDeviceListI dl;

                    // Reading the device list has its own catch, so a failure here only adds a
                    // note and the rest of the report is still written.
                    try
                    {
                        dl = deviceManagerInterface.DeviceList;
                    }
                    catch
                    {
                        sb.AppendLine("Unable to get device list");
                        sb.AppendLine();
                        dl = null;
                    }

                    if (dl != null)
                    {
                        foreach (iDevice dev in dl)
                        {
                            // Only connected devices are listed. Null properties are skipped,
                            // while line state and the connection flag are always written.
                            if (dev != null && dev.Connected)
                            {
                                if (dev.Type != null)
                                    sb.AppendLine("Device type:\t" + dev.Type);

                                if (dev.Hardware != null)
                                    sb.AppendLine("Device hardware:\t" + dev.Hardware);

                                if (dev.Software != null)
                                    sb.AppendLine("Device software:\t" + dev.Software);

                                if (dev.CommunicationProtocol != null)
                                    sb.AppendLine("Device communication protocol:\t" + dev.CommunicationProtocol);

                                if (dev.SerialNumber != null)
                                    sb.AppendLine("Device serial number:\t" + dev.SerialNumber);

                                sb.AppendLine("Device linestate:\t" + dev.LineState);
                                sb.AppendLine("Device connected:\t" + dev.Connected);

                                sb.AppendLine();
                            }
                        }
                    }
                }

                // A non-null empty comment still produces the heading; only a null comment leaves
                // it out.
                if (_comment != null)
                    sb.AppendLine("User comment:\n" + _comment + "\n");

                sb.Append(ueText(ex));
            }
            catch(Exception e)
            {
                sb.AppendLine("Report builder exception: " + e.Message);
                sb.AppendLine("Call stack:");
                sb.AppendLine(e.StackTrace);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Mails the report to a fixed recipient. The SMTP host comes from the ReportSmtpServer app
        /// setting, with a built-in fallback host, and the password comes from ReportSmtpPassword.
        /// Every failure is swallowed, so the caller's close and restart steps run whether or not
        /// the mail goes out.
        /// </summary>
        private void sendUnhandledExceptionReport(Exception _ex, string _comment)
        {
            try
            {
                using (MailMessage mail = new MailMessage("noreply@devicemaker.example", "crash-reports@devicemaker.example"))
                {
                    mail.Subject = "CybeRa report";
                    mail.Body = unhandledExceptionReportText(_ex, _comment);

                    NetworkCredential loginInfo = new NetworkCredential("mailer@devicemaker.example", System.Configuration.ConfigurationManager.AppSettings["ReportSmtpPassword"]);

                    SmtpClient smpt = new SmtpClient(System.Configuration.ConfigurationManager.AppSettings["ReportSmtpServer"] ?? "mail.devicemaker.example");
                    smpt.UseDefaultCredentials = false;
                    smpt.Credentials = loginInfo;

                    smpt.Send(mail);
                }
            }
            catch { }
        }

        /// <summary>
        /// Refreshes the dialog texts whenever the text manager signals a change.
        /// </summary>
        private void textManager_OnChanged(object sender, EventArgs e)
        {
            loadTexts();
        }

        #endregion

    }
}
