using System;
using System.IO;
using CybeRa.UIBlocks.Configuration;
using CybeRa.UIBlocks.Interfaces.Configuration;
using CybeRa.UIBlocks.TextManager;
using Xunit;

namespace CybeRa.Tests
{
    public class UIBlocksTests
    {
        // 014 text manager with the shipped English file: the keys the parts ask for have texts.
        [Fact]
        public void TextManager_WithTheEnglishFile_GivesTheTextsOfThePartsKeys()
        {
            string dir = Path.Combine(Path.GetTempPath(), "UIBlocksTests_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(dir);
            try
            {
                cConfigurationUIBlock configuration = new cConfigurationUIBlock();
                configuration.ApplicationDataDirectory = dir;
                configuration.Start();
                cTextEngineUIBlock textManager = new cTextEngineUIBlock();
                textManager.SetRequestedInterface(configuration);
                textManager.Start();
                // as the main frame starts it: the embedded texts
                Assert.Equal("Close", textManager.GetText("JT_NTF_CLOSE_BUTTON"));
                configuration.SetParameter("GENERAL", "LANGUAGEFILE",
                    Path.Combine(Path.GetDirectoryName(typeof(UIBlocksTests).Assembly.Location), "translations", "CybeRa.en.transl"));

                // one key of each part: 002, 013, 014 (and its grid texts), 015, 016, 017, 019, 020, 021,
                // 022, 023, 025, 027, 028, 029, 030, 031, 035, 036, 037, 042
                foreach (string key in new string[] { "JT_MAIN_CR_CONTINUE", "TID_EYE_WD_RC80", "JT_CFG_GROUP_LOG_MAXFILESIZE",
                    "JT_GSID_GridGroupPanelText", "JT_AB0101", "JT_ABS0315", "JT_CH_gcNameC", "CF0006", "JT_CFE_APPLY", "TID_SMS_CENTRUM",
                    "JT_DM_Authorize", "JT_DS_CP_Arm", "JV_EV_EventTime", "JT_SPB_btNew", "JT_SPB_SM_fmTitle", "JT_SMS_SND_SMS",
                    "JT_SMS_NEW_SMS", "JT_SMS_YOUHAVENEWSMS", "JT_UT_NoBootloaderConnected", "JT_V_VideoParameters",
                    "JT_MAIN_CR_HEADER_NOTRESPONDING", "UT0501" })
                    Assert.NotEqual(key, textManager.GetText(key));
                Assert.Equal("Continue", textManager.GetText("JT_MAIN_CR_CONTINUE"));
                Assert.Equal("en", textManager.GetCurrentLanguageCode());
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
