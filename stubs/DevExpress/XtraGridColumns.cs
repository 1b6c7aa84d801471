// Stand-in for the DevExpress WinForms suite: DevExpress.XtraGrid.Columns (grid columns, their options and the sort
// settings of a view). Written from the callers in CybeRa.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public OptionsColumn()
        {
            AllowEdit = AllowFocus = AllowMove = AllowSize = AllowSort = AllowGroup = AllowMerge = AllowShowHide = AllowIncrementalSearch = ShowInCustomizationForm = ShowCaption = TabStop = true;
        }
        public bool AllowEdit { get; set; }
        public bool ReadOnly { get; set; }
        public bool AllowFocus { get; set; }
        public bool AllowIncrementalSearch { get; set; }
        public bool AllowMove { get; set; }
        public bool AllowSize { get; set; }
        public OptionBoolean AllowSort { get; set; }
        public OptionBoolean AllowGroup { get; set; }
        public OptionBoolean AllowMerge { get; set; }
        public bool AllowShowHide { get; set; }
        public bool ShowInCustomizationForm { get; set; }
        public bool ShowCaption { get; set; }
        public bool FixedWidth { get; set; }
        public bool TabStop { get; set; }
    }

    public class OptionsColumnFilter
    {
        public OptionsColumnFilter() { AllowFilter = AllowAutoFilter = ImmediateUpdateAutoFilter = true; }
        public bool AllowFilter { get; set; }
        public bool AllowAutoFilter { get; set; }
        public bool ImmediateUpdateAutoFilter { get; set; }
    }

    /// <summary>
    /// A column of a view: shows the FieldName property of each row (or, when UnboundType is set or no such property
    /// exists, the value the view's CustomUnboundColumnData supplies). Visible columns are ordered by VisibleIndex.
    /// </summary>
    public class GridColumn
    {
        readonly OptionsColumn optionsColumn = new OptionsColumn();
        readonly OptionsColumnFilter optionsFilter = new OptionsColumnFilter();
        readonly AppearanceObject appearanceCell = new AppearanceObject(), appearanceHeader = new AppearanceObject();
        readonly FormatInfo displayFormat = new FormatInfo(), groupFormat = new FormatInfo();
        string fieldName = "", caption = "";
        int visibleIndex = -1, width = 75, groupIndex = -1;
        internal ColumnView view;

        public GridColumn() { ImageIndex = -1; }

        public ColumnView View { get { return view; } }
        public string Name { get; set; }
        public string FieldName { get { return fieldName; } set { fieldName = value ?? ""; Changed(true); } }
        /// <summary>Header text; an empty caption shows the data source field's caption.</summary>
        public string Caption { get { return caption; } set { caption = value ?? ""; Changed(false); } }
        internal string DisplayCaption { get { return caption.Length > 0 ? caption : view != null ? view.FieldCaption(fieldName) : fieldName; } }
        public string ToolTip { get; set; }
        public int ImageIndex { get; set; }
        public StringAlignment ImageAlignment { get; set; }
        public UnboundColumnType UnboundType { get { return unboundType; } set { unboundType = value; Changed(true); } }
        UnboundColumnType unboundType;
        public RepositoryItem ColumnEdit { get; set; }
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public OptionsColumn OptionsColumn { get { return optionsColumn; } }
        public OptionsColumnFilter OptionsFilter { get { return optionsFilter; } }
        public AppearanceObject AppearanceCell { get { return appearanceCell; } }
        public AppearanceObject AppearanceHeader { get { return appearanceHeader; } }
        public FormatInfo DisplayFormat { get { return displayFormat; } }
        public FormatInfo GroupFormat { get { return groupFormat; } }
        public ColumnGroupInterval GroupInterval { get; set; }
        public int AbsoluteIndex { get { return view == null ? -1 : view.Columns.IndexOf(this); } }

        public bool Visible
        {
            get { return visibleIndex >= 0; }
            set
            {
                if (value == Visible) return;
                visibleIndex = value ? (view == null ? 0 : view.VisibleColumnCount) : -1;
                Changed(false);
            }
        }
        /// <summary>
        /// The value is stored as given, so two columns can share an index or leave gaps, and
        /// VisibleColumnList breaks such ties by AbsoluteIndex. The library instead renumbers the
        /// other visible columns so that their indexes stay consecutive.
        /// </summary>
        public int VisibleIndex { get { return visibleIndex; } set { visibleIndex = value < 0 ? -1 : value; Changed(false); } }
        /// <summary>
        /// This stub only keeps widths at 1 or more. The library's column also has a MinWidth (20
        /// by default), and Width is never set below it.
        /// </summary>
        public int Width { get { return width; } set { width = Math.Max(1, value); Changed(false); } }

        /// <summary>Place among the grouping columns (-1: not grouped).</summary>
        public int GroupIndex { get { return groupIndex; } set { groupIndex = value < 0 ? -1 : value; Changed(true); } }
        public void Group() { if (groupIndex < 0) GroupIndex = view == null ? 0 : view.GroupCount; }
        public void UnGroup() { GroupIndex = -1; }

        /// <summary>Sort order of the column, as kept in the view's SortInfo.</summary>
        public ColumnSortOrder SortOrder
        {
            get { return view == null ? ColumnSortOrder.None : view.SortInfo.GetOrder(this); }
            set { if (view != null) view.SortInfo.SetOrder(this, value); }
        }

        /// <summary>Sizes the column to its widest text.</summary>
        public void BestFit() { if (view != null) view.BestFitColumn(this); }

        void Changed(bool data) { if (view != null) view.OnColumnChanged(this, data); }
        public override string ToString() { return DisplayCaption; }
    }

    public class GridColumnCollection : IEnumerable
    {
        readonly List<GridColumn> list = new List<GridColumn>();
        internal readonly ColumnView View;
        internal GridColumnCollection(ColumnView view) { View = view; }

        public int Count { get { return list.Count; } }
        public GridColumn this[int index] { get { return index >= 0 && index < list.Count ? list[index] : null; } }
        /// <summary>The column showing this field (or, failing that, the column of this name).</summary>
        public GridColumn this[string fieldName] { get { return list.Find(c => c.FieldName == fieldName) ?? list.Find(c => c.Name == fieldName); } }
        public int IndexOf(GridColumn column) { return list.IndexOf(column); }
        public GridColumn Add(GridColumn column)
        {
            if (!list.Contains(column)) { column.view = View; list.Add(column); View.OnColumnChanged(column, true); }
            return column;
        }
        public void AddRange(GridColumn[] columns) { foreach (GridColumn c in columns) Add(c); }
        public void Remove(GridColumn column) { if (list.Remove(column)) { View.SortInfo.SetOrder(column, ColumnSortOrder.None); column.view = null; View.OnColumnChanged(column, true); } }
        public void Clear() { foreach (GridColumn c in list.ToArray()) Remove(c); }
        public IEnumerator GetEnumerator() { return list.ToArray().GetEnumerator(); }
        internal List<GridColumn> ToList() { return new List<GridColumn>(list); }
    }

    /// <summary>A column and the order the view sorts its rows by it.</summary>
    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        public GridColumn Column { get; private set; }
        public ColumnSortOrder SortOrder { get; private set; }
    }

    /// <summary>The sort columns of a view, in order of precedence.</summary>
    public class GridColumnSortInfoCollection : IEnumerable
    {
        readonly List<GridColumnSortInfo> list = new List<GridColumnSortInfo>();
        readonly ColumnView view;
        internal GridColumnSortInfoCollection(ColumnView view) { this.view = view; }

        public int Count { get { return list.Count; } }
        public GridColumnSortInfo this[int index] { get { return list[index]; } }
        public void Add(GridColumnSortInfo info) { Put(info); view.OnSortChanged(); }
        public void Add(GridColumn column, ColumnSortOrder sortOrder) { Add(new GridColumnSortInfo(column, sortOrder)); }
        public void AddRange(GridColumnSortInfo[] infos) { foreach (GridColumnSortInfo i in infos) Put(i); view.OnSortChanged(); }
        public void ClearAndAddRange(GridColumnSortInfo[] infos) { list.Clear(); AddRange(infos); }
        public void Clear() { list.Clear(); view.OnSortChanged(); }
        public IEnumerator GetEnumerator() { return list.ToArray().GetEnumerator(); }

        void Put(GridColumnSortInfo info)
        {
            if (info.Column == null) return;
            list.RemoveAll(i => i.Column == info.Column);
            if (info.SortOrder != ColumnSortOrder.None) list.Add(info);
        }
        internal ColumnSortOrder GetOrder(GridColumn column)
        {
            GridColumnSortInfo i = list.Find(s => s.Column == column);
            return i == null ? ColumnSortOrder.None : i.SortOrder;
        }
        internal void SetOrder(GridColumn column, ColumnSortOrder order)
        {
            if (GetOrder(column) == order) return;
            int at = list.FindIndex(s => s.Column == column);
            list.RemoveAll(s => s.Column == column);
            if (order != ColumnSortOrder.None) list.Insert(at < 0 ? list.Count : at, new GridColumnSortInfo(column, order));
            view.OnSortChanged();
        }
    }
}
