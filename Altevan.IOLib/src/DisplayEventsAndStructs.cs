/*
 * Declares the managed side of a COM control's event interface: one delegate per event, the
 * IDispatch source interface the control calls, and the .NET event interface that links the two
 * through an event provider. A handler added to an event on _IODisplayEvents_Event receives the
 * calls that arrive on the matching _IODisplayEvents method, so each delegate's parameter list
 * must stay identical to its method's and each event name to its method name. Three fixed-layout
 * integer structs for interop follow.
 */
namespace Altevan.IOLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComVisible(false) keeps these delegates out of any type library exported from this assembly;
    /// they exist only for managed subscribers.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IODisplayEvents_ClickEventHandler();

    [ComVisible(false)]
    public delegate void _IODisplayEvents_DblClickEventHandler();

    /// <summary>
    /// KeyCode is passed by reference, so it must stay a ref parameter here as in the interface
    /// method, or the signatures no longer match.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IODisplayEvents_KeyDownEventHandler([In] ref short KeyCode, [In] short Shift);

    [ComVisible(false)]
    public delegate void _IODisplayEvents_KeyPressEventHandler([In] ref short KeyAscii);

    [ComVisible(false)]
    public delegate void _IODisplayEvents_KeyUpEventHandler([In] ref short KeyCode, short Shift);

    /// <summary>
    /// The three image mouse delegates share one parameter list, and the wheel delegate below adds
    /// only a trailing delta, so a handler shape for one carries over to the others.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IODisplayEvents_MouseDownImageEventHandler([In] short Button, [In] short Shift, [In] float x, [In] float y, [In] ref float ImageX, [In] ref float ImageY, [In] bool Inside);

    [ComVisible(false)]
    public delegate void _IODisplayEvents_MouseMoveImageEventHandler([In] short Button, [In] short Shift, [In] float x, [In] float y, [In] ref float ImageX, [In] ref float ImageY, [In] bool Inside);

    [ComVisible(false)]
    public delegate void _IODisplayEvents_MouseUpImageEventHandler([In] short Button, [In] short Shift, [In] float x, [In] float y, [In] ref float ImageX, [In] ref float ImageY, [In] bool Inside);

    [ComVisible(false)]
    public delegate void _IODisplayEvents_AnnotationToolActionEventHandler([In] AnnotationToolActionConstants action, [In] int index);

    [ComVisible(false)]
    public delegate void _IODisplayEvents_ScrolledEventHandler();

    [ComVisible(false)]
    public delegate void _IODisplayEvents_MouseWheelRotateImageEventHandler([In] short Button, [In] short Shift, [In] float x, [In] float y, [In] ref float ImageX, [In] ref float ImageY, [In] bool Inside, [In] short delta);

    /// <summary>
    /// C# requires every handler of this delegate to assign more before returning, since it is an
    /// out parameter.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IODisplayEvents_AcquisitionProgressEventHandler([In] float fraction, out bool more);

    [ComVisible(false)]
    public delegate void _IODisplayEvents_BeingDestroyedEventHandler();

    /// <summary>
    /// InterfaceIsIDispatch means the control invokes these methods through IDispatch::Invoke by
    /// DispId rather than by vtable slot, so member order does not matter but each DispId must
    /// match the control's type library. The Guid identifies this source interface, and changing it
    /// stops the interface from matching the control's.
    /// </summary>
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("C0BFB755-5FDB-11CF-882D-444553540000")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IODisplayEvents
    {
        /// <summary>
        /// DispIds -600 to -604 are the standard COM stock-event identifiers for Click, DblClick,
        /// KeyDown, KeyPress and KeyUp. The remaining events use custom identifiers 1001 to 1008.
        /// </summary>
        [DispId(-602)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void KeyDown([In] ref short KeyCode, [In] short Shift);
        
        [DispId(-603)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void KeyPress([In] ref short KeyAscii);
        
        [DispId(-604)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void KeyUp([In] ref short KeyCode, short Shift);
        
        [DispId(-600)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Click();
        
        [DispId(-601)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DblClick();
        
        /// <summary>
        /// InternalCall with ComImport means the runtime supplies the call path, and PreserveSig
        /// passes results through without HRESULT-to-exception translation.
        /// </summary>
        [DispId(1001)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void MouseDownImage([In] short Button, [In] short Shift, [In] float x, [In] float y, [In] ref float ImageX, [In] ref float ImageY, [In] bool Inside);
        
        [DispId(1002)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void MouseMoveImage([In] short Button, [In] short Shift, [In] float x, [In] float y, [In] ref float ImageX, [In] ref float ImageY, [In] bool Inside);
        
        [DispId(1003)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void MouseUpImage([In] short Button, [In] short Shift, [In] float x, [In] float y, [In] ref float ImageX, [In] ref float ImageY, [In] bool Inside);
        
        [DispId(1004)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AnnotationToolAction([In] AnnotationToolActionConstants action, [In] int index);
        
        [DispId(1005)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Scrolled();
        
        [DispId(1006)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void MouseWheelRotateImage([In] short Button, [In] short Shift, [In] float x, [In] float y, [In] ref float ImageX, [In] ref float ImageY, [In] bool Inside, [In] short delta);
        
        [DispId(1007)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AcquisitionProgress([In] float fraction, [Out] out bool more);

        /// <summary>
        /// FHidden hides this method from type-library browsers without changing how it is
        /// dispatched.
        /// </summary>
        [DispId(1008)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void BeingDestroyed();
    }

    /// <summary>
    /// The .NET event view of _IODisplayEvents: the provider advises a sink on the control's
    /// connection point for each handler added.
    /// </summary>
    [ComVisible(false)]
    [ComEventInterface(typeof(_IODisplayEvents), typeof(_IODisplayEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IODisplayEvents_Event
    {
        /// <summary>
        /// Each event's type is the delegate declared above for the interface method of the same
        /// name.
        /// </summary>
        event _IODisplayEvents_KeyDownEventHandler KeyDown;
        event _IODisplayEvents_KeyPressEventHandler KeyPress;
        event _IODisplayEvents_KeyUpEventHandler KeyUp;
        event _IODisplayEvents_ClickEventHandler Click;
        event _IODisplayEvents_DblClickEventHandler DblClick;
        event _IODisplayEvents_MouseDownImageEventHandler MouseDownImage;
        event _IODisplayEvents_MouseMoveImageEventHandler MouseMoveImage;
        event _IODisplayEvents_MouseUpImageEventHandler MouseUpImage;
        event _IODisplayEvents_AnnotationToolActionEventHandler AnnotationToolAction;
        event _IODisplayEvents_ScrolledEventHandler Scrolled;
        event _IODisplayEvents_MouseWheelRotateImageEventHandler MouseWheelRotateImage;
        event _IODisplayEvents_AcquisitionProgressEventHandler AcquisitionProgress;
        event _IODisplayEvents_BeingDestroyedEventHandler BeingDestroyed;
    }

    /// <summary>
    /// Sequential layout of two 4-byte ints gives an 8-byte struct with x at offset 0 and y at
    /// offset 4. Pack = 4 adds no padding because every field is already 4-byte aligned.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct tagPOINT
    {
        public int x;
        public int y;
    }

    /// <summary>
    /// Four sequential ints give a 16-byte struct at offsets 0, 4, 8 and 12, in the order left,
    /// top, right, bottom.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct tagRECT
    {
        public int left;
        public int top;
        public int right;
        public int bottom;
    }

    /// <summary>
    /// Same 8-byte layout as tagPOINT, with cx at offset 0 and cy at offset 4.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct tagSIZE
    {
        public int cx;
        public int cy;
    }
}
