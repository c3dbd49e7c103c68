/*
 * Delegate for mouse movement over a Display, with MouseImageEventArgs describing the move.
 */
namespace Altevan.ImageObjects
{
    public delegate void MouseMoveImageEventHandler(Display sender, MouseImageEventArgs mouseArgs);
}
