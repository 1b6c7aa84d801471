/*
 * Abstract base for device blocks that show a Windows form: subclasses build the form in
 * createForm and supply their menu items. SetApplicationFrameInterface only stores the frame
 * interface. Stop closes the form when it exists and is neither disposed nor disposing, then
 * continues with the base Stop. Dispose is overridden with an empty body.
 */
using System.Windows.Forms;

using DevExpress.LookAndFeel;

using DevExpress.XtraEditors;

using CybeRa.UIBlocks;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.DeviceManager;


namespace CybeRa.UIBlocks
{
    public abstract class cUIFormDevice : cUIBlockDevice, iWindowInterface
    {
        private iApplicationFrameInterface applicationFrameInterface;

        protected Form form;

        protected abstract Form createForm();

        public cUIFormDevice()
            : base()
        {
        }

        public override void Dispose()
        {
        }

        public void SetApplicationFrameInterface(iApplicationFrameInterface _applicationFrameInterface)
        {
            applicationFrameInterface = _applicationFrameInterface;
        }


        public abstract cMenuItemList MenuItemList
        {
            get;
        }

        /// <summary>
        /// Stops block properly (running forms and threads)
        /// </summary>
        public override void Stop()
        {
            // base.Stop runs whether or not a form was closed here.
            if ((this.form != null) && (!this.form.IsDisposed) && (!this.form.Disposing))
            {
                this.form.Close();
            }

            base.Stop();
        }
    }
}
