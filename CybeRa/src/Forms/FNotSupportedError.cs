/*
 * Shows an error dialog, built on the shared error-dialog base, telling the user the connected
 * device is not supported and offering two ways out: a button that asks the application frame to
 * check for updates, and a link that starts a download address. The base class calls the
 * overridden getters and loadTexts to fill in the header, image, texts and panel heights. This
 * class positions its button and link only after the texts are set, because the auto-sized labels'
 * widths decide where they go. Pressing OK closes the form.
 */
using System;
using System.Windows.Forms;

using CybeRa.UIBlocks.TextManager;
using CybeRa.UIBlocks.Interfaces.Log;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.Interfaces;

using SOLRITOR.Communication;
using DevExpress.XtraEditors;

namespace CybeRa.Forms
{
    using static CybeRa.UIBlocks.LOG4NET;

    public class FNotSupportedError : CybeRa.UIBlocks.Dialogs.FErrorBase
    {
        private System.Windows.Forms.LinkLabel LL_DownloadLink;
        private System.Windows.Forms.Label L_AutomaticUpdate;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label L_ErrorDescription;
        private System.Windows.Forms.Label L_DownloadLink;
        private SimpleButton SB_AutomaticUpdate;

        /// <summary>
        /// Source of the header image; set only by the parameterized constructor.
        /// </summary>
        private iDevice device;
        /// <summary>
        /// Receives the update request from SB_AutomaticUpdate_Click.
        /// </summary>
        private iApplicationFrameInterface appFrame;

        public FNotSupportedError(iTextManager _textManager, iLogInterface _log, iDevice _device, iApplicationFrameInterface _appFrame, iDeviceManagerInterface _deviceManager) 
            : base(_textManager, _log, _deviceManager, _appFrame, true)
        {
            LOGGER.Debug("FNotSupportedError constructor START");

            this.InitializeComponent();

            this.device = _device;
            this.appFrame = _appFrame;

            // The button's Click is wired only here, while the link's handler is wired in
            // InitializeComponent, so both constructors get a working link but only this one gets
            // a working button.
            this.OKPressed += new EventHandler(FNotSupportedError_OKPressed);
            this.SB_AutomaticUpdate.Click += new System.EventHandler(this.SB_AutomaticUpdate_Click);

            LOGGER.Debug("FNotSupportedError constructor FINISHED");
        }

        /// <summary>
        /// Builds the controls only; device and appFrame stay null and no OK or button handlers are
        /// attached.
        /// </summary>
        public FNotSupportedError()
        {
            this.InitializeComponent();
        }

        protected override string getText_Header()
        {
            return base.getText("JT_MAIN_CONN_ERRORHEADER");
        }

        protected override System.Drawing.Image getImage_Header()
        {
            // Uses the image of the device passed to the parameterized constructor.
            return device.Image_32x32;
        }

        protected override string getText_Action()
        {
            return "";
        }

        protected override void loadTexts()
        {
            this.L_ErrorDescription.Text = base.getText("JT_MAIN_CONN_NOTSUPPORTED");
            this.L_AutomaticUpdate.Text = base.getText("JT_MAIN_CONN_STARTUPDATELABEL");

            // Runs after L_AutomaticUpdate.Text is set so the label's AutoSize width is final;
            // with the designer width of 101 at X 6, the button lands at X 112, 5 pixels right of
            // the label.
            this.SB_AutomaticUpdate.Location = new System.Drawing.Point(this.L_AutomaticUpdate.Location.X + this.L_AutomaticUpdate.Width + 5, this.SB_AutomaticUpdate.Location.Y);
            this.SB_AutomaticUpdate.Text = base.getText("JT_MAIN_CONN_STARTUPDATE");

            this.L_DownloadLink.Text = base.getText("JT_MAIN_CONN_DOWNLOADUPDATE");
            // The link is placed flush against its label with no gap: X 6 plus width 65 gives X
            // 71.
            this.LL_DownloadLink.Location = new System.Drawing.Point(this.L_DownloadLink.Location.X + this.L_DownloadLink.Width, this.LL_DownloadLink.Location.Y);
            this.LL_DownloadLink.Text = base.getText("JT_MAIN_CONN_DOWNLOADLINK");

            // Called last, after this form's own texts and positions are in place.
            base.loadTexts();
        }

        protected override int getAlwaysVisiblePanelHeight()
        {
            // These three heights are handed to the base, which uses them to size its panels.
            return 250;
        }

        protected override int getReportPanelHeight()
        {
            return 300;
        }

        protected override int getTopPanelHeight()
        {
            return 200;
        }

        protected override string getEmail_Subject()
        {
            return "CybeRa connection report";
        }

        private void FNotSupportedError_OKPressed(object sender, EventArgs e)
        {
            // OKPressed is raised by the base; this form only closes itself in response.
            Close();
        }

        private void LL_DownloadLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Any exception from starting the process is swallowed, so the dialog stays open with
            // no message shown.
            try
            {
                System.Diagnostics.Process.Start("http://www.updates.example/download");
            }
            catch
            {
                
            }
        }

        private void SB_AutomaticUpdate_Click(object sender, System.EventArgs e)
        {
            // The argument is passed through unchanged to the application frame.
            this.appFrame.CheckForApplicationUpdates(true);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit dispose; base.Dispose runs in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.LL_DownloadLink = new System.Windows.Forms.LinkLabel();
            this.L_AutomaticUpdate = new System.Windows.Forms.Label();
            this.L_ErrorDescription = new System.Windows.Forms.Label();
            this.SB_AutomaticUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.L_DownloadLink = new System.Windows.Forms.Label();
            this.P_Edit.SuspendLayout();
            this.SuspendLayout();
            // 
            // P_Edit
            // 
            this.P_Edit.Controls.Add(this.L_DownloadLink);
            this.P_Edit.Controls.Add(this.SB_AutomaticUpdate);
            this.P_Edit.Controls.Add(this.L_ErrorDescription);
            this.P_Edit.Controls.Add(this.LL_DownloadLink);
            this.P_Edit.Controls.Add(this.L_AutomaticUpdate);
            this.P_Edit.Size = new System.Drawing.Size(608, 106);
            // 
            // LL_DownloadLink
            // 
            this.LL_DownloadLink.AutoSize = true;
            this.LL_DownloadLink.Location = new System.Drawing.Point(77, 62);
            this.LL_DownloadLink.Name = "LL_DownloadLink";
            this.LL_DownloadLink.Size = new System.Drawing.Size(88, 13);
            this.LL_DownloadLink.TabIndex = 40;
            this.LL_DownloadLink.TabStop = true;
            this.LL_DownloadLink.Text = "LL_DownloadLink";
            this.LL_DownloadLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LL_DownloadLink_LinkClicked);
            // 
            // L_AutomaticUpdate
            // 
            this.L_AutomaticUpdate.AutoSize = true;
            this.L_AutomaticUpdate.Location = new System.Drawing.Point(6, 38);
            this.L_AutomaticUpdate.Name = "L_AutomaticUpdate";
            this.L_AutomaticUpdate.Size = new System.Drawing.Size(101, 13);
            this.L_AutomaticUpdate.TabIndex = 0;
            this.L_AutomaticUpdate.Text = "L_AutomaticUpdate";
            // 
            // L_ErrorDescription
            // 
            this.L_ErrorDescription.AutoSize = true;
            this.L_ErrorDescription.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.L_ErrorDescription.Location = new System.Drawing.Point(4, 9);
            this.L_ErrorDescription.Name = "L_ErrorDescription";
            this.L_ErrorDescription.Size = new System.Drawing.Size(141, 19);
            this.L_ErrorDescription.TabIndex = 41;
            this.L_ErrorDescription.Text = "L_ErrorDescription";
            // 
            // SB_AutomaticUpdate
            // 
            this.SB_AutomaticUpdate.Location = new System.Drawing.Point(114, 33);
            this.SB_AutomaticUpdate.Name = "SB_AutomaticUpdate";
            this.SB_AutomaticUpdate.Size = new System.Drawing.Size(175, 23);
            this.SB_AutomaticUpdate.TabIndex = 42;
            this.SB_AutomaticUpdate.Text = "SB_AutomaticUpdate";
            // 
            // L_DownloadLink
            // 
            this.L_DownloadLink.AutoSize = true;
            this.L_DownloadLink.Location = new System.Drawing.Point(6, 62);
            this.L_DownloadLink.Name = "L_DownloadLink";
            this.L_DownloadLink.Size = new System.Drawing.Size(65, 13);
            this.L_DownloadLink.TabIndex = 43;
            this.L_DownloadLink.Text = "L_Download";
            // 
            // FNotSupportedError
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(620, 480);
            this.Name = "FNotSupportedError";
            this.P_Edit.ResumeLayout(false);
            this.P_Edit.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
