using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections;
namespace Altevan.IOLib
{
	/// <summary>
	/// TypeLibType(2) is TypeLibTypeFlags.FCanCreate. ClassInterfaceType.None stops the runtime
	/// from generating a class interface, so callers reach the object through the interfaces it
	/// lists, and QueryInterface on the COM object decides which of those succeed.
	/// </summary>
	[TypeLibType(2),ComImport,Guid("96F5EAC1-BEC4-11CF-AB39-0020AF71E433"),ClassInterface(ClassInterfaceType.None)]
	public class IOAnnotationClass : IIOAnnotation, IOAnnotation
	{
		/// <summary>
		/// InternalCall with MethodCodeType.Runtime means there is no managed body: the runtime
		/// routes the call to the COM object. TypeLibFunc(1) is FRestricted, which marks the member
		/// as hidden from macro and scripting callers. The dc handle is carried as a 32-bit int
		/// because of the OLE_HANDLE alias.
		/// </summary>
		[DispId(2), TypeLibFunc(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]  
		public virtual extern void Draw(
			[In, ComAliasName("stdole.OLE_HANDLE")] int dc, 
			[In] int displayHasFocus, 
			[In] tagSIZE handleSize);

		/// <summary>
		/// Char is a uint here, while the tool's OnChar and OnControlChar take a short, so values
		/// passed between the two need a cast. Both parameters are by value, so they are marshalled
		/// in only, even without [In].
		/// </summary>
		[DispId(3), TypeLibFunc(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]  
		public virtual extern void AddCharacter(
			uint Char, 
			int special);

		/// <summary>
		/// Takes no device context, unlike Draw and InvalidateRegion, so any target for the repaint
		/// is chosen on the COM side.
		/// </summary>
		[DispId(10), TypeLibFunc(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void Redraw();

		/// <summary>
		/// ppClone is passed by reference as an interface pointer. Whatever the variable holds goes
		/// in, and the interface the COM side writes replaces the caller's variable when the call
		/// returns.
		/// </summary>
		[DispId(11), TypeLibFunc(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]  
		public virtual extern void Clone(
			[MarshalAs(UnmanagedType.Interface)] ref IOAnnotation ppClone);

		/// <summary>
		/// The method returns void, so the only result comes back through the out int pTerminated,
		/// which is written by the callee and needs no initial value from the caller.
		/// </summary>
		[DispId(12), TypeLibFunc(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]  
		public virtual extern void AddPoint(
			[In] tagPOINT point, 
			out int pTerminated);

		/// <summary>
		/// grabHandle is a short passed by reference, while get_GrabHandleContainingPoint returns
		/// an int. Feeding one into the other therefore needs a narrowing cast into a short local.
		/// pPreserveCentre is an int flag, not a bool.
		/// </summary>
		[DispId(14), TypeLibFunc(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]  
		public virtual extern void MoveHandleTo(
			[In] ref short grabHandle, [In] tagPOINT To, [In] int pPreserveCentre);

		[DispId(15), TypeLibFunc(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]  
		public virtual extern void MoveTextInsertionPoint(
			[In] uint Char);

		[DispId(17), TypeLibFunc(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] 
		public virtual extern void Terminate();

		/// <summary>
		/// SpecialName with the get_ prefix marks this as the getter of an indexed property keyed
		/// by an int. The result is a handle carried as an int because of the OLE_HANDLE alias.
		/// </summary>
		[SpecialName, DispId(18), TypeLibFunc(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]    
		[return: ComAliasName("stdole.OLE_HANDLE")]
		public virtual extern int get_HandleCursor(
			[In] int index);


		/// <summary>
		/// delta is a tagPOINT passed by value, so its fields are copied in and are not read back
		/// after the call.
		/// </summary>
		[DispId(19), TypeLibFunc(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]  
		public virtual extern void MoveBy(
			[In] tagPOINT delta);

		/// <summary>
		/// A getter for an indexed property with two keys. It takes the same tagSIZE handle size as
		/// Draw and InvalidateRegion, so hit tests agree with what was drawn only when the caller
		/// passes the same size to each.
		/// </summary>
		[SpecialName, DispId(20), TypeLibFunc(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]  
		public virtual extern int get_GrabHandleContainingPoint(
			[In] tagPOINT p, 
			[In] tagSIZE handleSize);

		/// <summary>
		/// The rectangle is passed by reference to match a pointer in the COM signature. [In]
		/// limits marshalling to the inbound direction. The int result is the method's only output.
		/// </summary>
		[DispId(21), TypeLibFunc(1), SpecialName]    
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]  
		public virtual extern int get_IntersectsRectangle(
			[In] ref tagRECT rectangle);

		/// <summary>
		/// Needs both a device context and a window handle, plus the same handle size used for
		/// drawing.
		/// </summary>
		[DispId(22), TypeLibFunc(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]  
		public virtual extern void InvalidateRegion(
			[In, ComAliasName("stdole.OLE_HANDLE")] int dc, 
			[In, ComAliasName("stdole.OLE_HANDLE")] int hWnd, 
			[In] tagSIZE handleSize);

		/// <summary>
		/// TypeLibFunc 2 is FSource, not the FRestricted (1) of the members
		/// around it.
		/// </summary>
		[DispId(23), TypeLibFunc(2)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]  
		public virtual extern int ShowCaret(
			[In, ComAliasName("stdole.OLE_HANDLE")] int hWnd, 
			[In, ComAliasName("stdole.OLE_HANDLE")] int hdc);

		/// <summary>
		/// Registers an event sink implementing IIOAnnotationEvents. DispIds 100 and 101 pair this
		/// with Unadvise, which takes the same sink object to undo the registration.
		/// </summary>
		[DispId(100)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] 
		public virtual extern void Advise(
			[In, MarshalAs(UnmanagedType.Interface)] IIOAnnotationEvents pAnnotationEvents);

		/// <summary>
		/// Pass the same object that was given to Advise.
		/// </summary>
		[DispId(101)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]   
		public virtual extern void Unadvise(
			[In, MarshalAs(UnmanagedType.Interface)] IIOAnnotationEvents pAnnotationEvents);

		/// <summary>
		/// Unlike most members here, this one carries no TypeLibFunc flag, so it is not restricted.
		/// The point arrives as an IDispatch object rather than a tagPOINT, which lets late-bound
		/// callers pass an automation object.
		/// </summary>
		[DispId(1018), SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]    
		public virtual extern bool get_ContainsPoint(
			[In, MarshalAs(UnmanagedType.IDispatch)] object point);

		/// <summary>
		/// Shares the (tagPOINT, int pPreserveCentre) shape of MoveHandleTo, minus the grab-handle
		/// index.
		/// </summary>
		[DispId(24), TypeLibFunc(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]   
		public virtual extern void DragBegin(
			[In] tagPOINT To, [In] int pPreserveCentre);
	}

	/// <summary>
	/// The same creatable, no-class-interface pattern as IOAnnotationClass. Its methods each take
	/// the target IODisplay as their first argument rather than holding one.
	/// </summary>
	[TypeLibType(2),ComImport,Guid("5E6006C1-C04D-11CF-AB39-0020AF71E433"),ClassInterface(ClassInterfaceType.None)]
	public class IOAnnotationToolClass : IIOAnnotationTool, IOAnnotationTool
	{
		/// <summary>
		/// Char and Flags are 16-bit shorts, and special is an int. The display is marshalled as an
		/// interface pointer.
		/// </summary>
		[DispId(1), TypeLibFunc(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]    
		public virtual extern void OnChar(
			[In, MarshalAs(UnmanagedType.Interface)] IODisplay pDisplay, 
			short Char, 
			short Flags, 
			int special);

		/// <summary>
		/// Same shape as OnChar without the special argument.
		/// </summary>
		[DispId(2), TypeLibFunc(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]  
		public virtual extern void OnControlChar(
			[In, MarshalAs(UnmanagedType.Interface)] IODisplay pDisplay, 
			short Char, 
			short Flags);

		/// <summary>
		/// The four mouse handlers share one parameter list: int flags, float x and y, then two int
		/// handle values.
		/// </summary>
		[DispId(3), TypeLibFunc(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]    
		public virtual extern void OnLButtonDown(
			[In, MarshalAs(UnmanagedType.Interface)] IODisplay pDisplay, 
			int Flags, 
			float x, 
			float y, 
			int handleX, 
			int handleY);

		/// <summary>
		/// Same parameter list as OnLButtonDown.
		/// </summary>
		[DispId(4), TypeLibFunc(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]    
		public virtual extern void OnLButtonUp(
			[In, MarshalAs(UnmanagedType.Interface)] IODisplay pDisplay, 
			int Flags, 
			float x, 
			float y, 
			int handleX, 
			int handleY);

		/// <summary>
		/// Same parameter list as OnLButtonDown.
		/// </summary>
		[DispId(5), TypeLibFunc(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] 
		public virtual extern void OnLButtonDblClk(
			[In, MarshalAs(UnmanagedType.Interface)] IODisplay pDisplay, 
			int Flags, 
			float x, 
			float y, 
			int handleX, 
			int handleY);

		/// <summary>
		/// Same parameter list as OnLButtonDown.
		/// </summary>
		[DispId(6), TypeLibFunc(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]  
		public virtual extern void OnMouseMove(
			[In, MarshalAs(UnmanagedType.Interface)] IODisplay pDisplay, 
			int Flags, 
			float x, 
			float y, 
			int handleX, 
			int handleY);

		/// <summary>
		/// Returns an int, whereas the display's own Caret takes no arguments and returns void.
		/// </summary>
		[DispId(7), TypeLibFunc(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]   
		public virtual extern int Caret(
			[In, MarshalAs(UnmanagedType.Interface)] IODisplay pDisplay, 
			[In, ComAliasName("stdole.OLE_HANDLE")] int hWnd, 
			[In, ComAliasName("stdole.OLE_HANDLE")] int hdc);
	}

	/// <summary>
	/// Implementing IEnumerable lets C# foreach walk the collection through GetEnumerator. Each
	/// item arrives typed as object and needs a cast to an annotation interface.
	/// </summary>
	[TypeLibType(2),ComImport,Guid("96F5EAC9-BEC4-11CF-AB39-0020AF71E433"),ClassInterface(ClassInterfaceType.None)]
	public class IOAnnotationsClass : IIOAnnotations, IOAnnotations, IEnumerable
	{
		/// <summary>
		/// Same signature and DispId as the single annotation's Draw, taking the device context and
		/// the shared handle size.
		/// </summary>
		[DispId(2), TypeLibFunc(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]  
		public virtual extern void Draw(
			[In, ComAliasName("stdole.OLE_HANDLE")] int dc, 
			[In] int displayHasFocus, 
			[In] tagSIZE handleSize);

		/// <summary>
		/// Takes an IIOAnnotationsEvents sink, a different interface from the one the single
		/// annotation's Advise accepts.
		/// </summary>
		[DispId(100)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]  
		public virtual extern void Advise(
			[In, MarshalAs(UnmanagedType.Interface)] IIOAnnotationsEvents pAnnotationEvents);

		[DispId(101)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]  
		public virtual extern void Unadvise(
			[In, MarshalAs(UnmanagedType.Interface)] IIOAnnotationsEvents pAnnotationEvents);

		/// <summary>
		/// The annotation goes in as an IDispatch pointer, and the int result is returned to the
		/// caller.
		/// </summary>
		[DispId(1003)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]   
		public virtual extern int Add(
			[In, MarshalAs(UnmanagedType.IDispatch)] object lpDispatch);

		/// <summary>
		/// Takes no arguments.
		/// </summary>
		[DispId(1004)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]   
		public virtual extern void RemoveAll();

		/// <summary>
		/// Takes an int index into the collection.
		/// </summary>
		[DispId(1005)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]   
		public virtual extern void Remove(
			[In] int index);

		/// <summary>
		/// A named indexed getter at DispId 1006, distinct from get__Item below.
		/// </summary>
		[SpecialName, DispId(1006)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]    
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object get_Item(
			[In] int index);

		/// <summary>
		/// DispId 0 is DISPID_VALUE, the default member, so late-bound callers that index the
		/// object without naming a member reach this getter.
		/// </summary>
		[SpecialName, DispId(0)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]    
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object get__Item(
			[In] int index);

		/// <summary>
		/// DispId -4 is DISPID_NEWENUM. The custom marshaler wraps the IEnumVARIANT returned by COM
		/// as a managed IEnumerator.
		/// </summary>
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalCookie="", 
			MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern IEnumerator GetEnumerator();

		/// <summary>
		/// Shares DispId 0 with get__Item as the put accessor of the default indexed property.
		/// </summary>
		[DispId(0), SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]  
		public virtual extern void set__Item(
			[In] int index, 
			[In, MarshalAs(UnmanagedType.IDispatch)] object result);
	}

	/// <summary>
	/// The blob coclass has its own Guid, and each instance is created through COM like the others.
	/// </summary>
	[TypeLibType(2),ComImport,Guid("325A17C5-60A1-11CF-882D-444553540000"),ClassInterface(ClassInterfaceType.None)]
	public class IOBlobClass : IIOBlob, IOBlob
	{
		/// <summary>
		/// Returns its result through an out int instead of a return value.
		/// </summary>
		[DispId(1), TypeLibFunc(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]    
		public virtual extern void GetCPPObject(out int ppObject);

		/// <summary>
		/// An indexed property getter keyed by a float angle that returns a double.
		/// </summary>
		[SpecialName, DispId(1031)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]   
		public virtual extern double get_Feret(
			[In] float angle);
	}

	/// <summary>
	/// Like IOAnnotationsClass, IEnumerable here gives foreach support through the DISPID_NEWENUM
	/// enumerator.
	/// </summary>
	[TypeLibType(2),ComImport,Guid("325A17C7-60A1-11CF-882D-444553540000"),ClassInterface(ClassInterfaceType.None)]
	public class IOBlobsClass : IIOBlobs, IOBlobs, IEnumerable
	{
		[DispId(1), TypeLibFunc(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]    
		public virtual extern void GetCPPObject(out int ppObject);

		/// <summary>
		/// PixelMin and PixelMax marshal as VARIANTs because of UnmanagedType.Struct. Being
		/// Optional, they may be omitted from a C# call, in which case the compiler passes
		/// Type.Missing, which reaches COM as a missing argument. The source image goes in as
		/// IDispatch.
		/// </summary>
		[DispId(1012)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]   
		public virtual extern bool Analyse(
			[In, MarshalAs(UnmanagedType.IDispatch)] object source, 
			[In, MarshalAs(UnmanagedType.Struct), Optional] object PixelMin, 
			[In, MarshalAs(UnmanagedType.Struct), Optional] object PixelMax);

		/// <summary>
		/// The default-member getter, typed as object, so callers cast each blob.
		/// </summary>
		[SpecialName, DispId(0)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]    
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object get__Item(
			[In] int index);

		/// <summary>
		/// Enables foreach over the blobs.
		/// </summary>
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]  
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalCookie="", MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern IEnumerator GetEnumerator();
	}

	/// <summary>
	/// Statistics are kept per band. Each getter and setter pair shares one DispId, as COM property
	/// get and put accessors do, and is keyed by a short band index.
	/// </summary>
	[TypeLibType(2),ComImport,Guid("4EA90F61-EBA4-11CF-9EC8-444553540000"),ClassInterface(ClassInterfaceType.None)]
	public class IOColorStatisticsClass : IIOColorStatistics, IOColorStatistics
	{
		/// <summary>
		/// Returns its result through an out int.
		/// </summary>
		[DispId(1), TypeLibFunc(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]    
		public virtual extern void GetCPPObject(out int ppObject);

		/// <summary>
		/// Getter for band; pairs with set_Mean below.
		/// </summary>
		[SpecialName, DispId(1008)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]   
		public virtual extern float get_Mean(
			[In] short band);
		/// <summary>
		/// The value to store comes last, after the band key.
		/// </summary>
		[SpecialName, DispId(1008)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]   
		public virtual extern void set_Mean(
			[In] short band, [In] float result);

		/// <summary>
		/// Getter for band; pairs with set_StandardDeviation.
		/// </summary>
		[SpecialName, DispId(1009)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]   
		public virtual extern float get_StandardDeviation(
			[In] short band);
		/// <summary>
		/// Setter sharing DispId 1009 with the getter.
		/// </summary>
		[SpecialName, DispId(1009)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]   
		public virtual extern void set_StandardDeviation(
			[In] short band, 
			[In] float result);

		/// <summary>
		/// Getter for band; pairs with set_MinimumValue.
		/// </summary>
		[SpecialName, DispId(1010)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]   
		public virtual extern float get_MinimumValue(
			[In] short band);
		/// <summary>
		/// Setter sharing DispId 1010 with the getter.
		/// </summary>
		[SpecialName, DispId(1010)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]   
		public virtual extern void set_MinimumValue(
			[In] short band, [In] float result);

		/// <summary>
		/// Getter for band; pairs with set_MaximumValue.
		/// </summary>
		[SpecialName, DispId(1011)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]   
		public virtual extern float get_MaximumValue(
			[In] short band);
		/// <summary>
		/// Setter sharing DispId 1011 with the getter.
		/// </summary>
		[SpecialName, DispId(1011)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]   
		public virtual extern void set_MaximumValue(
			[In] short band, [In] float result);

		/// <summary>
		/// Takes no arguments and returns nothing.
		/// </summary>
		[DispId(1004)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]    
		public virtual extern void Destroy();

		/// <summary>
		/// The source image is passed late-bound as IDispatch, and success is returned as a bool.
		/// </summary>
		[DispId(1005)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] 
		public virtual extern bool Create(
			[In, MarshalAs(UnmanagedType.IDispatch)] object sourceImage);

		/// <summary>
		/// polygons is marshalled as a VARIANT, so an array or an object can be passed as object.
		/// </summary>
		[DispId(1006)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]   
		public virtual extern bool CreateWithinPolygons(
			[In, MarshalAs(UnmanagedType.IDispatch)] object sourceImage, 
			[In, MarshalAs(UnmanagedType.Struct)] object polygons);

		/// <summary>
		/// The band count is a short, the same type as the band keys of the accessors.
		/// </summary>
		[DispId(1012)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]  
		public virtual extern bool CreateEmpty(
			[In] short bands);
	}

	/// <summary>
	/// ComSourceInterfaces names _IODisplayEvents as the outgoing interface. The name list is
	/// null-separated and ends in a double null. This lets the extern events below be hooked up
	/// through COM connection points.
	/// </summary>
	[TypeLibType(2),ComImport,Guid("C0BFB756-5FDB-11CF-882D-444553540000"),ClassInterface(ClassInterfaceType.None),ComSourceInterfaces("Altevan.IOLib._IODisplayEvents\0\0")]
	public class IODisplayClass : IIODisplay, IODisplay, _IODisplayEvents_Event
	{
		/// <summary>
		/// Extern events get their add and remove accessors from the runtime, which connects the
		/// managed delegates to the COM event source. Each event has its own delegate type.
		/// </summary>
		public virtual extern event _IODisplayEvents_KeyDownEventHandler KeyDown;
		public virtual extern event _IODisplayEvents_KeyPressEventHandler KeyPress;
		public virtual extern event _IODisplayEvents_KeyUpEventHandler KeyUp;
		public virtual extern event _IODisplayEvents_ClickEventHandler Click;
		public virtual extern event _IODisplayEvents_DblClickEventHandler DblClick;
		public virtual extern event _IODisplayEvents_MouseDownImageEventHandler MouseDownImage;
		public virtual extern event _IODisplayEvents_MouseMoveImageEventHandler MouseMoveImage;
		public virtual extern event _IODisplayEvents_MouseUpImageEventHandler MouseUpImage;
		/// <summary>
		/// Pairs with Notify, whose AnnotationToolActionConstants argument uses the same name.
		/// </summary>
		public virtual extern event _IODisplayEvents_AnnotationToolActionEventHandler AnnotationToolAction;
		public virtual extern event _IODisplayEvents_ScrolledEventHandler Scrolled;
		public virtual extern event _IODisplayEvents_MouseWheelRotateImageEventHandler MouseWheelRotateImage;
		public virtual extern event _IODisplayEvents_AcquisitionProgressEventHandler AcquisitionProgress;
		/// <summary>
		/// Last in the event list; like the others, it is a runtime-implemented extern event.
		/// </summary>
		public virtual extern event _IODisplayEvents_BeingDestroyedEventHandler BeingDestroyed;

		/// <summary>
		/// Takes the rectangle by reference with [In], the same pattern as get_IntersectsRectangle.
		/// </summary>
		[DispId(2), TypeLibFunc(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]    
		public virtual extern void DrawFocusRectangle(
			[In] ref tagRECT rectangle);

		/// <summary>
		/// Takes no arguments.
		/// </summary>
		[DispId(3), TypeLibFunc(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void SetCapture();

		/// <summary>
		/// Takes no arguments and returns void.
		/// </summary>
		[DispId(4), TypeLibFunc(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] 
		public virtual extern void Caret();

		[DispId(5), TypeLibFunc(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]   
		public virtual extern void Notify(
			[In] AnnotationToolActionConstants @event, [In] int index);

		/// <summary>
		/// Takes no arguments.
		/// </summary>
		[DispId(6), TypeLibFunc(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]    
		public virtual extern void SetDefaultCursor();

		/// <summary>
		/// DispId -550 is the standard DISPID_REFRESH.
		/// </summary>
		[DispId(-550)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] 
		public virtual extern void Refresh();

		/// <summary>
		/// Returns its success as a bool.
		/// </summary>
		[DispId(1018)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]   
		public virtual extern bool Snap();

		/// <summary>
		/// A setter for a property indexed by two doubles. The colour goes last as a uint, because
		/// of the OLE_COLOR alias.
		/// </summary>
		[SpecialName, DispId(1023)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]    
		public virtual extern void set_ColorRange(
			[In] double startPixelValue, 
			[In] double endPixelValue, 
			[In, ComAliasName("stdole.OLE_COLOR")] uint p2);

		/// <summary>
		/// Takes two rectangles, each given as left, top, width and height: one for the image and
		/// one for the paint target. The device context is passed by reference with [In].
		/// </summary>
		[DispId(1027)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]  
		public virtual extern bool Paint(
			[In, ComAliasName("stdole.OLE_HANDLE")] ref int deviceContext, 
			[In] int imageLeft, 
			[In] int imageTop, 
			[In] int imageWidth, 
			[In] int imageHeight, 
			[In] int paintLeft, 
			[In] int paintTop, 
			[In] int paintWidth, 
			[In] int paintHeight);

		/// <summary>
		/// Takes no arguments.
		/// </summary>
		[DispId(1019)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]   
		public virtual extern void UpdateWindow();

		/// <summary>
		/// DispId -551 is the standard DISPID_DOCLICK.
		/// </summary>
		[DispId(-551)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void DoClick();

		/// <summary>
		/// Takes a single left, top, width and height rectangle, unlike the two rectangles Paint
		/// needs.
		/// </summary>
		[DispId(1020)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]  
		public virtual extern bool PaintDisplay(
			[In, ComAliasName("stdole.OLE_HANDLE")] ref int deviceContext, 
			[In] int left, 
			[In] int top, 
			[In] int width, 
			[In] int height);

		/// <summary>
		/// Returns its outcome as a bool.
		/// </summary>
		[DispId(1021)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]   
		public virtual extern bool CopyToClipboard();

		/// <summary>
		/// DispId -552 is the standard DISPID_ABOUTBOX.
		/// </summary>
		[DispId(-552)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]   
		public virtual extern void AboutBox();
	}
}
