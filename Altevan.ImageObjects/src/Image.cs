/*
 * Wraps a native image object in a managed, disposable Image that owns a CIOImageWrapper allocated
 * with NativeMethods.New and released once, through Cleanup, by Dispose or DestroyImage. The
 * public constructors start with CreateCOMObject, while the private and internal constructors wrap
 * an existing native image, and ObtainFor maps an interface pointer back to its managed Image or
 * builds a temporary one. The many overloads fill in default coordinates, counts and values, then
 * forward to core calls such as GetSetPixels, get_Pixel, Create and Draw. SetPixels,
 * ContentsChanged and NotifyImageChange raise OnImageChange, and a size change also moves the GC
 * memory pressure to match the pixel buffer size. GC.KeepAlive after native work keeps the wrapper
 * reachable until that work has finished.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Collections.Generic;
#pragma warning disable 618

namespace Altevan.ImageObjects
{
    [Serializable]
    unsafe public
    partial class Image : ISerializable, IDisposable
    {
        /// <summary>
        /// Native wrapper owned by this instance. Cleanup clears and deletes it and then sets it to
        /// null, so after disposal it is null.
        /// </summary>
        private CIOImageWrapper* m_pObject;

        /// <summary>
        /// Byte count last reported to GC.AddMemoryPressure. Cleanup and NotifyImageChange remove
        /// exactly this amount, so the pressure added and removed stay balanced.
        /// </summary>
        private uint m_unmanagedSize;
        /// <summary>
        /// Disposal flag, 0 while live and 1 once Cleanup has started. It is an int because
        /// Interlocked.CompareExchange works on int, not bool.
        /// </summary>
        private int m_disposed;
        /// <summary>
        /// Diagnostics captured by Initialize only when a FinalizationLogger is set. Otherwise the
        /// thread ID is -1 and the time and stack trace stay null.
        /// </summary>
        private int m_instantiationThreadID;
        private ValueType m_instantiationTime;
        private System.Diagnostics.StackTrace m_instantiationStackTrace;
        /// <summary>
        /// Resets the disposal state and the native pointer and records the creation context. Of
        /// the constructors here, only the internal one calls it.
        /// </summary>
        private void Initialize()
        {
            m_disposed = 0;
            m_unmanagedSize = 0;
            m_pObject = null;

            if (null != s_finalizationLogger)
            {
                m_instantiationThreadID = System.Threading.Thread.CurrentThread.ManagedThreadId;
                m_instantiationTime = System.DateTime.UtcNow;
                // Skips the top two frames so the trace starts further up the call chain, and asks
                // for file and line information.
                m_instantiationStackTrace = new System.Diagnostics.StackTrace(2, true);
            }
            else
            {
                m_instantiationThreadID = -1;
            }
        }

        /// <summary>
        /// Wraps an existing native image and links it back to the new wrapper. After this,
        /// ObtainFor on the same native object returns this instance and reports it as not
        /// temporary.
        /// </summary>
        private Image(ATL.CIOImage* pImage)
        {
            CIOImageWrapper* pObject;
            // Native storage for the wrapper. If the constructor call throws, the
            // finally block frees that storage so it does not leak.
            CIOImageWrapper* pGCer = (CIOImageWrapper*)NativeMethods.New((uint)sizeof(CIOImageWrapper));
            bool constructed = false;
            try
            {
                if (null != pGCer)
                    pObject = pGCer->CIOImageWrapperFromCIOImage(this, pImage);
                else
                    pObject = null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    NativeMethods.Delete(pGCer);
            }
            m_pObject = pObject;
            // This back-link is what ObtainFor reads through m_pImage. If the wrapper allocation
            // failed, the link is set to null, and ObtainFor then builds a temporary wrapper.
            pImage->m_pImage = m_pObject;
        }

        /// <summary>
        /// Builds a wrapper over an interface pointer, such as the temporary Image that ObtainFor
        /// creates. Unlike the private constructor, it does not itself store the wrapper back into
        /// the native object's m_pImage.
        /// </summary>
        internal Image(IIOImage* imageToWrap)
        {
            Initialize();
            CIOImageWrapper* pGCer;
            CIOImageWrapper* pObject;
            ATL.CIOImage* pCIOImage;
            // Moves from the interface pointer back to the start of the enclosing object, which
            // holds the image data first. ObtainFor takes the opposite step, so the two must stay in step.
            if(null != imageToWrap)
                pCIOImage = (ATL.CIOImage*)((byte*)imageToWrap - sizeof(DIOImage));
            else
                pCIOImage = null;
            // The same allocate-and-construct pattern as the private constructor. The native
            // storage is deleted only when CIOImageWrapperFromCIOImage throws.
            pGCer = (CIOImageWrapper*)NativeMethods.New((uint)sizeof(CIOImageWrapper));
            bool constructed = false;
            try
            {
                if (null != pGCer)
                    pObject = pGCer->CIOImageWrapperFromCIOImage(this, pCIOImage);
                else
                    pObject = null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    NativeMethods.Delete(pGCer);
            }
            m_pObject = pObject;
        }

        // as well as the actor methods there's always automation support:

        public Image(Image other, PixelTypes newPixelType)
        {
            // Each public constructor first calls CreateCOMObject, then initialises the content
            // through Copy or Create with the given arguments. KeepAlive holds the new instance
            // until that native work returns.
            CreateCOMObject();
            Copy(other, newPixelType);
            GC.KeepAlive(this);
        }

        public Image(Image other)
        {
            CreateCOMObject();
            Copy(other);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The shorter overloads below pass fewer sizes to Create, and the parameterless
        /// constructor calls only CreateCOMObject, leaving the image as CreateCOMObject made it.
        /// </summary>
        public Image(int vSizeX, int vSizeY, int vSizeZ, int vSizeT, int vSizeB, PixelTypes vPixelType)
        {
            CreateCOMObject();
            Create(vSizeX, vSizeY, vSizeZ, vSizeT, vSizeB, vPixelType);
            GC.KeepAlive(this);
        }

        public Image(int vSizeX, int vSizeY, int vSizeZ, int vSizeT, int vSizeB)
        {
            CreateCOMObject();
            Create(vSizeX, vSizeY, vSizeZ, vSizeT, vSizeB);
            GC.KeepAlive(this);
        }

        public Image(int vSizeX, int vSizeY, int vSizeZ, int vSizeT)
        {
            CreateCOMObject();
            Create(vSizeX, vSizeY, vSizeZ, vSizeT);
            GC.KeepAlive(this);
        }

        public Image(int vSizeX, int vSizeY, int vSizeZ)
        {
            CreateCOMObject();
            Create(vSizeX, vSizeY, vSizeZ);
            GC.KeepAlive(this);
        }

        public Image(int vSizeX, int vSizeY)
        {
            CreateCOMObject();
            Create(vSizeX, vSizeY);
            GC.KeepAlive(this);
        }

        public Image(int vSizeX)
        {
            CreateCOMObject();
            Create(vSizeX);
            GC.KeepAlive(this);
        }

        public Image()
        {
            CreateCOMObject();
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Calls Cleanup, so it does nothing after Cleanup has already run.
        /// </summary>
        private void DestroyImage() { Cleanup(); }
        /// <summary>
        /// Static and shared by every Image. It is read only when an instance is initialised, so
        /// changing it affects only images created afterwards.
        /// </summary>
        static object s_finalizationLogger = null;
        
        public static object FinalizationLogger
        {
            get { return s_finalizationLogger; }
            set { s_finalizationLogger = value; }
        }

        /// <summary>
        /// Releases the native wrapper exactly once. CompareExchange lets only the first caller, on
        /// any thread, move m_disposed from 0 to 1, and every later call skips the body.
        /// </summary>
        private void Cleanup()
        {
            // Ensure we only do this once:
            if (0 == System.Threading.Interlocked.CompareExchange(ref m_disposed, 1, 0))
            {
                if (null != m_pObject)
                {
                    // Undoes the pressure added in NotifyImageChange. Skipping zero matches the
                    // guard there, since no pressure was added for a size of 0.
                    if (0 != m_unmanagedSize)
                        System.GC.RemoveMemoryPressure(m_unmanagedSize);

                    CIOImageWrapper* delPtr = m_pObject;
                    if (null != delPtr)
                    {
                        // Clear runs before Delete, so the wrapper can release what it holds while
                        // its storage is still valid.
                        delPtr->Clear();
                        NativeMethods.Delete(delPtr);
                    }
                    m_pObject = null;
                }
            }
        }
        /// <summary>
        /// Backing delegate for OnImageChange. Raisers copy it to a local first, so a handler
        /// removed on another thread cannot turn it null between the check and the call.
        /// </summary>
        private ImageChangeEventHandler OnImageChangeEvent;

        public event ImageChangeEventHandler OnImageChange
        {
            // The Synchronized attribute makes add and remove lock on this instance, so concurrent
            // subscriptions do not lose a handler during the combine.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { OnImageChangeEvent += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { OnImageChangeEvent -= value; }
        }

        protected void raise_OnImageChange(Image sender, ImageChangeEvents e)
        {
            ImageChangeEventHandler ev = OnImageChangeEvent;
            if (null != ev)
                ev(sender, e);
        }

        /// <summary>
        /// The extras value is cast straight to ImageChangeEvents and passed to handlers. Only the
        /// SizeChanged value triggers a memory-pressure update.
        /// </summary>
        public void NotifyImageChange(int extras)
        {
            if (extras == (int)ImageChangeEvents.SizeChanged)
            {
                // Swaps the old pressure for the new. For example, a 512×512 PixelFloat image
                // gives 512*512*4 = 1,048,576 bytes: the previous amount is removed, then
                // 1,048,576 is added and stored.
                uint size = UnmanagedSizeInBytes();
                uint previous = m_unmanagedSize;
                if (previous > 0)
                    System.GC.RemoveMemoryPressure(previous);
                m_unmanagedSize = size;
                if (size > 0)
                    System.GC.AddMemoryPressure(size);
            }

            ImageChangeEventHandler ev = OnImageChangeEvent;
            if (null != ev)
                ev(this, (ImageChangeEvents)extras);
        }

        /// <summary>
        /// Fills the last three Warp arguments with 0. KeepAlive holds both images until the native
        /// warp returns.
        /// </summary>
        public void Warp(Image From, Points imagePoints, Points mapPoints, int order, Point position, float stride, ResamplingTypes Resampling)
        {
            Warp(From, imagePoints, mapPoints, order, position, stride, Resampling, 0, 0, 0);
            GC.KeepAlive(From); GC.KeepAlive(this);
        }

        public void SmoothingFilter(Image From, float radius)
        {
            // Uses KernelShapes.TwoDimensional as the default kernel shape.
            SmoothingFilter(From, radius, KernelShapes.TwoDimensional);
            GC.KeepAlive(From); GC.KeepAlive(this);
        }

        // various similar methods that are easier to wrap in some languages:
        public void GetPixels(int x, int y, int z, int t, int b, Array a, int nx, int ny, int nz, int nt, int nb)
        {
            // Every GetPixels overload passes 0 as the final GetSetPixels argument, and every
            // SetPixels overload passes 1. The omitted coordinates and counts are passed as 0.
            GetSetPixels(x, y, z, t, b, a, nx, ny, nz, nt, nb, 0);
            GC.KeepAlive(this);
        }
        public void GetPixels(int x, int y, int z, int t, int b, Array a)
        {
            GetSetPixels(x, y, z, t, b, a, 0, 0, 0, 0, 0, 0);
            GC.KeepAlive(this);
        }
        public void GetPixels(int x, int y, int z, int t, Array a)
        {
            GetSetPixels(x, y, z, t, 0, a, 0, 0, 0, 0, 0, 0);
            GC.KeepAlive(this);
        }
        public void GetPixels(int x, int y, int z, Array a)
        {
            GetSetPixels(x, y, z, 0, 0, a, 0, 0, 0, 0, 0, 0);
            GC.KeepAlive(this);
        }
        public void GetPixels(int x, int y, Array a)
        {
            GetSetPixels(x, y, 0, 0, 0, a, 0, 0, 0, 0, 0, 0);
            GC.KeepAlive(this);
        }
        public void GetPixels(int x, Array a)
        {
            GetSetPixels(x, 0, 0, 0, 0, a, 0, 0, 0, 0, 0, 0);
            GC.KeepAlive(this);
        }
        /// <summary>
        /// A null position reads from coordinates (0,0,0,0,0). Otherwise each component is
        /// converted with an (int) cast.
        /// </summary>
        public void GetPixels(Point position, Array a)
        {
            int x = 0, y = 0, z = 0, t = 0, b = 0;
            if (null != position) { x = (int)position.x; y = (int)position.y; z = (int)position.z; t = (int)position.t; b = (int)position.b; }
            GetSetPixels(x, y, z, t, b, a, 0, 0, 0, 0, 0, 0);
            GC.KeepAlive(this);
        }
        public void GetPixels(Array a)
        {
            GetSetPixels(0, 0, 0, 0, 0, a, 0, 0, 0, 0, 0, 0);
            GC.KeepAlive(this);
        }

        public void SetPixels(int x, int y, int z, int t, int b, Array a, int nx, int ny, int nz, int nt, int nb)
        {
            // Unlike GetPixels, each SetPixels overload raises ContentsChanged after the write has
            // returned, so handlers see the new values.
            GetSetPixels(x, y, z, t, b, a, nx, ny, nz, nt, nb, 1);
            ImageChangeEventHandler ev = OnImageChangeEvent;
            if (null != ev)
                ev(this, ImageChangeEvents.ContentsChanged);
            GC.KeepAlive(this);
        }
        public void SetPixels(int x, int y, int z, int t, int b, Array a)
        {
            GetSetPixels(x, y, z, t, b, a, 0, 0, 0, 0, 0, 1);
            ImageChangeEventHandler ev = OnImageChangeEvent;
            if (null != ev)
                ev(this, ImageChangeEvents.ContentsChanged);
            GC.KeepAlive(this);
        }
        public void SetPixels(int x, int y, int z, int t, Array a)
        {
            GetSetPixels(x, y, z, t, 0, a, 0, 0, 0, 0, 0, 1);
            ImageChangeEventHandler ev = OnImageChangeEvent;
            if (null != ev)
                ev(this, ImageChangeEvents.ContentsChanged);
            GC.KeepAlive(this);
        }
        public void SetPixels(int x, int y, int z, Array a)
        {
            GetSetPixels(x, y, z, 0, 0, a, 0, 0, 0, 0, 0, 1);
            ImageChangeEventHandler ev = OnImageChangeEvent;
            if (null != ev)
                ev(this, ImageChangeEvents.ContentsChanged);
            GC.KeepAlive(this);
        }
        public void SetPixels(int x, int y, Array a)
        {
            GetSetPixels(x, y, 0, 0, 0, a, 0, 0, 0, 0, 0, 1);
            ImageChangeEventHandler ev = OnImageChangeEvent;
            if (null != ev)
                ev(this, ImageChangeEvents.ContentsChanged);
            GC.KeepAlive(this);
        }
        public void SetPixels(int x, Array a)
        {
            GetSetPixels(x, 0, 0, 0, 0, a, 0, 0, 0, 0, 0, 1);
            ImageChangeEventHandler ev = OnImageChangeEvent;
            if (null != ev)
                ev(this, ImageChangeEvents.ContentsChanged);
            GC.KeepAlive(this);
        }
        /// <summary>
        /// A null position writes at (0,0,0,0,0), as in the matching GetPixels overload.
        /// </summary>
        public void SetPixels(Point position, Array a)
        {
            int x = 0, y = 0, z = 0, t = 0, b = 0;
            if (null != position) { x = (int)position.x; y = (int)position.y; z = (int)position.z; t = (int)position.t; b = (int)position.b; }
            GetSetPixels(x, y, z, t, b, a, 0, 0, 0, 0, 0, 1);
            ImageChangeEventHandler ev = OnImageChangeEvent;
            if (null != ev)
                ev(this, ImageChangeEvents.ContentsChanged);
            GC.KeepAlive(this);
        }
        public void SetPixels(Array a)
        {
            GetSetPixels(0, 0, 0, 0, 0, a, 0, 0, 0, 0, 0, 1);
            ImageChangeEventHandler ev = OnImageChangeEvent;
            if (null != ev)
                ev(this, ImageChangeEvents.ContentsChanged);
            GC.KeepAlive(this);
        }
        // direct support for single element gets and sets
        public double get_Pixel(int x, int y, int z, int t, int b)
        {
            // Omitted trailing coordinates become 0. For example, get_Pixel(4, 7) reads at
            // (4,7,0,0,0) through the Point overload.
            Point p = new Point(x, y, z, t, b);
            return get_Pixel(p);
        }
        public double get_Pixel(int x, int y, int z, int t)
        {
            Point p = new Point(x, y, z, t, 0);
            return get_Pixel(p);
        }
        public double get_Pixel(int x, int y, int z)
        {
            Point p = new Point(x, y, z, 0, 0);
            return get_Pixel(p);
        }
        public double get_Pixel(int x, int y)
        {
            Point p = new Point(x, y, 0, 0, 0);
            return get_Pixel(p);
        }
        public double get_Pixel(int x)
        {
            Point p = new Point(x, 0, 0, 0, 0);
            return get_Pixel(p);
        }
        /// <summary>
        /// The same defaulting as get_Pixel, with the value passed last. Like get_Pixel, these
        /// overloads do not raise OnImageChange themselves.
        /// </summary>
        public void set_Pixel(int x, int y, int z, int t, int b, double v)
        {
            Point p = new Point(x, y, z, t, b);
            set_Pixel(p, v);
            GC.KeepAlive(this);
        }
        public void set_Pixel(int x, int y, int z, int t, double v)
        {
            Point p = new Point(x, y, z, t, 0);
            set_Pixel(p, v);
            GC.KeepAlive(this);
        }
        public void set_Pixel(int x, int y, int z, double v)
        {
            Point p = new Point(x, y, z, 0, 0);
            set_Pixel(p, v);
            GC.KeepAlive(this);
        }
        public void set_Pixel(int x, int y, double v)
        {
            Point p = new Point(x, y, 0, 0, 0);
            set_Pixel(p, v);
            GC.KeepAlive(this);
        }
        public void set_Pixel(int x, double v)
        {
            Point p = new Point(x, 0, 0, 0, 0);
            set_Pixel(p, v);
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Indexer-style accessors that forward directly to get_Pixel and set_Pixel with a Point.
        /// </summary>
        public double get_Item(Point position)
        {
            return get_Pixel(position);
        }
        public void set_Item(Point position, double v)
        {
            set_Pixel(position, v);
        }

        /// <summary>
        /// Each size is read through the per-axis indexer; an axis the image does not use is
        /// 1, and every size is 0 while the image is not created.
        /// </summary>
        public int SizeX { get { return this[Axes.X]; } }
        public int SizeY { get { return this[Axes.Y]; } }
        public int SizeZ { get { return this[Axes.Z]; } }
        public int SizeT { get { return this[Axes.T]; } }
        public int SizeB { get { return this[Axes.B]; } }

        /// <summary>
        /// The image is passed to blob.Draw, which writes into it. The one-argument overload draws
        /// with the value 1.0.
        /// </summary>
        public void DrawBlob(Blob blob, float value)
        {
            blob.Draw(this, value);
            GC.KeepAlive(this);
        }
        public void DrawBlob(Blob blob)
        {
            blob.Draw(this, 1.0f);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Drawing is delegated to patch.Draw, with the same 1.0 default as DrawBlob.
        /// </summary>
        public void DrawPatch(Patch patch, float value)
        {
            patch.Draw(this, value);
            GC.KeepAlive(this);
        }
        public void DrawPatch(Patch patch)
        {
            patch.Draw(this, 1.0f);
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Does nothing unless IsCreated. The value begins at startValue and grows by
        /// incrementValue after each blob, so with startValue 5 and increment 2 the blobs get 5, 7,
        /// 9 in enumeration order.
        /// </summary>
        public void DrawBlobs(Blobs blobs, float startValue, float incrementValue)
        {
            if (IsCreated)
            {
                float val = startValue;
                foreach (Blob blob in blobs)
                {
                    blob.Draw(this, val);
                    GC.KeepAlive(this);
                    val += incrementValue;
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// An increment of 0 draws every blob with the same startValue.
        /// </summary>
        public void DrawBlobs(Blobs blobs, float startValue)
        {
            DrawBlobs(blobs, startValue, 0.0f);
            GC.KeepAlive(this);
        }

        public void DrawBlobs(Blobs blobs)
        {
            DrawBlobs(blobs, 1.0f, 0.0f);
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Start 1 and increment 1 give the first blob the value 1, the second 2, the third 3, so
        /// each blob's value is its position in the list.
        /// </summary>
        public void LabelBlobs(Blobs blobs)
        {
            DrawBlobs(blobs, 1.0f, 1.0f);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Passes a null list for the optional parameter, which the core overload receives as null.
        /// </summary>
        public void ClassifyByMinimumDistance(Image From, int stride, IEnumerable<ColorStatistics> colorStatistics)
        {
            ClassifyByMinimumDistance(From, stride, colorStatistics, (List<float>)null);
            GC.KeepAlive(From); GC.KeepAlive(this);
        }

        /// <summary>
        /// The last list argument is passed as null. The three-argument overload below passes null
        /// for both the thresholds and the last list.
        /// </summary>
        public void ClassifyByMaximumLikelihood(Image From, int stride, IEnumerable<ColorStatistics> colorStatistics, List<float> thresholds)
        {
            ClassifyByMaximumLikelihood(From, stride, colorStatistics, thresholds, (List<float>)null);
            GC.KeepAlive(From); GC.KeepAlive(this);
        }

        public void ClassifyByMaximumLikelihood(Image From, int stride, IEnumerable<ColorStatistics> colorStatistics)
        {
            ClassifyByMaximumLikelihood(From, stride, colorStatistics, (List<float>)null, (List<float>)null);
            GC.KeepAlive(From); GC.KeepAlive(this);
        }
        /// <summary>
        /// Each of these ROI overloads passes a default-constructed Point as the position argument
        /// of the full overload.
        /// </summary>
        public void SetROIFromImage(Image Image)
        {
            SetROIFromImage(new Point(), Image);
        }
        public void SetROIFromPatch(Patch patch)
        {
            SetROIFromPatch(new Point(), patch);
        }
        public void SetROIEllipsoid(int diameterX, int diameterY, int diameterZ, int diameterT, int diameterB)
        {
            SetROIEllipsoid(new Point(), diameterX, diameterY, diameterZ, diameterT, diameterB);
        }
        public void SetROICuboid(int sizeX, int sizeY, int sizeZ, int sizeT, int sizeB)
        {
            SetROICuboid(new Point(), sizeX, sizeY, sizeZ, sizeT, sizeB);
        }
        /// <summary>
        /// U1 marshals the bool result as a single byte for interop callers. A null name throws
        /// before any File is made.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool ReadFromFile(string fileName)
        {
            if (null == fileName)
                throw new ArgumentException("filename");
            File file = new File(fileName);
            return ReadFromFile(file);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool SaveToFile(string fileName)
        {
            // Like ReadFromFile, it wraps the name in a File and returns the File overload's
            // result.
            if (null == fileName)
                throw new ArgumentNullException("fileName");
            File file = new File(fileName);
            return SaveToFile(file);
        }
        /// <summary>
        /// Copies all five axis sizes from the prototype through its indexer. Only the pixel type
        /// can differ, and the overload below keeps the prototype's type as well.
        /// </summary>
        public void CreateLike(Image prototype, PixelTypes newPixelType)
        {
            Create(prototype[Axes.X], prototype[Axes.Y], prototype[Axes.Z], prototype[Axes.T], prototype[Axes.B], newPixelType);
            GC.KeepAlive(prototype); GC.KeepAlive(this);
        }

        public void CreateLike(Image prototype)
        {
            Create(prototype[Axes.X], prototype[Axes.Y], prototype[Axes.Z], prototype[Axes.T], prototype[Axes.B], prototype.PixelType);
            GC.KeepAlive(prototype); GC.KeepAlive(this);
        }
        public void ContentsChanged()
        {
            // Stamps the native last-changed time before notifying, so handlers that read it see
            // the new time.
            CImageProperties* pProperties = m_pObject->m_pImageProperties;
            pProperties->SetLastChangedToNow();
            GC.KeepAlive(this);

            ImageChangeEventHandler ev = OnImageChangeEvent;
            if (null != ev)
                ev(this, ImageChangeEvents.ContentsChanged);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Returns the address of m_Unk inside the real native image object, or IntPtr.Zero when
        /// there is none. COMObject returns the same address as a typed pointer.
        /// </summary>
        public IntPtr Punk()
        {
            ATL.CIOImage* q = m_pObject->m_pRealImageObject;
            if (null != q)
                return new IntPtr(&q->m_Unk);
            else
                return IntPtr.Zero;
        }

        /// <summary>
        /// Return an Image - either from the existing object or synthesized for temporary use ('temporary' will be set accordingly
        /// for incoming temporary/permanent - the caller can use this to optimize signalling Release() to the interface (if your COM 
        /// implementation doesn't do that already.
        /// </summary>
        internal unsafe static Image ObtainFor(IDispatch* existing, bool* temporary)
        {
            // When the native image already has a managed wrapper, that instance is returned and
            // temporary is false. Otherwise a new wrapper is built over the object's interface
            // sub-object, and temporary is true. A pointer that is not an image gives null.
            DIOImage* io = IImageObjectFromIUnknown((IUnknown*)existing);
            if (null != io)
            {
                // m_pImage is the back-link set by the private constructor. It is null when no
                // wrapper has been linked to this native object.
                CIOImageWrapper* wrap = ((ATL.CIOImage*)io)->m_pImage;
                if (null != wrap)
                {
                    *temporary = false;
                    // Returns the already existing managed instance by casting the Target of
                    // m_this back to Image, so no new wrapper is made.
                    Image image = (Image)wrap->m_this.Target;
                    return image;
                }
                else
                {
                    *temporary = true;
                    // The temporary wrapper goes through the internal constructor, which steps
                    // back from m_Unk to the start of the object.
                    return new Image(&((ATL.CIOImage*)io)->m_Unk);
                }
            }
            return null;
        }

        /// <summary>
        /// Return an Image - either from the existing object or synthesized for temporary use ('temporary' will be set accordingly
        /// for incoming temporary/permanent - the caller can use this to optimize signalling Release() to the interface (if your COM 
        /// implementation doesn't do that already.
        /// </summary>
        internal unsafe static Image ObtainFor(IntPtr existing, out bool temporary)
        {
            // Same logic as the pointer overload above. Because temporary is an out parameter, it
            // is set to false on the null path too.
            DIOImage* io = IImageObjectFromIUnknown((IUnknown*)existing.ToPointer());
            if (null != io)
            {
                CIOImageWrapper* wrap = ((ATL.CIOImage*)io)->m_pImage;
                if (null != wrap)
                {
                    temporary = false;
                    Image image = (Image)wrap->m_this.Target;
                    return image;
                }
                else
                {
                    temporary = true;
                    return new Image(&((ATL.CIOImage*)io)->m_Unk);
                }
            }
            temporary = false;
            return null;
        }

#pragma warning disable 628,3016,3021,169        

        /// <summary>
        /// Gives a typed pointer to the same m_Unk address that Punk returns, or null when there is
        /// no real image object.
        /// </summary>
        internal unsafe IIOImage* COMObject()
        {
            ATL.CIOImage* q = m_pObject->m_pRealImageObject;
            if (null != q)
                return (IIOImage*)&q->m_Unk;
            else
                return null;
        }

        /// <summary>
        /// Records a change time without raising OnImageChange, unlike ContentsChanged.
        /// </summary>
        internal unsafe void UpdateLastChangedAt()
        {
            CImageProperties* pProperties = m_pObject->m_pImageProperties;
            pProperties->SetLastChangedToNow();
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Converts an optional float list into a native LineOfFloats. A null list gives null.
        /// Otherwise the count must equal requiredSize exactly: for example, 2 values where 3 are
        /// required throw an ArgumentException naming paramName.
        /// </summary>
        private static unsafe LineOfFloats* NewLineOfFloats(List<float> floatList, uint requiredSize, string paramName)
        {
            if (null == floatList)
                return null;
            if (floatList.Count != requiredSize)
                throw new ArgumentException("Wrong number of " + paramName, paramName);
            LineOfFloats* thelof;
            // Native storage for a line of floats. If its constructor throws, the
            // storage is freed in the finally block.
            LineOfFloats* storage = (LineOfFloats*)NativeMethods.New((uint)sizeof(LineOfFloats));
            bool constructed = false;
            try
            {
                if (null != storage)
                    thelof = storage->LineOfFloatsFromCount(floatList.Count, 1);
                else
                    thelof = null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    NativeMethods.Delete(storage);
            }
            // The values are copied only when construction succeeded. A failed allocation returns
            // null, just as for a null list.
            if (null != thelof)
            {
                for (int i = 0; i < floatList.Count; i++)
                {
                    *thelof->ElementAt(i) = floatList[i];
                }
            }
            return thelof;
        }
        /// <summary>
        /// Estimates the pixel buffer size used for GC memory pressure. It is 0 when the image is
        /// not created, and also for any pixel type not in the switch, because elemSize stays 0.
        /// </summary>
        private unsafe uint UnmanagedSizeInBytes()
        {
            if (!IsCreated)
                return 0;
            uint elemSize = 0;
            switch (PixelType)
            {
                case PixelTypes.Pixel1Byte:
                case PixelTypes.Pixel1ByteSigned:
                case PixelTypes.PixelBoolean:
                    elemSize = 1;
                    break;
                case PixelTypes.Pixel2Byte:
                case PixelTypes.Pixel2ByteSigned:
                    elemSize = 2;
                    break;
                case PixelTypes.Pixel4Byte:
                case PixelTypes.Pixel4ByteSigned:
                case PixelTypes.PixelFloat:
                    elemSize = 4;
                    break;
                case PixelTypes.PixelDouble:
                case PixelTypes.PixelComplexFloat:
                    elemSize = 8;
                    break;
                case PixelTypes.PixelComplexDouble:
                    elemSize = 16;
                    break;
            }
            // The five sizes are multiplied as int and then cast to uint before scaling. For
            // example, 256×256×1×1×3 Pixel2Byte gives 196,608 elements × 2 = 393,216 bytes.
            int sizeX = this[Axes.X], sizeY = this[Axes.Y], sizeZ = this[Axes.Z], sizeT = this[Axes.T], sizeB = this[Axes.B];
            return (uint)(sizeX * sizeY * sizeZ * sizeT * sizeB) * elemSize;


        }
        /// <summary>
        /// A true argument runs the one-time Cleanup. A false argument calls FinalizeImage instead.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                Cleanup();
            }
            else
            {
                FinalizeImage();
            }
        }

        /// <summary>
        /// SuppressFinalize after Cleanup means the GC does not queue this instance for
        /// finalization once its native storage has been released.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
    #pragma warning restore 628,3016,3021
}
