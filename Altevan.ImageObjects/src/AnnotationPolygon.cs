/*
 * Holds a polygon annotation as a list of vertices in image space and supports drawing, hit
 * testing, moving and interactive creation. A new polygon starts in BeginEdit with two copies of
 * the click point; mouse-up events then append vertices, and moving with the left button held adds
 * points freehand. Closure is judged in device pixels: the polygon closes when a new vertex lands
 * within CloseDistanceDevice of the first one and PolygonValid finds the shape large enough, or on
 * a double click. HandleDoubleClick then closes the ring, filters it and ends the edit. Existing
 * polygons either drag single vertices by handle or move as a whole.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Altevan.ImageObjects
{
    public class AnnotationPolygon : AnnotationRegionBase
    {
        public AnnotationPolygon(List<PointF> points)
        {
            // The caller's list is stored directly rather than copied, so later changes made
            // through either reference affect this annotation.
            m_points = points;
            m_closeDistance = closeDistanceDefault;
        }

        public AnnotationPolygon(IEnumerable<System.Drawing.Point> points)
        {
            m_points = new List<PointF>();
            m_closeDistance = closeDistanceDefault;
            try
            {
                ConvertPoints(points);
            }
            catch
            {
                Dispose(true);
                throw;
            }
        }

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public AnnotationPolygon() { }

        public List<PointF> Points
        {
            get { return m_points; }
            set
            {
                OnInvalidated();
                m_points = value;
                OnInvalidated();
            }
        }

        /// <summary>
        /// This is a distance in device pixels, because PointsCloseOnDisplay compares it only after
        /// both points pass through the display transform.
        /// </summary>
        public float CloseDistanceDevice
        {
            get { return m_closeDistance; }
            set
            {
                m_closeDistance = value;
            }
        }

        public override void Draw(Graphics graphics)
        {
            if (m_points.Count >= 2)
            {
                PointF[] pointArray = m_points.ToArray();
                if(FillBrush != null)
                    graphics.FillPolygon(FillBrush, pointArray);
                graphics.DrawPolygon(LinePen, pointArray);
                if (Selected)
                    DrawHandles(graphics);
            }
        }

        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification="The returned rectangle need not be disposed.")]
        public override Rectangle BoundingRectangleDevice(Matrix matrix)
        {
            // With an empty list the extremes stay at zero, so the box collapses to the origin
            // before it is inflated.
            float xMin = 0;
            float xMax = 0;
            float yMin = 0;
            float yMax = 0;
            if (m_points.Count > 0)
            {
                PointF p = m_points[0];
                xMin = p.X;
                xMax = p.X;
                yMin = p.Y;
                yMax = p.Y;
                for (int index = 1; index < m_points.Count; ++index)
                {
                    PointF q = m_points[index];
                    if (q.X < xMin)
                        xMin = q.X;
                    else if (q.X > xMax)
                        xMax = q.X;
                    if (q.Y < yMin)
                        yMin = q.Y;
                    else if (q.Y > yMax)
                        yMax = q.Y;
                }
            }
            RectangleF innerRect = RectangleF.FromLTRB(xMin, yMin, xMax, yMax);
            // The box is inflated by half the pen width plus one unit. For example, a 2-unit pen
            // widens the box by 2 on every side.
            innerRect.Inflate(LinePen.Width * 0.5f + 1, LinePen.Width * 0.5f + 1);
            return Rectangle.Round(matrix.DeviceRectFromImageRect(innerRect));
        }

        public override bool HitByRectangle(RectangleF rect, Matrix matrix)
        {
            // With one vertex or none, nothing can be hit. Two identical vertices reduce to a
            // point test, since such a path has no area.
            if(m_points.Count < 2)
                return false;
            if (m_points.Count == 2)
            {
                if (m_points[0] == m_points[1])
                    return rect.Contains(m_points[0]);
            }
            using (GraphicsPath path = new GraphicsPath())
            {
                PointF[] pointArray = m_points.ToArray();
                // The filled interior of the polygon is the hit area, tested in device coordinates
                // after both the path and the query rectangle are transformed.
                path.AddPolygon(pointArray);
                path.Transform(matrix);
                using (Region region = new Region(path))
                    return region.IsVisible(matrix.DeviceRectFromImageRect(rect));
            }
        }

        public override IAnnotationEdit Clone()
        {
            AnnotationPolygon newAnn = new AnnotationPolygon();
            newAnn.m_points.AddRange(m_points);
            newAnn.m_closeDistance = m_closeDistance;
            base.CloneMembers(newAnn);
            return newAnn;
        }

        public override bool BeginEdit(Display display, MouseImageEventArgs args, EventHandler completionEventHandler,
            bool newAnnotation)
        {
            if(!base.BeginEdit(display, args, completionEventHandler, newAnnotation))
                return false;
            // The double-click handler finishes the edit. It is removed again in
            // HandleDoubleClick, or in the mouse-up path that ends the edit of an existing
            // polygon.
            EditContextDisplay.DoubleClick += HandleDoubleClick;
            if(newAnnotation)
            {
                // Two equal points are added. The first is the fixed start, and the second (handle
                // 1) is the rubber-band end that follows the pointer until the next mouse-up.
                m_points.Clear();
                m_points.Add(args.ImageLocation);
                m_points.Add(args.ImageLocation);
                EditContextDragHandle = 1;
            }
            else
            {
                EditContextDragHandle = HandleContainingPoint(args.ImageLocation, display.Transform);
                EditContextLastPoint = args.ImageLocation;
                // The offset from the first vertex to the click keeps that grab point under the
                // pointer when HandleMouseMoveImage moves the whole polygon.
                EditContextOffsetPoint = new PointF(args.ImageX - m_points[0].X, args.ImageY - m_points[0].Y);
            }
            return true;
        }

        public override Cursor CursorForEdit(PointF p, Matrix matrix)
        {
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
            int limit = m_points.Count;
            for(int index=0; index<limit; ++index)
                m_points[index] = m_points[index] + delta;
            OnInvalidated();
        }

        protected override PointF[] HandleCentres(Matrix matrix)
        {
            PointF[] centres = new PointF[m_points.Count];
            m_points.CopyTo(centres, 0);
            matrix.TransformPoints(centres);
            return centres;
        }

        protected override void PositionHandle(short handle, PointF newPosition, bool preserveCentre)
        {
            if (handle >= 0 && handle < m_points.Count)
            {
                OnInvalidated();
                m_points[handle] = newPosition;
                OnInvalidated();
            }
        }

        protected override void HandleMouseDownImage(Display display, MouseImageEventArgs args) { }

        protected override void HandleMouseMoveImage(Display display, MouseImageEventArgs args)
        {
            PointF p = args.ImageLocation;
            // While a new polygon is drawn with the left button held, each move appends a vertex
            // unless it repeats the last one, which gives freehand drawing. The drag handle is
            // cleared so that the following mouse-up takes the no-handle path. If the new vertex
            // lands near the first one and the shape is valid, the polygon closes at once.
            if(EditContextNewAnnotation && args.Button == MouseButtons.Left)
            {
                EditSetDisplayCursor(Cursors.Cross);
                EditContextDragHandle = -1;
                if(AddNewPoint(display, args, false) && PolygonValid(display))
                        HandleDoubleClick(display, args);
            }
            else if(EditContextDragHandle >= 0)
            {
                EditSetDisplayCursor(Cursors.SizeAll);
                PositionHandle(EditContextDragHandle, p, ResizePreservesCentre);
            }
            else
            {
                // The delta is measured against where vertex 0 should be, namely the pointer minus
                // the mouse-down offset, so repeated moves do not build up drift. Example: with an
                // offset of (2, 2), vertex 0 at (10, 10) and the pointer at (15, 13), the move is
                // (3, 1).
                SizeF size = new SizeF(
                    args.ImageX - m_points[0].X - EditContextOffsetPoint.X,
                    args.ImageY - m_points[0].Y - EditContextOffsetPoint.Y);
                MoveBy(size, display.Transform);
           }
        }

        protected override void HandleMouseUpImage(Display display, MouseImageEventArgs args)
        {
            EditSetDisplayCursor(CursorForEdit(args.ImageLocation, display.Transform));
            if (HasEditContext && EditContextNewAnnotation)
            {
                int count = m_points.Count;
                if (EditContextDragHandle >= 0)
                {
                    PointF p = m_points[count - 2];
                    PointF q = m_points[count - 1];
                    if (PointsCloseOnDisplay(display, p, q) || AddNewPoint(display, args, true))
                    {
                        if (PolygonValid(display))
                            HandleDoubleClick(display, args);
                        else
                            EditContextDragHandle = (short)(m_points.Count - 1);
                    }
                    else
                        EditContextDragHandle = (short)(m_points.Count - 1);
                }
                else if (AddNewPoint(display, args, true))
                {
                    if (PolygonValid(display))
                        HandleDoubleClick(display, args);
                    else
                        EditContextDragHandle = (short)(m_points.Count - 1);
                }
                else
                    EditContextDragHandle = (short)(m_points.Count - 1);
            }
            else
            {
                // For an existing polygon, mouse-up ends the edit and drops the double-click
                // handler added in BeginEdit.
                EditContextDisplay.DoubleClick -= HandleDoubleClick;
                EndEdit();
            }
        }

        protected void HandleDoubleClick(object sender, EventArgs args)
        {
            if(HasEditContext)
            {
                if (m_points.Count > 0) // add first point as last point of polygon
                {
                    OnInvalidated();
                    // The first vertex is appended so that the stored ring is closed explicitly.
                    // The vertices then pass through a Points collection, and the result of
                    // FilterCurve with argument 0 replaces the list.
                    m_points.Add(m_points[0]);
                    Points points = new Points();
                    int limit = m_points.Count;
                    for (int index = 0; index < limit; ++index)
                        points.Add(new Point(m_points[index].X, m_points[index].Y));
                    points.FilterCurve(points, 0);
                    int count = points.Count;
                    m_points.Clear();
                    for (int index = 0; index < count; ++index)
                    {
                        PointF p = new PointF(points[index].x, points[index].y);
                        m_points.Add(p);
                    }
                    OnInvalidated();
                }
                EditContextDisplay.DoubleClick -= HandleDoubleClick;
                EndEdit();
            }
        }

        protected bool AddNewPoint(Display display, MouseImageEventArgs args, bool acceptDuplicates)
        {
            bool closure = false;
            PointF p = new PointF(args.ImageX, args.ImageY);
            int count = m_points.Count;
            // The new point is compared with the last vertex, so the list must hold at least one
            // point. With acceptDuplicates false, a repeat of the last position adds nothing and
            // returns false.
            if(acceptDuplicates || p != m_points[count - 1])
            {
                OnInvalidated();
                m_points.Add(p);
                // Closure is reported only for a point that was actually added, measured against
                // the first vertex in device pixels.
                closure = PointsCloseOnDisplay(display, p, m_points[0]);
                OnInvalidated();
            }
            return closure;
        }

        protected bool PolygonValid(Display display)
        {
            // Returns true as soon as any vertex other than the first lies at least twice the
            // close distance from it on screen. With the default of 15 pixels, a vertex 30 or more
            // pixels away is enough, so a loop that never leaves the area around the start does
            // not count as valid.
            for (int index = m_points.Count - 1; index > 0; --index)
            {
                if (!PointsCloseOnDisplay(display, m_points[index], m_points[0], 2))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Indicate whether two points are close to one another, as on a display.
        /// </summary>
        /// <param name="display">The graphic display.</param>
        /// <param name="a">The first point.</param>
        /// <param name="b">The second point.</param>
        /// <returns>true if the points are close enough to lead to automatic polygon closure.</returns>
        /// <param name="factor">A scaling factor for the distance.</param>
        protected bool PointsCloseOnDisplay(Display display, PointF a, PointF b, float factor)
        {
            Matrix transform = display.Transform;
            PointF[] p = new PointF[] { a };
            transform.TransformPoints(p);
            PointF[] q = new PointF[] { b };
            transform.TransformPoints(q);
            float width = p[0].X - q[0].X;
            float height = p[0].Y - q[0].Y;
            // Squared lengths are compared, which avoids a square root, and the test is strict.
            // Example: points 12 pixels apart, with the default of 15 and a factor of 1, give 144
            // < 225, so they count as close.
            float closeDistanceScaled = m_closeDistance * factor;
            if (height * height + width * width < closeDistanceScaled * closeDistanceScaled)
                return true;
            else
                return false;
        }

        protected bool PointsCloseOnDisplay(Display display, PointF a, PointF b)
        {
            return PointsCloseOnDisplay(display, a, b, 1);
        }

        protected void CloneMembers(AnnotationPolygon newAnn)
        {
            newAnn.m_points.AddRange(m_points);
            newAnn.m_closeDistance = m_closeDistance;
            base.CloneMembers(newAnn);
        }

        protected static PointF PointToPointF(System.Drawing.Point p)
        {
            PointF q = new PointF(p.X, p.Y);
            return q;
        }

        private void ConvertPoints(IEnumerable<System.Drawing.Point> points)
        {
            foreach(System.Drawing.Point p in points)
                m_points.Add(PointToPointF(p));
        }

        private List<PointF> m_points = new List<PointF>();
        private float m_closeDistance = closeDistanceDefault;
        static private float closeDistanceDefault = 15.0f;
    }
}
