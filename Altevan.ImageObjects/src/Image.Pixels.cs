using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Altevan.ImageObjects
{
    // The other half of Image: the image's sizes, pixel type and pixels live in its native image
    // object (Image.Native.cs).
    unsafe public
    partial class Image
    {
        ~Image()
        {
            Dispose(false);
        }

        /// <summary>
        /// Restores the sizes, pixel type and pixels written by GetObjectData.
        /// </summary>
        protected Image(SerializationInfo info, StreamingContext context)
        {
            CreateCOMObject();
            PixelTypes pixelType = (PixelTypes)info.GetInt32("PixelType");
            if (PixelTypes.PixelNone != pixelType)
            {
                int[] size = (int[])info.GetValue("Size", typeof(int[]));
                byte[] pixels = (byte[])info.GetValue("Pixels", typeof(byte[]));
                Create(size[0], size[1], size[2], size[3], size[4], pixelType);
                Marshal.Copy(pixels, 0, (IntPtr)Data()->m_pixels, pixels.Length);
            }
        }

        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            DIOImage* image = Data();
            info.AddValue("PixelType", (int)image->m_pixelType);
            if (null != image->m_pixels)
            {
                int[] size = new int[5];
                for (int i = 0; i < 5; i++)
                    size[i] = image->m_size[i];
                byte[] pixels = new byte[PixelCount(image) * PixelSize(image->m_pixelType)];
                Marshal.Copy((IntPtr)image->m_pixels, pixels, 0, pixels.Length);
                info.AddValue("Size", size);
                info.AddValue("Pixels", pixels);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Builds a native image object, not yet created, and this Image's wrapper on it.
        /// </summary>
        private void CreateCOMObject()
        {
            Initialize();
            ATL.CIOImage* pImage = ATL.CIOImage.New();
            CIOImageWrapper* pGCer = (CIOImageWrapper*)NativeMethods.New((uint)sizeof(CIOImageWrapper));
            m_pObject = pGCer->CIOImageWrapperFromCIOImage(this, pImage);
            pImage->m_pImage = m_pObject;
        }

        /// <summary>
        /// The image object whose interface sub-object punk points at; null when punk is null or is
        /// not one of this layer's images.
        /// </summary>
        internal static DIOImage* IImageObjectFromIUnknown(IUnknown* punk)
        {
            if (null == punk || punk->lpVtbl != (void*)ATL.CIOImage.s_vtbl)
                return null;
            return (DIOImage*)((byte*)punk - sizeof(DIOImage));
        }

        /// <summary>
        /// Finalization of an Image that was not disposed: when the FinalizationLogger is a TextWriter
        /// and the creation details were recorded, they are written to it; then the native object is freed.
        /// </summary>
        private void FinalizeImage()
        {
            System.IO.TextWriter log = s_finalizationLogger as System.IO.TextWriter;
            if (null != log && 0 == m_disposed && null != m_instantiationStackTrace)
                log.WriteLine("Image not disposed, created on thread {0} at {1:o}:{2}{3}", m_instantiationThreadID, m_instantiationTime, Environment.NewLine, m_instantiationStackTrace);
            Cleanup();
        }

        private DIOImage* Data()
        {
            if (null == m_pObject)
                throw new ObjectDisposedException("Image");
            return (DIOImage*)m_pObject->m_pRealImageObject;
        }

        public bool IsCreated
        {
            get
            {
                DIOImage* image = (null != m_pObject) ? (DIOImage*)m_pObject->m_pRealImageObject : null;
                return null != image && null != image->m_pixels;
            }
        }

        /// <summary>
        /// PixelNone when the image is not created.
        /// </summary>
        public PixelTypes PixelType
        {
            get
            {
                PixelTypes pixelType = Data()->m_pixelType;
                GC.KeepAlive(this);
                return pixelType;
            }
        }

        /// <summary>
        /// The size along an axis; 0 when the image is not created.
        /// </summary>
        public int this[Axes axis]
        {
            get
            {
                if (axis < Axes.X || axis > Axes.B)
                    throw new ArgumentOutOfRangeException("axis");
                int size = Data()->m_size[(int)axis];
                GC.KeepAlive(this);
                return size;
            }
        }

        /// <summary>
        /// Creates the image with the given sizes (each at least 1) and pixel type, all pixels 0.
        /// PixelNone, as when no type is given, means the default type: 1 byte per pixel.
        /// </summary>
        public void Create(int vSizeX, int vSizeY, int vSizeZ, int vSizeT, int vSizeB, PixelTypes vPixelType)
        {
            if (PixelTypes.PixelNone == vPixelType)
                vPixelType = PixelTypes.Pixel1Byte;
            int* size = stackalloc int[5];
            size[0] = vSizeX; size[1] = vSizeY; size[2] = vSizeZ; size[3] = vSizeT; size[4] = vSizeB;
            for (int i = 0; i < 5; i++)
                if (size[i] < 1)
                    throw new ArgumentOutOfRangeException("vSize" + (Axes)i);
            SetData(NewPixels(size, vPixelType), size, vPixelType);
        }
        public void Create(int vSizeX, int vSizeY, int vSizeZ, int vSizeT, int vSizeB)
        {
            Create(vSizeX, vSizeY, vSizeZ, vSizeT, vSizeB, PixelTypes.PixelNone);
        }
        public void Create(int vSizeX, int vSizeY, int vSizeZ, int vSizeT)
        {
            Create(vSizeX, vSizeY, vSizeZ, vSizeT, 1, PixelTypes.PixelNone);
        }
        public void Create(int vSizeX, int vSizeY, int vSizeZ)
        {
            Create(vSizeX, vSizeY, vSizeZ, 1, 1, PixelTypes.PixelNone);
        }
        public void Create(int vSizeX, int vSizeY)
        {
            Create(vSizeX, vSizeY, 1, 1, 1, PixelTypes.PixelNone);
        }
        public void Create(int vSizeX)
        {
            Create(vSizeX, 1, 1, 1, 1, PixelTypes.PixelNone);
        }

        /// <summary>
        /// Makes this image a copy of other, converted to newPixelType (PixelNone keeps other's type):
        /// values are converted as by SetPixels, so they are clamped to the new type's range. A copy
        /// of an image that is not created is not created.
        /// </summary>
        public void Copy(Image other, PixelTypes newPixelType)
        {
            if (null == other)
                throw new ArgumentNullException("other");
            DIOImage* from = other.Data();
            if (null == from->m_pixels)
            {
                Data()->Free();
                NotifyImageChange((int)ImageChangeEvents.SizeChanged);
                return;
            }
            PixelTypes fromType = from->m_pixelType;
            if (PixelTypes.PixelNone == newPixelType)
                newPixelType = fromType;
            int* size = stackalloc int[5];
            for (int i = 0; i < 5; i++)
                size[i] = from->m_size[i];
            byte* pixels = NewPixels(size, newPixelType);
            int fromSize = PixelSize(fromType), toSize = PixelSize(newPixelType);
            TypeCode fromCode = ValueCode(fromType), toCode = ValueCode(newPixelType);
            // Both parts of a complex value when both types are complex; else the real part only.
            int parts = (fromType >= PixelTypes.PixelComplexFloat && newPixelType >= PixelTypes.PixelComplexFloat) ? 2 : 1;
            long count = PixelCount(from);
            for (long i = 0; i < count; i++)
                for (int part = 0; part < parts; part++)
                    WriteValue(pixels + i * toSize + part * toSize / 2, toCode, ReadValue(from->m_pixels + i * fromSize + part * fromSize / 2, fromCode));
            SetData(pixels, size, newPixelType);
            GC.KeepAlive(other);
        }
        public void Copy(Image other)
        {
            Copy(other, PixelTypes.PixelNone);
        }

        /// <summary>
        /// Reads (set 0) or writes (set 1) the region of n* pixels from (x, y, z, t, b); an n* of 0
        /// means the rest of that axis. The region's pixels, X varying fastest, then Y, Z, T and B, meet
        /// the array's elements in the array's own order (last index fastest: a 2-D image is a[y, x]);
        /// the array may hold more. Any primitive element type: values pass through double and, into
        /// an integer type, are rounded to nearest (halves away from zero) and clamped to its range;
        /// booleans are 0 or 1 (nonzero is true); complex pixels give their real part and are written
        /// with imaginary part 0. Positions from a Point are truncated (GetPixels(Point, Array)).
        /// </summary>
        private void GetSetPixels(int x, int y, int z, int t, int b, Array a, int nx, int ny, int nz, int nt, int nb, int set)
        {
            if (null == a)
                throw new ArgumentNullException("a");
            DIOImage* image = Data();
            if (null == image->m_pixels)
                throw new InvalidOperationException("The image is not created.");
            int* origin = stackalloc int[5];
            int* count = stackalloc int[5];
            origin[0] = x; origin[1] = y; origin[2] = z; origin[3] = t; origin[4] = b;
            count[0] = nx; count[1] = ny; count[2] = nz; count[3] = nt; count[4] = nb;
            long total = 1;
            for (int i = 0; i < 5; i++)
            {
                if (origin[i] < 0 || origin[i] >= image->m_size[i])
                    throw new ArgumentOutOfRangeException("xyztb".Substring(i, 1));
                if (0 == count[i])
                    count[i] = image->m_size[i] - origin[i];
                if (count[i] < 0 || count[i] > image->m_size[i] - origin[i])
                    throw new ArgumentOutOfRangeException("n" + "xyztb".Substring(i, 1));
                total *= count[i];
            }
            if (a.Length < total)
                throw new ArgumentException("The array is smaller than the region.", "a");
            TypeCode elementCode = ElementCode(a.GetType().GetElementType());
            int elementSize = ValueSize(elementCode);
            int pixelSize = PixelSize(image->m_pixelType);
            TypeCode pixelCode = ValueCode(image->m_pixelType);
            byte[] buffer = new byte[total * elementSize];
            if (0 != set)
                Buffer.BlockCopy(a, 0, buffer, 0, buffer.Length);
            fixed (byte* elements = buffer)
            {
                byte* element = elements;
                for (long line = 0; line < total / count[0]; line++)
                {
                    // Offset of the line's first pixel.
                    long offset = origin[0], stride = image->m_size[0], rest = line;
                    for (int i = 1; i < 5; i++)
                    {
                        offset += (origin[i] + rest % count[i]) * stride;
                        rest /= count[i];
                        stride *= image->m_size[i];
                    }
                    byte* pixel = image->m_pixels + offset * pixelSize;
                    for (int i = 0; i < count[0]; i++, pixel += pixelSize, element += elementSize)
                    {
                        if (0 != set)
                            SetValue(pixel, pixelCode, pixelSize, ReadValue(element, elementCode));
                        else
                            WriteValue(element, elementCode, ReadValue(pixel, pixelCode));
                    }
                }
            }
            if (0 == set)
                Buffer.BlockCopy(buffer, 0, a, 0, buffer.Length);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The pixel at a position (null is the origin), converted as by GetPixels.
        /// </summary>
        public double get_Pixel(Point position)
        {
            DIOImage* image = Data();
            double value = ReadValue(PixelAt(image, position), ValueCode(image->m_pixelType));
            GC.KeepAlive(this);
            return value;
        }

        /// <summary>
        /// Writes one pixel, converted as by SetPixels; raises no change event.
        /// </summary>
        public void set_Pixel(Point position, double v)
        {
            DIOImage* image = Data();
            SetValue(PixelAt(image, position), ValueCode(image->m_pixelType), PixelSize(image->m_pixelType), v);
            GC.KeepAlive(this);
        }

        private static byte* PixelAt(DIOImage* image, Point position)
        {
            if (null == image->m_pixels)
                throw new InvalidOperationException("The image is not created.");
            int* p = stackalloc int[5];
            if (null != position) { p[0] = (int)position.x; p[1] = (int)position.y; p[2] = (int)position.z; p[3] = (int)position.t; p[4] = (int)position.b; }
            long offset = 0;
            for (int i = 4; i >= 0; i--)
            {
                if (p[i] < 0 || p[i] >= image->m_size[i])
                    throw new ArgumentOutOfRangeException("position");
                offset = offset * image->m_size[i] + p[i];
            }
            return image->m_pixels + offset * PixelSize(image->m_pixelType);
        }

        /// <summary>
        /// Replaces the image's pixels (freeing the old ones) and reports the change of size.
        /// </summary>
        private void SetData(byte* pixels, int* size, PixelTypes pixelType)
        {
            DIOImage* image = Data();
            image->Free();
            image->m_pixels = pixels;
            image->m_pixelType = pixelType;
            for (int i = 0; i < 5; i++)
                image->m_size[i] = size[i];
            NotifyImageChange((int)ImageChangeEvents.SizeChanged);
        }

        private static byte* NewPixels(int* size, PixelTypes pixelType)
        {
            long bytes = PixelSize(pixelType);
            for (int i = 0; i < 5; i++)
                bytes *= size[i];
            byte* pixels = (byte*)Marshal.AllocHGlobal((IntPtr)bytes);
            for (long i = 0; i < bytes; i++)
                pixels[i] = 0;
            return pixels;
        }

        private static long PixelCount(DIOImage* image)
        {
            long count = 1;
            for (int i = 0; i < 5; i++)
                count *= image->m_size[i];
            return count;
        }

        // Value type of each pixel type (a complex pixel holds two of them), by PixelTypes number.
        private static readonly TypeCode[] s_valueCodes = { TypeCode.Empty, TypeCode.Boolean, TypeCode.Byte, TypeCode.SByte, TypeCode.UInt16, TypeCode.Int16,
            TypeCode.UInt32, TypeCode.Int32, TypeCode.Single, TypeCode.Double, TypeCode.Single, TypeCode.Double };

        private static TypeCode ValueCode(PixelTypes pixelType)
        {
            if (pixelType <= PixelTypes.PixelNone || pixelType > PixelTypes.PixelComplexDouble)
                throw new ArgumentOutOfRangeException("pixelType");
            return s_valueCodes[(int)pixelType];
        }

        private static int PixelSize(PixelTypes pixelType)
        {
            int size = ValueSize(ValueCode(pixelType));
            return (pixelType >= PixelTypes.PixelComplexFloat) ? 2 * size : size;
        }

        private static TypeCode ElementCode(Type elementType)
        {
            if (typeof(IntPtr) == elementType || typeof(UIntPtr) == elementType)
                return (8 == IntPtr.Size) ? TypeCode.Int64 : TypeCode.Int32;
            TypeCode code = Type.GetTypeCode(elementType);
            if (code < TypeCode.Boolean || code > TypeCode.Double)
                throw new ArgumentException("The array's elements must be of a primitive type.", "a");
            return code;
        }

        private static int ValueSize(TypeCode code)
        {
            switch (code)
            {
                case TypeCode.Boolean: case TypeCode.SByte: case TypeCode.Byte: return 1;
                case TypeCode.Char: case TypeCode.Int16: case TypeCode.UInt16: return 2;
                case TypeCode.Int32: case TypeCode.UInt32: case TypeCode.Single: return 4;
                default: return 8;
            }
        }

        private static double ReadValue(byte* p, TypeCode code)
        {
            switch (code)
            {
                case TypeCode.Boolean: return (0 != *p) ? 1 : 0;
                case TypeCode.SByte: return *(sbyte*)p;
                case TypeCode.Byte: return *p;
                case TypeCode.Int16: return *(short*)p;
                case TypeCode.Char: case TypeCode.UInt16: return *(ushort*)p;
                case TypeCode.Int32: return *(int*)p;
                case TypeCode.UInt32: return *(uint*)p;
                case TypeCode.Int64: return *(long*)p;
                case TypeCode.UInt64: return *(ulong*)p;
                case TypeCode.Single: return *(float*)p;
                default: return *(double*)p;
            }
        }

        private static void WriteValue(byte* p, TypeCode code, double v)
        {
            if (code > TypeCode.Boolean && code < TypeCode.Single)
                v = double.IsNaN(v) ? 0 : Math.Round(v, MidpointRounding.AwayFromZero);
            switch (code)
            {
                case TypeCode.Boolean: *p = (byte)((0 != v && !double.IsNaN(v)) ? 1 : 0); break;
                case TypeCode.SByte: *(sbyte*)p = (sbyte)Math.Max(sbyte.MinValue, Math.Min(sbyte.MaxValue, v)); break;
                case TypeCode.Byte: *p = (byte)Math.Max(0, Math.Min(byte.MaxValue, v)); break;
                case TypeCode.Int16: *(short*)p = (short)Math.Max(short.MinValue, Math.Min(short.MaxValue, v)); break;
                case TypeCode.Char: case TypeCode.UInt16: *(ushort*)p = (ushort)Math.Max(0, Math.Min(ushort.MaxValue, v)); break;
                case TypeCode.Int32: *(int*)p = (int)Math.Max(int.MinValue, Math.Min(int.MaxValue, v)); break;
                case TypeCode.UInt32: *(uint*)p = (uint)Math.Max(0, Math.Min(uint.MaxValue, v)); break;
                case TypeCode.Int64: *(long*)p = (v >= long.MaxValue) ? long.MaxValue : (long)Math.Max(long.MinValue, v); break;
                case TypeCode.UInt64: *(ulong*)p = (v >= ulong.MaxValue) ? ulong.MaxValue : (ulong)Math.Max(0, v); break;
                case TypeCode.Single: *(float*)p = (float)v; break;
                default: *(double*)p = v; break;
            }
        }

        // Writes a pixel's value; a complex pixel gets imaginary part 0.
        private static void SetValue(byte* pixel, TypeCode code, int pixelSize, double v)
        {
            WriteValue(pixel, code, v);
            if (pixelSize > ValueSize(code))
                WriteValue(pixel + pixelSize / 2, code, 0);
        }
    }
}
