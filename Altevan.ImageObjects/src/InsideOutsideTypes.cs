/*
 * Two-valued choice between outside and inside, where Outside is zero.
 */
namespace Altevan.ImageObjects
{
    public enum InsideOutsideTypes
    {
        Outside = 0,
        Inside = 1
    }
}
