/*
 * Shows one localized error message for a device type and error code, with a link that opens a
 * help page in the default handler. The message is looked up once in the constructor and is not
 * refreshed later.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.TextManager;

namespace CybeRa.UIBlocks.DeviceManager.Forms
{
    public partial class UC_ErrorIndicator : XtraUserControl
    {
        int errorCode;
        string deviceType;
        iTextManager textManager;


        public UC_ErrorIndicator(int _errorCode, string _deviceType, iTextManager _textManager)
        {
            InitializeComponent();
            
            this.errorCode = _errorCode;
            this.deviceType = _deviceType;
            this.textManager = _textManager;
            loadTextsAndComponents();
        }

        private void loadTextsAndComponents()
        {
            LL_FAQ.Text = textManager.GetText("JT_ERR_INDICATOR_FAQ");
            // For device type "X" and code 5 the key is "JT_ERR_INDICATOR_X_5".
            string errorText = textManager.GetText(String.Format("JT_ERR_INDICATOR_{0}_{1}",this.deviceType,this.errorCode));
            // A result equal to the key itself is treated as a missing text, and the generic
            // message is shown with the code inserted.
            if (errorText == String.Format("JT_ERR_INDICATOR_{0}_{1}", this.deviceType, this.errorCode))
            {
                this.L_ErrorText.Text = String.Format(textManager.GetText("JT_ERR_INDICATOR_UNDEF"), this.errorCode);
            }
            else
            {
                this.L_ErrorText.Text = errorText;
            }
        }

        private void LL_FAQ_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string webpage="http://faq.example/{0}?e={1}&l={2}";
            // The device type, error code and current language code fill the three placeholders of
            // the address.
            string URL = String.Format(webpage, this.deviceType, this.errorCode, this.textManager.GetCurrentLanguageCode());
            try
            {
                System.Diagnostics.Process.Start(URL);
            }
            catch
            {
                ;
            }
        }
    }
}
