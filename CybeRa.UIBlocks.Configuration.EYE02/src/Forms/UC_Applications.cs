/*
 * Fills an applications page with localized text and wires its buttons to web addresses. The
 * constructor builds the designer layout, stores the text manager, subscribes to its OnChanged
 * event and then calls loadTexts, so every label, button caption and application tile is refreshed
 * whenever the text source raises that event. Each of the eight tiles gets a link, an activate
 * caption, a title, a description and an image through InitApplication. The two header buttons
 * each pass a fixed address to Process.Start.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

using CybeRa.UIBlocks.TextManager;
using DevExpress.XtraEditors;

namespace CybeRa.UIBlocks.Configuration.EYE02.Forms
{
   public partial class UC_Applications : cCybeRaUserControl
   {
      #region Constructors

      public UC_Applications(iTextManager _textManager)
      {
          // InitializeComponent must run first because loadTexts writes to controls it creates;
          // calling loadTexts earlier would hit null fields.
          InitializeComponent();

          textManager = _textManager;
          // Re-running loadTexts from this event lets a text change update the whole page without
          // rebuilding the control.
          textManager.OnChanged += new EventHandler(textManager_OnChanged); 
          // Initial fill; without it the controls keep their designer captions, which are just
          // their own names, until OnChanged first fires.
          loadTexts();
      }
      
      private void textManager_OnChanged(object sender, EventArgs e)
      {
          loadTexts();
      }

      private void loadTexts()
      {
          LC_Applications.Text             = textManager.GetText("JT_CYBERA_APPLICATIONS");
          LC_ApplicationsSubHeader.Text    = textManager.GetText("JT_CYBERA_APPLICATIONS_SUB");
          // The activation text is a format string whose {0} placeholder receives the site name;
          // the blank line separates it from the description, and the payment text follows after a
          // single space.
          LC_ApplicationsInfo.Text         = textManager.GetText("JT_APPS_DESCRIPTION") + "\r\n\r\n" + string.Format(textManager.GetText("JT_APPS_ACTIVATION"), "CybeRa.example") + " " + textManager.GetText("JT_APPS_PAYMENT");
          SB_ReadMore.Text                 = textManager.GetText("JT_APPS_READ_MORE");
          // The site name is a fixed string rather than a text-manager key, so it reads the same
          // in every language.
          SB_CybeRaCOM.Text             = "CybeRa.example";

          // Titles are fixed strings, while the activate caption and the description come from the
          // text manager; the last argument is an image from the project resources.
          APP_AccessBackup.InitApplication("https://www.cybera.example/applications/applications-accessbackup.html?utm_source=JTD&utm_medium=JTD&utm_campaign=b_accessbackup", textManager.GetText("JT_APPLICATIONS_ACTIVATE"), "Access & Back-up", textManager.GetText("JT_APPS_AAB"), Properties.Resources.app_back_up);
          APP_Watchdog.InitApplication("https://www.cybera.example/applications/applications-watchdog.html?utm_source=JTD&utm_medium=JTD&utm_campaign=b_watchdog", textManager.GetText("JT_APPLICATIONS_ACTIVATE"), "Watchdog", textManager.GetText("JT_APPS_WATCHDOG1"), Properties.Resources.app_watchdog);
          APP_Messenger.InitApplication("https://www.cybera.example/applications/applications-messengerservice.html?utm_source=JTD&utm_medium=JTD&utm_campaign=b_messengerservice", textManager.GetText("JT_APPLICATIONS_ACTIVATE"), "Messenger Service", textManager.GetText("JT_APPS_MESSENGER"), Properties.Resources.app_messanger);
          APP_PictureLink.InitApplication("https://www.cybera.example/applications/applications-picturelink.html?utm_source=JTD&utm_medium=JTD&utm_campaign=b_webpicture", textManager.GetText("JT_APPLICATIONS_ACTIVATE"), "Picture Link", textManager.GetText("JT_APPS_PICTURELINK1"), Properties.Resources.app_picture_link);
          APP_WEBCamera.InitApplication("https://www.cybera.example/applications/applications-webcamera.html?utm_source=JTD&utm_medium=JTD&utm_campaign=b_webcamera", textManager.GetText("JT_APPLICATIONS_ACTIVATE"), "Web Camera", textManager.GetText("JT_APPS_WEBCAM"), Properties.Resources.app_webcamera);
          APP_FlexiLimit.InitApplication("https://www.cybera.example/applications/applications-flexilimit.html?utm_source=JTD&utm_medium=JTD&utm_campaign=b_flexilimits", textManager.GetText("JT_APPLICATIONS_ACTIVATE"), "Flexi Limits", textManager.GetText("JT_APPS_FLEXILIMIT1"), Properties.Resources.app_limit);
          APP_LiveStreaming.InitApplication("https://www.cybera.example/applications/applications-livestreaming.html?utm_source=JTD&utm_medium=JTD&utm_campaign=b_livestream", textManager.GetText("JT_APPLICATIONS_ACTIVATE"), "Live Streaming", textManager.GetText("JT_APPS_LIVESTREAM"), Properties.Resources.app_streaming);
          APP_Timers.InitApplication("https://www.cybera.example/applications/applications-timers.html?utm_source=JTD&utm_medium=JTD&utm_campaign=b_timers", textManager.GetText("JT_APPLICATIONS_ACTIVATE"), "Timers", textManager.GetText("JT_APPS_TIMERS1"), Properties.Resources.app_streaming);

      }
      #endregion


      #region event
      private void SB_CybeRaCOM_Click(object sender, EventArgs e)
      {
          // Any exception from starting the process is caught and discarded, so if the address
          // cannot be opened the click has no visible effect.
          try
          {
              ProcessStartInfo psi = new ProcessStartInfo("http://www.cybera.example/?utm_source=JTD&utm_medium=JTD&utm_campaign=b_apps");
              Process.Start(psi);
          }
          catch
          { }
      }
      private void SB_ReadMore_Click(object sender, EventArgs e)
      {
          // Same pattern as the other button, with a different fixed address and the same
          // discarded exceptions.
          try
          {
              ProcessStartInfo psi = new ProcessStartInfo("http://www.cybera.example/applications?utm_source=JTD&utm_medium=JTD&utm_campaign=b_apps");
              Process.Start(psi);
          }
          catch
          { }
      }
      #endregion
   }
}
