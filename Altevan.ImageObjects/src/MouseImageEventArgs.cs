using System.Drawing;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;
using System.Drawing.Imaging;
using System.Runtime;
using System.Windows.Forms;
using System.Xml.Schema;
using System.Xml.Serialization;
using Altevan.IOLib;
using Altevan.IOGrabberInterfaces;

namespace Altevan.ImageObjects
{
	/// <summary>
	/// The mouse image event argument class for mouse image events
    /// wraps the standard mouse event argument, and adds contextual
    /// information from the image the mouse effected.
	/// </summary>
    #region MouseImageEventArgs

    public class MouseImageEventArgs : MouseEventArgs
    {
        #region Internal state
        /// <summary>
        /// Wether or not the mouse location is within the current image
        /// </summary>
        private bool m_insideImage = false;

        /// <summary>
        /// The zero based x coordinate of the mouse in the image
        /// </summary>
        private float m_imageX = 0.0F;

        /// <summary>
        /// The zero based y-coordinate of the mouse in the image
        /// </summary>
        private float m_imageY = 0.0F;

        #endregion

        /// <summary>
        /// Protected, and nothing here sets the image fields, so a new instance reports outside the
        /// image at (0, 0).
        /// </summary>
        protected MouseImageEventArgs(MouseButtons button, int clicks, int x, int y, int delta)
            : base(button, clicks, x, y, delta)
        {
        }

        /// <summary>
        /// A Display's mouse event with the image point under the mouse.
        /// </summary>
        internal MouseImageEventArgs(MouseEventArgs e, bool insideImage, float imageX, float imageY)
            : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        {
            m_insideImage = insideImage;
            m_imageX = imageX;
            m_imageY = imageY;
        }

        #region Properties

        /// <summary>
        /// Wether the mouse is inside the image
        /// </summary>
        public bool InsideImage
        {
            // False by default; ImageX and ImageY may then lie outside the image data.
            get
            {
                return m_insideImage;
            }
        }

        /// <summary>
        /// The zero based x coordinate of the mouse in the image.
        /// </summary>
        public float ImageX
        {
            // Float, so it can hold a position between pixels.
            get
            {
                return m_imageX;
            }
        }

        /// <summary>
        /// The zero based y-coordinate of the mouse in the image.
        /// </summary>
        public float ImageY
        {
            get
            {
                return m_imageY;
            }
        }

        /// <summary>
        /// The point representing the mouse location
        /// </summary>
        /// <remarks>
        /// <para>
        /// This may be outside the image data.
        /// </para>
        /// </remarks>
        public PointF ImageLocation
        {
            get
            {
                // A new PointF on each call; changing the returned point does not change these
                // args.
                PointF p = new PointF(m_imageX, m_imageY);
                return p;
            }
        }

        #endregion
    }
    #endregion
}
