/*
 * Holds an axis-aligned rectangle in image coordinates and lets the user create, move and resize
 * it with eight handles at its corners and edge midpoints. Each handle index picks, through the
 * two static edge tables, which left/right and top/bottom edge it moves. Mouse moves either
 * reposition a handle through PositionHandle or shift the whole rectangle by the offset stored at
 * mouse down. Every change raises Invalidated before and after, so listeners see both the old and
 * the new extent. Edges dragged past each other are swapped and the drag handle is remapped, so
 * width and height stay non-negative.
 */
using Altevan.ImageObjects.API;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Altevan.ImageObjects
{
    public abstract class AnnotationRectangleBase : AnnotationRegionBase
    {
        // --------------- className Level Operations ---------------
        protected AnnotationRectangleBase(RectangleF rect)
        {
            m_rectangle = rect;
        }

        /// <summary>
        /// Constructors store the rectangle directly and raise no Invalidated; the integer
        /// Rectangle overloads convert implicitly to RectangleF.
        /// </summary>
        protected AnnotationRectangleBase(Rectangle rect)
        {
            m_rectangle = rect;
        }

        protected AnnotationRectangleBase(RectangleF rect, Color color)
            : base(color)
        {
            m_rectangle = rect;
        }

        protected AnnotationRectangleBase(Rectangle rect, Color color)
            : base(color)
        {
            m_rectangle = rect;
        }

        /// <summary>
        /// Leaves m_rectangle as the default empty RectangleF at the origin.
        /// </summary>
        protected AnnotationRectangleBase()
        {
        }


        //---------------  Public Methods ---------------
        public RectangleF Rectangle
        {
            get
            {
                return m_rectangle;
            }
            // Invalidated is raised before and after the assignment, so both the old and new areas
            // are reported.
            set  // pixels
            {
                OnInvalidated();
                m_rectangle = value;
                OnInvalidated();
            }
        }

        public SizeF Size
        {
            get => m_rectangle.Size;
            // Only width and height change; X and Y stay, so the top-left corner is the anchor.
            set
            {
                OnInvalidated();
                m_rectangle.Size = value;
                OnInvalidated();
            }
        }

        /// <summary>
        /// The stroke straddles the edge, so half the pen width is added on each side. Example:
        /// rect (10,10,20,20) with a 4-pixel pen gives (8,8,24,24) before the transform.
        /// </summary>
        public override System.Drawing.Rectangle BoundingRectangleDevice(Matrix matrix)
        {
            RectangleF imageRectangle = m_rectangle;
            imageRectangle.Inflate(LinePen.Width * 0.5f, LinePen.Width * 0.5f);
            System.Drawing.Rectangle deviceRectangle = System.Drawing.Rectangle.Round(AnnotationGeometry.TransformRectangle(imageRectangle, matrix));
            deviceRectangle.Inflate(2, 2); // in case of rounding errors
            return deviceRectangle;
        }

        /// <summary>
        /// Returns false when the base refuses, leaving the rectangle untouched.
        /// </summary>
        public override bool BeginEdit(Display display, MouseImageEventArgs args, EventHandler completionEventHandler, bool newAnnotation)
        {
            if (!(base.BeginEdit(display, args, completionEventHandler, newAnnotation)))
            {
                return false;
            }
            if (newAnnotation)
            {
                //  To create new annotation, effectively resize down to zero from that placed
                m_rectangle = new RectangleF(args.ImageX, args.ImageY, 0.0f, 0.0f);
                OnInvalidated();
                // Handle 4 is SE, so the first moves drag the right and bottom edges out from the
                // click point; dragging up or left swaps edges in PositionHandle.
                EditContextDragHandle = 4;
            }
            else
            {
                // Records the drag handle and grab offset for the press that started the edit,
                // before any move arrives.
                HandleMouseDownImage(display, args); // update drag handle etc.
            }

            return true;
        }

        public override Cursor CursorForEdit(PointF p, System.Drawing.Drawing2D.Matrix matrix)
        {
            // A handle under the point with ToolCanResize off falls through to Cursors.No, as does
            // a point off every handle with ToolCanMove off.
            short handle = HandleContainingPoint(p, matrix);
            if (handle >= 0)
            {
                if (ToolCanResize)
                {
                    // Rect handles 0 NW, 1 N, 2 NE, 3 E, 4 SE, 5 S, 6 SW, 7 W
                    switch (handle)
                    {
                        case 0:
                        case 4:
                            return Cursors.SizeNWSE;
                        case 1:
                        case 5:
                            return Cursors.SizeNS;
                        case 2:
                        case 6:
                            return Cursors.SizeNESW;
                        case 3:
                        case 7:
                            return Cursors.SizeWE;
                        // Reached only for a handle index above 7.
                        default:
                            return null;
                    }
                }
            }
            else if (ToolCanMove)
            {
                return Cursors.Hand;
            }
            return Cursors.No;
        }

        /// <summary>
        /// Delta is added in image units; the matrix is not used.
        /// </summary>
        public override void MoveBy(SizeF delta, Matrix matrix)
        {
            OnInvalidated();
            m_rectangle.X = m_rectangle.X + delta.Width;
            m_rectangle.Y = m_rectangle.Y + delta.Height;
            OnInvalidated();
        }

        //--------------- Private/Protected Members and Methods ---------------
        protected override PointF[] HandleCentres(Matrix matrix)
        {
            // Order must match the cursor switch and the s_handleEdgeX/Y tables, since the index
            // returned by HandleContainingPoint is used in both.
            PointF[] handlePoints = new PointF[8];

            float halfWidth = m_rectangle.Width * 0.5f;
            float centreX = m_rectangle.X + halfWidth;

            float halfHeight = m_rectangle.Height * 0.5f;
            float centreY = m_rectangle.Y + halfHeight;

            handlePoints[0] = new PointF(m_rectangle.X, m_rectangle.Y);
            handlePoints[1] = new PointF(centreX, m_rectangle.Y);
            handlePoints[2] = new PointF(m_rectangle.Right, m_rectangle.Y);
            handlePoints[3] = new PointF(m_rectangle.Right, centreY);
            handlePoints[4] = new PointF(m_rectangle.Right, m_rectangle.Bottom);
            handlePoints[5] = new PointF(centreX, m_rectangle.Bottom);
            handlePoints[6] = new PointF(m_rectangle.X, m_rectangle.Bottom);
            handlePoints[7] = new PointF(m_rectangle.X, centreY);

            // Centres are returned in device coordinates, where handle boxes have a fixed pixel
            // size.
            matrix.TransformPoints(handlePoints);
            return handlePoints;
        }

        protected override void HandleMouseDownImage(Display display, MouseImageEventArgs args)
        {
            EditContextDragHandle = HandleContainingPoint(args.ImageLocation, display.Transform);
            // Offset from the top-left corner to the grab point. Example: rect at (10,20), press
            // at (15,28) gives (5,8); a move to (40,50) puts the corner at (35,42).
            EditContextOffsetPoint = new PointF(args.ImageX - m_rectangle.X, args.ImageY - m_rectangle.Y);
        }

        protected override void HandleMouseMoveImage(Display display, MouseImageEventArgs args)
        {
            if (EditContextDragHandle >= 0)
            {
                // A handle drag resizes; a negative handle means the press missed every handle, so
                // the body is moved.
                PositionHandle(EditContextDragHandle, args.ImageLocation, ResizePreservesCentre);
            }
            else
            {
                OnInvalidated();
                
                m_rectangle.X = args.ImageX - EditContextOffsetPoint.X;
                m_rectangle.Y = args.ImageY - EditContextOffsetPoint.Y;
                OnInvalidated();
            }
        }

        protected void CloneMembers(AnnotationRectangleBase newAnn)
        {
            // Copies the rectangle, then lets the base classes copy their members.
            newAnn.m_rectangle = m_rectangle;
            base.CloneMembers(newAnn);
        }

        /// <summary>
        /// Moves the edges under the handle (compass order as in HandleCentres) to the new
        /// position. An edge dragged past its opposite one swaps with it, and the drag goes on
        /// with the mirrored handle, so the rectangle never gets a negative size.
        /// </summary>
        protected override unsafe void PositionHandle(short handle, PointF newPosition, bool preserveCentre)
        {
            // Index 0 is the left/top edge and 1 the right/bottom edge, matching the values in the
            // edge tables.
            float* xCoords = stackalloc float[2];
            float* yCoords = stackalloc float[2];
            xCoords[0] = m_rectangle.Left;
            xCoords[1] = m_rectangle.Right;
            yCoords[0] = m_rectangle.Top;
            yCoords[1] = m_rectangle.Bottom;
            int indexX = s_handleEdgeX[handle];
            int indexY = s_handleEdgeY[handle];
            // For an axis with index -1 the opposite index becomes 2, but MoveCoordinates skips
            // that axis, so it is never read.
            MoveCoordinates(newPosition, xCoords, yCoords, indexX, indexY, preserveCentre, 1 - indexX, 1 - indexY);
            // Example: L=10, R=50, dragging handle 3 (E) to x=0 gives [10,0]; the swap makes
            // [0,10] and indexX becomes 0.
            if (xCoords[0] > xCoords[1])
            {
                float x = xCoords[0]; xCoords[0] = xCoords[1]; xCoords[1] = x;
                indexX = 1 - indexX;
            }
            if (yCoords[0] > yCoords[1])
            {
                float y = yCoords[0]; yCoords[0] = yCoords[1]; yCoords[1] = y;
                indexY = 1 - indexY;
            }
            OnInvalidated();
            m_rectangle = RectangleF.FromLTRB(xCoords[0], yCoords[0], xCoords[1], yCoords[1]);
            OnInvalidated();
            // Picks the handle whose edge pair matches the swapped indices, so the example above
            // continues as handle 7 (W) with the same y index -1.
            if (HasEditContext)
            {
                for (short i = 0; i < s_handleEdgeX.Length; i++)
                {
                    if (s_handleEdgeX[i] == indexX && s_handleEdgeY[i] == indexY)
                        EditContextDragHandle = i;
                }
            }
        }

        // Edge moved by each handle: 0 left/top, 1 right/bottom, -1 none
        private static readonly int[] s_handleEdgeX = { 0, -1, 1, 1, 1, -1, 0, 0 };
        /// <summary>
        /// Index i in both tables is handle i: handle 4 (SE) is (1,1), handle 1 (N) is (-1,0).
        /// </summary>
        private static readonly int[] s_handleEdgeY = { 0, 0, 0, -1, 1, 1, 1, -1 };

        /// <summary>
        /// Sets one axis edge; with preserveCentre the opposite edge moves by the same amount the
        /// other way. An index below zero leaves both untouched.
        /// </summary>
        private static unsafe void MoveOrdinate(float newValue, float* coords, int index, bool preserveCentre, int oppositeIndex)
        {
            if (index >= 0)
            {
                if (preserveCentre)
                {
                    coords[oppositeIndex] = coords[oppositeIndex] - (newValue - coords[index]);
                }
                coords[index] = newValue;
            }
        }

        /// <summary>
        /// Same rule as MoveOrdinate, applied to x then y. Example with preserveCentre: L=10, R=50,
        /// dragging the right edge to 60 moves the left to 10 - (60 - 50) = 0, keeping the centre
        /// at 30.
        /// </summary>
        private static unsafe void MoveCoordinates(PointF newPoint, float *xCoords, float *yCoords,
            int indexX, int indexY, bool preserveCentre, int indexOppositeX, int indexOppositeY)
        {
            float newValue;
            newValue = newPoint.X;
            if (indexX >= 0)
            {
                if (preserveCentre)
                {
                    xCoords[indexOppositeX] = xCoords[indexOppositeX] - (newValue - xCoords[indexX]);
                }
                xCoords[indexX] = newValue;
            }
            newValue = newPoint.Y;
            if (indexY >= 0)
            {
                if (preserveCentre)
                {
                    yCoords[indexOppositeY] = yCoords[indexOppositeY] - (newValue - yCoords[indexY]);
                }
                yCoords[indexY] = newValue;
            }
        }

        private RectangleF m_rectangle;             // Annotation rectangle in image coordinates
    }
}
