/*
 * Draws a contained annotation at a fixed device-pixel size, anchored at a point given in image
 * coordinates. Draw and BoundingRectangleDevice both map the stored image point through a matrix
 * and round it to a whole device pixel. That pixel becomes the origin for the contained
 * annotation's own device-space drawing or bounds. Invalidated events from the contained
 * annotation are re-raised with this wrapper as sender.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace Altevan.ImageObjects
{
	public class AnnotationFixedSize : IAnnotation
	{
		public AnnotationFixedSize(IAnnotation containedAnnotation, PointF imageLocation)
		{
			m_annotation = containedAnnotation;
			m_imageLocation = imageLocation;
            containedAnnotation.Invalidated += new InvalidatedEventHandler(HandleInvalidated);
		}

		public PointF ImageLocation
		{
			get { return m_imageLocation; }
			set
			{
				// The event is raised once at the old location and once at the new one, so
				// listeners see both areas that change.
				OnInvalidated();
				m_imageLocation = value;
				OnInvalidated();
			}
		}

		public virtual void Draw(Graphics graphics)
		{
			// The getter returns a copy, kept so the caller's transform can be put back after
			// drawing.
			Matrix devMatrix = graphics.Transform;
			PointF[] deviceLocation = {m_imageLocation};
			devMatrix.TransformPoints(deviceLocation);
			System.Drawing.Point ptLocation = System.Drawing.Point.Round(deviceLocation[0]);
			// With the transform reset and only this translation applied, the contained annotation
			// draws in device pixels, unscaled by zoom. For example, image point (3.4, 5) under
			// scale 2 and offset (10, 10) maps to device (16.8, 20), which rounds to (17, 20).
			graphics.ResetTransform();
			graphics.TranslateTransform(ptLocation.X, ptLocation.Y);

			m_annotation.Draw(graphics);

			graphics.Transform = devMatrix;
			devMatrix.Dispose();
		}

		public virtual event InvalidatedEventHandler Invalidated;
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
			Rectangle deviceRect = BoundingRectangleDevice(matrix);
			control.Invalidate(deviceRect);
		}

		public virtual Rectangle BoundingRectangleDevice(Matrix matrix)
		{
			// this is the bounding rectangle of the annotation
			// centered at the image location
			// need to translate it to the device coordinate position
			Matrix identity = new Matrix();
			Rectangle annotationRect = m_annotation.BoundingRectangleDevice(identity);
			identity.Dispose();
			PointF[] deviceLocation = {m_imageLocation};
			matrix.TransformPoints(deviceLocation);
			System.Drawing.Point ptLocation = System.Drawing.Point.Round(deviceLocation[0]);

			// The contained bounds are relative to its origin. A rectangle of (-5, -5, 10, 10) at
			// device point (17, 20) becomes (12, 15, 10, 10), which matches where Draw puts it.
			annotationRect.X = ptLocation.X + annotationRect.X;
			annotationRect.Y = ptLocation.Y + annotationRect.Y;

			return annotationRect;
		}
		protected void HandleInvalidated(IAnnotation annotation, EventArgs args)
		{
			// just maps up the hierarchy
			OnInvalidated();
		}

		private IAnnotation m_annotation;
		private PointF m_imageLocation;
	}
}
