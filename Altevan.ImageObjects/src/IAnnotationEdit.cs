using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Altevan.ImageObjects
{
    /// <summary>
    /// Adds editing behaviour to an annotation. Every bool is marshalled as one byte (U1), so it
    /// keeps the same layout as the other interop contracts here.
    /// </summary>
    public interface IAnnotationEdit : IAnnotation
    {
        // True if annotation is selected for edit
        bool Selected { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
        // True if selection is allowed while editing
        bool ToolCanSelect { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
        // True if cloning is allowed while editing
        bool ToolCanClone { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
        // True if deletion is allowed while editing
        bool ToolCanDelete { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
        // True if resizing is allowed while editing
        bool ToolCanResize { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
        // True if moving is allowed while editing
        bool ToolCanMove { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
        // True if resizing preserves the centre, false if it moves the centre
        bool ResizePreservesCentre { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
        // True if rectangle selects annotation
        [return:MarshalAs(UnmanagedType.U1)] bool HitByRectangle(RectangleF rect, Matrix matrix);
        // True if point selects annotation
        [return:MarshalAs(UnmanagedType.U1)] bool HitByPoint(PointF point, Matrix matrix);
        // Clone this
        IAnnotationEdit Clone();
        // True if edit successfully begun
        [return:MarshalAs(UnmanagedType.U1)] bool BeginEdit(
            Display display,
            MouseImageEventArgs args, 
            EventHandler completionEventHandler, 
            [MarshalAs(UnmanagedType.U1)] bool newAnnotation);
        // Mouse cursor for given point and matrix
        Cursor CursorForEdit(PointF point, Matrix matrix);
        // Move this by given size with matrix
        void MoveBy(SizeF delta, Matrix matrix);
    }
}
