using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Altevan.ImageObjects;

namespace ImageObjectsExample
{
    /// <summary>
    /// A Display with a ZoomTool and annotations of each kind. The tool strip chooses what a
    /// left click does: Select edits the annotation under the mouse (move, or resize by its
    /// handles; double-click a text to type), the others draw a new annotation (a polygon by
    /// clicks, ended by a double-click). Zoom tool: wheel zooms, Shift+drag pans, middle-drag
    /// zooms to a region, Home fits, arrows pan, +/- zoom. "Configure grabber" sets up the
    /// grabber chain (e.g. the stand-in camera); "Acquire" reads a frame into the image shown.
    /// </summary>
    public class MainForm : Form
    {
        public MainForm(Altevan.ImageObjects.Image image)
        {
            Text = "ImageObjects example";
            ClientSize = new Size(800, 600);

            m_display = new Display();
            m_display.Dock = DockStyle.Fill;
            m_display.BackColor = Color.DimGray;
            m_display.Image = image;
            m_display.ZoomFull();
            m_display.MouseDownImage += HandleMouseDownImage;
            m_zoomTool = new ZoomTool();
            m_zoomTool.Display = m_display;
            AddAnnotations(image[Axes.X], image[Axes.Y]);

            m_selectButton = AddTool("Select", null);
            AddTool("Rectangle", () => new AnnotationRectangle(new RectangleF(), Color.Yellow));
            AddTool("Ellipse", () => new AnnotationEllipse(new RectangleF(), Color.Cyan));
            AddTool("Line", () => new AnnotationLine(PointF.Empty, PointF.Empty, Color.Lime));
            AddTool("Polygon", () => new AnnotationPolygon(new List<PointF>()) { Color = Color.Orange });
            AddTool("Text", () => new AnnotationText("", new RectangleF(), Color.White));
            m_toolStrip.Items.Add(new ToolStripSeparator());
            AddButton("Zoom to fit", (sender, e) => m_zoomTool.ZoomFull());
            m_toolStrip.Items.Add(new ToolStripSeparator());
            AddButton("Configure grabber", (sender, e) => m_grabber.ConfigureGrabber());
            AddButton("Acquire", (sender, e) => Acquire());
            SelectTool(m_selectButton);

            Controls.Add(m_display);
            Controls.Add(m_toolStrip);
        }

        /// <summary>
        /// Adds a command button to the tool strip.
        /// </summary>
        protected ToolStripButton AddButton(string text, EventHandler click)
        {
            ToolStripButton button = new ToolStripButton(text);
            button.Click += click;
            m_toolStrip.Items.Add(button);
            return button;
        }

        private ToolStripButton AddTool(string text, Func<IAnnotationEdit> create)
        {
            ToolStripButton button = AddButton(text, (sender, e) => SelectTool((ToolStripButton)sender));
            button.Tag = create;
            return button;
        }

        private void SelectTool(ToolStripButton tool)
        {
            foreach (ToolStripItem item in m_toolStrip.Items)
            {
                if (item is ToolStripButton button && button != tool)
                    button.Checked = false;
            }
            tool.Checked = true;
            m_create = (Func<IAnnotationEdit>)tool.Tag;
        }

        private void AddAnnotations(int width, int height)
        {
            float w = width, h = height;
            Annotations annotations = m_display.Annotations;
            annotations.Add(new AnnotationRectangle(new RectangleF(w * 0.05f, h * 0.05f, w * 0.3f, h * 0.2f), Color.Yellow));
            annotations.Add(new AnnotationEllipse(new RectangleF(w * 0.6f, h * 0.05f, w * 0.3f, h * 0.25f), Color.Cyan));
            annotations.Add(new AnnotationLine(new PointF(w * 0.05f, h * 0.9f), new PointF(w * 0.45f, h * 0.5f), Color.Lime));
            AnnotationPolygon polygon = new AnnotationPolygon(new List<PointF> {
                new PointF(w * 0.6f, h * 0.6f), new PointF(w * 0.9f, h * 0.55f), new PointF(w * 0.85f, h * 0.9f), new PointF(w * 0.65f, h * 0.8f) });
            polygon.Color = Color.Orange;
            annotations.Add(polygon);
            annotations.Add(new AnnotationText("ImageObjects", new RectangleF(w * 0.05f, h * 0.3f, w * 0.4f, h * 0.1f), Color.White));
            // A marker that keeps its size on the screen whatever the zoom
            annotations.Add(new AnnotationFixedSize(new AnnotationEllipse(new RectangleF(-6, -6, 12, 12), Color.Red), new PointF(w * 0.5f, h * 0.5f)));
            annotations.Add(new AnnotationPatch(Patch.Circle(w * 0.5f, h * 0.75f, h * 0.1f), Color.FromArgb(128, Color.Magenta)));
        }

        /// <summary>
        /// A left click without keys starts an edit (the zoom tool has Shift and the other
        /// buttons); during an edit the annotation takes the mouse events itself.
        /// </summary>
        private void HandleMouseDownImage(Display display, MouseImageEventArgs args)
        {
            if (m_editing || args.Button != MouseButtons.Left || Control.ModifierKeys != Keys.None)
                return;
            bool newAnnotation = m_create != null;
            IAnnotationEdit annotation = newAnnotation ? m_create() : AnnotationAt(args.ImageLocation);
            foreach (IAnnotation item in display.Annotations)
            {
                if (item is IAnnotationEdit edit && edit != annotation)
                    edit.Selected = false;
            }
            if (annotation == null)
                return;
            annotation.Selected = true;
            if (newAnnotation)
                display.Annotations.Add(annotation);
            m_editing = annotation.BeginEdit(display, args, HandleEditCompleted, newAnnotation);
        }

        private void HandleEditCompleted(object sender, EventArgs e)
        {
            m_editing = false;
            SelectTool(m_selectButton);
        }

        /// <summary>
        /// The topmost editable annotation under an image point, or null.
        /// </summary>
        private IAnnotationEdit AnnotationAt(PointF imagePoint)
        {
            using (Matrix matrix = m_display.Transform)
            {
                for (int i = m_display.Annotations.Count - 1; i >= 0; --i)
                {
                    if (m_display.Annotations[i] is IAnnotationEdit annotation && annotation.HitByPoint(imagePoint, matrix))
                        return annotation;
                }
            }
            return null;
        }

        private void Acquire()
        {
            if (m_grabber.Input == null)
            {
                MessageBox.Show(this, "Configure a grabber first.", Text);
                return;
            }
            if (!m_grabber.IsOpen)
                m_grabber.Open();
            m_grabber.Read(m_display.Image);
        }

        protected readonly Display m_display;
        protected readonly ZoomTool m_zoomTool;
        private readonly ToolStrip m_toolStrip = new ToolStrip();
        private readonly ToolStripButton m_selectButton;
        private Func<IAnnotationEdit> m_create;
        private bool m_editing;
        private readonly GrabberConnection m_grabber = new GrabberConnection();
    }
}
