/*
 * Shows a small non-modal-style dialog with a message, an image and one cancel button, with texts
 * taken from the text manager. ShutDown sets a flag before closing, so callers can use ForceClose
 * to tell a programmatic close from a user cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using CybeRa.UIBlocks.TextManager;
using CybeRa.UIBlocks.Configuration.GDP04.Properties;
using SOLRITOR.Communication.Interfaces;


namespace CybeRa.UIBlocks.Configuration.GDP04
{
    public delegate bool dCheckName(string aName, int anIndex);

    /// <summary>
    /// okno informujici o pozadovane interakci s uzivatelem,
    /// jen informuje s moznosti zruseni akce, pripojeni a komunikace zustavaji aktivni,
    /// pro ekvivalent modalniho dialogoveho okna
    /// </summary>
    public class MsgForm : DevExpress.XtraEditors.XtraForm
    {
        iTextManager textManager;
        /// <summary>
        /// Set only by ShutDown; a close through the cancel button or Esc leaves it false.
        /// </summary>
        private bool _shutDown;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton CancelBut;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        public DevExpress.XtraEditors.TextEdit MsgTE;

        /// <summary>
        /// vraci je-li okno definitivne zavrena, nebo jen cancelnuta
        /// </summary>
        public bool ForceClose
        {
            get { return _shutDown; }
        }

        public MsgForm(iTextManager aTextManager)
        {
            InitializeComponent();
            _shutDown = false;
            textManager = aTextManager;
            // The form re-reads its texts whenever the text manager reports a change, for example
            // after a language switch.
            textManager.OnChanged += new EventHandler(textManager_OnChanged);
            InitFormTexts();
        }

        private void InitFormTexts()
        {
            CancelBut.Text = textManager.GetText("JT_AB0302");
            MsgTE.Text = textManager.GetText("JT_WIZARD_LEARN_INFO");
        }

        private void textManager_OnChanged(object sender, EventArgs e)
        {
            InitFormTexts();
        }

        private void MsgForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            string zp = e.CloseReason.ToString();
            string jb = e.Cancel.ToString();
        }
        /// <summary>
        /// nastaveni flagu pro definitivni zavreni okna
        /// </summary>
        public void ShutDown()
        {
            // The flag is set before Close, so anything reacting to the closing already sees
            // ForceClose as true.
            _shutDown = true;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.CancelBut = new DevExpress.XtraEditors.SimpleButton();
            this.MsgTE = new DevExpress.XtraEditors.TextEdit();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.MsgTE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            this.CancelBut.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBut.Location = new System.Drawing.Point(160, 63);
            this.CancelBut.Name = "CancelBut";
            this.CancelBut.Size = new System.Drawing.Size(75, 23);
            this.CancelBut.TabIndex = 0;
            this.CancelBut.Text = "simpleButton1";
            this.MsgTE.Location = new System.Drawing.Point(12, 12);
            this.MsgTE.Name = "MsgTE";
            this.MsgTE.Properties.Appearance.Options.UseTextOptions = true;
            this.MsgTE.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.MsgTE.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.MsgTE.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.MsgTE.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.MsgTE.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.MsgTE.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.MsgTE.Properties.ReadOnly = true;
            this.MsgTE.Size = new System.Drawing.Size(367, 18);
            this.MsgTE.TabIndex = 1;
            this.pictureEdit1.EditValue = CybeRa.UIBlocks.Configuration.GDP04.Properties.Resources.klíčenka_B_48;
            this.pictureEdit1.Location = new System.Drawing.Point(12, 36);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.pictureEdit1.Size = new System.Drawing.Size(54, 50);
            this.pictureEdit1.TabIndex = 2;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelBut;
            this.ClientSize = new System.Drawing.Size(391, 98);
            this.Controls.Add(this.pictureEdit1);
            this.Controls.Add(this.MsgTE);
            this.Controls.Add(this.CancelBut);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MsgForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.MsgTE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
