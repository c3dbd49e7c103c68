/*
 * Delegate for a mouse release on a Display, with MouseImageEventArgs describing the release.
 */
namespace Altevan.ImageObjects
{
    public delegate void MouseUpImageEventHandler(Display sender, MouseImageEventArgs mouseArgs);
}
