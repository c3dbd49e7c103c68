/*
 * Resampling choices; Bilinear is 2 here but 1 in SimpleResamplingTypes.
 */
namespace Altevan.ImageObjects
{
    public enum ResamplingTypes
    {
        NearestNeighbour = 0,
        Bicubic = 1,
        Bilinear = 2
    }

}
