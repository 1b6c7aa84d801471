using System;
using System.Drawing;
using System.Windows.Forms;

namespace CybeRa.Components
{
	/// <summary>
	/// Shows an image divided into MaskColCount x MaskRowCount cells and lets the user mark or
	/// clear cells with the mouse (click or drag). Mask holds one bit per cell, row by row, the
	/// lowest bit of each byte first; a set bit masks its cell out, a clear bit is a marked cell,
	/// drawn red over the image (the callers' Mark sets Clearing, their Mark all calls Mask_ClearAll).
	/// Clearing chooses what the mouse does: true clears bits (marks cells), false sets them.
	/// MaskChanged is raised after every change made by the user or by the *All/Invert methods.
	/// </summary>
	public class cImageMask : Control
	{
		private Image image;
		private byte[] mask = new byte[0];
		private uint maskColCount = 1;
		private uint maskRowCount = 1;
		private bool clearing = false;
		private bool painting = false;

		public event EventHandler MaskChanged;

		public cImageMask()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
		}

		public Image Image
		{
			get { return image; }
			set { image = value; Invalidate(); }
		}

		public bool Clearing
		{
			get { return clearing; }
			set { clearing = value; }
		}

		public uint MaskColCount
		{
			get { return maskColCount; }
			set { maskColCount = Math.Max(1u, value); fitMask(); Invalidate(); }
		}

		public uint MaskRowCount
		{
			get { return maskRowCount; }
			set { maskRowCount = Math.Max(1u, value); fitMask(); Invalidate(); }
		}

		/// <summary>
		/// A copy of the bits goes in and out, so the caller's array is never changed by the
		/// control.
		/// </summary>
		public byte[] Mask
		{
			get { return (byte[])mask.Clone(); }
			set { mask = value == null ? new byte[0] : (byte[])value.Clone(); fitMask(); Invalidate(); }
		}

		public void Mask_ClearAll()
		{
			for (int i = 0; i < cellCount; i++)
				setCell(i, false);
			maskChanged();
		}

		public void Mask_MarkAll()
		{
			for (int i = 0; i < cellCount; i++)
				setCell(i, true);
			maskChanged();
		}

		public void Mask_Invert()
		{
			for (int i = 0; i < cellCount; i++)
				setCell(i, !getCell(i));
			maskChanged();
		}

		private int cellCount { get { return (int)(maskColCount * maskRowCount); } }

		private void fitMask()
		{
			int bytes = (cellCount + 7) / 8;
			if (mask.Length < bytes)
				Array.Resize(ref mask, bytes);
		}

		private bool getCell(int _index)
		{
			return (mask[_index / 8] & (1 << (_index % 8))) != 0;
		}

		private void setCell(int _index, bool _marked)
		{
			if (_marked)
				mask[_index / 8] |= (byte)(1 << (_index % 8));
			else
				mask[_index / 8] &= (byte)~(1 << (_index % 8));
		}

		private void maskChanged()
		{
			Invalidate();
			if (MaskChanged != null)
				MaskChanged(this, EventArgs.Empty);
		}

		private RectangleF cellBounds(int _col, int _row)
		{
			float w = (float)ClientSize.Width / maskColCount;
			float h = (float)ClientSize.Height / maskRowCount;
			return new RectangleF(_col * w, _row * h, w, h);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			if (image != null)
				g.DrawImage(image, ClientRectangle);

			using (SolidBrush marked = new SolidBrush(Color.FromArgb(Enabled ? 110 : 50, Color.Red)))
			using (Pen grid = new Pen(Color.FromArgb(80, Color.White)))
			{
				for (int row = 0; row < maskRowCount; row++)
				{
					for (int col = 0; col < maskColCount; col++)
					{
						RectangleF r = cellBounds(col, row);
						if (!getCell((int)(row * maskColCount) + col))
							g.FillRectangle(marked, r);
						g.DrawRectangle(grid, r.X, r.Y, r.Width, r.Height);
					}
				}
			}
		}

		private void paintCellAt(Point _point)
		{
			if (!ClientRectangle.Contains(_point))
				return;
			int col = (int)(_point.X * maskColCount / ClientSize.Width);
			int row = (int)(_point.Y * maskRowCount / ClientSize.Height);
			int index = (int)(row * maskColCount) + col;
			if (getCell(index) == !clearing)
				return;
			setCell(index, !clearing);
			maskChanged();
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button != MouseButtons.Left)
				return;
			painting = true;
			paintCellAt(e.Location);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (painting)
				paintCellAt(e.Location);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			painting = false;
		}
	}
}
