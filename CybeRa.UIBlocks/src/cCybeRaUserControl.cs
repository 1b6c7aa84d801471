using System.Collections.Generic;

using System.Windows.Forms;

using CybeRa.UIBlocks.Interfaces;

using DevExpress.XtraTab;
using DevExpress.XtraEditors;

using log4net;
using SOLRITOR.Utils;

namespace CybeRa.UIBlocks
{
    /// <summary>
    /// Base for control which is build within UI block to be applied within some designated container (mdi child window). 
    /// </summary>
    public partial class cCybeRaUserControl : XtraUserControl
    {
        /// <summary>
        /// Base for block controls hosted in a tab page; its lifecycle is Create, Show or Hide,
        /// then Close.
        /// </summary>
        public cCybeRaUserControl()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Performs additional action after control show event.
        /// </summary>
        protected virtual void onShow()
        {
        }

        /// <summary>
        /// Performs additional action after control hide event.
        /// </summary>
        protected virtual void onHide()
        {
        }


        /// <summary>
        /// Performs additional action before control closing.
        /// </summary>
        protected virtual void onClose()
        {
        }

        /// <summary>
        /// Performs additional action after control creation.
        /// </summary>
        protected virtual void onCreate()
        {
        }


        /// <summary>
        /// Overriding of transparent control drawing to get known drawing bug under XP (Vista can handle this well).
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            // Painting is skipped between BeginUpdate and EndUpdate.
            if (!paintSuspended)
            {
                base.OnPaint(e);
            }
        }

        /// <example>
        /// cStaticTransparentLabel l = new cStaticTransparentLabel();
        /// l.BeginUpdate(); // disables drawing, speeds changing of text (Invalidate or Refresh call anytime possible while drawing is suspended)
        /// l.Text = _directory;
        /// l.EndUpdate(); // after this call is drawn ; it that way avoids xp transparentlabel bugs 
        /// </example>
        public void BeginUpdate()
        {
            paintSuspended = true;
        }

        /// <summary>
        /// See a BeginUpdate()
        /// </summary>
        public void EndUpdate()
        {
            // Clears the flag before Refresh, otherwise the forced repaint would also be skipped.
            paintSuspended = false;
            this.Refresh(); // actual drawing
        }


        /// <summary>
        /// Closes control and detach it from parent container (window after).
        /// If control is to be reopenned, Create() method must be called to get ready control.
        /// </summary>
        public void Close()
        {
            // Marshals to the UI thread, because the tab pages may only be changed on the thread
            // that created them.
            if (this.InvokeRequired)
            {
                dBasicCallback _d = new dBasicCallback(Close);
                this.Invoke(_d);
            }
            else
            {
                if (this.Parent is XtraTabPage)
                {
                    XtraTabPage _xtp = this.Parent as XtraTabPage;
                    if (_xtp.TabControl != null) // disposition of container will provide also call of control dispose effectivelly
                    {
                        // Removing the page detaches the control; a page with no tab control is
                        // left in place.
                        _xtp.TabControl.TabPages.Remove(_xtp);
                    }
                }

                // Runs after the control is detached, and also when it had no tab page parent.
                onClose();
            }
        }


        /// <summary>
        /// Creates control and attach it to parent container (eg window). The onCreate method action is performed.
        /// Must be called always prior to show windows after disposition of control and container or prior to add it to container.
        /// </summary>
        public void Create()
        {
            onCreate();
        }

        /// <summary>
        /// Displays control perform user required action defined within onShow.
        /// </summary>
        public void Show()
        {
            // Made visible first, so onShow overrides work on a shown control.
            this.Visible = true;

            onShow(); // performs action defined withing extended class of this base
        }

        /// <summary>
        /// Hides control.
        /// </summary>
        public void Hide()
        {
            // Runs before hiding, so onHide overrides still see the control visible.
            onHide();

            this.Visible = false;
        }
    }
}
