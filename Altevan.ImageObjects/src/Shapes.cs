/*
 * Shape kinds numbered 0 to 9, from rectangles, squares and ovals through line, polygon, string
 * and arrow.
 */
namespace Altevan.ImageObjects
{
    public enum Shapes
    {
        Rectangle = 0,
        Square = 1,
        Oval = 2,
        Circle = 3,
        RoundedRectangle = 4, 
        RoundedSquare = 5,
        Line = 6,
        Polygon = 7,
        String = 8,
        Arrow = 9,
    }

}
