/*
 * Represents one image row as a flat list of x positions read in pairs: a start, then an end one
 * past the last covered pixel, so [2,5,9,12] covers 2..4 and 9..11. Equality compares positions
 * element by element. FillHoles, TranslateBy and Merge change the list in place and expect pairs
 * sorted by start. They walk from the end so that removals and inserts don't shift indices still
 * to be visited.
 */
namespace Altevan.ImageObjects
{
    using System;
    using System.Collections.Generic;

    /// <summary>Describes a horizontal line of an image
    /// which may contain gaps and thus be disconnected.</summary>
    [Serializable]
    public class PatchLine : System.Collections.Generic.List<int>
    {
        /// <summary>Constructs an empty line.</summary>
        public PatchLine()
        {
        }

        /// <summary>Copies a PatchLine.</summary>
        public void Copy(PatchLine other)
        {
            // Clearing first makes the result exactly other's positions rather than an append.
            this.Clear();
            this.AddRange(other);
            }

        /// <summary>Tests for equality between two PatchLines.</summary>
        public static bool AreEqual(PatchLine a, PatchLine b)
        {
            // List does not overload ==, so this compares references: two nulls, or the same
            // instance, are equal without a scan.
            if (a == b)
            {
                return true;
            }
            if ((a != null) && (b != null))
            {
                int t, cy;
                cy = a.Count;
                if (cy != b.Count)
                {
                    return false;
                }
                for (t=0; t<cy; t++)
                {
                    if (a[t] != b[t])
                    {
                        return false;
                    }
                }
                return true;
            }
            // Reached only when exactly one side is null.
            return false;
        }

        public bool IsEqualTo (PatchLine other)
        {
            return Altevan.ImageObjects.PatchLine.AreEqual (this, other);
        }

        public static bool AreUnequal (PatchLine a, PatchLine b)
        {
            return !Altevan.ImageObjects.PatchLine.AreEqual (a, b);
        }

        public bool IsUnequalTo (PatchLine other)
        {
            return !Altevan.ImageObjects.PatchLine.AreEqual (this, other);
        }

        /// <returns>The x coordinate of the first point in this line.</returns>
        public int XFirst
        {
            get
            {
                // Throws on an empty line, so callers need at least one pair.
                return this[0];
            }
        }

        public int XLast
        {
            get
            {
                // The stored end is exclusive, so subtracting 1 gives the last covered x; for
                // [2,5] this is 4.
                return this[this.Count - 1] - 1;
            }
        }


        /// <param name="hole">A set of gaps.</param>
        /// <summary>Fills in gaps in this object that intersect
        /// the gaps in hole.</summary>
        public void FillHoles (PatchLine hole)
        {
            int fa, fb;

            fa = this.Count - 2;
            fb = hole.Count - 1;
            // fa is the start of the last pair. Gaps sit before starts from the second pair on, so
            // fewer than two pairs leaves no gap to fill.
            if (fa > 1)
            {
                while (fb > 0)
                {
                    // A gap ending at this[fa] matches a hole interval ending at the same x.
                    // Removing the previous end and this start joins the two pairs. With [0,3,5,8]
                    // and hole [3,5], this[2]=5 equals hole[1]=5, leaving [0,8].
                    if (this[fa] == hole[fb])
                    {
                        this.RemoveRange(fa - 1, 2);
                        fa -= 2;
                        fb -= 2;
                    }
                    else
                    {
                        // Otherwise step back on whichever side ends further right, as in a
                        // reverse merge of two sorted lists.
                        if (this[fa] > hole[fb])
                        {
                                fa -= 2;
                            }
                        else
                        {
                            fb -= 2;
                        }
                    }
                    if (fa <= 1)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>Adds deltaX to each x position in a PatchLine.</summary>
        public void TranslateBy (int deltaX)
        {
            int v1, v2;
            v1 = 0;
            v2 = this.Count;
            if (v1 < v2)
            {
                do
                {
                    this[v1] = this[v1] + deltaX;
                    v1++;
                } while (v1 < v2);
            }
        }

        internal void Merge (PatchLine other)
        {
            int pointsCount, pc1, pc2, a, fa;

            fa = this.Count;
            pc2 = other.Count;
            if (fa == 0)
            {
                this.AddRange(other);
            }
            else if (pc2 != 0)
            {
                pointsCount = fa - 2;
                a = pc2 - 2;
                // Pairs of other that start after this line's last start are appended as one
                // block, in order. a is left at the last pair of other not yet placed.
                if (this[pointsCount] < other[a])
                {
                    a -= 2;
                    while ((a >= 0) && (this[pointsCount] < other[a]))
                    {
                        a -= 2;
                    }
                    if (a < 0)
                    {
                        this.AddRange (other);
                    }
                    else
                    {
                        this.AddRange (other.GetRange (a + 2, pc2 + -2 - a));
                    }
                }
                pc1 = pointsCount + 2;
                // pc1 is the index just after the pair at pointsCount. Inserting the end, then the
                // start, at pc1 puts the pair in order and leaves indices up to pointsCount
                // unchanged. On equal starts, other's pair goes after this line's pair.
                while ((pointsCount >= 0) && (a >= 0))
                {
                    if (this[pointsCount] <= other[a])
                    {
                        this.Insert (pc1, other[a + 1]);
                        this.Insert (pc1, other[a]);
                        a -= 2;
                    }
                    else
                    {
                        pointsCount -= 2;
                        pc1 -= 2;
                    }
                }
                // Pairs of other that start before every pair of this line go to the front. They
                // are inserted last-first so their order holds. Overlapping intervals stay as
                // separate pairs.
                while (a >= 0)
                {
                    this.Insert (0, other[a + 1]);
                    this.Insert (0, other[a]);
                    a -= 2;
                }
            }
        }
    }
}
