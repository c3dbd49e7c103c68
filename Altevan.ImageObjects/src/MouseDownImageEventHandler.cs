/*
 * Delegate for a mouse press on a Display, with MouseImageEventArgs describing the press.
 */
namespace Altevan.ImageObjects
{
    public delegate void MouseDownImageEventHandler(Display sender, MouseImageEventArgs mouseArgs);
}
