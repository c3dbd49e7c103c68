using System;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using Marshal = System.Runtime.InteropServices.Marshal;

namespace Altevan.ImageObjects
{
  public partial class ZoomTool : IDisposable
  {
    /// <summary>
    /// the zoom tool allows you to zoom into images displayed on the
    /// supplied display object.  zoom in and out with the mouse
    /// wheel.  drag images around with shift-left drag.  zoom
    /// regions with middle drag.
    /// a context display and the standard
    /// Tooltip component are currently used to provide visual feedback.
    /// zoomed image coordinates are passed along display events in image space.
    /// </summary>
    /// 
    public ZoomTool()
    {
      InitMembers();
    }

    /// <summary>
    /// allows controlled access to Display object currently bound
    /// to this zoom tool.  you can set.
    /// </summary>
    public Display Display
    {
      get { return m_display; }
      set
      {
        // Old handlers are removed first; ReleaseDisplay also clears m_display. Setting null
        // leaves the tool detached.
        ReleaseDisplay();
        m_display = value;
        AttachDisplay();
      }
    }
	
	/// <summary>
    /// ShowContextDisplay shows the context display.
    /// </summary>
	private void ShowContextDisplay()
	{
		if ((m_ContextMode == ContextModes.Automatic) && (m_contextDisplay == null))
		CreateContextDisplay();
		UpdateContextRectangle();
	}
	
	/// <summary>
    /// ShowContextDisplay enables you to set whether the context display
    /// is visible or not.
    /// </summary>
    /// 
    public void ShowContextDisplay([MarshalAs(UnmanagedType.U1)] bool show)
    {
      if (show)
      {
        if (m_ContextMode == ContextModes.Automatic && m_contextDisplay == null)
          CreateContextDisplay();
        UpdateContextRectangle();
      }
      else
        HideContextDisplay();
    }
	
    /// <summary>
    /// ZoomDeltaFine gets/sets the delta for scrolling one mouse wheel click with
    /// the ZoomFineShift key combination.
    /// </summary>
    public float ZoomDeltaFine
    {
      get { return m_ZoomDeltaFine; }
      set { m_ZoomDeltaFine = value; }
    }

    /// <summary>
    /// ZoomDeltaNormal gets/sets the delta for scrolling one mouse wheel click.
    /// </summary>
    public float ZoomDeltaNormal
    {
      get { return m_ZoomDeltaNormal; }
      set { m_ZoomDeltaNormal = value; }
    }

    /// <summary>
    /// ZoomMaximum gets/sets the maximum allowed zoom factor.
    /// </summary>
    public float ZoomMaximum
    {
      get { return m_ZoomMaximum; }
      set { m_ZoomMaximum = value; }
    }

    /// <summary>
    /// ZoomMinimum gets/sets the minimum allowed zoom factor.
    /// </summary>
    public float ZoomMinimum
    {
      get { return m_ZoomMinimum; }
      set { m_ZoomMinimum = value; }
    }


    /// <summary>
    /// ContextMaximumWidth gets/sets the width of the context display (in pixels).
    /// </summary>
    public int ContextMaximumWidth
    {
      get { return m_ContextMaximumWidth; }
      set { m_ContextMaximumWidth = value; }
    }

    /// <summary>
    /// ContextMaximumHeight gets/sets the height of the context display (in pixels).
    /// </summary>
    public int ContextMaximumHeight
    {
      get { return m_ContextMaximumHeight; }
      set { m_ContextMaximumHeight = value; }
    }

    /// <summary>
    /// ContextMarginX gets/sets the context marginX.
    /// </summary>
    public int ContextMarginX
    {
      get { return m_ContextMarginX; }
      set { m_ContextMarginX = value; }
    }

    /// <summary>
    /// ContextMarginY gets/sets the context marginY.
    /// </summary>
    public int ContextMarginY
    {
      get { return m_ContextMarginY; }
      set { m_ContextMarginY = value; }
    }

    /// <summary>
    /// ContextMode gets/sets the context mode.
    /// </summary>
    public ContextModes ContextMode
    {
      get { return m_ContextMode; }
      set { m_ContextMode = value; }
    }

    /// <summary>
    /// ContextDelay gets/sets the delay before showing context panel after drag.
    /// </summary>
    public float ContextDelay
    {
      get { return m_ContextDelay; }
      set { m_ContextDelay = value; }
    }

    /// <summary>
    /// DisplayRegionChanged triggered whenever the zoom tool changes the
    /// zoom factor or origin of the display.  you can attach handler methods
    /// to this delegate to be synchronously informed of when zooming happens.
    /// </summary>
    public event EventHandler DisplayRegionChanged;

    /// <summary>
    /// DragMouseButton gets/sets the mouse button(s) used to initiate drags.
    /// </summary>
    public MouseButtons DragMouseButton
    {
      get { return m_DragMouseButton; }
      set { m_DragMouseButton = value; }
    }

    /// <summary>
    /// DragShift gets/sets the modifier key(s) that must be down to start a drag.
    /// </summary>
    public Keys DragShift
    {
      get { return m_DragShift; }
      set { m_DragShift = value; }
    }

    /// <summary>
    /// RegionZoomMouseButton gets/sets the mouse button(s) used to initiate region zooms.
    /// </summary>
    public MouseButtons RegionZoomMouseButton
    {
      get { return m_RegionZoomMouseButton; }
      set { m_RegionZoomMouseButton = value; }
    }

    /// <summary>
    /// RegionZoomShift gets/sets the modifier key(s) that must be down to start a region zoom.
    /// </summary>
    public Keys RegionZoomShift
    {
      get { return m_RegionZoomShift; }
      set { m_RegionZoomShift = value; }
    }

    /// <summary>
    /// ZoomShift gets/sets the modifier key(s) that must be down to zoom.
    /// </summary>
    public Keys ZoomShift
    {
      get { return m_ZoomShift; }
      set { m_ZoomShift = value; }
    }

    /// <summary>
    /// ZoomFineShift gets/sets the modifier key(s) that must be down to zoom finely.
    /// </summary>
    public Keys ZoomFineShift
    {
      get { return m_ZoomFineShift; }
      set { m_ZoomFineShift = value; }
    }

    /// <summary>
    /// HandleKeys maintains whether keyboard events are handled or not.
    /// </summary>
    public bool HandleKeys
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get { return m_HandleKeys; }
      [param: MarshalAs(UnmanagedType.U1)]
      set { m_HandleKeys = value; }
    }

    /// <summary>
    /// ShowTooltip controls whether to show the tooltip or not.
    /// </summary>
    public bool ShowTooltip
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get { return m_ShowTooltip; }
      [param: MarshalAs(UnmanagedType.U1)]
      set { m_ShowTooltip = value; }
    }

    /// <summary>
    /// GrabKeyboardFocus determines whether the zoom tool should grab
    /// the keyboard focus when the mouse enters the display window.
    /// </summary>
    public bool GrabKeyboardFocus
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get { return m_GrabKeyboardFocus; }
      [param: MarshalAs(UnmanagedType.U1)]
      set { m_GrabKeyboardFocus = value; }
    }

    /// <summary>
    /// ZoomFull sets the display to a full view of the visible image.
    /// It is the same as hitting Home.
    /// </summary>
    public void ZoomFull()
    {
      m_display.ZoomFull();
      // Refreshes the overview, which hides itself once the whole image is in view.
      UpdateContextRectangle();
    }

    // ---------------------------------------------------------------------
    // protected interface

    protected void OnDisplayRegionChanged()
    {
      if (DisplayRegionChanged != null)
        DisplayRegionChanged(this, EventArgs.Empty);
    }

    protected void HandleMouseDownImage(Display display, MouseImageEventArgs args)
    {
      // A gesture starts only from Idle and only when the press is inside the image.
      if (m_state == States.Idle && args.InsideImage)
      {
        m_mouseDownImageX = args.ImageX;
        m_mouseDownImageY = args.ImageY;
        m_mouseDownX = args.X;
        m_mouseDownY = args.Y;

        Keys modifiers = Control.ModifierKeys;

        // Modifiers must match exactly, so holding an extra key starts nothing. Region zoom is
        // tested first and wins if both gestures are set to the same button and keys.
        if (m_RegionZoomMouseButton == args.Button &&
            m_RegionZoomShift == modifiers)
        {
          // The overview is removed before the snapshot is taken, so it is not captured into the
          // buffer that erases the selection frames.
          HideContextDisplay();
          BufferDisplayWindow();
          m_state = States.RegionZoom;
          SetDisplayCursor(209);
          m_display.Capture = true;
        }
        else if (m_DragMouseButton == args.Button &&
                 m_DragShift == modifiers)
        {
          m_state = States.Drag;
          SetDisplayCursor(203);
          m_display.Capture = true;

          ShowContextDisplay();
          // Cancels a pending hide so the overview stays up while dragging.
          KillTimer();
        }
      }
    }

    protected void HandleMouseMoveImage(Display display, MouseImageEventArgs args)
    {
      // When enabled, focus is taken again on every mouse move.
      if (m_GrabKeyboardFocus)
        m_display.Focus();

      switch (m_state)
      {
      case States.RegionZoom:
        int toY = args.Y;
        int toX = args.X;
        Rectangle selRect = SelectionRectangle(m_mouseDownX, m_mouseDownY,
                                               toX, toY);
        DrawSelectionRectangle(selRect);
        break;
      case States.Drag:
        Point displayOrigin = m_display.DisplayOrigin;
        // The origin moves by how far the image point under the pointer has drifted from the point
        // first pressed. Because the new origin is written back, that pressed point returns under
        // the pointer, so it stays the anchor for the whole drag. Example: origin 50, press over
        // image x 100, pointer now over x 90, new origin 60.
        displayOrigin.x = (m_mouseDownImageX - args.ImageX) + displayOrigin.x;
        displayOrigin.y = (m_mouseDownImageY - args.ImageY) + displayOrigin.y;
        m_display.DisplayOrigin = displayOrigin;
        m_display.Update();
        UpdateContextRectangle();

        if (DisplayRegionChanged != null)
          DisplayRegionChanged(this, EventArgs.Empty);
        break;
      default:
        SetCursorForShift(Control.ModifierKeys);
        break;
      }
    }

    protected void HandlePreviewKeyDown(System.Object display, PreviewKeyDownEventArgs e)
    {
      // Distinguish keys which are pressed for keyboard control
      if (m_HandleKeys)
      {
        // Marking these as input keys lets them reach KeyDown instead of being used by Windows
        // Forms for focus navigation.
        switch (e.KeyCode)
        {
        case Keys.Enter:
        case Keys.Escape:
        case Keys.Left:
        case Keys.Up:
        case Keys.Right:
        case Keys.Down:
        case Keys.NumPad2:
        case Keys.NumPad4:
        case Keys.NumPad6:
        case Keys.NumPad8:
        case Keys.Add:
        case Keys.Subtract:
          e.IsInputKey = true;
          break;
        }
      }
    }

    protected void HandleKeyUp(System.Object display, KeyEventArgs e)
    {
    }

    /// <summary>
    /// one wheel click zooms by ZoomDeltaNormal percent (ZoomDeltaFine with the ZoomFineShift
    /// keys) about the image point under the mouse.
    /// </summary>
    protected unsafe void HandleMouseWheelImage(Display display, MouseImageEventArgs args)
    {
      Keys modifiers = Control.ModifierKeys;
      float delta;
      if (m_ZoomFineShift == modifiers)
        delta = m_ZoomDeltaFine;
      else if (m_ZoomShift == modifiers)
        delta = m_ZoomDeltaNormal;
      else
        return;

      float clicks = (float)args.Delta / SystemInformation.MouseWheelScrollDelta;
      float newZoom = m_display.Zoom * (float)Math.Pow(1.0 + delta / 100.0, clicks);
      ConstrainZoom(&newZoom);
      Rectangle window = m_display.ClientRectangleWithinBorders;
      SetDisplayCursor(211);
      ChangeZoomOrigin(newZoom,
                       (int)Math.Round(args.ImageX - (args.X - window.Left) / newZoom),
                       (int)Math.Round(args.ImageY - (args.Y - window.Top) / newZoom), true);
    }

    /// <summary>
    /// ends a drag, or a region zoom: the frame grows to the window and the region selected
    /// is zoomed to fill it.
    /// </summary>
    protected unsafe void HandleMouseUpImage(Display display, MouseImageEventArgs args)
    {
      switch (m_state)
      {
      case States.RegionZoom:
        m_display.Capture = false;
        Rectangle selection = SelectionRectangle(m_mouseDownX, m_mouseDownY, args.X, args.Y);
        if (selection.Width > 0 && selection.Height > 0)
        {
          Rectangle window = m_display.ClientRectangleWithinBorders;
          AnimateSelectionRectangle(selection, window);
          EndSelectionRectangle();
          Boolean inside;
          RectangleF region = m_display.ClientToImage(selection, out inside);
          float newZoom = Math.Min(window.Width / region.Width, window.Height / region.Height);
          ConstrainZoom(&newZoom);
          ChangeZoomOrigin(newZoom,
                           (int)Math.Round(region.X + (region.Width - window.Width / newZoom) * 0.5f),
                           (int)Math.Round(region.Y + (region.Height - window.Height / newZoom) * 0.5f), true);
        }
        else
          EndSelectionRectangle();
        break;
      case States.Drag:
        m_display.Capture = false;
        // Releasing the button starts the countdown that hides the overview.
        StartTimer();
        break;
      }
      m_state = States.Idle;
      SetCursorForShift(Control.ModifierKeys);
    }

    /// <summary>
    /// Home zooms to fit, Enter to 100%, Add and Subtract zoom about the window centre, the
    /// arrows (and NumPad 2/4/6/8) pan by a tenth of the window, Escape cancels a drag or
    /// region zoom; the drag keys bring up the overview.
    /// </summary>
    protected unsafe void HandleKeyDown(System.Object display, KeyEventArgs e)
    {
      if (!m_HandleKeys)
        return;

      Rectangle window = m_display.ClientRectangleWithinBorders;
      float zoom = m_display.Zoom;
      float newZoom = zoom;
      float delta = (m_ZoomFineShift == e.Modifiers) ? m_ZoomDeltaFine : m_ZoomDeltaNormal;
      Point origin = m_display.DisplayOrigin;
      float stepX = window.Width * 0.1f / zoom;
      float stepY = window.Height * 0.1f / zoom;

      switch (e.KeyCode)
      {
      case Keys.Home:
        ZoomFull();
        OnDisplayRegionChanged();
        e.Handled = true;
        return;
      case Keys.Escape:
        if (m_state == States.RegionZoom)
          EndSelectionRectangle();
        m_display.Capture = false;
        m_state = States.Idle;
        SetCursorForShift(e.Modifiers);
        e.Handled = true;
        return;
      case Keys.Enter:
        newZoom = 1.0f;
        break;
      case Keys.Add:
        newZoom = zoom * (1.0f + delta / 100.0f);
        break;
      case Keys.Subtract:
        newZoom = zoom / (1.0f + delta / 100.0f);
        break;
      case Keys.Left:
      case Keys.NumPad4:
        origin.x -= stepX;
        break;
      case Keys.Right:
      case Keys.NumPad6:
        origin.x += stepX;
        break;
      case Keys.Up:
      case Keys.NumPad8:
        origin.y -= stepY;
        break;
      case Keys.Down:
      case Keys.NumPad2:
        origin.y += stepY;
        break;
      default:
        SetCursorForShift(e.Modifiers);
        return;
      }

      ConstrainZoom(&newZoom);
      // the window centre stays on the same image point
      float centreX = origin.x + window.Width * 0.5f / zoom;
      float centreY = origin.y + window.Height * 0.5f / zoom;
      ChangeZoomOrigin(newZoom,
                       (int)Math.Round(centreX - window.Width * 0.5f / newZoom),
                       (int)Math.Round(centreY - window.Height * 0.5f / newZoom), true);
      e.Handled = true;
    }

    /// <summary>
    /// a zoom below what the resized window allows (see ConstrainZoom) is raised to it.
    /// </summary>
    protected unsafe void HandleResize(System.Object display, EventArgs e)
    {
      float zoom = m_display.Zoom;
      if (!ConstrainZoom(&zoom))
        m_display.Zoom = zoom;
      UpdateContextRectangle();
      OnDisplayRegionChanged();
    }

    /// <summary>
    /// sets a numbered cursor on the display, 0 restoring the one it had before; Util.StockCursor
    /// gives the stock cursor for each number.
    /// </summary>
    protected void SetDisplayCursor(uint cursorID)
    {
      if (m_display == null || cursorID == m_currentCursor)
        return;
      if (m_currentCursor == 0)
        m_restoreCursor = m_display.Cursor;
      m_display.Cursor = (cursorID == 0) ? m_restoreCursor : Util.StockCursor(cursorID);
      m_currentCursor = cursorID;
    }

    /// <summary>
    /// the rectangle dragged from (fromX, fromY) towards (toX, toY), cut to the aspect ratio of
    /// the window so that zooming to it fills the window.
    /// </summary>
    protected unsafe Rectangle SelectionRectangle(int fromX, int fromY, int toX, int toY)
    {
      int dx = toX - fromX;
      int dy = toY - fromY;
      System.Drawing.Size window = m_display.ClientRectangleWithinBorders.Size;
      ConstrainAspectRatio(window.Width, window.Height, &dx, &dy);
      return Rectangle.FromLTRB(Math.Min(fromX, fromX + dx), Math.Min(fromY, fromY + dy),
                                Math.Max(fromX, fromX + dx), Math.Max(fromY, fromY + dy));
    }

    protected void HandleMouseDownImageContext(Display display, MouseImageEventArgs args)
    {
      Keys modifiers = Control.ModifierKeys;

      if (m_state == States.Idle &&
          m_DragMouseButton == args.Button &&
          m_DragShift == modifiers)
      {
        m_mouseDownImageX = args.ImageX;
        m_mouseDownImageY = args.ImageY;
        Point displayOrigin = new Point(m_display.DisplayOrigin);
        m_mouseDownOriginX = displayOrigin.x;
        m_mouseDownOriginY = displayOrigin.y;

        m_state = States.Drag;
        SetDisplayCursor(203);
        m_contextDisplay.Capture = true;

        KillTimer();
      }
    }

    protected void HandleMouseMoveImageContext(Display display, MouseImageEventArgs args)
    {
      if (m_state == States.Drag)
      {
        Point displayOrigin = m_display.DisplayOrigin;
        // In the overview the whole image is stretched to fit, so its image coordinates do not
        // move when the main origin changes. The origin is therefore set absolutely from the press
        // values rather than added up per move. Example: origin 40 at press, pressed at x 120, now
        // at x 150, new origin 70.
        displayOrigin.x = args.ImageX + (m_mouseDownOriginX - m_mouseDownImageX);
        displayOrigin.y = args.ImageY + (m_mouseDownOriginY - m_mouseDownImageY);
        m_display.DisplayOrigin = displayOrigin;
        m_display.Update();

        UpdateContextRectangle();
        OnDisplayRegionChanged();
      }
    }

    protected void HandleMouseUpImageContext(Display display, MouseImageEventArgs args)
    {
      switch (m_state)
      {
      case States.Drag:
        m_contextDisplay.Capture = false;
        // Releasing the button restarts the countdown that hides the overview.
        StartTimer();
        break;
      }

      // The state returns to Idle whatever state was active.
      m_state = States.Idle;
    }

    protected void ChangeZoomOrigin(float newZoom, int originX, int originY,
                  [MarshalAs(UnmanagedType.U1)] bool showContext)
    {
      // Zoom is set before the origin.
      m_display.Zoom = newZoom;
      m_display.DisplayOrigin = new Point(originX, originY);
      m_display.Update();

      // show zoom factor in tooltip
      if (m_ShowTooltip)
      {
        m_tooltip.InitialDelay = 0; // update tooltip text instantly
        // The percentage is truncated: 1.234 shows as 123%.
        m_tooltip.SetToolTip(m_display,
          "Zoom factor: " + (int)(newZoom * 100.0f) + "%");
      }

      if (showContext)
      {
        if (m_ContextMode == ContextModes.Automatic &&
            m_contextDisplay == null)
          CreateContextDisplay();
        UpdateContextRectangle();
      }

      // handle display region changed
      if (DisplayRegionChanged != null)
        DisplayRegionChanged(this, EventArgs.Empty);

      // Restarts the hide countdown after every zoom change.
      StartTimer();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    unsafe protected bool ZoomToFill(Single* newZoom)
    {
      Image image = m_display.Image;
      if (image == null)
        return true;
      if (image.IsCreated == false)
        return true;

      // The smaller of the two window-to-image ratios is the zoom that shows the whole image.
      // Example: window 800x600 and image 1600x800 give 0.5 and 0.75, so any zoom below 0.5 is
      // raised to 0.5. The method returns false only when it changed the value. With no image, or
      // one not created, there is no limit.
      int wd = image[Axes.X], ht = image[Axes.Y];
      System.Drawing.Size windowSize = m_display.ClientRectangleWithinBorders.Size;
      float ratioX = (float)windowSize.Width / (float)wd;
      float ratioY = (float)windowSize.Height / (float)ht;

      if (ratioX < ratioY && *newZoom < ratioX)
      {
        *newZoom = ratioX;
        return false;
      }
      if (ratioY <= ratioX && *newZoom < ratioY)
      {
        *newZoom = ratioY;
        return false;
      }
      return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    virtual protected unsafe bool ConstrainZoom(Single* newZoom)
    {
      // The result is false whenever the requested zoom was changed. The changed value is written
      // back through the pointer.
      bool result = true;

      if (*newZoom > m_ZoomMaximum)
      {
        *newZoom = m_ZoomMaximum;
        result = false;
      }

      // A minimum of zero or less makes fit-to-window the lower bound. The returned flag then
      // is false if either ZoomToFill or the maximum changed the value.
      if (m_ZoomMinimum <= 0.0f)
        return ZoomToFill(newZoom) && result;

      if (*newZoom < m_ZoomMinimum)
      {
        *newZoom = m_ZoomMinimum;
        result = false;
      }

      return result;
    }

    //helper methods for selection rectangle

    /// <summary>
    /// save window screen contents into window buffer.
    /// </summary>
    protected void BufferDisplayWindow()
    {
      // Takes a snapshot of the display from the screen. Each selection frame first paints this
      // snapshot to erase the previous rectangle, so this must run before any
      // DrawSelectionRectangle.
      System.Drawing.Rectangle rect = m_display.Bounds;
      m_windowBuffer = new System.Drawing.Bitmap(rect.Width, rect.Height);

      System.Drawing.Graphics graph = System.Drawing.Graphics.FromImage(m_windowBuffer);
      System.Drawing.Size blockRegionSize = rect.Size;

      System.Drawing.Point copyPos = m_display.PointToScreen(System.Drawing.Point.Empty);
      graph.CopyFromScreen(copyPos, System.Drawing.Point.Empty, blockRegionSize);

      if (graph != null) graph.Dispose();
    }

    /// <summary>
    /// draw dashed green selection rectangle into display.
    /// </summary>
    protected void DrawSelectionRectangle(System.Drawing.Rectangle rect)
    {
      System.Drawing.Graphics graph = m_display.CreateGraphics();
      graph.DrawImageUnscaled(m_windowBuffer, 0, 0);

      System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.Green, 1);
      pen.DashStyle = DashStyle.Dash;
      graph.DrawRectangle(pen, rect);
      graph.Flush();
      pen.Dispose();

      if (graph != null) graph.Dispose();
    }

    /// <summary>
    /// draw selection rectangle into display using start and end positions.
    /// </summary>
    protected void DrawSelectionRectangle(int fromX, int fromY, int toX, int toY)
    {
      Rectangle selRect = SelectionRectangle(fromX, fromY, toX, toY);
      DrawSelectionRectangle(selRect);
    }

    /// <summary>
    /// constrain movement deltas (pixel distance from start position)
    /// so that resulting movement has the required aspect ratio.
    /// input deltas may be altered in the process.
    /// </summary>
    unsafe protected static void ConstrainAspectRatio(int aspectX, int aspectY,
                                    int* dx, int* dy)
    {
      // If either delta is zero, both are set to zero. Otherwise the longer axis is cut to match
      // the aspect, and the sign of each delta is kept. Example: aspect 4:3 with dx 100 and dy -50
      // gives dx 67 and dy -50.
      if (*dx != 0 && *dy != 0)
      {
        float ratio = (float)*dx / (float)*dy;
        float absRatio = Math.Abs(ratio);
        float sign = (*dy * *dx) > 0 ? 1.0f : -1.0f;
        float factor = (float)aspectX / (float)aspectY;

        if (absRatio > factor)
          *dx = (int)(*dy * factor * sign + 0.5f);
        else
          *dy = (int)(*dx / factor * sign + 0.5f);
      }
      else
      {
        *dx = 0;
        *dy = 0;
      }
    }

    /// <summary>
    /// animate selection rectangle move from start position to end position.
    /// </summary>
    protected void AnimateSelectionRectangle(Rectangle fromRect, Rectangle toRect)
    {
      // Ten frames 20 ms apart block the calling thread for about 200 ms. The last frame drawn is
      // at 0.9 of the way, so toRect itself is not drawn here.
      for (int i = 0; i < 10; i++)
      {
        Double frac = i * 0.1;
        int dh = (int)((toRect.Height - fromRect.Height) * frac);
        int dw = (int)((toRect.Width - fromRect.Width) * frac);
        int dt = (int)((toRect.Top - fromRect.Top) * frac);
        int dl = (int)((toRect.Left - fromRect.Left) * frac);
        Rectangle newRect = new Rectangle(fromRect.Left + dl,
                          fromRect.Top + dt,
                          fromRect.Width + dw,
                          fromRect.Height + dh);
        Thread.Sleep(20);
        DrawSelectionRectangle(newRect);
      }
    }

    /// <summary>
    /// exit selection mode and restore original backbuffer contents.
    /// </summary>
    protected void EndSelectionRectangle()
    {
      // Drawing an empty rectangle repaints the snapshot, so it must happen before the buffer is
      // disposed.
      DrawSelectionRectangle(Rectangle.Empty);
      if (m_windowBuffer != null) m_windowBuffer.Dispose();
      m_windowBuffer = null;
    }

    Rectangle VisibleImageRect()
    {
      RectangleF windowRect = m_display.ClientRectangleWithinBorders;
      Boolean dummy;
      // The client area is mapped into image space and rounded to whole pixels. The out flag is
      // ignored.
      return Rectangle.Round(m_display.ClientToImage(windowRect, out dummy));
    }

    // ---------------------------------------------------------------------
    // protected members

    private Display m_display;
    private AnnotationRectangle m_contextRectangle;
    protected System.Drawing.Bitmap m_windowBuffer;

    private float m_ZoomDeltaNormal;
    private float m_ZoomDeltaFine;
    private float m_ZoomMaximum;
    private float m_ZoomMinimum;
    private ContextModes m_ContextMode;
    private int m_ContextMaximumHeight;
    private int m_ContextMaximumWidth;
    private int m_ContextMarginY;
    private int m_ContextMarginX;
    private MouseButtons m_DragMouseButton;
    private Keys m_DragShift;
    private MouseButtons m_RegionZoomMouseButton;
    private Keys m_RegionZoomShift;
    private Keys m_ZoomShift;
    private Keys m_ZoomFineShift;
    private States m_state;
    private float m_ContextDelay;
    private readonly System.Windows.Forms.ToolTip m_tooltip = new System.Windows.Forms.ToolTip();
    private bool m_HandleKeys;
    private bool m_ShowTooltip;
    private bool m_GrabKeyboardFocus;

    private static int contextBorderSize = 4;
    private Cursor m_restoreCursor;
    private System.Threading.Timer m_timer;
    private readonly object m_timerLock = new object();
    private uint m_currentCursor;
    private float m_mouseDownImageX;
    private float m_mouseDownImageY;
    private Display m_contextDisplay;
    private int m_mouseDownX;
    private int m_mouseDownY;
    private float m_mouseDownOriginX;
    private float m_mouseDownOriginY;

    private void InitMembers()
    {
      // public members
      m_display = null;
      m_ZoomDeltaNormal = 5;
      m_ZoomDeltaFine = 1;
      m_ZoomMaximum = 100;
      m_ZoomMinimum = 0;                        // 0 for fit in window
      m_ContextMarginX = 10;
      m_ContextMarginY = 10;
      m_ContextMaximumWidth = 150;
      m_ContextMaximumHeight = 150;
      m_ContextMode = ContextModes.Automatic;
      m_state = States.Idle;
      m_DragMouseButton = MouseButtons.Left;
      m_DragShift = Keys.Shift;
      m_RegionZoomMouseButton = MouseButtons.Middle;
      m_RegionZoomShift = Keys.None;
      m_ZoomShift = Keys.None;
      m_ZoomFineShift = Keys.Shift;
      m_ContextDelay = 2; // in seconds
      m_HandleKeys = true;
      m_ShowTooltip = true;
      m_GrabKeyboardFocus = false;

      // protected members
      m_restoreCursor = null;

      // private members
      m_timer = null;
      m_currentCursor = 0;
      m_contextDisplay = null;
      m_contextRectangle = null;
    }

    private void StartTimer()
    {
      // context display hides after m_ContextDelay seconds; m_timerLock keeps the timer thread
      // from dropping the timer between the test and its use.
      lock (m_timerLock)
      {
        if (m_timer == null)
        {
          System.Threading.TimerCallback timerDelegate =
            new System.Threading.TimerCallback(this.AsyncTimerSignalled);
          // One-shot timer, because an infinite period means it does not repeat. The delay is cut to whole
          // seconds: 2.7 gives 2000 ms, and 0.5 gives 0, which fires at once.
          m_timer = new System.Threading.Timer(timerDelegate, null,
                             ((int)m_ContextDelay) * 1000, Timeout.Infinite);
        }
        else
        {
          // Reschedules the existing timer, so repeated zooms push the hide back instead of stacking
          // timers.
          m_timer.Change(((int)m_ContextDelay) * 1000, Timeout.Infinite);
        }
      }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    private bool TimerActive()
    {
      if (m_timer == null)
        return false;
      return true;
    }

    private void KillTimer()
    {
      lock (m_timerLock)
      {
        if (m_timer != null)
          m_timer.Dispose();
        m_timer = null;
      }
    }

    private delegate void TimerSignalledDelegate();

    private void TimerSignalled()
    {
      HideContextDisplay();
      SetCursorForShift(Control.ModifierKeys);
    }

    /// <summary>
    /// Runs on a thread-pool thread. The hide is handed to the UI thread with BeginInvoke, which
    /// needs a created handle.
    /// </summary>
    private void AsyncTimerSignalled(System.Object sender)       // timer thread
    {
      lock (m_timerLock)
      {
        if (m_timer != null)
          m_timer.Dispose();
        m_timer = null;
      }

      Display display = m_display;
      if (display != null && display.IsHandleCreated)
        display.BeginInvoke(new TimerSignalledDelegate(TimerSignalled));
    }

    private void CreateContextDisplay()
    {
      m_contextDisplay = new Display();
      // The overview is a child of the main display, placed at the context margins.
      m_display.Controls.Add(m_contextDisplay);

      m_contextDisplay.Left = m_ContextMarginX;
      m_contextDisplay.Top = m_ContextMarginY;
      m_contextDisplay.Border3DStyle = Border3DStyle.Sunken;
      // The gray range is copied from the main display so the overview maps values the same way.
      // UpdateContextRectangle copies it again on each call.
      m_contextDisplay.RangeMode = RangeModes.Manual;
      m_contextDisplay.RangeMinimum = m_display.RangeMinimum;
      m_contextDisplay.RangeMaximum = m_display.RangeMaximum;
      m_contextDisplay.DisplayMode = DisplayModes.StretchToFit;

      // add annotation rectangle indicating the visible zoom region
      m_contextRectangle = new AnnotationRectangle();
      m_contextRectangle.Color = Color.Red;
      m_contextDisplay.Annotations.Add(m_contextRectangle);

      // allow to drag the context display as well
      m_contextDisplay.MouseDownImage += new MouseDownImageEventHandler(this.HandleMouseDownImageContext);
      m_contextDisplay.MouseMoveImage += new MouseMoveImageEventHandler(this.HandleMouseMoveImageContext);
      m_contextDisplay.MouseUpImage += new MouseUpImageEventHandler(this.HandleMouseUpImageContext);

      UpdateContextRectangle();
    }

    private void HideContextDisplay()
    {
      // Disposing the timer first stops a pending callback from hiding the overview a second time.
      KillTimer();

      // Only automatic mode removes the overview; in other modes it stays.
      if (m_ContextMode == ContextModes.Automatic)
      {
        Display contextDisplay = m_contextDisplay;
        if (contextDisplay != null)
        {
          m_display.Controls.Remove(contextDisplay);
          contextDisplay.Dispose();
          m_contextDisplay = null;
          m_contextRectangle = null;
        }
      }
    }

    private void UpdateContextRectangle()
    {
      Display contextDisplay = m_contextDisplay;
      // Does nothing until an overview exists.
      if (contextDisplay != null && m_contextRectangle != null)
      {
        Image image = m_display.Image;
        contextDisplay.Image = image;
        m_contextDisplay.RangeMaximum = m_display.RangeMaximum;
        m_contextDisplay.RangeMinimum = m_display.RangeMinimum;

        int windowMaxWidth = m_ContextMaximumWidth;
        int windowMaxHeight = m_ContextMaximumHeight;
        int imageWidth = 0, imageHeight = 0;

        if (image != null)
        {
          imageWidth = image[Axes.X];
          imageHeight = image[Axes.Y];
          // Fits the image inside the maximum box less the border and keeps its aspect ratio. Only
          // the side that is not limiting shrinks. Example: image 640x480, box 150x150, border 4:
          // ratioX 4.38 and ratioY 3.29, so the width stays 150 and the height becomes 110 + 4 =
          // 114.
          float ratioX = ((Single)imageWidth) / ((Single)(m_ContextMaximumWidth - contextBorderSize));
          float ratioY = ((Single)imageHeight) / ((Single)(m_ContextMaximumHeight - contextBorderSize));

          if (ratioX > ratioY)
            windowMaxHeight = (int)(imageHeight / ratioX + 0.5f) + contextBorderSize;
          else
            windowMaxWidth = (int)(imageWidth / ratioY + 0.5f) + contextBorderSize;
        }

        m_contextDisplay.Width = windowMaxWidth;
        m_contextDisplay.Height = windowMaxHeight;

        RectangleF windowRect = VisibleImageRect();
        m_contextRectangle.Rectangle = windowRect;

        // hide context display if image is shown entirely
        if (m_contextRectangle.Rectangle.Width < imageWidth ||
            m_contextRectangle.Rectangle.Height < imageHeight)
          m_contextDisplay.Visible = true;
        else
        {
          m_contextDisplay.Visible = false;
          // Repaints the main display where the hidden overview was drawn.
          m_display.Update();
        }

        m_contextDisplay.Update();
      }
    }

    private void AttachDisplay()
    {
      if (m_display != null)
      {
        m_display.MouseWheelImage += new MouseWheelImageEventHandler(this.HandleMouseWheelImage);
        m_display.MouseDownImage += new MouseDownImageEventHandler(this.HandleMouseDownImage);
        m_display.MouseMoveImage += new MouseMoveImageEventHandler(this.HandleMouseMoveImage);
        m_display.MouseUpImage += new MouseUpImageEventHandler(this.HandleMouseUpImage);
        m_display.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.HandlePreviewKeyDown);
        m_display.KeyDown += new KeyEventHandler(this.HandleKeyDown);
        m_display.KeyUp += new KeyEventHandler(this.HandleKeyUp);
        m_display.Resize += new EventHandler(this.HandleResize);
      }
    }

    private void ReleaseDisplay()
    {
      if (m_display != null)
      {
        // Removing a new delegate instance works because delegates compare equal by target and
        // method.
        m_display.MouseWheelImage -= new MouseWheelImageEventHandler(this.HandleMouseWheelImage);
        m_display.MouseDownImage -= new MouseDownImageEventHandler(this.HandleMouseDownImage);
        m_display.MouseMoveImage -= new MouseMoveImageEventHandler(this.HandleMouseMoveImage);
        m_display.MouseUpImage -= new MouseUpImageEventHandler(this.HandleMouseUpImage);
        m_display.PreviewKeyDown -= new System.Windows.Forms.PreviewKeyDownEventHandler(this.HandlePreviewKeyDown);
        m_display.KeyDown -= new KeyEventHandler(this.HandleKeyDown);
        m_display.KeyUp -= new KeyEventHandler(this.HandleKeyUp);
        m_display.Resize -= new EventHandler(this.HandleResize);
      }
      m_display = null;
    }

    private void SetCursorForShiftKeys()
    {
      SetCursorForShift(Control.ModifierKeys);
    }

    private void SetCursorForShift(Keys modifiers)
    {
      // Cursor and overview updates are skipped only while the cursor is 211 and a hide is
      // pending.
      if ((m_currentCursor != 211) ||
          m_timer == null)
      {
        // Holding exactly the drag modifiers also brings up the overview, so it appears before a
        // drag begins.
        if (m_DragShift == modifiers)
        {
          SetDisplayCursor(204);

          if (m_ContextMode == ContextModes.Automatic &&
              m_contextDisplay == null)
            CreateContextDisplay();
          UpdateContextRectangle();
        }
        else
          SetDisplayCursor(0);
      }
    }
    
    #region IDisposable Members

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
    {
      if (disposing)
      {
        try
        {
          if (m_timer != null) m_timer.Dispose();
          if (m_contextRectangle != null) m_contextRectangle.Dispose();
          // The display outlives the tool, so the overview is taken off it and its handlers for
          // the tool are removed.
          HideContextDisplay();
          ReleaseDisplay();
        }
        finally
        {
          // The tooltip is disposed even if disposing the timer or rectangle throws.
          m_tooltip.Dispose();
        }
      }
    }

    public void Dispose()
    {
      Dispose(true/*disposing*/);
      GC.SuppressFinalize(this);
    }

    #endregion
  }
}
