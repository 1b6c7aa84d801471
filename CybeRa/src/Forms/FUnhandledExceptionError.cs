/*
 * Presents the dialog shown after an unhandled exception: the user picks one of three radio
 * options, and a text description of the exception is added to the report the base dialog builds.
 * The base class calls the overridden header, image, height and loadTexts methods, and calls
 * getCustomReport to get the exception text. That method walks the InnerException chain through
 * ueText. When OK is pressed, the checked option is mapped to eUnhandledExceptionErrorDialogResult
 * and stored. Callers read it through UnhandledExceptionErrorDialogResult after the form has
 * closed.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using CybeRa.UIBlocks.TextManager;
using CybeRa.UIBlocks.Interfaces.Log;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.DeviceManager;

using SOLRITOR.IO;
using SOLRITOR.Communication;
using CybeRa.Properties;

namespace CybeRa.Forms
{
    using static CybeRa.UIBlocks.LOG4NET;

    public class FUnhandledExceptionError : CybeRa.UIBlocks.Dialogs.FErrorBase
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// A 10 by 10 borderless panel, moved to the front of the form's z-order by SetChildIndex
        /// with index 0.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl PC_Report;
        /// <summary>
        /// The exception described by getCustomReport; if it is null, the report says so instead.
        /// </summary>
        private Exception exception;
        private iApplicationFrameInterface appFrame;
        /// <summary>
        /// Starts as CONTINUE, so a form closed without pressing OK reports CONTINUE, even though
        /// RB_Close is checked by default.
        /// </summary>
        private eUnhandledExceptionErrorDialogResult dialogResult = eUnhandledExceptionErrorDialogResult.CONTINUE;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.PC_Report = new DevExpress.XtraEditors.PanelControl();
            this.RB_Close = new System.Windows.Forms.RadioButton();
            this.RB_Restart = new System.Windows.Forms.RadioButton();
            this.RB_Continue = new System.Windows.Forms.RadioButton();
            this.P_Edit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PC_Report)).BeginInit();
            this.SuspendLayout();
            // 
            // P_Edit
            // 
            this.P_Edit.Controls.Add(this.RB_Close);
            this.P_Edit.Controls.Add(this.RB_Restart);
            this.P_Edit.Controls.Add(this.RB_Continue);
            this.P_Edit.Size = new System.Drawing.Size(533, 96);
            // 
            // PC_Report
            // 
            this.PC_Report.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PC_Report.Location = new System.Drawing.Point(0, 458);
            this.PC_Report.Name = "PC_Report";
            this.PC_Report.Size = new System.Drawing.Size(10, 10);
            this.PC_Report.TabIndex = 32;
            // 
            // RB_Close
            // 
            this.RB_Close.AutoSize = true;
            this.RB_Close.Checked = true;
            this.RB_Close.Font = new System.Drawing.Font("Tahoma", 8F);
            this.RB_Close.Location = new System.Drawing.Point(8, 14);
            this.RB_Close.Name = "RB_Close";
            this.RB_Close.Size = new System.Drawing.Size(110, 17);
            this.RB_Close.TabIndex = 27;
            this.RB_Close.TabStop = true;
            this.RB_Close.Text = "Reconnect device";
            this.RB_Close.UseVisualStyleBackColor = true;
            // 
            // RB_Restart
            // 
            this.RB_Restart.AutoSize = true;
            this.RB_Restart.Font = new System.Drawing.Font("Tahoma", 8F);
            this.RB_Restart.Location = new System.Drawing.Point(8, 37);
            this.RB_Restart.Name = "RB_Restart";
            this.RB_Restart.Size = new System.Drawing.Size(111, 17);
            this.RB_Restart.TabIndex = 28;
            this.RB_Restart.Text = "Disconnect device";
            this.RB_Restart.UseVisualStyleBackColor = true;
            // 
            // RB_Continue
            // 
            this.RB_Continue.AutoSize = true;
            this.RB_Continue.Font = new System.Drawing.Font("Tahoma", 8F);
            this.RB_Continue.Location = new System.Drawing.Point(8, 60);
            this.RB_Continue.Name = "RB_Continue";
            this.RB_Continue.Size = new System.Drawing.Size(68, 17);
            this.RB_Continue.TabIndex = 29;
            this.RB_Continue.Text = "Continue";
            this.RB_Continue.UseVisualStyleBackColor = true;
            // 
            // FUnhandledExceptionError
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(545, 208);
            this.Controls.Add(this.PC_Report);
            this.Name = "FUnhandledExceptionError";
            this.Text = "CybeRa";
            this.Controls.SetChildIndex(this.PC_Report, 0);
            this.P_Edit.ResumeLayout(false);
            this.P_Edit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PC_Report)).EndInit();
            this.ResumeLayout(false);

        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private System.Windows.Forms.RadioButton RB_Close;
        private System.Windows.Forms.RadioButton RB_Restart;
        private System.Windows.Forms.RadioButton RB_Continue;

        /// <summary>
        /// The values follow the three radio buttons in order: RB_Close, RB_Restart, RB_Continue.
        /// </summary>
        public enum eUnhandledExceptionErrorDialogResult
        {
            CLOSE,
            RESTART,
            CONTINUE
        }

        /// <summary>
        /// Only builds the controls; no exception is stored and OK is not wired, so the result
        /// stays CONTINUE.
        /// </summary>
        public FUnhandledExceptionError()
        {
            this.InitializeComponent();
        }

        public FUnhandledExceptionError(Exception _ex, iTextManager _textManager, iLogInterface _log, iApplicationFrameInterface _appFrame, iDeviceManagerInterface _deviceManager)
            : base (_textManager, _log, _deviceManager, _appFrame, true)
        {
            LOGGER.Debug("FUnhandledExceptionError constructor START");

            // The exception is logged before the controls are built, so it is recorded even if
            // InitializeComponent throws.
            LOGGER.Debug("FUnhandledExceptionError exception to process", _ex);

            this.InitializeComponent();

            this.exception = _ex;this.appFrame = _appFrame;

            // The handler records the chosen option and then closes the form.
            this.OKPressed += new EventHandler(FUnhandledExceptionError_OKPressed);

            LOGGER.Debug("FUnhandledExceptionError constructor FINISHED");
        }

        protected override string getText_Header()
        {
            // The header text from the text manager is used as a format string, with the
            // application name substituted for its {0} placeholder.
            return string.Format(this.textManager.GetText("JT_MAIN_CR_HEADER1"), "CybeRa");
        }

        protected override System.Drawing.Image getImage_Header()
        {
            return Resources.jablogo_32x32;
        }

        protected override void loadTexts()
        {
            // Replaces the designer captions, which are never shown at run time.
            this.RB_Close.Text = base.getText("JT_MAIN_CR_CLOSEAPP");
            this.RB_Restart.Text = base.getText("JT_MAIN_CR_RESTARTAPP");
            this.RB_Continue.Text = base.getText("JT_MAIN_CR_CONTINUE");

            base.loadTexts();
        }

        protected override int getAlwaysVisiblePanelHeight()
        {
            return 230;
        }

        protected override int getReportPanelHeight()
        {
            return 280;
        }

        protected override int getTopPanelHeight()
        {
            return 200;
        }

        /// <summary>
        /// Recursive: each level writes source, type, message, target site and stack trace, then,
        /// if there is an inner exception, an "Inner Exception" heading followed by that
        /// exception's text. For A wrapping B wrapping C, the output is A's fields, the heading,
        /// B's fields, the heading, and C's fields.
        /// </summary>
        private string ueText(Exception ex)
        {
            StringBuilder res = new StringBuilder();
            try
            {
                if (ex != null)
                {
                    res.AppendLine("Exception Source:\t" + ex.Source);
                    res.AppendLine("Exception Type:\t" + ex.GetType().ToString());
                    res.AppendLine("Exception Message:\t" + ex.Message);
                    res.AppendLine("Exception Target Site:\t" + ex.TargetSite);
                    res.AppendLine();
                    res.AppendLine("--- Stack Trace ---");
                    res.AppendLine(ex.StackTrace);
                    res.AppendLine();
                    if (ex.InnerException != null)
                    {
                        res.AppendLine("Inner Exception");
                        res.AppendLine(ueText(ex.InnerException));
                    }
                }
                else
                {
                    res.AppendLine("Exception is null");
                }
            }
            catch (Exception e)
            {
                // Anything thrown while reading exception properties is caught here, so the text
                // gathered so far is still returned, followed by the error message.
                res.AppendLine("Exception report error: " + e.Message);
            }
            return res.ToString();
        }

        /// <summary>
        /// Writes the same fields as ueText for the top exception, under a blank line and an
        /// "Exception info" heading; only inner exceptions go through ueText, which follows the
        /// chain to its end.
        /// </summary>
        protected override string getCustomReport()
        {
            StringBuilder res = new StringBuilder();
            
            res.AppendLine();
            res.AppendLine("Exception info");

            try
            {
                if (this.exception != null)
                {
                    res.AppendLine("Exception Source:\t" + exception.Source);
                    res.AppendLine("Exception Type:\t" + exception.GetType().ToString());
                    res.AppendLine("Exception Message:\t" + exception.Message);
                    res.AppendLine("Exception Target Site:\t" + exception.TargetSite);
                    res.AppendLine();
                    res.AppendLine("--- Stack Trace ---");
                    res.AppendLine(exception.StackTrace);
                    res.AppendLine();
                    if (exception.InnerException != null)
                    {
                        res.AppendLine("Inner Exception");
                        res.AppendLine(ueText(exception.InnerException));
                    }
                }
                else
                {
                    res.AppendLine("Exception is null");                
                }
            }
            catch (Exception e)
            {
                // Uses a different prefix from ueText's catch, so a failure at the top level can
                // be told apart from one inside an inner exception.
                res.AppendLine("Exception info error: " + e.Message);
            }

            return res.ToString();
        }

        #region Public Properties
        public eUnhandledExceptionErrorDialogResult UnhandledExceptionErrorDialogResult
        {
            get
            {
                // Meaningful only after the form closes through OK; before that it holds its
                // initial CONTINUE.
                return dialogResult;
            }
        }
        #endregion

        #region Private UI events
        private void FUnhandledExceptionError_OKPressed(object sender, EventArgs e)
        {
            // Tested in the order CLOSE, RESTART, CONTINUE; if none is checked, the previous value
            // is kept. The three buttons share P_Edit, so at most one is checked at a time.
            if (this.RB_Close.Checked)
            {
                this.dialogResult = eUnhandledExceptionErrorDialogResult.CLOSE;
            }
            else
            {
                if (this.RB_Restart.Checked)
                {
                    this.dialogResult = eUnhandledExceptionErrorDialogResult.RESTART;
                }
                else
                {
                    if (this.RB_Continue.Checked)
                    {
                        this.dialogResult = eUnhandledExceptionErrorDialogResult.CONTINUE;
                    }
                }
            }
            // Runs whichever branch was taken, after dialogResult has been set.
            this.Close();
        }

        #endregion
    }
}
