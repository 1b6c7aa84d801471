// Stand-in for the DevExpress WinForms suite: DevExpress.XtraCharts (a chart control with XY line series),
// drawn plainly with System.Drawing on a WinForms control. Written from the callers in CybeRa.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace DevExpress.XtraCharts
{
    /// <summary>
    /// Imitates DevExpress.XtraCharts with a ChartControl that paints its series as numeric XY line
    /// plots. Changes to a series or its points reach the control through PartChanged, which
    /// repaints it and uses BeginInvoke when the change comes from another thread.
    /// </summary>
    public enum ScaleType { Qualitative, Numerical, DateTime, Auto }

    /// <summary>Common base of the chart parts, which raise Changed so that the chart repaints.</summary>
    public class ChartElement : ISupportInitialize
    {
        internal event EventHandler Changed;
        protected void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }
        public void BeginInit() { }
        public void EndInit() { OnChanged(); }
    }

    public class SeriesLabelBase : ChartElement
    {
        public bool Visible { get; set; }
        public bool LineVisible { get; set; }
    }
    public class PointSeriesLabel : SeriesLabelBase { }

    public class SeriesViewBase : ChartElement { }
    public class MarkerOptions { public int Size { get; set; } }
    public class LineStyle { public int Thickness { get; set; } }
    public class LineSeriesView : SeriesViewBase
    {
        readonly MarkerOptions marker = new MarkerOptions { Size = 6 };
        readonly LineStyle lineStyle = new LineStyle { Thickness = 2 };
        public MarkerOptions LineMarkerOptions { get { return marker; } }
        public LineStyle LineStyle { get { return lineStyle; } }
    }

    /// <summary>A point of a series: an argument and its values (none when the value is missing).</summary>
    public class SeriesPoint
    {
        public SeriesPoint(object argument) : this(argument, new double[0]) { }
        public SeriesPoint(object argument, double[] values) { Argument = argument; Values = values ?? new double[0]; }
        public object Argument { get; private set; }
        public double[] Values { get; private set; }
        public bool IsEmpty { get { return Values.Length == 0; } }
    }

    public class SeriesPointCollection : ChartElement, IEnumerable
    {
        readonly List<SeriesPoint> list = new List<SeriesPoint>();
        public int Count { get { lock (list) return list.Count; } }
        public SeriesPoint this[int index] { get { lock (list) return list[index]; } }
        public int Add(SeriesPoint point) { int i; lock (list) { list.Add(point); i = list.Count - 1; } OnChanged(); return i; }
        public void Clear() { lock (list) list.Clear(); OnChanged(); }
        internal SeriesPoint[] ToArray() { lock (list) return list.ToArray(); }
        public IEnumerator GetEnumerator() { return ToArray().GetEnumerator(); }
    }

    public class SeriesBase : ChartElement
    {
        SeriesLabelBase label = new PointSeriesLabel();
        SeriesViewBase view = new LineSeriesView();
        public SeriesLabelBase Label { get { return label; } set { label = value; OnChanged(); } }
        public SeriesViewBase View { get { return view; } set { view = value; OnChanged(); } }
        public ScaleType ArgumentScaleType { get; set; }
    }

    public class Series : SeriesBase
    {
        readonly SeriesPointCollection points = new SeriesPointCollection();
        public Series() { points.Changed += delegate { OnChanged(); }; }
        public string Name { get; set; }
        public SeriesPointCollection Points { get { return points; } }
    }

    public class SeriesCollection : IEnumerable
    {
        readonly List<Series> list = new List<Series>();
        readonly ChartControl owner;
        internal SeriesCollection(ChartControl owner) { this.owner = owner; }
        public int Count { get { return list.Count; } }
        public Series this[int index] { get { return list[index]; } }
        public int Add(Series series) { list.Add(series); series.Changed += owner.PartChanged; owner.PartChanged(this, EventArgs.Empty); return list.Count - 1; }
        public void AddRange(Series[] series) { foreach (Series s in series) Add(s); }
        public void Clear() { foreach (Series s in list) s.Changed -= owner.PartChanged; list.Clear(); owner.PartChanged(this, EventArgs.Empty); }
        public IEnumerator GetEnumerator() { return list.ToArray().GetEnumerator(); }
    }

    public class AxisTitle
    {
        public string Text { get; set; }
        public bool Visible { get; set; }
        public Font Font { get; set; }
        public StringAlignment Alignment { get; set; }
    }
    public class GridLines { public bool Visible { get; set; } }
    public class Tickmarks
    {
        public Tickmarks() { Length = 5; MinorVisible = true; }
        public int Length { get; set; }
        public bool MinorVisible { get; set; }
    }
    public class ScrollingRange { public bool SideMarginsEnabled { get; set; } }
    public class AxisRange
    {
        readonly ScrollingRange scrollingRange = new ScrollingRange();
        public AxisRange() { SideMarginsEnabled = true; AlwaysShowZeroLevel = true; }
        public ScrollingRange ScrollingRange { get { return scrollingRange; } }
        public bool SideMarginsEnabled { get; set; }
        public bool AlwaysShowZeroLevel { get; set; }
    }

    public class Axis
    {
        readonly AxisTitle title = new AxisTitle { Text = "", Font = new Font("Tahoma", 10f) };
        readonly GridLines gridLines = new GridLines();
        readonly Tickmarks tickmarks = new Tickmarks();
        readonly AxisRange range = new AxisRange();
        /// <summary>
        /// GridSpacing, GridSpacingAuto, minor tick marks and the side-margin settings are stored,
        /// but Draw ignores them and chooses its own tick step, unlike DevExpress, which uses them
        /// to lay out the axis.
        /// </summary>
        public Axis() { GridSpacingAuto = true; GridSpacing = 1; }
        public AxisTitle Title { get { return title; } }
        public GridLines GridLines { get { return gridLines; } }
        public Tickmarks Tickmarks { get { return tickmarks; } }
        public AxisRange Range { get { return range; } }
        public double GridSpacing { get; set; }
        public bool GridSpacingAuto { get; set; }
        public string VisibleInPanesSerializable { get; set; }
    }
    public class AxisX : Axis { }
    public class AxisY : Axis { public AxisY() { GridLines.Visible = true; } }

    public class Diagram : ChartElement { }
    public class XYDiagram : Diagram
    {
        readonly AxisX axisX = new AxisX();
        readonly AxisY axisY = new AxisY();
        public AxisX AxisX { get { return axisX; } }
        public AxisY AxisY { get { return axisY; } }
    }

    public class Legend { public bool Visible { get; set; } }

    /// <summary>
    /// Draws its series as lines over numerical arguments in an XY diagram: axes with tick labels, optional grid
    /// lines and axis titles. Points without a value leave a gap. Repaints when a series or its points change.
    /// </summary>
    public class ChartControl : Control, ISupportInitialize
    {
        readonly SeriesCollection series;
        readonly SeriesBase seriesTemplate = new SeriesBase();
        /// <summary>
        /// Legend, series names and point labels are never drawn, unlike DevExpress, which shows a
        /// legend when Legend.Visible is set.
        /// </summary>
        readonly Legend legend = new Legend { Visible = true };
        Diagram diagram = new XYDiagram();

        public ChartControl()
        {
            series = new SeriesCollection(this);
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            BackColor = Color.White;
        }

        public SeriesCollection Series { get { return series; } }
        public Series[] SeriesSerializable
        {
            get { List<Series> l = new List<Series>(); foreach (Series s in series) l.Add(s); return l.ToArray(); }
            set { series.Clear(); if (value != null) series.AddRange(value); }
        }
        public SeriesBase SeriesTemplate { get { return seriesTemplate; } }
        public Legend Legend { get { return legend; } }
        public Diagram Diagram { get { return diagram; } set { diagram = value; Invalidate(); } }

        internal void PartChanged(object sender, EventArgs e)
        {
            if (!IsHandleCreated) return;
            if (InvokeRequired) BeginInvoke(new MethodInvoker(Invalidate)); else Invalidate();
        }

        public void ExportToImage(string fileName, ImageFormat format)
        {
            using (Bitmap bmp = new Bitmap(Math.Max(1, Width), Math.Max(1, Height)))
            {
                using (Graphics g = Graphics.FromImage(bmp)) { g.Clear(BackColor); Draw(g, new Rectangle(Point.Empty, bmp.Size)); }
                bmp.Save(fileName, format);
            }
        }

        public void BeginInit() { }
        public void EndInit() { Invalidate(); }

        protected override void OnPaint(PaintEventArgs e) { base.OnPaint(e); Draw(e.Graphics, ClientRectangle); }

        /// <summary>
        /// Every argument is read as a number, whatever ArgumentScaleType says, and an argument
        /// that does not convert is plotted at 0. DevExpress, unlike this, also lays out
        /// qualitative and date-time arguments.
        /// </summary>
        static double ToDouble(object o) { try { return Convert.ToDouble(o); } catch { return 0; } }

        /// <summary>A round tick step (1, 2 or 5 times a power of ten) giving about five ticks over the range.</summary>
        static double Nice(double min, double max)
        {
            double raw = (max - min) / 5, p = Math.Pow(10, Math.Floor(Math.Log10(raw))), f = raw / p;
            return (f <= 1 ? 1 : f <= 2 ? 2 : f <= 5 ? 5 : 10) * p;
        }

        void Draw(Graphics g, Rectangle bounds)
        {
            XYDiagram d = diagram as XYDiagram;
            if (d == null) return;
            double minX = double.MaxValue, maxX = double.MinValue, minY = double.MaxValue, maxY = double.MinValue;
            foreach (Series s in series)
                foreach (SeriesPoint p in s.Points.ToArray())
                {
                    double x = ToDouble(p.Argument);
                    minX = Math.Min(minX, x); maxX = Math.Max(maxX, x);
                    if (!p.IsEmpty) { minY = Math.Min(minY, p.Values[0]); maxY = Math.Max(maxY, p.Values[0]); }
                }
            if (minX > maxX) { minX = 0; maxX = 10; }
            if (minY > maxY) { minY = 0; maxY = 10; }
            if (d.AxisY.Range.AlwaysShowZeroLevel) { minY = Math.Min(minY, 0); maxY = Math.Max(maxY, 0); }
            if (maxX == minX) maxX = minX + 1;
            if (maxY == minY) maxY = minY + 1;
            double stepX = Nice(minX, maxX), stepY = Nice(minY, maxY);
            minX = Math.Floor(minX / stepX) * stepX; maxX = Math.Ceiling(maxX / stepX) * stepX;
            minY = Math.Floor(minY / stepY) * stepY; maxY = Math.Ceiling(maxY / stepY) * stepY;

            int left = 60, bottom = 40;
            Rectangle plot = new Rectangle(bounds.X + left, bounds.Y + 10, Math.Max(1, bounds.Width - left - 20), Math.Max(1, bounds.Height - bottom - 20));
            Func<double, float> px = x => (float)(plot.Left + (x - minX) / (maxX - minX) * plot.Width);
            Func<double, float> py = y => (float)(plot.Bottom - (y - minY) / (maxY - minY) * plot.Height);

            using (Pen grid = new Pen(Color.Gainsboro))
            using (StringFormat far = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center })
            using (StringFormat center = new StringFormat { Alignment = StringAlignment.Center })
            {
                for (double yv = minY; yv <= maxY + stepY / 2; yv += stepY)
                {
                    float y = py(yv);
                    if (d.AxisY.GridLines.Visible) g.DrawLine(grid, plot.Left, y, plot.Right, y);
                    g.DrawLine(Pens.Black, plot.Left - d.AxisY.Tickmarks.Length, y, plot.Left, y);
                    g.DrawString(yv.ToString("G6"), Font, Brushes.Black, new RectangleF(bounds.X, y - 8, left - 6, 16), far);
                }
                for (double xv = minX; xv <= maxX + stepX / 2; xv += stepX)
                {
                    float x = px(xv);
                    if (d.AxisX.GridLines.Visible) g.DrawLine(grid, x, plot.Top, x, plot.Bottom);
                    g.DrawLine(Pens.Black, x, plot.Bottom, x, plot.Bottom + d.AxisX.Tickmarks.Length);
                    g.DrawString(xv.ToString("G6"), Font, Brushes.Black, new RectangleF(x - 30, plot.Bottom + 4, 60, 16), center);
                }
                g.DrawRectangle(Pens.Black, plot);
                if (d.AxisX.Title.Visible)
                    g.DrawString(d.AxisX.Title.Text, d.AxisX.Title.Font, Brushes.Black, new RectangleF(plot.Left, plot.Bottom + 20, plot.Width, 20), new StringFormat { Alignment = d.AxisX.Title.Alignment });
                if (d.AxisY.Title.Visible)
                    g.DrawString(d.AxisY.Title.Text, d.AxisY.Title.Font, Brushes.Black, new RectangleF(plot.Left + 4, plot.Top + 2, plot.Width - 8, 20), new StringFormat { Alignment = d.AxisY.Title.Alignment });
            }

            Color[] colors = { Color.RoyalBlue, Color.OrangeRed, Color.SeaGreen, Color.Goldenrod };
            int n = 0;
            foreach (Series s in series)
            {
                LineSeriesView v = (s.View as LineSeriesView) ?? new LineSeriesView();
                using (Pen pen = new Pen(colors[n++ % colors.Length], Math.Max(1, v.LineStyle.Thickness)))
                using (Brush brush = new SolidBrush(pen.Color))
                {
                    PointF? last = null;
                    foreach (SeriesPoint p in s.Points.ToArray())
                    {
                        if (p.IsEmpty) { last = null; continue; }
                        PointF pt = new PointF(px(ToDouble(p.Argument)), py(p.Values[0]));
                        if (last.HasValue) g.DrawLine(pen, last.Value, pt);
                        int m = v.LineMarkerOptions.Size;
                        if (m > 0) g.FillEllipse(brush, pt.X - m / 2f, pt.Y - m / 2f, m, m);
                        last = pt;
                    }
                }
            }
        }
    }
}
