using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Altevan.ImageObjects.API;

namespace Altevan.ImageObjects
{
    /// <summary>
    /// Shows an Image (its grey levels mapped through the display range) with its annotations on
    /// top, and passes the mouse events on with the image point under the mouse.
    /// </summary>
    public class Display : Control
    {
        public Display()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            m_annotations.Invalidated += HandleAnnotationInvalidated;
        }

        public event MouseDownImageEventHandler MouseDownImage;
        public event MouseMoveImageEventHandler MouseMoveImage;
        public event MouseUpImageEventHandler MouseUpImage;
        public event MouseWheelImageEventHandler MouseWheelImage;

        public Image Image
        {
            get { return m_image; }
            set
            {
                // The image shown keeps its pixels and bitmap: its own change events refresh them.
                if (value == m_image)
                    return;
                if (m_image != null)
                    m_image.OnImageChange -= HandleImageChange;
                m_image = value;
                if (m_image != null)
                    m_image.OnImageChange += HandleImageChange;
                HandleImageChange(value, ImageChangeEvents.SizeChanged);
            }
        }

        public Annotations Annotations
        {
            get { return m_annotations; }
        }

        /// <summary>
        /// Natural and Scrolling show the image at zoom 1 from DisplayOrigin, Zoomed at Zoom from
        /// DisplayOrigin, ScaleToFit whole and centred, StretchToFit filling the window.
        /// </summary>
        public DisplayModes DisplayMode
        {
            get { return m_displayMode; }
            set
            {
                m_displayMode = value;
                Invalidate();
            }
        }

        /// <summary>
        /// The zoom in use (for StretchToFit the horizontal one); setting it turns on Zoomed mode,
        /// keeping the origin.
        /// </summary>
        public float Zoom
        {
            get
            {
                float scaleX, scaleY, originX, originY;
                GetMapping(out scaleX, out scaleY, out originX, out originY);
                return scaleX;
            }
            set
            {
                if (m_displayMode != DisplayModes.Zoomed)
                {
                    m_origin = DisplayOrigin;
                    m_displayMode = DisplayModes.Zoomed;
                }
                m_zoom = value;
                Invalidate();
            }
        }

        /// <summary>
        /// The image point at the top left of the area within the borders; setting it in a fit
        /// mode turns on Zoomed mode at the zoom in use.
        /// </summary>
        public Point DisplayOrigin
        {
            get
            {
                float scaleX, scaleY, originX, originY;
                GetMapping(out scaleX, out scaleY, out originX, out originY);
                return new Point(originX, originY);
            }
            set
            {
                if (m_displayMode == DisplayModes.ScaleToFit || m_displayMode == DisplayModes.StretchToFit)
                {
                    m_zoom = Zoom;
                    m_displayMode = DisplayModes.Zoomed;
                }
                m_origin = new Point(value);
                Invalidate();
            }
        }

        /// <summary>
        /// Shows the whole image, centred, and keeps it so when the display is resized.
        /// </summary>
        public void ZoomFull()
        {
            DisplayMode = DisplayModes.ScaleToFit;
        }

        /// <summary>
        /// Automatic maps the image's own minimum and maximum to black and white; Manual maps
        /// RangeMinimum and RangeMaximum.
        /// </summary>
        public RangeModes RangeMode
        {
            get { return m_rangeMode; }
            set
            {
                m_rangeMode = value;
                DropBitmap();
            }
        }

        /// <summary>
        /// The grey level shown black; in Automatic mode the image minimum.
        /// </summary>
        public double RangeMinimum
        {
            get
            {
                if (m_rangeMode == RangeModes.Automatic && ReadPixels())
                    return m_imageMinimum;
                return m_rangeMinimum;
            }
            set
            {
                if (value == m_rangeMinimum)
                    return;
                m_rangeMinimum = value;
                DropBitmap();
            }
        }

        /// <summary>
        /// The grey level shown white; in Automatic mode the image maximum.
        /// </summary>
        public double RangeMaximum
        {
            get
            {
                if (m_rangeMode == RangeModes.Automatic && ReadPixels())
                    return m_imageMaximum;
                return m_rangeMaximum;
            }
            set
            {
                if (value == m_rangeMaximum)
                    return;
                m_rangeMaximum = value;
                DropBitmap();
            }
        }

        /// <summary>
        /// Style of the 2-pixel border; Flat (the default) draws none.
        /// </summary>
        public Border3DStyle Border3DStyle
        {
            get { return m_border3DStyle; }
            set
            {
                m_border3DStyle = value;
                Invalidate();
            }
        }

        public Rectangle ClientRectangleWithinBorders
        {
            get
            {
                Rectangle rect = ClientRectangle;
                if (m_border3DStyle != Border3DStyle.Flat)
                    rect.Inflate(-borderSize, -borderSize);
                return rect;
            }
        }

        /// <summary>
        /// Maps image coordinates to client coordinates.
        /// </summary>
        public Matrix Transform
        {
            get
            {
                float scaleX, scaleY, originX, originY;
                GetMapping(out scaleX, out scaleY, out originX, out originY);
                Rectangle within = ClientRectangleWithinBorders;
                return new Matrix(scaleX, 0, 0, scaleY, within.Left - originX * scaleX, within.Top - originY * scaleY);
            }
        }

        /// <summary>
        /// The client rectangle showing an image rectangle; inside tells whether it lies within
        /// the borders.
        /// </summary>
        public RectangleF ImageToClient(RectangleF imageRect, out bool inside)
        {
            RectangleF clientRect;
            using (Matrix matrix = Transform)
                clientRect = AnnotationGeometry.TransformRectangle(imageRect, matrix);
            inside = ((RectangleF)ClientRectangleWithinBorders).Contains(clientRect);
            return clientRect;
        }

        /// <summary>
        /// The image rectangle shown in a client rectangle; inside tells whether it lies within
        /// the image.
        /// </summary>
        public RectangleF ClientToImage(RectangleF clientRect, out bool inside)
        {
            RectangleF imageRect;
            using (Matrix matrix = Transform)
            {
                matrix.Invert();
                imageRect = AnnotationGeometry.TransformRectangle(clientRect, matrix);
            }
            inside = new RectangleF(PointF.Empty, ImageSize()).Contains(imageRect);
            return imageRect;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;
            using (SolidBrush background = new SolidBrush(BackColor))
                graphics.FillRectangle(background, ClientRectangle);
            Rectangle within = ClientRectangleWithinBorders;
            graphics.SetClip(within);

            Bitmap bitmap = ImageBitmap();
            if (bitmap != null)
            {
                // Each image pixel is drawn as a block of screen pixels. (libgdiplus ignores the
                // interpolation mode when a source rectangle is given, so the whole image is drawn,
                // clipped.)
                bool inside;
                GraphicsState state = graphics.Save();
                graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
                graphics.PixelOffsetMode = PixelOffsetMode.Half;
                graphics.DrawImage(bitmap, ImageToClient(new RectangleF(0, 0, bitmap.Width, bitmap.Height), out inside));
                graphics.Restore(state);
            }

            using (Matrix matrix = Transform)
                graphics.Transform = matrix;
            m_annotations.Draw(graphics);
            graphics.ResetTransform();
            graphics.ResetClip();
            if (m_border3DStyle != Border3DStyle.Flat)
                ControlPaint.DrawBorder3D(graphics, ClientRectangle, m_border3DStyle);
            base.OnPaint(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Taking the focus lets the keys and the wheel reach the display's handlers.
            Focus();
            base.OnMouseDown(e);
            MouseDownImageEventHandler handler = MouseDownImage;
            if (handler != null)
                handler(this, ImageEventArgs(e));
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            MouseMoveImageEventHandler handler = MouseMoveImage;
            if (handler != null)
                handler(this, ImageEventArgs(e));
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            MouseUpImageEventHandler handler = MouseUpImage;
            if (handler != null)
                handler(this, ImageEventArgs(e));
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            MouseWheelImageEventHandler handler = MouseWheelImage;
            if (handler != null)
                handler(this, ImageEventArgs(e));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (m_image != null)
                    m_image.OnImageChange -= HandleImageChange;
                m_image = null;
                DropBitmap();
            }
            base.Dispose(disposing);
        }

        private MouseImageEventArgs ImageEventArgs(MouseEventArgs e)
        {
            PointF[] point = { new PointF(e.X, e.Y) };
            using (Matrix matrix = Transform)
            {
                matrix.Invert();
                matrix.TransformPoints(point);
            }
            Size size = ImageSize();
            bool inside = point[0].X >= 0 && point[0].Y >= 0 && point[0].X < size.Width && point[0].Y < size.Height;
            return new MouseImageEventArgs(e, inside, point[0].X, point[0].Y);
        }

        /// <summary>
        /// Scale and image origin for the display mode; a fit mode without an image or window
        /// area shows at zoom 1.
        /// </summary>
        private void GetMapping(out float scaleX, out float scaleY, out float originX, out float originY)
        {
            scaleX = scaleY = (m_displayMode == DisplayModes.Zoomed) ? m_zoom : 1.0f;
            originX = m_origin.x;
            originY = m_origin.y;
            if (m_displayMode == DisplayModes.ScaleToFit || m_displayMode == DisplayModes.StretchToFit)
            {
                Size image = ImageSize();
                Size window = ClientRectangleWithinBorders.Size;
                originX = originY = 0;
                if (image.Width > 0 && image.Height > 0 && window.Width > 0 && window.Height > 0)
                {
                    scaleX = (float)window.Width / image.Width;
                    scaleY = (float)window.Height / image.Height;
                    if (m_displayMode == DisplayModes.ScaleToFit)
                    {
                        scaleX = scaleY = Math.Min(scaleX, scaleY);
                        originX = (image.Width - window.Width / scaleX) * 0.5f;
                        originY = (image.Height - window.Height / scaleY) * 0.5f;
                    }
                }
            }
        }

        private Size ImageSize()
        {
            if (m_image == null || !m_image.IsCreated)
                return Size.Empty;
            return new Size(m_image[Axes.X], m_image[Axes.Y]);
        }

        /// <summary>
        /// Reads the grey levels of the first plane and band, and their extremes, once per image
        /// change; false without an image.
        /// </summary>
        private bool ReadPixels()
        {
            if (m_pixels == null)
            {
                Size size = ImageSize();
                if (size.Width <= 0 || size.Height <= 0)
                    return false;
                m_pixels = new double[size.Width * size.Height];
                m_imageMinimum = double.MaxValue;
                m_imageMaximum = double.MinValue;
                for (int y = 0; y < size.Height; ++y)
                {
                    for (int x = 0; x < size.Width; ++x)
                    {
                        double value = m_image.get_Pixel(x, y);
                        m_pixels[y * size.Width + x] = value;
                        m_imageMinimum = Math.Min(m_imageMinimum, value);
                        m_imageMaximum = Math.Max(m_imageMaximum, value);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// The image as grey levels 0 to 255 mapped from the range; null without an image.
        /// </summary>
        private Bitmap ImageBitmap()
        {
            if (m_bitmap == null && ReadPixels())
            {
                Size size = ImageSize();
                double minimum = RangeMinimum;
                double maximum = RangeMaximum;
                double scale = (maximum > minimum) ? 255.0 / (maximum - minimum) : 0.0;
                Bitmap bitmap = new Bitmap(size.Width, size.Height, PixelFormat.Format32bppRgb);
                BitmapData data = bitmap.LockBits(new Rectangle(System.Drawing.Point.Empty, size), ImageLockMode.WriteOnly, PixelFormat.Format32bppRgb);
                int[] row = new int[size.Width];
                for (int y = 0; y < size.Height; ++y)
                {
                    for (int x = 0; x < size.Width; ++x)
                    {
                        double value = m_pixels[y * size.Width + x];
                        // An empty range shows black up to its value and white above.
                        double level = (scale > 0) ? (value - minimum) * scale : (value > minimum ? 255 : 0);
                        int grey = (int)(Math.Max(0, Math.Min(255, level)) + 0.5);
                        row[x] = unchecked((int)0xFF000000) | (grey << 16) | (grey << 8) | grey;
                    }
                    Marshal.Copy(row, 0, data.Scan0 + y * data.Stride, size.Width);
                }
                bitmap.UnlockBits(data);
                m_bitmap = bitmap;
            }
            return m_bitmap;
        }

        private void DropBitmap()
        {
            if (m_bitmap != null)
                m_bitmap.Dispose();
            m_bitmap = null;
            Invalidate();
        }

        private void HandleImageChange(Image sender, ImageChangeEvents e)
        {
            m_pixels = null;
            DropBitmap();
        }

        private void HandleAnnotationInvalidated(IAnnotation annotation, EventArgs e)
        {
            // A null sender stands for the whole collection.
            if (annotation == null)
                Invalidate();
            else
                using (Matrix matrix = Transform)
                    annotation.Invalidate(this, matrix);
        }

        private const int borderSize = 2;
        private Image m_image;
        private readonly Annotations m_annotations = new Annotations();
        private DisplayModes m_displayMode = DisplayModes.Natural;
        private float m_zoom = 1.0f;
        private Point m_origin = new Point();
        private RangeModes m_rangeMode = RangeModes.Automatic;
        private double m_rangeMinimum = 0;
        private double m_rangeMaximum = 255;
        private Border3DStyle m_border3DStyle = Border3DStyle.Flat;
        private double[] m_pixels;
        private double m_imageMinimum;
        private double m_imageMaximum;
        private Bitmap m_bitmap;
    }
}
