// Native layer of Image.
// Small structs in native memory (Marshal.AllocHGlobal / FreeHGlobal) with only the members Image uses.
using System;
using System.Runtime.InteropServices;

namespace Altevan.ImageObjects
{
    /// <summary>
    /// Interface pointees: each starts with its interface table.
    /// </summary>
    internal unsafe struct IUnknown
    {
        public void* lpVtbl;
    }

    internal unsafe struct IDispatch
    {
        public void* lpVtbl;
    }

    internal unsafe struct IIOImage
    {
        public void* lpVtbl;
    }

    /// <summary>
    /// The image data: pixel type, the sizes of the X, Y, Z, T and B axes, and the pixels, X varying
    /// fastest and B slowest. PixelNone, sizes 0 and no pixels when the image is not created.
    /// </summary>
    internal unsafe struct DIOImage
    {
        public PixelTypes m_pixelType;
        public fixed int m_size[5];
        public byte* m_pixels;

        public void Free()
        {
            if (null != m_pixels)
                Marshal.FreeHGlobal((IntPtr)m_pixels);
            m_pixels = null;
            m_pixelType = PixelTypes.PixelNone;
            for (int i = 0; i < 5; i++)
                m_size[i] = 0;
        }
    }

    internal struct CImageProperties
    {
        public long m_lastChangedTicks;

        public void SetLastChangedToNow()
        {
            m_lastChangedTicks = DateTime.UtcNow.Ticks;
        }
    }

    /// <summary>
    /// Joins a managed Image (weak handle, so an undisposed Image can still be finalized) to the
    /// native image object, holding one reference on it.
    /// </summary>
    internal unsafe struct CIOImageWrapper
    {
        public GCHandle m_this;
        public ATL.CIOImage* m_pRealImageObject;
        public CImageProperties* m_pImageProperties;

        public CIOImageWrapper* CIOImageWrapperFromCIOImage(Image image, ATL.CIOImage* pImage)
        {
            m_this = GCHandle.Alloc(image, GCHandleType.Weak);
            m_pRealImageObject = pImage;
            m_pImageProperties = null;
            if (null != pImage)
            {
                m_pImageProperties = &pImage->m_properties;
                pImage->m_refs++;
            }
            fixed (CIOImageWrapper* self = &this)
                return self;
        }

        public void Clear()
        {
            if (m_this.IsAllocated)
                m_this.Free();
            ATL.CIOImage* pImage = m_pRealImageObject;
            m_pRealImageObject = null;
            m_pImageProperties = null;
            if (null != pImage)
            {
                fixed (CIOImageWrapper* self = &this)
                    if (pImage->m_pImage == self)
                        pImage->m_pImage = null;
                pImage->Release();
            }
        }
    }

    /// <summary>
    /// A native line of floats: count elements of width floats each.
    /// </summary>
    internal unsafe struct LineOfFloats
    {
        public int m_count;
        public int m_width;
        public float* m_data;

        public LineOfFloats* LineOfFloatsFromCount(int count, int width)
        {
            m_count = count;
            m_width = width;
            m_data = (float*)NativeMethods.New((uint)(count * width * sizeof(float)));
            fixed (LineOfFloats* self = &this)
                return self;
        }

        public float* ElementAt(int i)
        {
            return m_data + i * m_width;
        }

        /// <summary>
        /// Frees the floats; the owner then deletes the line itself.
        /// </summary>
        public void Clear()
        {
            NativeMethods.Delete(m_data);
            m_data = null;
        }
    }
}

namespace Altevan.ImageObjects.ATL
{
    /// <summary>
    /// The native image object: the image data first (so a DIOImage* is a CIOImage*), then its
    /// interface sub-object, the back pointer to the wrapper of the Image that owns it, its
    /// properties and its reference count.
    /// </summary>
    internal unsafe struct CIOImage
    {
        public DIOImage m_image;
        public IIOImage m_Unk;
        public CIOImageWrapper* m_pImage;
        public CImageProperties m_properties;
        public int m_refs;

        /// <summary>
        /// The interface table of this layer's image objects; IImageObjectFromIUnknown knows them by it.
        /// </summary>
        internal static readonly IntPtr s_vtbl = Marshal.AllocHGlobal(IntPtr.Size);

        public static CIOImage* New()
        {
            CIOImage* p = (CIOImage*)NativeMethods.New((uint)sizeof(CIOImage));
            *p = default(CIOImage);
            p->m_Unk.lpVtbl = (void*)s_vtbl;
            return p;
        }

        public void Release()
        {
            if (0 == --m_refs)
            {
                m_image.Free();
                fixed (CIOImage* self = &this)
                    NativeMethods.Delete(self);
            }
        }
    }
}
