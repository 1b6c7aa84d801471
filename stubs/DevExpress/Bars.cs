// Stand-in for the DevExpress WinForms suite: DevExpress.XtraBars (bar items, bar manager, tool bars, popup menus)
// and DevExpress.XtraBars.Docking. Bar items are shown as WinForms ToolStrip / ContextMenuStrip items that raise
// ItemClick and follow Caption, Enabled, Visibility and Down. Written from the callers in CybeRa.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    /// <summary>
    /// Builds WinForms ToolStrip items for bar item links. BarManager rebuilds one ToolStrip per
    /// Bar in the dock control on the bar's side whenever the bar's links or dock style change, and
    /// defers this between BeginInit and EndInit. PopupMenu builds a new ContextMenuStrip's items
    /// on every ShowPopup. LinkPresenter creates the items, sends their clicks to BarItem.OnClick
    /// and re-applies caption, state and image on each Changed event of an item; Detach must run
    /// before a rebuild so the old handlers come off. Shortcuts work only through the KeyDown of a
    /// Form assigned to BarManager.Form.
    /// </summary>
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarItemLinkAlignment { Default, Left, Right }
    public enum BarButtonStyle { Default, Check, DropDown, CheckDropDown }
    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }
    [Flags] public enum BarCanDockStyle { Floating = 1, Top = 2, Left = 4, Right = 8, Bottom = 16, Standalone = 32, All = 63 }
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }

    public class BarShortcut
    {
        public static readonly BarShortcut Empty = new BarShortcut(Keys.None);
        public BarShortcut(Keys key) { Key = key; }
        public Keys Key { get; private set; }
        public bool IsExist { get { return Key != Keys.None; } }
        public override string ToString() { return Key == Keys.None ? "" : new KeysConverter().ConvertToString(Key); }
    }

    public class BarManagerCategory
    {
        public BarManagerCategory() : this("", Guid.NewGuid()) { }
        public BarManagerCategory(string name, Guid guid) { Name = name; Guid = guid; }
        public string Name { get; set; }
        public Guid Guid { get; private set; }
        public string Caption { get { return Name; } }
    }

    public class BarManagerCategoryCollection : CollectionBase
    {
        public BarManagerCategory this[int index] { get { return (BarManagerCategory)List[index]; } }
        public int Add(BarManagerCategory c) { return List.Add(c); }
        public void AddRange(BarManagerCategory[] items) { foreach (BarManagerCategory c in items) List.Add(c); }
    }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; private set; }
        public BarItemLink Link { get; private set; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>A command shown in bars, ribbon pages and menus (through links).</summary>
    public class BarItem : Component
    {
        string caption = "";
        bool enabled = true;
        BarItemVisibility visibility;
        Image glyph, largeGlyph;
        int imageIndex = -1, largeImageIndex = -1;
        readonly AppearanceObject appearance = new AppearanceObject();

        public BarItem() { Name = ""; ItemShortcut = BarShortcut.Empty; appearance.Changed += delegate { OnChanged(); }; }

        public event ItemClickEventHandler ItemClick;
        /// <summary>Raised when something shown (caption, state, image) changes.</summary>
        public event EventHandler Changed;
        protected void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }

        public string Name { get; set; }
        public int Id { get; set; }
        public object Tag { get; set; }
        public string Caption { get { return caption; } set { caption = value ?? ""; OnChanged(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; OnChanged(); } }
        public BarItemVisibility Visibility { get { return visibility; } set { visibility = value; OnChanged(); } }
        public Image Glyph { get { return glyph; } set { glyph = value; OnChanged(); } }
        public Image LargeGlyph { get { return largeGlyph; } set { largeGlyph = value; OnChanged(); } }
        public int ImageIndex { get { return imageIndex; } set { imageIndex = value; OnChanged(); } }
        public int LargeImageIndex { get { return largeImageIndex; } set { largeImageIndex = value; OnChanged(); } }
        public string Description { get; set; }
        public string Hint { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public Guid CategoryGuid { get; set; }
        public BarShortcut ItemShortcut { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }
        public BarItemLinkAlignment Alignment { get; set; }
        public RibbonItemStyles RibbonStyle { get; set; }
        public AppearanceObject Appearance { get { return appearance; } }
        public BarManager Manager { get; internal set; }
        public RibbonControl Ribbon { get; internal set; }

        /// <summary>Shown at run time (Visibility Always or OnlyInRuntime).</summary>
        public bool IsVisible { get { return visibility == BarItemVisibility.Always || visibility == BarItemVisibility.OnlyInRuntime; } }

        /// <summary>Raised when the item is removed from its manager's or ribbon's items: its links go with it.</summary>
        internal event EventHandler Removed;
        internal void OnRemoved() { if (Removed != null) Removed(this, EventArgs.Empty); }

        public void PerformClick() { OnClick(null); }
        protected internal virtual void OnClick(BarItemLink link)
        {
            if (!enabled) return;
            if (ItemClick != null) ItemClick(this, new ItemClickEventArgs(this, link));
        }
        public void Refresh() { OnChanged(); }
    }

    /// <summary>A button; with ButtonStyle Check it stays Down until clicked again.</summary>
    public class BarButtonItem : BarItem
    {
        bool down;
        public BarButtonItem() { CloseSubMenuOnClick = true; }
        public BarButtonItem(BarManager manager, string caption) : this() { Caption = caption; if (manager != null) manager.Items.Add(this); }
        public event ItemClickEventHandler DownChanged;
        public BarButtonStyle ButtonStyle { get; set; }
        public bool AllowAllUp { get; set; }
        public int GroupIndex { get; set; }
        public bool DropDownEnabled { get; set; }
        /// <summary>
        /// This is only stored: nothing in this stub opens DropDownControl, whereas DevExpress
        /// shows that popup menu from a drop-down button's arrow.
        /// </summary>
        public PopupMenu DropDownControl { get; set; }
        public bool CloseSubMenuOnClick { get; set; }
        public int SmallWithTextWidth { get; set; }
        public int SmallWithoutTextWidth { get; set; }
        public bool Down
        {
            get { return down; }
            set
            {
                if (down == value) return;
                down = value;
                OnChanged();
                if (DownChanged != null) DownChanged(this, new ItemClickEventArgs(this, null));
            }
        }
        bool IsCheck { get { return ButtonStyle == BarButtonStyle.Check || ButtonStyle == BarButtonStyle.CheckDropDown; } }
        /// <summary>
        /// Here GroupIndex only decides whether a pressed button may be released. DevExpress
        /// releases the other check buttons with the same nonzero GroupIndex when one is pressed,
        /// but this stub never releases them.
        /// </summary>
        protected internal override void OnClick(BarItemLink link)
        {
            if (!Enabled) return;
            if (IsCheck)
            {
                if (down && (AllowAllUp || GroupIndex == 0)) Down = false;
                else if (!down) Down = true;
            }
            base.OnClick(link);
        }
    }

    public class BarCheckItem : BarItem
    {
        bool isChecked;
        public event ItemClickEventHandler CheckedChanged;
        public int GroupIndex { get; set; }
        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                OnChanged();
                if (CheckedChanged != null) CheckedChanged(this, new ItemClickEventArgs(this, null));
            }
        }
        /// <summary>
        /// Checked is toggled on this item alone. DevExpress treats check items that share a
        /// nonzero GroupIndex as a radio group, but this stub never unchecks the others.
        /// </summary>
        protected internal override void OnClick(BarItemLink link)
        {
            if (!Enabled) return;
            Checked = !isChecked;
            base.OnClick(link);
        }
    }

    /// <summary>Text shown in a bar or status bar.</summary>
    public class BarStaticItem : BarItem
    {
        public StringAlignment TextAlignment { get; set; }
        public int Width { get; set; }
        public bool AutoSize { get; set; }
        public int LeftIndent { get; set; }
        public int RightIndent { get; set; }
    }

    /// <summary>An editor (Edit, a repository item) shown in a bar; EditValue is the editor's value.</summary>
    public class BarEditItem : BarItem
    {
        object editValue;
        RepositoryItem edit;
        public BarEditItem() { CanOpenEdit = true; Width = 100; }
        public event EventHandler EditValueChanged;
        public RepositoryItem Edit { get { return edit; } set { edit = value; OnChanged(); } }
        public int Width { get; set; }
        public bool CanOpenEdit { get; set; }
        public object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value)) return;
                editValue = value;
                OnChanged();
                if (EditValueChanged != null) EditValueChanged(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>A sub-menu.</summary>
    public class BarSubItem : BarItem
    {
        readonly BarItemLinkCollection links = new BarItemLinkCollection();
        public BarSubItem() { links.Changed += delegate { OnChanged(); }; }
        public BarItemLinkCollection ItemLinks { get { return links; } }
        public LinkPersistInfoCollection LinksPersistInfo { get { return new LinkPersistInfoCollection(links); } }
        public BarItemLink AddItem(BarItem item) { return links.Add(item); }
    }

    /// <summary>Several items shown side by side as one item.</summary>
    public class BarButtonGroup : BarItem
    {
        readonly BarItemLinkCollection links = new BarItemLinkCollection();
        public BarButtonGroup() { links.Changed += delegate { OnChanged(); }; }
        public BarItemLinkCollection ItemLinks { get { return links; } }
        public LinkPersistInfoCollection LinksPersistInfo { get { return new LinkPersistInfoCollection(links); } }
        public BarItemLink AddItem(BarItem item) { return links.Add(item); }
    }

    /// <summary>The place of an item in a bar, page group or menu.</summary>
    public class BarItemLink
    {
        bool beginGroup;
        internal BarItemLinkCollection Owner;
        public BarItemLink(BarItem item) { Item = item; }
        public BarItem Item { get; private set; }
        public bool BeginGroup { get { return beginGroup; } set { beginGroup = value; if (Owner != null) Owner.OnChanged(); } }
        public string Caption { get { return Item.Caption; } }
        public bool Visible { get { return Item.IsVisible; } }
        public object Data { get; set; }
    }

    public class BarItemLinkCollection : CollectionBase
    {
        public event EventHandler Changed;
        internal void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }
        public BarItemLink this[int index] { get { return (BarItemLink)List[index]; } }
        public BarItemLink Add(BarItem item) { return Add(item, false); }
        public BarItemLink Add(BarItem item, bool beginGroup)
        {
            BarItemLink l = new BarItemLink(item);
            l.BeginGroup = beginGroup;
            l.Owner = this;
            item.Removed += delegate { if (List.Contains(l)) List.Remove(l); };
            List.Add(l);
            return l;
        }
        public BarItemLink Insert(int index, BarItem item)
        {
            BarItemLink l = new BarItemLink(item);
            l.Owner = this;
            item.Removed += delegate { if (List.Contains(l)) List.Remove(l); };
            List.Insert(Math.Max(0, Math.Min(index, Count)), l);
            return l;
        }
        public BarItemLink Insert(BarItemLink before, BarItem item) { int i = List.IndexOf(before); return Insert(i < 0 ? Count : i, item); }
        public void Remove(BarItemLink link) { List.Remove(link); }
        public void Remove(BarItem item) { for (int i = Count - 1; i >= 0; i--) if (this[i].Item == item) RemoveAt(i); }
        public int IndexOf(BarItemLink link) { return List.IndexOf(link); }
        public void Sort(IComparer comparer) { InnerList.Sort(comparer); OnChanged(); }
        protected override void OnInsertComplete(int index, object value) { OnChanged(); }
        protected override void OnRemoveComplete(int index, object value) { OnChanged(); }
        protected override void OnClearComplete() { OnChanged(); }
    }

    /// <summary>Designer form of a link (item and BeginGroup).</summary>
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; private set; }
        public bool BeginGroup { get; private set; }
    }

    /// <summary>Adds designer links to a link collection.</summary>
    public class LinkPersistInfoCollection
    {
        readonly BarItemLinkCollection links;
        internal LinkPersistInfoCollection(BarItemLinkCollection links) { this.links = links; }
        public void AddRange(LinkPersistInfo[] infos) { foreach (LinkPersistInfo i in infos) links.Add(i.Item, i.BeginGroup); }
        public void Add(LinkPersistInfo info) { links.Add(info.Item, info.BeginGroup); }
    }

    /// <summary>Items of a manager or ribbon, addressable by index or Name.</summary>
    public class BarItems : CollectionBase
    {
        readonly object owner;
        internal BarItems(object owner) { this.owner = owner; }
        public BarItem this[int index] { get { return (BarItem)List[index]; } }
        public BarItem this[string name] { get { foreach (BarItem i in List) if (i.Name == name) return i; return null; } }
        public int Add(BarItem item) { return List.Contains(item) ? List.IndexOf(item) : List.Add(item); }
        public void AddRange(BarItem[] items) { foreach (BarItem i in items) if (i != null) Add(i); }
        public void Remove(BarItem item) { if (List.Contains(item)) { List.Remove(item); item.OnRemoved(); } }
        public bool Contains(BarItem item) { return List.Contains(item); }
        protected override void OnInsertComplete(int index, object value)
        {
            BarItem i = (BarItem)value;
            if (owner is BarManager) i.Manager = (BarManager)owner;
            if (owner is RibbonControl) i.Ribbon = (RibbonControl)owner;
        }
    }

    /// <summary>Builds and updates the WinForms tool strip items that show bar item links.</summary>
    internal class LinkPresenter
    {
        readonly List<KeyValuePair<BarItem, EventHandler>> hooks = new List<KeyValuePair<BarItem, EventHandler>>();
        readonly Func<object> images, largeImages;
        public LinkPresenter(Func<object> images, Func<object> largeImages) { this.images = images; this.largeImages = largeImages; }

        public void Detach()
        {
            foreach (KeyValuePair<BarItem, EventHandler> h in hooks) h.Key.Changed -= h.Value;
            hooks.Clear();
        }

        /// <summary>Removes the items and disposes them (with the editors they host).</summary>
        public static void Clear(ToolStripItemCollection items)
        {
            ToolStripItem[] old = new ToolStripItem[items.Count];
            items.CopyTo(old, 0);
            items.Clear();
            foreach (ToolStripItem i in old) i.Dispose();
        }

        /// <summary>Adds the items for links to target; large: ribbon large buttons (image above caption).</summary>
        public void AddLinks(ToolStripItemCollection target, IEnumerable links, bool inMenu, bool large)
        {
            foreach (BarItemLink link in links)
            {
                BarButtonGroup group = link.Item as BarButtonGroup;
                if (group != null)
                {
                    if (link.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                    AddLinks(target, group.ItemLinks, inMenu, false);
                    continue;
                }
                ToolStripItem ts = Create(link, inMenu, large);
                if (ts == null) continue;
                if (link.BeginGroup && target.Count > 0)
                {
                    ToolStripSeparator sep = new ToolStripSeparator();
                    target.Add(sep);
                    BarItem item = link.Item;
                    sep.Visible = item.IsVisible;
                    EventHandler hs = delegate { sep.Visible = item.IsVisible; };
                    item.Changed += hs;
                    hooks.Add(new KeyValuePair<BarItem, EventHandler>(item, hs));
                }
                target.Add(ts);
            }
        }

        ToolStripItem Create(BarItemLink link, bool inMenu, bool large)
        {
            BarItem item = link.Item;
            ToolStripItem ts;
            BarEditItem edit = item as BarEditItem;
            BarSubItem sub = item as BarSubItem;
            BaseEdit editor = null;
            if (edit != null)
            {
                editor = edit.Edit != null ? edit.Edit.CreateEditor() : null;
                if (editor == null) { ts = new ToolStripLabel(); }
                else
                {
                    editor.EditValue = edit.EditValue;
                    BaseEdit ed = editor;
                    editor.EditValueChanged += delegate { edit.EditValue = ed.EditValue; };
                    ToolStripControlHost host = new ToolStripControlHost(editor);
                    host.AutoSize = false;
                    host.Size = new Size(edit.Width > 0 ? edit.Width : 100, 20);
                    ts = host;
                }
            }
            else if (sub != null)
            {
                ToolStripDropDownItem dd = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
                dd.DropDownOpening += delegate
                {
                    dd.DropDownItems.Clear();
                    AddLinks(dd.DropDownItems, sub.ItemLinks, true, false);
                };
                dd.DropDownItems.Add(new ToolStripMenuItem(""));
                ts = dd;
            }
            else if (item is BarStaticItem) ts = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripLabel();
            else ts = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();

            if (!(ts is ToolStripControlHost) && !(item is BarStaticItem) && !(item is BarSubItem))
                ts.Click += delegate { item.OnClick(link); };
            large = large && ((item.RibbonStyle & RibbonItemStyles.Large) != 0 || (item.RibbonStyle == RibbonItemStyles.Default && (item.LargeGlyph != null || item.LargeImageIndex >= 0)));
            if (large) { ts.TextImageRelation = TextImageRelation.ImageAboveText; ts.ImageScaling = ToolStripItemImageScaling.None; }
            if (item.Alignment == BarItemLinkAlignment.Right) ts.Alignment = ToolStripItemAlignment.Right;
            BarStaticItem st = item as BarStaticItem;
            if (st != null && st.Width > 0 && !inMenu) { ts.AutoSize = false; ts.Width = st.Width; ts.TextAlign = st.TextAlignment == StringAlignment.Far ? ContentAlignment.MiddleRight : st.TextAlignment == StringAlignment.Center ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft; }
            Update(ts, item, inMenu, large, editor);
            ts.MouseEnter += delegate { ts.ToolTipText = TipText(item); };
            EventHandler h = delegate { Update(ts, item, inMenu, large, editor); };
            item.Changed += h;
            hooks.Add(new KeyValuePair<BarItem, EventHandler>(item, h));
            return ts;
        }

        static string TipText(BarItem item)
        {
            return item.SuperTip != null && !item.SuperTip.IsEmpty ? item.SuperTip.ToString() : !string.IsNullOrEmpty(item.Hint) ? item.Hint : null;
        }

        void Update(ToolStripItem ts, BarItem item, bool inMenu, bool large, BaseEdit editor)
        {
            if (editor == null) ts.Text = item.Caption;
            ts.Enabled = item.Enabled;
            ts.Visible = item.IsVisible;
            ts.Available = item.IsVisible;
            ts.ToolTipText = TipText(item);
            if (item.Appearance.Options.UseBackColor && !item.Appearance.BackColor.IsEmpty) ts.BackColor = item.Appearance.BackColor;
            Image img = large ? (item.LargeGlyph ?? ImageCollection.GetImageListImage(largeImages(), item.LargeImageIndex)) : null;
            if (img == null) img = item.Glyph ?? ImageCollection.GetImageListImage(images(), item.ImageIndex);
            if (img == null && large) img = ImageCollection.GetImageListImage(images(), item.LargeImageIndex);
            if (editor == null && !(item is BarStaticItem && img == null)) ts.Image = img;
            bool captionOnly = item.PaintStyle == BarItemPaintStyle.Caption || (item.PaintStyle == BarItemPaintStyle.CaptionInMenu && !inMenu && img != null && !large);
            if (editor == null) ts.DisplayStyle = img == null || item.PaintStyle == BarItemPaintStyle.Caption ? ToolStripItemDisplayStyle.Text
                : item.PaintStyle == BarItemPaintStyle.CaptionInMenu && !inMenu && !large ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.ImageAndText;
            if (captionOnly && editor == null) ts.DisplayStyle = ToolStripItemDisplayStyle.Text;
            if (large && editor == null)
            {
                // Sized by hand: the strip would not grow for an image above the caption.
                Size t = TextRenderer.MeasureText(ts.Text ?? "", ts.Font);
                Size i = img != null && ts.DisplayStyle != ToolStripItemDisplayStyle.Text ? img.Size : Size.Empty;
                ts.AutoSize = false;
                ts.Size = new Size(Math.Max(t.Width, i.Width) + 10, t.Height + i.Height + 10);
            }
            bool down = item is BarButtonItem ? ((BarButtonItem)item).Down : item is BarCheckItem && ((BarCheckItem)item).Checked;
            if (ts is ToolStripButton) ((ToolStripButton)ts).Checked = down;
            if (ts is ToolStripMenuItem)
            {
                ((ToolStripMenuItem)ts).Checked = down;
                if (item.ItemShortcut != null && item.ItemShortcut.IsExist) ((ToolStripMenuItem)ts).ShortcutKeyDisplayString = item.ItemShortcut.ToString();
            }
            BarEditItem edit = item as BarEditItem;
            if (edit != null && editor != null && !Equals(editor.EditValue, edit.EditValue)) editor.EditValue = edit.EditValue;
            if (edit != null && editor != null) editor.Enabled = edit.Enabled;
        }

        /// <summary>Runs the enabled, visible item whose shortcut is keyData. True when one ran.</summary>
        public static bool ProcessShortcut(IEnumerable items, Keys keyData)
        {
            foreach (BarItem i in items)
                if (i.ItemShortcut != null && i.ItemShortcut.IsExist && i.ItemShortcut.Key == keyData && i.Enabled && i.IsVisible) { i.PerformClick(); return true; }
            return false;
        }
    }

    /// <summary>Settings of a bar.</summary>
    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; }
        public bool DrawDragBorder { get; set; }
        public bool UseWholeRow { get; set; }
        public bool MultiLine { get; set; }
        public bool DrawSizeGrip { get; set; }
    }

    /// <summary>A tool bar (or status bar) shown in the manager's dock control on DockStyle's side.</summary>
    public class Bar
    {
        readonly BarItemLinkCollection links = new BarItemLinkCollection();
        /// <summary>
        /// These options are only stored and RebuildBar applies none of them. MultiLine, for
        /// example, does not wrap the items as it does in DevExpress; the ToolStrip overflows
        /// instead.
        /// </summary>
        readonly BarOptions options = new BarOptions();
        BarDockStyle dockStyle = BarDockStyle.Top;
        internal ToolStrip Strip;
        public Bar() { links.Changed += delegate { if (Manager != null) Manager.RebuildBar(this); }; }
        public Bar(BarManager manager, string name) : this() { BarName = name; Text = name; if (manager != null) manager.Bars.Add(this); }
        public string BarName { get; set; }
        public string Text { get; set; }
        public BarDockStyle DockStyle { get { return dockStyle; } set { dockStyle = value; if (Manager != null) Manager.RebuildBar(this); } }
        public BarCanDockStyle CanDockStyle { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        /// <summary>
        /// Until the bar is first built there is no strip, so the getter gives true and a value set
        /// then is dropped. DevExpress keeps that value.
        /// </summary>
        public bool Visible { get { return Strip == null || Strip.Visible; } set { if (Strip != null) Strip.Visible = value; } }
        public BarOptions OptionsBar { get { return options; } }
        public BarItemLinkCollection ItemLinks { get { return links; } }
        public LinkPersistInfoCollection LinksPersistInfo { get { return new LinkPersistInfoCollection(links); } }
        public BarManager Manager { get; internal set; }
        public BarItemLink AddItem(BarItem item) { return links.Add(item); }
    }

    public class Bars : CollectionBase
    {
        readonly BarManager manager;
        internal Bars(BarManager manager) { this.manager = manager; }
        public Bar this[int index] { get { return (Bar)List[index]; } }
        public int Add(Bar bar) { return List.Add(bar); }
        public void AddRange(Bar[] bars) { foreach (Bar b in bars) List.Add(b); }
        protected override void OnInsertComplete(int index, object value) { ((Bar)value).Manager = manager; manager.RebuildBar((Bar)value); }
    }

    /// <summary>The area along one side of the form where bars dock (its Dock names the side).</summary>
    public class BarDockControl : Panel
    {
        public BarDockControl() { TabStop = false; Size = Size.Empty; }
        public BarManager Manager { get; internal set; }
    }

    public class BarDockControls : CollectionBase
    {
        readonly BarManager manager;
        internal BarDockControls(BarManager manager) { this.manager = manager; }
        public BarDockControl this[int index] { get { return (BarDockControl)List[index]; } }
        public int Add(BarDockControl c) { c.Manager = manager; return List.Add(c); }
        public void AddRange(BarDockControl[] cs) { foreach (BarDockControl c in cs) Add(c); }
    }

    /// <summary>Owns bar items and bars; shows each bar as a ToolStrip in the dock control of its side.</summary>
    public class BarManager : Component, ISupportInitialize, IDXMenuManager
    {
        readonly BarItems items;
        readonly Bars bars;
        readonly BarDockControls dockControls;
        readonly BarManagerCategoryCollection categories = new BarManagerCategoryCollection();
        readonly Dictionary<Bar, LinkPresenter> presenters = new Dictionary<Bar, LinkPresenter>();
        Control form;
        int initCount;

        public BarManager() { items = new BarItems(this); bars = new Bars(this); dockControls = new BarDockControls(this); }
        public BarManager(IContainer container) : this() { if (container != null) container.Add(this); }

        public BarItems Items { get { return items; } }
        public Bars Bars { get { return bars; } }
        public BarDockControls DockControls { get { return dockControls; } }
        public BarManagerCategoryCollection Categories { get { return categories; } }
        public object Images { get; set; }
        public object LargeImages { get; set; }
        public int MaxItemId { get; set; }
        /// <summary>
        /// AllowCustomization, AllowMoveBarOnToolbar, AllowShowToolbarsPopup and AutoSaveInRegistry
        /// are only stored. Nothing here offers run-time customization or saves the bar layout to
        /// the registry, as DevExpress does for these settings.
        /// </summary>
        public bool AllowCustomization { get; set; }
        public bool AllowMoveBarOnToolbar { get; set; }
        public bool AllowShowToolbarsPopup { get; set; }
        public bool AutoSaveInRegistry { get; set; }
        public Bar StatusBar { get; set; }
        public Bar MainMenu { get; set; }
        public Control Form
        {
            get { return form; }
            set
            {
                form = value;
                Form f = value as Form;
                if (f != null) { f.KeyPreview = true; f.KeyDown += delegate(object s, KeyEventArgs e) { if (!e.Handled && LinkPresenter.ProcessShortcut(items, e.KeyData)) e.Handled = true; }; }
            }
        }

        public void BeginInit() { initCount++; }
        public void EndInit() { if (initCount > 0) initCount--; if (initCount == 0) foreach (Bar b in bars) RebuildBar(b); }

        BarDockControl DockControlFor(BarDockStyle side)
        {
            // Standalone and None both fall through to the Top dock control here. DevExpress puts
            // a Standalone bar in a standalone dock control and shows a None bar floating.
            DockStyle d = side == BarDockStyle.Bottom ? DockStyle.Bottom : side == BarDockStyle.Left ? DockStyle.Left : side == BarDockStyle.Right ? DockStyle.Right : DockStyle.Top;
            foreach (BarDockControl c in dockControls) if (c.Dock == d) return c;
            return null;
        }

        internal void RebuildBar(Bar bar)
        {
            if (initCount > 0) return;
            LinkPresenter p;
            if (presenters.TryGetValue(bar, out p)) p.Detach();
            if (bar.Strip != null && bar.Strip.Parent != null) bar.Strip.Parent.Controls.Remove(bar.Strip);
            BarDockControl dock = DockControlFor(bar.DockStyle);
            if (dock == null) return;
            if (bar.Strip == null)
            {
                bar.Strip = new ToolStrip();
                bar.Strip.GripStyle = ToolStripGripStyle.Hidden;
                bar.Strip.CanOverflow = true;
            }
            bar.Strip.Items.Clear();
            bool vertical = dock.Dock == DockStyle.Left || dock.Dock == DockStyle.Right;
            bar.Strip.LayoutStyle = vertical ? ToolStripLayoutStyle.VerticalStackWithOverflow : ToolStripLayoutStyle.HorizontalStackWithOverflow;
            bar.Strip.Dock = vertical ? DockStyle.Left : DockStyle.Top;
            presenters[bar] = p = new LinkPresenter(delegate { return Images; }, delegate { return LargeImages; });
            p.AddLinks(bar.Strip.Items, bar.ItemLinks, false, false);
            dock.Controls.Add(bar.Strip);
            int extent = 0;
            foreach (Control c in dock.Controls) extent += vertical ? c.Width : c.Height;
            if (vertical) dock.Width = extent; else dock.Height = extent;
        }
    }

    /// <summary>A context menu of bar item links (a ContextMenuStrip built when shown).</summary>
    public class PopupMenu : Component, ISupportInitialize
    {
        readonly BarItemLinkCollection links = new BarItemLinkCollection();
        ContextMenuStrip menu;
        LinkPresenter presenter;

        public PopupMenu() { Name = ""; }
        public PopupMenu(IContainer container) : this() { if (container != null) container.Add(this); }
        public PopupMenu(BarManager manager) : this() { Manager = manager; }

        public event CancelEventHandler BeforePopup;
        public event EventHandler Popup;
        public event EventHandler CloseUp;

        public string Name { get; set; }
        public BarManager Manager { get; set; }
        public RibbonControl Ribbon { get; set; }
        public string MenuCaption { get; set; }
        public bool ShowCaption { get; set; }
        public BarItemLinkCollection ItemLinks { get { return links; } }
        public LinkPersistInfoCollection LinksPersistInfo { get { return new LinkPersistInfoCollection(links); } }
        public bool Visible { get { return menu != null && menu.Visible; } }
        public bool Opened { get { return Visible; } }

        public BarItemLink AddItem(BarItem item) { addToItems(item); return links.Add(item); }
        public BarItemLink InsertItem(BarItemLink before, BarItem item) { addToItems(item); return links.Insert(before, item); }
        public void AddItems(BarItem[] items) { foreach (BarItem i in items) AddItem(i); }
        /// <summary>An item linked into the menu belongs to the menu's ribbon or manager.</summary>
        void addToItems(BarItem item) { if (Ribbon != null) Ribbon.Items.Add(item); else if (Manager != null) Manager.Items.Add(item); }
        public void ClearLinks() { links.Clear(); }

        object Images { get { return Ribbon != null ? Ribbon.Images : Manager != null ? Manager.Images : null; } }

        public void ShowPopup(Point screenPoint)
        {
            CancelEventArgs e = new CancelEventArgs();
            if (BeforePopup != null) BeforePopup(this, e);
            if (e.Cancel) return;
            if (menu == null)
            {
                menu = new ContextMenuStrip();
                // WinForms closes the menu before the clicked item's Click; DevExpress raises the item's ItemClick first
                menu.Closed += delegate(object s, ToolStripDropDownClosedEventArgs e)
                {
                    if (e.CloseReason == ToolStripDropDownCloseReason.ItemClicked) menu.BeginInvoke(new MethodInvoker(raiseCloseUp));
                    else raiseCloseUp();
                };
            }
            if (presenter != null) presenter.Detach();
            menu.Items.Clear();
            if (ShowCaption && !string.IsNullOrEmpty(MenuCaption))
            {
                ToolStripLabel caption = new ToolStripLabel(MenuCaption);
                caption.Font = new Font(menu.Font, FontStyle.Bold);
                menu.Items.Add(caption);
                menu.Items.Add(new ToolStripSeparator());
            }
            presenter = new LinkPresenter(delegate { return Images; }, delegate { return Images; });
            presenter.AddLinks(menu.Items, links, true, false);
            if (Popup != null) Popup(this, EventArgs.Empty);
            menu.Show(screenPoint);
        }
        void raiseCloseUp() { if (CloseUp != null) CloseUp(this, EventArgs.Empty); }
        public void ShowPopup(BarManager manager, Point screenPoint) { if (manager != null) Manager = manager; ShowPopup(screenPoint); }
        public void HidePopup() { if (menu != null) menu.Close(); }

        public void BeginInit() { }
        public void EndInit() { }
        protected override void Dispose(bool disposing)
        {
            if (disposing) { if (presenter != null) presenter.Detach(); if (menu != null) menu.Dispose(); }
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.XtraBars.Docking
{
    /// <summary>Dock panel manager; the program adds no dock panels, so it only keeps its settings.</summary>
    public class DockManager : Component, ISupportInitialize
    {
        readonly System.Collections.Specialized.StringCollection topZIndexControls = new System.Collections.Specialized.StringCollection();
        public DockManager() { }
        public DockManager(IContainer container) { if (container != null) container.Add(this); }
        public ContainerControl Form { get; set; }
        public System.Collections.Specialized.StringCollection TopZIndexControls { get { return topZIndexControls; } }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraBars.Localization
{
    // Named only in using lines of the callers.
    internal static class NamespacePlaceholder { }
}

namespace DevExpress.XtraBars.Ribbon.Gallery
{
    // Named only in using lines of the callers.
    internal static class NamespacePlaceholder { }
}
