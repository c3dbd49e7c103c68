/*
 * Draws and hit-tests an axis-aligned rectangle annotation, using the Rectangle, pens, brush and
 * handles kept by AnnotationRectangleBase. Clone creates an empty instance and lets CloneMembers
 * copy the shared state into it.
 */
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Altevan.ImageObjects
{
    public partial class AnnotationRectangle : AnnotationRectangleBase
    {
        public AnnotationRectangle(RectangleF rect, Color color) : base(rect, color) { }
        public AnnotationRectangle(RectangleF rect) : base(rect) { }
        public AnnotationRectangle(Rectangle rect, Color color) : base(rect, color) { }
        public AnnotationRectangle(Rectangle rect) : base(rect) { }
        public AnnotationRectangle() { }

        /// <summary>
        /// The fill is drawn before the outline, so the whole stroke shows over it.
        /// </summary>
        public override void Draw(Graphics graphics)
        {
            if (FillBrush != null)
                graphics.FillRectangle(FillBrush, Rectangle);
            graphics.DrawRectangle(LinePen, Rectangle.X, Rectangle.Y, Rectangle.Width, Rectangle.Height);
            if (Selected)
                DrawHandles(graphics);
        }

        public override bool HitByRectangle(RectangleF rect, Matrix matrix)
        {
            RectangleF innerRect = Rectangle;
            // The rectangle is grown by half the pen width, so touching only the outer half of the
            // stroke still counts. For example, a 6-unit pen extends the hit area by 3 on every
            // side, and any overlap with the query rectangle is a hit.
            innerRect.Inflate(LinePen.Width * 0.5f, LinePen.Width * 0.5f);
            return innerRect.IntersectsWith(rect);
        }

        public override IAnnotationEdit Clone()
        {
            AnnotationRectangle newAnn = new AnnotationRectangle();
            CloneMembers(newAnn);
            return newAnn;
        }
    }
}
