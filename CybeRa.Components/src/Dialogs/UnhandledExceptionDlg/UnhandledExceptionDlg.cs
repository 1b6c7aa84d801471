/*
 * Hooks the process-wide exception events as soon as an instance is built and routes every
 * exception through one path. Both hooks funnel into handleException, which checks Enabled, then
 * asks the OnUnhandledException subscribers, and only then builds a modal form. The form is
 * created, shown and disposed within one call, so the comment text and the restart choice are read
 * back before disposal and handed on with the answer. Every instance built adds its own pair of
 * subscriptions.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace CybeRa.Components.Dialogs.UnhandledExceptionDlg
{
    /// <summary>
    /// Catches the exceptions nobody handled (UI thread and other threads). Each one is first
    /// offered through OnUnhandledException; if no handler marks it handled, a dialog tells the
    /// user, takes a comment, offers a restart and asks whether to send the report. The answer
    /// goes out through OnSendExceptionClick; the report link raises OnShowErrorReport.
    /// The s_ strings are the dialog texts; a subclass may replace them.
    /// </summary>
    public class UnhandledExceptionDlg
    {
        /// <summary>
        /// Shared by the send answer and the report-link request; both carry
        /// SendExceptionClickEventArgs.
        /// </summary>
        public delegate void SendExceptionClickHandler(object sender, SendExceptionClickEventArgs args);

        public event SendExceptionClickHandler OnSendExceptionClick;
        public event SendExceptionClickHandler OnShowErrorReport;
        /// <summary>
        /// All subscribers run on the same args before Handled is read, so any one of them can
        /// suppress the dialog.
        /// </summary>
        public event cUnhandledExceptionHandler OnUnhandledException;

        protected string skinName = "";

        protected string s_header = "The application has encountered a problem.";
        protected string s_errorReport = "An unexpected error occurred. We are sorry for the inconvenience.";
        protected string s_see = "To see what data the error report contains,";
        protected string s_link = "click here.";
        protected string s_tellUs = "Please tell us what you were doing when the problem occurred:";
        protected string s_comment = "Comment";
        protected string s_dateLabel = "Date and time:";
        protected string s_restart = "Restart the application";
        protected string s_doSend = "Send error report";
        protected string s_doNotSend = "Don't send";

        private bool enabled = true;

        public UnhandledExceptionDlg()
        {
            // Application.ThreadException covers exceptions escaping a Windows Forms message loop;
            // the AppDomain event covers the other threads.
            Application.ThreadException += new ThreadExceptionEventHandler(application_ThreadException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(currentDomain_UnhandledException);
        }

        /// <summary>
        /// While false, unhandled exceptions are neither offered nor shown.
        /// </summary>
        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }

        private void application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            handleException(e.Exception);
        }

        private void currentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject is typed object; when it is not an Exception the as-cast yields
            // null, and handlers and dialog then receive a null exception.
            handleException(e.ExceptionObject as Exception);
        }

        private void handleException(Exception _exception)
        {
            if (!enabled)
                return;

            // With no subscribers no args are built and the dialog always appears.
            if (OnUnhandledException != null)
            {
                cUnhandledExceptionEventArgs args = new cUnhandledExceptionEventArgs(_exception);
                OnUnhandledException(this, args);
                if (args.Handled)
                    return;
            }

            showDialog(_exception);
        }

        private void showDialog(Exception _exception)
        {
            // The using block disposes the form and its child controls once ShowDialog returns,
            // which is why every value is read inside it.
            using (Form form = new Form())
            {
                form.Text = Application.ProductName;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.MinimizeBox = form.MaximizeBox = false;
                // The client area is fixed at 440 x 300 and controls are placed by hand with a
                // 12-pixel margin, giving 416-pixel-wide rows.
                form.ClientSize = new Size(440, 300);
                form.TopMost = true;

                Label header = new Label();
                header.Text = s_header;
                header.Font = new Font(form.Font, FontStyle.Bold);
                header.SetBounds(12, 12, 416, 20);

                Label report = new Label();
                report.Text = s_errorReport;
                report.SetBounds(12, 38, 416, 32);

                Label date = new Label();
                // Local time when the dialog is built, formatted with the current culture.
                date.Text = s_dateLabel + " " + DateTime.Now.ToString();
                date.SetBounds(12, 72, 416, 18);

                Label see = new Label();
                see.Text = s_see;
                see.AutoSize = true;
                see.Location = new Point(12, 94);

                LinkLabel link = new LinkLabel();
                link.Text = s_link;
                link.AutoSize = true;

                Label tellUs = new Label();
                tellUs.Text = s_tellUs;
                tellUs.SetBounds(12, 118, 416, 18);

                TextBox comment = new TextBox();
                comment.Multiline = true;
                comment.SetBounds(12, 138, 416, 84);
                comment.AccessibleName = s_comment;

                CheckBox restart = new CheckBox();
                restart.Text = s_restart;
                restart.SetBounds(12, 230, 416, 20);

                Button send = new Button();
                send.Text = s_doSend;
                send.DialogResult = DialogResult.Yes;
                send.SetBounds(188, 262, 120, 26);

                Button doNotSend = new Button();
                doNotSend.Text = s_doNotSend;
                doNotSend.DialogResult = DialogResult.No;
                doNotSend.SetBounds(314, 262, 114, 26);

                form.Controls.AddRange(new Control[] { header, report, date, see, link, tellUs, comment, restart, send, doNotSend });
                form.AcceptButton = send;
                form.CancelButton = doNotSend;
                // Puts the link 2 pixels right of see's right edge on the same row at y 94, so the
                // two read as one sentence.
                link.Location = new Point(see.Right + 2, 94);

                // Can fire any number of times while the dialog is open; each click passes the
                // current comment and restart state, with true as the first argument.
                link.LinkClicked += delegate(object s, LinkLabelLinkClickedEventArgs e)
                {
                    if (OnShowErrorReport != null)
                        OnShowErrorReport(this, new SendExceptionClickEventArgs(true, _exception, restart.Checked, comment.Text));
                };

                // ShowDialog blocks until closed; Enter maps to send through AcceptButton, while
                // Esc and the close box give a result other than Yes and so count as not sending.
                bool sendReport = form.ShowDialog() == DialogResult.Yes;

                // Raised for both answers, so subscribers must read the send flag rather than
                // assume a send; the restart choice is theirs to act on.
                if (OnSendExceptionClick != null)
                    OnSendExceptionClick(this, new SendExceptionClickEventArgs(sendReport, _exception, restart.Checked, comment.Text));
            }
        }
    }
}
