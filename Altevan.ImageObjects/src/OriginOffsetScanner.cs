using Altevan.ImageObjects;

namespace Altevan.ImageObjects
{
    internal class OriginOffsetScanner : PatchScanner
    {
		private int m_originX;
		private int m_originY;

		public OriginOffsetScanner(Patch patch, int originX, int originY) : base(patch)
		{
			m_originX = originX;
			m_originY = originY;
		}

		//Returns the next run shifted so that it is relative to the origin
		public bool Next(ref int y, ref int xStart, ref int xEnd)
		{
			// Offsets are applied only when a run was returned.
			bool hasNext = base.Next(ref y, ref xStart, ref xEnd);

			if (hasNext)
			{
				// Example: with origin (10,5), a run at y=7, x 12..20 becomes y=2, x 2..10.
				y -= m_originY;
				xStart -= m_originX;
				xEnd -= m_originX;
			}
			return hasNext;
		}
    }
}
