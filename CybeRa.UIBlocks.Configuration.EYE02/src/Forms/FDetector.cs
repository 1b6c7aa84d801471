/*
 * Builds the detector dialog entirely in code and maps its controls onto two enum properties. The
 * getters work the value out from whichever controls are checked at the moment of the call. No
 * separate state is kept, so the properties reflect whatever the user last clicked.
 */
using System;
using SOLRITOR.Devices.EYE02.Configuration;

namespace CybeRa.UIBlocks.Configuration.EYE02.Forms
{
    /// <summary>
    /// Dialog for a wireless detector: activity (off / on / wake) and reaction (alert or
    /// immediate alarm). The caller sets both before showing it and reads them back after OK.
    /// </summary>
    public class FDetector : DevExpress.XtraEditors.XtraForm
    {
        private System.Windows.Forms.RadioButton RB_OFF;
        private System.Windows.Forms.RadioButton RB_ON;
        private System.Windows.Forms.RadioButton RB_WAKE;
        private System.Windows.Forms.CheckBox CB_IMMEDIATE;
        private DevExpress.XtraEditors.SimpleButton BT_OK;

        public FDetector(UIBlocks.TextManager.iTextManager _textManager)
        {
            RB_OFF = new System.Windows.Forms.RadioButton();
            RB_ON = new System.Windows.Forms.RadioButton();
            RB_WAKE = new System.Windows.Forms.RadioButton();
            CB_IMMEDIATE = new System.Windows.Forms.CheckBox();
            BT_OK = new DevExpress.XtraEditors.SimpleButton();
            SuspendLayout();
            // The three radio buttons share this form as their container, so checking one clears
            // the other two.
            RB_OFF.Location = new System.Drawing.Point(16, 12);
            RB_ON.Location = new System.Drawing.Point(16, 36);
            RB_WAKE.Location = new System.Drawing.Point(16, 60);
            CB_IMMEDIATE.Location = new System.Drawing.Point(16, 92);
            RB_OFF.AutoSize = RB_ON.AutoSize = RB_WAKE.AutoSize = CB_IMMEDIATE.AutoSize = true;
            RB_OFF.Text = _textManager.GetText("JT_CFE_DET_OFF");
            RB_ON.Text = _textManager.GetText("JT_CFE_DET_ON");
            RB_WAKE.Text = _textManager.GetText("JT_CFE_DET_WAKE");
            CB_IMMEDIATE.Text = _textManager.GetText("JT_CFE_DET_REA_IMMEDIATEALARM");
            BT_OK.Location = new System.Drawing.Point(212, 121);
            BT_OK.Size = new System.Drawing.Size(75, 23);
            BT_OK.Text = _textManager.GetText("JT_CFE_RC_OK");
            BT_OK.Click += new EventHandler(BT_OK_Click);
            Controls.AddRange(new System.Windows.Forms.Control[] { RB_OFF, RB_ON, RB_WAKE, CB_IMMEDIATE, BT_OK });
            ClientSize = new System.Drawing.Size(299, 151);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox = MinimizeBox = false;
            Name = "FDetector";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "CybeRa";
            ResumeLayout(false);
        }

        public eDetectorActivity DetectorActivity
        {
            // ON is tested before WAKE, and OFF is the fallback, so a state with no button checked
            // reads as OFF.
            get { return RB_ON.Checked ? eDetectorActivity.ON : RB_WAKE.Checked ? eDetectorActivity.WAKE : eDetectorActivity.OFF; }
            // All three buttons are written. A value other than ON, WAKE or OFF therefore leaves
            // none checked, and the getter then reports OFF.
            set { RB_ON.Checked = value == eDetectorActivity.ON; RB_WAKE.Checked = value == eDetectorActivity.WAKE; RB_OFF.Checked = value == eDetectorActivity.OFF; }
        }

        public eDetectorReaction_v2 DetectorReaction
        {
            get { return CB_IMMEDIATE.Checked ? eDetectorReaction_v2.Immediate : eDetectorReaction_v2.Alert; }
            // Any value other than Immediate clears the box, so it reads back as Alert.
            set { CB_IMMEDIATE.Checked = value == eDetectorReaction_v2.Immediate; }
        }

        /// <summary>
        /// The dialog has no cancel button. This handler is the only place that sets DialogResult
        /// to OK, so callers should read the properties only after that result.
        /// </summary>
        private void BT_OK_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }
    }
}
