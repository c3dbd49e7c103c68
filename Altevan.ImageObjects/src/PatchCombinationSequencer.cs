using System;
using System.Collections.Generic;

namespace Altevan.ImageObjects
{
    /// <summary>
    /// Sequences two patches in order to call the combine functionallity for
    /// every merge
    /// </summary>    
    internal abstract class PatchCombinationSequencer
    {
        /// <summary>
        /// one of the two patches used to combine from
        /// </summary>
        protected Patch m_patch0;
        /// <summary>
        /// A list of the values on the Y axis for patch 0
        /// </summary>
        protected IList<int> m_yValues0;
        /// <summary>
        /// The count of patch0 
        /// </summary>
        protected int m_count0;
        /// <summary>
        /// one of the two patches used to combine from
        /// </summary>
        protected Patch m_patch1;
        /// <summary>
        /// A list of the values on the Y axis for patch 1
        /// </summary>
        protected IList<int> m_yValues1;
        /// <summary>
        /// The count of the patch 1
        /// </summary>
        protected int m_count1;

        /// <summary>
        /// The index of the line currently sequenced from patch0
        /// </summary>
        protected int m_yIndex0;
        /// <summary>
        /// The y value of the line currently sequenced from patch0
        /// </summary>
        protected int m_y0;
        /// <summary>
        /// The transitions of the line currently sequenced from patch 0
        /// </summary>
        protected PatchLine m_transitions0;
        /// <summary>
        /// The index in the transition list of patch0 indicating the last consumed transition
        /// </summary>
        protected int m_xIndex0;
        /// <summary>
        /// indicates if in the case of a logical AND, for every line both patches are neccessary
        /// </summary>
        protected bool m_require0;

        /// <summary>
        /// The  index of the line cuyrrently sequenced from patch 1
        /// </summary>
        protected int m_yIndex1;
        /// <summary>
        /// The y value of the line currently sequenced from patch 1
        /// </summary>
        protected int m_y1;
        /// <summary>
        /// The transitions of the line currently sequenced from patch 1
        /// </summary>
        protected PatchLine m_transitions1;
        /// <summary>
        /// The index in the transition list of patch 1 indicating the last consumed transition
        /// </summary>
        protected int m_xIndex1;
        /// <summary>
        /// inddcates if in the case of a logical AND, for every line both patches are neccessary
        /// </summary>
        protected bool m_require1;

        /// <summary>
        /// Combines two patches together
        /// </summary>
        /// <param name="neighbourhood"></param>
        /// <returns></returns>
        public abstract bool Combine(int neighbourhood);

        /// <summary>
        /// The constructor for combining two patches together. 
        /// </summary>
        /// <param name="patch0"></param>
        /// <param name="patch1"></param>
        /// <param name="require0"></param>
        /// <param name="require1"></param>
        /// <remarks>
        /// The patch are combined based on a logical AND, OR, or XOR. The require0
        /// and require1 combination are to indicate the need for a pixel on the combined
        /// patch with a 10, 01, or 11 combination. 
        /// </remarks>
        protected PatchCombinationSequencer(Patch patch0, Patch patch1, bool require0, bool require1)
        {
            // Indices start at -1 and y values at int.MinValue so the first NextLine advances both
            // patches to their first lines.
            m_yIndex0 = -1;
            m_xIndex0 = 0;
            m_require0 = require0;
            m_yIndex1 = -1;
            m_xIndex1 = 0;
            m_require1 = require1;

            if (patch0 == null) throw new ArgumentNullException("patch0");
            if (patch1 == null) throw new ArgumentNullException("patch1");

            m_patch0 = patch0;
            m_yValues0 = patch0.YValues;
            m_count0 = m_yValues0.Count;
            m_y0 = int.MinValue;

            m_patch1 = patch1;
            m_yValues1 = patch1.YValues;
            m_count1 = m_yValues1.Count;
            m_y1 = int.MinValue;
        }

        /// <summary>
        /// Gets the next line in the resulting patch
        /// </summary>
        /// <param name="y">the newly filled y value</param>
        /// <param name="neighbourhood">the neighbourhood in the newly filled line</param>
        /// <returns></returns>
        public unsafe bool NextLine(int* y, int* neighbourhood)
        {
            int y0 = m_y0;
            int y1 = m_y1;
            // are we done
            if (y0 == int.MaxValue && y1 == int.MaxValue) return false;

            // advance?
            bool advance0, advance1;
            // The patch or patches on the lowest y advance; both advance when they are on the same
            // y.
            if (y0 <= y1)
                advance0 = true;
            else
                advance0 = false;

            if (y1 <= y0)
                advance1 = true;
            else
                advance1 = false;

            // get the next line of patch 0
            if (advance0)
            {
                int n = m_yIndex0 + 1;
                m_yIndex0 = n;
                if (n < m_count0)
                    m_y0 = m_yValues0[n];
                else if (m_require0)
                    return false;
                else
                    m_y0 = int.MaxValue;
            }
            // get the next line of patch 1
            if (advance1)
            {
                int n = m_yIndex1 + 1;
                m_yIndex1 = n;
                if (n < m_count1)
                    m_y1 = m_yValues1[n];
                else if (m_require1)
                    return false;
                else
                    m_y1 = int.MaxValue;
            }

            // When a patch is required, the other patch skips forward until both are on the same y
            // or one runs out, so lines present in only one patch are never returned.
            if (m_require0 || m_require1)   //skip up and down to find matches
            {
                advance0 = m_require1 && m_y0 < m_y1;
                advance1 = m_require0 && m_y1 < m_y0;

                while (advance0 || advance1)
                {
                    if (advance0)
                    {
                        int n = m_yIndex0 + 1;
                        m_yIndex0 = n;
                        // Once the target side is exhausted there is nothing left to match, so
                        // this side is marked exhausted too.
                        if (n < m_count0 && m_y1 < int.MaxValue)
                        {
                            m_y0 = m_yValues0[n];
                            FindIndex(ref m_yIndex0, ref m_y0, m_y1, m_yValues0, m_count0);
                        }
                        else
                            m_y0 = int.MaxValue;
                    }

                    if (advance1)
                    {
                        int n = m_yIndex1 + 1;
                        m_yIndex1 = n;
                        if (n < m_count1 && m_y0 < int.MaxValue)
                        {
                            m_y1 = m_yValues1[n];
                            FindIndex(ref m_yIndex1, ref m_y1, m_y0, m_yValues1, m_count1);
                        }
                        else
                            m_y1 = int.MaxValue;
                    }

                    advance0 = (m_require1 && m_y0 < m_y1);
                    advance1 = (m_require0 && m_y1 < m_y0);
                }
            }
            y0 = m_y0;
            *y = y0;
            y1 = m_y1;
            if (y1 < y0)
                *y = y1;

            int newY = *y;
            if (newY == int.MaxValue) return false;

            // A patch with no line at the chosen y takes part as an empty line, so its pixel bit
            // stays clear for the whole line.
            PatchLine s = null;
            if (m_y0 == newY)
                s = m_patch0.get_TransitionsAtIndex(m_yIndex0);
            else
                s = s_emptyTransitions;
            m_transitions0 = s;

            s = null;
            if (m_y1 == *y)
                s = m_patch1.get_TransitionsAtIndex(m_yIndex1);
            else
                s = s_emptyTransitions;
            m_transitions1 = s;

            m_xIndex0 = 0;
            m_xIndex1 = 0;

            *neighbourhood = 0;

            return true;
        }
        /// <summary>
        /// Shared by all sequencers and read only, so it must never be changed.
        /// </summary>
        protected static readonly PatchLine s_emptyTransitions = new PatchLine();
        /// <summary>
        /// Moves index forward to the first y value at or after yTarget, or sets yValue to
        /// int.MaxValue if none exists. The list must be sorted and strictly increasing.
        /// </summary>
        protected static void FindIndex(
            ref int index, ref int yValue,
            int yTarget, IList<int> list, int listCount)
        {
            if (yValue < yTarget) // not there yet
            {
                // With consecutive y values the target would sit this far ahead; for example index
                // 3 at y 10 and target 14 guesses index 7. The guess is never before the target,
                // so it bounds a binary search.
                int i = index - yValue + yTarget;
                int max = listCount - 1;
                if (i > max) i = max;

                int p = list[i];
                if (p == yTarget) // was a good guess
                {
                    index = i;
                    yValue = p;
                }
                else if (p < yTarget) // will never get there
                    yValue = int.MaxValue;

                else if (yValue < p) // some inbetween
                {
                    do
                    {
                        // Bisects between the current index and the upper bound; the element after
                        // j exists because list[i] is at least the target.
                        int j = (index + i) / 2;
                        int q = list[j];
                        if (q < yTarget)
                        {
                            index = j + 1;
                            int n2 = list[j + 1];
                            yValue = n2;
                            if (n2 == yTarget) return;
                        }
                        else
                        {
                            i = j;
                            p = q;
                        }
                    }
                    while (yValue < p);
                }
            }
        }
  
        /// <summary>
        /// Gets the next transition for the current line
        /// </summary>
        /// <param name="x">the x position of the transition</param>
        /// <param name="neighbourhood">the generated neighbourhood value</param>
        /// <returns><c>true</c> if there was a next transition</returns>
        public unsafe bool Next(int* x, int* neighbourhood)
        {
            int x0 = 0, x1 = 0;
            bool t0EOL = m_xIndex0 >= m_transitions0.Count;
            // Equal positions consume both transitions together, and each consumed transition
            // flips that patch's bit in the neighbourhood.
            int s1 = m_xIndex1;
            bool t1EOL = s1 >= m_transitions1.Count;
            bool consume0 = false, consume1 = false;
            if (!t0EOL)
            {
                if (!t1EOL)
                {
                    x0 = m_transitions0[m_xIndex0];
                    x1 = m_transitions1[m_xIndex1];
                    if (x0 <= x1) consume0 = true;
                    if (x1 <= x0) consume1 = true;
                }
                else
                {
                    x0 = m_transitions0[m_xIndex0];
                    consume0 = true;
                }
            }
            else
            {
                if (!t1EOL)
                {
                    x1 = m_transitions1[s1];
                    consume1 = true;
                }
                else return false;
            }
            if (consume0)
            {
                m_xIndex0++;
                *x = x0;
                *neighbourhood ^= 1;
            }

            if (consume1)
            {
                m_xIndex1++;
                *x = x1;
                *neighbourhood ^= 2;
            }
            return true;
        }
    }
}
