namespace Altevan.ImageObjects
{
    using System;

    public partial class Histogram : IDisposable
    {
        private unsafe ATL.CIOHistogram* m_pObject;

        private void DisposeAndSuppressFinalize()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// Reads or writes the count stored at the given index.
        /// </summary>
        public int this[int index]
        {
            get
            {
                return GetCount(index);
            }
            set
            {
                SetCount(index, value);
            }
        }

        /// <summary>
        /// The interface pointer lies one pointer (the vtable) into the native object, so the address is offset
        /// rather than reinterpreted; a disposed or unset object gives null.
        /// </summary>
        unsafe internal IIOHistogram* COMObject()
        {
            if (this.m_pObject == null)
            {
                return null;
            }
            return (IIOHistogram*) ((byte*) this.m_pObject + IntPtr.Size);
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
