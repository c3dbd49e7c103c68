using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Altevan.ImageObjects
{
	/// <summary>
	/// Text annotation clas; currently only handles font
	/// </summary>
	/// 
	public partial class AnnotationText : AnnotationRectangleBase
	{
		// Internal members
		private string m_text;
		private Font m_font;
		private StringFormat m_format; 

		// Constructors
		/// <summary>
		/// Contructor; default pen; width and height define the width and height of the
		/// rectangle relative the initial x,y
		/// </summary>
		public AnnotationText(string text, RectangleF rect, Color color) : base(rect, color)
		{
			// Font and format start as null here; Draw then uses the system default font and the
			// default string layout until Font or Format is set.
			m_text = text;
		}
		/// <summary>
		/// Contructor; default pen; width and height define the width and height of the
		/// rectangle relative the initial x,y
		/// </summary>
		public AnnotationText(string text, RectangleF rect) : base(rect)
		{
			m_text = text;
		}
		/// <summary>
		/// Contructor; default pen; width and height define the width and height of the
		/// rectangle relative the initial x,y
		/// </summary>
		public AnnotationText(string text, Rectangle rect, Color color) : base(rect, color)
		{
			m_text = text;
		}

		/// <summary>
		/// Contructor; default pen; width and height define the width and height of the
		/// rectangle relative the initial x,y
		/// </summary>
		public AnnotationText(string text, Rectangle rect) : base(rect)
		{
			m_text = text;
		}
		/// <summary>
		/// Empty text at an empty rectangle; for Clone and for text created by editing
		/// </summary>
		public AnnotationText()
		{
		}
		/// <summary>
		/// Text
		/// </summary>
		public string Text
		{
			get { return m_text; }
			set 
			{ 
				m_text = value;
				// Every set calls OnInvalidated, even when the value is unchanged.
				OnInvalidated();
			}
		}
		/// <summary>
		/// Font
		/// </summary>
		public Font Font
		{
			get { return m_font; }
			set 
			{ 
				m_font = value;
				OnInvalidated();
			}
		}
		/// <summary>
		/// Format
		/// </summary>
		public StringFormat Format
		{
			get { return m_format; }
			set 
			{ 
				m_format = value;
				OnInvalidated();
			}
		}

		/// <summary>
		/// Draws the text
		/// </summary>
		/// <param name="graphics">The graphics context</param>.
		public override void Draw(Graphics graphics)
		{
			// Get the attribute values
			Brush brush = FillBrush;
			// A brush created here is disposed at the end of Draw; a FillBrush supplied from
			// outside is left alone.
			if(brush == null)
				brush = new SolidBrush(Color);
			Font font = m_font;
			if(font == null)
				font = SystemFonts.DefaultFont;

			// Draw the text
			RectangleF rect = Rectangle;
			graphics.DrawString(m_text, font, brush, rect, m_format);

			// Do the selection
			if(Selected)
				DrawHandles(graphics);

			// Cleanup
			if(FillBrush == null && brush != null)
				brush.Dispose();
			if(m_font == null && font != null)
				font.Dispose();
		}

		/// <summary>
		/// Returns true if any part of the text rectangle is in the rectangle
		/// <remarks>
		/// Pen width is ignored
		/// </remarks>
		/// </summary>
		public override bool HitByRectangle(RectangleF rect, Matrix matrix)
		{
			RectangleF myRect = Rectangle;

			// The matrix argument is not applied, so rect must already be in the same coordinates
			// as Rectangle. RectangleF.IntersectsWith uses strict comparisons, so rectangles that
			// only share an edge do not count as a hit.
			return myRect.IntersectsWith(rect);
		}

		/// <summary>
		/// Clone; derived class must implement CloneMembers
		/// </summary>
		public override IAnnotationEdit Clone()
		{
			AnnotationText annCl = new AnnotationText();
			this.CloneMembers(annCl);

			return annCl;
		}

		/// <summary>
		/// Enter editing mode
		/// </summary>
		public override bool BeginEdit(Display display, MouseImageEventArgs args, EventHandler completionEventHandler, 
			bool newAnnotation)
		{
			// The double-click handler is attached only after base setup succeeds. EndEdit
			// detaches it, so every successful BeginEdit needs a matching EndEdit, or the display
			// keeps a reference to this annotation.
			if(!base.BeginEdit(display, args, completionEventHandler, newAnnotation))
				return false;

			// Only thing we care about is double click
			display.DoubleClick += new EventHandler(HandleDoubleClick);

			// We're successful
			return true;
		}

		/// <summary>
		/// Handle mouse down; enter edit mode
		/// </summary>
		protected override void HandleMouseDownImage(Display display, MouseImageEventArgs args)
		{
			// Ignore when editting text
			if(null == EditContextTextBox)
				base.HandleMouseDownImage(display, args);
		}
		/// <summary>
		/// Handle mouse move; modify during edit mode
		/// </summary>
		protected override void HandleMouseMoveImage(Display display, MouseImageEventArgs args)
		{
			// Ignore when editting text
			if(null == EditContextTextBox)
				base.HandleMouseMoveImage(display, args);
		}

		/// <summary>
		/// Handle mouse up; leave edit mode
		/// </summary>
		protected override void HandleMouseUpImage(Display display, MouseImageEventArgs args)
		{
			// Ignore when editting text
			if(null == EditContextTextBox)
			{
				// Visually update
				HandleMouseMoveImage(display, args);

				// When new annotation, put the text directly into edit mode, otherwise exit edit mode
				if(EditContextNewAnnotation)
					HandleDoubleClick(display, EventArgs.Empty);
				else
					EndEdit();
			}
		}

		/// <summary>
		/// Handle double click on annotation
		/// </summary>
		protected void HandleDoubleClick(object sender, EventArgs args)
		{
			// Create a text boxing for editing
			RectangleF rect = Rectangle;
			// While this text box exists, the mouse down, move and up handlers skip moving and
			// resizing.
			CreateEditContextTextBox(rect, m_font, m_text);

			// Add leave event
			EditContextTextBox.Leave += new EventHandler(HandleLeave);
		}

		/// <summary>
		/// Handle Leave event and end editing
		/// </summary>
		protected void HandleLeave(object sender, EventArgs args)
		{
			// Update text
			m_text = EditContextTextBox.Text;
			OnInvalidated();

			// Cleanup and end edit session
			EditContextTextBox.Leave -= new EventHandler(HandleLeave);
			// The text is copied before the box is destroyed. EndEdit then removes the
			// double-click handler from the display.
			DestroyEditContextTextBox();
			EndEdit();
		}

        // Routine for exiting edit mode and cleanup

        /// <summary>
        /// End edit
        /// </summary>
        protected override void EndEdit()
        {
            // Remove double click event
            EditContextDisplay.DoubleClick -= new EventHandler(HandleDoubleClick);

            // Base handling
            base.EndEdit();
        }

		/// <summary>
		/// Clone member gien a new annotation object with all members set
		/// </summary>
		protected void CloneMembers(AnnotationText newAnn)
		{
			newAnn.m_text = m_text;
			// Font and format are reference types, so the clone shares the same objects; disposing
			// either one affects both annotations.
			newAnn.m_font = m_font;
			newAnn.m_format = m_format;

			// Base
			base.CloneMembers(newAnn);
		}
	}
}
