// Stand-in for the DevExpress WinForms suite: DevExpress.XtraGauges (linear gauges: scale, background layer and state
// indicators), a plain model drawn with System.Drawing. Written from the callers in CybeRa.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraGauges.Core.Base;
using DevExpress.XtraGauges.Core.Drawing;
using DevExpress.XtraGauges.Core.Model;

namespace DevExpress.XtraGauges.Core.Base
{
    /// <summary>A point in gauge model coordinates.</summary>
    public struct PointF2D
    {
        public PointF2D(float x, float y) : this() { X = x; Y = y; }
        public float X { get; set; }
        public float Y { get; set; }
        public PointF ToPointF() { return new PointF(X, Y); }
    }
}

namespace DevExpress.XtraGauges.Core.Drawing
{
    /// <summary>A color shader given by its designer string, e.g. "Opacity[0]" or "Colors[Style1:;Style2:]".</summary>
    public abstract class BaseColorShader
    {
        protected BaseColorShader(string data) { Data = data; }
        public string Data { get; private set; }
        public virtual Color Process(Color color) { return color; }
    }
    public class OpacityShader : BaseColorShader
    {
        public OpacityShader(string data) : base(data) { }
        /// <summary>Opacity[n]: n from 0 (transparent) to 1.</summary>
        public override Color Process(Color color)
        {
            int a = Data.IndexOf('['), b = Data.IndexOf(']');
            float o;
            if (a < 0 || b <= a || !float.TryParse(Data.Substring(a + 1, b - a - 1), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out o)) return color;
            return Color.FromArgb((int)(Math.Max(0f, Math.Min(1f, o)) * color.A), color);
        }
    }
    public class StyleShader : BaseColorShader { public StyleShader(string data) : base(data) { } }

    /// <summary>A solid brush given by its designer string, e.g. "Color:Black".</summary>
    public class SolidBrushObject
    {
        public SolidBrushObject(string data)
        {
            string name = data != null && data.StartsWith("Color:") ? data.Substring(6) : data;
            Color c = Color.FromName(name ?? "");
            Color = c.IsKnownColor ? c : Color.Black;
        }
        public Color Color { get; set; }
    }
    public class TextAppearance
    {
        public TextAppearance() { Font = new Font("Tahoma", 8f); TextBrush = new SolidBrushObject("Color:Black"); }
        public Font Font { get; set; }
        public SolidBrushObject TextBrush { get; set; }
    }
}

namespace DevExpress.XtraGauges.Core.Model
{
    public enum LabelOrientation { LeftToRight, BottomToTop, TopToBottom }
    public enum ScaleOrientation { Vertical, Horizontal }
    public enum StateIndicatorShapeType { RectangleLeft, HorizontalLeft, TriangleUpLeft, TriangleDownLeft }
    public enum TickmarkShapeType { Style12, Style17 }

    public interface ILabel { string Name { get; set; } string Text { get; set; } }
    public interface IIndicatorState { string Name { get; set; } StateIndicatorShapeType ShapeType { get; set; } }

    /// <summary>A text on a scale; FormatString takes {0} Text, {1} value and {2} the value's share of the scale.</summary>
    public class ScaleLabel : ILabel
    {
        readonly TextAppearance appearanceText = new TextAppearance();
        public ScaleLabel() { FormatString = "{0}"; Text = ""; }
        public string Name { get; set; }
        public string Text { get; set; }
        public string FormatString { get; set; }
        public PointF2D Position { get; set; }
        public SizeF Size { get; set; }
        public LabelOrientation TextOrientation { get; set; }
        public TextAppearance AppearanceText { get { return appearanceText; } }
    }

    /// <summary>A state of an indicator, in force while the scale value lies in [StartValue, StartValue + IntervalLength).</summary>
    public class ScaleIndicatorState : IIndicatorState
    {
        public string Name { get; set; }
        public StateIndicatorShapeType ShapeType { get; set; }
        public float StartValue { get; set; }
        public float IntervalLength { get; set; }
        public bool Contains(float value) { return value >= StartValue && value < StartValue + IntervalLength; }
    }

    public class TickmarkOptions
    {
        public string FormatString { get; set; }
        public float ShapeOffset { get; set; }
        public TickmarkShapeType ShapeType { get; set; }
        public bool ShowText { get; set; }
        public bool ShowTick { get; set; }
        public float TextOffset { get; set; }
    }
}

namespace DevExpress.XtraGauges.Core.Styles
{
    // Named only in using lines of the callers.
    internal static class NamespacePlaceholder { }
}

namespace DevExpress.XtraGauges.Win
{
    // Named only in using lines of the callers.
    internal static class NamespacePlaceholder { }
}

namespace DevExpress.XtraGauges.Win.Gauges.Linear
{
    public class GaugeComponent : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public int ZOrder { get; set; }
        /// <summary>
        /// BeginInit and EndInit are empty in this stub, so nothing is held back between them,
        /// unlike DevExpress gauge components, which defer updates until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A linear scale from StartPoint to EndPoint showing Value between MinValue and MaxValue.</summary>
    public class LinearScaleComponent : GaugeComponent
    {
        readonly List<ILabel> labels = new List<ILabel>();
        readonly TickmarkOptions major = new TickmarkOptions { ShowText = true, ShowTick = true, FormatString = "{0}" }, minor = new TickmarkOptions { ShowTick = true };
        readonly TextAppearance tickText = new TextAppearance();
        float value;

        public LinearScaleComponent() { MaxValue = 100; MajorTickCount = 11; MinorTickCount = 4; }
        public PointF2D StartPoint { get; set; }
        public PointF2D EndPoint { get; set; }
        public float MinValue { get; set; }
        public float MaxValue { get; set; }
        public float Value { get { return value; } set { this.value = Math.Max(MinValue, Math.Min(MaxValue, value)); } }
        public int MajorTickCount { get; set; }
        public int MinorTickCount { get; set; }
        public TickmarkOptions MajorTickmark { get { return major; } }
        public TickmarkOptions MinorTickmark { get { return minor; } }
        public TextAppearance AppearanceTickmarkText { get { return tickText; } }
        public BaseColorShader Shader { get; set; }
        public LabelCollection Labels { get { return new LabelCollection(labels); } }
        internal List<ILabel> LabelList { get { return labels; } }
        /// <summary>The value's share of the scale, 0 to 1.</summary>
        public float Percent { get { return MaxValue == MinValue ? 0 : (value - MinValue) / (MaxValue - MinValue); } }
    }

    public class LabelCollection
    {
        readonly List<ILabel> list;
        internal LabelCollection(List<ILabel> list) { this.list = list; }
        public int Count { get { return list.Count; } }
        public void AddRange(ILabel[] labels) { list.AddRange(labels); }
    }

    public class LinearScaleBackgroundLayerComponent : GaugeComponent
    {
        public LinearScaleComponent LinearScale { get; set; }
        public PointF2D ScaleStartPos { get; set; }
        public PointF2D ScaleEndPos { get; set; }
        public BaseColorShader Shader { get; set; }
    }

    /// <summary>An indicator showing the state of its scale's value: the state whose interval holds the value.</summary>
    public class LinearScaleStateIndicatorComponent : GaugeComponent
    {
        readonly List<IIndicatorState> states = new List<IIndicatorState>();
        public LinearScaleComponent IndicatorScale { get; set; }
        public PointF2D Center { get; set; }
        public SizeF Size { get; set; }
        public StateCollection States { get { return new StateCollection(states); } }
        public int StateIndex
        {
            get
            {
                if (IndicatorScale == null) return -1;
                for (int i = 0; i < states.Count; i++)
                {
                    ScaleIndicatorState s = states[i] as ScaleIndicatorState;
                    if (s != null && s.Contains(IndicatorScale.Value)) return i;
                }
                return -1;
            }
        }
    }

    public class StateCollection
    {
        readonly List<IIndicatorState> list;
        internal StateCollection(List<IIndicatorState> list) { this.list = list; }
        public int Count { get { return list.Count; } }
        public IIndicatorState this[int index] { get { return list[index]; } }
        public void AddRange(IIndicatorState[] states) { list.AddRange(states); }
    }

    public class GaugeCollection<T> : IEnumerable
    {
        readonly List<T> list = new List<T>();
        public int Count { get { return list.Count; } }
        public T this[int index] { get { return list[index]; } }
        public void AddRange(T[] items) { list.AddRange(items); }
        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    /// <summary>A linear gauge: scales, their background layers and state indicators, laid out in Bounds.</summary>
    public class LinearGauge : Component, ISupportInitialize
    {
        readonly GaugeCollection<LinearScaleComponent> scales = new GaugeCollection<LinearScaleComponent>();
        readonly GaugeCollection<LinearScaleBackgroundLayerComponent> backgroundLayers = new GaugeCollection<LinearScaleBackgroundLayerComponent>();
        readonly GaugeCollection<LinearScaleStateIndicatorComponent> indicators = new GaugeCollection<LinearScaleStateIndicatorComponent>();

        public string Name { get; set; }
        public Rectangle Bounds { get; set; }
        public ScaleOrientation Orientation { get; set; }
        public GaugeCollection<LinearScaleComponent> Scales { get { return scales; } }
        public GaugeCollection<LinearScaleBackgroundLayerComponent> BackgroundLayers { get { return backgroundLayers; } }
        public GaugeCollection<LinearScaleStateIndicatorComponent> Indicators { get { return indicators; } }
        /// <summary>
        /// BeginInit and EndInit do nothing here, unlike the DevExpress gauge, which suspends
        /// layout and repainting between the two calls.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Draws each scale as a bar filled to its value, with its labels; in Bounds of g.</summary>
        public void Draw(Graphics g)
        {
            // Unlike the DevExpress gauge, this stub draws only one plain bar per scale, filled to
            // its value, plus that scale's labels. Background layers, state indicators, tickmarks
            // and shaders are never drawn.
            Rectangle r = Bounds;
            if (r.Width <= 0 || r.Height <= 0 || scales.Count == 0) return;
            int n = scales.Count;
            for (int i = 0; i < n; i++)
            {
                LinearScaleComponent s = scales[i];
                Rectangle bar = Orientation == ScaleOrientation.Horizontal
                    ? new Rectangle(r.X, r.Y + r.Height * i / n, r.Width, r.Height / n - 2)
                    : new Rectangle(r.X + r.Width * i / n, r.Y, r.Width / n - 2, r.Height);
                Rectangle fill = Orientation == ScaleOrientation.Horizontal
                    ? new Rectangle(bar.X, bar.Y, (int)(bar.Width * s.Percent), bar.Height)
                    : new Rectangle(bar.X, bar.Bottom - (int)(bar.Height * s.Percent), bar.Width, (int)(bar.Height * s.Percent));
                g.FillRectangle(Brushes.WhiteSmoke, bar);
                g.FillRectangle(Brushes.SteelBlue, fill);
                g.DrawRectangle(Pens.Gray, bar);
                using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                using (Brush b = new SolidBrush(s.AppearanceTickmarkText.TextBrush.Color))
                    foreach (ILabel l in s.LabelList)
                    {
                        ScaleLabel sl = l as ScaleLabel;
                        if (sl == null) continue;
                        string text = string.Format(sl.FormatString, sl.Text, s.Value, s.Percent);
                        if (sl.TextOrientation == LabelOrientation.BottomToTop) sf.FormatFlags |= StringFormatFlags.DirectionVertical;
                        g.DrawString(text, sl.AppearanceText.Font, b, bar, sf);
                    }
            }
        }
    }
}
