/*
 * Error dialog shown after a communication library exception, letting the user choose to
 * reconnect, disconnect or continue with the affected device. It builds on FErrorBase and supplies
 * the header text and image, localized labels, panel heights, the e-mail subject, and a custom
 * report section with the exception chain and the device's details. When OK is pressed, the
 * checked radio button is mapped to eComErrorDialogResult and the form closes. The caller then
 * reads ComErrorDialogResult, which stays CONTINUE if OK was never pressed.
 */
using System;
using System.IO.Ports;
using System.Net.Mail;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.Resources;
using DevExpress.XtraEditors;

using SOLRITOR.Utils;
using CybeRa.Components.Dialogs;
using SOLRITOR.Communication;
using CybeRa.UIBlocks.Dialogs;
using static CybeRa.UIBlocks.LOG4NET;
using CybeRa.Components.Dialogs.UnhandledExceptionDlg;
using CybeRa.UIBlocks.DeviceManager;
using CybeRa.UIBlocks.TextManager;
using System.Management;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.Log;
using System.Drawing;
using CybeRa.UIBlocks.Interfaces.DeviceManager;

namespace CybeRa.Forms
{
    public partial class FCommunicationError : FErrorBase
    {
        /// <summary>
        /// Action chosen by the user, read by the caller through ComErrorDialogResult.
        /// </summary>
        public enum eComErrorDialogResult
        {
            RECONNECT,
            DISCONNECT,
            CONTINUE
        }

        private iDevice device;
        private ComLibraryException comException;
        /// <summary>
        /// Value returned when the dialog closes without OK being pressed.
        /// </summary>
        private eComErrorDialogResult dialogResult = eComErrorDialogResult.CONTINUE;
        private iApplicationFrameInterface appFrame;

        /// <summary>
        /// Only builds the controls; the exception, device and frame stay null.
        /// </summary>
        public FCommunicationError()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the exception and device that feed the header and the custom report, and attaches
        /// the OK handler that sets the result.
        /// </summary>
        public FCommunicationError(ComLibraryException _cle, iDevice _device, iTextManager _textManager, iLogInterface _log, iApplicationFrameInterface _appFrame, iDeviceManagerInterface _deviceManager)
            : base(_textManager, _log, _deviceManager, _appFrame, true)
        {
            LOGGER.Debug("FCommunicationError constructor START");

            InitializeComponent();
            comException = _cle;
            device = _device;
            appFrame = _appFrame;

            this.OKPressed += new EventHandler(FCommunicationError_OKPressed);

            LOGGER.Debug("FCommunicationError constructor FINISHED");
        }

        protected override string getText_Header()
        {
            // The localized header is a format string whose first placeholder receives the
            // device's short description, or an empty string when there is no device.
            string header = textManager.GetText("JT_MAIN_CR_COM_PROBLEM");
            return string.Format(header, device == null ? "" : device.ShortDescription);
        }

        protected override Image getImage_Header()
        {
           // Uses the device's 32x32 image, or the application logo when no device is known.
           if (device != null)
               return device.Image_32x32;

           return Properties.Resources.jablogo_32x32;
        }

        protected override void loadTexts()
        {
            // This form's labels and radio buttons are set first, and then the base class loads
            // its own texts.
            LC_Advise1.Text = getText("JT_MAIN_CONN_ADVISE1");
            LC_Advise2.Text = getText("JT_MAIN_CONN_ADVISE2");

            RB_Reconnect.Text = getText("JT_MAIN_CR_ACTION_RECONECT");
            RB_Disconnect.Text = getText("JT_MAIN_CR_ACTION_DISCONNECT");
            RB_Continue.Text = getText("JT_MAIN_CR_ACTION_CONTINUE");

            base.loadTexts();
        }

        protected override int getAlwaysVisiblePanelHeight()
        {
            // The three height overrides return fixed pixel values that the base dialog uses for
            // its layout.
            return 280;
        }

        protected override int getReportPanelHeight()
        {
            return 280;
        }

        protected override int getTopPanelHeight()
        {
            return 200;
        }

        protected override string getEmail_Subject()
        {
            return "CybeRa communication report";
        }

        /// <summary>
        /// Formats an exception and its inner exceptions recursively; errors while reading them are
        /// written into the text instead of being thrown.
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
        /// Two separate try blocks keep a failure in the exception section from losing the device
        /// section, and the reverse. The device section appears only while the device reports
        /// itself connected. Null properties are left out, while line state and the connection flag
        /// are always written.
        /// </summary>
        protected override string getCustomReport()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine();
            sb.AppendLine("Exception info");

            try
            {
                if (comException != null)
                {
                    sb.AppendLine("Exception Source:\t" + comException.Source);
                    sb.AppendLine("Exception Type:\t" + comException.GetType().ToString());
                    sb.AppendLine("Exception Message:\t" + comException.Message);
                    sb.AppendLine("Exception Target Site:\t" + comException.TargetSite);
                    sb.AppendLine();
                    sb.AppendLine("--- Stack Trace ---");
                    sb.AppendLine(comException.StackTrace);
                    sb.AppendLine();

                    if (comException.InnerException != null)
                    {
                        sb.AppendLine("Inner Exception");
                        sb.AppendLine(ueText(comException.InnerException));
                    }
                }
                else
                {
                    sb.AppendLine("Exception is null");
                }
            }
            catch(Exception e1)
            {
                sb.AppendLine("Exception info error: " + e1.Message);
            }

            try
            {
                if (device != null && device.Connected)
                {
                    sb.AppendLine();
                    sb.AppendLine("Problematic device info");

                    if (device.Type != null)
                        sb.AppendLine("Device type:\t" + device.Type);

                    if (device.Hardware != null)
                        sb.AppendLine("Device hardware:\t" + device.Hardware);

                    if (device.Software != null)
                        sb.AppendLine("Device software:\t" + device.Software);

                    if (device.CommunicationProtocol != null)
                        sb.AppendLine("Device communication protocol:\t" + device.CommunicationProtocol);

                    if (device.SerialNumber != null)
                        sb.AppendLine("Device serial number:\t" + device.SerialNumber);

                    sb.AppendLine("Device linestate:\t" + device.LineState);
                    sb.AppendLine("Device connected:\t" + device.Connected);

                    sb.AppendLine(); 
                }
            }
            catch (Exception e2)
            {
                sb.AppendLine("Problematic device info error: " + e2.Message);
            }

            return sb.ToString();
        }

        public eComErrorDialogResult ComErrorDialogResult
        {
            get { return dialogResult; }
        }

        #region Event handlers

        void FCommunicationError_OKPressed(object sender, EventArgs e)
        {
            // The radio buttons share one container and Reconnect starts checked, so pressing OK
            // without a change yields RECONNECT. If none is checked, the previous result is kept.
            if (RB_Reconnect.Checked)
                dialogResult = eComErrorDialogResult.RECONNECT;
            else if (RB_Disconnect.Checked)
                dialogResult = eComErrorDialogResult.DISCONNECT;
            else if (RB_Continue.Checked)
                dialogResult = eComErrorDialogResult.CONTINUE;

            this.Close();
        }

        #endregion

       
    }
}
