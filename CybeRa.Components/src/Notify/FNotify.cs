/*
 * Shows a notification form filled from a cNotifyData, then reports through NotifyFormClosed why
 * it closed. Show applies the data to the controls and then displays the form. The Shown handler
 * starts a timer that closes the form once the time-out has passed. Each click handler first
 * stores a close reason and then calls Close, so FormClosed can pass that reason, along with the
 * same data object, to the callback. The callback runs on MainForm's thread when a MainForm is
 * set.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Drawing;

namespace CybeRa.Components.Notify
{
    public class FNotify : FNotifyBase
    {
        // members
        public Form MainForm = null;                                                // Main form handling the dialog.
        /// <summary>
        /// Must be set before Show runs; the closed event passes it back so the caller can tell
        /// which notice closed.
        /// </summary>
        private cNotifyData data = null;                                            // Data defining appearance of the FNotify dialog.
        /// <summary>
        /// Starts at CANCELED, the enum's zero value, so a close with no handler-set reason reports
        /// CANCELED.
        /// </summary>
        private eNotifyFormClosedReason closeReason;                                // Why is the dialog closed?
        /// <summary>
        /// A value of -1 turns the time-out off. applyNotifyData overwrites this value from the
        /// notify data on every Show.
        /// </summary>
        private int closeTimeOut = 60000;                                           // Time in ms after which the dialog times out.
        /// <summary>
        /// The time-out is measured from this moment, not from when the form was created.
        /// </summary>
        private DateTime showTimeStamp;                                             // Time at which the dialog is displayed.

        // events
        public dNotifyFormClosed NotifyFormClosed = null;                           // User defined callback function used to signal that the dialog is closed.
        public EventHandler ShowNotifyFormCheckBoxChanged = null;

        // controls
        private System.ComponentModel.IContainer components = null;
        private SimpleButton SB_Close;
        private LinkLabel LL_Header;
        private PictureBox PB_Image;
        private LinkLabel LL_Text;
        private Timer T_TimeOut;
        private SimpleButton SB_Action;

        public FNotify()
        {
            InitializeComponent();
        }

        // properties

        // data defining appearance of the FNotify dialog
        public cNotifyData NotifyData
        {
            get { return data; }
            set { data = value; }
        }

        // event handling
        private void FNotify_FormClosed(object sender, FormClosedEventArgs e)
        {
            // BeginInvoke queues the callback on MainForm's thread and returns at once. Without a
            // MainForm, the callback runs synchronously on the closing thread.
            if (NotifyFormClosed != null)
            {
                if (MainForm != null)
                    MainForm.BeginInvoke(NotifyFormClosed, this, new cNotifyFormClosedEventArgs(closeReason, data));
                else
                    NotifyFormClosed(this, new cNotifyFormClosedEventArgs(closeReason, data));
            }
        }

        private void LL_Header_Click(object sender, EventArgs e)
        {
            // The reason has to be stored before Close, because the FormClosed handler reads it.
            closeReason = eNotifyFormClosedReason.HEADERPRESSED;
            this.Close();
        }

        private void LL_Text_Click(object sender, EventArgs e)
        {
            closeReason = eNotifyFormClosedReason.TEXTPRESSED;
            this.Close();
        }

        private void SB_Close_Click(object sender, EventArgs e)
        {
            closeReason = eNotifyFormClosedReason.CANCELED;
            this.Close();
        }

        private void SB_Action_Click(object sender, EventArgs e)
        {
            closeReason = eNotifyFormClosedReason.ACTIONPRESSED;
            this.Close();
        }

        private void FNotify_Shown(object sender, EventArgs e)
        {
            showTimeStamp = DateTime.Now;
            // With -1 the timer never starts, so the form stays open until a click closes it.
            if (closeTimeOut != -1) T_TimeOut.Start();
        }

        /// <summary>
        /// Runs about once a second, so the form closes on the first tick after the time-out has
        /// passed. With 5000 ms, the elapsed time at the fifth tick is usually just under or about
        /// 5000, so the close often comes one tick later.
        /// </summary>
        private void T_TimeOut_Tick(object sender, EventArgs e)
        {
            if (closeTimeOut != -1)
            {
                if (closeTimeOut < (DateTime.Now - showTimeStamp).TotalMilliseconds)
                {
                    // Stopping the timer first keeps another tick from reaching Close again.
                    T_TimeOut.Stop();
                    closeReason = eNotifyFormClosedReason.TIMEOUT;
                    // a modal dialog opened after the notice disables it; Mono ignores Close on a disabled form
                    this.Enabled = true;
                    this.Close();
                }
            }
        }

        // helpers

        // Setup notify form according to NotifyData
        private void applyNotifyData()
        {
            // Show without NotifyData set fails here, before the form appears.
            if (data == null)
                throw new System.ArgumentNullException();

            this.TopMost = data.TopMost;
            this.Text = data.CaptionText;
            LL_Header.Text = data.HeaderText;
            LL_Header.Visible = data.HeaderVisible;
            // Keeps the designer's font family and takes the point size from the data.
            LL_Header.Font = new Font(LL_Header.Font.FontFamily, (float)data.HeaderSize);
            LL_Text.Text = data.TextText;
            LL_Text.Visible = data.TextVisible;
            LL_Text.Font = new Font(LL_Text.Font.FontFamily, (float)data.TextSize);
            this.DoNotShowNextTimeCheckBoxVisible = data.DoNotShowNextTimeEnabled;
            this.DoNotShowNextTimeCheckBoxText = data.DoNotShowNextTimeText;
            PB_Image.Image = data.Image;
            SB_Close.Text = data.CloseButtonText;
            SB_Close.Visible = data.CloseButtonVisible;
            SB_Action.Text = data.ActionButtonText;
            SB_Action.Visible = data.ActionButtonVisible;
            // Must be set before base.Show, because the Shown handler decides from it whether the
            // timer starts.
            closeTimeOut = data.CloseTimeOut;
            this.BackColor = data.FormBackroundColor;
        }

        // member overrides

        // Shows notify form
        public new void Show()
        {
            // Applies the data first, so the controls and the time-out are in place when Shown
            // fires.
            applyNotifyData();
            base.Show();
        }
        // Shows notify form
        public void Show(cNotifyData _notifyData)
        {
            // Replaces any earlier data, and that new object is what the closed event reports.
            data = _notifyData;
            this.Show();
        }

        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Designer layout of the dialog
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SB_Close = new DevExpress.XtraEditors.SimpleButton();
            this.LL_Header = new System.Windows.Forms.LinkLabel();
            this.LL_Text = new System.Windows.Forms.LinkLabel();
            this.T_TimeOut = new System.Windows.Forms.Timer(this.components);
            this.PB_Image = new System.Windows.Forms.PictureBox();
            this.SB_Action = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Image)).BeginInit();
            this.SuspendLayout();
            // 
            // SB_Close
            // 
            this.SB_Close.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.SB_Close.Location = new System.Drawing.Point(339, 114);
            this.SB_Close.Name = "SB_Close";
            this.SB_Close.Size = new System.Drawing.Size(90, 23);
            this.SB_Close.TabIndex = 0;
            this.SB_Close.Text = "Close";
            this.SB_Close.Click += new System.EventHandler(this.SB_Close_Click);
            // 
            // LL_Header
            // 
            this.LL_Header.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.LL_Header.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.LL_Header.Location = new System.Drawing.Point(12, 9);
            this.LL_Header.Name = "LL_Header";
            this.LL_Header.Size = new System.Drawing.Size(379, 53);
            this.LL_Header.TabIndex = 2;
            this.LL_Header.TabStop = true;
            this.LL_Header.Text = "LL_Header";
            this.LL_Header.Click += new System.EventHandler(this.LL_Header_Click);
            // 
            // LL_Text
            // 
            this.LL_Text.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.LL_Text.Location = new System.Drawing.Point(12, 62);
            this.LL_Text.Name = "LL_Text";
            this.LL_Text.Size = new System.Drawing.Size(417, 49);
            this.LL_Text.TabIndex = 4;
            this.LL_Text.TabStop = true;
            this.LL_Text.Text = "LL_Text";
            this.LL_Text.Click += new System.EventHandler(this.LL_Text_Click);
            // 
            // T_TimeOut
            // 
            this.T_TimeOut.Interval = 1000;
            this.T_TimeOut.Tick += new System.EventHandler(this.T_TimeOut_Tick);
            // 
            // PB_Image
            // 
            this.PB_Image.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.PB_Image.Location = new System.Drawing.Point(397, 9);
            this.PB_Image.Name = "PB_Image";
            this.PB_Image.Size = new System.Drawing.Size(32, 32);
            this.PB_Image.TabIndex = 3;
            this.PB_Image.TabStop = false;
            // 
            // SB_Action
            // 
            this.SB_Action.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.SB_Action.Location = new System.Drawing.Point(243, 113);
            this.SB_Action.Name = "SB_Action";
            this.SB_Action.Size = new System.Drawing.Size(90, 23);
            this.SB_Action.TabIndex = 7;
            this.SB_Action.Text = "Action";
            this.SB_Action.Visible = false;
            this.SB_Action.Click += new System.EventHandler(this.SB_Action_Click);
            // 
            // FNotify
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(441, 149);
            this.Controls.Add(this.SB_Action);
            this.Controls.Add(this.LL_Text);
            this.Controls.Add(this.PB_Image);
            this.Controls.Add(this.LL_Header);
            this.Controls.Add(this.SB_Close);
            this.Name = "FNotify";
            this.Opacity = 0.7;
            this.Text = "NotifyForm";
            this.Shown += new System.EventHandler(this.FNotify_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FNotify_FormClosed);
            this.Controls.SetChildIndex(this.SB_Close, 0);
            this.Controls.SetChildIndex(this.LL_Header, 0);
            this.Controls.SetChildIndex(this.PB_Image, 0);
            this.Controls.SetChildIndex(this.LL_Text, 0);
            this.Controls.SetChildIndex(this.SB_Action, 0);
            ((System.ComponentModel.ISupportInitialize)(this.PB_Image)).EndInit();
            this.ResumeLayout(false);
        }
    }

    // Describes the dialog close reason passed as event argument when dialog is closed
    public enum eNotifyFormClosedReason
    {
        /// <summary>
        /// CANCELED is 0. The aliases below share values, so a switch on Reason cannot tell
        /// MOUSE_CLICK from TEXTPRESSED, or CloseButton from CANCELED.
        /// </summary>
        CANCELED,       // Dialog closed due to cancel button.
        HEADERPRESSED,  // Dialog closed due to header pressed.
        TEXTPRESSED,    // Dialog closed due to text pressed.
        TIMEOUT,        // Dialog closed due to time out.
        ACTIONPRESSED,  // Dialog closed due to action button pressed.
        MOUSE_CLICK = TEXTPRESSED,  // Dialog closed by a click on its text.
        CLOSE_CLICK = CANCELED,     // Dialog closed by its close button.
        CloseButton = CANCELED,
        Manual = CANCELED,
        TimeOut = TIMEOUT,
        Timeout = TIMEOUT
    }

    // Type of the FNotifyFormClosed event handler
    public delegate void dNotifyFormClosed(object _sender, cNotifyFormClosedEventArgs _e);

    /// <summary>
    /// Notify form closed event argument.
    /// Is an argument of the FNotifyFormClosed event. Is used to pass the dialog close reason and the
    /// notify data belonging to FNotify. The notify data are necessary to identify the dialog.
    /// </summary>
    public class cNotifyFormClosedEventArgs
    {
        private eNotifyFormClosedReason reason;
        private cNotifyData notifyData;
        /// <summary>
        /// Holds the reason and the notify data unchanged for the closed callback.
        /// </summary>
        public cNotifyFormClosedEventArgs(eNotifyFormClosedReason _reason, cNotifyData _notifyData)
        {
            reason = _reason;
            notifyData = _notifyData;
        }
        public eNotifyFormClosedReason Reason { get { return reason; } }
        public cNotifyData NotifyData { get { return notifyData; } }
    }
}
