/*
 * Drives a real Display inside a shown form through simulated mouse and key input. The tests check
 * what it paints, the image coordinates it reports, how annotations are edited, and how a ZoomTool
 * zooms and pans it. Each test gets a new form, display and ramp image from the constructor and
 * loses them in Dispose. BeginEdit and ImageAt hook a display event for one mouse-down or move,
 * then unhook it. Expected values come from the ramp and from the zoom and origin each test sets:
 * at zoom 2 and origin (0, 0), client (x, y) is image (x/2, y/2).
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Altevan.ImageObjects;
using Xunit;
using Image = Altevan.ImageObjects.Image;
using Point = Altevan.ImageObjects.Point;

namespace Tests
{
    /// <summary>
    /// The Display, its annotations and editing, and the ZoomTool, on a 300x200 display in a
    /// shown form (needs the X display: xvfb-run). The image is 100x50 with grey level 10 + 2x.
    /// </summary>
    public class DisplayTests : IDisposable
    {
        /// <summary>
        /// Calls the display's protected input handlers directly, so input is simulated with no
        /// real window messages. Presses and releases pass a click count of 1, moves and the wheel
        /// 0.
        /// </summary>
        class TestDisplay : Display
        {
            public void Down(MouseButtons button, int x, int y) { OnMouseDown(new MouseEventArgs(button, 1, x, y, 0)); }
            public void Move(MouseButtons button, int x, int y) { OnMouseMove(new MouseEventArgs(button, 0, x, y, 0)); }
            public void Up(MouseButtons button, int x, int y) { OnMouseUp(new MouseEventArgs(button, 1, x, y, 0)); }
            public void Click(int x, int y) { Down(MouseButtons.Left, x, y); Up(MouseButtons.Left, x, y); }
            public void Wheel(int x, int y, int delta) { OnMouseWheel(new MouseEventArgs(MouseButtons.None, 0, x, y, delta)); }
            public void Key(Keys key) { OnKeyDown(new KeyEventArgs(key)); }
            public void DoubleClicked() { OnDoubleClick(EventArgs.Empty); }

            /// <summary>
            /// DrawToBitmap renders the control as it paints, giving client pixels that can be
            /// checked with GetPixel.
            /// </summary>
            public Bitmap Snapshot()
            {
                Bitmap bitmap = new Bitmap(Width, Height);
                DrawToBitmap(bitmap, new Rectangle(0, 0, Width, Height));
                return bitmap;
            }
        }

        readonly Form m_form = new Form();
        readonly TestDisplay m_display = new TestDisplay();
        readonly Image m_image = new Image(100, 50);
        /// <summary>
        /// Set by the completion callback that BeginEdit hands to an annotation.
        /// </summary>
        bool m_completed;

        /// <summary>
        /// The ramp 10 + 2x runs from 10 at x = 0 to 208 at x = 99. Docked in a 300x200 client
        /// area, the display is 300x200, and DoEvents lets the form lay out before a test starts.
        /// </summary>
        public DisplayTests()
        {
            for (int y = 0; y < 50; ++y)
                for (int x = 0; x < 100; ++x)
                    m_image.set_Pixel(x, y, 10 + 2 * x);
            m_form.ClientSize = new Size(300, 200);
            m_display.Dock = DockStyle.Fill;
            m_display.BackColor = Color.Black;
            m_form.Controls.Add(m_display);
            m_display.Image = m_image;
            m_form.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            m_form.Dispose();
            m_image.Dispose();
        }

        /// <summary>
        /// Starts an edit as a host does: from a mouse-down at client (x, y).
        /// </summary>
        void BeginEdit(IAnnotationEdit annotation, int x, int y, bool newAnnotation)
        {
            // Cleared first, so a completion from an earlier edit can't satisfy a later check.
            m_completed = false;
            bool begun = false;
            // Started from inside MouseDownImage, the annotation gets the display and the
            // image-space arguments a host would see.
            MouseDownImageEventHandler handler = (display, args) =>
                begun = annotation.BeginEdit(display, args, (sender, e) => m_completed = true, newAnnotation);
            m_display.MouseDownImage += handler;
            m_display.Down(MouseButtons.Left, x, y);
            // Unhooked at once, so the mouse-downs that follow in the test reach the edit rather
            // than starting a new one.
            m_display.MouseDownImage -= handler;
            Assert.True(begun);
        }

        /// <summary>
        /// Moves with the left button held, then releases at the same point, ending a drag there.
        /// </summary>
        void Drag(int x, int y)
        {
            m_display.Move(MouseButtons.Left, x, y);
            m_display.Up(MouseButtons.Left, x, y);
        }

        /// <summary>
        /// A move with no button raises MouseMoveImage, whose ImageLocation is the image point
        /// under client (x, y).
        /// </summary>
        PointF ImageAt(int x, int y)
        {
            PointF imagePoint = PointF.Empty;
            MouseMoveImageEventHandler handler = (display, args) => imagePoint = args.ImageLocation;
            m_display.MouseMoveImage += handler;
            m_display.Move(MouseButtons.None, x, y);
            m_display.MouseMoveImage -= handler;
            return imagePoint;
        }

        /// <summary>
        /// Maps a value linearly onto 0..255 and rounds. For example, Grey(50, 10, 210) =
        /// 40·255/200 + 0.5 = 51.5, truncated to 51.
        /// </summary>
        static int Grey(double value, double minimum, double maximum)
        {
            return (int)((value - minimum) * 255 / (maximum - minimum) + 0.5);
        }

        [Fact]
        public void ShowsImageThroughRangeZoomAndOrigin()
        {
            m_display.RangeMode = RangeModes.Manual;
            m_display.RangeMinimum = 10;
            m_display.RangeMaximum = 210;
            m_display.Zoom = 2;
            m_display.DisplayOrigin = new Point(20, 10);
            using (Bitmap bitmap = m_display.Snapshot())
            {
                // client x shows image x 20 + x/2
                Assert.Equal(Grey(50, 10, 210), bitmap.GetPixel(1, 1).R);
                // Client x 103 shows image x 20 + 51.5 = 71.5, so pixel 71 with value 10 + 142 =
                // 152.
                Assert.Equal(Grey(152, 10, 210), bitmap.GetPixel(103, 1).R);
                // Client x 170 would be image x 105, past the last column 99, so the black
                // background shows.
                Assert.Equal(Color.Black.ToArgb(), bitmap.GetPixel(170, 1).ToArgb());
            }

            m_display.RangeMode = RangeModes.Automatic;
            m_display.DisplayOrigin = new Point(0, 0);
            // Automatic range takes the image's own minimum and maximum, 10 and 208 of the ramp.
            Assert.Equal(10, m_display.RangeMinimum);
            Assert.Equal(208, m_display.RangeMaximum);
            using (Bitmap bitmap = m_display.Snapshot())
            {
                // With origin (0, 0) at zoom 2, client (0, 0) shows the value 10 and becomes 0,
                // and client (199, 99) shows image (99, 49) with 208 and becomes 255.
                Assert.Equal(0, bitmap.GetPixel(0, 0).R);
                Assert.Equal(255, bitmap.GetPixel(199, 99).R);
            }
        }

        [Fact]
        public void FitsImage()
        {
            m_display.ZoomFull();
            // Fitting 100x50 into 300x200 takes min(300/100, 200/50) = 3. The 200/3 ≈ 66.7 visible
            // rows are centred on the 50 image rows, so origin y is (50 - 66.7)/2 ≈ -8.3.
            Assert.Equal(3, m_display.Zoom, 3);
            Assert.Equal(0, m_display.DisplayOrigin.x, 3);
            Assert.Equal((50 - 200 / 3f) / 2, m_display.DisplayOrigin.y, 3);

            // it stays fitted when the window changes
            m_form.ClientSize = new Size(600, 200);
            // At 600x200 the fit is min(6, 4) = 4, and the 150 visible columns centred on 100 give
            // origin x = -25.
            Assert.Equal(4, m_display.Zoom, 3);
            Assert.Equal(-25, m_display.DisplayOrigin.x, 3);

            m_display.DisplayMode = DisplayModes.StretchToFit;
            // Stretching scales each axis on its own: 600/100 = 6 and 200/50 = 4, with no offset.
            Assert.Equal(new float[] { 6, 0, 0, 4, 0, 0 }, m_display.Transform.Elements);
        }

        [Fact]
        public void MouseEventsCarryImageCoordinates()
        {
            m_display.Zoom = 2;
            m_display.DisplayOrigin = new Point(10, 5);
            List<MouseImageEventArgs> events = new List<MouseImageEventArgs>();
            m_display.MouseDownImage += (display, args) => events.Add(args);
            m_display.MouseMoveImage += (display, args) => events.Add(args);
            m_display.MouseUpImage += (display, args) => events.Add(args);
            m_display.MouseWheelImage += (display, args) => events.Add(args);

            m_display.Down(MouseButtons.Left, 40, 20);
            m_display.Move(MouseButtons.Left, 290, 20);
            m_display.Up(MouseButtons.Left, 290, 20);
            m_display.Wheel(0, 0, 120);

            Assert.Equal(4, events.Count);
            // At zoom 2 and origin (10, 5), client (40, 20) maps to (10 + 20, 5 + 10).
            Assert.Equal(new PointF(30, 15), events[0].ImageLocation);
            Assert.True(events[0].InsideImage);
            Assert.Equal(MouseButtons.Left, events[0].Button);
            Assert.Equal(new PointF(155, 15), events[1].ImageLocation);
            // Client x 290 maps to 10 + 145 = 155, beyond the 100 columns, yet the event is still
            // raised, flagged as outside.
            Assert.False(events[1].InsideImage);
            // Events 0, 1 and 3 are down, move and wheel; the wheel at client (0, 0) lands on the
            // origin itself.
            Assert.Equal(new PointF(10, 5), events[3].ImageLocation);
            Assert.Equal(120, events[3].Delta);
        }

        [Fact]
        public void DrawsAnnotationsOfEachKindAndHandlesOfSelected()
        {
            m_display.Zoom = 2;
            m_display.DisplayOrigin = new Point(0, 0);
            Annotations annotations = m_display.Annotations;
            AnnotationRectangle rectangle = new AnnotationRectangle(new RectangleF(5, 5, 20, 10), Color.Red);
            annotations.Add(rectangle);
            annotations.Add(new AnnotationEllipse(new RectangleF(30, 5, 20, 10), Color.Lime) { FillBrush = Brushes.Lime });
            annotations.Add(new AnnotationLine(new PointF(5, 30), new PointF(45, 30), Color.Blue));
            annotations.Add(new AnnotationPolygon(new List<PointF> { new PointF(60, 30), new PointF(90, 30), new PointF(90, 45), new PointF(60, 45) }) { FillBrush = Brushes.Yellow });
            annotations.Add(new AnnotationText("WWW", new RectangleF(100, 5, 40, 20), Color.Cyan) { Font = new Font(FontFamily.GenericSansSerif, 10) });
            // 6x6 screen pixels at any zoom
            annotations.Add(new AnnotationFixedSize(new AnnotationRectangle(new RectangleF(-3, -3, 6, 6), Color.Magenta) { FillBrush = Brushes.Magenta }, new PointF(120, 60)));
            annotations.Add(new AnnotationPatch(Patch.Rectangle(10, 75, 10, 10), Color.Orange));

            using (Bitmap bitmap = m_display.Snapshot())
            {
                // At zoom 2 each probe is twice an image point: the rectangle's left edge (5, 10),
                // the ellipse's centre (40, 10), the line (25, 30) and the polygon's inside (75,
                // 37.5).
                Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(10, 20).ToArgb());
                Assert.Equal(Color.Lime.ToArgb(), bitmap.GetPixel(80, 20).ToArgb());
                Assert.Equal(Color.Blue.ToArgb(), bitmap.GetPixel(50, 60).ToArgb());
                Assert.Equal(Color.Yellow.ToArgb(), bitmap.GetPixel(150, 75).ToArgb());
                // Text glyphs cover only some pixels, so any cyan pixel in the text's client box,
                // 200..280 by 10..50, is enough.
                Assert.Contains(Enumerable.Range(200, 80).SelectMany(x => Enumerable.Range(10, 40).Select(y => bitmap.GetPixel(x, y).ToArgb())), argb => argb == Color.Cyan.ToArgb());
                // The fixed-size square is centred on client (240, 120) and spans 237..243. (245,
                // 120) lies outside it, where zoom 2 would have widened it to 12 pixels.
                Assert.Equal(Color.Magenta.ToArgb(), bitmap.GetPixel(242, 122).ToArgb());
                Assert.NotEqual(Color.Magenta.ToArgb(), bitmap.GetPixel(245, 120).ToArgb());
                // The patch lies at image y 75..85, below the 50 image rows, and is still drawn at
                // client (30, 160).
                Assert.Equal(Color.Orange.ToArgb(), bitmap.GetPixel(30, 160).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(10, 10).ToArgb());
            }

            // a clone draws with a pen of its own
            AnnotationRectangle copy = (AnnotationRectangle)rectangle.Clone();
            copy.Color = Color.Blue;
            copy.Dispose();
            rectangle.Selected = true;
            using (Bitmap bitmap = m_display.Snapshot())
            {
                // a grab handle covers the corner
                Assert.NotEqual(Color.Red.ToArgb(), bitmap.GetPixel(10, 10).ToArgb());
                // The original still draws red after its clone was recoloured and disposed.
                Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(10, 26).ToArgb());
            }
        }

        [Fact]
        public void AnnotationsBoundTheirItemsAndPassOnInvalidation()
        {
            AnnotationRectangle rectangle = new AnnotationRectangle(new RectangleF(5, 5, 20, 10));
            AnnotationLine line = new AnnotationLine(new PointF(40, 40), new PointF(50, 45));
            m_display.Annotations.Add(rectangle);
            m_display.Annotations.Add(line);
            using (Matrix matrix = new Matrix(2, 0, 0, 2, 10, 0))
            {
                Rectangle union = Rectangle.Union(rectangle.BoundingRectangleDevice(matrix), line.BoundingRectangleDevice(matrix));
                // The collection's device bound equals the union of its items' bounds under the
                // same matrix, here scale 2 and a shift of 10 in x.
                Assert.Equal(union, m_display.Annotations.BoundingRectangleDevice(matrix));
            }

            List<IAnnotation> senders = new List<IAnnotation>();
            m_display.Annotations.Invalidated += (sender, e) => senders.Add(sender);
            line.MoveBy(new SizeF(1, 1), m_display.Transform);
            m_display.Annotations.Clear();
            // Moving the line is expected to raise Invalidated twice with the line as sender, and
            // Clear once with a null sender.
            Assert.Equal(new IAnnotation[] { line, line, null }, senders);
        }

        [Fact]
        public void DraggingCreatesRectangleAndHandlesResizeAndMoveIt()
        {
            m_display.Zoom = 2;
            m_display.DisplayOrigin = new Point(0, 0);
            AnnotationRectangle rectangle = new AnnotationRectangle(new RectangleF(), Color.Red);
            m_display.Annotations.Add(rectangle);

            BeginEdit(rectangle, 20, 20, true);
            Drag(60, 40);
            // Client (20, 20) to (60, 40) at zoom 2 is image (10, 10) to (30, 20).
            Assert.Equal(new RectangleF(10, 10, 20, 10), rectangle.Rectangle);
            Assert.True(m_completed);

            // the SE handle, dragged
            BeginEdit(rectangle, 60, 40, false);
            Drag(80, 60);
            // The SE corner moves to image (40, 30), and the NW corner stays at (10, 10).
            Assert.Equal(new RectangleF(10, 10, 30, 20), rectangle.Rectangle);

            // dragged past the opposite corner it turns into the NW handle
            BeginEdit(rectangle, 80, 60, false);
            m_display.Move(MouseButtons.Left, 0, 0);
            Drag(10, 4);
            // The fixed corner is (10, 10), and the dragged corner ends at image (5, 2), which
            // gives the 5x8 rectangle.
            Assert.Equal(new RectangleF(5, 2, 5, 8), rectangle.Rectangle);

            // the body, dragged
            BeginEdit(rectangle, 16, 12, false);
            Drag(36, 22);
            // The press at image (8, 6) is inside the shape, and the drag to (18, 11) moves it by
            // (10, 5).
            Assert.Equal(new RectangleF(15, 7, 5, 8), rectangle.Rectangle);

            // shown at half size, the SE handle is hit beside the shape
            rectangle.Selected = true;
            using (Matrix half = new Matrix(0.5f, 0, 0, 0.5f, 0, 0))
                Assert.True(rectangle.HitByPoint(new PointF(24, 19), half));
        }

        [Fact]
        public void DraggingCreatesLineAndHandleMovesAnEnd()
        {
            m_display.Zoom = 2;
            m_display.DisplayOrigin = new Point(0, 0);
            AnnotationLine line = new AnnotationLine(PointF.Empty, PointF.Empty);
            m_display.Annotations.Add(line);

            BeginEdit(line, 20, 20, true);
            Drag(60, 40);
            Assert.Equal(new PointF(10, 10), line.From);
            // As for the rectangle, the drag maps client (20, 20) and (60, 40) to the two ends at
            // half scale.
            Assert.Equal(new PointF(30, 20), line.To);

            line.ResizePreservesCentre = true;
            BeginEdit(line, 60, 40, false);
            Drag(80, 40);
            Assert.Equal(new PointF(40, 20), line.To);
            // The centre (20, 15) stays put: To moves to (40, 20), so From mirrors to (0, 10).
            Assert.Equal(new PointF(0, 10), line.From);
            Assert.True(m_completed);
        }

        [Fact]
        public void PolygonByClicksEndsInDoubleClick()
        {
            m_display.Zoom = 2;
            m_display.DisplayOrigin = new Point(0, 0);
            AnnotationPolygon polygon = new AnnotationPolygon(new List<PointF>());
            m_display.Annotations.Add(polygon);

            BeginEdit(polygon, 20, 20, true);
            m_display.Up(MouseButtons.Left, 20, 20);
            m_display.Move(MouseButtons.None, 80, 20);
            m_display.Click(80, 20);
            m_display.Move(MouseButtons.None, 80, 80);
            m_display.Click(80, 80);
            // Single clicks only add points; the polygon stays open.
            Assert.False(m_completed);
            m_display.Down(MouseButtons.Left, 80, 80);
            m_display.DoubleClicked();
            m_display.Up(MouseButtons.Left, 80, 80);

            Assert.True(m_completed);
            // Distinct points sorted by x + y (20, 50, 80) make the check independent of repeats
            // and order in the point list.
            Assert.Equal(new[] { new PointF(10, 10), new PointF(40, 10), new PointF(40, 40) }, polygon.Points.Distinct().OrderBy(p => p.X + p.Y));
        }

        [Fact]
        public void TextIsTypedIntoItsTextBox()
        {
            m_display.Zoom = 2;
            m_display.DisplayOrigin = new Point(0, 0);
            AnnotationText text = new AnnotationText();
            m_display.Annotations.Add(text);

            BeginEdit(text, 20, 20, true);
            // The box is dragged from client (20, 20) to (120, 60).
            Drag(120, 60);
            Application.DoEvents();
            TextBox textBox = m_display.Controls.OfType<TextBox>().Single();
            // The text box sits in client coordinates over the dragged area.
            Assert.Equal(new Rectangle(20, 20, 100, 40), textBox.Bounds);
            textBox.Text = "typed";
            Assert.False(m_completed);

            // leaving the box ends the edit
            m_display.Focus();
            Application.DoEvents();
            Assert.Equal("typed", text.Text);
            // The rectangle is the client box at half scale.
            Assert.Equal(new RectangleF(10, 10, 50, 20), text.Rectangle);
            Assert.Empty(m_display.Controls.OfType<TextBox>());
            Assert.True(m_completed);
        }

        [Fact]
        public void WheelZoomsAboutTheMouseWithinLimits()
        {
            ZoomTool zoomTool = new ZoomTool { Display = m_display, ZoomMaximum = 4 };
            int changes = 0;
            zoomTool.DisplayRegionChanged += (sender, e) => ++changes;
            m_display.ZoomFull();
            PointF before = ImageAt(150, 100);

            m_display.Wheel(150, 100, 120);
            // ZoomFull gives 3, and one 120-unit notch multiplies the zoom by 1.05.
            Assert.Equal(3 * 1.05f, m_display.Zoom, 3);
            PointF after = ImageAt(150, 100);
            // The image point under the mouse stays within a pixel, so the zoom is about the mouse
            // position.
            Assert.InRange(after.X - before.X, -1, 1);
            Assert.InRange(after.Y - before.Y, -1, 1);
            Assert.Equal(1, changes);

            m_display.Wheel(150, 100, 120 * 20);
            // Twenty notches would reach 3·1.05^20 ≈ 8, but ZoomMaximum caps it at 4.
            Assert.Equal(4, m_display.Zoom, 3);
            // not below the fit to the window
            m_display.Wheel(150, 100, -120 * 40);
            Assert.Equal(3, m_display.Zoom, 3);

            // the overview shows while zoomed in, and hides after the delay
            zoomTool.ContextDelay = 0;
            m_display.Wheel(150, 100, 120);
            Assert.IsAssignableFrom<Display>(m_display.Controls[0]);
            // Waits up to 500 × 20 ms, pumping messages so the delay can expire and the overview
            // be removed.
            for (int i = 0; i < 500 && m_display.Controls.Count > 0; ++i)
            {
                System.Threading.Thread.Sleep(20);
                Application.DoEvents();
            }
            Assert.Equal(0, m_display.Controls.Count);
            zoomTool.Dispose();
            // a disposed tool no longer zooms the display
            float zoom = m_display.Zoom;
            m_display.Wheel(150, 100, 120);
            Assert.Equal(zoom, m_display.Zoom);
        }

        [Fact]
        public void DragPansWithOverview()
        {
            // no keyboard here, so the drag needs no keys
            ZoomTool zoomTool = new ZoomTool { Display = m_display, DragShift = Keys.None };
            int changes = 0;
            zoomTool.DisplayRegionChanged += (sender, e) => ++changes;
            m_display.Zoom = 4;
            m_display.DisplayOrigin = new Point(0, 0);

            m_display.Down(MouseButtons.Left, 100, 100);
            Control overview = Assert.IsAssignableFrom<Display>(m_display.Controls[0]);
            Func<Color> overviewCentre = () =>
            {
                using (Bitmap bitmap = new Bitmap(overview.Width, overview.Height))
                {
                    overview.DrawToBitmap(bitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
                    return bitmap.GetPixel(bitmap.Width / 2, bitmap.Height / 2);
                }
            };
            Color shown = overviewCentre();
            // Each step hands the overview the image and range it shows: it keeps the pixels it
            // read, so pixels set without a change event are not seen.
            for (int y = 0; y < 50; ++y)
                for (int x = 0; x < 100; ++x)
                    m_image.set_Pixel(x, y, 208);
            m_display.Move(MouseButtons.Left, 60, 80);
            // The overview is unchanged, though every pixel was set to 208 without an event.
            Assert.Equal(shown, overviewCentre());
            // The drag from (100, 100) to (60, 80) is (-40, -20) client pixels, or (-10, -5) at
            // zoom 4. The origin moves the opposite way, so the image follows the mouse.
            Assert.Equal(10, m_display.DisplayOrigin.x, 3);
            Assert.Equal(5, m_display.DisplayOrigin.y, 3);
            Assert.Equal(1, changes);
            m_display.Up(MouseButtons.Left, 60, 80);
            zoomTool.Dispose();
            Assert.Empty(m_display.Controls);
        }

        [Fact]
        public void MiddleDragZoomsToRegion()
        {
            ZoomTool zoomTool = new ZoomTool { Display = m_display };
            m_display.ZoomFull();
            Cursor cursor = m_display.Cursor;

            m_display.Down(MouseButtons.Middle, 60, 40);
            Assert.NotEqual(cursor, m_display.Cursor);
            // the frame keeps the window's 3:2 shape: 60x40
            m_display.Move(MouseButtons.Middle, 120, 100);
            PointF corner = ImageAt(60, 40);
            m_display.Up(MouseButtons.Middle, 120, 100);

            // From the fit at zoom 3 the 60-pixel-wide frame spans 20 image columns, and 300/20 =
            // 15. The frame's corner becomes the origin.
            Assert.Equal(15, m_display.Zoom, 3);
            Assert.InRange(m_display.DisplayOrigin.x - corner.X, -1, 1);
            Assert.InRange(m_display.DisplayOrigin.y - corner.Y, -1, 1);
            Assert.Equal(cursor, m_display.Cursor);
            zoomTool.Dispose();
        }

        [Fact]
        public void KeysZoomAndPan()
        {
            ZoomTool zoomTool = new ZoomTool { Display = m_display };
            m_display.Zoom = 5;
            m_display.DisplayOrigin = new Point(0, 0);

            m_display.Key(Keys.Right);
            // At zoom 5 a Right key pans by 6 image units.
            Assert.Equal(6, m_display.DisplayOrigin.x, 3);
            m_display.Key(Keys.Add);
            Assert.Equal(5 * 1.05f, m_display.Zoom, 3);
            m_display.Key(Keys.Home);
            Assert.Equal(DisplayModes.ScaleToFit, m_display.DisplayMode);
            // Home goes back to fitting, with zoom 3 for this window.
            Assert.Equal(3, m_display.Zoom, 3);

            // With key handling off, Add leaves the zoom at 3.
            zoomTool.HandleKeys = false;
            m_display.Key(Keys.Add);
            Assert.Equal(3, m_display.Zoom, 3);
            zoomTool.Dispose();
        }

        [Fact]
        public void ResizeRaisesZoomToFit()
        {
            ZoomTool zoomTool = new ZoomTool { Display = m_display };
            m_display.Zoom = 3.5f;
            m_form.ClientSize = new Size(600, 400);
            // At 600x400 the fit is min(600/100, 400/50) = 6, which replaces the manual 3.5.
            Assert.Equal(6, m_display.Zoom, 3);
            zoomTool.Dispose();
        }
    }
}
