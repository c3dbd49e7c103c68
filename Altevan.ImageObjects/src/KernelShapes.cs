/*
 * Kernel layout: a single row, a single column, or a full two-dimensional kernel.
 */
namespace Altevan.ImageObjects
{
    public enum KernelShapes
    {
        Horizontal = 0,
        Vertical = 1,
        TwoDimensional = 2
    }
}
