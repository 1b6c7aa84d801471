/*
 * A dialog that puts a report text into a multi-line editor. The constructor that takes a text
 * manager fills the editor, subscribes to the manager's OnChanged event and calls loadTexts.
 * loadTexts sets the caption, the message label and the button text. Each later OnChanged runs
 * loadTexts again, so the label and button follow language changes while the report text stays as
 * it is. The parameterless constructor only builds the controls.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CybeRa.UIBlocks.TextManager;
using static CybeRa.UIBlocks.LOG4NET;

namespace CybeRa.UIBlocks.Dialogs
{
    /// <summary>
    /// Shows a report text under a localized message, with an OK button that closes the form.
    /// </summary>
    public class FReportText : XtraForm
    {
        #region Designer
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl PC_Main;
        private DevExpress.XtraEditors.SimpleButton BT_OK;
        private DevExpress.XtraEditors.MemoEdit M_Report;
        private DevExpress.XtraEditors.LabelControl L_Message;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The editor is anchored on all four sides and the button at the bottom right, so resizing
        /// the form grows the editor and keeps the button in its corner.
        /// </summary>
        private void InitializeComponent()
        {
            this.PC_Main = new DevExpress.XtraEditors.PanelControl();
            this.BT_OK = new DevExpress.XtraEditors.SimpleButton();
            this.L_Message = new DevExpress.XtraEditors.LabelControl();
            this.M_Report = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.PC_Main)).BeginInit();
            this.PC_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.M_Report.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // PC_Main
            // 
            this.PC_Main.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PC_Main.Controls.Add(this.M_Report);
            this.PC_Main.Controls.Add(this.L_Message);
            this.PC_Main.Controls.Add(this.BT_OK);
            this.PC_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PC_Main.Location = new System.Drawing.Point(0, 0);
            this.PC_Main.Name = "PC_Main";
            this.PC_Main.Size = new System.Drawing.Size(629, 467);
            this.PC_Main.TabIndex = 38;
            // 
            // BT_OK
            // 
            this.BT_OK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.BT_OK.Location = new System.Drawing.Point(492, 438);
            this.BT_OK.Name = "BT_OK";
            this.BT_OK.Size = new System.Drawing.Size(125, 23);
            this.BT_OK.TabIndex = 14;
            this.BT_OK.Text = "BT_OK";
            this.BT_OK.Click += new System.EventHandler(this.BT_OK_Click);
            // 
            // L_Message
            // 
            this.L_Message.Location = new System.Drawing.Point(8, 10);
            this.L_Message.Name = "L_Message";
            this.L_Message.Size = new System.Drawing.Size(53, 13);
            this.L_Message.TabIndex = 15;
            this.L_Message.Text = "L_Message";
            // 
            // M_Report
            // 
            this.M_Report.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.M_Report.Location = new System.Drawing.Point(6, 31);
            this.M_Report.Name = "M_Report";
            this.M_Report.Size = new System.Drawing.Size(611, 401);
            this.M_Report.TabIndex = 16;
            // 
            // FReportText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(629, 467);
            this.Controls.Add(this.PC_Main);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FReportText";
            this.ShowIcon = false;
            this.Text = "FErrorBase";
            ((System.ComponentModel.ISupportInitialize)(this.PC_Main)).EndInit();
            this.PC_Main.ResumeLayout(false);
            this.PC_Main.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.M_Report.Properties)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        protected iTextManager textManager;

        /// <summary>
        /// This constructor leaves textManager null and keeps the designer texts.
        /// </summary>
        public FReportText()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// _textManager must not be null: the OnChanged subscription uses it before loadTexts
        /// checks for null.
        /// </summary>
        public FReportText(iTextManager _textManager, string _reportText)
        {
            InitializeComponent();
            textManager = _textManager;

            // Applies the texts again whenever the text manager raises OnChanged.
            this.textManager.OnChanged += new EventHandler(textManager_OnChanged);

            // Assigned after InitializeComponent, because M_Report is null until that call creates
            // it.
            this.M_Report.Text = _reportText;

            // Replaces the designer placeholder texts, such as "L_Message" and "BT_OK", before the
            // form is shown.
            loadTexts();
        }

        /// <summary>
        /// Setting the language 
        /// </summary>
        private void loadTexts()
        {
            //form disign
            this.Text = "CybeRa";

            // Without a text manager, fixed English texts are shown instead.
            if (textManager != null)
            {
                this.L_Message.Text = textManager.GetText("JT_MAIN_CR_REPORT_MESSAGE");
                this.BT_OK.Text = textManager.GetText("JT_MAIN_CR_OK");
            }
            else
            {
                this.L_Message.Text =  "Following text will be send to EXAMPLECOM:";
                this.BT_OK.Text = "OK";
            }
        }

        private void textManager_OnChanged(object sender, EventArgs e)
        {
            loadTexts();
        }

        #region Form events
        private void BT_OK_Click(object sender, EventArgs e)
        {
            // Close disposes a form shown modelessly. A form shown with ShowDialog is only hidden,
            // so its caller must dispose it.
            this.Close();
        }
        #endregion
    }
}
