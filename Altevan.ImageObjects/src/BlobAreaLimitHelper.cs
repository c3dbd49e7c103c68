/*
 * Checks a blob's area against an inclusive range fixed at construction, so an area equal to
 * either bound counts as inside.
 */
namespace Altevan.ImageObjects
{
    class BlobAreaLimitHelper
    {
        public BlobAreaLimitHelper(uint minArea, uint maxArea)
        {
            m_minArea = minArea;
            m_maxArea = maxArea;
        }

        public bool OutsideLimits(Blob blob)
        {
            if (blob == null)
            {
                // A null blob is never reported as outside.
                return false;
            }
            return ((blob.Area < m_minArea) || (blob.Area > m_maxArea));
        }

        uint m_minArea;
        uint m_maxArea;
    };
}
