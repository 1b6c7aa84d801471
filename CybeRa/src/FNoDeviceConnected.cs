/*
 * Shows a wait-for-device dialog that closes itself as soon as the device manager reports at least
 * one online device, or when the user presses Close. The constructor builds the controls, keeps
 * both managers and fills the texts through loadTexts, which runs again whenever the text manager
 * raises OnChanged. Device tracking starts only on Shown: the handler is subscribed and the list
 * is checked once. OnFormClosed removes that handler again, so device events reach the form only
 * while it is on screen.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CybeRa.UIBlocks.TextManager;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.UIBlockManager;

using DevExpress.XtraEditors;
using SOLRITOR.Communication;
using SOLRITOR.Utils;

namespace CybeRa
{
    /// <summary>
    /// FNoDeviceConnected window that contains: PB_Tools, LC_Message and BT_Close
    /// </summary>
    public class FNoDeviceConnected : XtraForm
    {
        private CybeRa.UIBlocks.TextManager.iTextManager textManager;
        private CybeRa.UIBlocks.Interfaces.DeviceManager.iDeviceManagerInterface deviceManager;
        private CybeRa.UIBlocks.UIBlockManager.cUIBlockManagerApplication uiBlockManager;
        private System.ComponentModel.IContainer components;
        private SimpleButton BT_Close;
        private DevExpress.XtraGrid.Columns.GridColumn GC_Name;
        private DevExpress.XtraGrid.Columns.GridColumn GC_Version;
        private PictureBox PB_Tools;
        private LabelControl LC_Message;
        private CheckEdit CE_DoNotShowAgain;
        private LabelControl LC_Waiting;
        private MarqueeProgressBarControl marqueeProgressBarControl1;

        private string clipboardText = "";
        /// <summary>
        /// Standard constructor for FNoDeviceConnected
        /// </summary>
        /// <param name="_deviceManager">deviceManager is available for device communication</param>
        /// <param name="_textManager">_textManager is used for all languages and text pushing from central source</param>
        public FNoDeviceConnected(iDeviceManagerInterface _deviceManager, iTextManager _textManager)
        {
            // The controls must exist before loadTexts writes their Text, and textManager must be
            // assigned before OnChanged is subscribed and before loadTexts reads it.
            this.InitializeComponent();

            this.deviceManager = _deviceManager;
            this.textManager = _textManager;

            // When the language changes, all texts are applied again.
            this.textManager.OnChanged += new EventHandler(textManager_OnChanged);

            // Load texts for all languages
            this.loadTexts();
        }

        /// <summary>
        /// DeviceListChanged may be raised off the UI thread. Invoke marshals the close onto the
        /// form's thread and waits until it has run.
        /// </summary>
        private void closeFormThreadSafe()
        {
            // InvokeRequired is true when the caller is not on the thread that created the window
            // handle.
            if (this.InvokeRequired)
            {
                dBasicCallback call = new dBasicCallback(closeFormThreadSafe);
                // Invoke blocks the calling thread until the re-entered call, where InvokeRequired
                // is now false, has closed the form.
                this.Invoke(call);
                // Without this return the form would also be closed from the foreign thread after
                // the marshalled close.
                return;
            }
            this.Close();
        }

        /// <summary>
        /// Event handler for DeviceListChanged
        /// </summary>
        /// <param name="sender">deviceManager</param>
        /// <param name="e">EventArgs</param>
        private void deviceManager_DeviceListChanged(object sender, EventArgs e)
        {
            // if devicelist count is more than 0 than close this form.
            if (this.deviceManager.DeviceList.OnlineCount > 0)
            {
                // With OnlineCount 0 the dialog stays open; with a count of 1 or more it closes.
                // When called from the Shown handler this runs on the UI thread and closes
                // directly.
                this.closeFormThreadSafe();
            }
        }

        /// <summary>
        /// Event handler for TextManager_OnChanged
        /// </summary>
        /// <param name="sender">textManager</param>
        /// <param name="e">EventArgs</param>
        private void textManager_OnChanged(object sender, EventArgs e)
        {
            // Every language change overwrites the three localised captions again.
            this.loadTexts();
        }

        /// <summary>
        /// Only the message, the waiting label and the button are localised; the window title and
        /// the checkbox caption keep their designer texts.
        /// </summary>
        public void loadTexts()
        {
            this.LC_Message.Text = this.textManager.GetText("JT_MAIN_NODEVICE_MESSAGE");
            this.LC_Waiting.Text = this.textManager.GetText("JT_MAIN_NODEVICE_WAITING");
            this.BT_Close.Text = this.textManager.GetText("JT_MAIN_NODEVICE_CLOSE");
        }
        /// <summary>
        /// Action method: BT_Close close button action method
        /// </summary>
        /// <param name="sender">BT_Close</param>
        /// <param name="e">EventArgs</param>
        private void BT_Close_Click(object sender, EventArgs e)
        {
            // Close raises OnFormClosed, which removes the device-list handler.
            this.Close();
        }

        /// <summary>
        /// The subscription is made on Shown rather than in the constructor. This way the form has
        /// a window handle, which Invoke needs, before any device event can close it.
        /// </summary>
        private void FNoDeviceConnected_Shown(object sender, EventArgs e)
        {
            this.deviceManager.DeviceListChanged += new EventHandler(deviceManager_DeviceListChanged);

            // Checks the list once right away, so a device plugged in before the dialog appeared
            // closes it immediately.
            this.deviceManager_DeviceListChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// The closed dialog no longer follows the device list (a later change would close it again).
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // A new delegate for the same target and method compares equal, so it removes the
            // handler added in the Shown handler; if Shown never ran, the removal does nothing.
            this.deviceManager.DeviceListChanged -= new EventHandler(deviceManager_DeviceListChanged);
            // The base call raises FormClosed for other listeners after the device handler is
            // already gone.
            base.OnFormClosed(e);
        }

        /// <summary>
        /// User code: Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // InitializeComponent never assigns components, so it can be null here.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base class disposes the controls and the window handle whether or not disposing
            // is true.
            base.Dispose(disposing);
        }

        #region UI Form Elements






        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FNoDeviceConnected));
            this.BT_Close = new DevExpress.XtraEditors.SimpleButton();
            this.GC_Name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GC_Version = new DevExpress.XtraGrid.Columns.GridColumn();
            this.PB_Tools = new System.Windows.Forms.PictureBox();
            this.LC_Message = new DevExpress.XtraEditors.LabelControl();
            this.CE_DoNotShowAgain = new DevExpress.XtraEditors.CheckEdit();
            this.LC_Waiting = new DevExpress.XtraEditors.LabelControl();
            this.marqueeProgressBarControl1 = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Tools)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CE_DoNotShowAgain.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // BT_Close
            // 
            this.BT_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_Close.Location = new System.Drawing.Point(309, 166);
            this.BT_Close.Name = "BT_Close";
            this.BT_Close.Size = new System.Drawing.Size(75, 23);
            this.BT_Close.TabIndex = 15;
            this.BT_Close.Text = "Close";
            this.BT_Close.Click += new System.EventHandler(this.BT_Close_Click);
            // 
            // GC_Name
            // 
            this.GC_Name.Caption = "Name";
            this.GC_Name.FieldName = "Name";
            this.GC_Name.Name = "GC_Name";
            this.GC_Name.OptionsColumn.AllowEdit = false;
            this.GC_Name.OptionsColumn.AllowFocus = false;
            this.GC_Name.OptionsColumn.AllowIncrementalSearch = false;
            this.GC_Name.OptionsColumn.AllowMove = false;
            this.GC_Name.OptionsColumn.AllowSize = false;
            this.GC_Name.OptionsColumn.ShowInCustomizationForm = false;
            this.GC_Name.OptionsFilter.AllowAutoFilter = false;
            this.GC_Name.OptionsFilter.AllowFilter = false;
            this.GC_Name.OptionsFilter.ImmediateUpdateAutoFilter = false;
            this.GC_Name.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.GC_Name.Visible = true;
            this.GC_Name.VisibleIndex = 0;
            // 
            // GC_Version
            // 
            this.GC_Version.Caption = "Version";
            this.GC_Version.FieldName = "Version";
            this.GC_Version.Name = "GC_Version";
            this.GC_Version.OptionsFilter.AllowAutoFilter = false;
            this.GC_Version.OptionsFilter.AllowFilter = false;
            this.GC_Version.OptionsFilter.ImmediateUpdateAutoFilter = false;
            this.GC_Version.Visible = true;
            this.GC_Version.VisibleIndex = 1;
            // 
            // PB_Tools
            // 
            this.PB_Tools.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PB_Tools.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PB_Tools.BackgroundImage")));
            this.PB_Tools.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.PB_Tools.InitialImage = null;
            this.PB_Tools.Location = new System.Drawing.Point(251, 12);
            this.PB_Tools.Name = "PB_Tools";
            this.PB_Tools.Size = new System.Drawing.Size(133, 137);
            this.PB_Tools.TabIndex = 23;
            this.PB_Tools.TabStop = false;
            // 
            // LC_Message
            // 
            this.LC_Message.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LC_Message.Appearance.Options.UseTextOptions = true;
            this.LC_Message.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.LC_Message.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.LC_Message.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.LC_Message.Location = new System.Drawing.Point(12, 13);
            this.LC_Message.Name = "LC_Message";
            this.LC_Message.Size = new System.Drawing.Size(233, 90);
            this.LC_Message.TabIndex = 24;
            this.LC_Message.Text = "There is no SOLRITOR device connected to the computer at the moment. Please connec" +
                "t your device using USB cable. ";
            // 
            // CE_DoNotShowAgain
            // 
            this.CE_DoNotShowAgain.Location = new System.Drawing.Point(13, 169);
            this.CE_DoNotShowAgain.Name = "CE_DoNotShowAgain";
            this.CE_DoNotShowAgain.Properties.Caption = "Do not show again";
            this.CE_DoNotShowAgain.Size = new System.Drawing.Size(232, 19);
            this.CE_DoNotShowAgain.TabIndex = 25;
            this.CE_DoNotShowAgain.Visible = false;
            // 
            // LC_Waiting
            // 
            this.LC_Waiting.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LC_Waiting.Appearance.Options.UseTextOptions = true;
            this.LC_Waiting.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.LC_Waiting.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.LC_Waiting.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.LC_Waiting.Location = new System.Drawing.Point(12, 95);
            this.LC_Waiting.Name = "LC_Waiting";
            this.LC_Waiting.Size = new System.Drawing.Size(233, 31);
            this.LC_Waiting.TabIndex = 26;
            this.LC_Waiting.Text = "Waiting for device connection...";
            // 
            // marqueeProgressBarControl1
            // 
            this.marqueeProgressBarControl1.EditValue = 0;
            this.marqueeProgressBarControl1.Location = new System.Drawing.Point(12, 130);
            this.marqueeProgressBarControl1.Name = "marqueeProgressBarControl1";
            this.marqueeProgressBarControl1.Size = new System.Drawing.Size(233, 18);
            this.marqueeProgressBarControl1.TabIndex = 27;
            // 
            // FNoDeviceConnected
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(396, 201);
            this.Controls.Add(this.marqueeProgressBarControl1);
            this.Controls.Add(this.LC_Waiting);
            this.Controls.Add(this.CE_DoNotShowAgain);
            this.Controls.Add(this.LC_Message);
            this.Controls.Add(this.PB_Tools);
            this.Controls.Add(this.BT_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FNoDeviceConnected";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CybeRa";
            this.Shown += new System.EventHandler(this.FNoDeviceConnected_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.PB_Tools)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CE_DoNotShowAgain.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
