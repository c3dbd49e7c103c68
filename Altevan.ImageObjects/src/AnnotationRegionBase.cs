#region NameSpace

using System.Drawing;
using System.Windows.Forms;

#endregion

namespace Altevan.ImageObjects
{
    /// <summary>
    /// Summary description for AnnotationRegionBase.
    /// </summary>
    public abstract class AnnotationRegionBase : AnnotationLineBase
    {
        /// <summary>
        /// Stays null until FillBrush is set; neither constructor creates a brush, so callers must
        /// allow for null.
        /// </summary>
        private Brush m_fillBrush = null;

        #region Construction

        /// <summary>
        /// Default constructor
        /// </summary>
        protected AnnotationRegionBase()
        {
            m_fillBrush = null;
        }

        /// <summary>
        /// Constructor taking color
        /// </summary>
        /// <param name="color"></param>
        protected AnnotationRegionBase(Color color)
            : base(color)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the Brush used to fill the Region
        /// </summary>
        public Brush FillBrush
        {
            get { return m_fillBrush; }
            set
            {
                m_fillBrush = value;
                OnInvalidated();
            }
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Method used to clone a new ImageAnnotation from the current object
        /// </summary>
        /// <param name="newAnn">New ImageAnnotation to create</param>
        protected void CloneMembers(AnnotationRegionBase newAnn)
        {
            // Copies the reference, so the clone fills with the same Brush object; the base call
            // copies the pen and base members.
            newAnn.m_fillBrush = m_fillBrush;
            base.CloneMembers(newAnn);
        }

        #endregion
    }
}
