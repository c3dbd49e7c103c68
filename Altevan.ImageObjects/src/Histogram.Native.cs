namespace Altevan.ImageObjects
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The other half of Histogram: the counts live in a native CIOHistogram.
    /// </summary>
    public partial class Histogram
    {
        public unsafe Histogram()
        {
            this.m_pObject = ATL.CIOHistogram.New();
        }

        ~Histogram()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// An index that was never set counts 0.
        /// </summary>
        public unsafe int GetCount(int index)
        {
            if (index < 0 || index >= this.m_pObject->m_size)
            {
                return 0;
            }
            return this.m_pObject->m_counts[index];
        }

        /// <summary>
        /// The table grows to hold the index; indexes start at 0.
        /// </summary>
        public unsafe void SetCount(int index, int count)
        {
            if (index < 0)
            {
                throw new ArgumentOutOfRangeException("index");
            }
            this.m_pObject->Grow(index + 1);
            this.m_pObject->m_counts[index] = count;
        }

        protected virtual unsafe void Dispose(bool disposing)
        {
            ATL.CIOHistogram.Delete(this.m_pObject);
            this.m_pObject = null;
        }
    }

    /// <summary>
    /// Pointee of Histogram.COMObject, the native interface (not Altevan.IOLib's managed one).
    /// </summary>
    internal struct IIOHistogram
    {
    }

    namespace ATL
    {
        /// <summary>
        /// Native store of Histogram: a vtable slot (the interface follows one pointer in, see
        /// Histogram.COMObject) and the table of counts.
        /// </summary>
        internal unsafe struct CIOHistogram
        {
            private IntPtr m_vtable;
            internal int* m_counts;
            internal int m_size;

            internal static CIOHistogram* New()
            {
                CIOHistogram* p = (CIOHistogram*)Marshal.AllocHGlobal(sizeof(CIOHistogram));
                *p = new CIOHistogram();
                return p;
            }

            internal static void Delete(CIOHistogram* p)
            {
                if (p == null)
                {
                    return;
                }
                if (p->m_counts != null)
                {
                    Marshal.FreeHGlobal((IntPtr)p->m_counts);
                }
                Marshal.FreeHGlobal((IntPtr)p);
            }

            internal void Grow(int size)
            {
                if (size <= m_size)
                {
                    return;
                }
                m_counts = (int*)(m_counts == null ? Marshal.AllocHGlobal(size * sizeof(int)) : Marshal.ReAllocHGlobal((IntPtr)m_counts, (IntPtr)(size * sizeof(int))));
                for (int i = m_size; i < size; i++)
                {
                    m_counts[i] = 0;
                }
                m_size = size;
            }
        }
    }
}
