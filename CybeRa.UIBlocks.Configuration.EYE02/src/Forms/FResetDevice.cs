/*
 * Builds a small wait dialog in code: a translated label above a marquee bar that shows activity
 * without any measurable progress.
 */
using System;

namespace CybeRa.UIBlocks.Configuration.EYE02.Forms
{
    /// <summary>
    /// Modal wait window shown while the factory reset request runs; the caller closes it when
    /// the request has finished.
    /// </summary>
    public class FResetDevice : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.LabelControl LC_Reset;
        private DevExpress.XtraEditors.MarqueeProgressBarControl PB_Reset;

        public FResetDevice(UIBlocks.TextManager.iTextManager _textManager)
        {
            this.LC_Reset = new DevExpress.XtraEditors.LabelControl();
            this.PB_Reset = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.SuspendLayout();
            this.LC_Reset.Location = new System.Drawing.Point(12, 12);
            this.LC_Reset.Name = "LC_Reset";
            this.LC_Reset.Text = _textManager.GetText("JT_CFE_FACTORYRESET_SWITCHOFF");
            this.PB_Reset.Location = new System.Drawing.Point(12, 40);
            this.PB_Reset.Name = "PB_Reset";
            this.PB_Reset.Size = new System.Drawing.Size(300, 18);
            this.ClientSize = new System.Drawing.Size(324, 70);
            this.Controls.Add(this.LC_Reset);
            this.Controls.Add(this.PB_Reset);
            // Hiding the control box removes the title-bar close button, so the user cannot
            // dismiss the window while the reset runs.
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FResetDevice";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CybeRa";
            this.ResumeLayout(false);
        }
    }
}
