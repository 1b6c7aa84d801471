/*
 * A DevExpress TextEdit that has an icon area. Its static constructor registers the matching
 * repository item before any instance is created. A mouse press inside the icon rectangle is
 * turned into icon-relative coordinates and raised through Properties. The IconClick event is
 * forwarded to Properties, so its handlers are stored on the repository item.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace ImageTextEdit
{
    public class CustomIconTextEdit : TextEdit
    {
        static CustomIconTextEdit()
        {
            RepositoryItemCustomIconTextEdit.RegisterCustomIconTextEdit();
        }

        public CustomIconTextEdit() : base() { }

        public override string EditorTypeName { get { return "CustomIconTextEdit"; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        new public RepositoryItemCustomIconTextEdit Properties { get { return base.Properties as RepositoryItemCustomIconTextEdit; } }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            CustomIconTextEditViewInfo stateViewInfo =
              (ViewInfo as CustomIconTextEditViewInfo);
            if (stateViewInfo.IsIconClick(e.Location))
            {
                // For example, a press at (105, 8) with the icon rectangle's top-left at (100, 2)
                // is reported as (5, 6). The base handler still runs for every press.
                int x = e.X - stateViewInfo.IconRect.Left;
                int y = e.Y - stateViewInfo.IconRect.Top;
                MouseEventArgs ee = new MouseEventArgs(e.Button, e.Clicks, x, y, e.Delta);
                Properties.RaiseIconClick(ee);
            }
            base.OnMouseDown(e);
        }
        public event IconClickEventHandler IconClick
        {
            add { Properties.IconClick += value; }
            remove { Properties.IconClick -= value; }
        }
    }
}
