/*
 * A DevExpress user control that serves as the base for device-state blocks and holds an optional
 * text manager and device. The protected constructor subscribes to the text manager's change
 * event; the handler moves to the UI thread and calls the overridable InitFormTexts, and Dispose
 * removes the subscription. RefreshTexts runs InitFormTexts and then RefreshControls, and
 * RaiseRefreshBlock passes a block name to RefreshBlock subscribers.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.TextManager;
using DevExpress.XtraEditors;
using System.Drawing;

namespace CybeRa.UIBlocks.DeviceState.Forms.Blocks
{
    public class UC_Empty : XtraUserControl
    {
        private IContainer components;
        private string _title;
        protected iTextManager _textManager;
        protected iDevice _device;
        private RefreshBlockHandler refreshBlockHandler;



        protected override void Dispose(bool disposing)
        {
            var textManager = this.InvokeRequired;
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The text manager's event holds a reference to this control, so without this step it
            // would keep the control alive and keep calling its handler after disposal.
            if (disposing && _textManager != null)
            {
                _textManager.OnChanged -= new EventHandler(_textManager_OnChanged);
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UC_Empty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.MinimumSize = new System.Drawing.Size(450, 50);
            this.Name = "UC_Empty";
            this.Size = new System.Drawing.Size(450, 50);
            this.ResumeLayout(false);

        }

        #endregion


        public event RefreshBlockHandler RefreshBlock
        {
            // Synchronized locks on the instance, so concurrent add and remove calls cannot lose a
            // handler.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                refreshBlockHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                refreshBlockHandler -= value;
            }
        }

        public string Title
        {
            get { return _title; }
            set
            {
                _title = value;
            }
        }


        public UC_Empty()
        {
            InitializeComponent();
            _title = string.Empty;
        }

        /// <summary>
        /// The public constructor leaves both fields null and subscribes to nothing; this one needs
        /// a non-null aTextManager or the subscription throws.
        /// </summary>
        protected UC_Empty(iTextManager aTextManager, iDevice aDevice)
        {
            InitializeComponent();
            _textManager = aTextManager;
            _device = aDevice;
            _title = string.Empty;
            // The handler stays attached until this control is disposed.
            _textManager.OnChanged += new EventHandler(_textManager_OnChanged);
        }

        void _textManager_OnChanged(object sender, EventArgs e)
        {
            // Invoke re-enters this handler on the UI thread, where it takes the direct path, and
            // blocks the raising thread until InitFormTexts finishes.
            if (InvokeRequired)
            {
                Invoke(new EventHandler(_textManager_OnChanged), sender, e);
                return;
            }
            InitFormTexts();
        }

        protected virtual void InitFormTexts()
        {

        }

        public virtual void RefreshControls()
        {

        }

        public void RefreshTexts()
        {
            // Texts are set first so that RefreshControls overrides work with current texts.
            InitFormTexts();
            RefreshControls();
        }

        protected void RaiseRefreshBlock(string aBlockName)
        {
            System.Diagnostics.Trace.WriteLine("RaiseRefreshBlock");
            RefreshBlockEventArg args = new RefreshBlockEventArg(aBlockName);
            // With no handler attached, the arguments are built but nothing is raised.
            if (refreshBlockHandler != null)
                refreshBlockHandler(this, args);
        }

    }
}
