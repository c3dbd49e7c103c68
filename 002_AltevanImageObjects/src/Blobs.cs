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
