/*
 * Plain container of public per-blob fields with no logic, so each value stays at its zero default
 * until other code writes into it.
 */
namespace Altevan.ImageObjects
{
    class BlobExtension
    {
        public int m_minX;
        public int m_maxX;
        public int m_minXplusY;
        public int m_maxXplusY;
        public int m_minXminusY;
        public int m_maxXminusY;
        public float m_perimeter;
        public uint m_edgeProjectionY;
        public float m_meanX;
        public float m_meanY;
        public float m_minPrincipalMoment;
        public float m_maxPrincipalMoment;
        public float m_angleOfLongAxis;

        /// <summary>
        /// These fields are floats, unlike the integer extents above, so they can hold fractional
        /// sums and moments.
        /// </summary>
        public float m_sumIntensity;
        public float m_sumIntensitySquared;
        public float m_minIntensity;
        public float m_maxIntensity;
        public float m_meanIntensityX;
        public float m_meanIntensityY;
        public float m_minPrincipalMomentOfMass;
        public float m_maxPrincipalMomentOfMass;
        public float m_angleOfLongAxisOfMass;
    };
}
