// Stand-in for the DevExpress WinForms suite: DevExpress.XtraGrid.Views.BandedGrid (grid views whose columns sit in
// nested bands, a column's RowIndex placing it on a line of a multi-line row). Written from the callers in CybeRa.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    /// <summary>A column of a banded view: shown in its OwnerBand, on line RowIndex of the row.</summary>
    public class BandedGridColumn : GridColumn
    {
        int rowIndex;
        /// <summary>
        /// Only RowIndex places a column in this stub, and it has no RowCount, so every column
        /// fills exactly one line of its band. The library's BandedGridColumn also has a RowCount
        /// that lets a column cover several lines.
        /// </summary>
        public int RowIndex { get { return rowIndex; } set { rowIndex = Math.Max(0, value); if (View != null) View.Invalidate(); } }
        public GridBand OwnerBand { get; internal set; }
    }

    public class BandedGridColumnCollection : GridColumnCollection
    {
        internal BandedGridColumnCollection(BandedGridView view) : base(view) { }
        public new BandedGridColumn this[int index] { get { return (BandedGridColumn)base[index]; } }
        public new BandedGridColumn this[string fieldName] { get { return (BandedGridColumn)base[fieldName]; } }
    }

    public class OptionsBand
    {
        public OptionsBand() { AllowHotTrack = AllowMove = AllowPress = AllowSize = ShowInCustomizationForm = ShowCaption = true; }
        public bool AllowHotTrack { get; set; }
        public bool AllowMove { get; set; }
        public bool AllowPress { get; set; }
        public bool AllowSize { get; set; }
        public bool FixedWidth { get; set; }
        public bool ShowInCustomizationForm { get; set; }
        public bool ShowCaption { get; set; }
    }

    public class GridBandColumnCollection : IEnumerable
    {
        readonly List<BandedGridColumn> list = new List<BandedGridColumn>();
        readonly GridBand band;
        internal GridBandColumnCollection(GridBand band) { this.band = band; }
        public int Count { get { return list.Count; } }
        public BandedGridColumn this[int index] { get { return list[index]; } }
        public void Add(BandedGridColumn column)
        {
            if (column.OwnerBand != null && column.OwnerBand != band) column.OwnerBand.Columns.list.Remove(column);
            if (!list.Contains(column)) list.Add(column);
            column.OwnerBand = band;
            if (column.View != null) column.View.Invalidate();
        }
        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    public class GridBandCollection : IEnumerable
    {
        readonly List<GridBand> list = new List<GridBand>();
        readonly GridBand parent;
        internal GridBandCollection(GridBand parent) { this.parent = parent; }
        public int Count { get { return list.Count; } }
        public GridBand this[int index] { get { return list[index]; } }
        public GridBand Add(GridBand band) { if (!list.Contains(band)) list.Add(band); band.ParentBand = parent; return band; }
        public void AddRange(GridBand[] bands) { foreach (GridBand b in bands) Add(b); }
        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    /// <summary>A captioned band over columns or over child bands.</summary>
    public class GridBand
    {
        readonly GridBandColumnCollection columns;
        readonly GridBandCollection children;
        readonly OptionsBand optionsBand = new OptionsBand();
        readonly AppearanceObject appearanceHeader = new AppearanceObject();

        public GridBand() { columns = new GridBandColumnCollection(this); children = new GridBandCollection(this); Visible = true; ImageIndex = -1; RowCount = 1; Caption = ""; }
        public string Name { get; set; }
        public string Caption { get; set; }
        public string ToolTip { get; set; }
        public int Width { get; set; }
        public int ImageIndex { get; set; }
        public int RowCount { get; set; }
        public bool Visible { get; set; }
        public GridBand ParentBand { get; internal set; }
        public OptionsBand OptionsBand { get { return optionsBand; } }
        public AppearanceObject AppearanceHeader { get { return appearanceHeader; } }
        public GridBandColumnCollection Columns { get { return columns; } }
        public GridBandCollection Children { get { return children; } }
        public bool HasChildren { get { return children.Count > 0; } }
    }

    /// <summary>A grid view laying out its columns by band: band headers above, each band's columns under it.</summary>
    public class BandedGridView : GridView
    {
        readonly GridBandCollection bands = new GridBandCollection(null);
        readonly List<KeyValuePair<GridBand, Rectangle>> bandBoxes = new List<KeyValuePair<GridBand, Rectangle>>();

        protected override GridColumnCollection CreateColumnCollection() { return new BandedGridColumnCollection(this); }
        public new BandedGridColumnCollection Columns { get { return (BandedGridColumnCollection)base.Columns; } }
        public GridBandCollection Bands { get { return bands; } }

        static int Depth(GridBandCollection bands)
        {
            int d = 0;
            foreach (GridBand b in bands) if (b.Visible) d = Math.Max(d, 1 + Depth(b.Children));
            return d;
        }
        int BandWidth(GridBand b)
        {
            if (b.HasChildren) { int w = 0; foreach (GridBand c in b.Children) if (c.Visible) w += BandWidth(c); return w; }
            if (b.Width > 0) return b.Width;
            int cw = 0;
            foreach (BandedGridColumn c in b.Columns) if (c.Visible && c.RowIndex == 0) cw += c.Width;
            return cw > 0 ? cw : 75;
        }
        int BandHeaderHeight { get { return GridControl.Font.Height + 8; } }
        protected override int BandPanelHeight { get { return OptionsView.ShowBands ? Depth(bands) * BandHeaderHeight : 0; } }

        /// <summary>Places the bands side by side (scaled to the width with ColumnAutoWidth) and each band's columns line by line within it.</summary>
        protected override void CalcCells(int width)
        {
            cells = new List<CellBox>();
            bandBoxes.Clear();
            subRows = 1;
            foreach (BandedGridColumn c in Columns) if (c.Visible && c.OwnerBand != null) subRows = Math.Max(subRows, c.RowIndex + 1);
            int total = 0;
            foreach (GridBand b in bands) if (b.Visible) total += BandWidth(b);
            double scale = OptionsView.ColumnAutoWidth && total > 0 ? (double)width / total : 1;
            int x = 0, depth = Depth(bands);
            foreach (GridBand b in bands) if (b.Visible) x = PlaceBand(b, x, 0, depth, scale);
        }

        int PlaceBand(GridBand band, int x, int level, int depth, double scale)
        {
            int h = BandHeaderHeight;
            if (band.HasChildren)
            {
                int start = x;
                foreach (GridBand c in band.Children) if (c.Visible) x = PlaceBand(c, x, level + 1, depth, scale);
                bandBoxes.Add(new KeyValuePair<GridBand, Rectangle>(band, new Rectangle(start, level * h, x - start, h)));
                return x;
            }
            int w = (int)Math.Round(BandWidth(band) * scale);
            bandBoxes.Add(new KeyValuePair<GridBand, Rectangle>(band, new Rectangle(x, level * h, w, (depth - level) * h)));
            for (int line = 0; line < subRows; line++)
            {
                List<BandedGridColumn> cols = new List<BandedGridColumn>();
                foreach (BandedGridColumn c in band.Columns) if (c.Visible && c.RowIndex == line) cols.Add(c);
                cols.Sort((a, b) => a.VisibleIndex.CompareTo(b.VisibleIndex));
                int sum = 0, cx = 0;
                foreach (BandedGridColumn c in cols) sum += c.Width;
                for (int i = 0; i < cols.Count; i++)
                {
                    int cw = i == cols.Count - 1 ? w - cx : sum == 0 ? 0 : w * cols[i].Width / sum;
                    cells.Add(new CellBox { Column = cols[i], X = x + cx, Width = cw, SubRow = line });
                    cx += cw;
                }
            }
            return x + w;
        }

        protected override void DrawBands(GraphicsCache cache)
        {
            if (!OptionsView.ShowBands || bandBoxes.Count == 0) return;
            int height = BandPanelHeight;
            if (dataLeft > 0) System.Windows.Forms.ControlPaint.DrawButton(cache.Graphics, new Rectangle(0, bandTop, dataLeft, height), System.Windows.Forms.ButtonState.Normal);
            cache.Graphics.SetClip(new Rectangle(dataLeft, bandTop, Math.Max(0, viewRect.Width - dataLeft), height));
            foreach (KeyValuePair<GridBand, Rectangle> b in bandBoxes)
            {
                Rectangle r = b.Value;
                r.Offset(dataLeft - hOffset, bandTop);
                DrawHeaderBox(cache, r, b.Key.OptionsBand.ShowCaption ? b.Key.Caption : "", b.Key.AppearanceHeader, b.Key.ImageIndex, ColumnSortOrder.None);
            }
            cache.Graphics.ResetClip();
        }
    }

    /// <summary>A banded view whose columns may span several lines of a row.</summary>
    public class AdvBandedGridView : BandedGridView { }
}
