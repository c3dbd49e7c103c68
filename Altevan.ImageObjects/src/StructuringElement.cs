/*
 * Wraps a native structuring element made of a hit set and a miss set of vectors, with public
 * setters and internal getters routed through SetVectors and GetVectors by HitOrMissTypes. The
 * Image setters keep both the source and this object alive until the native call returns, and the
 * Vectors setters keep this object alive. IsEmpty and GetExtent read both sets together. Native
 * access goes through m_pObject, whose interface pointer COMObject exposes.
 */
namespace Altevan.ImageObjects
{
    using System;

    public partial class StructuringElement : IDisposable
    {
        private unsafe ATL.CIOStructuringElement* m_pObject;

        private void DisposeAndSuppressFinalize()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        public void SetMisses(Image source)
        {
            this.SetVectors(HitOrMissTypes.Miss, source);
            // Without this the source Image could be finalized, and its native memory freed, while
            // SetVectors is still using it.
            GC.KeepAlive(source);
            GC.KeepAlive(this);
        }

        public void SetMisses(Vectors source)
        {
            this.SetVectors(HitOrMissTypes.Miss, source);
            GC.KeepAlive(this);
        }

        public void SetHits(Image source)
        {
            this.SetVectors(HitOrMissTypes.Hit, source);
            GC.KeepAlive(source);
            GC.KeepAlive(this);
        }

        public void SetHits(Vectors source)
        {
            this.SetVectors(HitOrMissTypes.Hit, source);
            GC.KeepAlive(this);
        }

        public bool IsEmpty
        {
            get
            {
                // An element with only hits, or only misses, is not empty.
                return ((this.GetCount(HitOrMissTypes.Miss) == 0) && (this.GetCount(HitOrMissTypes.Hit) == 0));
            }
        }

        unsafe internal IIOStructuringElement* COMObject()
        {
            if (this.m_pObject == null)
            {
                return null;
            }
            // The interface pointer lies one pointer past the start of the native object; null is
            // returned when no native object is held.
            return (IIOStructuringElement*) ((byte*) this.m_pObject + IntPtr.Size);
        }

        internal void GetMisses(Vectors vectors)
        {
            this.GetVectors(HitOrMissTypes.Miss, vectors);
        }

        internal void GetHits(Vectors vectors)
        {
            this.GetVectors(HitOrMissTypes.Hit, vectors);
        }

        unsafe internal void GetExtent(NativeVector* min, NativeVector* max, int* initialise)
        {
            // Both calls share the same min, max and initialise storage, so the extent covers hits
            // and misses together; the pointers and m_pObject are dereferenced without null
            // checks, so callers must supply valid storage.
            this.m_pObject->ExtremeElements(ref *min, ref *max, HitOrMissTypes.Hit, ref *initialise);
            this.m_pObject->ExtremeElements(ref *min, ref *max, HitOrMissTypes.Miss, ref *initialise);
        }

        unsafe internal void SetFromStructuringElement(StructuringElementKernels* ses, int kernel)
        {
            // Hands the kernel index and the caller's kernel table straight to the native object,
            // which must already exist.
            this.m_pObject->put_AsStructuringElement(kernel, ref *ses);
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
