namespace Altevan.ImageObjects
{
    /// <summary>
    /// Represents a two by two neighbourhood of pixels
    /// </summary>
    internal class NHood22Sequencer
    {
        private Patch m_patch;
        private int m_yIndex;
        private PatchLine m_transitions0;
        private int m_xIndex0;
        private PatchLine m_transitions1;
        private int m_xIndex1;
        /// <summary>
        /// Set while the bottom row of the neighbourhood is a line that follows a patch line but
        /// holds no transitions of its own.
        /// </summary>
        private bool m_blankLine;

        /// <summary>
        /// The constructor for the 22 neighbourhood mapping, only takes the input
        /// patch to map. Therefore the mapping is on one patch and not a combination
        /// of two patches per instance.
        /// </summary>
        /// <param name="patch"></param>
        /// <remarks>
        /// the neighbourhood is 2 by 2, 
        /// therefore for every line there have to be two transition lines to take from.
        /// </remarks>
        public NHood22Sequencer(Patch patch)
        {
            m_patch = patch;
            m_yIndex = 0;
            m_xIndex0 = 0;
            m_xIndex1 = 0;
            m_blankLine = false;
        }

        /// <summary>
        ///  Return the next line of the patch from top to bottom.
        /// </summary>
        /// <param name="y"></param>
        /// <param name="neighbourhood"></param>
        /// <returns></returns>
        public unsafe bool NextLine(int* y, int* neighbourhood)
        {
            // The first row pairs the first patch line with an empty line above it, so top edges
            // produce transitions.
            if (m_yIndex == 0) // its the first line
            {
                if (m_patch.YCount == 0) return false; // the patch is empty

                *y = m_patch.YFirst;
                m_transitions1 = new PatchLine();
                m_transitions0 = m_patch.get_TransitionsAtIndex(m_yIndex++);
            }
            else if (m_blankLine) // the previous line was a calculated line with no transitions
            {
                int newYIndex = m_yIndex;
                if (newYIndex == m_patch.YCount) return false; // no more lines
                // current line
                m_blankLine = false;
                *y = m_patch.YValues[newYIndex];
                // After a blank line the next patch line is paired with an empty line above,
                // because the blank line has no pixels set.
                m_transitions1 = new PatchLine();
                m_transitions0 = m_patch.get_TransitionsAtIndex(m_yIndex++);
            }
            else // calculated line was calculated before
            {
                int newYIndex = m_yIndex;
                // Only a directly following y value shares the neighbourhood; a gap first emits
                // one empty line so the bottom edge of the earlier line is seen.
                if (newYIndex != m_patch.YCount && *y + 1 == m_patch.YValues[newYIndex])
                {
                    *y += 1;
                    m_transitions1 = m_transitions0;
                    m_transitions0 = m_patch.get_TransitionsAtIndex(m_yIndex++);
                }
                else // set the calculation mode for this line to true
                {
                    m_blankLine = true;
                    *y += 1;
                    m_transitions1 = m_transitions0;
                    m_transitions0 = new PatchLine();
                }
            }

            // Both transition indices and the neighbourhood restart at zero for every line pair,
            // since every line starts outside the region.
            m_xIndex0 = 0;
            m_xIndex1 = 0;
            *neighbourhood = 0;

            return true;
        }

        /// <summary>
        /// Get the next transition triple from the current line. x indicated the
        /// transition position and neighbourhood is 0bd, where b the value on the top line
        /// and d the value of the bottom line.
        /// </summary>
        /// <param name="x"></param>
        /// <param name="neighbourhood"></param>
        /// <returns></returns>
        public unsafe bool Next(int* x, int* neighbourhood)
        {
            bool transitionsIsEoF = m_xIndex0 >= m_transitions0.Count;
            bool otherTransitionsIsEoF = m_xIndex1 >= m_transitions1.Count;
            bool consumeTransitions = false;
            bool consumeOtherTransitions = false;
            int transition1 = 0, transition2 = 0;
            if (!transitionsIsEoF) // still transitions left
            {
                if (!otherTransitionsIsEoF) // still other transtions left
                {
                    transition1 = m_transitions0[m_xIndex0];
                    transition2 = m_transitions1[m_xIndex1];
                    // Equal positions consume both transitions in one step, so a shared edge gives
                    // one combined neighbourhood change rather than two.
                    if (transition1 <= transition2) consumeTransitions = true;
                    if (transition2 <= transition1) consumeOtherTransitions = true;
                }
                else
                {
                    transition1 = m_transitions0[m_xIndex0];
                    consumeTransitions = true;
                }
            }
            else
            {
                if (!otherTransitionsIsEoF)
                {
                    transition2 = m_transitions1[m_xIndex1];
                    consumeOtherTransitions = true;
                }
                else
                    return false; // no more transitions
            }

            int compResult = 0;
            if (consumeTransitions)
            {
                m_xIndex0++;
                *x = transition1;
                compResult = 1;
            }
            if (consumeOtherTransitions)
            {
                m_xIndex1++;
                *x = transition2;
                compResult |= 2;
            }

            // The low two bits hold the state after the transition and bits 2 and 3 the state
            // before it; for example state 1 with both lines changing gives 2 | 4 = 6.
            int t = *neighbourhood & 3;
            *neighbourhood = (t ^ compResult) | (t << 2);
            return true;
        }
    }
}
