/*
 * Base for annotations that can be selected and edited with the mouse. The selection state and
 * five tool permissions live as bits of one byte, and changes in appearance are reported through
 * the Invalidated event. BeginEdit creates an AnnotationEditContext and subscribes this object's
 * handlers to the display's mouse down, move and up events; mouse up applies a last move, then
 * EndEdit removes the handlers and disposes the context. Subclasses supply the geometry: handle
 * centres, handle positioning, bounding box and rectangle hit test. Hit testing and handle lookup
 * transform image points through the given matrix into device pixels, where handles are fixed-size
 * boxes.
 */
using Altevan.ImageObjects.API;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Altevan.ImageObjects
{
    public abstract class AnnotationSelectableBase : IAnnotationEdit
    {
        /// <summary>
        /// Each value is one bit of m_bitfield; all fit in the low seven bits, so the byte casts
        /// keep them.
        /// </summary>
        private enum BitFields : int
        {
            ResizePreservesCentre = 64,
            ToolCanMove           = 32,
            ToolCanResize         = 16,
            ToolCanDelete         = 8,
            ToolCanClone          = 4,
            ToolCanSelect         = 2,
            Selected              = 1
        }

        public virtual event InvalidatedEventHandler Invalidated;

        public virtual void OnInvalidated()
        {
            // Reading the event into a local makes the null check and the call use the same
            // delegate list.
            InvalidatedEventHandler handler = this.Invalidated;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Raises Invalidated with the given sender, so a container can pass on its items' events.
        /// </summary>
        protected void raise_Invalidated(IAnnotation sender, EventArgs e)
        {
            InvalidatedEventHandler handler = this.Invalidated;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        //---------------  Interface methods to implement in sub-classes ---------------

        public abstract void Draw(System.Drawing.Graphics graphics);

        /// <summary>
        /// The matrix maps image coordinates to device pixels; the result is in device pixels.
        /// </summary>
        public abstract Rectangle BoundingRectangleDevice(Matrix matrix);

        /// <summary>
        /// The rectangle is in image coordinates, as HitByPoint passes it.
        /// </summary>
        public abstract bool HitByRectangle(RectangleF rect, Matrix matrix);

        public abstract IAnnotationEdit Clone();

        public abstract Cursor CursorForEdit(PointF p, Matrix matrix);

        public abstract void MoveBy(SizeF delta, Matrix matrix);

        /// <summary>
        /// Returns handle centres in device pixels; the array index is the handle number returned
        /// by HandleContainingPoint.
        /// </summary>
        protected abstract PointF[] HandleCentres(Matrix matrix);

        protected abstract void PositionHandle(short handle, PointF newPosition, bool preserveCentre);

        // --------------- className Level Operations ---------------
        protected AnnotationSelectableBase()
        {
            // No edit is in progress until BeginEdit succeeds.
            m_editContext = null;
            // 0x3E is 32+16+8+4+2.
            m_bitfield = 0x3E; // Selected and ResizePreservesCentre false, tool permissions true
        }

        /// <summary>
        /// Handle boxes are HandleSize (7) device pixels centred on their points, so while selected
        /// the area is grown by 4 pixels to cover them.
        /// </summary>
        public virtual void Invalidate(Control control, Matrix matrix)
        {
            Rectangle rectangle = this.BoundingRectangleDevice(matrix);
            if (this.Selected)
            {
                rectangle.Inflate(4, 4);
            }
            control.Invalidate(rectangle);
        }

        //---------------  Public Methods ---------------
        public virtual bool Selected 
        {
            get
            {
                return (m_bitfield & (byte)(BitFields.Selected)) != 0;
            }

            set
            {
                // Acts only on a change. Invalidated is raised while the Selected bit is set in
                // both directions: before clearing it and after setting it.
                if ((m_bitfield & (byte)(BitFields.Selected)) != (value ? 1 : 0))
                {
                    if (!value)
                        OnInvalidated();
                    
                    m_bitfield = (byte)(m_bitfield & ~(byte)(BitFields.Selected));
                    if (value)
                    {
                        m_bitfield = (byte)(m_bitfield | (byte)(BitFields.Selected));
                        OnInvalidated();
                    }
                }
            }
        }


        /// <summary>
        /// Each permission setter clears its bit, then sets it again if true; none raises
        /// Invalidated.
        /// </summary>
        public virtual bool ToolCanSelect
        {
            get => (m_bitfield & (byte)(BitFields.ToolCanSelect)) != 0;

            set
            {
                m_bitfield = (byte)(m_bitfield & ~(byte)(BitFields.ToolCanSelect));
                if (value)
                    m_bitfield = (byte)(m_bitfield | (byte)(BitFields.ToolCanSelect));
            }
        }

        public virtual bool ToolCanClone
        {
            get => (m_bitfield & (byte)(BitFields.ToolCanClone)) != 0;

            set
            {
                m_bitfield = (byte)(m_bitfield & ~(byte)(BitFields.ToolCanClone));
                if (value)
                    m_bitfield = (byte)(m_bitfield | (byte)(BitFields.ToolCanClone));
            }
        }

        public virtual bool ToolCanDelete
        {
            get => (m_bitfield & (byte)(BitFields.ToolCanDelete)) != 0;

            set
            {
                m_bitfield = (byte)(m_bitfield & ~(byte)(BitFields.ToolCanDelete));
                if (value)
                    m_bitfield = (byte)(m_bitfield | (byte)(BitFields.ToolCanDelete));
            }
        }

        public virtual bool ToolCanResize
        {
            get => (m_bitfield & (byte)(BitFields.ToolCanResize)) != 0;

            set
            {
                m_bitfield = (byte)(m_bitfield & ~(byte)(BitFields.ToolCanResize));
                if (value)
                    m_bitfield = (byte)(m_bitfield | (byte)(BitFields.ToolCanResize));
            }
        }
        
        public virtual bool ToolCanMove
        {
            get => (m_bitfield & (byte)(BitFields.ToolCanMove)) != 0;

            set
            {
                m_bitfield = (byte)(m_bitfield & ~(byte)(BitFields.ToolCanMove));
                if (value) 
                    m_bitfield = (byte)(m_bitfield | (byte)(BitFields.ToolCanMove));
            }
        }

        /// <summary>
        /// Read by subclasses when a handle is dragged; AnnotationRectangleBase passes it to
        /// PositionHandle as preserveCentre.
        /// </summary>
        public virtual bool ResizePreservesCentre
        {
            get => (m_bitfield & (byte)(BitFields.ResizePreservesCentre)) != 0;

            set
            {
                m_bitfield = (byte)(m_bitfield & ~(byte)(BitFields.ResizePreservesCentre));
                if (value) 
                    m_bitfield = (byte)(m_bitfield | (byte)(BitFields.ResizePreservesCentre));
            }
        }

        public virtual bool HitByPoint(PointF point, Matrix matrix)
        {
            // Workaround for zero size - may hit by 0.99 but not by 1.0
            RectangleF rectF = new RectangleF(point.X, point.Y, 0.001f, 0.001f);
            // Unselected annotations show no handles, so only the shape is tested.
            if (!Selected)                // just check that shape hit
            {
                return HitByRectangle(rectF, matrix);
            }
            // When selected, a point that misses the shape can still hit a handle, so a
            // handle-sized box centred on the point is tested first; if even that misses, neither
            // shape nor handle can be under the point. Handles are HandleSize device pixels, so
            // the box is that size divided by the matrix scale, in image units.
            float[] scale = matrix.Elements;
            // Only the x and y scale elements are used. Example: a scale of 2 gives a 3.5 by 3.5
            // image-unit box centred on the point.
            float handleWidth = HandleSize / scale[0], handleHeight = HandleSize / scale[3];
            RectangleF handleBox = new RectangleF(
                point.X - handleWidth * 0.5f, point.Y - handleHeight * 0.5f,
                handleWidth, handleHeight);
            if (!HitByRectangle(handleBox, matrix))
            {
                return false;
            }
            // we have a match, is it the shape itself or a handle
            if (HitByRectangle(rectF, matrix))
            {
                return true;
            }
            // OK, we are over a handle, return true
            return HandleContainingPoint(point, matrix) >= 0;
        }

        // BeginEdit - start a drag etc. - command the edit manager to add the
        // mouse down, mouse move etc. handlers for the annotation in the correct
        // sequence
        public virtual bool BeginEdit(
            Display display,
            MouseImageEventArgs args,
            EventHandler completionEventHandler,
            bool newAnnotation)
        {
            // A new annotation skips the permission check; otherwise a press on a handle needs
            // ToolCanResize and a press anywhere else needs ToolCanMove.
            if (!newAnnotation)
            {
                PointF imageLocation = args.ImageLocation;
                if (((this.HandleContainingPoint(imageLocation, display.Transform) >= 0) ? this.ToolCanResize : this.ToolCanMove) == false)
                {
                    return false;
                }
            }

            // Replaces any earlier context; the three handlers stay subscribed until EndEdit.
            m_editContext = new AnnotationEditContext(this, display, completionEventHandler, newAnnotation);
            m_editContext.m_display.MouseDownImage += new MouseDownImageEventHandler(HandleMouseDownImage);
            m_editContext.m_display.MouseMoveImage += new MouseMoveImageEventHandler(HandleMouseMoveImage);
            m_editContext.m_display.MouseUpImage += new MouseUpImageEventHandler(HandleMouseUpImage);

            return true;
        }

        /// <summary>
        /// Stores -1 when the press misses every handle.
        /// </summary>
        protected virtual void HandleMouseDownImage(Display display, MouseImageEventArgs args)
        {
            m_editContext.m_dragHandle = HandleContainingPoint(args.ImageLocation, display.Transform);
        }

        protected virtual void HandleMouseMoveImage(Display display, MouseImageEventArgs args)
        {
            // default implementation does nothing
        }

        protected virtual void HandleMouseUpImage(Display display, MouseImageEventArgs args)
        {
            // The release point is applied as a final move so the last mouse position takes effect
            // before the session ends.
            HandleMouseMoveImage(display, args);
            EndEdit();
        }

        protected virtual void EndEdit() /* 'commit' the stored edit values to the annotation */
        {
            // Removal works because delegates for the same method and target compare equal to the
            // ones added in BeginEdit.
            m_editContext.m_display.MouseDownImage -= new MouseDownImageEventHandler(HandleMouseDownImage);
            m_editContext.m_display.MouseMoveImage -= new MouseMoveImageEventHandler(HandleMouseMoveImage);
            m_editContext.m_display.MouseUpImage -= new MouseUpImageEventHandler(HandleMouseUpImage);
            if (m_editContext != null) { m_editContext.Dispose(); }
            // After this HasEditContext is false and the EditContext accessors must not be used.
            m_editContext = null;
        }

        protected static short HandleSize { get { return 7; } }                               // width and height of handle hot-spot boxes

        /// <summary>
        /// Returns the first handle in index order whose box contains the point, or -1. Example:
        /// the point maps to (100.7,50.2), which truncates to (100,50); a handle centred at
        /// (102,50) has a box from x 99 to 105, so it matches.
        /// </summary>
        protected virtual short HandleContainingPoint(PointF imageLocation, Matrix matrix)
        {
            PointF[] points = new PointF[1];
            points[0] = imageLocation;
            matrix.TransformPoints(points);
            System.Drawing.Point devicePoint = System.Drawing.Point.Truncate(points[0]);

            PointF[] handlePoints = HandleCentres(matrix);
            for (short i = 0; i < handlePoints.Length; i++)
            {
                Rectangle rect = HandleRectangleDeviceAt(handlePoints[i]);
                if (rect.Contains(devicePoint))
                {
                    return i;
                }
            }
            return -1;
        }

        // DrawHandles - for selected items - override if there's no centre handle
        protected virtual void DrawHandles(Graphics graphics)
        {
            // The graphics transform serves as the image-to-device matrix; it is then reset so
            // boxes are drawn at a fixed pixel size, and restored afterwards.
            PointF[] handles = HandleCentres(graphics.Transform);
            using (SolidBrush b = new SolidBrush(Color.Black))      // Background
            {
                GraphicsState gs = graphics.Save();
                graphics.ResetTransform();
                for (int i = 0; i < handles.Length; ++i)
                {
                    PointF handleCentre = handles[i];
                    Rectangle handle = HandleRectangleDeviceAt(handleCentre);
                    graphics.FillRectangle(b, handle); // Draw Black Box
                    ControlPaint.DrawGrabHandle(graphics, handle, false, true);
                }
                graphics.Restore(gs);
            }
        }

        protected virtual Rectangle HandleRectangleDeviceAt(PointF centre)
        {
            // Adding 0.5 before the int cast rounds non-negative values. Example: centre (10,10)
            // gives left and top (int)(10-3.5+0.5) = 7, so the box covers pixels 7 to 13 with 10
            // in the middle.
            float halfWidth = HandleSize * 0.5f;

            Rectangle finalBox = new Rectangle(
                (int)(centre.X - halfWidth + 0.5f),
                (int)(centre.Y - halfWidth + 0.5f),
                HandleSize, HandleSize);

            return finalBox;
        }


        protected void CloneMembers(AnnotationSelectableBase newAnn)
        {
            // Note that BeginEdit/EndEdit variables an not cloned
            newAnn.m_bitfield = this.m_bitfield;
        }

        /// <summary>
        /// These accessors dereference m_editContext, so they throw unless an edit is in progress;
        /// check HasEditContext first.
        /// </summary>
        protected Display EditContextDisplay { get { return m_editContext.m_display; } }
        protected bool EditContextNewAnnotation { get { return m_editContext.m_newAnnotation; } }
        protected short EditContextDragHandle { get { return m_editContext.m_dragHandle; }
                                                set { m_editContext.m_dragHandle = value; } }
        protected PointF EditContextOffsetPoint { get { return m_editContext.m_offsetPoint; }
                                                  set { m_editContext.m_offsetPoint = value; } }
        protected PointF EditContextLastPoint { get { return m_editContext.m_lastPoint; }
                                                set { m_editContext.m_lastPoint = value; } }
        protected void CreateEditContextTextBox(RectangleF rectangle, Font font, string text)
        {
            m_editContext.CreateTextBox(rectangle, font, text);
        }
        protected void DestroyEditContextTextBox()
        {
            m_editContext.DestroyTextBox();
        }
        protected TextBox EditContextTextBox { get { return m_editContext.m_textBox; } }
        protected void EditSetDisplayCursor(Cursor newCursor)
        {
            m_editContext.SetDisplayCursor(newCursor);
        }
        protected void EditSetDisplayCursor(uint cursorID)
        {
            m_editContext.SetDisplayCursor(cursorID);
        }

        protected bool HasEditContext { get { return (m_editContext != null); } }

        /// <summary>
        /// Applies the same permission rule as BeginEdit without starting an edit.
        /// </summary>
        protected bool EditPermitted(Display display, MouseImageEventArgs args, bool newAnnotation)
        {
            return newAnnotation || ((this.HandleContainingPoint(args.ImageLocation, display.Transform) >= 0) ?
                this.ToolCanResize : this.ToolCanMove);
        }

        /// <summary>
        /// Holds the BitFields flags; set in the constructor and copied by CloneMembers.
        /// </summary>
        private byte m_bitfield;
        /// <summary>
        /// Generic forms of the per-property bit test and update.
        /// </summary>
        private bool GetBitField(BitFields bit) => (m_bitfield & (byte)bit) != 0;

        private void SetBitField(BitFields bit, bool value)
        {
            m_bitfield = (byte)(m_bitfield & ~(byte)bit);
            if (value)
            {
                m_bitfield = (byte)(m_bitfield | (byte)bit);
            }
        }

        /// <summary>
        /// Non-null only between a successful BeginEdit and EndEdit.
        /// </summary>
        private AnnotationEditContext m_editContext;
    }

}
