namespace Altevan.ImageObjects
{
    /// <summary>A segment of a parabola.</summary>
    internal struct ParabolicSegment
    {
        /// <summary>Create a parabolic segment with a zero
        /// height at the specified point.</summary>
        /// <param name="origin">Vertex location.</param>
        /// <param name="distanceAtOrigin">Height of vertex from plane.</param>
        public ParabolicSegment (int origin, int distanceAtOrigin)
        {
            this.m_origin = origin;
            this.m_distanceAtOrigin = distanceAtOrigin;
            this.m_endOfDominance = 0;
        }

        /// <summary>Initialize a parabolic segment with a zero
        /// height at the specified point.</summary>
        /// <param name="origin">Vertex location.</param>
        /// <param name="distanceAtOrigin">Height of vertex from plane.</param>
        public void Initialize (int origin, int distanceAtOrigin)
        {
            this.m_origin = origin;
            this.m_distanceAtOrigin = distanceAtOrigin;
            this.m_endOfDominance = 0;
        }

        /// <returns>Vertex location.</returns>
        public int Origin
        {
            get
            {
                return this.m_origin;
            }
        }

        /// <returns>Vertex height above the plane.</returns>
        public int DistanceAtOrigin
        {
            get
            {
                return this.m_distanceAtOrigin;
            }
        }

        /// <returns>Intersection location with superseding parabolic segment.</returns>
        public int EndOfDominance
        {
            get
            {
                return this.m_endOfDominance;
            }
            set
            {
                this.m_endOfDominance = value;
            }
        }

        /// <param name="x">The location to test.</param>
        /// <returns>Height above plane of this segment at location <c>x</c>.</returns>
        public int ValueAt (int x)
        {
            // The returned value is ds² + dx², which is the squared distance. For example, origin
            // 3, height 2, x 6 gives 4 + 9 = 13.
            int dx = x - this.m_origin;
            int ds = this.m_distanceAtOrigin;
            return ds * ds + dx * dx;
        }


        /// <param name="other">Another parabolic segment.</param>
        /// <returns>true if vertex of another parabolic segment
        /// supercedes the parabolic segment at its dominating point.</returns>
        public bool Dominates(ref ParabolicSegment other)
        {
            int dx1, dx2, ds1, ds2, et;

            et = this.m_endOfDominance;
            dx1 = et - this.m_origin;
            dx2 = et - other.m_origin;
            ds1 = other.m_distanceAtOrigin;
            ds2 = this.m_distanceAtOrigin;
            // The test is made at this segment's EndOfDominance: it is true when other gives a
            // smaller squared distance there.
            return (ds2 * ds2 + dx1 * dx1 > ds1 * ds1 + dx2 * dx2);
        }

        /// <param name="other">Another parbolic segment.</param>
        /// <returns>The integral coordinate of the intersection between this
        /// parabolic segment and <c>other</c> such that the parabolic
        /// segment for <c>other</c> is inferior at that location.</returns>
        public int Intersection (ref ParabolicSegment other)
        {
            int ox, ds, ods;

            // ox is zero when both origins are equal, and the division below then throws
            // DivideByZeroException.
            ox = (other.m_origin - this.m_origin) << 1;
            ds = this.m_distanceAtOrigin;
            ods = other.m_distanceAtOrigin;
            // Adding ox - 1 before dividing rounds up when the numerator and ox are positive. For
            // example, origins 0 and 2 with heights 0 give (4 + 4 - 1)/4 = 1.
            return ((ox + (ods * ods - ds * ds - this.m_origin * this.m_origin) + other.m_origin * other.m_origin - 1) / ox);
        }

        /// <summary>
        /// Pops stack entries that the new parabola at x beats. The parabola is pushed only when
        /// its start lies after stopX. stack[0] is never popped, and stack needs room at index + 1.
        /// </summary>
        public static void CompareParabolaToStack (ParabolicSegment[] stack, ref int index, int x, uint distanceAtX, int stopX)
        {
            int ie;
            ParabolicSegment p;

            p.m_origin = x;
            p.m_distanceAtOrigin = (int)distanceAtX;
            p.m_endOfDominance = 0;
            if (index > 0)
            {
                do
                {
                    if (!stack[index].Dominates(ref p))
                    {
                        break;
                    }
                    index = index - 1;
                } while (index > 0);
            }
            ie = p.Intersection(ref stack[index]) - 1;
            if (ie > stopX)
            {
                index = index + 1;
                p.m_endOfDominance = ie;
                stack[index] = p;
            }
        }

        private int m_origin;
        private int m_distanceAtOrigin;
        private int m_endOfDominance;
    }
}
