using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Altevan.ImageObjects.API;

namespace Altevan.ImageObjects
{
    /// <summary>
    /// Rectangle and cursor helpers for the display, the annotations and the zoom tool.
    /// </summary>
    internal static class Util
    {
        /// <summary>
        /// The device pixels covered by an image rectangle, rounded outwards.
        /// </summary>
        public static Rectangle RectangleDevice(Rectangle rect, Matrix matrix)
        {
            RectangleF device = AnnotationGeometry.TransformRectangle(rect, matrix);
            return Rectangle.FromLTRB((int)Math.Floor(device.Left), (int)Math.Floor(device.Top),
                (int)Math.Ceiling(device.Right), (int)Math.Ceiling(device.Bottom));
        }

        public static RectangleF DeviceRectFromImageRect(this Matrix matrix, RectangleF rect)
        {
            return AnnotationGeometry.TransformRectangle(rect, matrix);
        }

        /// <summary>
        /// Makes width and height non-negative, keeping the area covered.
        /// </summary>
        public static void Standardize(ref this RectangleF rect)
        {
            rect = RectangleF.FromLTRB(Math.Min(rect.Left, rect.Right), Math.Min(rect.Top, rect.Bottom),
                Math.Max(rect.Left, rect.Right), Math.Max(rect.Top, rect.Bottom));
        }

        /// <summary>
        /// Stock cursors standing in for the numbered cursor resources, which are gone:
        /// 203 dragging, 204 drag keys held, 209 region zoom, 211 wheel zoom; 0 gives null
        /// (restore the cursor).
        /// </summary>
        public static Cursor StockCursor(uint cursorID)
        {
            switch (cursorID)
            {
                case 203: return Cursors.SizeAll;
                case 204: return Cursors.Hand;
                case 209: return Cursors.Cross;
                case 211: return Cursors.SizeNWSE;
                default: return null;
            }
        }
    }
}
