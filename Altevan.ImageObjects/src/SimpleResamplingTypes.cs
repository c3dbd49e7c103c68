/*
 * Two-way resampling choice whose numbers differ from ResamplingTypes, so its values cannot be
 * cast across directly.
 */
namespace Altevan.ImageObjects
{
    public enum SimpleResamplingTypes
    {
        Nneighbour = 0,
        Bilinear = 1
    }
}
