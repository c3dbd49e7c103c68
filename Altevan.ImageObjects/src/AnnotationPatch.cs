/*
 * Fills the pixels of a Patch with a solid colour, using one 1-pixel-high rectangle per chord in
 * whatever coordinates the Graphics transform sets. Changes to the patch or the colour raise
 * Invalidated. The bounds come from the patch's inclusive x and y limits. The brush is created
 * here and released by Dispose.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Altevan.ImageObjects
{
	public class AnnotationPatch : IAnnotation, IDisposable
	{
		public AnnotationPatch(Patch patch, Color colour)
		{
			m_patch = patch;
			m_brush = new SolidBrush(colour); 
		}
		public AnnotationPatch(Patch patch)
		{
			m_patch = patch;
			m_brush = new SolidBrush(Color.White);
		}
		public AnnotationPatch()
		{
			m_patch = null;
			m_brush = new SolidBrush(Color.White);
		}

		public Patch Patch
		{
			get { return m_patch; }
			set
			{
				// The event is raised before and after the swap so both the old and the new patch
				// areas are reported. The colour setter raises it only once because the area does
				// not change.
				OnInvalidated();
				m_patch = value;
				OnInvalidated();
			}
		}

		public Color Color
		{
			get
			{
				return m_brush.Color;
			}
			set
			{
				m_brush.Color = value;
				OnInvalidated();
			}
		}

		protected SolidBrush Brush
		{
			get { return m_brush; }
		}

		public virtual void Draw(Graphics graphics)
		{
			if ((m_patch != null) && !m_patch.IsEmpty)
			{
				// create the rectangles
				Rectangle[] rectangles = new Rectangle[m_patch.ChordCount];
				// The array is sized by ChordCount, and each chord from the scanner fills one
				// slot, so the two counts must agree.
				PatchScanner patchScanner = new PatchScanner(m_patch);
				int i = 0;
				int xStart = 0, xEnd = 0, y = 0;
				if (patchScanner.Next(ref y, ref xStart, ref xEnd))
				{
					do
					{
						rectangles[i].X = xStart;
						rectangles[i].Y = y;
						// xEnd is inclusive, so a chord from 3 to 7 covers 5 pixels.
						rectangles[i].Width = xEnd - xStart + 1;
						rectangles[i].Height = 1;
						++i;
					}
					while (patchScanner.Next(ref y, ref xStart, ref xEnd));
				}
				graphics.FillRectangles(m_brush, rectangles);
			}

		}

		public virtual event InvalidatedEventHandler Invalidated;
		private SolidBrush m_brush;
		private Patch m_patch;
		protected virtual void raise_Invalidated(IAnnotation sender, EventArgs e)
		{
			InvalidatedEventHandler handler = Invalidated;
			if (handler != null)
			{
				handler(sender, e);
			}
		}

		public virtual void OnInvalidated()
		{
			raise_Invalidated(this, EventArgs.Empty);
		}

		public virtual void Invalidate(Control control, Matrix matrix)
		{
			Rectangle rc = BoundingRectangleDevice(matrix);
			control.Invalidate(rc);
		}

		public virtual Rectangle BoundingRectangleDevice(Matrix matrix)
		{
			if (m_patch == null)
				return Rectangle.Empty;
			if (m_patch.IsEmpty)
				return Rectangle.Empty;

			int ixMin, ixMax, iyMin, iyMax;
			m_patch.GetXYLimits(out ixMin, out ixMax, out iyMin, out iyMax);
			// The limits are inclusive pixel indices, hence the +1: x limits of 2 and 4 give a
			// rectangle 3 pixels wide.
			Rectangle rect = Rectangle.FromLTRB(ixMin, iyMin, ixMax + 1, iyMax + 1);
			return Util.RectangleDevice(rect, matrix);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				m_brush?.Dispose();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
