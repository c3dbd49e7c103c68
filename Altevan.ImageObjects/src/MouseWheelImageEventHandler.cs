/*
 * Delegate for a mouse wheel turn on a Display, with MouseImageEventArgs describing the turn.
 */
namespace Altevan.ImageObjects
{
    public delegate void MouseWheelImageEventHandler(Display sender, MouseImageEventArgs mouseArgs);
}
