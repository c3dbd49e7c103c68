/*
 * Declares managed COM interop views of a native library's structuring-element, point and vector
 * objects, plus an image event interface. Each object has an "I"-prefixed interface that holds the
 * methods and their dispatch ids, and an empty interface with the same GUID whose CoClass
 * attribute lets C# write new IOPoint() to create the coclass. The collection interfaces pair an
 * enumerator with an indexed default member. Objects pass one another as IDispatch arguments. No
 * method has a managed body, so each call goes straight to the native object through COM.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Altevan.IOLib
{

	/// <summary>
	/// There is no InterfaceType attribute, so the runtime treats this as a dual interface: the
	/// order of the members below must match the native vtable order. FNonExtensible tells
	/// late-bound callers that no members are added at run time.
	/// </summary>
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
	[Guid("7FEE82C2-DA75-11CF-9EC8-444553540000")]
	public interface IIOStructuringElement
	{
		/// <summary>
		/// FRestricted hides this member from scripting clients. Its value comes back through a
		/// 32-bit out parameter rather than a return value, and every interface here declares its
		/// own copy under dispatch id 1.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[DispId(1)]
		void GetCPPObject(out int ppObject);
		/// <summary>
		/// No method here uses PreserveSig, so a failing HRESULT surfaces as a COMException. The
		/// bool is the method's own VARIANT_BOOL result, not a status code.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1003)]
		bool Copy([In, MarshalAs(UnmanagedType.IDispatch)] object sourceSE);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1004)]
		bool Dual();
		/// <summary>
		/// get_Miss and set_Miss share dispatch id 1009, so late-bound clients see a single
		/// property Miss indexed by the vector argument. The setter's trailing short is the value
		/// being assigned.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1009)]
		short get_Miss([In, MarshalAs(UnmanagedType.IDispatch)] object vector);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1009)]
		void set_Miss([In, MarshalAs(UnmanagedType.IDispatch)] object vector, [In] short result);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1005)]
		bool Clear();
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1006)]
		bool SetHits([In, MarshalAs(UnmanagedType.IDispatch)] object source);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1007)]
		bool SetMisses([In, MarshalAs(UnmanagedType.IDispatch)] object source);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1012)]
		bool Rotate();
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1013)]
		bool Reflect();
	}

	/// <summary>
	/// It carries the same GUID as IIOStructuringElement, so a cast or QueryInterface reaches the
	/// same native interface. CoClass makes new IOStructuringElement() create an
	/// IOStructuringElementClass instance.
	/// </summary>
	[ComImport, Guid("7FEE82C2-DA75-11CF-9EC8-444553540000"), CoClass(typeof(IOStructuringElementClass))]
	public interface IOStructuringElement : IIOStructuringElement
	{
	}

	/// <summary>
	/// Deriving from IEnumerable lets C# run foreach over the sequence through the GetEnumerator
	/// declared below.
	/// </summary>
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
	[Guid("858B0160-ED5F-11D0-8808-0040950397EE")]
	public interface IIOStructuringElementSequence : System.Collections.IEnumerable
	{
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		void GetCPPObject(out int ppObject);
		/// <summary>
		/// Dispatch id -4 is the standard DISPID_NEWENUM. The custom marshaler wraps the native
		/// IEnumVARIANT as an IEnumerator, and new hides the inherited IEnumerable method, so
		/// foreach gets this COM-backed enumerator.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();
		/// <summary>
		/// Dispatch id 0 makes get__Item and set__Item the default member, so late-bound clients
		/// can write seq(i). No managed code checks the index before it reaches the native object.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object get__Item([In] int index);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(0)]
		void set__Item([In] int index, [In, MarshalAs(UnmanagedType.IDispatch)] object result);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1005)]
		bool Copy([In, MarshalAs(UnmanagedType.IDispatch)] object sourceSES);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1006)]
		bool Dual();
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1007)]
		bool Predefine([In] short identifier);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1008)]
		int Add([In, MarshalAs(UnmanagedType.IDispatch)] object newSE);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1009)]
		void Remove([In] int index);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1010)]
		void RemoveAll();
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1014)]
		bool Reflect();
	}

	[ComImport, Guid("858B0160-ED5F-11D0-8808-0040950397EE"), CoClass(typeof(IOStructuringElementSequenceClass))]
	public interface IOStructuringElementSequence : IIOStructuringElementSequence
	{
	}

	/// <summary>
	/// The point interface has Copy, Add and Subtract, each taking the other operand as an
	/// IDispatch object rather than as coordinates.
	/// </summary>
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
	[Guid("4CEC008C-D9A5-11CF-AB39-0020AF71E433")]
	public interface IIOPoint
	{
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[DispId(1)]
		void GetCPPObject(out int ppObject);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1006)]
		bool Copy([In, MarshalAs(UnmanagedType.IDispatch)] object other);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1007)]
		bool Add([In, MarshalAs(UnmanagedType.IDispatch)] object other);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1008)]
		bool Subtract([In, MarshalAs(UnmanagedType.IDispatch)] object other);
		/// <summary>
		/// Both coordinates come back through out doubles in a single call. FRestricted keeps this
		/// method out of scripting clients' view, so only vtable callers such as C# see it.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[DispId(1010)]
		void GetXY(out double x, out double y);
	}

	[ComImport, Guid("4CEC008C-D9A5-11CF-AB39-0020AF71E433"), CoClass(typeof(IOPointClass))]
	public interface IOPoint : IIOPoint
	{
	}

	/// <summary>
	/// Besides the collection members, this interface carries lattice and drawing operations.
	/// Several of them take a From object and three IDispatch arguments U, V and W, all passed as
	/// untyped objects, so the compiler cannot check their kinds.
	/// </summary>
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
	[Guid("4CEC0088-D9A5-11CF-AB39-0020AF71E433")]
	public interface IIOPoints : System.Collections.IEnumerable
	{
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		void GetCPPObject(out int ppObject);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1003)]
		int Add([In, MarshalAs(UnmanagedType.IDispatch)] object point);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1004)]
		void RemoveAll();
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1005)]
		void Remove([In] int index);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object get__Item([In] int index);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1800)]
		bool FilterCurve([In, MarshalAs(UnmanagedType.IDispatch)] object From, [In] float tolerance);
		/// <summary>
		/// Parameters marked Optional with MarshalAs Struct travel as VARIANTs. A C# caller may
		/// omit Chosen, radius and position, and the interop layer then passes Type.Missing, which
		/// is DISP_E_PARAMNOTFOUND in a VT_ERROR. rmsDeviation is an out VARIANT: C# still needs a
		/// variable for it, and its runtime type is whatever the native side stores.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1801)]
		bool FitLatticeToPoints([In] float tolerance, [In] bool uvOnly, [In, MarshalAs(UnmanagedType.IDispatch)] object U, [In, MarshalAs(UnmanagedType.IDispatch)] object V, [In, MarshalAs(UnmanagedType.IDispatch)] object W, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Chosen, [In, Optional, MarshalAs(UnmanagedType.Struct)] object radius, [In, Optional, MarshalAs(UnmanagedType.Struct)] object position, [Optional, MarshalAs(UnmanagedType.Struct)] out object rmsDeviation);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1802)]
		bool GenerateLatticeSites([In, MarshalAs(UnmanagedType.IDispatch)] object From, [In, MarshalAs(UnmanagedType.IDispatch)] object U, [In, MarshalAs(UnmanagedType.IDispatch)] object V, [In, MarshalAs(UnmanagedType.IDispatch)] object W, [In, Optional, MarshalAs(UnmanagedType.Struct)] object radius);
		/// <summary>
		/// Only radius is optional here. spacing is a plain float passed by value, so it cannot be
		/// omitted.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1803)]
		bool GenerateLatticeSitesSquare([In, MarshalAs(UnmanagedType.IDispatch)] object From, [In] float spacing, [In, Optional, MarshalAs(UnmanagedType.Struct)] object radius);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1804)]
		bool MeasureLatticeStrain([In, MarshalAs(UnmanagedType.IDispatch)] object From, [In] float tolerance, [In, MarshalAs(UnmanagedType.IDispatch)] object U, [In, MarshalAs(UnmanagedType.IDispatch)] object V, [In, MarshalAs(UnmanagedType.IDispatch)] object W, [Optional, MarshalAs(UnmanagedType.Struct)] out object rmsDeviation);
		/// <summary>
		/// hdc is a Windows device-context handle passed as a 32-bit OLE_HANDLE. Both drawing
		/// methods are restricted, so they are hidden from scripting clients.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[DispId(1805)]
		void DrawPolygon([In, ComAliasName("stdole.OLE_HANDLE")] int hdc);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[DispId(1806)]
		void DrawPolyline([In, ComAliasName("stdole.OLE_HANDLE")] int hdc);
		/// <summary>
		/// set__Item shares dispatch id 0 with get__Item to form the default indexed property.
		/// Because it is declared last, this position also fixes its vtable slot in the dual
		/// interface, so it must stay here.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(0)]
		void set__Item([In] int index, [In, MarshalAs(UnmanagedType.IDispatch)] object result);
	}

	[ComImport, Guid("4CEC0088-D9A5-11CF-AB39-0020AF71E433"), CoClass(typeof(IOPointsClass))]
	public interface IOPoints : IIOPoints
	{
	}

	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
	[Guid("B7275760-F05C-11CF-9EC8-444553540000")]
	public interface IIOVector
	{
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[DispId(1)]
		void GetCPPObject(out int ppObject);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1006)]
		bool Copy([In, MarshalAs(UnmanagedType.IDispatch)] object other);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1007)]
		bool Add([In, MarshalAs(UnmanagedType.IDispatch)] object other);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1008)]
		bool Subtract([In, MarshalAs(UnmanagedType.IDispatch)] object other);
	}

	[ComImport, Guid("B7275760-F05C-11CF-9EC8-444553540000"), CoClass(typeof(IOVectorClass))]
	public interface IOVector : IIOVector
	{
	}

	/// <summary>
	/// The Add, Remove, RemoveAll, indexer and enumerator members repeat the pattern of IIOPoints,
	/// but with different dispatch ids and member order. Each interface must therefore be edited
	/// against its own native definition.
	/// </summary>
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
	[Guid("858B0162-ED5F-11D0-8808-0040950397EE")]
	public interface IIOVectors : System.Collections.IEnumerable
	{
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		void GetCPPObject(out int ppObject);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1002)]
		void Remove([In] int index);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1003)]
		void RemoveAll();
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1004)]
		int Add([In, MarshalAs(UnmanagedType.IDispatch)] object newVector);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object get__Item([In] int index);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(0)]
		void set__Item([In] int index, [In, MarshalAs(UnmanagedType.IDispatch)] object result);
		/// <summary>
		/// Both methods take the structuring element as an IDispatch argument and return a
		/// VARIANT_BOOL.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1005)]
		bool GetStructuringElementHits([In, MarshalAs(UnmanagedType.IDispatch)] object se);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1006)]
		bool GetStructuringElementMisses([In, MarshalAs(UnmanagedType.IDispatch)] object se);
	}

	[ComImport, Guid("858B0162-ED5F-11D0-8808-0040950397EE"), CoClass(typeof(IOVectorsClass))]
	public interface IOVectors : IIOVectors
	{
	}

	/// <summary>
	/// Unlike the other interfaces, this one derives from IUnknown only, so it has no dispatch ids.
	/// Notify is reached through its vtable slot alone, and its declaration order must match the
	/// native interface.
	/// </summary>
	[ComImport()]
	[Guid("933020D0-D645-11D2-B949-0080C8276C2D")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IIOImageEvents
	{
		/// <summary>
		/// The image arrives as an interface pointer marshaled to IOImage, and extras is passed by
		/// value as a 32-bit int.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void Notify([In, MarshalAs(UnmanagedType.Interface)] IOImage pImage, [In] int extras);
	}
}
