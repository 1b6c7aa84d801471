/*
 * User control that shows one application's name, description and picture, and opens that
 * application's link when the description is clicked. InitApplication replaces the preset link,
 * the texts and the picture.
 */
using System;
using System.Windows.Forms;

namespace CybeRa.UIBlocks.Configuration.EYE02.Forms
{
    public partial class UC_Application : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// This preset link is opened if the description is clicked before InitApplication has
        /// replaced it.
        /// </summary>
        private string applicationLink = @"https://www.tools.example/applications";

        public UC_Application()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Inits application
        /// </summary>
        public void InitApplication(string link, string linkText, string name, string description, System.Drawing.Image image)
        {
            applicationLink = link;
            this.LC_ApplicationDescription.Text = description;
            // Doubling each ampersand stops the WinForms Label from treating "&" as a mnemonic
            // prefix, so "R&D" is shown as written.
            this.LC_ApplicationName.Text = name.Replace("&", "&&");
            this.PB_Application.BackgroundImage = image;
        }

        /// <summary>
        /// Opens website link to application on CybeRa web page.
        /// </summary>
        private void LC_ApplicationDescription_Click(object sender, EventArgs e)
        {
            // Set the cursor as a hourglass.
            Cursor c = this.Cursor;
            // The cursor saved just above is restored in the finally block, whether or not the
            // launch throws.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Giving a URL as the file name lets the shell open it with the registered
                // handler; any exception is caught and nothing is shown.
                System.Diagnostics.ProcessStartInfo sInfo = new System.Diagnostics.ProcessStartInfo(applicationLink);
                System.Diagnostics.Process.Start(sInfo);
            }
            catch
            {
            }
            finally
            {
                this.Cursor = c;
            }
        }

        /// <summary>
        /// Opens the main website.
        /// </summary>
        private void LL_ActivateApplication_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Same launch pattern with a fixed site address, but without the wait cursor.
                System.Diagnostics.ProcessStartInfo sInfo = new System.Diagnostics.ProcessStartInfo("https://www.tools.example/");
                System.Diagnostics.Process.Start(sInfo);
            }
            catch
            {
            }
        }
    }
}
