// Stand-in for the DevExpress WinForms suite: DevExpress.XtraTreeList (a tree of nodes with values per column, images,
// focus, selection, in-place text editing and custom-draw events), drawn on a WinForms control. Written from the callers in CybeRa.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Painter;

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListOptionsColumn
    {
        public TreeListOptionsColumn() { AllowEdit = AllowFocus = AllowMove = AllowSort = AllowSize = AllowMoveToCustomizationForm = true; }
        public bool AllowEdit { get; set; }
        public bool AllowFocus { get; set; }
        /// <summary>
        /// Apart from AllowEdit, AllowFocus and ReadOnly, this stub never reads these options,
        /// while DevExpress applies them to moving, sorting and sizing columns.
        /// </summary>
        public bool AllowMove { get; set; }
        public bool AllowSort { get; set; }
        public bool AllowSize { get; set; }
        public bool AllowMoveToCustomizationForm { get; set; }
        public bool ReadOnly { get; set; }
        public bool FixedWidth { get; set; }
    }

    /// <summary>A column of a tree list; nodes keep one value per column.</summary>
    public class TreeListColumn
    {
        readonly TreeListOptionsColumn optionsColumn = new TreeListOptionsColumn();
        bool visible;
        int visibleIndex = -1, width = 75;
        string caption = "";
        internal TreeList Owner;

        public string Name { get; set; }
        public string FieldName { get; set; }
        public string Caption { get { return caption; } set { caption = value ?? ""; Changed(); } }
        public bool Visible { get { return visible; } set { visible = value; if (value && visibleIndex < 0) visibleIndex = Owner == null ? 0 : Owner.Columns.Count; if (!value) visibleIndex = -1; Changed(); } }
        public int VisibleIndex { get { return visibleIndex; } set { visibleIndex = value; visible = value >= 0; Changed(); } }
        public int Width { get { return width; } set { width = value; Changed(); } }
        public int MinWidth { get; set; }
        public TreeListOptionsColumn OptionsColumn { get { return optionsColumn; } }
        public RepositoryItem ColumnEdit { get; set; }
        public StringAlignment ImageAlignment { get; set; }
        /// <summary>
        /// Only stored. Nodes keep their append order here and clicking a header does nothing,
        /// whereas DevExpress sorts the nodes by a column whose SortOrder is set.
        /// </summary>
        public SortOrder SortOrder { get; set; }
        void Changed() { if (Owner != null) Owner.Invalidate(); }
    }

    public class TreeListColumnCollection : IEnumerable
    {
        readonly List<TreeListColumn> list = new List<TreeListColumn>();
        readonly TreeList owner;
        internal TreeListColumnCollection(TreeList owner) { this.owner = owner; }

        public int Count { get { return list.Count; } }
        public TreeListColumn this[int index] { get { return index >= 0 && index < list.Count ? list[index] : null; } }
        /// <summary>The column with this field name (or, failing that, this name).</summary>
        public TreeListColumn this[string fieldName] { get { return list.Find(c => c.FieldName == fieldName) ?? list.Find(c => c.Name == fieldName); } }
        public int IndexOf(TreeListColumn column) { return list.IndexOf(column); }
        public void Add(TreeListColumn column) { column.Owner = owner; list.Add(column); owner.Invalidate(); }
        public void AddRange(TreeListColumn[] columns) { foreach (TreeListColumn c in columns) Add(c); }
        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
        internal List<TreeListColumn> VisibleColumns
        {
            get { List<TreeListColumn> v = list.FindAll(c => c.Visible); v.Sort((a, b) => a.VisibleIndex.CompareTo(b.VisibleIndex)); return v; }
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>A node of a tree list: one value per column, images, a Tag and child nodes.</summary>
    public class TreeListNode
    {
        readonly TreeListNodes nodes;
        readonly List<object> values = new List<object>();
        bool expanded;
        int imageIndex = -1, selectImageIndex = -1, stateImageIndex = -1;

        internal TreeListNode(int id, TreeListNodes owner)
        {
            Id = id;
            Owner = owner;
            nodes = new TreeListNodes(owner.TreeList, this);
        }

        internal TreeListNodes Owner;
        public int Id { get; private set; }
        public object Tag { get; set; }
        public TreeList TreeList { get { return Owner.TreeList; } }
        public TreeListNodes Nodes { get { return nodes; } }
        public TreeListNode ParentNode { get { return Owner.ParentNode; } }
        public bool HasChildren { get { return nodes.Count > 0; } }
        public int Level { get { return ParentNode == null ? 0 : ParentNode.Level + 1; } }
        public bool Focused { get { return TreeList.FocusedNode == this; } }
        public bool Selected { get { return TreeList.Selection.Contains(this); } }

        public int ImageIndex { get { return imageIndex; } set { imageIndex = value; TreeList.InvalidateNode(this); } }
        public int SelectImageIndex { get { return selectImageIndex; } set { selectImageIndex = value; TreeList.InvalidateNode(this); } }
        public int StateImageIndex { get { return stateImageIndex; } set { stateImageIndex = value; TreeList.InvalidateNode(this); } }

        public bool Expanded
        {
            get { return expanded; }
            set
            {
                if (expanded == value) return;
                expanded = value;
                TreeList.OnNodeExpandedChanged(this);
            }
        }
        public void Expand() { Expanded = true; }
        public void Collapse() { Expanded = false; }
        public void ExpandAll() { Expanded = true; foreach (TreeListNode n in nodes) n.ExpandAll(); }

        /// <summary>Value in a column given as TreeListColumn, column index or field name.</summary>
        public object GetValue(object column)
        {
            int i = TreeList.ColumnIndex(column);
            return i >= 0 && i < values.Count ? values[i] : null;
        }
        public void SetValue(object column, object value)
        {
            int i = TreeList.ColumnIndex(column);
            if (i < 0) return;
            while (values.Count <= i) values.Add(null);
            values[i] = value;
            TreeList.InvalidateNode(this);
        }
        public string GetDisplayText(object column)
        {
            object v = GetValue(column);
            TreeListColumn c = column as TreeListColumn ?? TreeList.Columns[TreeList.ColumnIndex(column)];
            if (c != null && c.ColumnEdit != null) return c.ColumnEdit.GetDisplayText(v);
            return v == null || v is DBNull ? "" : v.ToString();
        }
        public object this[object column] { get { return GetValue(column); } set { SetValue(column, value); } }

        internal void SetData(object nodeData)
        {
            IList l = nodeData as IList;
            if (l == null) return;
            for (int i = 0; i < l.Count; i++) values.Add(l[i]);
        }
    }

    /// <summary>The child nodes of a node, or the root nodes of a tree list.</summary>
    public class TreeListNodes : IEnumerable
    {
        readonly List<TreeListNode> list = new List<TreeListNode>();
        internal TreeListNodes(TreeList treeList, TreeListNode parent) { TreeList = treeList; ParentNode = parent; }

        public TreeList TreeList { get; private set; }
        public TreeListNode ParentNode { get; private set; }
        public int Count { get { return list.Count; } }
        public TreeListNode this[int index] { get { return list[index]; } }

        internal TreeListNode Create(int id)
        {
            TreeListNode n = new TreeListNode(id, this);
            list.Add(n);
            return n;
        }
        public void Remove(TreeListNode node)
        {
            if (!list.Remove(node)) return;
            TreeList.OnNodeRemoved(node);
        }
        public void Clear()
        {
            TreeListNode[] all = list.ToArray();
            list.Clear();
            foreach (TreeListNode n in all) TreeList.OnNodeRemoved(n);
            TreeList.RefreshRows();
        }
        public IEnumerator GetEnumerator() { return list.ToArray().GetEnumerator(); }
    }
}

namespace DevExpress.XtraTreeList
{
    public enum HitInfoType { None, Empty, Cell, Button, StateImage, SelectImage, Column, RowIndent }
    public enum TreeListState { Regular, Editing }

    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; private set; }
    }
    public delegate void NodeEventHandler(object sender, NodeEventArgs e);

    public class FocusedNodeChangedEventArgs : NodeEventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) : base(node) { OldNode = oldNode; }
        public TreeListNode OldNode { get; private set; }
    }
    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    public class CellValueChangedEventArgs : NodeEventArgs
    {
        public CellValueChangedEventArgs(TreeListColumn column, TreeListNode node, object value) : base(node) { Column = column; Value = value; }
        public TreeListColumn Column { get; private set; }
        public object Value { get; set; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class GetCustomNodeCellStyleEventArgs : NodeEventArgs
    {
        public GetCustomNodeCellStyleEventArgs(TreeListColumn column, TreeListNode node, AppearanceObject appearance) : base(node) { Column = column; Appearance = appearance; }
        public TreeListColumn Column { get; private set; }
        public AppearanceObject Appearance { get; private set; }
    }
    public delegate void GetCustomNodeCellStyleEventHandler(object sender, GetCustomNodeCellStyleEventArgs e);

    /// <summary>Paint data of one part of a node: where, with which appearance; Handled stops the default drawing.</summary>
    public class CustomDrawEventArgs : EventArgs
    {
        public CustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, TreeListNode node)
        { Cache = cache; Bounds = bounds; Appearance = appearance; Node = node; }
        public GraphicsCache Cache { get; private set; }
        public Graphics Graphics { get { return Cache.Graphics; } }
        public Rectangle Bounds { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public TreeListNode Node { get; private set; }
        public bool Handled { get; set; }
    }
    public class CustomDrawNodeCellEventArgs : CustomDrawEventArgs
    {
        public CustomDrawNodeCellEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, TreeListNode node, TreeListColumn column, string cellText)
            : base(cache, bounds, appearance, node) { Column = column; CellText = cellText; }
        public TreeListColumn Column { get; private set; }
        public string CellText { get; set; }
    }
    public class CustomDrawNodeIndentEventArgs : CustomDrawEventArgs
    {
        public CustomDrawNodeIndentEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, TreeListNode node) : base(cache, bounds, appearance, node) { }
    }
    public class CustomDrawNodePreviewEventArgs : CustomDrawEventArgs
    {
        public CustomDrawNodePreviewEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, TreeListNode node, string previewText) : base(cache, bounds, appearance, node) { PreviewText = previewText; }
        public string PreviewText { get; set; }
    }
    public class CustomDrawNodeCheckBoxEventArgs : CustomDrawEventArgs
    {
        public CustomDrawNodeCheckBoxEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, TreeListNode node, CheckState state) : base(cache, bounds, appearance, node) { CheckState = state; }
        public CheckState CheckState { get; private set; }
    }
    public class CustomDrawNodeButtonEventArgs : CustomDrawEventArgs
    {
        public CustomDrawNodeButtonEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, TreeListNode node) : base(cache, bounds, appearance, node) { }
        public bool Expanded { get { return Node.Expanded; } }
    }
    public class CustomDrawNodeImagesEventArgs : CustomDrawEventArgs
    {
        public CustomDrawNodeImagesEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, TreeListNode node, Rectangle selectRect, int selectImageIndex, Rectangle stateRect, int stateImageIndex)
            : base(cache, bounds, appearance, node)
        { SelectRect = selectRect; SelectImageIndex = selectImageIndex; StateRect = stateRect; StateImageIndex = stateImageIndex; }
        public Rectangle SelectRect { get; private set; }
        public Rectangle StateRect { get; private set; }
        public int SelectImageIndex { get; set; }
        public int StateImageIndex { get; set; }
        public Point SelectImageLocation { get { return SelectRect.Location; } }
        public Point StateImageLocation { get { return StateRect.Location; } }
    }
    public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);
    public delegate void CustomDrawNodeIndentEventHandler(object sender, CustomDrawNodeIndentEventArgs e);
    public delegate void CustomDrawNodeButtonEventHandler(object sender, CustomDrawNodeButtonEventArgs e);
    public delegate void CustomDrawNodeImagesEventHandler(object sender, CustomDrawNodeImagesEventArgs e);

    public class TreeListHitInfo
    {
        public TreeListHitInfo(TreeListNode node, TreeListColumn column, HitInfoType type, Point point) { Node = node; Column = column; HitInfoType = type; MousePoint = point; }
        public TreeListNode Node { get; private set; }
        public TreeListColumn Column { get; private set; }
        public HitInfoType HitInfoType { get; private set; }
        public Point MousePoint { get; private set; }
    }

    public class TreeListMultiSelection : IEnumerable
    {
        readonly List<TreeListNode> list = new List<TreeListNode>();
        readonly TreeList owner;
        internal TreeListMultiSelection(TreeList owner) { this.owner = owner; }
        public int Count { get { return list.Count; } }
        public TreeListNode this[int index] { get { return list[index]; } }
        public bool Contains(TreeListNode node) { return list.Contains(node); }
        public void Add(TreeListNode node) { if (node == null || list.Contains(node)) return; if (!owner.OptionsSelection.MultiSelect) list.Clear(); list.Add(node); owner.Invalidate(); }
        public void Remove(TreeListNode node) { if (list.Remove(node)) owner.Invalidate(); }
        public void Clear() { list.Clear(); owner.Invalidate(); }
        internal void Set(TreeListNode node) { list.Clear(); if (node != null) list.Add(node); }
        public IEnumerator GetEnumerator() { return list.ToArray().GetEnumerator(); }
    }

    public class TreeListOptionsSelection { public bool MultiSelect { get; set; } public bool EnableAppearanceFocusedCell { get; set; } public TreeListOptionsSelection() { EnableAppearanceFocusedCell = true; } }
    public class TreeListOptionsView
    {
        public TreeListOptionsView() { ShowColumns = ShowButtons = ShowFocusedFrame = true; }
        public bool ShowColumns { get; set; }
        public bool ShowButtons { get; set; }
        public bool ShowFocusedFrame { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
    }
    public class TreeListOptionsBehavior { public TreeListOptionsBehavior() { Editable = true; } public bool Editable { get; set; } public bool PopulateServiceColumns { get; set; } }
    /// <summary>
    /// Only stored, as this stub shows no column or footer menus.
    /// </summary>
    public class TreeListOptionsMenu { public TreeListOptionsMenu() { EnableColumnMenu = EnableFooterMenu = true; } public bool EnableColumnMenu { get; set; } public bool EnableFooterMenu { get; set; } }

    /// <summary>
    /// A tree of nodes shown one row per visible node: indent, expand button, images (SelectImageList: ImageIndex, or
    /// SelectImageIndex when focused; StateImageList: StateImageIndex) and a cell per visible column, under a row of
    /// column headers. Clicking focuses a node, the button or a double click expands it; ShowEditor edits the focused
    /// cell in place. Parts are drawn through PaintHelper after the custom-draw events.
    /// </summary>
    public class TreeList : Control, ISupportInitialize
    {
        const int Indent = 18, HeaderHeight = 20;
        readonly TreeListColumnCollection columns;
        readonly TreeListNodes nodes;
        readonly TreeListMultiSelection selection;
        readonly TreeListOptionsSelection optionsSelection = new TreeListOptionsSelection();
        readonly TreeListOptionsView optionsView = new TreeListOptionsView();
        readonly TreeListOptionsBehavior optionsBehavior = new TreeListOptionsBehavior();
        readonly TreeListOptionsMenu optionsMenu = new TreeListOptionsMenu();
        readonly RepositoryItemCollection repositoryItems = new RepositoryItemCollection();
        readonly VScrollBar vScroll = new VScrollBar();
        readonly List<TreeListNode> rows = new List<TreeListNode>();
        TreeListPaintHelper paintHelper = new TreeListPaintHelper();
        TreeListNode focused;
        TreeListColumn focusedColumn;
        ToolTipController toolTipController;
        TextBox editor;
        TreeListNode editNode;
        TreeListColumn editColumn;
        int nextId, updateCount;

        public event NodeEventHandler AfterExpand, AfterCollapse;
        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event CellValueChangedEventHandler CellValueChanging, CellValueChanged;
        public event CustomDrawNodeCellEventHandler CustomDrawNodeCell;
        public event GetCustomNodeCellStyleEventHandler NodeCellStyle;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler ShownEditor, HiddenEditor;
        /// <summary>Raised when a node drag ends without a drop; nodes are not dragged here.</summary>
        public event EventHandler DragCancelNode;

        public TreeList()
        {
            columns = new TreeListColumnCollection(this);
            nodes = new TreeListNodes(this, null);
            selection = new TreeListMultiSelection(this);
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            BackColor = SystemColors.Window;
            vScroll.Dock = DockStyle.Right;
            vScroll.Visible = false;
            vScroll.ValueChanged += delegate { Invalidate(); };
            Controls.Add(vScroll);
            DragExpandDelay = 1000;
        }

        public TreeListColumnCollection Columns { get { return columns; } }
        public TreeListNodes Nodes { get { return nodes; } }
        public TreeListMultiSelection Selection { get { return selection; } }
        public TreeListOptionsSelection OptionsSelection { get { return optionsSelection; } }
        public TreeListOptionsView OptionsView { get { return optionsView; } }
        public TreeListOptionsBehavior OptionsBehavior { get { return optionsBehavior; } }
        public TreeListOptionsMenu OptionsMenu { get { return optionsMenu; } }
        public RepositoryItemCollection RepositoryItems { get { return repositoryItems; } }
        public object SelectImageList { get; set; }
        public object StateImageList { get; set; }
        /// <summary>
        /// Only stored and never read by this stub, whereas DevExpress waits this long before
        /// expanding a node that a drag hovers over.
        /// </summary>
        public int DragExpandDelay { get; set; }
        public TreeListState State { get { return editor != null ? TreeListState.Editing : TreeListState.Regular; } }
        public Control ActiveEditor { get { return editor; } }
        /// <summary>Draws the parts of the nodes; a subclass may recolor or redraw them.</summary>
        public TreeListPaintHelper PaintHelper { get { return paintHelper; } set { paintHelper = value ?? new TreeListPaintHelper(); Invalidate(); } }
        internal TreeListColumn FocusedColumn { get { return focusedColumn ?? (columns.VisibleColumns.Count > 0 ? columns.VisibleColumns[0] : null); } set { focusedColumn = value; Invalidate(); } }

        public ToolTipController ToolTipController
        {
            get { return toolTipController; }
            set { if (toolTipController != null) toolTipController.RemoveClientControl(this); toolTipController = value; if (value != null) value.AddClientControl(this); }
        }

        public TreeListNode FocusedNode { get { return focused; } set { SetFocusedNode(value); } }

        public void SetFocusedNode(TreeListNode node)
        {
            if (node == focused) return;
            CloseEditor(true);
            TreeListNode old = focused;
            focused = node;
            if (!optionsSelection.MultiSelect || !selection.Contains(node)) selection.Set(node);
            for (TreeListNode p = node == null ? null : node.ParentNode; p != null; p = p.ParentNode) if (!p.Expanded) p.Expanded = true;
            MakeVisible(node);
            Invalidate();
            if (FocusedNodeChanged != null) FocusedNodeChanged(this, new FocusedNodeChangedEventArgs(old, node));
        }

        TreeListNodes NodesOf(TreeListNode parent) { return parent == null ? nodes : parent.Nodes; }

        /// <summary>Adds a node under parentNode (null: a root node); nodeData, an array, gives the column values.</summary>
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode, object tag)
        {
            TreeListNode n = NodesOf(parentNode).Create(nextId++);
            n.SetData(nodeData);
            n.Tag = tag;
            RefreshRows();
            if (focused == null) SetFocusedNode(nodes[0]);  // as DevExpress: a non-empty list has a focused node
            return n;
        }
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode) { return AppendNode(nodeData, parentNode, null); }
        public TreeListNode AppendNode(object nodeData, int parentNodeId, object tag) { return AppendNode(nodeData, FindNodeByID(parentNodeId), tag); }
        public TreeListNode AppendNode(object nodeData, int parentNodeId) { return AppendNode(nodeData, FindNodeByID(parentNodeId), null); }

        internal TreeListNode FindNodeByID(int id) { return Find(nodes, n => n.Id == id); }
        static TreeListNode Find(TreeListNodes list, Predicate<TreeListNode> match)
        {
            foreach (TreeListNode n in list)
            {
                if (match(n)) return n;
                TreeListNode f = Find(n.Nodes, match);
                if (f != null) return f;
            }
            return null;
        }

        public void ExpandAll() { BeginUpdate(); foreach (TreeListNode n in nodes) n.ExpandAll(); EndUpdate(); }
        public void BeginUpdate() { updateCount++; }
        public void EndUpdate() { if (updateCount > 0) updateCount--; RefreshRows(); }
        public void BeginInit() { BeginUpdate(); }
        public void EndInit() { EndUpdate(); }
        public void InvalidateNode(TreeListNode node) { Invalidate(); }

        internal int ColumnIndex(object column)
        {
            if (column is TreeListColumn) return columns.IndexOf((TreeListColumn)column);
            if (column is int) return (int)column;
            if (column is string) { TreeListColumn c = columns[(string)column]; return c == null ? -1 : columns.IndexOf(c); }
            return -1;
        }

        static void Collect(TreeListNodes list, List<TreeListNode> into, bool expandedOnly)
        {
            foreach (TreeListNode n in list) { into.Add(n); if (!expandedOnly || n.Expanded) Collect(n.Nodes, into, expandedOnly); }
        }

        internal void OnNodeExpandedChanged(TreeListNode node)
        {
            if (!node.Expanded && focused != null)
                for (TreeListNode p = focused.ParentNode; p != null; p = p.ParentNode) if (p == node) { SetFocusedNode(node); break; }
            RefreshRows();
            NodeEventHandler h = node.Expanded ? AfterExpand : AfterCollapse;
            if (h != null) h(this, new NodeEventArgs(node));
        }

        internal void OnNodeRemoved(TreeListNode node)
        {
            List<TreeListNode> gone = new List<TreeListNode>();
            gone.Add(node);
            Collect(node.Nodes, gone, false);
            foreach (TreeListNode n in gone) selection.Remove(n);
            if (editNode != null && gone.Contains(editNode)) CloseEditor(false);
            if (focused != null && gone.Contains(focused))
            {
                TreeListNode old = focused;
                focused = null;
                if (FocusedNodeChanged != null) FocusedNodeChanged(this, new FocusedNodeChangedEventArgs(old, null));
            }
            RefreshRows();
        }

        internal void RefreshRows()
        {
            if (updateCount > 0) return;
            rows.Clear();
            Collect(nodes, rows, true);
            UpdateScroll();
            Invalidate();
        }

        int RowHeight
        {
            get
            {
                int h = Font.Height + 4;
                Image img = ImageCollection.GetImageListImage(SelectImageList, 0);
                return img != null ? Math.Max(h, img.Height + 2) : Math.Max(h, 18);
            }
        }
        int Top0 { get { return optionsView.ShowColumns ? HeaderHeight : 0; } }
        int VisibleRowCount { get { return Math.Max(1, (ClientSize.Height - Top0) / RowHeight); } }
        int DataWidth { get { return ClientSize.Width - (vScroll.Visible ? vScroll.Width : 0); } }

        void UpdateScroll()
        {
            int visible = VisibleRowCount;
            vScroll.Visible = rows.Count > visible;
            vScroll.Maximum = Math.Max(0, rows.Count - 1);
            vScroll.LargeChange = visible;
            if (vScroll.Value > Math.Max(0, rows.Count - visible)) vScroll.Value = Math.Max(0, rows.Count - visible);
        }

        void MakeVisible(TreeListNode node)
        {
            if (updateCount > 0) return;
            RefreshRows();
            int i = rows.IndexOf(node);
            if (i < 0) return;
            if (i < vScroll.Value) vScroll.Value = i;
            else if (i >= vScroll.Value + VisibleRowCount) vScroll.Value = Math.Min(vScroll.Maximum, i - VisibleRowCount + 1);
        }

        protected override void OnResize(EventArgs e) { base.OnResize(e); UpdateScroll(); }

        // ---- layout of a row ----
        Rectangle RowBounds(int row) { return new Rectangle(0, Top0 + (row - vScroll.Value) * RowHeight, DataWidth, RowHeight); }
        int ImagesWidth(TreeListNode n)
        {
            int w = 0;
            Image s = ImageCollection.GetImageListImage(StateImageList, 0), i = ImageCollection.GetImageListImage(SelectImageList, 0);
            if (s != null) w += s.Width + 2;
            if (i != null) w += i.Width + 2;
            return w;
        }
        List<KeyValuePair<TreeListColumn, Rectangle>> CellBounds(TreeListNode n, Rectangle row)
        {
            List<KeyValuePair<TreeListColumn, Rectangle>> cells = new List<KeyValuePair<TreeListColumn, Rectangle>>();
            List<TreeListColumn> cols = columns.VisibleColumns;
            int total = 0;
            foreach (TreeListColumn c in cols) total += Math.Max(c.Width, c.MinWidth);
            int x = 0, width = row.Width;
            for (int k = 0; k < cols.Count; k++)
            {
                int w = k == cols.Count - 1 ? width - x : total == 0 ? 0 : width * Math.Max(cols[k].Width, cols[k].MinWidth) / total;
                int start = x;
                if (k == 0 && n != null) start = (n.Level + 1) * Indent + ImagesWidth(n);
                cells.Add(new KeyValuePair<TreeListColumn, Rectangle>(cols[k], new Rectangle(start, row.Y, Math.Max(0, x + w - start), row.Height)));
                x += w;
            }
            return cells;
        }

        public TreeListHitInfo CalcHitInfo(Point pt)
        {
            if (pt.Y < Top0) return new TreeListHitInfo(null, null, optionsView.ShowColumns ? HitInfoType.Column : HitInfoType.None, pt);
            int row = vScroll.Value + (pt.Y - Top0) / RowHeight;
            if (row < 0 || row >= rows.Count || pt.X >= DataWidth) return new TreeListHitInfo(null, null, HitInfoType.Empty, pt);
            TreeListNode n = rows[row];
            int indent = n.Level * Indent;
            if (pt.X < indent) return new TreeListHitInfo(n, null, HitInfoType.RowIndent, pt);
            if (pt.X < indent + Indent) return new TreeListHitInfo(n, null, n.HasChildren ? HitInfoType.Button : HitInfoType.RowIndent, pt);
            // Both the state and the select image give a SelectImage hit here, so StateImage is
            // never returned, unlike DevExpress, which reports a hit on the state image as
            // StateImage.
            if (pt.X < indent + Indent + ImagesWidth(n)) return new TreeListHitInfo(n, null, HitInfoType.SelectImage, pt);
            foreach (KeyValuePair<TreeListColumn, Rectangle> c in CellBounds(n, RowBounds(row)))
                if (c.Value.Contains(pt)) return new TreeListHitInfo(n, c.Key, HitInfoType.Cell, pt);
            return new TreeListHitInfo(n, null, HitInfoType.Empty, pt);
        }

        // ---- painting ----
        AppearanceObject RowAppearance(TreeListNode n, int row)
        {
            AppearanceObject a = new AppearanceObject();
            a.Font = Font;
            bool hot = n == focused || selection.Contains(n);
            // When EnableAppearanceOddRow is set, odd rows get one fixed colour here, whereas
            // DevExpress takes that colour from the tree list's OddRow appearance.
            a.BackColor = hot ? (Focused || n != focused ? SystemColors.Highlight : SystemColors.ControlDark)
                : optionsView.EnableAppearanceOddRow && row % 2 == 1 ? Color.FromArgb(245, 245, 250) : BackColor;
            a.ForeColor = hot ? SystemColors.HighlightText : ForeColor;
            return a;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (GraphicsCache cache = new GraphicsCache(e.Graphics))
            {
                Graphics g = e.Graphics;
                if (optionsView.ShowColumns)
                    foreach (KeyValuePair<TreeListColumn, Rectangle> c in CellBounds(null, new Rectangle(0, 0, DataWidth, HeaderHeight)))
                    {
                        Rectangle r = c.Value;
                        ControlPaint.DrawButton(g, r, ButtonState.Normal);
                        using (StringFormat sf = new StringFormat { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap })
                            g.DrawString(c.Key.Caption, Font, SystemBrushes.ControlText, new Rectangle(r.X + 4, r.Y, r.Width - 6, r.Height), sf);
                    }
                g.SetClip(new Rectangle(0, Top0, DataWidth, ClientSize.Height - Top0));
                int last = Math.Min(rows.Count, vScroll.Value + VisibleRowCount + 1);
                for (int i = vScroll.Value; i < last; i++) PaintRow(cache, rows[i], i, RowBounds(i));
                g.ResetClip();
            }
        }

        void PaintRow(GraphicsCache cache, TreeListNode n, int rowIndex, Rectangle row)
        {
            AppearanceObject plain = new AppearanceObject();
            plain.Font = Font; plain.BackColor = BackColor; plain.ForeColor = ForeColor;
            int indent = n.Level * Indent;
            // The indent, the expand button and the images go straight to PaintHelper. Unlike
            // DevExpress, no CustomDrawNodeIndent, CustomDrawNodeButton or CustomDrawNodeImages
            // event is raised first, so only cells can be custom drawn.
            paintHelper.DrawNodeIndent(new CustomDrawNodeIndentEventArgs(cache, new Rectangle(row.X, row.Y, indent, row.Height), Copy(plain), n));
            paintHelper.DrawOpenCloseButton(new CustomDrawNodeButtonEventArgs(cache, new Rectangle(row.X + indent, row.Y, Indent, row.Height), Copy(plain), n));

            int x = row.X + indent + Indent;
            Image stateImg = ImageCollection.GetImageListImage(StateImageList, 0), selImg = ImageCollection.GetImageListImage(SelectImageList, 0);
            Rectangle stateRect = Rectangle.Empty, selRect = Rectangle.Empty;
            if (stateImg != null) { stateRect = new Rectangle(x, row.Y + (row.Height - stateImg.Height) / 2, stateImg.Width, stateImg.Height); x += stateImg.Width + 2; }
            if (selImg != null) { selRect = new Rectangle(x, row.Y + (row.Height - selImg.Height) / 2, selImg.Width, selImg.Height); x += selImg.Width + 2; }
            if (stateImg != null || selImg != null)
                paintHelper.DrawNodeImages(new CustomDrawNodeImagesEventArgs(cache, new Rectangle(row.X + indent + Indent, row.Y, x - (row.X + indent + Indent), row.Height), Copy(plain), n,
                    selRect, selImg == null ? -1 : n.Focused ? n.SelectImageIndex : n.ImageIndex, stateRect, n.StateImageIndex), StateImageList, SelectImageList);

            foreach (KeyValuePair<TreeListColumn, Rectangle> c in CellBounds(n, row))
            {
                AppearanceObject a = RowAppearance(n, rowIndex);
                if (NodeCellStyle != null) NodeCellStyle(this, new GetCustomNodeCellStyleEventArgs(c.Key, n, a));
                CustomDrawNodeCellEventArgs e = new CustomDrawNodeCellEventArgs(cache, c.Value, a, n, c.Key, n.GetDisplayText(c.Key));
                if (CustomDrawNodeCell != null) CustomDrawNodeCell(this, e);
                if (!e.Handled) paintHelper.DrawNodeCell(e);
                if (n == focused && optionsView.ShowFocusedFrame && Focused && c.Key == FocusedColumn) ControlPaint.DrawFocusRectangle(cache.Graphics, c.Value);
            }
        }

        static AppearanceObject Copy(AppearanceObject a) { AppearanceObject c = new AppearanceObject(); c.Assign(a); return c; }

        // ---- mouse and keyboard ----
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (editor != null) CloseEditor(true);
            Focus();
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            TreeListHitInfo hi = CalcHitInfo(e.Location);
            if (hi.Node == null) return;
            if (hi.HitInfoType == HitInfoType.Button) { hi.Node.Expanded = !hi.Node.Expanded; return; }
            if (hi.Column != null && hi.Column.OptionsColumn.AllowFocus) focusedColumn = hi.Column;
            if (optionsSelection.MultiSelect && (ModifierKeys & Keys.Control) != 0)
            {
                if (selection.Contains(hi.Node)) selection.Remove(hi.Node); else selection.Add(hi.Node);
            }
            else selection.Set(hi.Node);
            SetFocusedNode(hi.Node);
            Invalidate();
        }

        /// <summary>
        /// DragOver with the keys held (KeyState 4 Shift, 8 Ctrl, 32 Alt), as Windows gives them: Mono's X11 drag and
        /// drop passes none, so a Ctrl drag could not ask for a copy.
        /// </summary>
        protected override void OnDragOver(DragEventArgs e)
        {
            Keys held = ModifierKeys;
            DragEventArgs keyed = new DragEventArgs(e.Data, e.KeyState | ((held & Keys.Shift) != 0 ? 4 : 0) | ((held & Keys.Control) != 0 ? 8 : 0)
                | ((held & Keys.Alt) != 0 ? 32 : 0), e.X, e.Y, e.AllowedEffect, e.Effect);
            base.OnDragOver(keyed);
            e.Effect = keyed.Effect;
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            TreeListHitInfo hi = CalcHitInfo(PointToClient(MousePosition));
            if (hi.Node != null && hi.Node.HasChildren && hi.HitInfoType != HitInfoType.Button) hi.Node.Expanded = !hi.Node.Expanded;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (!vScroll.Visible) return;
            int v = vScroll.Value - Math.Sign(e.Delta) * 3;
            vScroll.Value = Math.Max(0, Math.Min(Math.Max(0, rows.Count - VisibleRowCount), v));
        }

        protected override bool IsInputKey(Keys keyData)
        {
            Keys k = keyData & Keys.KeyCode;
            return k == Keys.Up || k == Keys.Down || k == Keys.Left || k == Keys.Right || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || rows.Count == 0) return;
            int i = focused == null ? -1 : rows.IndexOf(focused);
            // PageUp and PageDown reach the default case and move nothing here, unlike DevExpress,
            // which moves the focus a page at a time.
            switch (e.KeyCode)
            {
                case Keys.Up: if (i > 0) SetFocusedNode(rows[i - 1]); else if (i < 0) SetFocusedNode(rows[0]); break;
                case Keys.Down: if (i < rows.Count - 1) SetFocusedNode(rows[i + 1]); break;
                case Keys.Home: SetFocusedNode(rows[0]); break;
                case Keys.End: SetFocusedNode(rows[rows.Count - 1]); break;
                case Keys.Left: if (focused != null) { if (focused.Expanded) focused.Expanded = false; else if (focused.ParentNode != null) SetFocusedNode(focused.ParentNode); } break;
                case Keys.Right: if (focused != null) { if (!focused.Expanded && focused.HasChildren) focused.Expanded = true; else if (focused.HasChildren) SetFocusedNode(focused.Nodes[0]); } break;
                // F2 and ShowEditor are the only ways to open the editor in this stub. Clicking
                // the focused cell or typing into it does not, unlike DevExpress.
                case Keys.F2: ShowEditor(); break;
                default: return;
            }
            e.Handled = true;
        }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }

        // ---- in-place editing ----
        /// <summary>Opens a text editor on the focused cell when the tree and the column allow editing.</summary>
        public void ShowEditor()
        {
            TreeListColumn col = FocusedColumn;
            if (editor != null || focused == null || col == null || !optionsBehavior.Editable || !col.OptionsColumn.AllowEdit || col.OptionsColumn.ReadOnly) return;
            CancelEventArgs ce = new CancelEventArgs();
            if (ShowingEditor != null) ShowingEditor(this, ce);
            if (ce.Cancel) return;
            MakeVisible(focused);
            Rectangle cell = Rectangle.Empty;
            foreach (KeyValuePair<TreeListColumn, Rectangle> c in CellBounds(focused, RowBounds(rows.IndexOf(focused)))) if (c.Key == col) cell = c.Value;
            editNode = focused;
            editColumn = col;
            // A plain TextBox is used for every column, and a ColumnEdit only shapes its starting
            // text. DevExpress opens the editor of the column's repository item instead.
            editor = new TextBox { BorderStyle = BorderStyle.FixedSingle, Font = Font, Text = focused.GetDisplayText(col), Bounds = cell };
            editor.TextChanged += delegate
            {
                if (CellValueChanging != null && editor != null) CellValueChanging(this, new CellValueChangedEventArgs(editColumn, editNode, editor.Text));
            };
            editor.KeyDown += delegate(object s, KeyEventArgs ke)
            {
                if (ke.KeyCode == Keys.Enter) { ke.Handled = ke.SuppressKeyPress = true; CloseEditor(true); Focus(); }
                else if (ke.KeyCode == Keys.Escape) { ke.Handled = ke.SuppressKeyPress = true; CloseEditor(false); Focus(); }
            };
            editor.LostFocus += delegate { BeginInvoke(new MethodInvoker(delegate { CloseEditor(true); })); };
            Controls.Add(editor);
            editor.Focus();
            editor.SelectAll();
            if (ShownEditor != null) ShownEditor(this, EventArgs.Empty);
        }


        void CloseEditor(bool post)
        {
            if (editor == null) return;
            TextBox ed = editor;
            editor = null;
            if (post && !Equals(editNode.GetDisplayText(editColumn), ed.Text))
            {
                editNode.SetValue(editColumn, ed.Text);
                if (CellValueChanged != null) CellValueChanged(this, new CellValueChangedEventArgs(editColumn, editNode, ed.Text));
            }
            Controls.Remove(ed);
            ed.Dispose();
            Invalidate();
            if (HiddenEditor != null) HiddenEditor(this, EventArgs.Empty);
        }
    }
}

namespace DevExpress.XtraTreeList.Painter
{
    /// <summary>Draws the parts of a tree list node: indent, expand button, check box, images, cell and preview.</summary>
    public class TreeListPaintHelper
    {
        protected static void FillBackground(CustomDrawEventArgs e)
        {
            if (!e.Appearance.BackColor.IsEmpty) e.Appearance.DrawBackground(e.Cache, e.Bounds);
        }

        public virtual void DrawNodeIndent(CustomDrawNodeIndentEventArgs e) { FillBackground(e); }

        public virtual void DrawOpenCloseButton(CustomDrawNodeButtonEventArgs e)
        {
            FillBackground(e);
            if (!e.Node.HasChildren) return;
            Rectangle b = new Rectangle(e.Bounds.X + (e.Bounds.Width - 9) / 2, e.Bounds.Y + (e.Bounds.Height - 9) / 2, 8, 8);
            e.Graphics.FillRectangle(SystemBrushes.Window, b);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, b);
            e.Graphics.DrawLine(SystemPens.ControlText, b.X + 2, b.Y + 4, b.Right - 2, b.Y + 4);
            if (!e.Expanded) e.Graphics.DrawLine(SystemPens.ControlText, b.X + 4, b.Y + 2, b.X + 4, b.Bottom - 2);
        }

        /// <summary>
        /// The TreeList here never calls this, as it draws no node check boxes. DevExpress draws
        /// them when OptionsView.ShowCheckBoxes is set.
        /// </summary>
        public virtual void DrawNodeCheckBox(CustomDrawNodeCheckBoxEventArgs e)
        {
            FillBackground(e);
            Rectangle b = new Rectangle(e.Bounds.X + (e.Bounds.Width - 13) / 2, e.Bounds.Y + (e.Bounds.Height - 13) / 2, 13, 13);
            ControlPaint.DrawCheckBox(e.Graphics, b, e.CheckState == CheckState.Checked ? ButtonState.Checked : ButtonState.Normal);
        }

        /// <summary>Draws the state image, then the select image, each through DrawNodeImageCore.</summary>
        public virtual void DrawNodeImages(CustomDrawNodeImagesEventArgs e, object stateImageList, object selectImageList)
        {
            if (stateImageList != null) DrawNodeImageCore(e, e.StateRect, e.StateImageLocation, stateImageList, e.StateImageIndex);
            if (selectImageList != null) DrawNodeImageCore(e, e.SelectRect, e.SelectImageLocation, selectImageList, e.SelectImageIndex);
        }

        protected virtual void DrawNodeImageCore(CustomDrawNodeImagesEventArgs e, Rectangle bounds, Point location, object imageList, int imageIndex)
        {
            Image img = ImageCollection.GetImageListImage(imageList, imageIndex);
            if (img != null) e.Graphics.DrawImage(img, location);
        }

        public virtual void DrawNodeCell(CustomDrawNodeCellEventArgs e)
        {
            FillBackground(e);
            Rectangle r = new Rectangle(e.Bounds.X + 2, e.Bounds.Y, Math.Max(0, e.Bounds.Width - 4), e.Bounds.Height);
            using (StringFormat sf = new StringFormat { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap })
                e.Graphics.DrawString(e.CellText ?? "", e.Appearance.Font, e.Cache.GetSolidBrush(e.Appearance.ForeColor.IsEmpty ? SystemColors.WindowText : e.Appearance.ForeColor), r, sf);
        }

        /// <summary>
        /// The TreeList here never calls this, as it draws no preview rows. DevExpress draws them
        /// when OptionsView.ShowPreview is set.
        /// </summary>
        public virtual void DrawNodePreview(CustomDrawNodePreviewEventArgs e)
        {
            FillBackground(e);
            e.Appearance.DrawString(e.Cache, e.PreviewText, e.Bounds);
        }
    }
}
