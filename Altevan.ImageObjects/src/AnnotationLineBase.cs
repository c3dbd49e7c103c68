#region NameSpace

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

#endregion

namespace Altevan.ImageObjects
{
    /// <summary>
    /// Summary description for AnnotationLineBase.
    /// </summary>
    public abstract class AnnotationLineBase : AnnotationSelectableBase, IDisposable
    {
        private Pen m_linePen = null;

        #region Construction

        /// <summary>
        /// Default constructor
        /// </summary>
        protected AnnotationLineBase()
        {
            //create pen object
            m_linePen = new Pen(System.Drawing.Color.White);
        }

        /// <summary>
        /// Constructor taking color
        /// </summary>
        /// <param name="color"></param>
        protected AnnotationLineBase(Color color)
        {
            //create pen object
            m_linePen = new Pen(color);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the Color used to draw the line
        /// </summary>
        public Color Color
        {
            // Reads the colour from the pen itself, so it throws NullReferenceException if LinePen
            // has been set to null.
            get { return m_linePen.Color; }
            set
            {
                // Changes the current pen in place rather than making a new one, then redraws.
                m_linePen.Color = value;
                OnInvalidated();
            }
        }

        /// <summary>
        /// Gets or sets the Pen used to draw the line
        /// </summary>
        public Pen LinePen
        {
            get { return m_linePen; }
            set
            {
                // Any pen, or null, is accepted as is; Dispose allows for null, but Color does
                // not. The pen it replaces is this annotation's own, so it is released.
                if (m_linePen != null && m_linePen != value)
                    m_linePen.Dispose();
                m_linePen = value;
                OnInvalidated();
            }
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Method used to clone a new ImageAnnotation from the current object
        /// </summary>
        /// <param name="newAnn">New ImageAnnotation to create</param>
        protected void CloneMembers(AnnotationLineBase newAnn)
        {
            // The clone draws with a copy of this Pen, so disposing or recolouring one leaves the
            // other alone.
            newAnn.LinePen = (m_linePen == null) ? null : (Pen)m_linePen.Clone();
            base.CloneMembers(newAnn);
        }

        /// <summary>
        /// Dispose of any resources
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only the public Dispose passes true here, and the pen is released on that path
            // alone.
            if (disposing)
            {
                if (m_linePen != null)
                {
                    m_linePen.Dispose();
                }
            }
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Dispose of any resources
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
