using System;
using System.Windows.Forms;
using System.Drawing;

namespace Altevan.ImageObjects
{
    /// <summary>
    /// Encapsulates the context information needed for editing annotations in the
    /// <c>ImageObjects.Display</c> class.
    /// </summary>
    internal class AnnotationEditContext : IDisposable
    {
        public IAnnotation m_annotation;
        public Display m_display;
        public EventHandler m_completionEventHandler;
        public bool m_newAnnotation;
        public Cursor m_restoreCursor;
        public Cursor m_currentCursor;
        #region Fields used by arrow, circle and ellipse type annotations
        /// <summary>
        /// Kept between mouse events so dragging moves the annotation without a jump to the cursor
        /// position.
        /// </summary>
        public PointF m_offsetPoint;  // the offset between the mouse and the annotation
        public short m_dragHandle; // an internal value used to determine how the user is modifying the annotation
        #endregion

        #region Fields used by text type annotations
        public TextBox m_textBox;
        #endregion

        #region Fields used by polygon type annotations
        public PointF m_lastPoint;  // the last point on a polygon the user clicked
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor for edit contexts
        /// </summary>
        /// <param name="annotation">the annotation being edited</param>
        /// <param name="display">the display the annotation is on</param>
        /// <param name="completionEventHandler">the event handler called when the annotation is finished editing</param>
        /// <param name="newAnnotation">true if the annotation is a new annotation</param>
        public AnnotationEditContext(IAnnotation annotation, Altevan.ImageObjects.Display display, 
            EventHandler completionEventHandler, bool newAnnotation)
        {
            m_annotation = annotation;
            m_display = display;
            m_completionEventHandler = completionEventHandler;
            m_newAnnotation = newAnnotation;
            m_restoreCursor = null;
            m_currentCursor = null;
        }
        #endregion

        #region TearDown and DisplayEvents
        private void TearDown()
        {
            // The cursor is restored first so the display does not keep a cursor this context may
            // dispose.
            SetDisplayCursor(null);
            DestroyTextBox();

            // The completion handler runs on every teardown, both after editing finishes and on
            // dispose, with the annotation as sender.
            if (m_completionEventHandler != null)
                m_completionEventHandler(m_annotation, EventArgs.Empty);
        }
        #endregion

        #region Text type annotation methods
        public void CreateTextBox(RectangleF imageRect, Font annotationFont, string text)
        {
            m_textBox = new TextBox();
            m_textBox.Parent = m_display;
            m_textBox.Multiline = true;
            
            bool inside;
            // The text box is placed in client coordinates, so the image rectangle is mapped
            // through the display zoom and offset.
            Rectangle newRect = Rectangle.Round(m_display.ImageToClient(imageRect, out inside));
            m_textBox.Location = newRect.Location;
            m_textBox.Size = newRect.Size;
            Font newFont = annotationFont;
            if (newFont == null)
                newFont = SystemFonts.DefaultFont;

            // The font is scaled by the zoom so the edited text matches the size drawn on the
            // image; for example 10 pt at zoom 2 gives 20 pt.
            m_textBox.Font = new  Font(newFont.FontFamily, m_display.Zoom * newFont.SizeInPoints, newFont.Style);
            m_textBox.Text = text;
            m_textBox.Focus();
        }

        public void DestroyTextBox()
        {
            if (m_textBox != null)
            {
                m_textBox.Parent = null;
                // The scaled font was made by CreateTextBox, so it goes with the text box.
                Font font = m_textBox.Font;
                m_textBox.Dispose();
                font.Dispose();
            }
            m_textBox = null;
        }
        #endregion

        /// <summary>
        /// A null cursor restores the cursor saved before the first change; a new cursor replaces
        /// the display cursor and disposes the one this context set before.
        /// </summary>
        public void SetDisplayCursor(Cursor newCursor)
        {
            if (newCursor == null)
            {
                if (m_currentCursor != null)
                {
                    if (m_display.Cursor != null)
                        m_display.Cursor.Dispose();
                    m_display.Cursor = m_restoreCursor;
                    m_restoreCursor = null;
                    m_currentCursor = null;
                }
            }
            else
            {
                if (m_currentCursor != newCursor)
                {
                    // Only the cursor present before the first change is kept for restoring; later
                    // cursors set by this context are disposed when replaced.
                    if (m_currentCursor == null)
                        m_restoreCursor = m_display.Cursor;
                    else if (m_display.Cursor != null)
                        m_display.Cursor.Dispose();

                    m_display.Cursor = newCursor;
                    m_currentCursor = newCursor;
                }
            }
        }

        /// <summary>
        /// Sets a numbered cursor (0 restores): the stock cursor Util.StockCursor gives for the number.
        /// </summary>
        public void SetDisplayCursor(uint cursorID)
        {
            SetDisplayCursor(Util.StockCursor(cursorID));
        }

        #region Dispose methods
        /// <summary>
        /// Dispose method
        /// </summary>
        /// <param name="disposing">True of called from Dispose(), False if called by finalizer</param>
        protected virtual void Dispose(bool disposing)
        {
            // Teardown touches managed controls and handlers, so it runs only from Dispose and
            // never from a finalizer.
            if (disposing)
                TearDown();
        }

        /// <summary>
        /// Must be implemented so that Display can dispose of the cursor
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
