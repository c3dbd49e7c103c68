/*
 * Holds a straight-line annotation as two end points in image space and handles drawing, hit
 * testing, bounding and interactive editing for it. Constructors take either two end points or a
 * start point plus a size. The property setters and the move and resize steps call OnInvalidated
 * before and after changing the points, so both the old and the new extent get repainted. After
 * BeginEdit, mouse moves either drag one of the two handles through PositionHandle or slide the
 * whole line by the offset recorded at mouse-down.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Altevan.ImageObjects
{
    public class AnnotationLine : AnnotationLineBase
    {
        /// <summary>
        /// The end point is the start point offset by the size. If that step throws, the partly
        /// built object is disposed before the exception is rethrown.
        /// </summary>
        public AnnotationLine(PointF from, SizeF size, Color color)
            : base(color)
        {
            m_fromPoint = from;
            try
            {
                m_toPoint = m_fromPoint + size;
            }
            catch
            {
                Dispose(true);
                throw;
            }
        }

        public AnnotationLine(PointF from, SizeF size)
        {
            m_fromPoint = from;
            try
            {
                m_toPoint = m_fromPoint + size;
            }
            catch
            {
                Dispose(true);
                throw;
            }
        }

        public AnnotationLine(PointF from, PointF to, Color color)
            : base(color)
        {
            m_fromPoint = from;
            m_toPoint = to;
        }

        public AnnotationLine(PointF from, PointF to)
        {
            m_fromPoint = from;
            m_toPoint = to;
        }

        public AnnotationLine(System.Drawing.Point from, Size size, Color color)
            : base(color)
        {
            m_fromPoint = from;
            try
            {
                m_toPoint = m_fromPoint + size;
            }
            catch
            {
                Dispose(true);
                throw;
            }
        }

        public AnnotationLine(System.Drawing.Point from, Size size)
        {
            m_fromPoint = from;
            try
            {
                m_toPoint = m_fromPoint + size;
            }
            catch
            {
                Dispose(true);
                throw;
            }
        }

        public AnnotationLine(System.Drawing.Point from, System.Drawing.Point to, Color color)
            : base(color)
        {
            m_fromPoint = from;
            m_toPoint = to;
        }

        public AnnotationLine(System.Drawing.Point from, System.Drawing.Point to)
        {
            m_fromPoint = from;
            m_toPoint = to;
        }

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public AnnotationLine() { }

        public PointF From
        {
            get { return m_fromPoint; }
            set
            {
                OnInvalidated();
                m_fromPoint = value;
                OnInvalidated();
            }
        }
        
        public PointF To
        {
            get { return m_toPoint; }
            set
            {
                OnInvalidated();
                m_toPoint = value;
                OnInvalidated();
            }
        }

        /// <summary>
        /// Width is the signed X extent and is negative when To lies left of From. Setting it keeps
        /// From fixed and moves only To.
        /// </summary>
        public float Width
        {
            get { return m_toPoint.X - m_fromPoint.X; }
            set
            {
                OnInvalidated();
                m_toPoint.X = m_fromPoint.X + value;
                OnInvalidated();
            }
        }

        public float Height
        {
            get { return m_toPoint.Y - m_fromPoint.Y; }
            set
            {
                OnInvalidated();
                m_toPoint.Y = m_fromPoint.Y + value;
                OnInvalidated();
            }
        }
        
        /// <summary>
        /// Example: From (2, 3) and To (10, 1) give a size of (8, -2). Setting a size moves To and
        /// leaves From in place.
        /// </summary>
        public SizeF Size
        {
            get { return new SizeF(m_toPoint.X - m_fromPoint.X, m_toPoint.Y - m_fromPoint.Y); }
            set
            {
                OnInvalidated();
                m_toPoint = m_fromPoint + value;
                OnInvalidated();
            }
        }

        public override void Draw(Graphics graphics)
        {
            graphics.DrawLine(LinePen, m_fromPoint, m_toPoint);
            if (Selected)
                DrawHandles(graphics);
        }

        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification="The returned rectangle need not be disposed.")]
        public override Rectangle BoundingRectangleDevice(Matrix matrix)
        {
            // This rectangle has a negative width or height when To lies left of or above From, so
            // Standardize flips it before it is inflated.
            RectangleF innerRect = new RectangleF(m_fromPoint.X, m_fromPoint.Y, m_toPoint.X - m_fromPoint.X, m_toPoint.Y - m_fromPoint.Y);
            innerRect.Standardize();
            // Half the pen width is added on each side because the stroke reaches that far past
            // the line itself. For example, a 4-unit pen grows the box by 2 on every side.
            innerRect.Inflate(LinePen.Width * 0.5f, LinePen.Width * 0.5f);
            return Rectangle.Round(matrix.DeviceRectFromImageRect(innerRect));
        }

        public override bool HitByRectangle(RectangleF rect, Matrix matrix)
        {
            // A zero-length line has no stroke area to test, so it is hit only when the rectangle
            // contains its single point.
            if(m_fromPoint == m_toPoint)
                return rect.Contains(m_fromPoint);
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddLine(m_fromPoint, m_toPoint);
                // Widen turns the line into the outline of the drawn stroke, so the hit area
                // matches the pen width. The path and the query rectangle are then both taken into
                // device coordinates before the test.
                path.Widen(LinePen);
                path.Transform(matrix);
                using (Region region = new Region(path))
                    return region.IsVisible(matrix.DeviceRectFromImageRect(rect));
            }
        }

        public override IAnnotationEdit Clone()
        {
            AnnotationLine newAnn = new AnnotationLine();
            CloneMembers(newAnn);
            return newAnn;
        }

        public override Cursor CursorForEdit(PointF p, Matrix matrix)
        {
            // Over a handle the cursor offers resizing, and elsewhere it offers moving. If the
            // tool permits neither action, the No cursor is returned.
            if(HandleContainingPoint(p, matrix) >= 0)
            {
                if(ToolCanResize)
                    return Cursors.SizeAll;
            }
            else if(ToolCanMove) return Cursors.Hand;
            return Cursors.No;
        }

        public override void MoveBy(SizeF delta, Matrix matrix)
        {
            OnInvalidated();
            m_fromPoint = m_fromPoint + delta;
            m_toPoint = m_toPoint + delta;
            OnInvalidated();
        }

        public override bool BeginEdit(Display display, MouseImageEventArgs args, EventHandler completionEventHandler,
            bool newAnnotation)
        {
            if(!base.BeginEdit(display, args, completionEventHandler, newAnnotation))
                return false;
            // For a new line, the click fixes From and handle 1 (To) becomes the drag target, so
            // the following mouse moves stretch the line out from the click.
            if(newAnnotation)
            {
                m_fromPoint = args.ImageLocation;
                OnInvalidated();
                EditContextDragHandle = 1;
            }
            else HandleMouseDownImage(display, args);
            return true;
        }

        protected override PointF[] HandleCentres(Matrix matrix)
        {
            // Index 0 is From and index 1 is To, which matches the handle numbers PositionHandle
            // expects.
            PointF[] centres = new PointF[2];
            centres[0] = m_fromPoint;
            centres[1] = m_toPoint;
            matrix.TransformPoints(centres);
            return centres;
        }

        /// <summary>
        /// Handle 0 is the start and 1 the end; preserving the centre moves the other end the
        /// opposite way.
        /// </summary>
        protected override void PositionHandle(short handle, PointF newPosition, bool preserveCentre)
        {
            OnInvalidated();
            if (handle == 0)
            {
                // Example: with From (0, 0) and To (10, 10), moving handle 0 to (2, 3) sets To to
                // (8, 7), which keeps the midpoint at (5, 5).
                if (preserveCentre)
                    m_toPoint = new PointF(m_toPoint.X - (newPosition.X - m_fromPoint.X), m_toPoint.Y - (newPosition.Y - m_fromPoint.Y));
                m_fromPoint = newPosition;
            }
            else if (handle == 1)
            {
                if (preserveCentre)
                    m_fromPoint = new PointF(m_fromPoint.X - (newPosition.X - m_toPoint.X), m_fromPoint.Y - (newPosition.Y - m_toPoint.Y));
                m_toPoint = newPosition;
            }
            OnInvalidated();
        }

        protected override void HandleMouseDownImage(Display display, MouseImageEventArgs args)
        {
            // A negative handle means the whole line is dragged later. The offset from From to the
            // click keeps that grab point under the pointer during the drag.
            EditContextDragHandle = HandleContainingPoint(args.ImageLocation, display.Transform);
            EditContextOffsetPoint = new PointF(args.ImageX - m_fromPoint.X, args.ImageY - m_fromPoint.Y);
        }

        protected override void HandleMouseMoveImage(Display display, MouseImageEventArgs args)
        {
            if(EditContextDragHandle >= 0)
                PositionHandle(EditContextDragHandle, args.ImageLocation, ResizePreservesCentre);
            else
            {
                OnInvalidated();
                // The width and height are taken before From moves, so To can be placed at the
                // same offset and the line is translated without changing its length or direction.
                // Example: with an offset of (3, 4) and the mouse at (20, 20), From becomes (17,
                // 16).
                float width = m_toPoint.X - m_fromPoint.X;
                float height = m_toPoint.Y - m_fromPoint.Y;
                m_fromPoint.X = args.ImageX - EditContextOffsetPoint.X;
                m_toPoint.X = m_fromPoint.X + width;
                m_fromPoint.Y = args.ImageY - EditContextOffsetPoint.Y;
                m_toPoint.Y = m_fromPoint.Y + height;
                OnInvalidated();
           }
        }

        private PointF m_fromPoint;
        private PointF m_toPoint;
    }
}
