/*
 * An annotation draws on a Graphics, raises Invalidated, and invalidates or bounds itself on a
 * control through a Matrix.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Altevan.ImageObjects
{
	public interface IAnnotation
	{
		void Draw(Graphics graphics);
		event InvalidatedEventHandler Invalidated;
		void OnInvalidated();
		void Invalidate(System.Windows.Forms.Control control, Matrix matrix);
		Rectangle BoundingRectangleDevice(Matrix matrix);
	}
}
