/*
 * A small modal dialog for choosing whether a panic event is handled as Alert or Alarm, using two
 * radio buttons, and for reading that choice back through PanicReaction. Its captions come from
 * the text manager and are reloaded each time the manager raises OnChanged. OK sets the dialog
 * result to OK and closes the form.
 */
using System;
using SOLRITOR.Devices.EYE02.Configuration;

namespace CybeRa.UIBlocks.Configuration.EYE02.Forms
{
    public class FController : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.GroupControl GC_RemoteController;
        private DevExpress.XtraEditors.SimpleButton BT_OK;
        private DevExpress.XtraEditors.LabelControl LC_PANIC_FUNCTION;
        private System.Windows.Forms.RadioButton RB_ALARM;
        private System.Windows.Forms.RadioButton RB_ALERT;
        private UIBlocks.TextManager.iTextManager textManager;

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
            this.GC_RemoteController = new DevExpress.XtraEditors.GroupControl();
            this.LC_PANIC_FUNCTION = new DevExpress.XtraEditors.LabelControl();
            this.RB_ALARM = new System.Windows.Forms.RadioButton();
            this.RB_ALERT = new System.Windows.Forms.RadioButton();
            this.BT_OK = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.GC_RemoteController)).BeginInit();
            this.GC_RemoteController.SuspendLayout();
            this.SuspendLayout();
            // 
            // GC_RemoteController
            // 
            this.GC_RemoteController.Controls.Add(this.LC_PANIC_FUNCTION);
            this.GC_RemoteController.Controls.Add(this.RB_ALARM);
            this.GC_RemoteController.Controls.Add(this.RB_ALERT);
            this.GC_RemoteController.Location = new System.Drawing.Point(12, 12);
            this.GC_RemoteController.Name = "GC_RemoteController";
            this.GC_RemoteController.Size = new System.Drawing.Size(275, 103);
            this.GC_RemoteController.TabIndex = 0;
            this.GC_RemoteController.Text = "GC_RemoteController";
            // 
            // LC_PANIC_FUNCTION
            // 
            this.LC_PANIC_FUNCTION.Location = new System.Drawing.Point(16, 29);
            this.LC_PANIC_FUNCTION.Name = "LC_PANIC_FUNCTION";
            this.LC_PANIC_FUNCTION.Size = new System.Drawing.Size(107, 13);
            this.LC_PANIC_FUNCTION.TabIndex = 2;
            this.LC_PANIC_FUNCTION.Text = "LC_PANIC_FUNCTION";
            // 
            // RB_ALARM
            // 
            this.RB_ALARM.AutoSize = true;
            this.RB_ALARM.Location = new System.Drawing.Point(16, 76);
            this.RB_ALARM.Name = "RB_ALARM";
            this.RB_ALARM.Size = new System.Drawing.Size(78, 17);
            this.RB_ALARM.TabIndex = 1;
            this.RB_ALARM.TabStop = true;
            this.RB_ALARM.Text = "RB_ALARM";
            this.RB_ALARM.UseVisualStyleBackColor = true;
            // 
            // RB_ALERT
            // 
            this.RB_ALERT.AutoSize = true;
            this.RB_ALERT.Location = new System.Drawing.Point(16, 53);
            this.RB_ALERT.Name = "RB_ALERT";
            this.RB_ALERT.Size = new System.Drawing.Size(75, 17);
            this.RB_ALERT.TabIndex = 0;
            this.RB_ALERT.TabStop = true;
            this.RB_ALERT.Text = "RB_ALERT";
            this.RB_ALERT.UseVisualStyleBackColor = true;
            // 
            // BT_OK
            // 
            this.BT_OK.Location = new System.Drawing.Point(212, 121);
            this.BT_OK.Name = "BT_OK";
            this.BT_OK.Size = new System.Drawing.Size(75, 23);
            this.BT_OK.TabIndex = 1;
            this.BT_OK.Text = "BT_OK";
            this.BT_OK.Click += new System.EventHandler(this.BT_OK_Click);
            // 
            // FController
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(299, 151);
            this.Controls.Add(this.BT_OK);
            this.Controls.Add(this.GC_RemoteController);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FController";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FController";
            ((System.ComponentModel.ISupportInitialize)(this.GC_RemoteController)).EndInit();
            this.GC_RemoteController.ResumeLayout(false);
            this.GC_RemoteController.PerformLayout();
            this.ResumeLayout(false);
            
        }

        public FController(UIBlocks.TextManager.iTextManager _textManager)
        {
            textManager = _textManager;
            textManager.OnChanged += new EventHandler(textManager_OnChanged);

            InitializeComponent();
            // Must come after InitializeComponent, because loadTexts writes to the controls it
            // creates and replaces their designer placeholder captions.
            loadTexts();
        }

        private void textManager_OnChanged(object sender, EventArgs e)
        {
            loadTexts();
        }

        private void loadTexts()
        {
            // The window title is a fixed string, not a text manager key, so it stays the same
            // when OnChanged reloads the texts.
            this.Text = "CybeRa";
            this.GC_RemoteController.Text = textManager.GetText("JT_CFE_RC");
            this.LC_PANIC_FUNCTION.Text = textManager.GetText("JT_CFE_RC_PANIC_REACTION");
            this.RB_ALERT.Text = textManager.GetText("JT_CFE_RC_Panic_Alert");
            this.RB_ALARM.Text = textManager.GetText("JT_CFE_RC_Panic_Alarm");
            this.BT_OK.Text = textManager.GetText("JT_CFE_RC_OK");
        }

        public cGroupExternalDevice_v2.ePanicReaction PanicReaction
        {
            get 
            {
                // Returns Alarm only when its button is checked; in every other case, including
                // when neither button is checked, the result is Alert.
                if (RB_ALARM.Checked)
                    return cGroupExternalDevice_v2.ePanicReaction.Alarm;
                return cGroupExternalDevice_v2.ePanicReaction.Alert;
            }
            set
            {
                // Any value other than Alarm selects Alert; checking one radio button clears the
                // other because both sit in the same group control.
                if (value == cGroupExternalDevice_v2.ePanicReaction.Alarm)
                    RB_ALARM.Checked = true;
                else
                    RB_ALERT.Checked = true;
            }
        }

        private void BT_OK_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }
    }
}
