/*
 * Paints a text editor's standard content and then its icon. Before each draw it raises
 * OnIconSelection with the view info's image list and index, so handlers can replace either one.
 * If the list is null or the index is -1, the icon rectangle is filled white instead.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Gesture;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.Accessibility;
using ControlLayout = DevExpress.Utils.Drawing.ControlLayout;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Repository;

namespace ImageTextEdit
{
    public class CustomIconTextEditPainter : TextEditPainter
    {
        public CustomIconTextEditPainter() : base() { }

        protected override void DrawContent(ControlGraphicsInfoArgs info)
        {
            base.DrawContent(info);
            DrawIcon(info);
        }
        protected virtual void DrawIcon(ControlGraphicsInfoArgs info)
        {
            CustomIconTextEditViewInfo viewInfo =
              (info.ViewInfo as CustomIconTextEditViewInfo);
            OnIconSelectionEventArgs e =
              new OnIconSelectionEventArgs(viewInfo.ImageList, viewInfo.ImageIndex);
            // Handlers may change e.ImageList or e.ImageIndex; the check below reads the values
            // after the event has run.
            viewInfo.Item.RaiseOnIconSelection(e);
            if (e.ImageList != null && e.ImageIndex != -1)
            {
                info.Cache.Paint.DrawImage(
                  info.Cache, e.ImageList, e.ImageIndex, viewInfo.IconRect, true);
            }
            else
            {
                info.Graphics.FillRectangle(
                  info.Cache.GetSolidBrush(Color.White), viewInfo.IconRect);
            }
        }
    }
}
