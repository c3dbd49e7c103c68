/*
 * Whether a range is set manually or found automatically.
 */
namespace Altevan.ImageObjects
{
    public enum RangeModes
    {
        Manual = 0,
        Automatic = 1
    }
}
