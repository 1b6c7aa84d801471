// Stand-in for the DevExpress WinForms suite: DevExpress.XtraGrid.Views.Base (the base views: a view's rows read from
// the grid's data source, filtered, sorted and grouped, with row handles, focus, selection and their events).
// Written from the callers in CybeRa.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Localization;

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowOnlyInEditor }
    public enum ScrollVisibility { Auto, Always, Never }
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }
    public enum GridAnimationType { Default, AnimateAllContent, AnimateFocusedItem, NeverAnimate }

    public class CustomColumnDataEventArgs : EventArgs
    {
        public CustomColumnDataEventArgs(GridColumn column, int listSourceRowIndex, int rowHandle, object value, bool isGetData)
        { Column = column; ListSourceRowIndex = listSourceRowIndex; RowHandle = rowHandle; Value = value; IsGetData = isGetData; }
        public GridColumn Column { get; private set; }
        public int ListSourceRowIndex { get; private set; }
        public int RowHandle { get; private set; }
        public object Value { get; set; }
        public bool IsGetData { get; private set; }
        public bool IsSetData { get { return !IsGetData; } }
    }
    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(GridColumn column, int rowHandle, int listSourceRowIndex, object value, string displayText)
        { Column = column; RowHandle = rowHandle; ListSourceRowIndex = listSourceRowIndex; Value = value; DisplayText = displayText; }
        public GridColumn Column { get; private set; }
        public int RowHandle { get; private set; }
        public int ListSourceRowIndex { get; private set; }
        public object Value { get; private set; }
        public string DisplayText { get; set; }
    }
    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
        public int PrevFocusedRowHandle { get; private set; }
        public int FocusedRowHandle { get; private set; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class FocusedColumnChangedEventArgs : EventArgs
    {
        public FocusedColumnChangedEventArgs(GridColumn prevFocusedColumn, GridColumn focusedColumn) { PrevFocusedColumn = prevFocusedColumn; FocusedColumn = focusedColumn; }
        public GridColumn PrevFocusedColumn { get; private set; }
        public GridColumn FocusedColumn { get; private set; }
    }
    public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object Value { get; private set; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    /// <summary>Paint data of a grid element; Handled stops the default drawing.</summary>
    public class CustomDrawEventArgs : EventArgs
    {
        public CustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance) { Cache = cache; Bounds = bounds; Appearance = appearance; }
        public GraphicsCache Cache { get; private set; }
        public Graphics Graphics { get { return Cache.Graphics; } }
        public Rectangle Bounds { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public bool Handled { get; set; }
    }
    public class RowCellCustomDrawEventArgs : CustomDrawEventArgs
    {
        public RowCellCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, int rowHandle, GridColumn column, object cellValue, string displayText)
            : base(cache, bounds, appearance) { RowHandle = rowHandle; Column = column; CellValue = cellValue; DisplayText = displayText; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object CellValue { get; private set; }
        public string DisplayText { get; set; }
    }
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    /// <summary>Names a cell whose tool tip is shown.</summary>
    public class CellToolTipInfo
    {
        public CellToolTipInfo(int rowHandle, GridColumn column, object cellObject) { RowHandle = rowHandle; Column = column; CellObject = cellObject; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object CellObject { get; private set; }
        public override bool Equals(object obj) { CellToolTipInfo o = obj as CellToolTipInfo; return o != null && o.RowHandle == RowHandle && o.Column == Column && Equals(o.CellObject, CellObject); }
        public override int GetHashCode() { return RowHandle ^ (Column == null ? 0 : Column.GetHashCode()); }
    }

    /// <summary>A view of a grid control: shows the control's data and raises the mouse and keyboard events over it.</summary>
    public abstract class BaseView : Component, ISupportInitialize
    {
        GridControl gridControl;
        int initCount;

        public event MouseEventHandler MouseDown, MouseUp, MouseMove;
        public event EventHandler DoubleClick;
        public event KeyEventHandler KeyDown;

        public string Name { get; set; }
        public string ViewCaption { get; set; }
        public string PaintStyleName { get; set; }
        public BorderStyles BorderStyle { get; set; }
        /// <summary>Images (ImageCollection or ImageList) for column and band headers.</summary>
        public object Images { get; set; }

        public GridControl GridControl
        {
            get { return gridControl; }
            set { if (value == gridControl) return; SetGridControl(value); if (value != null) value.ViewCollection.Add(this); }
        }
        internal void SetGridControl(GridControl control) { gridControl = control; if (control != null && control.MainView == null) control.MainView = this; }
        internal bool IsMain { get { return gridControl != null && gridControl.MainView == this; } }

        public void BeginInit() { initCount++; }
        public void EndInit() { if (initCount > 0) initCount--; if (initCount == 0) EnsureData(); }
        protected bool IsInitializing { get { return initCount > 0 || (gridControl != null && gridControl.IsInitializing); } }

        public void Invalidate() { if (IsMain) gridControl.Invalidate(); }

        internal abstract void OnDataSourceChanged();
        internal abstract void EnsureData();
        internal virtual void Draw(Graphics g) { }
        internal virtual void OnResize() { }
        internal virtual void OnScroll() { }
        internal virtual void OnMouseDown(MouseEventArgs e) { if (MouseDown != null) MouseDown(this, e); }
        internal virtual void OnMouseUp(MouseEventArgs e) { if (MouseUp != null) MouseUp(this, e); }
        internal virtual void OnMouseMove(MouseEventArgs e) { if (MouseMove != null) MouseMove(this, e); }
        internal virtual void OnMouseWheel(MouseEventArgs e) { }
        internal virtual void OnDoubleClick(EventArgs e) { if (DoubleClick != null) DoubleClick(this, e); }
        internal virtual void OnKeyDown(KeyEventArgs e) { if (KeyDown != null) KeyDown(this, e); }
    }

    /// <summary>
    /// A view of rows and columns. Rows come from the grid's data source, pass ActiveFilterCriteria, are grouped by
    /// the columns with a GroupIndex and sorted by SortInfo. Data rows have handles 0, 1, ... in shown order; group rows
    /// have handles -1, -2, ... Focus and selection are kept by handle.
    /// </summary>
    public abstract class ColumnView : BaseView
    {
        internal class GroupRow
        {
            public int Handle, Level, FirstData, DataCount;
            public GridColumn Column;
            public object Key, Value;
            public string Path;
            public List<GroupRow> Children = new List<GroupRow>();
            public GroupRow Parent;
        }

        readonly GridColumnCollection columns;
        readonly GridColumnSortInfoCollection sortInfo;
        readonly GridGroupSummaryItemCollection groupSummary = new GridGroupSummaryItemCollection();
        readonly HashSet<int> selection = new HashSet<int>();
        readonly Dictionary<string, bool> expandedGroups = new Dictionary<string, bool>();
        IList list = new object[0];
        IBindingList bindingList;
        PropertyDescriptorCollection props = new PropertyDescriptorCollection(null);
        int[] rowSource = new int[0];
        List<GroupRow> groups = new List<GroupRow>(), rootGroups = new List<GroupRow>();
        protected List<int> display = new List<int>();
        int focusedHandle = GridControl.InvalidRowHandle, announcedFocus = GridControl.InvalidRowHandle;
        GridColumn focusedColumn;
        CriteriaOperator filter;
        bool filterEnabled, dataDirty = true, building, rebuildAgain, rebuildPending;
        int dataUpdateCount;

        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event FocusedColumnChangedEventHandler FocusedColumnChanged;
        public event SelectionChangedEventHandler SelectionChanged;
        public event CellValueChangedEventHandler CellValueChanged;

        protected ColumnView()
        {
            columns = CreateColumnCollection();
            sortInfo = new GridColumnSortInfoCollection(this);
            GroupFormat = "{0}: [#image]{1} {2}";
        }

        protected virtual GridColumnCollection CreateColumnCollection() { return new GridColumnCollection(this); }
        public GridColumnCollection Columns { get { return columns; } }
        public GridColumnSortInfoCollection SortInfo { get { return sortInfo; } }
        public GridGroupSummaryItemCollection GroupSummary { get { return groupSummary; } }
        /// <summary>Text of group rows: {0} column caption, {1} group value, {2} group summaries.</summary>
        public string GroupFormat { get; set; }

        // ---- columns ----
        internal int VisibleColumnCount { get { int n = 0; foreach (GridColumn c in columns) if (c.Visible) n++; return n; } }
        internal List<GridColumn> GroupedColumns
        {
            get
            {
                List<GridColumn> g = columns.ToList().FindAll(c => c.GroupIndex >= 0);
                g.Sort((a, b) => a.GroupIndex != b.GroupIndex ? a.GroupIndex.CompareTo(b.GroupIndex) : a.AbsoluteIndex.CompareTo(b.AbsoluteIndex));
                return g;
            }
        }
        internal int GroupCount { get { return GroupedColumns.Count; } }
        internal List<GridColumn> VisibleColumnList
        {
            get
            {
                List<GridColumn> v = columns.ToList().FindAll(c => c.Visible);
                v.Sort((a, b) => a.VisibleIndex != b.VisibleIndex ? a.VisibleIndex.CompareTo(b.VisibleIndex) : a.AbsoluteIndex.CompareTo(b.AbsoluteIndex));
                return v;
            }
        }

        internal virtual void OnColumnChanged(GridColumn column, bool data) { if (data) Rebuild(); else LayoutChanged(); }
        internal void OnSortChanged() { Rebuild(); }
        protected virtual void LayoutChanged() { Invalidate(); }

        /// <summary>Replaces the columns with one per property of the data source's rows; their empty captions show the field's.</summary>
        public void PopulateColumns()
        {
            EnsureList();
            columns.Clear();
            int i = 0;
            foreach (PropertyDescriptor pd in props)
            {
                if (!pd.IsBrowsable) continue;
                GridColumn c = new GridColumn();
                c.FieldName = pd.Name;
                c.Name = "col" + pd.Name;
                c.VisibleIndex = i++;
                columns.Add(c);
            }
        }

        /// <summary>Header of a column without a caption: the data source field's caption (a table column's Caption).</summary>
        internal string FieldCaption(string field)
        {
            DataColumn dc = list is DataView ? ((DataView)list).Table.Columns[field] : null;
            PropertyDescriptor pd = props == null ? null : props.Find(field, false);
            return dc != null ? dc.Caption : pd != null ? pd.DisplayName : field;
        }

        // ---- data source ----
        void EnsureList()
        {
            object ds = GridControl == null ? null : GridControl.DataSource;
            IList l = ds as IList;
            if (l == null && ds is IListSource) l = ((IListSource)ds).GetList();
            if (l == null && ds is IEnumerable && !(ds is string)) { ArrayList a = new ArrayList(); foreach (object o in (IEnumerable)ds) a.Add(o); l = a; }
            if (l == null) l = new object[0];
            // a data set bound without a member shows its first table
            System.Data.DataViewManager dvm = (l is BindingSource ? ((BindingSource)l).List : l) as System.Data.DataViewManager;
            if (dvm != null && dvm.DataSet != null && dvm.DataSet.Tables.Count > 0) l = dvm.DataSet.Tables[0].DefaultView;
            if (l != list)
            {
                if (bindingList != null) bindingList.ListChanged -= OnListChanged;
                list = l;
                bindingList = l as IBindingList;
                if (bindingList != null) bindingList.ListChanged += OnListChanged;
            }
            props = ListBindingHelper.GetListItemProperties(list);
        }

        /// <summary>A change of the list is read when the rows are next needed, or soon after on the UI thread.</summary>
        void OnListChanged(object sender, ListChangedEventArgs e)
        {
            dataDirty = true;
            if (GridControl == null || rebuildPending || !GridControl.IsHandleCreated) return;
            rebuildPending = true;
            GridControl.BeginInvoke(new MethodInvoker(delegate { rebuildPending = false; EnsureData(); }));
        }

        internal override void OnDataSourceChanged()
        {
            if (!IsMain) return;
            EnsureList();
            // a view without columns shows a column per field of its data source, as the grid's AutoPopulateColumns does
            if (columns.Count == 0) PopulateColumns();
            dataDirty = true;
            if (selection.Count > 0) { selection.Clear(); RaiseSelectionChanged(); }
            Rebuild();
        }

        internal override void EnsureData() { if (dataDirty && !building) Rebuild(); }

        public void BeginDataUpdate() { dataUpdateCount++; }
        protected bool InDataUpdate { get { return dataUpdateCount > 0; } }
        public void EndDataUpdate() { if (dataUpdateCount > 0) dataUpdateCount--; Rebuild(); }

        // ---- values ----
        PropertyDescriptor Property(GridColumn c) { return c == null || c.FieldName.Length == 0 ? null : props.Find(c.FieldName, false); }
        bool IsUnbound(GridColumn c) { return c.UnboundType != UnboundColumnType.Bound || Property(c) == null; }

        /// <summary>List index of a row handle (-1 for group rows and invalid handles). While the rows are being ordered, handles are list indexes.</summary>
        public int GetDataSourceRowIndex(int rowHandle)
        {
            if (building) return rowHandle >= 0 && rowHandle < list.Count ? rowHandle : -1;
            EnsureData();
            return rowHandle >= 0 && rowHandle < rowSource.Length ? rowSource[rowHandle] : -1;
        }
        int HandleOfSource(int source) { return building ? source : Array.IndexOf(rowSource, source); }

        internal object GetListSourceValue(int source, GridColumn column) { return GetListSourceValue(source, column, GridControl.InvalidRowHandle); }
        object GetListSourceValue(int source, GridColumn column, int rowHandle)
        {
            if (source < 0 || source >= list.Count || column == null) return null;
            if (IsUnbound(column))
            {
                if (CustomUnboundColumnData == null) return null;
                CustomColumnDataEventArgs e = new CustomColumnDataEventArgs(column, source, rowHandle == GridControl.InvalidRowHandle ? HandleOfSource(source) : rowHandle, null, true);
                CustomUnboundColumnData(this, e);
                return e.Value;
            }
            return Property(column).GetValue(list[source]);
        }
        object GetListSourceValue(int source, string fieldName)
        {
            GridColumn c = columns[fieldName];
            if (c != null) return GetListSourceValue(source, c);
            PropertyDescriptor pd = props.Find(fieldName, false);
            return pd == null || source < 0 || source >= list.Count ? null : pd.GetValue(list[source]);
        }

        public object GetRowCellValue(int rowHandle, GridColumn column) { return GetListSourceValue(GetDataSourceRowIndex(rowHandle), column, rowHandle); }
        public object GetRowCellValue(int rowHandle, string fieldName) { return GetListSourceValue(GetDataSourceRowIndex(rowHandle), fieldName); }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            int source = GetDataSourceRowIndex(rowHandle);
            if (source < 0 || column == null) return;
            if (IsUnbound(column))
            {
                if (CustomUnboundColumnData != null) CustomUnboundColumnData(this, new CustomColumnDataEventArgs(column, source, rowHandle, value, false));
            }
            else
            {
                object item = list[source];
                PropertyDescriptor pd = Property(column);
                if (value != null && !(value is DBNull) && !pd.PropertyType.IsInstanceOfType(value))
                {
                    Type t = Nullable.GetUnderlyingType(pd.PropertyType) ?? pd.PropertyType;
                    try { value = Convert.ChangeType(value, t, CultureInfo.CurrentCulture); } catch { }
                }
                if (value == null && item is DataRowView) value = DBNull.Value;
                pd.SetValue(item, value);
                IEditableObject ed = item as IEditableObject;
                if (ed != null) ed.EndEdit();
            }
            if (CellValueChanged != null) CellValueChanged(this, new CellValueChangedEventArgs(rowHandle, column, value));
            Invalidate();
        }
        public void SetRowCellValue(int rowHandle, string fieldName, object value) { SetRowCellValue(rowHandle, columns[fieldName], value); }

        /// <summary>The text a cell shows: the column editor's or display format's text of the value, as CustomColumnDisplayText leaves it.</summary>
        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            int source = GetDataSourceRowIndex(rowHandle);
            object value = GetListSourceValue(source, column, rowHandle);
            return DisplayText(column, rowHandle, source, value);
        }
        internal string DisplayText(GridColumn column, int rowHandle, int source, object value)
        {
            if (column == null) return "";
            string text = column.ColumnEdit != null ? column.ColumnEdit.GetDisplayText(value)
                : value is Image ? "" : column.DisplayFormat.GetDisplayText(value);
            if (CustomColumnDisplayText != null)
            {
                CustomColumnDisplayTextEventArgs e = new CustomColumnDisplayTextEventArgs(column, rowHandle, source, value, text);
                CustomColumnDisplayText(this, e);
                text = e.DisplayText;
            }
            return text ?? "";
        }

        /// <summary>The list object of a data row (a DataRowView for tables), or null.</summary>
        public object GetRow(int rowHandle) { int s = GetDataSourceRowIndex(rowHandle); return s < 0 ? null : list[s]; }
        public DataRow GetDataRow(int rowHandle)
        {
            object o = GetRow(rowHandle);
            return o is DataRowView ? ((DataRowView)o).Row : o as DataRow;
        }
        public object GetFocusedRow() { return GetRow(FocusedRowHandle); }
        public object FocusedValue { get { return GetRowCellValue(FocusedRowHandle, FocusedColumn); } }

        /// <summary>Number of data rows that pass the filter.</summary>
        public int RowCount { get { EnsureData(); return rowSource.Length; } }
        public bool IsGroupRow(int rowHandle) { return rowHandle < 0 && rowHandle != GridControl.InvalidRowHandle && -rowHandle - 1 < groups.Count; }
        internal bool IsDataRow(int rowHandle) { return rowHandle >= 0 && rowHandle < rowSource.Length; }
        internal bool IsValidRowHandle(int rowHandle) { return IsDataRow(rowHandle) || IsGroupRow(rowHandle); }
        internal GroupRow Group(int rowHandle) { return IsGroupRow(rowHandle) ? groups[-rowHandle - 1] : null; }

        /// <summary>Group rows: their nesting level (0 outermost); data rows: the number of grouping columns.</summary>
        public int GetRowLevel(int rowHandle)
        {
            GroupRow g = Group(rowHandle);
            return g != null ? g.Level : rootGroups.Count > 0 ? GroupCount : 0;
        }

        // ---- filter ----
        public CriteriaOperator ActiveFilterCriteria { get { return filter; } set { filter = value; filterEnabled = value != null; dataDirty = true; Rebuild(); } }
        public bool ActiveFilterEnabled { get { return filterEnabled; } set { filterEnabled = value; dataDirty = true; Rebuild(); } }

        // ---- building the rows ----
        static readonly CompareInfo compare = CultureInfo.CurrentCulture.CompareInfo;
        internal static int CompareValues(object a, object b)
        {
            if (a is DBNull) a = null;
            if (b is DBNull) b = null;
            if (a == null || b == null) return a == null ? (b == null ? 0 : -1) : 1;
            if (a is string && b is string) return compare.Compare((string)a, (string)b, CompareOptions.IgnoreCase);
            if (a.GetType() == b.GetType() && a is IComparable) return ((IComparable)a).CompareTo(b);
            try { return Convert.ToDouble(a).CompareTo(Convert.ToDouble(b)); }
            catch { return compare.Compare(a.ToString(), b.ToString()); }
        }

        /// <summary>The group a value falls into: itself, its day, or (DateRange) the start of its relative date range.</summary>
        internal static object GroupKey(GridColumn column, object value)
        {
            if (!(value is DateTime)) return value;
            DateTime d = (DateTime)value;
            if (column.GroupInterval == ColumnGroupInterval.Date) return d.Date;
            if (column.GroupInterval != ColumnGroupInterval.DateRange) return value;
            foreach (KeyValuePair<DateTime, GridStringId> r in DateRanges()) if (d >= r.Key) return r.Key;
            return DateTime.MinValue;
        }
        /// <summary>Starts of the relative date ranges, latest first: later, today, yesterday, this week, last week, this month, older.</summary>
        static List<KeyValuePair<DateTime, GridStringId>> DateRanges()
        {
            DateTime today = DateTime.Today;
            DateTime week = today.AddDays(-(((int)today.DayOfWeek - (int)CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek + 7) % 7));
            List<KeyValuePair<DateTime, GridStringId>> l = new List<KeyValuePair<DateTime, GridStringId>>();
            l.Add(new KeyValuePair<DateTime, GridStringId>(today.AddDays(1), GridStringId.GroupIntervalLater));
            l.Add(new KeyValuePair<DateTime, GridStringId>(today, GridStringId.GroupIntervalToday));
            l.Add(new KeyValuePair<DateTime, GridStringId>(today.AddDays(-1), GridStringId.GroupIntervalYesterday));
            l.Add(new KeyValuePair<DateTime, GridStringId>(week, GridStringId.GroupIntervalThisWeek));
            l.Add(new KeyValuePair<DateTime, GridStringId>(week.AddDays(-7), GridStringId.GroupIntervalLastWeek));
            l.Add(new KeyValuePair<DateTime, GridStringId>(new DateTime(today.Year, today.Month, 1), GridStringId.GroupIntervalThisMonth));
            l.Add(new KeyValuePair<DateTime, GridStringId>(DateTime.MinValue, GridStringId.GroupIntervalOlder));
            return l;
        }
        internal static string GroupKeyText(GridColumn column, object key)
        {
            if (column.GroupInterval != ColumnGroupInterval.DateRange || !(key is DateTime)) return null;
            foreach (KeyValuePair<DateTime, GridStringId> r in DateRanges()) if (r.Key == (DateTime)key) return GridLocalizer.Active.GetLocalizedString(r.Value);
            return null;
        }

        /// <summary>Reads the data source again and orders its rows; keeps the focused handle number where it still exists.</summary>
        internal void Rebuild()
        {
            if (!IsMain || IsInitializing || dataUpdateCount > 0) { dataDirty = true; return; }
            if (building) { rebuildAgain = true; return; }
            int oldFocus = focusedHandle;
            do
            {
                rebuildAgain = false;
                dataDirty = false;
                building = true;
                try { Build(); }
                finally { building = false; }
            } while (rebuildAgain);

            selection.RemoveWhere(h => !IsValidRowHandle(h));
            int focus = ValidHandle(oldFocus);
            focusedHandle = focus;
            if (focus != GridControl.InvalidRowHandle) ExpandTo(focus);
            bool select = MultiSelectEnabled && selection.Count == 0 && focus != GridControl.InvalidRowHandle && !IsValidRowHandle(announcedFocus);
            if (select) selection.Add(focus);
            OnRowsChanged();
            AnnounceFocus();
            if (select) RaiseSelectionChanged();
        }

        /// <summary>Raises FocusedRowChanged when the focus differs from the one last reported.</summary>
        void AnnounceFocus()
        {
            if (focusedHandle == announcedFocus) return;
            int prev = announcedFocus;
            announcedFocus = focusedHandle;
            // the focused row is the current one of a bound BindingSource, as the grid follows its currency manager
            BindingSource current = GridControl == null ? null : GridControl.DataSource as BindingSource;
            // This stub only pushes focus to the BindingSource. A change of its Position made
            // elsewhere does not move the focused row here, whereas the library's grid follows the
            // currency manager both ways.
            if (current != null && IsDataRow(focusedHandle)) current.Position = rowSource[focusedHandle];
            if (FocusedRowChanged != null) FocusedRowChanged(this, new FocusedRowChangedEventArgs(prev, focusedHandle));
        }

        /// <summary>The handle itself when valid; else the last data row for a handle past the end, or the first shown row.</summary>
        int ValidHandle(int rowHandle)
        {
            if (IsValidRowHandle(rowHandle)) return rowHandle;
            if (rowHandle >= 0 && rowSource.Length > 0) return rowSource.Length - 1;
            return display.Count > 0 ? display[0] : GridControl.InvalidRowHandle;
        }

        void Build()
        {
            EnsureList();
            List<int> rows = new List<int>(list.Count);
            for (int i = 0; i < list.Count; i++)
                if (!filterEnabled || filter == null || filter.Fit(f => GetListSourceValue(i, f))) rows.Add(i);

            List<GridColumn> groupCols = GroupedColumns;
            List<KeyValuePair<GridColumn, bool>> keys = new List<KeyValuePair<GridColumn, bool>>();
            foreach (GridColumn c in groupCols) keys.Add(new KeyValuePair<GridColumn, bool>(c, c.SortOrder != ColumnSortOrder.Descending));
            foreach (GridColumnSortInfo s in sortInfo) if (!groupCols.Contains(s.Column) && s.Column.view == this) keys.Add(new KeyValuePair<GridColumn, bool>(s.Column, s.SortOrder == ColumnSortOrder.Ascending));
            if (keys.Count > 0)
            {
                Dictionary<int, object[]> cache = new Dictionary<int, object[]>();
                foreach (int r in rows)
                {
                    object[] v = new object[keys.Count];
                    for (int k = 0; k < keys.Count; k++)
                    {
                        v[k] = GetListSourceValue(r, keys[k].Key);
                        if (k < groupCols.Count) v[k] = GroupKey(keys[k].Key, v[k]);
                    }
                    cache[r] = v;
                }
                rows.Sort((a, b) =>
                {
                    for (int k = 0; k < keys.Count; k++)
                    {
                        int c = CompareValues(cache[a][k], cache[b][k]);
                        if (c != 0) return keys[k].Value ? c : -c;
                    }
                    return a.CompareTo(b);
                });
            }
            rowSource = rows.ToArray();

            groups = new List<GroupRow>();
            rootGroups = new List<GroupRow>();
            if (groupCols.Count > 0) BuildGroups(rootGroups, null, 0, 0, rowSource.Length, groupCols);
            BuildDisplay();
        }

        void BuildGroups(List<GroupRow> into, GroupRow parent, int level, int from, int to, List<GridColumn> groupCols)
        {
            GridColumn col = groupCols[level];
            int start = from;
            while (start < to)
            {
                object value = GetListSourceValue(rowSource[start], col), key = GroupKey(col, value);
                int end = start + 1;
                while (end < to && CompareValues(GroupKey(col, GetListSourceValue(rowSource[end], col)), key) == 0) end++;
                GroupRow g = new GroupRow { Level = level, Column = col, Key = key, Value = value, FirstData = start, DataCount = end - start, Parent = parent };
                g.Path = (parent == null ? "" : parent.Path + "\u0001") + Convert.ToString(key, CultureInfo.InvariantCulture);
                groups.Add(g);
                g.Handle = -groups.Count;
                into.Add(g);
                if (level + 1 < groupCols.Count) BuildGroups(g.Children, g, level + 1, start, end, groupCols);
                start = end;
            }
        }

        void BuildDisplay()
        {
            display = new List<int>(rowSource.Length + groups.Count);
            if (rootGroups.Count == 0) { for (int i = 0; i < rowSource.Length; i++) display.Add(i); return; }
            foreach (GroupRow g in rootGroups) AddGroup(g);
        }
        void AddGroup(GroupRow g)
        {
            display.Add(g.Handle);
            if (!GetRowExpanded(g.Handle)) return;
            if (g.Children.Count > 0) foreach (GroupRow c in g.Children) AddGroup(c);
            else for (int i = g.FirstData; i < g.FirstData + g.DataCount; i++) display.Add(i);
        }

        internal string GroupRowText(int rowHandle)
        {
            GroupRow g = Group(rowHandle);
            if (g == null) return "";
            string value = GroupKeyText(g.Column, g.Key)
                ?? (g.Column.GroupFormat.FormatString != null && g.Column.GroupFormat.FormatString.Length > 0 ? g.Column.GroupFormat.GetDisplayText(g.Value) : DisplayText(g.Column, rowHandle, -1, g.Value));
            List<string> sums = new List<string>();
            // This stub shows only Count items, so Sum, Average, Min, Max and custom summary items
            // add no text to the group row. The library computes and shows them.
            foreach (GridSummaryItem s in groupSummary)
                if (s.SummaryType == SummaryItemType.Count) sums.Add(string.Format(s.DisplayFormat ?? "{0}", g.DataCount));
            // This stub removes the [#image] tag and draws no image. In the library the tag marks
            // where the grouping column's header image appears.
            string format = (GroupFormat ?? "{1}").Replace("[#image]", "");
            return string.Format(format, g.Column.DisplayCaption, value, string.Join(", ", sums.ToArray())).Trim();
        }

        // ---- groups ----
        internal bool GetRowExpanded(int rowHandle)
        {
            GroupRow g = Group(rowHandle);
            bool e;
            return g != null && expandedGroups.TryGetValue(g.Path, out e) && e;
        }
        public void SetRowExpanded(int rowHandle, bool expanded)
        {
            GroupRow g = Group(rowHandle);
            if (g == null) return;
            expandedGroups[g.Path] = expanded;
            if (!expanded && IsDataRow(focusedHandle) && focusedHandle >= g.FirstData && focusedHandle < g.FirstData + g.DataCount) FocusedRowHandle = rowHandle;
            BuildDisplay();
            OnRowsChanged();
        }
        public void ExpandAllGroups() { EnsureData(); foreach (GroupRow g in groups) expandedGroups[g.Path] = true; BuildDisplay(); OnRowsChanged(); }
        public void CollapseAllGroups()
        {
            EnsureData();
            foreach (GroupRow g in groups) expandedGroups[g.Path] = false;
            if (IsDataRow(focusedHandle) || (IsGroupRow(focusedHandle) && Group(focusedHandle).Parent != null))
            {
                GroupRow top = Group(focusedHandle);
                if (top == null) foreach (GroupRow g in rootGroups) if (focusedHandle >= g.FirstData && focusedHandle < g.FirstData + g.DataCount) top = g;
                while (top != null && top.Parent != null) top = top.Parent;
                if (top != null) FocusedRowHandle = top.Handle;
            }
            BuildDisplay();
            OnRowsChanged();
        }
        void ExpandTo(int rowHandle)
        {
            GroupRow g = Group(rowHandle);
            g = g != null ? g.Parent : null;
            if (IsDataRow(rowHandle)) foreach (GroupRow c in groups) if (c.Children.Count == 0 && rowHandle >= c.FirstData && rowHandle < c.FirstData + c.DataCount) g = c;
            bool changed = false;
            for (; g != null; g = g.Parent) if (!GetRowExpanded(g.Handle)) { expandedGroups[g.Path] = true; changed = true; }
            if (changed) BuildDisplay();
        }

        /// <summary>Called after the shown rows changed.</summary>
        protected virtual void OnRowsChanged() { Invalidate(); }

        // ---- focus ----
        public int FocusedRowHandle { get { EnsureData(); return focusedHandle; } set { SetFocus(value, true); } }

        /// <summary>Moves the focus; with multi-selection and resetSelection, the focused row becomes the only selected row.</summary>
        internal void SetFocus(int rowHandle, bool resetSelection)
        {
            // Within BeginDataUpdate/EndDataUpdate the handle is kept as given and checked against the new rows at the end.
            if (dataUpdateCount > 0) { focusedHandle = rowHandle; return; }
            EnsureData();
            rowHandle = ValidHandle(rowHandle);
            if (rowHandle == focusedHandle) return;
            OnFocusedRowChanging();
            focusedHandle = rowHandle;
            if (rowHandle != GridControl.InvalidRowHandle) ExpandTo(rowHandle);
            OnRowsChanged();
            AnnounceFocus();
            if (resetSelection && MultiSelectEnabled) SetSelection(rowHandle);
        }
        protected virtual void OnFocusedRowChanging() { }

        /// <summary>The focused column (by default the first visible column that can take focus).</summary>
        public GridColumn FocusedColumn
        {
            get
            {
                if (focusedColumn != null && focusedColumn.Visible && focusedColumn.view == this) return focusedColumn;
                foreach (GridColumn c in VisibleColumnList) if (c.OptionsColumn.AllowFocus) return c;
                return null;
            }
            set
            {
                GridColumn old = FocusedColumn;
                focusedColumn = value;
                if (FocusedColumn == old) return;
                OnFocusedRowChanging();
                Invalidate();
                if (FocusedColumnChanged != null) FocusedColumnChanged(this, new FocusedColumnChangedEventArgs(old, FocusedColumn));
            }
        }

        // ---- selection ----
        protected abstract bool MultiSelectEnabled { get; }

        /// <summary>Selected row handles in shown order (without multi-selection: the focused row).</summary>
        public int[] GetSelectedRows()
        {
            EnsureData();
            if (!MultiSelectEnabled) return IsValidRowHandle(focusedHandle) ? new int[] { focusedHandle } : new int[0];
            List<int> l = new List<int>(selection);
            l.Sort((a, b) => Order(a).CompareTo(Order(b)));
            return l.ToArray();
        }
        int Order(int handle) { int i = display.IndexOf(handle); return i >= 0 ? i : handle >= 0 ? handle : int.MaxValue; }
        public int SelectedRowsCount { get { return GetSelectedRows().Length; } }
        internal bool IsRowSelected(int rowHandle) { return MultiSelectEnabled ? selection.Contains(rowHandle) : rowHandle == focusedHandle && IsValidRowHandle(rowHandle); }

        public void SelectRow(int rowHandle)
        {
            if (!IsValidRowHandle(rowHandle)) return;
            if (!MultiSelectEnabled) { FocusedRowHandle = rowHandle; return; }
            if (selection.Add(rowHandle)) { Invalidate(); RaiseSelectionChanged(); }
        }
        public void UnselectRow(int rowHandle) { if (selection.Remove(rowHandle)) { Invalidate(); RaiseSelectionChanged(); } }
        public void ClearSelection() { if (selection.Count == 0) return; selection.Clear(); Invalidate(); RaiseSelectionChanged(); }
        /// <summary>
        /// This stub makes SelectAll internal and a no-op without multi-selection. The library's
        /// ColumnView exposes SelectAll publicly.
        /// </summary>
        internal void SelectAll() { if (!MultiSelectEnabled) return; foreach (int h in display) selection.Add(h); Invalidate(); RaiseSelectionChanged(); }
        internal void SelectRange(int fromHandle, int toHandle, bool keep)
        {
            if (!keep) selection.Clear();
            int a = display.IndexOf(fromHandle), b = display.IndexOf(toHandle);
            if (a < 0) a = b;
            for (int i = Math.Min(a, b); i <= Math.Max(a, b) && i >= 0; i++) selection.Add(display[i]);
            Invalidate();
            RaiseSelectionChanged();
        }
        internal void SetSelection(int rowHandle)
        {
            if (selection.Count == 1 && selection.Contains(rowHandle)) return;
            selection.Clear();
            if (IsValidRowHandle(rowHandle)) selection.Add(rowHandle);
            Invalidate();
            RaiseSelectionChanged();
        }
        void RaiseSelectionChanged() { if (SelectionChanged != null) SelectionChanged(this, new SelectionChangedEventArgs()); }

        /// <summary>Removes the selected data rows from the data source.</summary>
        public void DeleteSelectedRows()
        {
            List<int> sources = new List<int>();
            foreach (int h in GetSelectedRows()) { int s = GetDataSourceRowIndex(h); if (s >= 0) sources.Add(s); }
            sources.Sort();
            BeginDataUpdate();
            try
            {
                for (int i = sources.Count - 1; i >= 0; i--)
                {
                    object item = list[sources[i]];
                    if (item is DataRowView) ((DataRowView)item).Delete();
                    else if (!list.IsReadOnly && !list.IsFixedSize) list.RemoveAt(sources[i]);
                }
                selection.Clear();
                dataDirty = true;
            }
            finally { EndDataUpdate(); }
            RaiseSelectionChanged();
        }

        /// <summary>Widest text of the column (caption and shown cells).</summary>
        internal abstract void BestFitColumn(GridColumn column);
    }
}
