/*
 * Pixel formats numbered in order: none, boolean, signed and unsigned integers of one, two and
 * four bytes, float and double, then complex float and complex double.
 */
namespace Altevan.ImageObjects
{
    public enum PixelTypes
    {
        PixelNone = 0,
        PixelBoolean = 1,
        Pixel1Byte = 2,
        Pixel1ByteSigned = 3,
        Pixel2Byte = 4,
        Pixel2ByteSigned = 5,
        Pixel4Byte = 6,
        Pixel4ByteSigned = 7,
        PixelFloat = 8,
        PixelDouble = 9,
        PixelComplexFloat = 10,
        PixelComplexDouble = 11
    }
}
