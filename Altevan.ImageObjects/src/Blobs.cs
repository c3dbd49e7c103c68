using System;
using System.Collections.Generic;

namespace Altevan.ImageObjects
{
	[System.Reflection.DefaultMember("Item")]
	[Serializable()]
	public partial class Blobs : System.Collections.Generic.List<Blob>
	{
		public Blobs(Patch patch)
		{
			Analyse(patch);
		}

		public Blobs(Blobs blobs)
		{
			Copy(blobs);
		}
		public Blobs()
		{
		}

		/// <summary>
		/// Replaces the contents with one Blob for each 8-connected region of patch, each holding
		/// its holes: the 4-connected background regions that it encloses. A region that lies in a
		/// hole is listed too, and is also a hole of that hole.
		/// </summary>
		internal unsafe void Analyse(Patch patch)
		{
			Clear();
			// The background around everything; the regions that it encloses are its holes, and
			// those are this list.
			BlobPointer background = new BlobPointer(this);
			// The labels of the runs of the row above and of this row, alternately background and
			// region, beginning and ending with the unbounded background at either side.
			List<BlobPointer> above = new List<BlobPointer>();
			List<BlobPointer> current = new List<BlobPointer>();
			above.Add(background);
			NHood22Sequencer sequencer = new NHood22Sequencer(patch);
			int y = 0, x = 0, neighbourhood = 0;
			while (sequencer.NextLine(&y, &neighbourhood))
			{
				current.Clear();
				current.Add(Join(null, above[0]));
				int aboveIndex = 0;
				int start = 0;
				while (sequencer.Next(&x, &neighbourhood))
				{
					// Bit 0 is this row and bit 1 the row above; bits 2 and 3 hold the state
					// before x.
					int before = (neighbourhood >> 2) & 3;
					int after = neighbourhood & 3;
					int last = current.Count - 1;
					if (before == 1 && after == 2)
					{
						// A region run of this row ends where one above begins: they touch
						// diagonally.
						current[last] = Join(current[last], above[aboveIndex + 1]);
					}
					if (((before ^ after) & 1) != 0)
					{
						// The run of this row ends at x - 1. A run that met nothing above is new,
						// inside the run to its left.
						if (last > 0)
						{
							if (current[last] == null)
							{
								current[last] = new BlobPointer(current[last - 1].BlobPtr);
							}
							current[last].AddChord(y, start, x - 1);
						}
						current.Add(null);
						start = x;
						last++;
					}
					if (before == 2 && after == 1)
					{
						current[last] = Join(current[last], above[aboveIndex]);
					}
					if (((before ^ after) & 2) != 0)
					{
						aboveIndex++;
					}
					if (after == 0 || after == 3)
					{
						// Alike above and below: background joins by its sides, regions also by
						// corners (above).
						current[last] = Join(current[last], above[aboveIndex]);
					}
				}
				List<BlobPointer> swap = above;
				above = current;
				current = swap;
			}
			// Regions inside holes are listed as well.
			for (int i = 0; i < Count; ++i)
			{
				foreach (Blob hole in this[i].m_holes)
				{
					AddRange(hole.m_holes);
				}
			}
		}

		/// <summary>
		/// Gives the label of a run that is connected to the run labelled other: other's, or the
		/// two merged when the run already has a label.
		/// </summary>
		private static BlobPointer Join(BlobPointer label, BlobPointer other)
		{
			BlobPointer b = other.BlobPtr;
			if (label == null)
			{
				return b;
			}
			BlobPointer a = label.BlobPtr;
			return a == b ? a : BlobPointer.Merge(a, b);
		}

		/// <summary>
		/// Clear runs before the null check, so a null argument still empties this list.
		/// </summary>
		public void Copy(Blobs blobs)
		{
			Clear();
			if (blobs == null)
			{
				throw new System.ArgumentNullException("blobs");
			}
			else
			{
				int i;
				int count = blobs.Count;
				// Each blob is copied with the Blob copy constructor, not shared with the source.
				Capacity = count;
				for (i = 0; i < count; ++i)
				{
					Add(new Blob(blobs[i]));
				}
			}
		}

		/// <summary>
		/// Hides the List method so the result is a Blobs and keeps its totals; a call through a
		/// List&lt;Blob&gt; reference still gets the base method.
		/// </summary>
		new public Blobs FindAll(Predicate<Blob> match)
		{
			Blobs newBlobs = new Blobs();
			newBlobs.AddRange(base.FindAll(match));
			return newBlobs;
		}

		new public Blobs GetRange(int index, int count)
		{
			Blobs newBlobs = new Blobs();
			newBlobs.AddRange(base.GetRange(index, count));
			return newBlobs;
		}

		public float TotalPerimeter
		{
			get
			{
				float perimeter = 0.0f;
				foreach (Blob blob in this)
				{
					perimeter += blob.Perimeter;
				}
				return perimeter;
			}
		}
		public UInt32 TotalEdgeProjectionY
		{
			get
			{
				UInt32 totalEdgeProjection = 0;
				foreach (Blob blob in this)
				{
					totalEdgeProjection += blob.EdgeProjectionY;
				}
				return totalEdgeProjection;
			}
		}
		/// <summary>
		/// Each chord has one left edge, so the chord count serves as the X edge projection.
		/// </summary>
		public UInt32 TotalEdgeProjectionX
		{
			get
			{
				UInt32 totalEdgeProjection = 0;
				foreach (Blob blob in this)
				{
					totalEdgeProjection += (uint)blob.m_patch.ChordCount;
				}
				return totalEdgeProjection;
			}
		}

		public UInt32 TotalArea
		{
			get
			{
				// A uint total; an overflow wraps without error in the default unchecked context.
				UInt32 totalArea = 0;
				foreach (Blob blob in this)
				{
					totalArea += blob.Area;
				}
				return totalArea;
			}
		}
	}
}
