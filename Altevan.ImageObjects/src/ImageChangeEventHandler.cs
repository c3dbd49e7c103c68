/*
 * Delegate for handlers told that an image changed, with ImageChangeEvents saying how.
 */
namespace Altevan.ImageObjects
{
    public delegate void ImageChangeEventHandler(Image sender, ImageChangeEvents e);
}
