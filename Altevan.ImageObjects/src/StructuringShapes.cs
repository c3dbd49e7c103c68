/*
 * Basic structuring element outlines: octagon, square, diamond or circle.
 */
namespace Altevan.ImageObjects
{
    public enum StructuringShapes
    {
        Octagon = 0,
        Square = 1,
        Diamond = 2,
        Circle = 3
    }
}
