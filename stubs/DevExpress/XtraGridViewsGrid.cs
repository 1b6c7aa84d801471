// Stand-in for the DevExpress WinForms suite: DevExpress.XtraGrid.Views.Grid (the grid view: draws the rows of its
// grid control with headers, group rows, indicator and preview, handles mouse and keyboard, edits cells in place) and
// .Views.Grid.ViewInfo (hit information). Written from the callers in CybeRa.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    /// <summary>
    /// What a point of a grid view is over. RowCell: a data cell that can be edited in place; Row: any other part of a
    /// data row; GroupRow: a group row; RowIndicator: the indicator beside a row; Column: a column header.
    /// </summary>
    public enum GridHitTest { None, EmptyRow, GroupPanel, Column, ColumnEdge, Band, RowIndicator, Row, RowCell, RowPreview, GroupRow, FooterRow }

    public class GridHitInfo
    {
        public GridHitInfo() { RowHandle = GridControl.InvalidRowHandle; }
        public GridHitTest HitTest { get; internal set; }
        public int RowHandle { get; internal set; }
        public GridColumn Column { get; internal set; }
        public Point HitPoint { get; internal set; }
        public bool InRow { get { return HitTest == GridHitTest.Row || HitTest == GridHitTest.RowCell || HitTest == GridHitTest.RowPreview || HitTest == GridHitTest.RowIndicator || HitTest == GridHitTest.GroupRow; } }
        public bool InRowCell { get { return (HitTest == GridHitTest.Row || HitTest == GridHitTest.RowCell) && Column != null; } }
        public bool InGroupRow { get { return HitTest == GridHitTest.GroupRow; } }
        public bool InColumn { get { return HitTest == GridHitTest.Column || HitTest == GridHitTest.ColumnEdge; } }
        public bool IsValid { get { return HitTest != GridHitTest.None; } }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { CellFocus, RowFocus, None }
    public enum GroupFooterShowMode { Hidden, VisibleIfExpanded, VisibleAlways }

    public class GridOptionsView
    {
        public GridOptionsView()
        {
            ShowGroupPanel = ShowIndicator = ShowColumnHeaders = ShowHorzLines = ShowVertLines = ColumnAutoWidth = ShowBands = ShowDetailButtons = ShowPreviewLines = ShowGroupExpandCollapseButtons = true;
        }
        public bool ShowGroupPanel { get; set; }
        public bool ShowIndicator { get; set; }
        public bool ShowColumnHeaders { get; set; }
        public bool ShowHorzLines { get; set; }
        public bool ShowVertLines { get; set; }
        public bool ShowBands { get; set; }
        public bool ColumnAutoWidth { get; set; }
        public bool ShowDetailButtons { get; set; }
        public bool ShowGroupedColumns { get; set; }
        public bool ShowGroupExpandCollapseButtons { get; set; }
        public bool ShowPreview { get; set; }
        public bool ShowPreviewLines { get; set; }
        public bool AutoCalcPreviewLineCount { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public GridAnimationType AnimationType { get; set; }
    }
    public class GridOptionsBehavior
    {
        public GridOptionsBehavior() { Editable = AllowAddRows = AllowDeleteRows = true; }
        public bool Editable { get; set; }
        public DevExpress.Utils.OptionBoolean AllowAddRows { get; set; }
        public DevExpress.Utils.OptionBoolean AllowDeleteRows { get; set; }
        public bool KeepFocusedRowOnUpdate { get; set; }
    }
    public class GridOptionsSelection
    {
        public GridOptionsSelection() { EnableAppearanceFocusedCell = EnableAppearanceFocusedRow = EnableAppearanceHideSelection = UseIndicatorForSelection = true; }
        public bool MultiSelect { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; }
        public bool EnableAppearanceFocusedRow { get; set; }
        public bool EnableAppearanceHideSelection { get; set; }
        public bool UseIndicatorForSelection { get; set; }
    }
    public class GridOptionsCustomization
    {
        public GridOptionsCustomization() { AllowColumnMoving = AllowColumnResizing = AllowFilter = AllowGroup = AllowSort = AllowQuickHideColumns = ShowBandsInCustomizationForm = true; }
        public bool AllowColumnMoving { get; set; }
        public bool AllowColumnResizing { get; set; }
        public bool AllowFilter { get; set; }
        public bool AllowGroup { get; set; }
        public bool AllowSort { get; set; }
        public bool AllowQuickHideColumns { get; set; }
        public bool ShowBandsInCustomizationForm { get; set; }
    }
    /// <summary>
    /// None of these options has any effect here, because this view opens no column, footer or
    /// group panel menu on a right-click. DevExpress shows those menus when these options enable
    /// them.
    /// </summary>
    public class GridOptionsMenu
    {
        public GridOptionsMenu() { EnableColumnMenu = EnableFooterMenu = EnableGroupPanelMenu = ShowDateTimeGroupIntervalItems = ShowGroupSortSummaryItems = true; }
        public bool EnableColumnMenu { get; set; }
        public bool EnableFooterMenu { get; set; }
        public bool EnableGroupPanelMenu { get; set; }
        public bool ShowDateTimeGroupIntervalItems { get; set; }
        public bool ShowGroupSortSummaryItems { get; set; }
    }
    public class GridOptionsFilter
    {
        public GridOptionsFilter() { AllowFilterEditor = AllowColumnMRUFilterList = AllowMRUFilterList = true; }
        public bool AllowFilterEditor { get; set; }
        public bool AllowColumnMRUFilterList { get; set; }
        public bool AllowMRUFilterList { get; set; }
    }
    /// <summary>
    /// Both options are only stored. This view shows no hints, while DevExpress uses these options
    /// to show a hint with the full text of a cut-off cell or column header.
    /// </summary>
    public class GridOptionsHint
    {
        public GridOptionsHint() { ShowCellHints = ShowColumnHeaderHints = true; }
        public bool ShowCellHints { get; set; }
        public bool ShowColumnHeaderHints { get; set; }
    }
    /// <summary>
    /// These options are only stored. This view draws no master-detail rows, detail tabs or zoomed
    /// details, which these options control in DevExpress.
    /// </summary>
    public class GridOptionsDetail
    {
        public GridOptionsDetail() { AllowZoomDetail = EnableMasterViewMode = ShowDetailTabs = true; }
        public bool AllowZoomDetail { get; set; }
        public bool EnableMasterViewMode { get; set; }
        public bool ShowDetailTabs { get; set; }
        public bool SmartDetailExpand { get; set; }
    }
    /// <summary>
    /// These options are only stored. This view has no find panel, unlike DevExpress, where these
    /// options show and tune the find panel.
    /// </summary>
    public class GridOptionsFind
    {
        public bool AlwaysVisible { get; set; }
        public int FindDelay { get; set; }
        public FindMode FindMode { get; set; }
        public bool ShowCloseButton { get; set; }
    }
    /// <summary>
    /// UseTabKey starts false here, and OnKeyDown never handles Tab. In DevExpress it starts true,
    /// and Tab and Shift+Tab move the focus to the next or previous cell.
    /// </summary>
    public class GridOptionsNavigation { public bool UseTabKey { get; set; } }
    public class OptionsColumnLayout { public OptionsColumnLayout() { RemoveOldColumns = true; } public bool RemoveOldColumns { get; set; } public bool StoreAllOptions { get; set; } }
    public class GridOptionsLayout { readonly OptionsColumnLayout columns = new OptionsColumnLayout(); public OptionsColumnLayout Columns { get { return columns; } } }

    /// <summary>Appearances of the view's elements; set colors and fonts override the defaults.</summary>
    public class GridViewAppearances
    {
        public GridViewAppearances()
        {
            Row = new AppearanceObject(); EvenRow = new AppearanceObject(); OddRow = new AppearanceObject(); FocusedRow = new AppearanceObject();
            FocusedCell = new AppearanceObject(); SelectedRow = new AppearanceObject(); HideSelectionRow = new AppearanceObject(); RowSeparator = new AppearanceObject();
            Preview = new AppearanceObject(); GroupRow = new AppearanceObject(); Empty = new AppearanceObject(); HeaderPanel = new AppearanceObject(); GroupPanel = new AppearanceObject();
        }
        public AppearanceObject Row { get; private set; }
        public AppearanceObject EvenRow { get; private set; }
        public AppearanceObject OddRow { get; private set; }
        public AppearanceObject FocusedRow { get; private set; }
        public AppearanceObject FocusedCell { get; private set; }
        public AppearanceObject SelectedRow { get; private set; }
        public AppearanceObject HideSelectionRow { get; private set; }
        public AppearanceObject RowSeparator { get; private set; }
        public AppearanceObject Preview { get; private set; }
        public AppearanceObject GroupRow { get; private set; }
        public AppearanceObject Empty { get; private set; }
        public AppearanceObject HeaderPanel { get; private set; }
        public AppearanceObject GroupPanel { get; private set; }
    }

    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance) { RowHandle = rowHandle; Appearance = appearance; }
        public int RowHandle { get; private set; }
        public AppearanceObject Appearance { get; private set; }
    }
    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, object cellValue, AppearanceObject appearance) { RowHandle = rowHandle; Column = column; CellValue = cellValue; Appearance = appearance; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object CellValue { get; private set; }
        public AppearanceObject Appearance { get; private set; }
    }
    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    /// <summary>What the row indicator shows: DisplayText and the image (0: the focused-row arrow, -1: none).</summary>
    public class IndicatorObjectInfoArgs
    {
        public bool IsRowIndicator { get; internal set; }
        public string DisplayText { get; set; }
        public int ImageIndex { get; set; }
    }
    public class RowIndicatorCustomDrawEventArgs : CustomDrawEventArgs
    {
        public RowIndicatorCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, int rowHandle, IndicatorObjectInfoArgs info)
            : base(cache, bounds, appearance) { RowHandle = rowHandle; Info = info; }
        public int RowHandle { get; private set; }
        public IndicatorObjectInfoArgs Info { get; private set; }
    }
    public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);

    /// <summary>
    /// Draws its grid control's rows: group panel, (band and) column headers, group rows with expand buttons and
    /// summaries, data rows with indicator, cells and preview. Clicks focus and select rows (Ctrl and Shift extend a
    /// multi-selection), headers sort, arrow keys move the focus. Editable cells open an editor of the column's
    /// ColumnEdit; a check cell toggles on click.
    /// </summary>
    public class GridView : ColumnView
    {
        protected class CellBox { public GridColumn Column; public int X, Width, SubRow; }
        protected class RowBox { public int Handle; public Rectangle Bounds; public int PreviewHeight; }

        readonly GridOptionsView optionsView = new GridOptionsView();
        readonly GridOptionsBehavior optionsBehavior = new GridOptionsBehavior();
        readonly GridOptionsSelection optionsSelection = new GridOptionsSelection();
        readonly GridOptionsCustomization optionsCustomization = new GridOptionsCustomization();
        readonly GridOptionsMenu optionsMenu = new GridOptionsMenu();
        readonly GridOptionsFilter optionsFilter = new GridOptionsFilter();
        readonly GridOptionsHint optionsHint = new GridOptionsHint();
        readonly GridOptionsDetail optionsDetail = new GridOptionsDetail();
        readonly GridOptionsFind optionsFind = new GridOptionsFind();
        readonly GridOptionsNavigation optionsNavigation = new GridOptionsNavigation();
        readonly GridOptionsLayout optionsLayout = new GridOptionsLayout();
        readonly GridViewAppearances appearance = new GridViewAppearances();

        protected List<CellBox> cells = new List<CellBox>();
        protected List<RowBox> rowBoxes = new List<RowBox>();
        protected int subRows = 1, dataLeft, dataTop, headerTop, bandTop, hOffset;
        protected Rectangle viewRect;
        int topRowIndex;
        BaseEdit activeEditor;
        int editHandle;
        GridColumn editColumn, resizing;
        int resizeStart, resizeWidth;

        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;
        public event RowStyleEventHandler RowStyle;
        public event RowCellStyleEventHandler RowCellStyle;

        public GridView() { IndicatorWidth = -1; GroupRowHeight = -1; LevelIndent = -1; FocusRectStyle = DrawFocusRectStyle.CellFocus; }

        public GridOptionsView OptionsView { get { return optionsView; } }
        public GridOptionsBehavior OptionsBehavior { get { return optionsBehavior; } }
        public GridOptionsSelection OptionsSelection { get { return optionsSelection; } }
        public GridOptionsCustomization OptionsCustomization { get { return optionsCustomization; } }
        public GridOptionsMenu OptionsMenu { get { return optionsMenu; } }
        public GridOptionsFilter OptionsFilter { get { return optionsFilter; } }
        public GridOptionsHint OptionsHint { get { return optionsHint; } }
        public GridOptionsDetail OptionsDetail { get { return optionsDetail; } }
        public GridOptionsFind OptionsFind { get { return optionsFind; } }
        public GridOptionsNavigation OptionsNavigation { get { return optionsNavigation; } }
        public GridOptionsLayout OptionsLayout { get { return optionsLayout; } }
        public GridViewAppearances Appearance { get { return appearance; } }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        /// <summary>
        /// This mode is only stored, and no group footers are ever drawn here. DevExpress uses the
        /// mode to decide when a footer appears under a group.
        /// </summary>
        public GroupFooterShowMode GroupFooterShowMode { get; set; }
        public string GroupPanelText { get; set; }
        public string PreviewFieldName { get; set; }
        public int GroupRowHeight { get; set; }
        public int IndicatorWidth { get; set; }
        public int LevelIndent { get; set; }
        public int RowSeparatorHeight { get; set; }
        public ScrollVisibility HorzScrollVisibility { get; set; }
        public BaseEdit ActiveEditor { get { return activeEditor; } }

        protected override bool MultiSelectEnabled { get { return optionsSelection.MultiSelect; } }

        /// <summary>Position, among the shown rows, of the top row.</summary>
        public int TopRowIndex
        {
            get { return topRowIndex; }
            set
            {
                if (InDataUpdate) { topRowIndex = Math.Max(0, value); return; }
                EnsureData();
                topRowIndex = Math.Max(0, Math.Min(value, display.Count - 1));
                UpdateScrollBars();
                Invalidate();
            }
        }

        protected override void LayoutChanged() { UpdateScrollBars(); Invalidate(); }
        protected override void OnRowsChanged()
        {
            if (topRowIndex >= display.Count) topRowIndex = Math.Max(0, display.Count - 1);
            if (GridControl != null && FocusedRowHandle != GridControl.InvalidRowHandle) MakeRowVisible(FocusedRowHandle);
            UpdateScrollBars();
            Invalidate();
        }
        protected override void OnFocusedRowChanging() { if (activeEditor != null) CloseEditor(); }
        internal override void OnResize() { UpdateScrollBars(); }
        internal override void OnScroll()
        {
            if (GridControl.VScroll.Visible) topRowIndex = GridControl.VScroll.Value;
            hOffset = GridControl.HScroll.Visible ? GridControl.HScroll.Value : 0;
            if (activeEditor != null) CloseEditor();
            Invalidate();
        }

        // ---- layout ----
        Font RowFont { get { return appearance.Row.Options.UseFont ? appearance.Row.Font : GridControl.Font; } }
        protected int RowHeight { get { return Math.Max(RowFont.Height + 6, 18); } }
        int HeaderRowHeight { get { return GridControl.Font.Height + 8; } }
        int GroupHeight { get { return Math.Max(GroupRowHeight, Math.Max(RowHeight, (appearance.GroupRow.Options.UseFont ? appearance.GroupRow.Font : RowFont).Height + 8)); } }
        int IndicatorW { get { return optionsView.ShowIndicator ? (IndicatorWidth > 0 ? IndicatorWidth : 14) : 0; } }
        int Indent { get { return LevelIndent >= 0 ? LevelIndent : 16; } }
        int ContentWidth { get { int w = 0; foreach (CellBox c in cells) w = Math.Max(w, c.X + c.Width); return w; } }

        /// <summary>Columns of the data area; a banded view places them within its bands.</summary>
        protected virtual List<GridColumn> ShownColumns
        {
            get
            {
                List<GridColumn> v = VisibleColumnList;
                if (!optionsView.ShowGroupedColumns) v.RemoveAll(c => c.GroupIndex >= 0);
                return v;
            }
        }
        protected virtual void CalcCells(int width)
        {
            cells = new List<CellBox>();
            subRows = 1;
            List<GridColumn> cols = ShownColumns;
            int total = 0;
            foreach (GridColumn c in cols) total += c.Width;
            int x = 0;
            for (int i = 0; i < cols.Count; i++)
            {
                int w = !optionsView.ColumnAutoWidth || total == 0 ? cols[i].Width : i == cols.Count - 1 ? Math.Max(0, width - x) : width * cols[i].Width / total;
                cells.Add(new CellBox { Column = cols[i], X = x, Width = w });
                x += w;
            }
        }
        protected virtual int BandPanelHeight { get { return 0; } }
        protected virtual void DrawBands(GraphicsCache cache) { }

        /// <summary>Works out where headers, cells and the rows from TopRowIndex down go.</summary>
        protected void CalcLayout()
        {
            GridControl gc = GridControl;
            Rectangle client = gc.ClientRectangle;
            if (gc.VScroll.Visible) client.Width -= gc.VScroll.Width;
            if (gc.HScroll.Visible) client.Height -= gc.HScroll.Height;
            viewRect = client;
            int y = 0;
            if (optionsView.ShowGroupPanel) y += 34;
            bandTop = y;
            y += BandPanelHeight;
            dataLeft = IndicatorW + (GroupCount > 0 ? GroupCount * Indent : 0);
            CalcCells(Math.Max(0, client.Width - dataLeft));
            headerTop = y;
            if (optionsView.ShowColumnHeaders) y += HeaderRowHeight * subRows;
            dataTop = y;
            rowBoxes = new List<RowBox>();
            for (int i = topRowIndex; i < display.Count && y < client.Bottom; i++)
            {
                int h = display[i];
                RowBox r = new RowBox { Handle = h };
                int height;
                if (IsGroupRow(h)) height = GroupHeight;
                else
                {
                    r.PreviewHeight = PreviewHeight(h, Math.Max(10, Math.Min(client.Width, ContentWidth) - 8));
                    height = subRows * RowHeight + r.PreviewHeight + Math.Max(0, RowSeparatorHeight);
                }
                r.Bounds = new Rectangle(0, y, client.Width, height);
                rowBoxes.Add(r);
                y += height;
            }
        }

        /// <summary>A Graphics for measuring text, not bound to the control's window.</summary>
        static readonly Bitmap measureBitmap = new Bitmap(1, 1);
        static Graphics MeasureGraphics() { return Graphics.FromImage(measureBitmap); }

        string PreviewText(int rowHandle) { return optionsView.ShowPreview && !string.IsNullOrEmpty(PreviewFieldName) ? Convert.ToString(GetRowCellValue(rowHandle, PreviewFieldName)) : null; }
        int PreviewHeight(int rowHandle, int width)
        {
            string text = PreviewText(rowHandle);
            if (text == null) return 0;
            Font f = appearance.Preview.Options.UseFont ? appearance.Preview.Font : RowFont;
            int lines = 1;
            if (optionsView.AutoCalcPreviewLineCount)
                using (Graphics g = MeasureGraphics()) lines = Math.Min(10, Math.Max(1, (int)Math.Ceiling(g.MeasureString(text, f, width).Height / f.GetHeight(g))));
            return lines * f.Height + 6;
        }

        protected Rectangle CellRect(RowBox r, CellBox c)
        {
            return new Rectangle(dataLeft + c.X - hOffset, r.Bounds.Y + c.SubRow * RowHeight, c.Width, RowHeight);
        }

        void UpdateScrollBars()
        {
            GridControl gc = GridControl;
            if (gc == null || !IsMain) return;
            EnsureData();
            CalcLayout();
            int full = 0;
            foreach (RowBox r in rowBoxes) if (r.Bounds.Bottom <= viewRect.Bottom) full++;
            bool v = display.Count > 0 && (topRowIndex > 0 || full < display.Count);
            bool h = !optionsView.ColumnAutoWidth && HorzScrollVisibility != ScrollVisibility.Never && ContentWidth > viewRect.Width - dataLeft;
            if (gc.VScroll.Visible != v || gc.HScroll.Visible != h) { gc.VScroll.Visible = v; gc.HScroll.Visible = h; CalcLayout(); }
            if (v)
            {
                gc.VScroll.LargeChange = Math.Max(1, full);
                gc.VScroll.Maximum = Math.Max(0, display.Count - 1 + gc.VScroll.LargeChange - 1);
                if (gc.VScroll.Value != topRowIndex) gc.VScroll.Value = Math.Min(topRowIndex, gc.VScroll.Maximum);
            }
            else topRowIndex = 0;
            if (h)
            {
                gc.HScroll.LargeChange = Math.Max(1, viewRect.Width - dataLeft);
                gc.HScroll.Maximum = ContentWidth;
                hOffset = Math.Min(hOffset, Math.Max(0, ContentWidth - gc.HScroll.LargeChange));
                gc.HScroll.Value = hOffset;
            }
            else hOffset = 0;
        }

        void MakeRowVisible(int rowHandle)
        {
            int i = display.IndexOf(rowHandle);
            if (i < 0) return;
            if (i < topRowIndex) { topRowIndex = i; return; }
            CalcLayout();
            if (i < topRowIndex + rowBoxes.Count && rowBoxes[i - topRowIndex].Bounds.Bottom <= viewRect.Bottom) return;
            int y = viewRect.Bottom - dataTop, t = i;
            y -= IsGroupRow(rowHandle) ? GroupHeight : subRows * RowHeight;
            while (t > 0 && y - (IsGroupRow(display[t - 1]) ? GroupHeight : subRows * RowHeight) >= 0) { t--; y -= IsGroupRow(display[t]) ? GroupHeight : subRows * RowHeight; }
            topRowIndex = t;
        }

        // ---- hit test ----
        public GridHitInfo CalcHitInfo(Point pt)
        {
            GridHitInfo hi = new GridHitInfo { HitPoint = pt };
            if (GridControl == null) return hi;
            EnsureData();
            CalcLayout();
            if (!viewRect.Contains(pt)) return hi;
            if (optionsView.ShowGroupPanel && pt.Y < 34) { hi.HitTest = GridHitTest.GroupPanel; return hi; }
            if (pt.Y < headerTop) { hi.HitTest = GridHitTest.Band; return hi; }
            if (pt.Y < dataTop)
            {
                hi.HitTest = GridHitTest.Column;
                foreach (CellBox c in cells)
                {
                    Rectangle r = new Rectangle(dataLeft + c.X - hOffset, headerTop + c.SubRow * HeaderRowHeight, c.Width, HeaderRowHeight);
                    if (!r.Contains(pt)) continue;
                    hi.Column = c.Column;
                    if (pt.X >= r.Right - 4) hi.HitTest = GridHitTest.ColumnEdge;
                }
                return hi;
            }
            foreach (RowBox r in rowBoxes)
            {
                if (!r.Bounds.Contains(pt)) continue;
                hi.RowHandle = r.Handle;
                if (pt.X < IndicatorW) { hi.HitTest = GridHitTest.RowIndicator; return hi; }
                if (IsGroupRow(r.Handle)) { hi.HitTest = GridHitTest.GroupRow; return hi; }
                hi.HitTest = GridHitTest.Row;
                if (pt.Y >= r.Bounds.Y + subRows * RowHeight) { hi.HitTest = GridHitTest.RowPreview; return hi; }
                foreach (CellBox c in cells)
                    if (CellRect(r, c).Contains(pt))
                    {
                        hi.Column = c.Column;
                        // Only a cell that CanEdit accepts gets RowCell here, and any other cell
                        // stays Row with Column set. DevExpress reports RowCell for every data
                        // cell, editable or not, so code that tests for RowCell sees fewer hits in
                        // this stub.
                        if (CanEdit(r.Handle, c.Column)) hi.HitTest = GridHitTest.RowCell;
                    }
                return hi;
            }
            hi.HitTest = GridHitTest.EmptyRow;
            return hi;
        }

        // ---- painting ----
        static void Apply(AppearanceObject target, AppearanceObject layer)
        {
            if (layer.Options.UseBackColor && !layer.BackColor.IsEmpty) { target.BackColor = layer.BackColor; target.BackColor2 = layer.BackColor2; target.GradientMode = layer.GradientMode; }
            if (layer.Options.UseForeColor && !layer.ForeColor.IsEmpty) target.ForeColor = layer.ForeColor;
            if (layer.Options.UseFont) target.Font = layer.Font;
            if (layer.Options.UseBorderColor) target.BorderColor = layer.BorderColor;
            if (layer.Options.UseTextOptions)
            {
                target.TextOptions.HAlignment = layer.TextOptions.HAlignment; target.TextOptions.VAlignment = layer.TextOptions.VAlignment;
                target.TextOptions.WordWrap = layer.TextOptions.WordWrap; target.TextOptions.Trimming = layer.TextOptions.Trimming;
            }
        }
        static AppearanceObject Make(Color back, Color fore, Font font)
        {
            AppearanceObject a = new AppearanceObject();
            a.BackColor = back; a.ForeColor = fore; a.Font = font;
            return a;
        }
        static AppearanceObject Copy(AppearanceObject a) { AppearanceObject c = new AppearanceObject(); c.Assign(a); return c; }

        internal override void Draw(Graphics g)
        {
            EnsureData();
            CalcLayout();
            GridControl gc = GridControl;
            using (GraphicsCache cache = new GraphicsCache(g))
            {
                AppearanceObject empty = Make(SystemColors.Window, SystemColors.WindowText, gc.Font);
                Apply(empty, appearance.Empty);
                empty.DrawBackground(cache, viewRect);
                if (optionsView.ShowGroupPanel) DrawGroupPanel(cache);
                DrawBands(cache);
                if (optionsView.ShowColumnHeaders) DrawHeaders(cache);
                g.SetClip(new Rectangle(viewRect.X, dataTop, viewRect.Width, Math.Max(0, viewRect.Bottom - dataTop)));
                int visibleIndex = topRowIndex;
                foreach (RowBox r in rowBoxes)
                {
                    if (IsGroupRow(r.Handle)) DrawGroupRow(cache, r); else DrawDataRow(cache, r, visibleIndex);
                    if (IndicatorW > 0) DrawIndicator(cache, r);
                    visibleIndex++;
                }
                g.ResetClip();
            }
        }

        void DrawGroupPanel(GraphicsCache cache)
        {
            Rectangle r = new Rectangle(0, 0, viewRect.Width, 34);
            AppearanceObject a = Make(SystemColors.ControlDark, SystemColors.ControlLightLight, GridControl.Font);
            Apply(a, appearance.GroupPanel);
            a.DrawBackground(cache, r);
            List<GridColumn> grouped = GroupedColumns;
            if (grouped.Count == 0)
            {
                a.DrawString(cache, string.IsNullOrEmpty(GroupPanelText) ? GridLocalizer.Active.GetLocalizedString(GridStringId.GridGroupPanelText) : GroupPanelText, new Rectangle(8, 0, r.Width - 8, r.Height));
                return;
            }
            int x = 8;
            foreach (GridColumn c in grouped)
            {
                int w = (int)cache.Graphics.MeasureString(c.DisplayCaption, GridControl.Font).Width + 16;
                Rectangle b = new Rectangle(x, 7, w, 20);
                ControlPaint.DrawButton(cache.Graphics, b, ButtonState.Normal);
                cache.Graphics.DrawString(c.DisplayCaption, GridControl.Font, SystemBrushes.ControlText, b.X + 6, b.Y + 3);
                x += w + 6;
            }
        }

        protected void DrawHeaderBox(GraphicsCache cache, Rectangle r, string caption, AppearanceObject layer, int imageIndex, ColumnSortOrder sort)
        {
            if (r.Width <= 0) return;
            ControlPaint.DrawButton(cache.Graphics, r, ButtonState.Normal);
            AppearanceObject a = Make(Color.Empty, SystemColors.ControlText, GridControl.Font);
            Apply(a, appearance.HeaderPanel);
            if (layer != null) Apply(a, layer);
            Rectangle t = new Rectangle(r.X + 3, r.Y, r.Width - 6, r.Height);
            Image img = ImageCollection.GetImageListImage(Images, imageIndex);
            if (img != null)
            {
                int w = Math.Min(img.Width, r.Width - 4);
                int x = string.IsNullOrEmpty(caption) ? r.X + (r.Width - w) / 2 : t.X;
                cache.Graphics.DrawImage(img, new Rectangle(x, r.Y + (r.Height - img.Height) / 2, w, img.Height));
                if (!string.IsNullOrEmpty(caption)) { t.X += w + 2; t.Width -= w + 2; }
            }
            if (sort != ColumnSortOrder.None) { t.Width -= 12; cache.Graphics.DrawString(sort == ColumnSortOrder.Ascending ? "\u25B2" : "\u25BC", GridControl.Font, SystemBrushes.ControlDark, t.Right, r.Y + (r.Height - GridControl.Font.Height) / 2); }
            if (!string.IsNullOrEmpty(caption)) a.DrawString(cache, caption, t);
        }

        void DrawHeaders(GraphicsCache cache)
        {
            if (IndicatorW > 0) ControlPaint.DrawButton(cache.Graphics, new Rectangle(0, headerTop, IndicatorW, HeaderRowHeight * subRows), ButtonState.Normal);
            Graphics g = cache.Graphics;
            g.SetClip(new Rectangle(IndicatorW, headerTop, Math.Max(0, viewRect.Width - IndicatorW), HeaderRowHeight * subRows));
            foreach (CellBox c in cells)
                DrawHeaderBox(cache, new Rectangle(dataLeft + c.X - hOffset, headerTop + c.SubRow * HeaderRowHeight, c.Width, HeaderRowHeight),
                    c.Column.OptionsColumn.ShowCaption ? c.Column.DisplayCaption : "", c.Column.AppearanceHeader, c.Column.ImageIndex, c.Column.SortOrder);
            g.ResetClip();
        }

        void DrawGroupRow(GraphicsCache cache, RowBox r)
        {
            GroupRow gr = Group(r.Handle);
            int x = IndicatorW + gr.Level * Indent;
            Rectangle b = new Rectangle(x, r.Bounds.Y, Math.Max(0, r.Bounds.Width - x), r.Bounds.Height);
            AppearanceObject a = Make(SystemColors.Control, SystemColors.ControlText, RowFont);
            Apply(a, appearance.GroupRow);
            if (r.Handle == FocusedRowHandle || IsRowSelected(r.Handle)) { a.BackColor = SystemColors.Highlight; a.BackColor2 = Color.Empty; a.ForeColor = SystemColors.HighlightText; }
            a.DrawBackground(cache, b);
            if (appearance.GroupRow.Options.UseBorderColor) cache.Graphics.DrawLine(cache.GetPen(a.BorderColor), b.X, b.Bottom - 1, b.Right, b.Bottom - 1);
            int tx = b.X + 4;
            if (optionsView.ShowGroupExpandCollapseButtons)
            {
                Rectangle btn = new Rectangle(b.X + 4, b.Y + (b.Height - 9) / 2, 8, 8);
                cache.Graphics.FillRectangle(SystemBrushes.Window, btn);
                cache.Graphics.DrawRectangle(SystemPens.ControlDark, btn);
                cache.Graphics.DrawLine(SystemPens.ControlText, btn.X + 2, btn.Y + 4, btn.Right - 2, btn.Y + 4);
                if (!GetRowExpanded(r.Handle)) cache.Graphics.DrawLine(SystemPens.ControlText, btn.X + 4, btn.Y + 2, btn.X + 4, btn.Bottom - 2);
                tx = btn.Right + 6;
            }
            a.DrawString(cache, GroupRowText(r.Handle), new Rectangle(tx, b.Y, Math.Max(0, b.Right - tx), b.Height));
        }

        AppearanceObject RowAppearance(int rowHandle, int visibleIndex, out bool highlighted)
        {
            AppearanceObject a = Make(SystemColors.Window, SystemColors.WindowText, GridControl.Font);
            Apply(a, appearance.Row);
            if (optionsView.EnableAppearanceEvenRow && visibleIndex % 2 == 0) Apply(a, appearance.EvenRow);
            if (optionsView.EnableAppearanceOddRow && visibleIndex % 2 == 1) Apply(a, appearance.OddRow);
            bool focused = rowHandle == FocusedRowHandle, selected = IsRowSelected(rowHandle), hasFocus = GridControl.ContainsFocus;
            highlighted = false;
            if (focused && optionsSelection.EnableAppearanceFocusedRow || selected && (MultiSelectEnabled || optionsSelection.EnableAppearanceFocusedRow))
            {
                if (!hasFocus && !optionsSelection.EnableAppearanceHideSelection) return a;
                AppearanceObject sel = hasFocus ? Make(SystemColors.Highlight, SystemColors.HighlightText, a.Font) : Make(SystemColors.ControlDark, SystemColors.HighlightText, a.Font);
                a.BackColor = sel.BackColor; a.BackColor2 = Color.Empty; a.ForeColor = sel.ForeColor;
                Apply(a, hasFocus ? (focused ? appearance.FocusedRow : appearance.SelectedRow) : appearance.HideSelectionRow);
                highlighted = true;
            }
            return a;
        }

        void DrawDataRow(GraphicsCache cache, RowBox r, int visibleIndex)
        {
            bool highlighted;
            AppearanceObject rowApp = RowAppearance(r.Handle, visibleIndex, out highlighted);
            if (RowStyle != null) RowStyle(this, new RowStyleEventArgs(r.Handle, rowApp));
            Rectangle full = new Rectangle(IndicatorW, r.Bounds.Y, Math.Max(0, r.Bounds.Width - IndicatorW), r.Bounds.Height);
            rowApp.DrawBackground(cache, full);
            Graphics g = cache.Graphics;
            bool focusedRow = r.Handle == FocusedRowHandle, hasFocus = GridControl.ContainsFocus;
            GridColumn focusedColumn = FocusedColumn;
            foreach (CellBox c in cells)
            {
                Rectangle cr = CellRect(r, c);
                if (cr.Right < dataLeft || cr.X > viewRect.Right) continue;
                object value = GetRowCellValue(r.Handle, c.Column);
                AppearanceObject a = Copy(rowApp);
                if (!highlighted) Apply(a, c.Column.AppearanceCell);
                else if (c.Column.AppearanceCell.Options.UseTextOptions) Apply(a, WithTextOptionsOnly(c.Column.AppearanceCell));
                if (focusedRow && c.Column == focusedColumn && optionsSelection.EnableAppearanceFocusedCell && hasFocus)
                {
                    a.BackColor = SystemColors.Window; a.BackColor2 = Color.Empty; a.ForeColor = SystemColors.WindowText;
                    Apply(a, appearance.FocusedCell);
                }
                if (RowCellStyle != null) RowCellStyle(this, new RowCellStyleEventArgs(r.Handle, c.Column, value, a));
                RowCellCustomDrawEventArgs e = new RowCellCustomDrawEventArgs(cache, cr, a, r.Handle, c.Column, value, DisplayText(c.Column, r.Handle, GetDataSourceRowIndex(r.Handle), value));
                if (CustomDrawCell != null) CustomDrawCell(this, e);
                if (!e.Handled) DrawCellContent(cache, e);
                if (optionsView.ShowVertLines) g.DrawLine(SystemPens.ControlLight, cr.Right - 1, cr.Y, cr.Right - 1, cr.Bottom - 1);
                if (focusedRow && hasFocus && FocusRectStyle == DrawFocusRectStyle.CellFocus && c.Column == focusedColumn) ControlPaint.DrawFocusRectangle(g, cr);
            }
            if (r.PreviewHeight > 0)
            {
                Rectangle pr = new Rectangle(dataLeft - hOffset, r.Bounds.Y + subRows * RowHeight, Math.Min(ContentWidth, viewRect.Width - dataLeft + hOffset), r.PreviewHeight);
                AppearanceObject pa = Copy(rowApp);
                if (!highlighted) Apply(pa, appearance.Preview);
                pa.TextOptions.WordWrap = WordWrap.Wrap;
                pa.TextOptions.VAlignment = VertAlignment.Top;
                pa.DrawBackground(cache, pr);
                pa.DrawString(cache, PreviewText(r.Handle), new Rectangle(pr.X + 8, pr.Y + 2, Math.Max(0, pr.Width - 12), pr.Height - 2));
            }
            if (RowSeparatorHeight > 0)
            {
                AppearanceObject sa = Make(SystemColors.Control, SystemColors.ControlText, RowFont);
                Apply(sa, appearance.RowSeparator);
                sa.DrawBackground(cache, new Rectangle(full.X, full.Bottom - RowSeparatorHeight, full.Width, RowSeparatorHeight));
            }
            if (optionsView.ShowHorzLines) g.DrawLine(SystemPens.ControlLight, full.X, full.Bottom - 1, full.Right, full.Bottom - 1);
            if (focusedRow && hasFocus && FocusRectStyle == DrawFocusRectStyle.RowFocus) ControlPaint.DrawFocusRectangle(g, full);
        }
        static AppearanceObject WithTextOptionsOnly(AppearanceObject a)
        {
            AppearanceObject t = new AppearanceObject();
            t.TextOptions.HAlignment = a.TextOptions.HAlignment; t.TextOptions.VAlignment = a.TextOptions.VAlignment;
            t.TextOptions.WordWrap = a.TextOptions.WordWrap; t.TextOptions.Trimming = a.TextOptions.Trimming;
            t.Options.UseTextOptions = true;
            return t;
        }

        static Image ToImage(object value)
        {
            if (value is Image) return (Image)value;
            byte[] b = value as byte[];
            if (b == null || b.Length == 0) return null;
            try { return Image.FromStream(new MemoryStream(b)); } catch { return null; }
        }
        protected static bool IsCheckCell(GridColumn column, object value) { return column.ColumnEdit is RepositoryItemCheckEdit || column.ColumnEdit == null && value is bool; }

        /// <summary>Draws a cell the default way: background, then a check box, an image or the display text.</summary>
        void DrawCellContent(GraphicsCache cache, RowCellCustomDrawEventArgs e)
        {
            e.Appearance.DrawBackground(cache, e.Bounds);
            if (activeEditor != null && e.RowHandle == editHandle && e.Column == editColumn) return;
            if (IsCheckCell(e.Column, e.CellValue))
            {
                Rectangle b = new Rectangle(e.Bounds.X + (e.Bounds.Width - 13) / 2, e.Bounds.Y + (e.Bounds.Height - 13) / 2, 13, 13);
                ControlPaint.DrawCheckBox(cache.Graphics, b, RepositoryItemCheckEdit.IsChecked(e.CellValue) ? ButtonState.Checked | ButtonState.Flat : ButtonState.Normal | ButtonState.Flat);
                return;
            }
            Image img = ToImage(e.CellValue);
            if (img != null)
            {
                int w = Math.Min(img.Width, e.Bounds.Width - 2), h = Math.Min(img.Height, e.Bounds.Height - 2);
                int x = e.Column.ImageAlignment == StringAlignment.Near ? e.Bounds.X + 2 : e.Bounds.X + (e.Bounds.Width - w) / 2;
                cache.Graphics.DrawImage(img, new Rectangle(x, e.Bounds.Y + (e.Bounds.Height - h) / 2, w, h));
                return;
            }
            e.Appearance.DrawString(cache, e.DisplayText, new Rectangle(e.Bounds.X + 2, e.Bounds.Y, Math.Max(0, e.Bounds.Width - 4), e.Bounds.Height));
        }

        void DrawIndicator(GraphicsCache cache, RowBox r)
        {
            Rectangle b = new Rectangle(0, r.Bounds.Y, IndicatorW, r.Bounds.Height);
            IndicatorObjectInfoArgs info = new IndicatorObjectInfoArgs { IsRowIndicator = true, DisplayText = "", ImageIndex = r.Handle == FocusedRowHandle ? 0 : -1 };
            AppearanceObject a = Make(SystemColors.Control, SystemColors.ControlText, GridControl.Font);
            RowIndicatorCustomDrawEventArgs e = new RowIndicatorCustomDrawEventArgs(cache, b, a, r.Handle, info);
            if (CustomDrawRowIndicator != null) CustomDrawRowIndicator(this, e);
            if (e.Handled) return;
            ControlPaint.DrawButton(cache.Graphics, b, ButtonState.Normal);
            if (optionsSelection.UseIndicatorForSelection && MultiSelectEnabled && IsRowSelected(r.Handle)) cache.Graphics.FillRectangle(SystemBrushes.ControlDark, Rectangle.Inflate(b, -2, -2));
            int tx = b.X + 2;
            if (info.ImageIndex >= 0)
            {
                int cy = b.Y + b.Height / 2;
                cache.Graphics.FillPolygon(SystemBrushes.ControlText, new Point[] { new Point(b.X + 3, cy - 4), new Point(b.X + 7, cy), new Point(b.X + 3, cy + 4) });
                tx = b.X + 9;
            }
            if (!string.IsNullOrEmpty(info.DisplayText)) a.DrawString(cache, info.DisplayText, new Rectangle(tx, b.Y, Math.Max(0, b.Right - tx - 2), b.Height));
        }

        /// <summary>
        /// The rowHandle is ignored, and the whole view is repainted. DevExpress repaints only that
        /// row's area.
        /// </summary>
        public void InvalidateRow(int rowHandle) { Invalidate(); }

        // ---- editing ----
        bool CanEdit(int rowHandle, GridColumn column)
        {
            if (!IsDataRow(rowHandle) || column == null || !optionsBehavior.Editable || !column.OptionsColumn.AllowEdit || column.OptionsColumn.ReadOnly) return false;
            return !(column.ColumnEdit is RepositoryItemPictureEdit) && !(column.ColumnEdit == null && GetRowCellValue(rowHandle, column) is Image);
        }

        /// <summary>Opens an editor (the column's ColumnEdit kind, a check or a text editor) on the focused cell.</summary>
        internal void ShowEditor()
        {
            int h = FocusedRowHandle;
            GridColumn col = FocusedColumn;
            if (activeEditor != null || !CanEdit(h, col)) return;
            object value = GetRowCellValue(h, col);
            BaseEdit ed = col.ColumnEdit != null ? col.ColumnEdit.CreateEditor() : null;
            if (ed == null) ed = value is bool ? (BaseEdit)new CheckEdit() : new TextEdit();
            MakeRowVisible(h);
            CalcLayout();
            Rectangle bounds = Rectangle.Empty;
            foreach (RowBox r in rowBoxes) if (r.Handle == h) foreach (CellBox c in cells) if (c.Column == col) bounds = CellRect(r, c);
            if (bounds.IsEmpty) { ed.Dispose(); return; }
            ed.BeginInit();
            ed.EditValue = value;
            ed.EndInit();
            ed.Bounds = bounds;
            activeEditor = ed;
            editHandle = h;
            editColumn = col;
            ed.KeyDown += delegate(object s, KeyEventArgs k)
            {
                if (k.KeyCode == Keys.Enter) { k.Handled = true; CloseEditor(); GridControl.Focus(); }
                else if (k.KeyCode == Keys.Escape) { k.Handled = true; HideEditor(); GridControl.Focus(); }
            };
            ed.LostFocus += delegate { if (GridControl != null && GridControl.IsHandleCreated) GridControl.BeginInvoke(new MethodInvoker(delegate { if (activeEditor == ed && !ed.ContainsFocus) CloseEditor(); })); };
            GridControl.Controls.Add(ed);
            ed.BringToFront();
            ed.Focus();
            Invalidate();
        }

        /// <summary>Writes the active editor's value into the cell.</summary>
        public void PostEditor() { if (activeEditor != null) SetRowCellValue(editHandle, editColumn, activeEditor.EditValue); }
        /// <summary>Writes the active editor's value into the cell and closes the editor.</summary>
        public void CloseEditor() { if (activeEditor == null) return; PostEditor(); HideEditor(); }
        /// <summary>Closes the active editor without writing its value.</summary>
        internal void HideEditor()
        {
            BaseEdit ed = activeEditor;
            if (ed == null) return;
            activeEditor = null;
            GridControl.Controls.Remove(ed);
            if (GridControl.IsHandleCreated) GridControl.BeginInvoke(new MethodInvoker(ed.Dispose)); else ed.Dispose();
            Invalidate();
        }

        // ---- mouse and keyboard ----
        internal override void OnMouseDown(MouseEventArgs e)
        {
            if (activeEditor != null) CloseEditor();
            GridHitInfo hi = CalcHitInfo(e.Location);
            if (e.Button == MouseButtons.Left)
            {
                if (hi.HitTest == GridHitTest.ColumnEdge && optionsCustomization.AllowColumnResizing && hi.Column.OptionsColumn.AllowSize && !hi.Column.OptionsColumn.FixedWidth)
                { resizing = hi.Column; resizeStart = e.X; resizeWidth = hi.Column.Width; }
                else if (hi.HitTest == GridHitTest.Column && hi.Column != null && optionsCustomization.AllowSort && hi.Column.OptionsColumn.AllowSort) ToggleSort(hi.Column);
                else if (hi.HitTest == GridHitTest.GroupRow || hi.HitTest == GridHitTest.RowIndicator || hi.InRow) ClickRow(hi, e);
            }
            base.OnMouseDown(e);
        }

        void ToggleSort(GridColumn column)
        {
            ColumnSortOrder order = column.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            // Without Ctrl, the sort on every other ungrouped column is cleared, and holding Ctrl
            // keeps it. In DevExpress, Shift+click adds a column to the sort and Ctrl+click clears
            // that column's sort, so the modifier keys act differently in this stub.
            if ((Control.ModifierKeys & Keys.Control) == 0 && column.GroupIndex < 0)
                foreach (GridColumnSortInfo s in SortInfo) if (s.Column != column && s.Column.GroupIndex < 0) s.Column.SortOrder = ColumnSortOrder.None;
            column.SortOrder = order;
        }

        void ClickRow(GridHitInfo hi, MouseEventArgs e)
        {
            int h = hi.RowHandle, before = FocusedRowHandle;
            GridColumn beforeColumn = FocusedColumn;
            if (IsGroupRow(h) && hi.HitPoint.X < IndicatorW + Group(h).Level * Indent + 16 && hi.HitPoint.X >= IndicatorW)
            {
                SetFocus(h, true);
                SetRowExpanded(h, !GetRowExpanded(h));
                return;
            }
            Keys mod = Control.ModifierKeys;
            if (MultiSelectEnabled && (mod & Keys.Shift) != 0) { SelectRange(before, h, (mod & Keys.Control) != 0); SetFocus(h, false); }
            else if (MultiSelectEnabled && (mod & Keys.Control) != 0) { if (IsRowSelected(h)) UnselectRow(h); else SelectRow(h); SetFocus(h, false); }
            else { SetFocus(h, true); if (MultiSelectEnabled) SetSelection(h); }
            if (hi.Column != null && hi.Column.OptionsColumn.AllowFocus) FocusedColumn = hi.Column;
            if (hi.HitTest != GridHitTest.RowCell || FocusedRowHandle != h) return;
            if (IsCheckCell(hi.Column, GetRowCellValue(h, hi.Column)))
            {
                ShowEditor();
                CheckEdit ce = activeEditor as CheckEdit;
                if (ce != null) ce.Checked = !ce.Checked;
            }
            else if (before == h && beforeColumn == hi.Column) ShowEditor();
        }

        internal override void OnMouseMove(MouseEventArgs e)
        {
            if (resizing != null && e.Button == MouseButtons.Left) resizing.Width = Math.Max(10, resizeWidth + e.X - resizeStart);
            else if (e.Button == MouseButtons.None)
                GridControl.Cursor = CalcHitInfo(e.Location).HitTest == GridHitTest.ColumnEdge && optionsCustomization.AllowColumnResizing ? Cursors.VSplit : Cursors.Default;
            base.OnMouseMove(e);
        }
        internal override void OnMouseUp(MouseEventArgs e) { resizing = null; base.OnMouseUp(e); }
        internal override void OnDoubleClick(EventArgs e)
        {
            GridHitInfo hi = CalcHitInfo(GridControl.PointToClient(Control.MousePosition));
            if (hi.HitTest == GridHitTest.GroupRow) SetRowExpanded(hi.RowHandle, !GetRowExpanded(hi.RowHandle));
            base.OnDoubleClick(e);
        }
        internal override void OnMouseWheel(MouseEventArgs e) { TopRowIndex = topRowIndex - Math.Sign(e.Delta) * 3; }

        internal override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || display.Count == 0) return;
            int i = display.IndexOf(FocusedRowHandle), page = Math.Max(1, rowBoxes.Count - 1), target = -1;
            switch (e.KeyCode)
            {
                case Keys.Up: target = Math.Max(0, i - 1); break;
                case Keys.Down: target = Math.Min(display.Count - 1, i + 1); break;
                case Keys.PageUp: target = Math.Max(0, i - page); break;
                case Keys.PageDown: target = Math.Min(display.Count - 1, i + page); break;
                case Keys.Home: target = 0; break;
                case Keys.End: target = display.Count - 1; break;
                case Keys.Left: case Keys.Right: case Keys.Add: case Keys.Subtract:
                    bool forward = e.KeyCode == Keys.Right || e.KeyCode == Keys.Add;
                    if (IsGroupRow(FocusedRowHandle)) SetRowExpanded(FocusedRowHandle, forward);
                    else if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right) MoveFocusedColumn(forward ? 1 : -1);
                    e.Handled = true;
                    return;
                case Keys.A: if (e.Control) { SelectAll(); e.Handled = true; } return;
                case Keys.F2: ShowEditor(); e.Handled = true; return;
                case Keys.Space:
                    if (FocusedColumn != null && IsCheckCell(FocusedColumn, FocusedValue)) { ShowEditor(); CheckEdit ce = activeEditor as CheckEdit; if (ce != null) ce.Checked = !ce.Checked; e.Handled = true; }
                    return;
                default: return;
            }
            int h = display[target];
            if (MultiSelectEnabled && e.Shift) { SelectRange(FocusedRowHandle, h, false); SetFocus(h, false); }
            else SetFocus(h, true);
            e.Handled = true;
        }

        void MoveFocusedColumn(int step)
        {
            List<GridColumn> cols = new List<GridColumn>();
            foreach (CellBox c in cells) if (c.Column.OptionsColumn.AllowFocus) cols.Add(c.Column);
            int i = cols.IndexOf(FocusedColumn) + step;
            if (i >= 0 && i < cols.Count) FocusedColumn = cols[i];
        }

        // ---- column widths and layout persistence ----
        internal override void BestFitColumn(GridColumn column)
        {
            if (GridControl == null) return;
            EnsureData();
            using (Graphics g = MeasureGraphics())
            {
                float w = g.MeasureString(column.DisplayCaption, GridControl.Font).Width + 16;
                // Only the first 2000 row handles are measured. DevExpress's best fit by default
                // measures all rows unless a row-count limit is set in the view options.
                int n = Math.Min(RowCount, 2000);
                for (int h = 0; h < n; h++)
                {
                    object v = GetRowCellValue(h, column);
                    Image img = ToImage(v);
                    w = Math.Max(w, img != null ? img.Width + 4 : g.MeasureString(DisplayText(column, h, GetDataSourceRowIndex(h), v), RowFont).Width + 8);
                }
                column.Width = (int)Math.Ceiling(w);
            }
        }

        /// <summary>Writes each column's name, position, width, sort order and group index, one line per column.</summary>
        public void SaveLayoutToStream(Stream stream)
        {
            // The layout is written as plain tab-separated text, five fields per column, and no
            // view options are saved. DevExpress writes an XML layout, so a stream saved by one
            // cannot be restored by the other.
            StreamWriter w = new StreamWriter(stream);
            foreach (GridColumn c in Columns) w.WriteLine(string.Join("\t", new string[] { c.Name, c.VisibleIndex.ToString(), c.Width.ToString(), ((int)c.SortOrder).ToString(), c.GroupIndex.ToString() }));
            w.Flush();
        }
        /// <summary>Applies a layout written by SaveLayoutToStream to the columns of the same names.</summary>
        public void RestoreLayoutFromStream(Stream stream)
        {
            StreamReader r = new StreamReader(stream);
            string line;
            BeginDataUpdate();
            try
            {
                while ((line = r.ReadLine()) != null)
                {
                    string[] f = line.Split('\t');
                    GridColumn c = null;
                    foreach (GridColumn k in Columns) if (f.Length == 5 && k.Name == f[0]) c = k;
                    if (c == null) continue;
                    c.VisibleIndex = int.Parse(f[1]);
                    c.Width = int.Parse(f[2]);
                    c.SortOrder = (ColumnSortOrder)int.Parse(f[3]);
                    c.GroupIndex = int.Parse(f[4]);
                }
            }
            finally { EndDataUpdate(); }
        }
    }
}
