namespace Altevan.ImageObjects
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The other half of StructuringElement: the hit and miss vectors live in a native
    /// CIOStructuringElement.
    /// </summary>
    public partial class StructuringElement
    {
        public unsafe StructuringElement()
        {
            this.m_pObject = ATL.CIOStructuringElement.New();
        }

        ~StructuringElement()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// Every non-zero pixel of source gives one vector, its position relative to the image
        /// centre (size / 2 on each axis, so a 3x3 image has its origin at (1,1)).
        /// </summary>
        internal unsafe void SetVectors(Syn_HitOrMiss which, Image source)
        {
            List<NativeVector> found = new List<NativeVector>();
            int cx = source.SizeX / 2, cy = source.SizeY / 2, cz = source.SizeZ / 2, ct = source.SizeT / 2, cb = source.SizeB / 2;
            for (int b = 0; b < source.SizeB; b++)
                for (int t = 0; t < source.SizeT; t++)
                    for (int z = 0; z < source.SizeZ; z++)
                        for (int y = 0; y < source.SizeY; y++)
                            for (int x = 0; x < source.SizeX; x++)
                            {
                                if (source.get_Pixel(x, y, z, t, b) != 0.0)
                                {
                                    NativeVector v = new NativeVector();
                                    v.x = x - cx;
                                    v.y = y - cy;
                                    v.z = z - cz;
                                    v.t = t - ct;
                                    v.b = b - cb;
                                    found.Add(v);
                                }
                            }
            NativeVector[] vectors = found.ToArray();
            fixed (NativeVector* p = vectors)
            {
                this.m_pObject->Set(which, p, vectors.Length);
            }
        }

        internal unsafe void SetVectors(Syn_HitOrMiss which, Vectors source)
        {
            NativeVector[] vectors = new NativeVector[source.Count];
            fixed (NativeVector* p = vectors)
            {
                for (int i = 0; i < vectors.Length; i++)
                {
                    source[i].op_Implicit(p + i);
                }
                this.m_pObject->Set(which, p, vectors.Length);
            }
        }

        internal unsafe int GetCount(Syn_HitOrMiss which)
        {
            return this.m_pObject->Count(which);
        }

        /// <summary>
        /// Replaces the contents of vectors with copies of this element's hits or misses.
        /// </summary>
        internal unsafe void GetVectors(Syn_HitOrMiss which, Vectors vectors)
        {
            vectors.Clear();
            NativeVector* p = this.m_pObject->Vectors(which);
            for (int i = 0; i < this.m_pObject->Count(which); i++)
            {
                vectors.Add(new Vector(p + i));
            }
        }

        /// <summary>
        /// Reflects every hit and miss through the origin (v becomes -v).
        /// </summary>
        public unsafe void Reflect()
        {
            this.m_pObject->Reflect(Syn_HitOrMiss.SYNSES_FILTER_HIT);
            this.m_pObject->Reflect(Syn_HitOrMiss.SYNSES_FILTER_MISS);
        }

        /// <summary>
        /// Swaps the hits and the misses.
        /// </summary>
        public unsafe void Dual()
        {
            this.m_pObject->Dual();
        }

        public unsafe void Copy(StructuringElement other)
        {
            ATL.CIOStructuringElement* source = other.m_pObject;
            this.m_pObject->Set(Syn_HitOrMiss.SYNSES_FILTER_HIT, source->Vectors(Syn_HitOrMiss.SYNSES_FILTER_HIT), source->Count(Syn_HitOrMiss.SYNSES_FILTER_HIT));
            this.m_pObject->Set(Syn_HitOrMiss.SYNSES_FILTER_MISS, source->Vectors(Syn_HitOrMiss.SYNSES_FILTER_MISS), source->Count(Syn_HitOrMiss.SYNSES_FILTER_MISS));
            GC.KeepAlive(other);
        }

        protected virtual unsafe void Dispose(bool disposing)
        {
            ATL.CIOStructuringElement.Delete(this.m_pObject);
            this.m_pObject = null;
        }
    }

    /// <summary>
    /// Which vector set of a structuring element (001's HitOrMissConstants: ioMiss 0, ioHit 1).
    /// </summary>
    internal enum Syn_HitOrMiss
    {
        SYNSES_FILTER_MISS = 0,
        SYNSES_FILTER_HIT = 1
    }

    /// <summary>
    /// A native structuring element of several kernels (e.g. the rotations of a predefined one);
    /// StructuringElement.SetFromStructuringElement takes one of them.
    /// </summary>
    internal unsafe struct StructuringElementKernels
    {
        internal ATL.CIOStructuringElement* m_kernels;
        internal int m_count;
    }

    /// <summary>
    /// Pointee of StructuringElement.COMObject, the native interface (not 001's managed one).
    /// </summary>
    internal struct IIOStructuringElement
    {
    }

    namespace ATL
    {
        /// <summary>
        /// Native store of StructuringElement: a vtable slot (the interface follows one pointer
        /// in, see StructuringElement.COMObject) and the hit and miss vectors.
        /// </summary>
        internal unsafe struct CIOStructuringElement
        {
            private IntPtr m_vtable;
            private NativeVector* m_hits;
            private int m_hitCount;
            private NativeVector* m_misses;
            private int m_missCount;

            internal static CIOStructuringElement* New()
            {
                CIOStructuringElement* p = (CIOStructuringElement*)Marshal.AllocHGlobal(sizeof(CIOStructuringElement));
                *p = new CIOStructuringElement();
                return p;
            }

            internal static void Delete(CIOStructuringElement* p)
            {
                if (p == null)
                    return;
                p->Set(Syn_HitOrMiss.SYNSES_FILTER_HIT, null, 0);
                p->Set(Syn_HitOrMiss.SYNSES_FILTER_MISS, null, 0);
                Marshal.FreeHGlobal((IntPtr)p);
            }

            internal int Count(Syn_HitOrMiss which)
            {
                return which == Syn_HitOrMiss.SYNSES_FILTER_HIT ? m_hitCount : m_missCount;
            }

            internal NativeVector* Vectors(Syn_HitOrMiss which)
            {
                return which == Syn_HitOrMiss.SYNSES_FILTER_HIT ? m_hits : m_misses;
            }

            /// <summary>
            /// Replaces one set with a copy of count vectors (which may be this set's own).
            /// </summary>
            internal void Set(Syn_HitOrMiss which, NativeVector* vectors, int count)
            {
                NativeVector* copy = null;
                if (count > 0)
                {
                    copy = (NativeVector*)Marshal.AllocHGlobal(count * sizeof(NativeVector));
                    for (int i = 0; i < count; i++)
                        copy[i] = vectors[i];
                }
                NativeVector* old = Vectors(which);
                if (old != null)
                    Marshal.FreeHGlobal((IntPtr)old);
                if (which == Syn_HitOrMiss.SYNSES_FILTER_HIT)
                {
                    m_hits = copy;
                    m_hitCount = count;
                }
                else
                {
                    m_misses = copy;
                    m_missCount = count;
                }
            }

            internal void Reflect(Syn_HitOrMiss which)
            {
                NativeVector* p = Vectors(which);
                for (int i = 0; i < Count(which); i++)
                {
                    p[i].x = -p[i].x;
                    p[i].y = -p[i].y;
                    p[i].z = -p[i].z;
                    p[i].t = -p[i].t;
                    p[i].b = -p[i].b;
                }
            }

            internal void Dual()
            {
                NativeVector* hits = m_hits;
                int hitCount = m_hitCount;
                m_hits = m_misses;
                m_hitCount = m_missCount;
                m_misses = hits;
                m_missCount = hitCount;
            }

            /// <summary>
            /// Widens min and max to the set's vectors, component by component; while initialise is
            /// non-zero the first vector found sets both and initialise is cleared.
            /// </summary>
            internal void ExtremeElements(ref NativeVector min, ref NativeVector max, Syn_HitOrMiss which, ref int initialise)
            {
                NativeVector* p = Vectors(which);
                for (int i = 0; i < Count(which); i++)
                {
                    if (initialise != 0)
                    {
                        min = p[i];
                        max = p[i];
                        initialise = 0;
                    }
                    min.x = Math.Min(min.x, p[i].x);
                    min.y = Math.Min(min.y, p[i].y);
                    min.z = Math.Min(min.z, p[i].z);
                    min.t = Math.Min(min.t, p[i].t);
                    min.b = Math.Min(min.b, p[i].b);
                    max.x = Math.Max(max.x, p[i].x);
                    max.y = Math.Max(max.y, p[i].y);
                    max.z = Math.Max(max.z, p[i].z);
                    max.t = Math.Max(max.t, p[i].t);
                    max.b = Math.Max(max.b, p[i].b);
                }
            }

            internal void put_AsStructuringElement(int kernel, ref StructuringElementKernels ses)
            {
                CIOStructuringElement* source = ses.m_kernels + kernel;
                Set(Syn_HitOrMiss.SYNSES_FILTER_HIT, source->m_hits, source->m_hitCount);
                Set(Syn_HitOrMiss.SYNSES_FILTER_MISS, source->m_misses, source->m_missCount);
            }
        }
    }
}
