/*
 * Fills the language group and the PGX/PGY output controls from the device's communication
 * library, `cfgData` and the `languageList` and `audioMenuList` fields. `showLanguageControls`
 * either shows the single chosen language as a read-only panel (automatic mode) or fills an image
 * combo box to choose from. `showPGXYState` sets the output panel, buttons, labels and LEDs from
 * the `pgxState` and `pgyState` fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using SOLRITOR.Communication;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Communication.OBEX;
using SOLRITOR.Devices.EYE02.Configuration;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.TextManager;
using CybeRa.UIBlocks.Configuration.EYE02.Properties;

namespace CybeRa.UIBlocks.Configuration.EYE02.Forms
{
    public partial class UCDeviceSettings : cCybeRaUserControl
    {
        /// <summary>
        /// Turns each two-character sequence backslash-n into a real newline, so "A\\nB" becomes
        /// "A", a line break, then "B".
        /// </summary>
        private string replaceEnterEscapes(string _text)
        {
            return _text.Replace("\\n", "\n");
        }

        private void showLanguageControls() {
            // Both the language-management interface and a loaded language list are needed;
            // otherwise the else branch disables the group.
            if ((device.CommunicationLibrary is iLanguageManagement) && (languageList != null)) {
                GC_Languages.Enabled = true;
                CB_LanguageAutomatic.Checked = cfgData.SIM.PRM_AUTOMATIC_LANGUAGE;
                if (cfgData.SIM.PRM_AUTOMATIC_LANGUAGE) {
                    CB_Language.Visible = false;
                    P_Language.Visible = true;
                    P_Language.Location = CB_Language.Location;
                    PB_AudioMenu.Image = PB_AudioMenu.Image = I_LangIcons.Images[0];
                    LC_LanguageV.Text = "";
                    // The loop does not stop at a match, so if several languages are selected, the
                    // last one sets the label and icon.
                    foreach (cVLang l in languageList) {
                        if (l.Selected) {
                            LC_LanguageV.Text = l.ToString();
                            if (audioMenuList != null) {
                                foreach (cAudioMenu aml in audioMenuList) {
                                    // Only the audio-menu ISO is upper-cased, so a match needs
                                    // `l.ISO` to be upper case already; icon 1 marks a language
                                    // that has an audio menu.
                                    if (aml.ISO.ToUpper() == l.ISO) {
                                        PB_AudioMenu.Image = I_LangIcons.Images[1];
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    CB_UseDiacriticalMarks.Enabled = false;
                    // In automatic mode, `PRM_FORMSMS` is set to true in the configuration, so the
                    // read-only checkbox always shows unchecked.
                    if (cfgData.SupportsComm) {
                        cfgData.Comm.PRM_FORMSMS = true;
                        CB_UseDiacriticalMarks.Checked = !cfgData.Comm.PRM_FORMSMS;
                    } else {
                        CB_UseDiacriticalMarks.Checked = true;
                    }
                }
                else {
                    CB_Language.Visible = true;
                    P_Language.Visible = false;
                    CB_Language.Properties.Items.Clear();
                    ImageComboBoxItem selectedLanguage = null;
                    foreach (cVLang l in languageList) {
                        ImageComboBoxItem it = new ImageComboBoxItem(l);
                        if (audioMenuList != null) {
                            // Icon 0 means no audio menu for this language, 1 means one was found,
                            // and -1 (no list at all) shows no icon.
                            it.ImageIndex = 0;
                            foreach (cAudioMenu aml in audioMenuList) {
                                if (aml.ISO.ToUpper() == l.ISO) {
                                    it.ImageIndex = 1;
                                    break;
                                }
                            }
                        } else {
                            it.ImageIndex = -1;
                        }
                        CB_Language.Properties.Items.Add(it);

                        if (l.Selected) {
                            selectedLanguage = it;
                        }
                    }

                    // With no selected language, the first item is chosen; an empty list leaves
                    // the selection unchanged.
                    if (selectedLanguage != null) {
                        CB_Language.SelectedItem = selectedLanguage;
                    } else if (CB_Language.Properties.Items.Count > 0) {
                        CB_Language.SelectedIndex = 0;
                    }

                    // The checkbox shows the inverse of `PRM_FORMSMS` and can only be edited when
                    // the device reports form-SMS support.
                    if (cfgData.SupportsComm && cfgData.Comm.SUP_FORMSMS) {
                        CB_UseDiacriticalMarks.Enabled = true;
                        CB_UseDiacriticalMarks.Checked = !cfgData.Comm.PRM_FORMSMS;
                    } else {
                        CB_UseDiacriticalMarks.Enabled = false;
                        CB_UseDiacriticalMarks.Checked = true;
                    }
                }
            } else {
                GC_Languages.Enabled = false;
                P_Language.Visible = false;
            }
        }

        private void showPGXYState()
        {
            PC_PGControl.Visible = (device.CommunicationLibrary is iPGXYControl) && (device.CommunicationLibrary as iPGXYControl).PGXYSupported;
            // A null `cfgData` disables both buttons; otherwise a button works only in the
            // PG_ONOFF or PG_DISABLED mode.
            SB_PGXOnOff.Enabled = (cfgData != null) && (cfgData.General.PRM_PGX == ePG.PG_ONOFF || cfgData.General.PRM_PGX == ePG.PG_DISABLED);
            SB_PGYOnOff.Enabled = (cfgData != null) && (cfgData.General.PRM_PGY == ePG.PG_ONOFF || cfgData.General.PRM_PGY == ePG.PG_DISABLED);

            // `pgxState` picks both the localized on/off text and the green or red LED image; PGY
            // below follows the same rule.
            SB_PGXOnOff.Text = pgxState ? textManager.GetText("TID_EYE_RELAY_STATE_ON") : textManager.GetText("TID_EYE_RELAY_STATE_OFF");
            P_PGXState.BackgroundImage = pgxState ? Resources.green_led : Resources.red_led1;

            SB_PGYOnOff.Text = pgyState ? textManager.GetText("TID_EYE_RELAY_STATE_ON") : textManager.GetText("TID_EYE_RELAY_STATE_OFF");
            P_PGYState.BackgroundImage = pgyState ? Resources.green_led : Resources.red_led1;
        }

    }
}
