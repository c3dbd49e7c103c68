using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Altevan.ImageObjects;
using Point = System.Drawing.Point;
using PointF = System.Drawing.PointF;

unsafe internal partial class Module1
{
	internal unsafe static Syn_TrainingStatistics** CopyStatisticsPointers(std.gh *allocator, Syn_TrainingStatistics** _First, Syn_TrainingStatistics** _Last, Syn_TrainingStatistics** _Ptr)
	{
		int byteCount;
		// Pointers are handled as 4-byte ints, so the byte gap shifted right by 2 is the entry
		// count. For example, a 12-byte gap gives 3 entries and 12 copied bytes. The return value
		// is one past the last written slot, or _Ptr itself when the range is empty.
		uint count = (uint)((int)_Last - (int)_First >> 2);
		byteCount = (int)count * 4;
		int end = byteCount + (int)_Ptr;
		if (count > 0u)
		{
			Module1.memmove_s(_Ptr, (uint)byteCount, _First, (uint)byteCount);
		}
		return (Syn_TrainingStatistics**)end;
	}
	internal unsafe static Syn_TrainingStatistics** CopyStatisticsPointersBackward(Syn_TrainingStatistics** _First, Syn_TrainingStatistics** _Last, Syn_TrainingStatistics** _Dest)
	{
		int byteCount;
		int count = (int)((int)_Last - (int)_First >> 2);
		byteCount = count * 4;
		// The block ends at _Dest and starts count*4 bytes earlier. For example, 3 entries with
		// _Dest at 100 start at 88. memmove_s tolerates overlap, so this can shift a range toward
		// higher addresses.
		Syn_TrainingStatistics** start = (Syn_TrainingStatistics**)((int)_Dest - byteCount);
		if (count > 0)
		{
			Module1.memmove_s(start, (uint)byteCount, _First, (uint)byteCount);
		}
		return start;
	}
	internal unsafe static void BeginFillRow(Filler *filler, int y)
	{
	}
	internal unsafe static void EndFill(Filler *filler)
	{
	}
	internal unsafe static void FillPolygon(Filler *filler, IEnumerable<Point> polygon)
	{
		// A null polygon throws before the filler is touched.
		if (polygon == null)
		{
			throw new ArgumentNullException("polygon");
		}
		IEnumerator<Point> enumerator = polygon.GetEnumerator();
		try
		{
			while (enumerator.MoveNext())
			{
				Point current = enumerator.Current;
				Module1.ata((fz*)filler, current.X, current.Y);
			}
		}
		finally
		{
			if (enumerator != null)
			{
				enumerator.Dispose();
			}
		}
		// The Patch is reached through a GCHandle stored at offset 88. It is cleared only after
		// every vertex has gone to ata and before atb runs. An empty polygon still clears it and
		// calls atb.
		IntPtr intPtr = new IntPtr((int)(*(uint *)((int)filler + 88)));
		GCHandle gchandle = (GCHandle)intPtr;
		((Patch)gchandle.Target).Clear();
		Module1.atb((fz*)filler);
	}
	internal unsafe static void FillPolygon(Filler *filler, IEnumerable<PointF> polygon)
	{
		if (polygon == null)
		{
			throw new ArgumentNullException("polygon");
		}
		IEnumerator<PointF> enumerator = polygon.GetEnumerator();
		try
		{
			while (enumerator.MoveNext())
			{
				PointF current = enumerator.Current;
				Module1.ata((fz*)filler, current.X, current.Y);
			}
		}
		finally
		{
			if (enumerator != null)
			{
				enumerator.Dispose();
			}
		}
		IntPtr intPtr = new IntPtr((int)(*(uint *)((int)filler + 88)));
		GCHandle gchandle = (GCHandle)intPtr;
		((Patch)gchandle.Target).Clear();
		Module1.atb((fz*)filler);
	}
	internal unsafe static void FillPolygon(Filler *filler, IEnumerable<Altevan.ImageObjects.Point> polygon)
	{
		if (polygon == null)
		{
			throw new ArgumentNullException("polygon");
		}
		IEnumerator<Altevan.ImageObjects.Point> enumerator = polygon.GetEnumerator();
		try
		{
			while (enumerator.MoveNext())
			{
				Altevan.ImageObjects.Point current = enumerator.Current;
				Module1.ata((fz*)filler, current.x, current.y);
			}
		}
		finally
		{
			if (enumerator != null)
			{
				enumerator.Dispose();
			}
		}
		IntPtr intPtr = new IntPtr((int)(*(uint *)((int)filler + 88)));
		GCHandle gchandle = (GCHandle)intPtr;
		((Patch)gchandle.Target).Clear();
		Module1.atb((fz*)filler);
	}
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool AddFillSpan(Filler *filler, float x1, float x2, int y)
	{
		IntPtr intPtr = new IntPtr((int)(*(uint *)((int)filler + 88)));
		GCHandle gchandle = (GCHandle)intPtr;
		float left;
		float right = (float)Math.Floor((double)(x2 + 0.5f));
		// Both ends round half up: 2.5 gives 3 and -2.5 gives -2. The result is always true.
		left = (float)Math.Floor((double)(x1 + 0.5f));
		((Patch)gchandle.Target).AddContinueChord(y, (int)((double)left), (int)((double)right));
		return true;
	}
	internal unsafe static void DestroyLineOfFloats(Syn_LineOfFloats *line)
	{
		Module1.bqb((Syn_LineOfPixels *)((int)line + 28));
	}
	[DebuggerStepThrough]
	internal unsafe static void FreeHandle(ip *handleHolder)
	{
		IntPtr intPtr = new IntPtr((int)(*(uint *)handleHolder));
		GCHandle gchandle = (GCHandle)intPtr;
		// The slot is zeroed so it reads as freed. Calling this again on a zeroed slot throws,
		// because converting a zero IntPtr to GCHandle throws.
		gchandle.Free();
		*(int *)handleHolder = 0;
	}
	internal unsafe static void ReleaseStorage(std.it *holder)
	{
		Module1.delete((void *)(*(int *)holder));
	}
	internal unsafe static void ReleaseStorage(std.iu *holder)
	{
		Module1.delete((void *)(*(int *)holder));
	}
	internal unsafe static void PopBack(std.il *vector)
	{
		int last = *(int *)((int)vector + 16);
		// Entries are 56 bytes between the first pointer (offset 12) and the last pointer (offset
		// 16). An empty vector is left untouched, and otherwise only the last entry is destroyed
		// before the last pointer moves back.
		if ((last - *(int *)((int)vector + 12)) / 56 != 0)
		{
			std._Nonscalar_ptr_iterator_tag iteratorTag = new std._Nonscalar_ptr_iterator_tag();
			Module1.ayc((iq*)(last + -56), (iq*)last, (std.iy*)((int)vector + 8), iteratorTag);
			*(int *)((int)vector + 16) = *(int *)((int)vector + 16) + -56;
		}
	}
	internal unsafe static void Tidy(std.il *vector)
	{
		uint first = (uint)(*(uint *)((int)vector + 12));
		// Entries are destroyed before their storage is deleted. All three pointers are reset even
		// when nothing was allocated.
		if (first != 0u)
		{
			std._Nonscalar_ptr_iterator_tag iteratorTag = new std._Nonscalar_ptr_iterator_tag();
			Module1.ayc((iq*)first, (iq*)(*(uint *)((int)vector + 16)), (std.iy*)((int)vector + 8), iteratorTag);
			Module1.delete((void *)(*(uint *)((int)vector + 12)));
		}
		*(int *)((int)vector + 12) = 0;
		*(int *)((int)vector + 16) = 0;
		*(int *)((int)vector + 20) = 0;
	}
	internal unsafe static std.hz *Begin(std.iv *vector, std.hz *result)
	{
		int first = *(int *)((int)vector + 12);
		*(int *)result = 0;
		// The result is zeroed before the range check, so it carries no owner if the check reports
		// an invalid parameter.
		if ((uint)first > *(uint *)((int)vector + 16))
		{
			Module1._invalid_parameter_noinfo();
		}
		*(int *)result = *(int *)vector;
		*(int *)((int)result + 4) = first;
		return result;
	}
	internal unsafe static std.hz *End(std.iv *vector, std.hz *result)
	{
		int last = *(int *)((int)vector + 16);
		*(int *)result = 0;
		if (*(uint *)((int)vector + 12) > (uint)last)
		{
			Module1._invalid_parameter_noinfo();
		}
		*(int *)result = *(int *)vector;
		*(int *)((int)result + 4) = last;
		return result;
	}
	internal unsafe static std.ib.iterator *MakeHeadIterator(std.ib *tree, std.ib.iterator *result)
	{
		*(int *)((int)result + 4) = *(int *)((int)tree + 24);
		*(int *)result = *(int *)tree;
		return result;
	}
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IteratorsDiffer(std.hz *iterator, std.hz *_Right)
	{
		uint owner = (uint)(*(uint *)iterator);
		int hasOwner;
		if (owner == 0u)
		{
			hasOwner = 0;
		}
		else
		{
			hasOwner = 1;
		}
		// Both iterators must share the same non-null owner before their positions are compared.
		if ((byte)hasOwner == 0 || (int)owner != *(int *)_Right)
		{
			Module1._invalid_parameter_noinfo();
		}
		return *(int *)((int)iterator + 4) != *(int *)((int)_Right + 4);
	}
	internal unsafe static void ReleaseStorage(std.je *holder)
	{
		Module1.delete((void *)(*(int *)holder));
	}
	internal unsafe static void ReleaseStorage(std.ji *holder)
	{
		Module1.delete((void *)(*(int *)holder));
	}
	internal unsafe static void ReleaseStorage(std.jj *holder)
	{
		Module1.delete((void *)(*(int *)holder));
	}
	internal unsafe static void DestroyRange(std.il *vector, iq *_First, iq *_Last)
	{
		std._Nonscalar_ptr_iterator_tag iteratorTag = new std._Nonscalar_ptr_iterator_tag();
		Module1.ayc(_First, _Last, (std.iy*)((int)vector + 8), iteratorTag);
	}
	internal unsafe static void Deallocate(std.iy *allocator, iq *_Ptr, uint count)
	{
		// The count is ignored, and the whole block is freed through delete.
		Module1.delete((void *)_Ptr);
	}
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool AllocateCapacity(std.iv *vector, uint _Capacity)
	{
		*(int *)((int)vector + 12) = 0;
		*(int *)((int)vector + 16) = 0;
		*(int *)((int)vector + 20) = 0;
		if (_Capacity == 0u)
		{
			return false;
		}
		// This is the largest count whose size in bytes fits a uint: 536870911 * 8 = 4294967288.
		// Anything larger would wrap the end pointer computed below.
		if (536870911u < _Capacity)
		{
			Module1.avu();
		}
		int storage = (int)Module1.avw((std.jb*)((int)vector + 8), _Capacity);
		*(int *)((int)vector + 12) = storage;
		*(int *)((int)vector + 16) = storage;
		*(int *)((int)vector + 20) = (int)(_Capacity * 8u + (uint)storage);
		return true;
	}
	internal unsafe static void Tidy(std.iv *vector)
	{
		uint first = (uint)(*(uint *)((int)vector + 12));
		if (first != 0u)
		{
			Module1.delete((void *)first);
		}
		*(int *)((int)vector + 12) = 0;
		*(int *)((int)vector + 16) = 0;
		*(int *)((int)vector + 20) = 0;
	}
	internal unsafe static void PopBack(std.io *vector)
	{
		int last = *(int *)((int)vector + 16);
		// Masking with -4 tests for at least one whole 4-byte float. Floats need no destruction,
		// so only the last pointer moves.
		if ((last - *(int *)((int)vector + 12) & -4) != 0)
		{
			*(int *)((int)vector + 16) = last - 4;
		}
	}
	internal unsafe static void Deallocate(std.jf *allocator, float *_Ptr, uint count)
	{
		Module1.delete((void *)_Ptr);
	}
	internal unsafe static std.ii *DequeBegin(std.iw *deque, std.ii *result)
	{
		uint offset;
		uint first = (uint)(*(uint *)((int)deque + 24));
		offset = first;
		*(int *)result = 0;
		// Offset + size can only be smaller than offset when the sum wraps as an unsigned value.
		if (offset > (uint)(*(int *)((int)deque + 28) + (int)first))
		{
			Module1._invalid_parameter_noinfo();
		}
		*(int *)result = *(int *)deque;
		*(int *)((int)result + 4) = (int)offset;
		return result;
	}
	internal unsafe static int *NodeValue(std.jk._Node *_Pnode)
	{
		return (int *)((int)_Pnode + 12);
	}
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool LessThan(std.ig *comparer, int *_Left, int *_Right)
	{
		// The comparison is strict, so equal keys are not less than each other.
		return *_Left < *_Right;
	}
	internal unsafe static std.ib.const_iterator *Advance(std.ib.const_iterator *iterator)
	{
		Module1.aws(iterator);
		return iterator;
	}
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IteratorsEqual(std.ib.const_iterator *iterator, std.ib.const_iterator *_Right)
	{
		uint owner = (uint)(*(uint *)iterator);
		int hasOwner;
		if (owner == 0u)
		{
			hasOwner = 0;
		}
		else
		{
			hasOwner = 1;
		}
		if ((byte)hasOwner == 0 || (int)owner != *(int *)_Right)
		{
			Module1._invalid_parameter_noinfo();
		}
		return *(int *)((int)iterator + 4) == *(int *)((int)_Right + 4);
	}
	internal unsafe static std.jk._Node *IteratorNode(std.ib.const_iterator *iterator)
	{
		return (std.jk._Node*)(*(uint *)((int)iterator + 4));
	}
	internal unsafe static void Deallocate(std.jb *allocator, std.ih *_Ptr, uint count)
	{
		Module1.delete(_Ptr);
	}
	internal unsafe static float *FillFloats(std.io *vector, float *_Ptr, uint _Count, float *_Val)
	{
		float* target = _Ptr;
		uint remaining = _Count;
		if (0u < _Count)
		{
			do
			{
				*target = *_Val;
				remaining -= 1u;
				target++;
			}
			while (remaining > 0u);
		}
		// The end pointer is returned even when _Count is zero. Every slot receives the same
		// *_Val.
		return _Ptr + _Count;
	}
	internal unsafe static void DequePopBack(std.iw *deque)
	{
		// Only the size shrinks. The front offset is reset once the deque is empty.
		uint size = (uint)(*(uint *)((int)deque + 28));
		if (size != 0u)
		{
			uint remaining = size - 1u;
			*(int *)((int)deque + 28) = (int)remaining;
			if (remaining == 0u)
			{
				*(int *)((int)deque + 24) = 0;
			}
		}
	}
	internal unsafe static sbyte *NodeIsNil(std.jk._Node *_Pnode)
	{
		return (sbyte*)((int)_Pnode + 41);
	}
	/// <summary>
	/// Node layout: left at 0, parent at 4, right at 8, value at 12, color at 40, nil flag at 41.
	/// </summary>
	internal unsafe static std.jk._Node **NodeLeft(std.jk._Node *_Pnode)
	{
		return (std.jk._Node**)_Pnode;
	}
	internal unsafe static std.jk._Node **NodeParent(std.jk._Node *_Pnode)
	{
		return (std.jk._Node**)((int)_Pnode + 4);
	}
	internal unsafe static std.jk._Node **NodeRight(std.jk._Node *_Pnode)
	{
		return (std.jk._Node**)((int)_Pnode + 8);
	}
	internal unsafe static std.jk._Node **Rightmost(std.ib *tree)
	{
		// The head node pointer lives at tree+24. The head's right slot is read here, and the
		// head's parent slot is read as Root.
		return (std.jk._Node**)((*(uint *)((int)tree + 24)) + 8u);
	}
	internal unsafe static int *KeyOf(std.ix *_Val)
	{
		return (int *)_Val;
	}
	internal unsafe static void Deallocate(std.jo *allocator, std.jk._Node *_Ptr, uint count)
	{
		Module1.delete(_Ptr);
	}
	internal unsafe static std.ib.const_iterator *StepBack(std.ib.const_iterator *iterator)
	{
		Module1.axf(iterator);
		return iterator;
	}
	internal unsafe static sbyte *NodeColor(std.jk._Node *_Pnode)
	{
		return (sbyte*)((int)_Pnode + 40);
	}
	internal unsafe static std.jk._Node **Root(std.ib *tree)
	{
		return (std.jk._Node**)((*(uint *)((int)tree + 24)) + 4u);
	}
	internal unsafe static std.ie *DequeBegin(std.iw *deque, std.ie *result)
	{
		uint offset;
		uint first = (uint)(*(uint *)((int)deque + 24));
		offset = first;
		*(int *)result = 0;
		if (offset > (uint)(*(int *)((int)deque + 28) + (int)first))
		{
			Module1._invalid_parameter_noinfo();
		}
		*(int *)result = *(int *)deque;
		*(int *)((int)result + 4) = (int)offset;
		return result;
	}
	internal unsafe static std.ie *DequeEnd(std.iw *deque, std.ie *result)
	{
		uint offset;
		uint first = (uint)(*(uint *)((int)deque + 24));
		offset = (uint)(*(int *)((int)deque + 28)) + first;
		*(int *)result = 0;
		if (first > offset)
		{
			Module1._invalid_parameter_noinfo();
		}
		*(int *)result = *(int *)deque;
		*(int *)((int)result + 4) = (int)offset;
		return result;
	}
	internal unsafe static void DestroyNodeValue(std.jo *allocator, std.jk._Node *_Ptr)
	{
		Module1.aun((std.ix*)((int)_Ptr + 12));
	}
	internal unsafe static hx** CopyPointers(hx **_First, hx **_Last, hx **_Dest, std.jm *_Al)
	{
		int byteCount;
		uint count = (uint)((int)_Last - (int)_First >> 2);
		byteCount = (int)count * 4;
		int end = byteCount + (int)_Dest;
		if (count > 0u)
		{
			Module1.memmove_s(_Dest, (uint)byteCount, _First, (uint)byteCount);
		}
		return (hx**)end;
	}
	internal unsafe static float *CopyFloats(std.io *vector, float *_First, float *_Last, float *_Ptr)
	{
		int byteCount;
		uint count = (uint)((int)_Last - (int)_First >> 2);
		byteCount = (int)count * 4;
		int end = byteCount + (int)_Ptr;
		if (count > 0u)
		{
			Module1.memmove_s(_Ptr, (uint)byteCount, _First, (uint)byteCount);
		}
		return (float*)end;
	}
	internal unsafe static float *CopyFloatsBackward(float *_First, float *_Last, float *_Dest)
	{
		int byteCount;
		int count = (int)((int)_Last - (int)_First >> 2);
		byteCount = count * 4;
		float* start = (float*)((int)_Dest - byteCount);
		if (count > 0)
		{
			Module1.memmove_s(start, (uint)byteCount, _First, (uint)byteCount);
		}
		return start;
	}
	internal unsafe static void InsertRange(std.iw *deque, std.ie _Where, std.ie _First, std.ie _Last)
	{
		std.input_iterator_tag iteratorTag = new std.input_iterator_tag();
		Module1.ayh(deque, _Where, _First, _Last, iteratorTag);
	}
	internal unsafe static void ConstructEntry(std.iy *allocator, iq *_Ptr, iq *_Val)
	{
		iq* target = _Ptr;
		void* memory = (void*)_Ptr;
		bool constructed = false;
		try
		{
			// A null _Ptr skips construction but still counts as constructed. The delete in the
			// finally block runs only if awt throws.
			if (_Ptr != null)
			{
				Module1.awt(_Ptr, _Val);
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				Module1.delete((void *)target, memory);
			}
		}
	}
	internal unsafe static void DequePopFront(std.iw *deque)
	{
		uint size = (uint)(*(uint *)((int)deque + 28));
		if (size != 0u)
		{
			*(int *)((int)deque + 24) = (int)(*(uint *)((int)deque + 24)) + 1;
			uint offset = (uint)(*(uint *)((int)deque + 24));
			// The front offset wraps to 0 once it reaches twice the value stored at offset 20. For
			// example, with 4 stored there, offsets run 0 to 7.
			if ((uint)(*(int *)((int)deque + 20) << 1) <= offset)
			{
				*(int *)((int)deque + 24) = 0;
			}
			uint remaining = size - 1u;
			*(int *)((int)deque + 28) = (int)remaining;
			// An emptied deque always restarts at offset 0, whatever the wrap did.
			if (remaining == 0u)
			{
				*(int *)((int)deque + 24) = 0;
			}
		}
	}
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IteratorsDiffer(std.ie *iterator, std.ie *_Right)
	{
		uint owner = (uint)(*(uint *)iterator);
		int hasOwner;
		if (owner == 0u)
		{
			hasOwner = 0;
		}
		else
		{
			hasOwner = 1;
		}
		if ((byte)hasOwner == 0 || (int)owner != *(int *)_Right)
		{
			Module1._invalid_parameter_noinfo();
		}
		return *(int *)((int)iterator + 4) != *(int *)((int)_Right + 4);
	}
	internal unsafe static void ReleaseStorageIfAllocated(std.jp *holder)
	{
		// A null holder is skipped, so repeated calls after clearing are harmless.
		uint storage = (uint)(*(uint *)holder);
		if (storage != 0u)
		{
			Module1.delete((void *)storage);
		}
	}
	internal unsafe static void DestroyStructuringElement(Syn_StructuringElement *element)
	{
		Module1.bac((Syn_2DStructuringElement*)((int)element + 4));
	}
	internal unsafe static int QueryInterface(XmlPropertyBag *bag, _GUID *interfaceId, void **result)
	{
		// This is E_NOINTERFACE for every request, and result is never written.
		return -2147467262;
	}
	internal unsafe static uint AddRef(XmlPropertyBag *bag)
	{
		// No count is kept, so Release never frees the bag.
		return 1u;
	}
	internal unsafe static uint Release(XmlPropertyBag *bag)
	{
		return 1u;
	}
	[DebuggerStepThrough]
	internal unsafe static void FreeHandle(jw *handleHolder)
	{
		IntPtr intPtr = new IntPtr((int)(*(uint *)handleHolder));
		GCHandle gchandle = (GCHandle)intPtr;
		gchandle.Free();
		*(int *)handleHolder = 0;
	}
	[DebuggerStepThrough]
	internal unsafe static void FreeHandle(jx *handleHolder)
	{
		IntPtr intPtr = new IntPtr((int)(*(uint *)handleHolder));
		GCHandle gchandle = (GCHandle)intPtr;
		gchandle.Free();
		*(int *)handleHolder = 0;
	}
	internal unsafe static void DeleteGdiObject(WTL.dp *handle)
	{
		uint gdiObject = (uint)(*(uint *)handle);
		// The slot is cleared only when DeleteObject reports success. On failure the handle stays
		// in place.
		if (gdiObject != 0u && Module1.DeleteObject((void *)gdiObject) != 0)
		{
			*(int *)handle = 0;
		}
	}
}
