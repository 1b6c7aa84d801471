/*
 * Draws a horizontal track from scratch in OnPaint and turns mouse and key input into Value
 * changes. Values map linearly to x positions on a track inset by MARGIN at each end, and the
 * inverse mapping turns a click or drag position back into a value. Each paint fills the whole
 * line first, lays the styled stretches over it, then draws the border, ticks and texts, the
 * optional arrow and finally the tracker on top. Every visual property setter invalidates, and
 * user input passes through setValueByUser, which applies the LIMITS clamp before Value applies
 * the range clamp.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CybeRa.Components.TrackBar
{
	/// <summary>
	/// Owner-drawn horizontal track bar with a MAC style pill tracker. The track line is coloured
	/// by TrackBarStyle:
	/// NORMAL - Minimum..Value in TrackLineColor1, the rest in TrackLineColor2;
	/// CENTERED - TrackLineColor3, with CenterValue..Value in TrackLineColor1 and a TrackLineColor2 mark at CenterValue;
	/// DEFINED_COLORS - DefinedColors maps a value to the colour of the stretch that ends there;
	/// LIMITS - outside MinimumLimit..MaximumLimit in TrackLineColor1, inside up to Value in
	/// TrackLineColor2, the rest in TrackLineColor3; the user cannot move outside the limits.
	/// </summary>
	public class MACTrackBar : UserControl
	{
		/// <summary>
		/// Pixels kept free at each end, so a 16-pixel tracker centred on Minimum or Maximum still
		/// lies inside the control.
		/// </summary>
		private const int MARGIN = 10;

		private int minimum = 0;
		private int maximum = 10;
		private int trackValue = 0;
		private int minimumLimit = 0;
		private int maximumLimit = 10;
		private int centerValue = 0;
		private int positionMarkedByArrow = -1;
		private Hashtable definedColors = new Hashtable();
		private Hashtable tickTexts = new Hashtable();
		private eTrackBarStyle trackBarStyle = eTrackBarStyle.NORMAL;
		/// <summary>
		/// True from a left-button press until release, while drags move the value.
		/// </summary>
		private bool tracking = false;

		private Color borderColor = SystemColors.ActiveBorder;
		private Color tickColor = Color.Gray;
		private Color trackerColor = Color.ForestGreen;
		private Color trackLineColor1 = Color.ForestGreen;
		private Color trackLineColor2 = SystemColors.ControlDark;
		private Color trackLineColor3 = Color.Gray;
		private Size trackerSize = new Size(16, 16);
		private int indentHeight = 6;
		private int tickHeight = 4;
		private int tickTextSpace = 0;
		private int trackLineHeight = 8;
		private TickStyle tickStyle = TickStyle.None;
		private TickStyle textTickStyle = TickStyle.None;
		private int tickFrequency = 0;
		private int largeChange = 5;
		private int smallChange = 1;
		private int indentWidth = 6;
		private bool mouseClickReactionEnabled = true;

		public event ValueChangedHandler ValueChanged;

		public MACTrackBar()
		{
			// Double buffering with all painting in WM_PAINT avoids flicker; ResizeRedraw repaints
			// on resize because every x depends on Width; Selectable lets the control take focus
			// for keys.
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw |
				ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor | ControlStyles.Selectable, true);
		}

		#region Properties

		public int Minimum
		{
			get { return minimum; }
			// Raising Minimum above Maximum drags Maximum along, and reassigning Value re-clamps
			// the current value, raising ValueChanged if it moved. Example: range 0..10 with value
			// 3, then Minimum = 5, gives value 5.
			set { minimum = value; if (maximum < minimum) maximum = minimum; Value = trackValue; Invalidate(); }
		}

		public int Maximum
		{
			get { return maximum; }
			// Mirror of Minimum: Maximum = -2 on 0..10 makes the range -2..-2 and the value -2.
			set { maximum = value; if (minimum > maximum) minimum = maximum; Value = trackValue; Invalidate(); }
		}

		/// <summary>
		/// Kept between Minimum and Maximum; every change raises ValueChanged.
		/// </summary>
		public int Value
		{
			get { return trackValue; }
			set
			{
				// Clamped first and then compared, so a request that clamps to the current value
				// raises nothing.
				int newValue = Math.Max(minimum, Math.Min(maximum, value));
				if (newValue == trackValue)
					return;
				trackValue = newValue;
				Invalidate();
				// Raised for changes from code, from the user, and from the re-clamp inside
				// Minimum and Maximum.
				if (ValueChanged != null)
					ValueChanged(this, trackValue);
			}
		}

		/// <summary>
		/// The limits are not kept inside Minimum..Maximum, and changing them does not re-clamp
		/// Value; they affect only painting and user input.
		/// </summary>
		public int MinimumLimit { get { return minimumLimit; } set { minimumLimit = value; Invalidate(); } }
		public int MaximumLimit { get { return maximumLimit; } set { maximumLimit = value; Invalidate(); } }
		/// <summary>
		/// Read only by the CENTERED style.
		/// </summary>
		public int CenterValue { get { return centerValue; } set { centerValue = value; Invalidate(); } }

		/// <summary>
		/// Value marked by a small arrow under the track line; -1 shows no arrow.
		/// </summary>
		public int PositionMarkedByArrow { get { return positionMarkedByArrow; } set { positionMarkedByArrow = value; Invalidate(); } }

		/// <summary>
		/// Value (int) to Color. Null is taken as no colours.
		/// </summary>
		public Hashtable DefinedColors { get { return definedColors; } set { definedColors = value ?? new Hashtable(); Invalidate(); } }

		/// <summary>
		/// Value (int) to the text written at that tick. Null is taken as no texts.
		/// </summary>
		public Hashtable TickTexts { get { return tickTexts; } set { tickTexts = value ?? new Hashtable(); Invalidate(); } }

		public eTrackBarStyle TrackBarStyle { get { return trackBarStyle; } set { trackBarStyle = value; Invalidate(); } }
		public Color BorderColor { get { return borderColor; } set { borderColor = value; Invalidate(); } }
		public Color TickColor { get { return tickColor; } set { tickColor = value; Invalidate(); } }
		public Color TrackerColor { get { return trackerColor; } set { trackerColor = value; Invalidate(); } }
		public Color TrackLineColor1 { get { return trackLineColor1; } set { trackLineColor1 = value; Invalidate(); } }
		public Color TrackLineColor2 { get { return trackLineColor2; } set { trackLineColor2 = value; Invalidate(); } }
		public Color TrackLineColor3 { get { return trackLineColor3; } set { trackLineColor3 = value; Invalidate(); } }
		public Size TrackerSize { get { return trackerSize; } set { trackerSize = value; Invalidate(); } }
		public int IndentHeight { get { return indentHeight; } set { indentHeight = value; Invalidate(); } }
		public int TickHeight { get { return tickHeight; } set { tickHeight = value; Invalidate(); } }
		public int TickTextSpace { get { return tickTextSpace; } set { tickTextSpace = value; Invalidate(); } }
		public int TrackLineHeight { get { return trackLineHeight; } set { trackLineHeight = value; Invalidate(); } }
		public TickStyle TickStyle { get { return tickStyle; } set { tickStyle = value; Invalidate(); } }
		public TickStyle TextTickStyle { get { return textTickStyle; } set { textTickStyle = value; Invalidate(); } }
		/// <summary>Values between two ticks; 0 spreads about 20 ticks over the range.</summary>
		public int TickFrequency { get { return tickFrequency; } set { tickFrequency = value; Invalidate(); } }
		/// <summary>Step of the Page Up / Page Down keys.</summary>
		public int LargeChange { get { return largeChange; } set { largeChange = value; } }
		/// <summary>Step of the arrow keys.</summary>
		public int SmallChange { get { return smallChange; } set { smallChange = value; } }
		/// <summary>Horizontal indent beside the track line (kept for the designers that set it).</summary>
		public int IndentWidth { get { return indentWidth; } set { indentWidth = value; Invalidate(); } }

		/// <summary>
		/// When false, mouse clicks and drags do not move the tracker; the owner handles them.
		/// </summary>
		public bool MouseClickReactionEnabled { get { return mouseClickReactionEnabled; } set { mouseClickReactionEnabled = value; } }

		#endregion

		#region Geometry

		/// <summary>
		/// Usable pixel length between the margins, at least 1 so the mapping never divides by zero
		/// on a narrow control.
		/// </summary>
		private int trackLength { get { return Math.Max(1, Width - 2 * MARGIN); } }

		private float valueToX(int _value)
		{
			// An empty range puts every value at the left end of the track.
			if (maximum == minimum)
				return MARGIN;
			// Example: Width 220 gives trackLength 200; on 0..10, value 5 sits at 10 + 5 * 200 /
			// 10 = 110.
			return MARGIN + (float)(_value - minimum) * trackLength / (maximum - minimum);
		}

		private int xToValue(int _x)
		{
			// Inverse of valueToX, rounded to the nearest value; positions outside the track give
			// values outside the range, which Value clamps. Example: width 220, range 0..10, x 73
			// gives round(63 * 10 / 200) = round(3.15) = 3.
			return minimum + (int)Math.Round((double)(_x - MARGIN) * (maximum - minimum) / trackLength);
		}

		/// <summary>
		/// Top of the track line, centred vertically in the control.
		/// </summary>
		private float lineTop { get { return (Height - trackLineHeight) / 2f; } }

		#endregion

		#region Painting

		private void fillStretch(Graphics _g, int _from, int _to, Color _color)
		{
			// Both ends are clamped into the range before mapping, so stretches past Minimum or
			// Maximum are cut at the track ends, and an empty or reversed stretch draws nothing.
			float x1 = valueToX(Math.Max(minimum, Math.Min(maximum, _from)));
			float x2 = valueToX(Math.Max(minimum, Math.Min(maximum, _to)));
			if (x2 <= x1)
				return;
			using (SolidBrush b = new SolidBrush(_color))
				_g.FillRectangle(b, x1, lineTop, x2 - x1, trackLineHeight);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			Color disabled = SystemColors.ControlDark;

			switch (trackBarStyle)
			{
				case eTrackBarStyle.CENTERED:
					// Ordering the ends with Min and Max fills between centre and value whichever
					// side of the centre the value lies.
					fillStretch(g, minimum, maximum, trackLineColor3);
					fillStretch(g, Math.Min(centerValue, trackValue), Math.Max(centerValue, trackValue), Enabled ? trackLineColor1 : disabled);
					// The centre mark is 2 pixels wide and reaches 2 pixels beyond the line at
					// both edges.
					using (Pen p = new Pen(trackLineColor2, 2))
						g.DrawLine(p, valueToX(centerValue), lineTop - 2, valueToX(centerValue), lineTop + trackLineHeight + 2);
					break;
				case eTrackBarStyle.DEFINED_COLORS:
					fillStretch(g, minimum, maximum, trackLineColor3);
					// Keys are sorted so each colour fills from the previous key up to its own.
					// Example: {3: Red, 7: Blue} on 0..10 paints 0-3 red and 3-7 blue, and 7-10
					// keeps TrackLineColor3.
					List<int> keys = new List<int>();
					foreach (object key in definedColors.Keys)
						keys.Add(Convert.ToInt32(key));
					keys.Sort();
					int from = minimum;
					foreach (int key in keys)
					{
						// Looked up with the converted int, so keys must be stored as int; a value
						// that is not a Color leaves its stretch uncoloured while from still moves
						// on.
						object color = definedColors[key];
						if (color is Color)
							fillStretch(g, from, key, (Color)color);
						from = key;
					}
					break;
				case eTrackBarStyle.LIMITS:
					fillStretch(g, minimum, maximum, trackLineColor3);
					// Out-of-limit stretches go over the background, then the value stretch starts
					// at MinimumLimit; with Value below MinimumLimit that stretch is empty.
					fillStretch(g, minimum, minimumLimit, trackLineColor1);
					fillStretch(g, maximumLimit, maximum, trackLineColor1);
					fillStretch(g, minimumLimit, trackValue, Enabled ? trackLineColor2 : disabled);
					break;
				default:
					// NORMAL and any unlisted style paint this way.
					fillStretch(g, minimum, maximum, trackLineColor2);
					fillStretch(g, minimum, trackValue, Enabled ? trackLineColor1 : disabled);
					break;
			}

			// Drawn after the fills so the outline stays visible over them.
			using (Pen border = new Pen(borderColor))
				g.DrawRectangle(border, MARGIN, lineTop, trackLength, trackLineHeight);

			paintTicks(g);

			// -1 lies outside any range starting at 0 or above, which hides the arrow; with a
			// negative Minimum, -1 is a real position and gets an arrow.
			if (positionMarkedByArrow >= minimum && positionMarkedByArrow <= maximum)
			{
				float x = valueToX(positionMarkedByArrow);
				float y = lineTop + trackLineHeight + 1;
				using (SolidBrush b = new SolidBrush(trackerColor))
					g.FillPolygon(b, new PointF[] { new PointF(x, y), new PointF(x - 4, y + 5), new PointF(x + 4, y + 5) });
			}

			// Drawn last, centred on the value's x and vertically in the control, so it covers the
			// line and the marks beneath it.
			RectangleF tracker = new RectangleF(valueToX(trackValue) - trackerSize.Width / 2f, (Height - trackerSize.Height) / 2f,
				trackerSize.Width, trackerSize.Height);
			DrawMACStyleHelper.DrawAquaPill(g, tracker, Enabled ? trackerColor : disabled, Orientation.Horizontal);
		}

		private void paintTicks(Graphics _g)
		{
			if (tickStyle == TickStyle.None && textTickStyle == TickStyle.None)
				return;

			// Example: range 0..100 with TickFrequency 0 gives step 5, and a range under 20 gives
			// step 1. Ticks start at Minimum, so Maximum gets one only when the range divides
			// evenly by the step.
			int step = tickFrequency > 0 ? tickFrequency : Math.Max(1, (maximum - minimum) / 20);
			using (Pen p = new Pen(tickColor))
			using (SolidBrush textBrush = new SolidBrush(ForeColor))
			{
				for (int v = minimum; v <= maximum; v += step)
				{
					float x = valueToX(v);
					// Ticks sit in the indent above or below the line, tickHeight long within
					// indentHeight.
					if (tickStyle == TickStyle.TopLeft || tickStyle == TickStyle.Both)
						_g.DrawLine(p, x, lineTop - indentHeight, x, lineTop - indentHeight + tickHeight);
					if (tickStyle == TickStyle.BottomRight || tickStyle == TickStyle.Both)
						_g.DrawLine(p, x, lineTop + trackLineHeight + indentHeight - tickHeight, x, lineTop + trackLineHeight + indentHeight);

					if (textTickStyle != TickStyle.None)
					{
						// Texts appear only at tick values that have an entry, looked up by the
						// int v, so their keys must be stored as int.
						string text = tickTexts.ContainsKey(v) ? Convert.ToString(tickTexts[v]) : null;
						if (text == null)
							continue;
						SizeF size = _g.MeasureString(text, Font);
						// Every text style other than TopLeft, Both included, puts the text below
						// the line.
						float y = textTickStyle == TickStyle.TopLeft ? lineTop - indentHeight - tickTextSpace - size.Height
							: lineTop + trackLineHeight + indentHeight + tickTextSpace;
						// Centred horizontally on the tick.
						_g.DrawString(text, Font, textBrush, x - size.Width / 2, y);
					}
				}
			}
		}

		#endregion

		#region User input

		/// <summary>
		/// Moves the tracker as the user asks; in the LIMITS style only within the limits.
		/// </summary>
		private void setValueByUser(int _value)
		{
			// The limit clamp applies to user input only; code may still set Value outside the
			// limits.
			if (trackBarStyle == eTrackBarStyle.LIMITS)
				_value = Math.Max(minimumLimit, Math.Min(maximumLimit, _value));
			Value = _value;
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			// Only the left button starts tracking; other buttons, or any press while reactions
			// are off, leave the value alone.
			if (!mouseClickReactionEnabled || e.Button != MouseButtons.Left)
				return;
			// Taking focus lets the arrow keys work right after a click.
			Focus();
			tracking = true;
			// A click jumps straight to the clicked value rather than stepping by LargeChange.
			setValueByUser(xToValue(e.X));
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (tracking)
				setValueByUser(xToValue(e.X));
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			// Releasing any button ends tracking.
			tracking = false;
		}

		protected override bool IsInputKey(Keys keyData)
		{
			// Claims Left and Right as input keys so they reach OnKeyDown instead of moving focus
			// to another control.
			return keyData == Keys.Left || keyData == Keys.Right || base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			// Left and Down decrease, Right and Up increase. Keys ignore MouseClickReactionEnabled
			// but still meet the LIMITS clamp through setValueByUser.
			if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Down)
				setValueByUser(trackValue - smallChange);
			else if (e.KeyCode == Keys.Right || e.KeyCode == Keys.Up)
				setValueByUser(trackValue + smallChange);
			else if (e.KeyCode == Keys.Home)
				setValueByUser(minimum);
			else if (e.KeyCode == Keys.End)
				setValueByUser(maximum);
			else if (e.KeyCode == Keys.PageDown)
				setValueByUser(trackValue - largeChange);
			else if (e.KeyCode == Keys.PageUp)
				setValueByUser(trackValue + largeChange);
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			// Disabled drawing swaps in ControlDark for the value stretch and tracker, so a change
			// of Enabled needs a repaint.
			Invalidate();
		}

		#endregion
	}
}
