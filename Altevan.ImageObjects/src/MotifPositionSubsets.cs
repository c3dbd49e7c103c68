/*
 * Selects odd positions, even positions, or both together.
 */
namespace Altevan.ImageObjects
{
    public enum MotifPositionSubsets
    {
        Odd = 0,
        Even = 1,
        OddAndEven = 2
    }
}
