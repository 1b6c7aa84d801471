// Stand-in for the DevExpress WinForms suite: DevExpress.XtraBars.Ribbon (RibbonControl, pages, page groups, status
// bar). The ribbon is a control docked at the top holding a strip of page headers and a ToolStrip with the selected
// page's groups; the status bar is a ToolStrip docked at the bottom. Written from the callers in CybeRa.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars.Ribbon
{
    [Flags] public enum RibbonItemStyles { Default = 0, Large = 1, SmallWithText = 2, SmallWithoutText = 4, All = 7 }
    public enum RibbonQuickAccessToolbarLocation { Default, Above, Below, Hidden }
    public enum ShowPageHeadersMode { Default, Show, Hide, ShowOnMultiplePages }

    public class RibbonPageGroup : Component
    {
        readonly BarItemLinkCollection links = new BarItemLinkCollection();
        string text = "";
        bool visible = true;
        public RibbonPageGroup() { Name = ""; AllowMinimize = true; AllowTextClipping = true; links.Changed += delegate { Changed(); }; }
        public RibbonPageGroup(string text) : this() { Text = text; }
        public string Name { get; set; }
        public string Text { get { return text; } set { text = value ?? ""; Changed(); } }
        public bool Visible { get { return visible; } set { visible = value; Changed(); } }
        public object Tag { get; set; }
        public string KeyTip { get; set; }
        public bool ShowCaptionButton { get; set; }
        public bool AllowTextClipping { get; set; }
        public bool AllowMinimize { get; set; }
        public BarItemLinkCollection ItemLinks { get { return links; } }
        public RibbonPage Page { get; internal set; }
        void Changed() { if (Page != null) Page.OnChanged(); }
    }

    public class RibbonPageGroupCollection : CollectionBase
    {
        readonly RibbonPage page;
        internal RibbonPageGroupCollection(RibbonPage page) { this.page = page; }
        public RibbonPageGroup this[int index] { get { return (RibbonPageGroup)List[index]; } }
        public int Add(RibbonPageGroup g) { return List.Add(g); }
        public void AddRange(RibbonPageGroup[] groups) { foreach (RibbonPageGroup g in groups) List.Add(g); }
        public void Remove(RibbonPageGroup g) { List.Remove(g); }
        protected override void OnInsertComplete(int index, object value) { ((RibbonPageGroup)value).Page = page; page.OnChanged(); }
        protected override void OnRemoveComplete(int index, object value) { page.OnChanged(); }
    }

    public class RibbonPage : Component
    {
        readonly RibbonPageGroupCollection groups;
        string text = "";
        bool visible = true;
        public RibbonPage() { Name = ""; groups = new RibbonPageGroupCollection(this); }
        public RibbonPage(string text) : this() { Text = text; }
        public string Name { get; set; }
        public string Text { get { return text; } set { text = value ?? ""; OnChanged(); } }
        public bool Visible { get { return visible; } set { visible = value; OnChanged(); } }
        public object Tag { get; set; }
        public string KeyTip { get; set; }
        public RibbonPageGroupCollection Groups { get { return groups; } }
        public RibbonControl Ribbon { get; internal set; }
        internal void OnChanged() { if (Ribbon != null) Ribbon.Rebuild(); }
    }

    public class RibbonPageCollection : CollectionBase
    {
        readonly RibbonControl ribbon;
        internal RibbonPageCollection(RibbonControl ribbon) { this.ribbon = ribbon; }
        public RibbonPage this[int index] { get { return (RibbonPage)List[index]; } }
        public int Add(RibbonPage p) { return List.Add(p); }
        public void AddRange(RibbonPage[] pages) { foreach (RibbonPage p in pages) List.Add(p); }
        public void Remove(RibbonPage p) { List.Remove(p); }
        protected override void OnInsertComplete(int index, object value) { ((RibbonPage)value).Ribbon = ribbon; ribbon.Rebuild(); }
        protected override void OnRemoveComplete(int index, object value) { ribbon.Rebuild(); }
    }

    /// <summary>The ribbon's collapse button item (not shown here).</summary>
    public class RibbonExpandCollapseItem : BarButtonItem { }

    /// <summary>
    /// In this stub the quick access toolbar only stores its ItemLinks, since Rebuild reads nothing
    /// but the pages, so these links never appear on screen; the DevExpress ribbon draws them in
    /// its quick access toolbar.
    /// </summary>
    public class RibbonQuickAccessToolbar
    {
        readonly BarItemLinkCollection links = new BarItemLinkCollection();
        public bool ShowCustomizeItem { get; set; }
        public BarItemLinkCollection ItemLinks { get { return links; } }
    }

    /// <summary>Ribbon: page headers and the selected page's items (ToolStrip), docked at the top.</summary>
    public class RibbonControl : Control, ISupportInitialize, IDXMenuManager
    {
        readonly BarItems items;
        readonly RibbonPageCollection pages;
        readonly RepositoryItemCollection repositoryItems = new RepositoryItemCollection();
        readonly BarManagerCategoryCollection categories = new BarManagerCategoryCollection();
        readonly RibbonQuickAccessToolbar toolbar = new RibbonQuickAccessToolbar();
        readonly RibbonExpandCollapseItem expandCollapseItem = new RibbonExpandCollapseItem();
        readonly ToolStrip headers = new ToolStrip(), strip = new ToolStrip();
        readonly LinkPresenter presenter;
        RibbonPage selectedPage;
        ShowPageHeadersMode headersMode;
        int initCount;
        Form hookedForm;

        public RibbonControl()
        {
            items = new BarItems(this);
            pages = new RibbonPageCollection(this);
            presenter = new LinkPresenter(delegate { return Images; }, delegate { return LargeImages ?? Images; });
            Dock = DockStyle.Top;
            headers.GripStyle = ToolStripGripStyle.Hidden;
            headers.Dock = DockStyle.Top;
            strip.GripStyle = ToolStripGripStyle.Hidden;
            strip.Dock = DockStyle.Top;
            strip.ImageScalingSize = new Size(32, 32);
            Controls.Add(strip);
            Controls.Add(headers);
            strip.SizeChanged += delegate { UpdateHeight(); };
            headers.SizeChanged += delegate { UpdateHeight(); };
            // The expand/collapse button is hidden and the ribbon here has no minimized state,
            // unlike the DevExpress ribbon, which shows this button and can collapse to its page
            // headers.
            expandCollapseItem.Visibility = BarItemVisibility.Never;
        }

        public event EventHandler SelectedPageChanged;

        public BarItems Items { get { return items; } }
        public RibbonPageCollection Pages { get { return pages; } }
        public RepositoryItemCollection RepositoryItems { get { return repositoryItems; } }
        public BarManagerCategoryCollection Categories { get { return categories; } }
        public RibbonQuickAccessToolbar Toolbar { get { return toolbar; } }
        public RibbonExpandCollapseItem ExpandCollapseItem { get { return expandCollapseItem; } }
        public int MaxItemId { get; set; }
        public object Images { get; set; }
        public object LargeImages { get; set; }
        /// <summary>
        /// ApplicationIcon, ApplicationButtonText and the key tips are only stored in this stub;
        /// DevExpress draws an application button and shows key tips from them.
        /// </summary>
        public Image ApplicationIcon { get; set; }
        public string ApplicationButtonText { get; set; }
        public string ApplicationButtonKeyTip { get; set; }
        public bool ShowCategoryInCaption { get; set; }
        public bool ShowToolbarCustomizeItem { get; set; }
        /// <summary>
        /// ToolbarLocation and ShowToolbarCustomizeItem are only stored here and change nothing on
        /// screen, while DevExpress places the quick access toolbar and its customize item by them.
        /// </summary>
        public RibbonQuickAccessToolbarLocation ToolbarLocation { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
        public ShowPageHeadersMode ShowPageHeadersMode { get { return headersMode; } set { headersMode = value; Rebuild(); } }
        public RibbonPage SelectedPage
        {
            get { return selectedPage; }
            set
            {
                if (selectedPage == value) return;
                selectedPage = value;
                Rebuild();
                if (SelectedPageChanged != null) SelectedPageChanged(this, EventArgs.Empty);
            }
        }

        public void BeginInit() { initCount++; }
        public void EndInit() { if (initCount > 0) initCount--; Rebuild(); }

        List<RibbonPage> VisiblePages
        {
            get { List<RibbonPage> l = new List<RibbonPage>(); foreach (RibbonPage p in pages) if (p.Visible) l.Add(p); return l; }
        }

        /// <summary>Rebuilds the page headers and the selected page's items.</summary>
        internal void Rebuild()
        {
            if (initCount > 0) return;
            List<RibbonPage> visible = VisiblePages;
            if (selectedPage == null || !visible.Contains(selectedPage)) selectedPage = visible.Count > 0 ? visible[0] : null;
            headers.Items.Clear();
            foreach (RibbonPage p in visible)
            {
                RibbonPage page = p;
                ToolStripButton b = new ToolStripButton(p.Text);
                b.Checked = p == selectedPage;
                b.Click += delegate { SelectedPage = page; };
                headers.Items.Add(b);
            }
            headers.Visible = headersShown = headersMode == ShowPageHeadersMode.Show || headersMode == ShowPageHeadersMode.Default
                || (headersMode == ShowPageHeadersMode.ShowOnMultiplePages && visible.Count > 1);
            presenter.Detach();
            LinkPresenter.Clear(strip.Items);
            if (selectedPage != null)
                foreach (RibbonPageGroup g in selectedPage.Groups)
                {
                    if (!g.Visible) continue;
                    if (strip.Items.Count > 0) strip.Items.Add(new ToolStripSeparator());
                    // Each visible group is flattened into the one ToolStrip, with a separator
                    // between groups; the group's Text, KeyTip and ShowCaptionButton are not shown
                    // in this stub, while DevExpress draws each group as a captioned box.
                    presenter.AddLinks(strip.Items, g.ItemLinks, false, true);
                }
            strip.Visible = stripShown = strip.Items.Count > 0;
            int itemHeight = 0;
            foreach (ToolStripItem i in strip.Items) if (!i.AutoSize) itemHeight = Math.Max(itemHeight, i.Height);
            strip.AutoSize = itemHeight == 0;
            if (itemHeight > 0) strip.Height = itemHeight + 6;
            UpdateHeight();
        }
        bool headersShown, stripShown;
        void UpdateHeight()
        {
            int h = (headersShown ? headers.Height : 0) + (stripShown ? strip.Height : 0);
            if (Height != h) Height = h;
        }

        protected override void OnParentChanged(EventArgs e) { base.OnParentChanged(e); HookForm(); }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); HookForm(); }
        /// <summary>Runs item shortcuts pressed anywhere on the form that holds the ribbon.</summary>
        void HookForm()
        {
            Form f = FindForm();
            if (f == null || f == hookedForm) return;
            hookedForm = f;
            f.KeyPreview = true;
            f.KeyDown += delegate(object s, KeyEventArgs k) { if (!k.Handled && Visible && Enabled && LinkPresenter.ProcessShortcut(items, k.KeyData)) k.Handled = true; };
        }

        protected override void Dispose(bool disposing) { if (disposing) presenter.Detach(); base.Dispose(disposing); }
    }

    /// <summary>Status bar of a ribbon form: its item links on a ToolStrip docked at the bottom.</summary>
    public class RibbonStatusBar : Control
    {
        readonly BarItemLinkCollection links = new BarItemLinkCollection();
        readonly ToolStrip strip = new ToolStrip();
        readonly LinkPresenter presenter;
        RibbonControl ribbon;
        public RibbonStatusBar()
        {
            presenter = new LinkPresenter(delegate { return ribbon != null ? ribbon.Images : null; }, delegate { return ribbon != null ? ribbon.Images : null; });
            Dock = DockStyle.Bottom;
            strip.GripStyle = ToolStripGripStyle.Hidden;
            strip.Dock = DockStyle.Fill;
            strip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            Controls.Add(strip);
            Height = 27;
            links.Changed += delegate { Rebuild(); };
        }
        public BarItemLinkCollection ItemLinks { get { return links; } }
        public RibbonControl Ribbon { get { return ribbon; } set { ribbon = value; if (value != null) value.StatusBar = this; Rebuild(); } }
        void Rebuild()
        {
            presenter.Detach();
            LinkPresenter.Clear(strip.Items);
            presenter.AddLinks(strip.Items, links, false, false);
        }
        protected override void Dispose(bool disposing) { if (disposing) presenter.Detach(); base.Dispose(disposing); }
    }
}
