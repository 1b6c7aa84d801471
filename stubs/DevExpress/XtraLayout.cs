// Stand-in for the DevExpress WinForms suite: DevExpress.XtraLayout (a layout control stacking captioned, collapsible
// groups of control items), built on a WinForms ScrollableControl. Written from the callers in CybeRa.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Controls;

namespace DevExpress.XtraLayout
{
    /// <summary>An element of a layout: a control item, a group or a splitter.</summary>
    public abstract class BaseLayoutItem
    {
        readonly AppearanceObject appearanceItemCaption = new AppearanceObject();
        string text = "";
        Size size, minSize, maxSize;
        bool textVisible = true;
        internal LayoutControlGroup Parent;

        public string Name { get; set; }
        public string Text { get { return text; } set { text = value ?? ""; Changed(); } }
        public string CustomizationFormText { get; set; }
        public Point Location { get; set; }
        public Size Size { get { return size; } set { size = value; Changed(); } }
        public Size MinSize { get { return minSize; } set { minSize = value; Changed(); } }
        /// <summary>Largest size; a zero dimension leaves that dimension unlimited. Only its height is applied: items
        /// stacked in a group span the group's width, as in the suite's layout without custom size constraints (the
        /// device state gives its info panel the layout control's width before that control is docked).</summary>
        public Size MaxSize { get { return maxSize; } set { maxSize = value; Changed(); } }
        public bool TextVisible { get { return textVisible; } set { textVisible = value; Changed(); } }
        /// <summary>
        /// Only Left is told apart in this stub: any other location, Right and Bottom included,
        /// puts the caption in an 18-pixel strip above the control, whereas the suite also places
        /// captions to the right of or below the control.
        /// </summary>
        public Locations TextLocation { get; set; }
        public AppearanceObject AppearanceItemCaption { get { return appearanceItemCaption; } }
        public abstract string TypeName { get; }

        internal virtual LayoutControl Owner { get { return Parent == null ? null : Parent.Owner; } }
        internal void Changed() { LayoutControl o = Owner; if (o != null) o.Relayout(); }

        internal int ClampHeight(int h)
        {
            h = Math.Max(h, minSize.Height);
            return maxSize.Height > 0 ? Math.Min(h, maxSize.Height) : h;
        }
    }

    /// <summary>Places one control, with an optional caption above or to the left of it.</summary>
    public class LayoutControlItem : BaseLayoutItem
    {
        Control control;
        public Control Control
        {
            get { return control; }
            set { control = value; LayoutControl o = Owner; if (o != null) o.Adopt(this); Changed(); }
        }
        public string ControlName { get { return control == null ? null : control.Name; } }
        public override string TypeName { get { return "LayoutControlItem"; } }
    }

    /// <summary>
    /// In this stub a splitter is a fixed 6-pixel bar that is only drawn and cannot be dragged,
    /// unlike the suite's splitter, which resizes its neighbouring items when the user drags it.
    /// </summary>
    public class SplitterItem : BaseLayoutItem
    {
        public override string TypeName { get { return "SplitterItem"; } }
    }

    public class LayoutGroupItemCollection : IEnumerable
    {
        readonly List<BaseLayoutItem> list = new List<BaseLayoutItem>();
        public int Count { get { return list.Count; } }
        public BaseLayoutItem this[int index] { get { return list[index]; } }
        internal void Add(BaseLayoutItem item) { list.Add(item); }
        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    /// <summary>A captioned group stacking its items top-down; its expand button shows or hides them.</summary>
    public class LayoutControlGroup : BaseLayoutItem, ISupportInitialize
    {
        readonly LayoutGroupItemCollection items = new LayoutGroupItemCollection();
        bool expanded = true;
        internal LayoutControl RootOwner;

        public LayoutGroupItemCollection Items { get { return items; } }
        public bool ExpandButtonVisible { get; set; }
        /// <summary>
        /// ExpandButtonMode and ExpandButtonLocation are stored but never read in this stub: the
        /// button is always drawn at the right end of the caption, with an up or down arrow. The
        /// suite, by contrast, places the button according to ExpandButtonLocation.
        /// </summary>
        public ExpandButtonMode ExpandButtonMode { get; set; }
        public GroupElementLocation ExpandButtonLocation { get; set; }
        public bool Expanded { get { return expanded; } set { expanded = value; Changed(); } }
        public override string TypeName { get { return "LayoutControlGroup"; } }
        internal override LayoutControl Owner { get { return RootOwner ?? base.Owner; } }

        public BaseLayoutItem AddItem(BaseLayoutItem item)
        {
            item.Parent = this;
            items.Add(item);
            LayoutControl o = Owner;
            if (o != null) o.AdoptAll(item);
            Changed();
            return item;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LayoutOptionsView { public bool DrawItemBorders { get; set; } }

    /// <summary>All items of a layout control, nested ones included.</summary>
    public class ReadOnlyItemCollection : IEnumerable
    {
        readonly List<BaseLayoutItem> list;
        internal ReadOnlyItemCollection(List<BaseLayoutItem> list) { this.list = list; }
        public int Count { get { return list.Count; } }
        public BaseLayoutItem this[int index] { get { return list[index]; } }
        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    /// <summary>
    /// Lays out the items of Root top-down over its width: a group shows a caption bar (with the expand button when
    /// asked) and, expanded, its items below; an item gets its Size height kept within MinSize/MaxSize.
    /// </summary>
    public class LayoutControl : ScrollableControl, ISupportInitialize
    {
        const int CaptionHeight = 22, Pad = 4;
        readonly LayoutOptionsView optionsView = new LayoutOptionsView();
        readonly List<KeyValuePair<Rectangle, BaseLayoutItem>> painted = new List<KeyValuePair<Rectangle, BaseLayoutItem>>();
        LayoutControlGroup root;
        int updateCount;

        public LayoutControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            AutoScroll = true;
            Root = new LayoutControlGroup();
            root.TextVisible = false;
        }

        public LayoutOptionsView OptionsView { get { return optionsView; } }
        /// <summary>The items' controls are placed by Relayout alone, as by the suite's own layout; WinForms' default
        /// layout would also size an AutoSize control (the device state's blocks) to its content, over its item.</summary>
        public override System.Windows.Forms.Layout.LayoutEngine LayoutEngine { get { return ItemsPlaced.Engine; } }
        class ItemsPlaced : System.Windows.Forms.Layout.LayoutEngine
        {
            internal static readonly ItemsPlaced Engine = new ItemsPlaced();
            public override bool Layout(object container, LayoutEventArgs layoutEventArgs) { return false; }
        }
        public LayoutControlGroup Root
        {
            get { return root; }
            set { if (root != null) root.RootOwner = null; root = value; if (root != null) { root.RootOwner = this; AdoptAll(root); } Relayout(); }
        }

        public ReadOnlyItemCollection Items
        {
            get { List<BaseLayoutItem> l = new List<BaseLayoutItem>(); Collect(root, l); return new ReadOnlyItemCollection(l); }
        }
        static void Collect(BaseLayoutItem item, List<BaseLayoutItem> l)
        {
            if (item == null) return;
            l.Add(item);
            LayoutControlGroup g = item as LayoutControlGroup;
            if (g != null) foreach (BaseLayoutItem i in g.Items) Collect(i, l);
        }

        public BaseLayoutItem AddItem(BaseLayoutItem item) { return root.AddItem(item); }
        public LayoutControlGroup AddGroup(LayoutControlGroup group) { root.AddItem(group); return group; }

        public void BeginUpdate() { updateCount++; }
        public void EndUpdate() { if (updateCount > 0) updateCount--; Relayout(); }
        public void BeginInit() { BeginUpdate(); }
        public void EndInit() { EndUpdate(); }

        internal void Adopt(LayoutControlItem item)
        {
            if (item.Control != null && !Controls.Contains(item.Control)) Controls.Add(item.Control);
        }
        internal void AdoptAll(BaseLayoutItem item)
        {
            List<BaseLayoutItem> l = new List<BaseLayoutItem>();
            Collect(item, l);
            foreach (BaseLayoutItem i in l) if (i is LayoutControlItem) Adopt((LayoutControlItem)i);
        }

        internal void Relayout()
        {
            if (updateCount > 0 || root == null) return;
            if (InvokeRequired) { BeginInvoke(new MethodInvoker(Relayout)); return; }
            painted.Clear();
            Point scroll = AutoScrollPosition;
            int width = ClientSize.Width;
            int h = Place(root, 0, 0, width, true, scroll);
            AutoScrollMinSize = new Size(0, h);
            Invalidate();
        }

        int Place(BaseLayoutItem item, int x, int y, int width, bool visible, Point scroll)
        {
            int top = y;
            LayoutControlGroup g = item as LayoutControlGroup;
            if (g != null)
            {
                if (g.TextVisible) { if (visible) painted.Add(new KeyValuePair<Rectangle, BaseLayoutItem>(new Rectangle(x, y, width, CaptionHeight), g)); y += CaptionHeight; }
                bool show = visible && g.Expanded;
                int inner = g.TextVisible ? Pad : 0;
                foreach (BaseLayoutItem i in g.Items)
                {
                    int ih = Place(i, x + inner, y + inner, width - 2 * inner, show, scroll);
                    if (show) y += ih;
                }
                if (g.Expanded && g.Items.Count > 0) y += 2 * inner;
                return g == root ? y - top : g.ClampHeight(y - top);
            }
            if (item is SplitterItem) { if (visible) painted.Add(new KeyValuePair<Rectangle, BaseLayoutItem>(new Rectangle(x, y, width, 6), item)); return visible ? 6 : 0; }
            LayoutControlItem ci = (LayoutControlItem)item;
            int height = ci.ClampHeight(ci.Size.Height > 0 ? ci.Size.Height : ci.Control != null ? ci.Control.Height : 0);
            Rectangle r = new Rectangle(x, y, width, height);
            if (visible) painted.Add(new KeyValuePair<Rectangle, BaseLayoutItem>(r, ci));
            if (ci.TextVisible && ci.Text.Length > 0)
            {
                if (ci.TextLocation == Locations.Left) { r.X += 100; r.Width -= 100; }
                else { r.Y += 18; r.Height -= 18; }
            }
            if (ci.Control != null)
            {
                ci.Control.Visible = visible;
                if (visible) ci.Control.Bounds = new Rectangle(r.X + 2 + scroll.X, r.Y + 2 + scroll.Y, Math.Max(0, r.Width - 4), Math.Max(0, r.Height - 4));
            }
            return height;
        }

        protected override void OnResize(EventArgs e) { base.OnResize(e); Relayout(); }
        protected override void OnScroll(ScrollEventArgs se) { base.OnScroll(se); Relayout(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics gr = e.Graphics;
            gr.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            using (StringFormat sf = new StringFormat { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap })
                foreach (KeyValuePair<Rectangle, BaseLayoutItem> p in painted)
                {
                    Rectangle r = p.Key;
                    LayoutControlGroup g = p.Value as LayoutControlGroup;
                    if (g != null)
                    {
                        gr.FillRectangle(SystemBrushes.ControlLight, r);
                        gr.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
                        using (Font bold = new Font(g.AppearanceItemCaption.Font, FontStyle.Bold))
                            gr.DrawString(g.Text, bold, SystemBrushes.ControlText, new Rectangle(r.X + 6, r.Y, r.Width - 30, r.Height), sf);
                        if (g.ExpandButtonVisible) gr.DrawString(g.Expanded ? "\u25B2" : "\u25BC", Font, SystemBrushes.ControlText, ExpandButton(r), sf);
                    }
                    else if (p.Value is SplitterItem) gr.FillRectangle(SystemBrushes.ControlDark, r.X, r.Y + 2, r.Width, 2);
                    else
                    {
                        LayoutControlItem ci = (LayoutControlItem)p.Value;
                        if (optionsView.DrawItemBorders) gr.DrawRectangle(SystemPens.ControlLight, r.X, r.Y, r.Width - 1, r.Height - 1);
                        if (ci.TextVisible && ci.Text.Length > 0)
                            gr.DrawString(ci.Text, ci.AppearanceItemCaption.Font, SystemBrushes.ControlText,
                                ci.TextLocation == Locations.Left ? new Rectangle(r.X + 2, r.Y, 96, r.Height) : new Rectangle(r.X + 2, r.Y, r.Width - 4, 18), sf);
                    }
                }
        }

        static Rectangle ExpandButton(Rectangle caption) { return new Rectangle(caption.Right - 20, caption.Y, 18, caption.Height); }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            Point p = new Point(e.X - AutoScrollPosition.X, e.Y - AutoScrollPosition.Y);
            foreach (KeyValuePair<Rectangle, BaseLayoutItem> i in painted)
            {
                LayoutControlGroup g = i.Value as LayoutControlGroup;
                if (g != null && g.ExpandButtonVisible && ExpandButton(i.Key).Contains(p)) { g.Expanded = !g.Expanded; return; }
            }
        }
    }
}

namespace DevExpress.XtraLayout.Utils
{
    // Named only in using lines of the callers.
    internal static class NamespacePlaceholder { }
}

namespace DevExpress.XtraLayout.Customization
{
    // Named only in using lines of the callers.
    internal static class NamespacePlaceholder { }
}
