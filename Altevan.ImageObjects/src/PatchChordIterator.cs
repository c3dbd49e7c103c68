using System;
using System.Drawing;

namespace Altevan.ImageObjects
{
    /// <summary>
    /// The Chord iterator represents a method for accessing all the chords in a patch
    /// </summary>
    internal class PatchChordIterator
    {
        /// <summary>
        /// m_xIndex always points at the start transition of a chord, so it is even and steps by
        /// two; the chord ends at the transition after it.
        /// </summary>
        private int m_yIndex;
        private int m_xIndex;
        private PatchLine m_patchLine;
        private Patch m_patch;

        /// <summary>
        /// Object used to iterate through chords
        /// </summary>
        /// <param name="patch"></param>
        public PatchChordIterator(Patch patch)
        {
            m_yIndex = 0;
            m_xIndex = 0;
            m_patch = patch;
            // The first line is loaded eagerly, so the patch must have at least one line or the
            // indexers below fail.
            m_patchLine = m_patch.get_TransitionsAtIndex(0);
        }

        /// <summary>
        /// Gets the coordinates of the start or the end of a chord.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Position")]
        public System.Drawing.Point this[bool start]
        {
            get
            {
                // End transitions are exclusive, so one is subtracted to report the last pixel of
                // the chord inside it.
                return new System.Drawing.Point(start ? m_patchLine[m_xIndex] :
                    m_patchLine[m_xIndex + 1] - 1, m_patch.YValues[m_yIndex]);
            }

        }

        /// <summary>
        /// the X position of the start of the chord
        /// </summary>
        public int XStart
        { 
            get { return m_patchLine[m_xIndex]; } 
        }

        /// <summary>
        /// the x position of the end of the chord
        /// </summary>
        public int XEnd
        { 
            get { return m_patchLine[m_xIndex + 1] - 1; } 
        }

        /// <summary>
        /// Move the iterator up or down through the patch
        /// </summary>
        /// <param name="delta"></param>
        /// <returns></returns>
        public bool MoveY(int delta)
        {
            int newYIndex = m_yIndex + delta;
            // Moving past the first or last line leaves the iterator unchanged and returns false.
            if (delta > 0 ? newYIndex > m_patch.YCount - 1 : newYIndex < 0) return false;

            m_yIndex = newYIndex;
            PatchLine newPatchLine = m_patch.get_TransitionsAtIndex(newYIndex);
            m_patchLine = newPatchLine;
            // Going down starts at the leftmost chord and going up at the rightmost, so a scan
            // keeps its direction across lines, like a raster order read forwards or backwards.
            if (delta > 0)
                m_xIndex = 0;
            else
                m_xIndex = newPatchLine.Count - 2;

            return true;
        }

        /// <summary>
        /// Move the interator left or right by a certain number of chords
        /// </summary>
        /// <param name="delta"></param>
        /// <returns></returns>
        public bool MoveX(int delta)
        {
            // Each chord takes two transitions, so moving by one chord moves the index by two; for
            // example delta -1 from index 4 gives index 2.
            int newIndex = delta * 2 + m_xIndex;
            if (delta > 0 ? newIndex >= m_patchLine.Count : newIndex < 0) return false;
            m_xIndex = newIndex;
            return true;
        }

        /// <summary>
        /// Find a chord overlapping this one in the direction down or up
        /// </summary>
        /// <param name="other"></param>
        /// <param name="down"></param>
        /// <returns></returns>
        public bool FindOverlapping(PatchChordIterator other, bool down)
        {
            int c = 1;
            if (!down) c = -c;
            int newIndex;
            int delta = c;
            // The position is copied from the other iterator first so the search starts at the
            // same chord index on the adjacent line.
            m_xIndex = other.m_xIndex;
            m_yIndex = other.m_yIndex;
            m_patchLine = other.m_patchLine;
            if (!MoveY(delta)) return false;
            // The search walks in the same direction as delta, right when going down and left when
            // going up, and fails when it runs off the line.
            while (!OverlapsX(other))
            {
                newIndex = delta * 2 + m_xIndex;
                if (delta > 0 ? newIndex < m_patchLine.Count : newIndex >= 0)
                    m_xIndex = newIndex;
                else
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Find a chord to the side of this chord
        /// </summary>
        /// <param name="other"></param>
        /// <param name="down"></param>
        /// <returns></returns>
        public bool FindToSideOf(PatchChordIterator other, bool down)
        {
            int c = 1;
            if (!down) c = -c;
            int delta = c;
            m_xIndex = other.m_xIndex;
            m_yIndex = other.m_yIndex;
            m_patchLine = other.m_patchLine;
            return MoveX(delta);
        }

        /// <summary>
        /// Copy the position of this chord to an other chord
        /// </summary>
        /// <param name="other"></param>
        public void CopyPosition(PatchChordIterator other)
        {
            m_xIndex = other.m_xIndex;
            m_yIndex = other.m_yIndex;
            m_patchLine = other.m_patchLine;
        }

        /// <summary>
        /// Check if this chord overlaps an other in the X direction
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool OverlapsX(PatchChordIterator other)
        {
            // Both ends are inclusive and the other chord is widened by one pixel on each side, so
            // chords that only touch diagonally also count as overlapping.
            return m_patchLine[m_xIndex + 1] - 1 >= other.m_patchLine[other.m_xIndex] - 1 &&
                          m_patchLine[m_xIndex] <= other.m_patchLine[other.m_xIndex + 1];
        }

        /// <summary>
        /// Check if the iterator is at the start of the patch
        /// <c>true</c> if the iterator is at the start of the patch
        /// </summary>
        public bool AtStart
        {
            get { return m_yIndex == 0 && m_xIndex == 0; }
        }

        /// <summary>
        /// Check if the iterator is the end of the patch
        /// <c>true</c> if the iterator is at the end of the patch
        /// </summary>
        public bool AtEnd
        {
            // The index test uses >= because Count - 2 is the last chord start on the line.
            get { return m_yIndex == m_patch.YLast && m_xIndex >= m_patchLine.Count - 2; }
        }
    }
}
