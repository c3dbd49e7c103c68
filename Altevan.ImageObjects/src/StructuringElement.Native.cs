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
        internal unsafe void SetVectors(HitOrMissTypes which, Image source)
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

        internal unsafe void SetVectors(HitOrMissTypes which, Vectors source)
        {
            NativeVector[] vectors = new NativeVector[source.Count];
            fixed (NativeVector* p = vectors)
            {
                for (int i = 0; i < vectors.Length; i++)
                {
                    source[i].CopyTo(p + i);
                }
                this.m_pObject->Set(which, p, vectors.Length);
            }
        }

        internal unsafe int GetCount(HitOrMissTypes which)
        {
            return this.m_pObject->Count(which);
        }

        /// <summary>
        /// Replaces the contents of vectors with copies of this element's hits or misses.
        /// </summary>
        internal unsafe void GetVectors(HitOrMissTypes which, Vectors vectors)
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
            this.m_pObject->Reflect(HitOrMissTypes.Hit);
            this.m_pObject->Reflect(HitOrMissTypes.Miss);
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
            this.m_pObject->Set(HitOrMissTypes.Hit, source->Vectors(HitOrMissTypes.Hit), source->Count(HitOrMissTypes.Hit));
            this.m_pObject->Set(HitOrMissTypes.Miss, source->Vectors(HitOrMissTypes.Miss), source->Count(HitOrMissTypes.Miss));
            GC.KeepAlive(other);
        }

        protected virtual unsafe void Dispose(bool disposing)
        {
            ATL.CIOStructuringElement.Delete(this.m_pObject);
            this.m_pObject = null;
        }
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
    /// Pointee of StructuringElement.COMObject, the native interface (not Altevan.IOLib's managed one).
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
                p->Set(HitOrMissTypes.Hit, null, 0);
                p->Set(HitOrMissTypes.Miss, null, 0);
                Marshal.FreeHGlobal((IntPtr)p);
            }

            internal int Count(HitOrMissTypes which)
            {
                return which == HitOrMissTypes.Hit ? m_hitCount : m_missCount;
            }

            internal NativeVector* Vectors(HitOrMissTypes which)
            {
                return which == HitOrMissTypes.Hit ? m_hits : m_misses;
            }

            /// <summary>
            /// Replaces one set with a copy of count vectors (which may be this set's own).
            /// </summary>
            internal void Set(HitOrMissTypes which, NativeVector* vectors, int count)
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
                if (which == HitOrMissTypes.Hit)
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

            internal void Reflect(HitOrMissTypes which)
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
            internal void ExtremeElements(ref NativeVector min, ref NativeVector max, HitOrMissTypes which, ref int initialise)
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
                Set(HitOrMissTypes.Hit, source->m_hits, source->m_hitCount);
                Set(HitOrMissTypes.Miss, source->m_misses, source->m_missCount);
            }
        }
    }
}
