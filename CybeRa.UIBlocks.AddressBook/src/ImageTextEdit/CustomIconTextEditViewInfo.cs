/*
 * Lays out a text editor with a square icon at the left of its content area and the text box in
 * the remaining width, and tests whether a point falls on the icon. CalcViewInfo has to run before
 * IsIconClick, because IconRect keeps the value from the last layout.
 */
using System.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace ImageTextEdit
{
    /// <summary>
    /// Layout of a CustomIconTextEdit: a square icon at the left of the content, the text beside it.
    /// </summary>
    public class CustomIconTextEditViewInfo : TextEditViewInfo
    {
        public CustomIconTextEditViewInfo(RepositoryItem item) : base(item) { }

        public new RepositoryItemCustomIconTextEdit Item
        {
            get { return (RepositoryItemCustomIconTextEdit)base.Item; }
        }

        public object ImageList
        {
            get { return Item.ImageList; }
        }

        public int ImageIndex
        {
            get { return Item.ImageIndex; }
        }

        public Rectangle IconRect { get; private set; }

        public override void CalcViewInfo(Graphics g)
        {
            base.CalcViewInfo(g);
            Rectangle r = ContentRect;
            IconRect = new Rectangle(r.X, r.Y, r.Height, r.Height);
            // For content 100×20 at (0,0), the icon is (0,0,20,20) and the text is (22,0,78,20).
            // Max keeps the width at 0 when the content is narrower than its height plus the
            // 2-pixel gap.
            MaskBoxRect = new Rectangle(r.X + r.Height + 2, r.Y, System.Math.Max(0, r.Width - r.Height - 2), r.Height);
        }

        public bool IsIconClick(Point aPoint)
        {
            return IconRect.Contains(aPoint);
        }
    }
}
