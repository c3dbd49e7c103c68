/*
 * Named structuring elements with explicit values that are not contiguous, with gaps after 4, 10
 * and 26. Match them by name or by stored value, never by their position in the list.
 */
namespace Altevan.ImageObjects
{
    public enum StructuringElementNames
    {
        GolayC4 = 0,
        GolayC48 = 1,
        GolayC8 = 2,
        GolayD4 = 3,
        GolayD8 = 4,
        GolayE4 = 7,
        GolayE8 = 8,
        GolayF4 = 9,
        GolayF8 = 10,
        GolayH4 = 18,
        GolayH48 = 19,
        GolayH8 = 20,
        GolayI4 = 21,
        GolayI8 = 22,
        GolayL4 = 23,
        GolayL8 = 24,
        GolayM4 = 25,
        GolayM8 = 26,
        /// <summary>
        /// The convex hull elements start at 40, apart from the Golay run.
        /// </summary>
        ConvexHullDiamond = 40,
        ConvexHullOctagon = 41,
        ConvexHullSquare = 42
    }
}
