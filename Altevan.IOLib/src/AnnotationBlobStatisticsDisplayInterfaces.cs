/*
 * Declares the managed COM bindings for an imaging component's annotation, blob-analysis,
 * colour-statistics and display objects, plus three two-valued enums used with them. Each
 * dispatchable interface is paired with an empty interface that has the same Guid and a CoClass
 * attribute, so C# code can write `new IOAnnotation()` and get the coclass through that interface.
 * Annotation tools receive the display they act on, and annotations and annotation collections
 * report changes through IUnknown sink interfaces registered with Advise and removed with
 * Unadvise. Because the interfaces are also called through their vtables, member order is part of
 * the binary contract.
 */
namespace Altevan.IOLib
{
    using System.Collections;
    using System.Runtime.InteropServices;

    /// <summary>
    /// With no explicit values, members are numbered from 0 in the order written, so ioForeground
    /// is 0 and ioBackground is 1; reordering changes the integers sent to or received from the
    /// component.
    /// </summary>
    public enum ForegroundBackgroundConstants
    {
        ioForeground,
        ioBackground
    }

    /// <summary>
    /// ioLeft is 0 and ioRight is 1 by declaration order.
    /// </summary>
    public enum HilbertHalfPlaneConstants
    {
        ioLeft,
        ioRight
    }

    /// <summary>
    /// ioMiss is 0 and ioHit is 1, so a miss lines up with a false-like zero.
    /// </summary>
    public enum HitOrMissConstants
    {
        ioMiss,
        ioHit
    }

    /// <summary>
    /// TypeLibType 0x1040 marks the interface as dual and dispatchable, so
    /// calls can go through IDispatch using the DispIds below.
    /// </summary>
    [ComImport, Guid("2CAE70E8-CE5B-4C9A-ACDC-898858F490DF"), TypeLibType(0x1040)]
    public interface IIO3DDisplayDraw
    {
        /// <summary>
        /// heightArray is marshalled as a VARIANT because of UnmanagedType.Struct, and visible is
        /// passed by reference, so the component gets a pointer to the caller's rectangle.
        /// </summary>
        [DispId(1)]
        void Draw([In, MarshalAs(UnmanagedType.Struct)] object heightArray, [In] ref tagRECT visible);
    }

    [ComImport, Guid("96F5EACA-BEC4-11CF-AB39-0020AF71E433"), TypeLibType(0x1040)]
    public interface IIOAnnotation
    {
        /// <summary>
        /// TypeLibFunc(1) sets the restricted function flag, which hides these members from
        /// scripting clients while leaving them callable from C#.
        /// </summary>
        [TypeLibFunc(1), DispId(2)]
        void Draw([In, ComAliasName("stdole.OLE_HANDLE")] int dc, [In] int displayHasFocus, [In] tagSIZE handleSize);
        [TypeLibFunc(1), DispId(3)]
        void AddCharacter(uint Char, int special);
        [TypeLibFunc(1), DispId(10)]
        void Redraw();
        /// <summary>
        /// ppClone is passed by reference, so the clone comes back through the caller's variable,
        /// which replaces any interface already held there.
        /// </summary>
        [DispId(11), TypeLibFunc(1)]
        void Clone([MarshalAs(UnmanagedType.Interface)] ref IOAnnotation ppClone);
        [DispId(12), TypeLibFunc(1)]
        void AddPoint([In] tagPOINT point, out int pTerminated);
        [DispId(14), TypeLibFunc(1)]
        void MoveHandleTo([In] ref short grabHandle, [In] tagPOINT To, [In] int pPreserveCentre);
        [TypeLibFunc(1), DispId(15)]
        void MoveTextInsertionPoint([In] uint Char);
        [TypeLibFunc(1), DispId(0x11)]
        void Terminate();
        [TypeLibFunc(1), DispId(0x12)]
        [return: ComAliasName("stdole.OLE_HANDLE")]
        int get_HandleCursor([In] int index);
        [TypeLibFunc(1), DispId(0x13)]
        void MoveBy([In] tagPOINT delta);
        [DispId(20), TypeLibFunc(1)]
        int get_GrabHandleContainingPoint([In] tagPOINT p, [In] tagSIZE handleSize);
        [TypeLibFunc(1), DispId(0x15)]
        int get_IntersectsRectangle([In] ref tagRECT rectangle);
        [TypeLibFunc(1), DispId(0x16)]
        void InvalidateRegion([In, ComAliasName("stdole.OLE_HANDLE")] int dc, [In, ComAliasName("stdole.OLE_HANDLE")] int hWnd, [In] tagSIZE handleSize);
        /// <summary>
        /// TypeLibFunc(2) is the source flag rather than the restricted one used by the
        /// neighbouring members.
        /// </summary>
        [DispId(0x17), TypeLibFunc(2)]
        int ShowCaret([In, ComAliasName("stdole.OLE_HANDLE")] int hWnd, [In, ComAliasName("stdole.OLE_HANDLE")] int hdc);
        /// <summary>
        /// The sink passed here is what Unadvise must later receive to stop notifications; both use
        /// the IUnknown-based IIOAnnotationEvents below.
        /// </summary>
        [DispId(100)]
        void Advise([In, MarshalAs(UnmanagedType.Interface)] IIOAnnotationEvents pAnnotationEvents);
        [DispId(0x65)]
        void Unadvise([In, MarshalAs(UnmanagedType.Interface)] IIOAnnotationEvents pAnnotationEvents);
        /// <summary>
        /// The point is passed as an IDispatch object, not as the tagPOINT struct used by the other
        /// hit-testing members.
        /// </summary>
        [DispId(0x3fa)]
        bool get_ContainsPoint([In, MarshalAs(UnmanagedType.IDispatch)] object point);
        [DispId(0x18), TypeLibFunc(1)]
        void DragBegin([In] tagPOINT To, [In] int pPreserveCentre);
    }

    /// <summary>
    /// Sharing the Guid of IIOAnnotation makes this the same COM interface; CoClass only adds the
    /// ability to construct IOAnnotationClass with `new`.
    /// </summary>
    [ComImport, Guid("96F5EACA-BEC4-11CF-AB39-0020AF71E433"), CoClass(typeof(IOAnnotationClass))]
    public interface IOAnnotation : IIOAnnotation
    {
    }

    /// <summary>
    /// As an IUnknown interface with no DispIds, its single method is called by vtable slot, so its
    /// signature must match the component's exactly.
    /// </summary>
    [ComImport, Guid("28079A20-D575-11D2-B948-0080C8276C2D"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IIOAnnotationEvents
    {
        void Notify([In, MarshalAs(UnmanagedType.Interface)] IOAnnotation pAnnotation, [In] int extras);
    }

    [ComImport, TypeLibType(0x1040), Guid("5E6006C0-C04D-11CF-AB39-0020AF71E433")]
    public interface IIOAnnotationTool
    {
        [TypeLibFunc(1), DispId(1)]
        void OnChar([In, MarshalAs(UnmanagedType.Interface)] IODisplay pDisplay, short Char, short Flags, int special);
        [DispId(2), TypeLibFunc(1)]
        void OnControlChar([In, MarshalAs(UnmanagedType.Interface)] IODisplay pDisplay, short Char, short Flags);
        [TypeLibFunc(1), DispId(3)]
        void OnLButtonDown([In, MarshalAs(UnmanagedType.Interface)] IODisplay pDisplay, int Flags, float x, float y, int handleX, int handleY);
        [DispId(4), TypeLibFunc(1)]
        void OnLButtonUp([In, MarshalAs(UnmanagedType.Interface)] IODisplay pDisplay, int Flags, float x, float y, int handleX, int handleY);
        [DispId(5), TypeLibFunc(1)]
        void OnLButtonDblClk([In, MarshalAs(UnmanagedType.Interface)] IODisplay pDisplay, int Flags, float x, float y, int handleX, int handleY);
        [DispId(6), TypeLibFunc(1)]
        void OnMouseMove([In, MarshalAs(UnmanagedType.Interface)] IODisplay pDisplay, int Flags, float x, float y, int handleX, int handleY);
        [DispId(7), TypeLibFunc(1)]
        int Caret([In, MarshalAs(UnmanagedType.Interface)] IODisplay pDisplay, [In, ComAliasName("stdole.OLE_HANDLE")] int hWnd, [In, ComAliasName("stdole.OLE_HANDLE")] int hdc);
    }

    [ComImport, Guid("5E6006C0-C04D-11CF-AB39-0020AF71E433"), CoClass(typeof(IOAnnotationToolClass))]
    public interface IOAnnotationTool : IIOAnnotationTool
    {
    }

    /// <summary>
    /// Implementing IEnumerable together with the DISPID_NEWENUM member below lets foreach walk the
    /// collection.
    /// </summary>
    [ComImport, TypeLibType(0x1040), Guid("96F5EAC8-BEC4-11CF-AB39-0020AF71E433")]
    public interface IIOAnnotations : IEnumerable
    {
        [DispId(2), TypeLibFunc(1)]
        void Draw([In, ComAliasName("stdole.OLE_HANDLE")] int dc, [In] int displayHasFocus, [In] tagSIZE handleSize);
        [DispId(100)]
        void Advise([In, MarshalAs(UnmanagedType.Interface)] IIOAnnotationsEvents pAnnotationEvents);
        [DispId(0x65)]
        void Unadvise([In, MarshalAs(UnmanagedType.Interface)] IIOAnnotationsEvents pAnnotationEvents);
        /// <summary>
        /// The returned int is produced by the component; this code never reads it.
        /// </summary>
        [DispId(0x3eb)]
        int Add([In, MarshalAs(UnmanagedType.IDispatch)] object lpDispatch);
        [DispId(0x3ec)]
        void RemoveAll();
        [DispId(0x3ed)]
        void Remove([In] int index);
        [DispId(0x3ee)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object get_Item([In] int index);
        /// <summary>
        /// DispId 0 is DISPID_VALUE, making get__Item and set__Item the collection's default
        /// indexed property, while get_Item at 0x3ee is a separately named accessor.
        /// </summary>
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object get__Item([In] int index);
        /// <summary>
        /// DispId -4 is DISPID_NEWENUM; the custom marshaler wraps the component's IEnumVARIANT as
        /// a .NET IEnumerator.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
        [DispId(0)]
        void set__Item([In] int index, [In, MarshalAs(UnmanagedType.IDispatch)] object result);
    }

    [ComImport, Guid("96F5EAC8-BEC4-11CF-AB39-0020AF71E433"), CoClass(typeof(IOAnnotationsClass))]
    public interface IOAnnotations : IIOAnnotations
    {
    }

    [ComImport, Guid("57C35ED0-D6D7-11D2-B949-0080C8276C2D"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IIOAnnotationsEvents
    {
        /// <summary>
        /// Receives both the collection and the annotation concerned, so one sink can serve several
        /// collections.
        /// </summary>
        void Notify([In, MarshalAs(UnmanagedType.Interface)] IOAnnotations pAnnotations, [In, MarshalAs(UnmanagedType.Interface)] IOAnnotation pAnnotation);
    }

    [ComImport, TypeLibType(0x1040), Guid("325A17C4-60A1-11CF-882D-444553540000")]
    public interface IIOBlob
    {
        /// <summary>
        /// ppObject arrives as a 32-bit int, so it can carry a pointer only in a 32-bit process.
        /// </summary>
        [TypeLibFunc(1), DispId(1)]
        void GetCPPObject(out int ppObject);
        /// <summary>
        /// The angle is passed as a float, but the measurement comes back as a double.
        /// </summary>
        [DispId(0x407)]
        double get_Feret([In] float angle);
    }

    [ComImport, Guid("325A17C4-60A1-11CF-882D-444553540000"), CoClass(typeof(IOBlobClass))]
    public interface IOBlob : IIOBlob
    {
    }

    [ComImport, TypeLibType(0x1040), Guid("325A17C6-60A1-11CF-882D-444553540000")]
    public interface IIOBlobs : IEnumerable
    {
        [DispId(1), TypeLibFunc(1)]
        void GetCPPObject(out int ppObject);
        /// <summary>
        /// PixelMin and PixelMax are optional VARIANTs; when a caller omits them the interop layer
        /// passes a missing value and the component chooses the range.
        /// </summary>
        [DispId(0x3f4)]
        bool Analyse([In, MarshalAs(UnmanagedType.IDispatch)] object source, [In, Optional, MarshalAs(UnmanagedType.Struct)] object PixelMin, [In, Optional, MarshalAs(UnmanagedType.Struct)] object PixelMax);
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object get__Item([In] int index);
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
    }

    [ComImport, Guid("325A17C6-60A1-11CF-882D-444553540000"), CoClass(typeof(IOBlobsClass))]
    public interface IOBlobs : IIOBlobs
    {
    }

    [ComImport, Guid("4EA90F60-EBA4-11CF-9EC8-444553540000"), TypeLibType(0x1040)]
    public interface IIOColorStatistics
    {
        [TypeLibFunc(1), DispId(1)]
        void GetCPPObject(out int ppObject);
        /// <summary>
        /// A get_ and set_ pair with the same DispId forms one indexed property, indexed here by
        /// the short band number.
        /// </summary>
        [DispId(0x3f0)]
        float get_Mean([In] short band);
        [DispId(0x3f0)]
        void set_Mean([In] short band, [In] float result);
        [DispId(0x3f1)]
        float get_StandardDeviation([In] short band);
        [DispId(0x3f1)]
        void set_StandardDeviation([In] short band, [In] float result);
        [DispId(0x3f2)]
        float get_MinimumValue([In] short band);
        [DispId(0x3f2)]
        void set_MinimumValue([In] short band, [In] float result);
        [DispId(0x3f3)]
        float get_MaximumValue([In] short band);
        [DispId(0x3f3)]
        void set_MaximumValue([In] short band, [In] float result);
        /// <summary>
        /// Create, CreateWithinPolygons and CreateEmpty return bool success flags, and Destroy is
        /// the matching release call.
        /// </summary>
        [DispId(0x3ec)]
        void Destroy();
        [DispId(0x3ed)]
        bool Create([In, MarshalAs(UnmanagedType.IDispatch)] object sourceImage);
        /// <summary>
        /// polygons is a VARIANT, so the caller chooses how the polygon set is packed into it.
        /// </summary>
        [DispId(0x3ee)]
        bool CreateWithinPolygons([In, MarshalAs(UnmanagedType.IDispatch)] object sourceImage, [In, MarshalAs(UnmanagedType.Struct)] object polygons);
        [DispId(0x3f4)]
        bool CreateEmpty([In] short bands);
    }

    [ComImport, Guid("4EA90F60-EBA4-11CF-9EC8-444553540000"), CoClass(typeof(IOColorStatisticsClass))]
    public interface IOColorStatistics : IIOColorStatistics
    {
    }

    [Guid("C0BFB754-5FDB-11CF-882D-444553540000"), TypeLibType(0x1040), ComImport]
    public interface IIODisplay
    {
        [DispId(2), TypeLibFunc(1)]
        void DrawFocusRectangle([In] ref tagRECT rectangle);
        [DispId(3), TypeLibFunc(1)]
        void SetCapture();
        [TypeLibFunc(1), DispId(4)]
        void Caret();
        [DispId(5), TypeLibFunc(1)]
        void Notify([In] AnnotationToolActionConstants @event, [In] int index);
        [DispId(6), TypeLibFunc(1)]
        void SetDefaultCursor();
        /// <summary>
        /// DispIds -550, -551 and -552 are the standard DISPID_REFRESH, DISPID_DOCLICK and
        /// DISPID_ABOUTBOX stock members.
        /// </summary>
        [DispId(-550)]
        void Refresh();
        [DispId(0x3fa)]
        bool Snap();
        /// <summary>
        /// set_ColorRange has no matching getter, so the range can be set but not read back through
        /// this interface; p2 is an OLE_COLOR carried as a uint.
        /// </summary>
        [DispId(0x3ff)]
        void set_ColorRange([In] double startPixelValue, [In] double endPixelValue, [In, ComAliasName("stdole.OLE_COLOR")] uint p2);
        /// <summary>
        /// deviceContext is an OLE_HANDLE passed by reference, so the component gets a pointer to
        /// the caller's int, not a copy of the handle.
        /// </summary>
        [DispId(0x403)]
        bool Paint([In, ComAliasName("stdole.OLE_HANDLE")] ref int deviceContext, [In] int imageLeft, [In] int imageTop, [In] int imageWidth, [In] int imageHeight, [In] int paintLeft, [In] int paintTop, [In] int paintWidth, [In] int paintHeight);
        [DispId(0x3fb)]
        void UpdateWindow();
        [DispId(-551)]
        void DoClick();
        [DispId(0x3fc)]
        bool PaintDisplay([In, ComAliasName("stdole.OLE_HANDLE")] ref int deviceContext, [In] int left, [In] int top, [In] int width, [In] int height);
        [DispId(0x3fd)]
        bool CopyToClipboard();
        [DispId(-552)]
        void AboutBox();
    }

    /// <summary>
    /// Also inheriting _IODisplayEvents_Event adds that interface's event members to every
    /// IODisplay reference.
    /// </summary>
    [ComImport, Guid("C0BFB754-5FDB-11CF-882D-444553540000"), CoClass(typeof(IODisplayClass))]
    public interface IODisplay : IIODisplay, _IODisplayEvents_Event
    {
    }
}
