// Stand-in for the DevExpress WinForms suite: DevExpress.XtraTab (XtraTabControl / XtraTabPage on the WinForms
// TabControl / TabPage; pages can be hidden with PageVisible) and DevExpress.XtraTabbedMdi. Written from the callers
// in CybeRa.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraTab
{
    public enum TabButtonShowMode { Default, Always, WhenNeeded, Never }

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; private set; }
        public XtraTabPage Page { get; private set; }
    }
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class TabPageChangingEventArgs : TabPageChangedEventArgs
    {
        public TabPageChangingEventArgs(XtraTabPage prevPage, XtraTabPage page) : base(prevPage, page) { }
        public bool Cancel { get; set; }
    }
    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);

    public class PageAppearance
    {
        readonly AppearanceObject pageClient = new AppearanceObject(), header = new AppearanceObject(), headerActive = new AppearanceObject();
        public AppearanceObject PageClient { get { return pageClient; } }
        public AppearanceObject Header { get { return header; } }
        public AppearanceObject HeaderActive { get { return headerActive; } }
    }

    /// <summary>A page; PageVisible false takes its tab off the control while it stays in TabPages.</summary>
    public class XtraTabPage : TabPage
    {
        readonly PageAppearance appearance = new PageAppearance();
        bool pageVisible = true, pageEnabled = true;
        public XtraTabPage()
        {
            UseVisualStyleBackColor = true;
            appearance.PageClient.Changed += delegate { if (appearance.PageClient.Options.UseBackColor) BackColor = appearance.PageClient.BackColor; };
        }
        public XtraTabPage(string text) : this() { Text = text; }
        public PageAppearance Appearance { get { return appearance; } }
        public XtraTabControl TabControl { get; internal set; }
        public bool PageVisible { get { return pageVisible; } set { pageVisible = value; if (TabControl != null) TabControl.SyncPages(); } }
        /// <summary>
        /// PageEnabled only sets the page's Enabled, so its tab header can still be clicked and
        /// selected in this stub; DevExpress does not select a page whose PageEnabled is false.
        /// </summary>
        public bool PageEnabled { get { return pageEnabled; } set { pageEnabled = value; Enabled = value; } }
        public Image Image { get; set; }
        /// <summary>
        /// Image, ImageIndex and ShowCloseButton are only stored in this stub: no tab header shows
        /// an image or a close button, unlike DevExpress, which draws them in the page header.
        /// </summary>
        public int ImageIndex { get; set; }
        public bool ShowCloseButton { get; set; }
    }

    public class XtraTabPageCollection : CollectionBase
    {
        readonly XtraTabControl owner;
        internal XtraTabPageCollection(XtraTabControl owner) { this.owner = owner; }
        public XtraTabPage this[int index] { get { return (XtraTabPage)List[index]; } }
        public XtraTabPage Add() { return Add(""); }
        public XtraTabPage Add(string text) { XtraTabPage p = new XtraTabPage(text); List.Add(p); return p; }
        public int Add(XtraTabPage page) { return List.Add(page); }
        public void AddRange(XtraTabPage[] pages) { owner.BeginUpdate(); try { foreach (XtraTabPage p in pages) List.Add(p); } finally { owner.EndUpdate(); } }
        public void Insert(int index, XtraTabPage page) { List.Insert(index, page); }
        public void Remove(XtraTabPage page) { List.Remove(page); }
        public bool Contains(XtraTabPage page) { return List.Contains(page); }
        public int IndexOf(XtraTabPage page) { return List.IndexOf(page); }
        protected override void OnInsertComplete(int index, object value) { ((XtraTabPage)value).TabControl = owner; owner.SyncPages(); }
        protected override void OnRemoveComplete(int index, object value) { ((XtraTabPage)value).TabControl = null; owner.SyncPages(); }
        protected override void OnClear() { foreach (XtraTabPage p in List) p.TabControl = null; }
        protected override void OnClearComplete() { owner.SyncPages(); }
    }

    /// <summary>Tab control whose TabPages are XtraTabPage; raises SelectedPageChanging (cancellable) and SelectedPageChanged.</summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        readonly XtraTabPageCollection pages;
        readonly AppearanceObject appearance = new AppearanceObject();
        readonly UserLookAndFeel lookAndFeel;
        DefaultBoolean showTabHeader = DefaultBoolean.Default;
        XtraTabPage lastPage;
        // a page selected between BeginUpdate and EndUpdate (it may not be shown yet)
        XtraTabPage pendingPage;
        bool pending;
        int updating;
        bool syncing;

        public XtraTabControl()
        {
            pages = new XtraTabPageCollection(this);
            lookAndFeel = new UserLookAndFeel(this);
            appearance.Changed += delegate { if (appearance.Options.UseBackColor) BackColor = appearance.BackColor; };
            ItemSize = headerSize();
        }

        // as DevExpress: headers as high as a line of the font, whatever their text (Mono sizes them by the text)
        Size headerSize() { return new Size(0, Font.Height + Padding.Y * 2); }

        public event TabPageChangedEventHandler SelectedPageChanged;
        public event TabPageChangingEventHandler SelectedPageChanging;

        public new XtraTabPageCollection TabPages { get { return pages; } }
        public AppearanceObject Appearance { get { return appearance; } }
        public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
        public BorderStyles BorderStyle { get; set; }
        public BorderStyles BorderStylePage { get; set; }
        public TabButtonShowMode HeaderButtonsShowMode { get; set; }
        public TabButtonShowMode ClosePageButtonShowMode { get; set; }
        /// <summary>
        /// BorderStyle, BorderStylePage, HeaderButtonsShowMode, ClosePageButtonShowMode and Images
        /// are only stored here and have no effect, while DevExpress draws borders, header buttons
        /// and header images by them.
        /// </summary>
        public object Images { get; set; }

        /// <summary>False hides the tab headers (the pages are then switched from code).</summary>
        public DefaultBoolean ShowTabHeader
        {
            get { return showTabHeader; }
            set
            {
                showTabHeader = value;
                // Here the headers become flat buttons one pixel high rather than being removed,
                // so a thin header strip stays above the pages; DevExpress draws no header row at
                // all when ShowTabHeader is False.
                if (value == DefaultBoolean.False) { base.Appearance = TabAppearance.FlatButtons; ItemSize = new Size(0, 1); SizeMode = TabSizeMode.Fixed; }
                else { base.Appearance = TabAppearance.Normal; ItemSize = headerSize(); SizeMode = TabSizeMode.Normal; }
            }
        }

        /// <summary>Null clears the selection. Between BeginUpdate and EndUpdate a page of TabPages is selected
        /// when EndUpdate shows it (one SelectedPageChanged then).</summary>
        public XtraTabPage SelectedTabPage
        {
            get { return pending ? pendingPage : base.SelectedTab as XtraTabPage; }
            set
            {
                if (value == SelectedTabPage) return;
                if (value != null && !(updating > 0 ? pages.Contains(value) && value.PageVisible : base.TabPages.Contains(value))) return;
                if (value != null && SelectedPageChanging != null)
                {
                    TabPageChangingEventArgs a = new TabPageChangingEventArgs(lastPage, value);
                    SelectedPageChanging(this, a);
                    if (a.Cancel) return;
                }
                if (updating > 0)
                {
                    pendingPage = value;
                    pending = true;
                    return;
                }
                bool s = syncing;
                syncing = true;
                try { if (value == null) base.SelectedIndex = -1; else base.SelectedTab = value; } finally { syncing = s; }
                RaiseChanged();
            }
        }
        public int SelectedTabPageIndex
        {
            get { return pages.IndexOf(SelectedTabPage); }
            set { if (value >= 0 && value < pages.Count) SelectedTabPage = pages[value]; }
        }

        public void BeginUpdate() { updating++; }
        public void EndUpdate() { if (updating > 0 && --updating == 0) SyncPages(); }
        // as DevExpress: no page-change event for the selection the designer sets up between BeginInit and EndInit
        bool initializing;
        public void BeginInit() { initializing = true; BeginUpdate(); }
        public void EndInit() { EndUpdate(); initializing = false; }

        /// <summary>Shows the visible pages of TabPages, in order, as the control's tabs.</summary>
        internal void SyncPages()
        {
            if (updating > 0) return;
            syncing = true;
            try
            {
                XtraTabPage sel = SelectedTabPage;
                pending = false;
                pendingPage = null;
                List<XtraTabPage> want = new List<XtraTabPage>();
                foreach (XtraTabPage p in pages) if (p.PageVisible) want.Add(p);
                for (int i = base.TabPages.Count - 1; i >= 0; i--)
                    if (!want.Contains(base.TabPages[i] as XtraTabPage)) base.TabPages.RemoveAt(i);
                for (int i = 0; i < want.Count; i++)
                {
                    int at = base.TabPages.IndexOf(want[i]);
                    if (at == i) continue;
                    if (at >= 0) base.TabPages.RemoveAt(at);
                    base.TabPages.Insert(i, want[i]);
                }
                if (sel != null && base.TabPages.Contains(sel)) base.SelectedTab = sel;
            }
            finally { syncing = false; }
            RaiseChanged();
        }

        void RaiseChanged()
        {
            XtraTabPage now = SelectedTabPage;
            if (now == lastPage) return;
            XtraTabPage prev = lastPage;
            lastPage = now;
            if (initializing) return;
            if (SelectedPageChanged != null) SelectedPageChanged(this, new TabPageChangedEventArgs(prev, now));
        }

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            base.OnSelecting(e);
            if (syncing || e.Cancel || SelectedPageChanging == null) return;
            TabPageChangingEventArgs a = new TabPageChangingEventArgs(lastPage, e.TabPage as XtraTabPage);
            SelectedPageChanging(this, a);
            e.Cancel = a.Cancel;
        }
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!syncing) RaiseChanged();
        }
    }
}

namespace DevExpress.XtraTabbedMdi
{
    // Named only in using lines of the callers.
    internal static class NamespacePlaceholder { }
}
