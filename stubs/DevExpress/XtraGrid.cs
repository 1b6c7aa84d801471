// Stand-in for the DevExpress WinForms suite: DevExpress.XtraGrid (the grid control hosting a view of its DataSource's
// rows, summaries, tool-tip info and the grid localizer), built on a WinForms control. Written from the callers in CybeRa.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public enum ColumnGroupInterval { Default, Value, Date, DateRange }

    /// <summary>A summary computed over rows: SummaryType of FieldName's values, shown through DisplayFormat ({0}).</summary>
    public class GridSummaryItem
    {
        public GridSummaryItem() { DisplayFormat = "{0}"; FieldName = ""; }
        public GridSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat) { SummaryType = summaryType; FieldName = fieldName ?? ""; DisplayFormat = displayFormat ?? "{0}"; }
        public SummaryItemType SummaryType { get; set; }
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }
    }

    /// <summary>A summary shown in group rows (ShowInGroupColumnFooter names the column it belongs to, or null).</summary>
    public class GridGroupSummaryItem : GridSummaryItem
    {
        public GridGroupSummaryItem() { }
        public GridGroupSummaryItem(SummaryItemType summaryType, string fieldName, GridColumn showInGroupColumnFooter, string displayFormat)
            : base(summaryType, fieldName, displayFormat) { ShowInGroupColumnFooter = showInGroupColumnFooter; }
        public GridColumn ShowInGroupColumnFooter { get; set; }
    }

    public class GridGroupSummaryItemCollection : CollectionBase
    {
        public GridSummaryItem this[int index] { get { return (GridSummaryItem)List[index]; } }
        public int Add(GridSummaryItem item) { return List.Add(item); }
        public void AddRange(GridSummaryItem[] items) { foreach (GridSummaryItem i in items) List.Add(i); }
    }

    /// <summary>Identifies a tool tip shown for a grid element.</summary>
    public class GridToolTipInfo
    {
        public GridToolTipInfo(BaseView view, object info) { View = view; Info = info; }
        public BaseView View { get; private set; }
        public object Info { get; private set; }
        public override bool Equals(object obj) { GridToolTipInfo o = obj as GridToolTipInfo; return o != null && o.View == View && Equals(o.Info, Info); }
        public override int GetHashCode() { return Info == null ? 0 : Info.GetHashCode(); }
    }

    public class ViewRepositoryCollection : CollectionBase
    {
        readonly GridControl owner;
        internal ViewRepositoryCollection(GridControl owner) { this.owner = owner; }
        public BaseView this[int index] { get { return (BaseView)List[index]; } }
        public int Add(BaseView view) { if (List.Contains(view)) return List.IndexOf(view); view.SetGridControl(owner); return List.Add(view); }
        public void AddRange(BaseView[] views) { foreach (BaseView v in views) Add(v); }
    }

    /// <summary>
    /// Shows the rows of DataSource (a DataTable, DataView, IListSource or IList such as a BindingList or BindingSource)
    /// through its MainView, which draws them and handles the mouse and keyboard.
    /// </summary>
    public class GridControl : Control, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;
        readonly ViewRepositoryCollection viewCollection;
        readonly RepositoryItemCollection repositoryItems = new RepositoryItemCollection();
        readonly UserLookAndFeel lookAndFeel;
        internal readonly VScrollBar VScroll = new VScrollBar();
        internal readonly HScrollBar HScroll = new HScrollBar();
        BaseView mainView;
        object dataSource;
        ToolTipController toolTipController;
        int initCount;

        public GridControl()
        {
            viewCollection = new ViewRepositoryCollection(this);
            lookAndFeel = new UserLookAndFeel(this);
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            BackColor = SystemColors.Window;
            VScroll.Visible = HScroll.Visible = false;
            VScroll.Dock = DockStyle.Right;
            HScroll.Dock = DockStyle.Bottom;
            Controls.Add(VScroll);
            Controls.Add(HScroll);
            VScroll.ValueChanged += delegate { if (mainView != null) mainView.OnScroll(); };
            HScroll.ValueChanged += delegate { if (mainView != null) mainView.OnScroll(); };
            GridLocalizer.ActiveChanged += OnLocalizerChanged;
        }

        void OnLocalizerChanged(object sender, EventArgs e) { Invalidate(); }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                if (mainView == value) return;
                mainView = value;
                if (value != null) { viewCollection.Add(value); value.OnDataSourceChanged(); }
                Invalidate();
            }
        }
        public ViewRepositoryCollection ViewCollection { get { return viewCollection; } }
        public RepositoryItemCollection RepositoryItems { get { return repositoryItems; } }
        public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
        /// <summary>
        /// This is always the main view in this stub, whereas in DevExpress it can be a detail view
        /// that holds the keyboard focus.
        /// </summary>
        public BaseView KeyboardFocusView { get { return mainView; } }

        [AttributeProvider(typeof(IListSource))]
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                if (mainView != null) mainView.OnDataSourceChanged();
            }
        }

        public ToolTipController ToolTipController
        {
            get { return toolTipController; }
            set { if (toolTipController != null) toolTipController.RemoveClientControl(this); toolTipController = value; if (value != null) value.AddClientControl(this); }
        }

        /// <summary>The view at the point (client coordinates): the main view, or null outside the control.</summary>
        public BaseView GetViewAt(Point point) { return ClientRectangle.Contains(point) ? mainView : null; }

        /// <summary>Makes the view read the data source now.</summary>
        public void ForceInitialize() { if (mainView != null) mainView.EnsureData(); }
        /// <summary>Re-reads all rows of the data source.</summary>
        public void RefreshDataSource() { if (mainView != null) mainView.OnDataSourceChanged(); }

        public void BeginInit() { initCount++; }
        public void EndInit() { if (initCount > 0) initCount--; if (initCount == 0 && mainView != null) mainView.EnsureData(); }
        internal bool IsInitializing { get { return initCount > 0; } }

        internal void RunOnUIThread(MethodInvoker action)
        {
            if (IsHandleCreated && InvokeRequired) BeginInvoke(action); else action();
        }

        protected override void OnPaint(PaintEventArgs e) { base.OnPaint(e); if (mainView != null) mainView.Draw(e.Graphics); }
        protected override void OnResize(EventArgs e) { base.OnResize(e); if (mainView != null) mainView.OnResize(); }
        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right: case Keys.PageUp: case Keys.PageDown: case Keys.Home: case Keys.End: return true;
            }
            return base.IsInputKey(keyData);
        }
        protected override void OnMouseDown(MouseEventArgs e) { Focus(); if (mainView != null) mainView.OnMouseDown(e); base.OnMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { if (mainView != null) mainView.OnMouseUp(e); base.OnMouseUp(e); }
        protected override void OnMouseMove(MouseEventArgs e) { if (mainView != null) mainView.OnMouseMove(e); base.OnMouseMove(e); }
        protected override void OnMouseWheel(MouseEventArgs e) { if (mainView != null) mainView.OnMouseWheel(e); base.OnMouseWheel(e); }
        protected override void OnDoubleClick(EventArgs e) { if (mainView != null) mainView.OnDoubleClick(e); base.OnDoubleClick(e); }
        protected override void OnKeyDown(KeyEventArgs e) { if (mainView != null) mainView.OnKeyDown(e); base.OnKeyDown(e); }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing) GridLocalizer.ActiveChanged -= OnLocalizerChanged;
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.XtraGrid.Localization
{
    public enum GridStringId
    {
        GridGroupPanelText,
        GroupIntervalLater, GroupIntervalToday, GroupIntervalYesterday, GroupIntervalThisWeek, GroupIntervalLastWeek, GroupIntervalThisMonth, GroupIntervalOlder
    }

    /// <summary>Supplies the texts the grid shows; set Active to a subclass to translate them.</summary>
    public class GridLocalizer
    {
        static GridLocalizer active;
        public static event EventHandler ActiveChanged;

        public static GridLocalizer Active { get { return active ?? (active = new GridLocalizer()); } set { active = value; } }
        /// <summary>Tells the grids that the texts changed, so that they repaint.</summary>
        public static void RaiseActiveChanged() { if (ActiveChanged != null) ActiveChanged(null, EventArgs.Empty); }

        public virtual string GetLocalizedString(GridStringId id)
        {
            switch (id)
            {
                case GridStringId.GridGroupPanelText: return "Drag a column header here to group by that column";
                case GridStringId.GroupIntervalLater: return "Later";
                case GridStringId.GroupIntervalToday: return "Today";
                case GridStringId.GroupIntervalYesterday: return "Yesterday";
                case GridStringId.GroupIntervalThisWeek: return "Earlier this week";
                case GridStringId.GroupIntervalLastWeek: return "Last week";
                case GridStringId.GroupIntervalThisMonth: return "Earlier this month";
                default: return "Older";
            }
        }
    }
}

// Namespaces named only in using lines of the callers.
namespace DevExpress.XtraGrid.Blending { internal static class NamespacePlaceholder { } }
namespace DevExpress.XtraGrid.Drawing { internal static class NamespacePlaceholder { } }
namespace DevExpress.XtraGrid.Locations { internal static class NamespacePlaceholder { } }
namespace DevExpress.XtraGrid.Views.Base.ViewInfo { internal static class NamespacePlaceholder { } }
namespace DevExpress.XtraGrid.Views.Card { internal static class NamespacePlaceholder { } }
namespace DevExpress.XtraGrid.Views.Layout { internal static class NamespacePlaceholder { } }
namespace DevExpress.XtraGrid.Views.Printing { internal static class NamespacePlaceholder { } }
