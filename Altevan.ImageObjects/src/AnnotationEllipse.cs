/*
 * Draws and hit-tests an ellipse annotation that fits inside the Rectangle kept by
 * AnnotationRectangleBase, which also supplies the pens, brush, handles and copying of shared
 * members. Draw paints the optional fill, then the outline, then the handles when the ellipse is
 * selected. HitByPoint turns a point into a 1×1 rectangle and reuses HitByRectangle, which tests
 * against the filled ellipse region rather than only the outline.
 */
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Altevan.ImageObjects
{
    public partial class AnnotationEllipse : AnnotationRectangleBase
    {
        public AnnotationEllipse(RectangleF rect, Color color) : base(rect, color) { }
        public AnnotationEllipse(RectangleF rect) : base(rect) { }
        public AnnotationEllipse(Rectangle rect, Color color) : base(rect, color) { }
        public AnnotationEllipse(Rectangle rect) : base(rect) { }
        public AnnotationEllipse() { }

        public override void Draw(Graphics graphics)
        {
            if (FillBrush != null)
                graphics.FillEllipse(FillBrush, Rectangle);
            graphics.DrawEllipse(LinePen, Rectangle);
            if (Selected)
                DrawHandles(graphics);
        }

        public override bool HitByRectangle(RectangleF rect, Matrix matrix)
        {
            // The whole interior of the ellipse counts as a hit, so a click anywhere inside it
            // selects it, not only a click on the stroke.
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddEllipse(Rectangle);
                using (Region region = new Region(path))
                    return region.IsVisible(rect);
            }
        }

        public override IAnnotationEdit Clone()
        {
            AnnotationEllipse newAnn = new AnnotationEllipse();
            CloneMembers(newAnn);
            return newAnn;
        }

        public override bool HitByPoint(PointF point, Matrix matrix)
        {
            RectangleF rect = new RectangleF(point.X, point.Y, 1, 1);
            if (!Selected)
                return HitByRectangle(rect, matrix);
            else
            {
                // When the ellipse is selected, a handle lying outside the ellipse outline still
                // counts as a hit, so the handle can be grabbed.
                if (HandleContainingPoint(point, matrix) >= 0)
                    return true;
                else return HitByRectangle(rect, matrix);
            }
        }
    }
}
