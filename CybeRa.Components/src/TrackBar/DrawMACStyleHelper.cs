using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CybeRa.Components.TrackBar
{
	/// <summary>
	/// Static-only helper; the private constructor prevents creating instances.
	/// </summary>
	public sealed class DrawMACStyleHelper
	{
		/// <summary>
		/// Flags, so Left and Right combine; FillPill tests each bit on its own.
		/// </summary>
		[Flags]
		public enum eBounds
		{
			Left = 1,
			Right = 2
		}

		private DrawMACStyleHelper()
		{
		}

		#region DrawAquaPill Method

		/// <summary>
		/// Draws a transparent MAC OSX style Aqua Pill.
		/// </summary>
		/// <param name="g">The graphics instance</param>
		/// <param name="drawRectF">The rectangle to draw the 'pill' in</param>
		/// <param name="drawColor">The color of the pill</param>
		public static void DrawAquaPill(Graphics g, RectangleF drawRectF, Color drawColor, Orientation orientation)
		{
			ColorBlend cb = new ColorBlend();

			//TOP
			Color edge = ColorHelper.OpacityMix(Color.White, ColorHelper.SoftLightMix(drawColor, Color.Black, 100), 40);
			Color c1 = ColorHelper.OpacityMix(Color.White, ColorHelper.SoftLightMix(drawColor, ColorHelper.CreateColorFromRGB(64, 64, 64), 100), 20);
			Color c2 = ColorHelper.SoftLightMix(drawColor, ColorHelper.CreateColorFromRGB(128, 128, 128), 100);
			Color c3 = ColorHelper.SoftLightMix(drawColor, ColorHelper.CreateColorFromRGB(192, 192, 192), 100);
			Color c4 = ColorHelper.OverlayMix(ColorHelper.SoftLightMix(drawColor, Color.White, 100), Color.White, 75);

			// ColorBlend needs Colors and Positions of equal length, with the first position 0.0
			// and the last 1.0, or GDI+ rejects the blend.
			cb.Colors = new Color[]{edge, c1, c2, c3, c4};
			cb.Positions = new float[]{0.0f, 0.25f, 0.5f, 0.75f, 1.0f};
			
			LinearGradientBrush lgb;
			// Horizontal pills shade top to bottom, vertical ones left to right. The end points
			// sit one pixel outside the rectangle, so the extreme colours fall just past its
			// edges.
			if (orientation == Orientation.Horizontal)
				lgb = new LinearGradientBrush(new Point((int)drawRectF.Left, (int)drawRectF.Top - 1), new Point((int)drawRectF.Left, ((int)drawRectF.Top + (int)drawRectF.Height) + 1), edge, c4);
			else
				lgb = new LinearGradientBrush(new Point((int)drawRectF.Left - 1, (int)drawRectF.Top), new Point(((int)drawRectF.Left + (int)drawRectF.Width) + 1, (int)drawRectF.Top), edge, c4);
			// InterpolationColors replaces the two-colour blend given to the constructor.
			lgb.InterpolationColors = cb;
            DrawMACStyleHelper.FillPill(lgb, drawRectF, g);

			//BOTTOM
			edge = Color.White;
			// The highlight layer skips c1 and starts from white.
			cb.Colors = new Color[]{edge, c2, c3, c4};
			cb.Positions = new float[]{0.0f, 0.5f, 0.75f, 1.0f};
			if (orientation == Orientation.Horizontal)
				lgb = new LinearGradientBrush(new Point((int)drawRectF.Left + 1, (int)drawRectF.Top), new Point((int)drawRectF.Left + 1, ((int)drawRectF.Top + (int)drawRectF.Height) - 1), edge, c4);
			else
				lgb = new LinearGradientBrush(new Point((int)drawRectF.Left, (int)drawRectF.Top + 1), new Point(((int)drawRectF.Left + (int)drawRectF.Width) - 1, (int)drawRectF.Top + 1), edge, c4);
			lgb.InterpolationColors = cb;
            // The highlight is inset 3 on every side, leaving a 3-pixel rim of the first layer; a
            // 100x20 rectangle becomes 94x14, offset by (3,3).
            DrawMACStyleHelper.FillPill(lgb, System.Drawing.RectangleF.Inflate(drawRectF, -3.0f, -3.0f), g);
		}

		/// <summary>
		/// Draws a transparent MAC OSX style Aqua Pill using sinlge color and single layer.
		/// </summary>
		/// <param name="g">The graphics instance</param>
		/// <param name="drawRectF">The rectangle to draw the 'pill' in</param>
		/// <param name="drawColor">The color of the pill</param>
		/// <param name="orientation">You migth pass an Orientation.Vertical or Orientation.Horizontal</param>
		public static void DrawAquaPillSingleLayer(Graphics g, RectangleF drawRectF, Color drawColor, Orientation orientation)
		{
			// By default both ends are rounded.
			DrawAquaPillSingleLayer(g, drawRectF, drawColor, orientation, DrawMACStyleHelper.eBounds.Left | DrawMACStyleHelper.eBounds.Right);
		}

		/// <summary>
		/// Draws a transparent MAC OSX style Aqua Pill using sinlge color and single layer.
		/// </summary>
		/// <param name="g">The graphics instance</param>
		/// <param name="drawRectF">The rectangle to draw the 'pill' in</param>
		/// <param name="drawColor">The color of the pill</param>
		/// <param name="orientation">You migth pass an Orientation.Vertical or Orientation.Horizontal</param>
		/// <param name="bounds">Draw the pill on left bound, right bound or left and right bounds. </param>
		public static void DrawAquaPillSingleLayer(Graphics g, RectangleF drawRectF, Color drawColor, Orientation orientation, eBounds bounds)
		{
			// Each stop is one ControlPaint.Light step above the previous, so the gradient runs
			// from drawColor to three steps lighter.
			Color edge = drawColor;
			Color c1 = ControlPaint.Light(edge);
			Color c2 = ControlPaint.Light(c1);
			Color c3 = ControlPaint.Light(c2);

			ColorBlend cb = new ColorBlend();
			cb.Colors = new Color[]{edge, c1, c2, c3};
			cb.Positions = new float[]{0.0f, 0.25f, 0.65f, 1.0f};
			
			LinearGradientBrush lgb;
			if (orientation == Orientation.Horizontal)
				lgb = new LinearGradientBrush(new Point((int)drawRectF.Left, (int)drawRectF.Top), new Point((int)drawRectF.Left, (int)drawRectF.Top + (int)drawRectF.Height), edge, c3);
			else
				lgb = new LinearGradientBrush(new Point((int)drawRectF.Left, (int)drawRectF.Top), new Point((int)drawRectF.Left + (int)drawRectF.Width, (int)drawRectF.Top), edge, c3);
			lgb.InterpolationColors = cb;
			DrawMACStyleHelper.FillPill(lgb, drawRectF, g, bounds);
		}
		

		public static void FillPill(Brush b, RectangleF rect, Graphics g)
		{
			DrawMACStyleHelper.FillPill(b, rect, g, DrawMACStyleHelper.eBounds.Left | DrawMACStyleHelper.eBounds.Right);
		} 

		public static void FillPill(Brush b, RectangleF rect, Graphics g, eBounds bounds)
		{
			// The longer side decides the layout; the end caps are circles whose diameter equals
			// the shorter side.
			if (rect.Width > rect.Height)
			{
                // Anti-aliasing is on only for these fills; afterwards g is left in
                // SmoothingMode.Default whatever it was before.
                g.SmoothingMode = SmoothingMode.HighQuality;

                // Left
                g.FillEllipse(b, new RectangleF(rect.Left, rect.Top, rect.Height, rect.Height));
                // Right
                g.FillEllipse(b, new RectangleF(rect.Left + rect.Width - rect.Height, rect.Top, rect.Height, rect.Height));

                // For 100x20 with both bounds: width = 100 - 10 - 10 = 80 and left = Left + 10, so
                // the middle spans from one circle centre to the other.
                float width = (float)rect.Width;
                if ((bounds & DrawMACStyleHelper.eBounds.Left) == DrawMACStyleHelper.eBounds.Left) width -= rect.Height / 2.0f;
                if ((bounds & DrawMACStyleHelper.eBounds.Right) == DrawMACStyleHelper.eBounds.Right) width -= rect.Height / 2.0f;

                // Without Left the middle starts at rect.Left and covers the left circle, giving a
                // square end; Right works the same way at the other end.
                float left = rect.Left + ((bounds & DrawMACStyleHelper.eBounds.Left) == DrawMACStyleHelper.eBounds.Left ? rect.Height / 2.0f : 0.0f);
                // Middle
                g.FillRectangle(b, new RectangleF(left, rect.Top, width, rect.Height));
                g.SmoothingMode = SmoothingMode.Default;
            }
			else if (rect.Width < rect.Height)
			{
                g.SmoothingMode = SmoothingMode.HighQuality;

                // Vertical pills ignore bounds and always round both ends.
                g.FillEllipse(b, new RectangleF(rect.Left, rect.Top, rect.Width, rect.Width));
                g.FillEllipse(b, new RectangleF(rect.Left, (rect.Top + rect.Height) - rect.Width, rect.Width, rect.Width));
                float top = (float)rect.Top + (float)((float)rect.Width / 2.0f);
                // For 20x100: top = Top + 10 and height = 80, spanning between the two circle
                // centres.
                float height = (float)rect.Height - (float)rect.Width;
                g.FillRectangle(b, new RectangleF(rect.Left, top, rect.Width, height));

                g.SmoothingMode = SmoothingMode.Default;
			}
            else if (rect.Width == rect.Height)
			{
                g.SmoothingMode = SmoothingMode.HighQuality;

                // A square rectangle becomes a plain circle; bounds has no effect.
                g.FillEllipse(b, rect);

                g.SmoothingMode = SmoothingMode.Default;
			}
		} 	
		#endregion DrawAquaPill Method

	}
}
