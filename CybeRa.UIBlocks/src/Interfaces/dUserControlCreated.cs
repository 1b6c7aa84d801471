/*
 * Callback receiving an XtraUserControl; cMenuItemClickEventArgs.FormCreated holds one.
 */
using DevExpress.XtraEditors;

namespace CybeRa.UIBlocks.Interfaces
{
    public delegate void dUserControlCreated(XtraUserControl _control);
}
