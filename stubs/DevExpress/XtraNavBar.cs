// Stand-in for the DevExpress WinForms suite: DevExpress.XtraNavBar (a side bar of groups holding clickable item links),
// drawn plainly on a WinForms ScrollableControl. Written from the callers in CybeRa.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraNavBar
{
    public enum NavBarViewKind { Default, ExplorerBar, SideBar, NavigationPane }

    public class NavBarLinkEventArgs : EventArgs
    {
        public NavBarLinkEventArgs(NavBarItemLink link) { Link = link; }
        public NavBarItemLink Link { get; private set; }
    }
    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);

    public class NavBarGroupEventArgs : EventArgs
    {
        public NavBarGroupEventArgs(NavBarGroup group) { Group = group; }
        public NavBarGroup Group { get; private set; }
    }
    public delegate void NavBarGroupEventHandler(object sender, NavBarGroupEventArgs e);

    /// <summary>A clickable entry; its links show it in groups.</summary>
    public class NavBarItem
    {
        string caption = "";
        Image largeImage, smallImage;
        internal NavBarControl Owner;
        public event NavBarLinkEventHandler LinkClicked;

        public string Caption { get { return caption; } set { caption = value ?? ""; Changed(); } }
        public Image LargeImage { get { return largeImage; } set { largeImage = value; Changed(); } }
        public Image SmallImage { get { return smallImage; } set { smallImage = value; Changed(); } }
        public object Tag { get; set; }
        public string Name { get; set; }

        void Changed() { if (Owner != null) Owner.Relayout(); }
        internal void RaiseLinkClicked(NavBarItemLink link) { if (LinkClicked != null) LinkClicked(this, new NavBarLinkEventArgs(link)); }
    }

    /// <summary>The appearance of an item inside a group.</summary>
    public class NavBarItemLink
    {
        bool visible = true;
        internal NavBarItemLink(NavBarItem item, NavBarGroup group) { Item = item; Group = group; }
        public NavBarItem Item { get; private set; }
        public NavBarGroup Group { get; private set; }
        public bool Visible { get { return visible; } set { visible = value; if (Group.Owner != null) Group.Owner.Relayout(); } }
    }

    public class NavLinkCollection : IEnumerable
    {
        readonly ArrayList list = new ArrayList();
        readonly NavBarGroup group;
        internal NavLinkCollection(NavBarGroup group) { this.group = group; }

        public int Count { get { return list.Count; } }
        public NavBarItemLink this[int index] { get { return (NavBarItemLink)list[index]; } }
        internal void Add(NavBarItemLink link) { list.Add(link); Changed(); }
        public void Clear() { list.Clear(); Changed(); }
        public void Sort(IComparer comparer) { list.Sort(comparer); Changed(); }
        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
        void Changed() { if (group.Owner != null) group.Owner.Relayout(); }
    }

    /// <summary>A captioned, expandable group of item links.</summary>
    public class NavBarGroup
    {
        readonly NavLinkCollection links;
        string caption = "";
        bool expanded;
        internal NavBarControl Owner;

        public NavBarGroup() { links = new NavLinkCollection(this); }

        public string Caption { get { return caption; } set { caption = value ?? ""; if (Owner != null) Owner.Relayout(); } }
        public string Name { get; set; }
        public object Tag { get; set; }
        public Image LargeImage { get; set; }
        public bool NavigationPaneVisible { get; set; }
        public NavLinkCollection ItemLinks { get { return links; } }

        public bool Expanded
        {
            get { return expanded; }
            set
            {
                if (expanded == value) return;
                expanded = value;
                if (Owner == null) return;
                Owner.Relayout();
                if (value) Owner.OnGroupExpanded(this);
            }
        }

        /// <summary>Adds a new item to the bar with a link to it in this group.</summary>
        public NavBarItemLink AddItem()
        {
            // Unlike DevExpress, the new item is put in no bar-wide Items collection; it is
            // reachable only through the returned link.
            NavBarItem item = new NavBarItem();
            item.Owner = Owner;
            NavBarItemLink link = new NavBarItemLink(item, this);
            links.Add(link);
            return link;
        }
    }

    public class NavBarGroupCollection : IEnumerable
    {
        readonly List<NavBarGroup> list = new List<NavBarGroup>();
        readonly NavBarControl owner;
        internal NavBarGroupCollection(NavBarControl owner) { this.owner = owner; }

        public int Count { get { return list.Count; } }
        public NavBarGroup this[int index] { get { return list[index]; } }
        public NavBarGroup Add() { NavBarGroup g = new NavBarGroup(); Add(g); return g; }
        public void Add(NavBarGroup group)
        {
            group.Owner = owner;
            foreach (NavBarItemLink l in group.ItemLinks) l.Item.Owner = owner;
            list.Add(group);
            owner.Relayout();
        }
        public void AddRange(NavBarGroup[] groups) { foreach (NavBarGroup g in groups) Add(g); }
        public void Remove(NavBarGroup group)
        {
            if (!list.Remove(group)) return;
            if (owner.ActiveGroup == group) owner.ActiveGroup = null;
            owner.Relayout();
        }
        public IEnumerator GetEnumerator() { return list.ToArray().GetEnumerator(); }
    }

    /// <summary>
    /// Only stored in this stub, and nothing here reads these options. DevExpress applies them to
    /// the navigation pane view.
    /// </summary>
    public class NavPaneOptions
    {
        public int ExpandedWidth { get; set; }
        public bool ShowExpandButton { get; set; }
        public bool ShowOverflowPanel { get; set; }
        public bool ShowSplitter { get; set; }
    }

    /// <summary>
    /// Lists its groups top-down: a caption bar per group (clicking it expands or collapses the group) and, under an
    /// expanded group, its visible links with image and caption. Clicking a link raises its item's LinkClicked.
    /// </summary>
    public class NavBarControl : ScrollableControl, ISupportInitialize
    {
        const int CaptionHeight = 24, LinkHeight = 24;
        readonly NavBarGroupCollection groups;
        readonly NavPaneOptions optionsNavPane = new NavPaneOptions();
        readonly List<KeyValuePair<Rectangle, object>> hits = new List<KeyValuePair<Rectangle, object>>();
        int updateCount;
        object hot;

        public event NavBarGroupEventHandler GroupExpanded;

        public NavBarControl()
        {
            groups = new NavBarGroupCollection(this);
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            BackColor = SystemColors.Window;
            AutoScroll = true;
        }

        public NavBarGroupCollection Groups { get { return groups; } }
        public NavBarGroup ActiveGroup { get; set; }
        public bool HideGroupCaptions { get; set; }
        public string ContentButtonHint { get; set; }
        public NavPaneOptions OptionsNavPane { get { return optionsNavPane; } }
        /// <summary>
        /// PaintStyleKind, StoreDefaultPaintStyleName and View are only stored. The bar is drawn
        /// the same way whatever they hold, while in DevExpress they choose how it is painted.
        /// </summary>
        public NavBarViewKind PaintStyleKind { get; set; }
        public bool StoreDefaultPaintStyleName { get; set; }
        public DevExpress.XtraNavBar.ViewInfo.BaseViewInfoRegistrator View { get; set; }

        public void BeginUpdate() { updateCount++; }
        public void EndUpdate() { if (updateCount > 0) updateCount--; Relayout(); }
        public void BeginInit() { BeginUpdate(); }
        public void EndInit() { EndUpdate(); }

        internal void OnGroupExpanded(NavBarGroup group) { if (GroupExpanded != null) GroupExpanded(this, new NavBarGroupEventArgs(group)); }

        internal void Relayout()
        {
            if (updateCount > 0) return;
            if (InvokeRequired) { BeginInvoke(new MethodInvoker(Relayout)); return; }
            hits.Clear();
            int y = 0;
            foreach (NavBarGroup g in groups)
            {
                if (!HideGroupCaptions) { hits.Add(new KeyValuePair<Rectangle, object>(new Rectangle(0, y, 0, CaptionHeight), g)); y += CaptionHeight; }
                if (!g.Expanded && !HideGroupCaptions) continue;
                foreach (NavBarItemLink l in g.ItemLinks)
                    if (l.Visible) { hits.Add(new KeyValuePair<Rectangle, object>(new Rectangle(0, y, 0, LinkHeight), l)); y += LinkHeight; }
                y += 4;
            }
            AutoScrollMinSize = new Size(0, y);
            Invalidate();
        }

        object HitAt(Point p)
        {
            p.Y -= AutoScrollPosition.Y;
            foreach (KeyValuePair<Rectangle, object> h in hits)
                if (p.Y >= h.Key.Y && p.Y < h.Key.Bottom) return h.Value;
            return null;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int w = ClientSize.Width, dy = AutoScrollPosition.Y;
            using (Font bold = new Font(Font, FontStyle.Bold))
            using (StringFormat sf = new StringFormat { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap })
                foreach (KeyValuePair<Rectangle, object> h in hits)
                {
                    Rectangle r = new Rectangle(0, h.Key.Y + dy, w, h.Key.Height);
                    NavBarGroup grp = h.Value as NavBarGroup;
                    if (grp != null)
                    {
                        g.FillRectangle(SystemBrushes.ActiveCaption, r);
                        g.DrawString(grp.Caption, bold, SystemBrushes.ActiveCaptionText, new Rectangle(r.X + 6, r.Y, r.Width - 26, r.Height), sf);
                        g.DrawString(grp.Expanded ? "\u25B2" : "\u25BC", Font, SystemBrushes.ActiveCaptionText, new Rectangle(r.Right - 18, r.Y, 16, r.Height), sf);
                        continue;
                    }
                    NavBarItemLink l = (NavBarItemLink)h.Value;
                    if (h.Value == hot) g.FillRectangle(SystemBrushes.Highlight, r);
                    Image img = l.Item.SmallImage ?? l.Item.LargeImage;
                    if (img != null) g.DrawImage(img, new Rectangle(r.X + 6, r.Y + 4, 16, 16));
                    g.DrawString(l.Item.Caption, Font, h.Value == hot ? SystemBrushes.HighlightText : SystemBrushes.ControlText, new Rectangle(r.X + 28, r.Y, r.Width - 30, r.Height), sf);
                }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            object h = HitAt(e.Location);
            if (!(h is NavBarItemLink)) h = null;
            if (h != hot) { hot = h; Cursor = h != null ? Cursors.Hand : Cursors.Default; Invalidate(); }
        }

        protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); if (hot != null) { hot = null; Invalidate(); } }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button != MouseButtons.Left) return;
            object h = HitAt(e.Location);
            NavBarGroup g = h as NavBarGroup;
            if (g != null) { ActiveGroup = g; g.Expanded = !g.Expanded; return; }
            NavBarItemLink l = h as NavBarItemLink;
            if (l != null) l.Item.RaiseLinkClicked(l);
        }

        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); Relayout(); }
    }
}

namespace DevExpress.XtraNavBar.ViewInfo
{
    /// <summary>Names a paint style of the bar; all styles draw alike here.</summary>
    public class BaseViewInfoRegistrator { }
    public class Office3ViewInfoRegistrator : BaseViewInfoRegistrator { }
}
