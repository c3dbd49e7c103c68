/*
 * Labels a connected region during blob analysis with a pointer that can be redirected, so two
 * labels found to be one region can be merged cheaply. Each pointer holds a Blob, a parent label
 * whose blob lists it as a hole, and a nesting depth. A merge moves the loser's patch and holes
 * into the winner and redirects the loser's blob and parent lookups. BlobPtr and ParentPtr follow
 * redirect chains to the live label.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;

namespace Altevan.ImageObjects
{
	internal class BlobPointer
	{
		// a blob is a pointer to a real blob
		// we do this to allow at a low level the melding of blobs
		public BlobPointer(Blobs holes)
		{
			// The root label has no parent and nesting 0, so it is the background. Its holes are
			// the supplied list, and AddChord ignores it.
			m_blob = new Blob(holes);
			m_parentPointer = null;
			m_nesting = 0;
		}
		public BlobPointer(BlobPointer parent)
		{
			m_blob = new Blob();
			m_parentPointer = parent;
			m_nesting = parent.m_nesting + 1;
			// Ids follow the order of creation, which is what Merge's tie-break relies on.
			m_originalBlobId = System.Threading.Interlocked.Increment(ref s_lastBlobId);
			// The new blob is registered with the parent as resolved now, so it lands in the live
			// parent's hole list.
			parent.BlobPtr.m_blob.m_holes.Add(m_blob);
		}

		public BlobPointer BlobPtr
		{
			get
			{
				if (m_blobRedirect == null)
					return this;
				if (m_blobRedirect.m_blobRedirect != null)
				{
					// Following the chain shortens this pointer's own redirect to the end of it,
					// so later lookups take one step.
					while (m_blobRedirect.m_blobRedirect != null)
						m_blobRedirect = m_blobRedirect.m_blobRedirect;
				}
				return m_blobRedirect;
			}
		}
		public void RedirectBlobTo(BlobPointer newBlob)
		{
			m_blobRedirect = newBlob;
		}
		public Blob Blob
		{
			get
			{
				return BlobPtr.m_blob;
			}
		}
		public BlobPointer ParentPtr
		{
			get
			{
				if (m_parentRedirect == null)
					return m_parentPointer;
				if (m_parentRedirect.m_parentRedirect != null)
				{
					while (m_parentRedirect.m_parentRedirect != null)
						m_parentRedirect = m_parentRedirect.m_parentRedirect;
				}
				return m_parentRedirect;
			}
		}
		public void RedirectParentTo(BlobPointer newParent)
		{
			m_parentRedirect = newParent;
		}
		public bool IsNotBackground
		{
			get
			{
				return (m_parentPointer != null || m_parentRedirect != null);
			}
		}
		public Blob ParentBlob
		{
			get
			{
				BlobPointer parentPtr = ParentPtr;
				return parentPtr == null ? null : parentPtr.BlobPtr.m_blob;
			}
		}

		public static BlobPointer Merge(BlobPointer a, BlobPointer b)
		{
			BlobPointer blobPtrA = a.BlobPtr;
			BlobPointer blobPtrB = b.BlobPtr;
			// A ends up as the shallower label or, at equal nesting, the one created earlier; for
			// example, ids 5 and 3 at nesting 1 leave id 3 as A. The background, at nesting 0,
			// becomes A whenever it is involved, so B has a parent.
			if (blobPtrA.m_nesting > blobPtrB.m_nesting
				|| (blobPtrA.m_nesting == blobPtrB.m_nesting
					&& blobPtrA.m_originalBlobId > blobPtrB.m_originalBlobId))
			{
				BlobPointer temp = blobPtrA;
				blobPtrA = blobPtrB;
				blobPtrB = temp;
			}


			// remove B from it's holes
			List<Blob> childHoles = blobPtrB.ParentPtr.BlobPtr.m_blob.m_holes;
			int index = childHoles.LastIndexOf(blobPtrB.BlobPtr.m_blob);
			childHoles.RemoveAt(index);

			// The patch with more rows absorbs the other, and A keeps the merged patch either way.
			if (blobPtrA.m_blob.m_patch.YCount > blobPtrB.m_blob.m_patch.YCount)
			{
				blobPtrA.m_blob.m_patch.Merge(blobPtrB.m_blob.m_patch);
			}
			else
			{
				blobPtrB.m_blob.m_patch.Merge(blobPtrA.m_blob.m_patch);
				blobPtrA.m_blob.m_patch = blobPtrB.m_blob.m_patch;
			}
			blobPtrA.m_blob.m_holes.AddRange(blobPtrB.m_blob.m_holes);

			// B's old pointers now resolve to A, for both the blob and the parent.
			blobPtrB.m_blobRedirect = blobPtrA;
			blobPtrB.m_parentRedirect = blobPtrA.ParentPtr;
			return blobPtrA;
		}

		public void AddChord(int y, int xStart, int xEnd)
		{
			if (m_parentPointer != null || m_parentRedirect != null)
			{
				// this blob is a legitimate one
				// if it's parent is a non-zero, then it wasn't the background that
				// we were following
				BlobPtr.m_blob.AddChord(y, xStart, xEnd);
			}
		}

		public int Nesting { get { return m_nesting; } }
		private Blob m_blob;
		private BlobPointer m_blobRedirect;
		private BlobPointer m_parentPointer;
		private BlobPointer m_parentRedirect;
		private int m_nesting;
		private int m_originalBlobId;
		private static int s_lastBlobId;
	}
}
