/*
 * Error dialog built on FErrorBase, shown when the watched tool stops answering. Its overrides
 * supply the base with a header, the report body, application info, a mail subject and panel
 * heights, and it adds three radio buttons to the base's P_Edit panel. The caller sets UICallStack
 * and ApplicationInfo; the setters only store the text, and getCustomReport and getApplicationInfo
 * hand it back when the base asks. Pressing OK turns the checked radio button into the result and
 * closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static CybeRa.UIBlocks.LOG4NET;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.Dialogs;
using CybeRa.UIBlocks.TextManager;
using System.Runtime.CompilerServices;
using CybeRa.UIBlocks.Interfaces.Log;
using CybeRa.UIBlocks.Interfaces;

namespace CybeRa.WatchDog.Forms
{
    /// <summary>
    /// Dialog shown when the watched tool stops answering; the caller reads
    /// UnhandledExceptionErrorDialogResult after ShowDialog returns.
    /// </summary>
    public class FUIThreadDeadlockError : FErrorBase
    {

        #region eUnhandledExceptionErrorDialogResult
        /// <summary>
        /// The members follow the radio buttons from top to bottom: Close, Restart, Continue.
        /// </summary>
        public enum eUnhandledExceptionErrorDialogResult
        {
            CLOSE,
            RESTART,
            CONTINUE
        }
        #endregion

        /// <summary>
        /// Stays null until UICallStack is set, and is then returned as the report body unchanged.
        /// </summary>
        private string uiCallStack;
        private string applicationInfo;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.RadioButton RB_Close;
        private System.Windows.Forms.RadioButton RB_Restart;
        private System.Windows.Forms.RadioButton RB_Continue;

        #region ClassMembers
        /// <summary>
        /// Default is CONTINUE, so closing the dialog without pressing OK leaves the watchdog
        /// running.
        /// </summary>
        private eUnhandledExceptionErrorDialogResult dialogResult = eUnhandledExceptionErrorDialogResult.CONTINUE;
        #endregion

        #region Constructor
        /// <summary>
        /// The base receives the text manager and the three nulls; the final true is passed as
        /// given.
        /// </summary>
        public FUIThreadDeadlockError(iTextManager _textManager) : base(_textManager, null, null, null, true)
        {
            LOGGER.Debug(@"FUIThreadDeadlockError constructor START");

            // Creates the radio buttons, so it must run before loadTexts or the OK handler touch
            // them.
            InitializeComponent();
            // OK is the only place where the radio choice is turned into a result.
            OKPressed += new EventHandler(FUIThreadDeadlockError_OKPressed);

            LOGGER.Debug(@"FUIThreadDeadlockError constructor FINISHED");
        }
        #endregion

        /// <summary>
        /// Write-only, so the stored text can be reached only through getCustomReport.
        /// </summary>
        public String UICallStack
        {
            set
            {
                uiCallStack = value;
            }
        }

        public String ApplicationInfo
        {
            set
            {
                applicationInfo = value;
            }
        }

        #region Overrided metodi

        protected override string getText_Header()
        {
            // The header text is a format string whose first placeholder receives the tool name.
            return string.Format(textManager.GetText(@"JT_MAIN_CR_HEADER_NOTRESPONDING"), @"CybeRa");
        }

        protected override string getCustomReport()
        {
            return uiCallStack;
        }

        protected override string getEmail_Subject()
        {
            // Fixed English text, not looked up through the text manager, so it is never
            // translated.
            return @"CybeRa GUI not responding report";
        }

        protected override void loadTexts()
        {
            // Puts text-manager strings in place of the designer captions, which are only the
            // control names, and then lets the base load its own texts.
            RB_Close.Text = getText(@"JT_MAIN_CR_CLOSEAPP");
            RB_Restart.Text = getText(@"JT_MAIN_CR_RESTARTAPP");
            RB_Continue.Text = getText(@"JT_MAIN_CR_CONTINUE");

            base.loadTexts();
        }

        protected override string getApplicationInfo()
        {
            return applicationInfo;
        }

        protected override int getAlwaysVisiblePanelHeight()
        {
            // The three heights are fixed numbers handed to the base's layout, and they do not
            // depend on the length of the report.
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
        #endregion

        /// <summary>
        /// Nothing resets dialogResult when the form is shown again, so a reused form starts from
        /// the last result.
        /// </summary>
        public eUnhandledExceptionErrorDialogResult UnhandledExceptionErrorDialogResult
        {
            get
            {
                return dialogResult;
            }
        }

        /// <summary>
        /// The radio buttons are mutually exclusive with Close checked by default, so one branch
        /// always matches unless all are unchecked, which keeps the previous result.
        /// </summary>
        private void FUIThreadDeadlockError_OKPressed(object sender, EventArgs e)
        {
            // Close is tested first because it is the button checked by default.
            if (RB_Close.Checked)
            {
                dialogResult = eUnhandledExceptionErrorDialogResult.CLOSE;
            }
            else if (RB_Restart.Checked)
            {
                dialogResult = eUnhandledExceptionErrorDialogResult.RESTART;
            }
            else if(RB_Continue.Checked)
            {
                dialogResult = eUnhandledExceptionErrorDialogResult.CONTINUE;
            }

            // OKPressed obezbeduva zatvoranje na ovoj prozorec (i trogenje na sopstveniot event
             
            Close();
        }

        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the radio buttons at y = 13, 36 and 59 in P_Edit, with layout suspended while
        /// they are added. Only RB_Close starts checked, and it is the only one with TabStop set.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FUIThreadDeadlockError));
            RB_Close = new System.Windows.Forms.RadioButton();
            RB_Restart = new System.Windows.Forms.RadioButton();
            RB_Continue = new System.Windows.Forms.RadioButton();
            P_Edit.SuspendLayout();
            SuspendLayout();
            // 
            // P_Edit
            // 
            P_Edit.Controls.Add(RB_Close);
            P_Edit.Controls.Add(RB_Restart);
            P_Edit.Controls.Add(RB_Continue);
            P_Edit.Size = new System.Drawing.Size(576, 129);
            // 
            // RB_Close
            // 
            RB_Close.AutoSize = true;
            RB_Close.Checked = true;
            RB_Close.Font = new System.Drawing.Font("Tahoma", 8F);
            RB_Close.Location = new System.Drawing.Point(6, 13);
            RB_Close.Name = "RB_Close";
            RB_Close.Size = new System.Drawing.Size(70, 17);
            RB_Close.TabIndex = 30;
            RB_Close.TabStop = true;
            RB_Close.Text = "RB_Close";
            RB_Close.UseVisualStyleBackColor = true;
            // 
            // RB_Restart
            // 
            RB_Restart.AutoSize = true;
            RB_Restart.Font = new System.Drawing.Font("Tahoma", 8F);
            RB_Restart.Location = new System.Drawing.Point(6, 36);
            RB_Restart.Name = "RB_Restart";
            RB_Restart.Size = new System.Drawing.Size(80, 17);
            RB_Restart.TabIndex = 31;
            RB_Restart.Text = "RB_Restart";
            RB_Restart.UseVisualStyleBackColor = true;
            // 
            // RB_Continue
            // 
            RB_Continue.AutoSize = true;
            RB_Continue.Font = new System.Drawing.Font("Tahoma", 8F);
            RB_Continue.Location = new System.Drawing.Point(6, 59);
            RB_Continue.Name = "RB_Continue";
            RB_Continue.Size = new System.Drawing.Size(87, 17);
            RB_Continue.TabIndex = 32;
            RB_Continue.Text = "RB_Continue";
            RB_Continue.UseVisualStyleBackColor = true;
            // 
            // FUIThreadDeadlockError
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(502, 212);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "FUIThreadDeadlockError";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "CybeRa";
            TopMost = true;
            P_Edit.ResumeLayout(false);
            P_Edit.PerformLayout();
            ResumeLayout(false);
        }
        #endregion
    }
}
