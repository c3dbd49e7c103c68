/*
 * Kinds of image change: its size, or only its contents.
 */
namespace Altevan.ImageObjects
{
    public enum ImageChangeEvents
    {
        SizeChanged = 0,
        ContentsChanged = 1
    }
}
