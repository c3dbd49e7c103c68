/*
 * Walks a Patch chord by chord, row by row in stored order, skipping rows with no transitions.
 * Each pair of transitions, with the end exclusive, becomes a chord whose xEnd is inclusive.
 */
using System;

namespace Altevan.ImageObjects
{
	internal class PatchScanner
	{
		public PatchScanner(Patch patch)
		{
			m_patch = patch;
			m_xIndex = 0;
			m_yIndex = 0;
		}

		public void Initialize(Patch patch)
		{
			m_patch = patch;
			m_xIndex = 0;
			m_yIndex = 0;
		}

		public void RestartScan()
		{
			m_xIndex = 0;
			m_yIndex = 0;
		}

		public bool Next(ref int y, ref int xStart, ref int xEnd)
		{
			// An m_xIndex of 0 means the current row is used up. For example, transitions 2, 5, 8
			// and 10 at row 4 yield (4, 2, 4) and then (4, 8, 9).
			if (m_xIndex == 0)
			{
				while (true)
				{
					if (m_yIndex == m_patch.YCount)
					{
						xEnd = 0;
						xStart = 0;
						y = 0;
						return false;
					}
					else
					{
						m_transitions = m_patch.get_TransitionsAtIndex(m_yIndex);
						m_y = m_patch.YValues[m_yIndex];
						++(m_yIndex);
						m_xIndex = 0;
						if (m_transitions.Count > 0) break;
					}
				}
			}

			xStart = m_transitions[m_xIndex++];
			xEnd = m_transitions[m_xIndex++] - 1;

			if (m_xIndex >= m_transitions.Count)
			{
				m_xIndex = 0;
			}

			y = m_y;
			return true;
		}

		private Patch m_patch;
		private PatchLine m_transitions;
		private int m_y;
		private int m_yIndex;
		private int m_xIndex;
	}
}
