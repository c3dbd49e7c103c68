/*
 * Declares a runtime-callable wrapper for a COM image object. Creating it with new makes the CLR
 * create the COM class named by the Guid, and each extern method is a stub with no IL body that
 * the runtime forwards to that object. Arguments cross in four forms: IDispatch pointers for other
 * image-like objects, VARIANTs for flexible or optional values, plain numbers and enum values, and
 * out parameters that carry measurements back. The image data, ROI state and event sinks all live
 * in the COM object between calls, so one instance carries state from each call into the next.
 * Most methods report through a bool, and a failing HRESULT surfaces as an exception instead.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Altevan.IOLib
{
	/// <summary>
	/// The Guid is the CLSID the runtime passes to COM creation when this class is constructed, so
	/// changing it targets a different class, and an unregistered CLSID makes construction throw a
	/// COMException. FCanCreate marks the class as creatable. ClassInterfaceType.None stops the
	/// runtime from generating a class interface, so callers reach the object only through IIOImage
	/// and IOImage. Each method below carries MethodImplOptions.InternalCall with
	/// MethodCodeType.Runtime, which means the runtime supplies the body by calling the matching
	/// member on the COM object.
	/// </summary>
	[Guid("C0BFB759-5FDB-11CF-882D-444553540000")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport]
	public class IOImageClass : IIOImage, IOImage
	{
		/// <summary>
		/// FRestricted hides this member from scripting and late-bound clients, and it sits at
		/// DispId 1, apart from the image operations. The component writes a 32-bit int into
		/// ppObject, and the marshaler copies it back to the caller after the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		public virtual extern void GetCPPObject(out int ppObject);

		/// <summary>
		/// The sink is marshaled as a COM interface pointer, so a managed implementation of
		/// IIOImageEvents reaches the component through a COM-callable wrapper. Unadvise takes the
		/// same interface type, so the object passed here is the one to pass there when events are
		/// no longer wanted.
		/// </summary>
		[DispId(100)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void Advise([In] [MarshalAs(UnmanagedType.Interface)] IIOImageEvents pImageEvents);

		/// <summary>
		/// Takes the same interface type as Advise and marshals it in the same way. DispIds 100 and
		/// 101 set this pair apart from the numbered image operations.
		/// </summary>
		[DispId(101)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void Unadvise([In] [MarshalAs(UnmanagedType.Interface)] IIOImageEvents pImageEvents);

		/// <summary>
		/// All six parameters are optional VARIANTs, so each can be omitted or can carry a number
		/// of any boxed type. The VARIANT type follows the boxed C# type: an int 512 crosses as
		/// VT_I4, a short as VT_I2 and a double as VT_R8, so the component sees which type was
		/// chosen. C# callers may leave optional object parameters out, and the marshaler then
		/// sends Missing as VT_ERROR with DISP_E_PARAMNOTFOUND. The bool here and on the other
		/// methods is the component's retval, and a failing HRESULT is thrown as a COMException
		/// instead of giving false.
		/// </summary>
		[DispId(1006)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool Create([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object vSizeX, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object vSizeY, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object vSizeZ, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object vSizeT, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object vSizeB, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object vPixelType);

		/// <summary>
		/// Takes no arguments and acts on the object's own state. The result arrives only through
		/// the returned bool or an exception.
		/// </summary>
		[DispId(1007)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool Destroy();

		/// <summary>
		/// From is marshaled as IDispatch, so another IOImageClass instance can be passed and its
		/// runtime-callable wrapper hands over the underlying COM pointer. vNewPixelType is an
		/// optional VARIANT, so the call is legal without it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1008)]
		public virtual extern bool Copy([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object vNewPixelType);

		/// <summary>
		/// Both bounds come back through out doubles. If the component returns false, the values
		/// copied back are whatever it left in them, so check the bool before using them.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1009)]
		public virtual extern bool PixelRange(out double Minimum, out double Maximum);

		/// <summary>
		/// The marshaler maps the four outs by position and not by name. A call that swaps the Mean
		/// and StandardDeviation arguments therefore still compiles and silently puts each value in
		/// the other variable.
		/// </summary>
		[DispId(1010)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool PixelStatistics(out double Minimum, out double Maximum, out double Mean, out double StandardDeviation);

		/// <summary>
		/// values is an in-only VARIANT passed by value. For a managed array, the marshaler builds
		/// a SAFEARRAY copy for the call and does not copy it back afterwards. GetPixelsByRef and
		/// GetPixelsOut, near the end, are the forms declared so that pixel data returns to the
		/// caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1011)]
		public virtual extern bool GetPixels([In] [MarshalAs(UnmanagedType.IDispatch)] object position, [In] [MarshalAs(UnmanagedType.Struct)] object values);

		/// <summary>
		/// The file argument is marshaled as IDispatch and not as a string, so the caller passes an
		/// object that exposes IDispatch.
		/// </summary>
		[DispId(1012)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool SaveToFile([In] [MarshalAs(UnmanagedType.IDispatch)] object file);

		/// <summary>
		/// Takes the same IDispatch-typed file argument as SaveToFile and reports the outcome
		/// through the bool.
		/// </summary>
		[DispId(1013)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool ReadFromFile([In] [MarshalAs(UnmanagedType.IDispatch)] object file);

		/// <summary>
		/// Takes no arguments, so everything it uses comes from the object's current state.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1014)]
		public virtual extern bool CopyToClipboard();

		/// <summary>
		/// Takes no arguments. It is the companion of the SetROI calls below, which each take a
		/// shape.
		/// </summary>
		[DispId(1015)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool SetROINone();

		/// <summary>
		/// position is an IDispatch object, and the five ints give extents along X, Y, Z, T and B.
		/// This is the same axis order as Create's five size parameters, so a call written for one
		/// lines up with the other.
		/// </summary>
		[DispId(1016)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool SetROICuboid([In] [MarshalAs(UnmanagedType.IDispatch)] object position, [In] int sizeX, [In] int sizeY, [In] int sizeZ, [In] int sizeT, [In] int sizeB);

		/// <summary>
		/// Uses the same position and five-axis layout as SetROICuboid, but the ints are named as
		/// diameters.
		/// </summary>
		[DispId(1017)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool SetROIEllipsoid([In] [MarshalAs(UnmanagedType.IDispatch)] object position, [In] int diameterX, [In] int diameterY, [In] int diameterZ, [In] int diameterT, [In] int diameterB);

		/// <summary>
		/// Both arguments are IDispatch pointers. Image is a second image object, and the IDispatch
		/// marshaling lets any such wrapper pass through.
		/// </summary>
		[DispId(1018)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool SetROIFromImage([In] [MarshalAs(UnmanagedType.IDispatch)] object position, [In] [MarshalAs(UnmanagedType.IDispatch)] object Image);

		/// <summary>
		/// The sizes are short and not int, so an int variable needs an explicit cast. An unchecked
		/// cast of 40000 wraps to -25536, because short covers only -32768 to 32767.
		/// </summary>
		[DispId(1019)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool MedianFilter([In] [MarshalAs(UnmanagedType.IDispatch)] object source, [In] short sizeX, [In] short sizeY);

		/// <summary>
		/// Uses the short size pair of MedianFilter, with the same cast and range rules.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1020)]
		public virtual extern bool ErodeWithRectangleGrayscale([In] [MarshalAs(UnmanagedType.IDispatch)] object source, [In] short sizeX, [In] short sizeY);

		/// <summary>
		/// Has the same signature as ErodeWithRectangleGrayscale at the next DispId, differing only
		/// in the method called.
		/// </summary>
		[DispId(1021)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool DilateWithRectangleGrayscale([In] [MarshalAs(UnmanagedType.IDispatch)] object source, [In] short sizeX, [In] short sizeY);

		/// <summary>
		/// DispIds 1022 to 1037 form four blocks (circle, octagon, diamond, square), each with
		/// erode, dilate, open and close, and all share the signature (source, float radius). The
		/// radius is float, so a double argument needs a cast, and 0.1 becomes 0.100000001 in
		/// single precision.
		/// </summary>
		[DispId(1022)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool ErodeWithCircle([In] [MarshalAs(UnmanagedType.IDispatch)] object source, [In] float radius);

		/// <summary>
		/// Has the same (source, float radius) shape as ErodeWithCircle.
		/// </summary>
		[DispId(1023)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool DilateWithCircle([In] [MarshalAs(UnmanagedType.IDispatch)] object source, [In] float radius);

		/// <summary>
		/// The open member of the circle block, using the same single-precision radius.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1024)]
		public virtual extern bool OpenWithCircle([In] [MarshalAs(UnmanagedType.IDispatch)] object source, [In] float radius);

		/// <summary>
		/// Closes the circle block at DispId 1025.
		/// </summary>
		[DispId(1025)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool CloseWithCircle([In] [MarshalAs(UnmanagedType.IDispatch)] object source, [In] float radius);

		/// <summary>
		/// Starts the octagon block. The signature matches the circle block exactly, so only the
		/// method chosen changes the shape.
		/// </summary>
		[DispId(1026)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool ErodeWithOctagon([In] [MarshalAs(UnmanagedType.IDispatch)] object source, [In] float radius);

		/// <summary>
		/// The octagon dilate member, with the same argument rules as the circle block.
		/// </summary>
		[DispId(1027)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool DilateWithOctagon([In] [MarshalAs(UnmanagedType.IDispatch)] object source, [In] float radius);

		/// <summary>
		/// The octagon open member, taking a float radius.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1028)]
		public virtual extern bool OpenWithOctagon([In] [MarshalAs(UnmanagedType.IDispatch)] object source, [In] float radius);

		/// <summary>
		/// Closes the octagon block at DispId 1029.
		/// </summary>
		[DispId(1029)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool CloseWithOctagon([In] [MarshalAs(UnmanagedType.IDispatch)] object source, [In] float radius);

		/// <summary>
		/// Starts the diamond block, whose signature is identical to the two blocks before it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1030)]
		public virtual extern bool ErodeWithDiamond([In] [MarshalAs(UnmanagedType.IDispatch)] object source, [In] float radius);

		/// <summary>
		/// The diamond dilate member, taking a float radius.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1031)]
		public virtual extern bool DilateWithDiamond([In] [MarshalAs(UnmanagedType.IDispatch)] object source, [In] float radius);

		/// <summary>
		/// The diamond open member.
		/// </summary>
		[DispId(1032)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool OpenWithDiamond([In] [MarshalAs(UnmanagedType.IDispatch)] object source, [In] float radius);

		/// <summary>
		/// Closes the diamond block at DispId 1033.
		/// </summary>
		[DispId(1033)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool CloseWithDiamond([In] [MarshalAs(UnmanagedType.IDispatch)] object source, [In] float radius);

		/// <summary>
		/// Starts the square block, whose radius is float like the others even though the shape is
		/// square.
		/// </summary>
		[DispId(1034)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool ErodeWithSquare([In] [MarshalAs(UnmanagedType.IDispatch)] object source, [In] float radius);

		/// <summary>
		/// The square dilate member.
		/// </summary>
		[DispId(1035)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool DilateWithSquare([In] [MarshalAs(UnmanagedType.IDispatch)] object source, [In] float radius);

		/// <summary>
		/// The square open member.
		/// </summary>
		[DispId(1036)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool OpenWithSquare([In] [MarshalAs(UnmanagedType.IDispatch)] object source, [In] float radius);

		/// <summary>
		/// Closes the four shape blocks at DispId 1037.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1037)]
		public virtual extern bool CloseWithSquare([In] [MarshalAs(UnmanagedType.IDispatch)] object source, [In] float radius);

		/// <summary>
		/// train is a required VARIANT, not an optional one, so it can carry an array or an object
		/// but cannot be omitted. stride is a plain int passed by value.
		/// </summary>
		[DispId(1038)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool ClassifyByBox([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] int stride, [In] [MarshalAs(UnmanagedType.Struct)] object train);

		/// <summary>
		/// Takes the same first three arguments as ClassifyByBox and adds optional threshold and
		/// probability VARIANTs. Leaving them out sends Missing values to the component.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1039)]
		public virtual extern bool ClassifyByMaximumLikelihood([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] int stride, [In] [MarshalAs(UnmanagedType.Struct)] object train, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object threshold, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object probability);

		/// <summary>
		/// Sits between the two other classifiers, adding only the optional threshold.
		/// </summary>
		[DispId(1040)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool ClassifyByMinimumDistance([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] int stride, [In] [MarshalAs(UnmanagedType.Struct)] object train, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object threshold);

		/// <summary>
		/// Resampling is a short here, whereas ExtractRectangle and ExtractParallelogram take
		/// ResamplingConstants. A constant from that enum must be cast to short for this call, and
		/// the cast keeps its numeric value as long as it fits in 16 bits.
		/// </summary>
		[DispId(1041)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool ExtractRectangleRotated([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] short Resampling, [In] [MarshalAs(UnmanagedType.IDispatch)] object position, [In] int sizeX, [In] int sizeY, [In] float sampling, [In] float angle);

		/// <summary>
		/// Takes a single IDispatch source. Its forward counterpart, WalshTransform, sits at DispId
		/// 1361 near the end.
		/// </summary>
		[DispId(1042)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool WalshTransformInverse([In] [MarshalAs(UnmanagedType.IDispatch)] object From);

		/// <summary>
		/// Takes no arguments, so any ROI set earlier stays inside the COM object. EnableROI is the
		/// matching call at the next DispId.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1043)]
		public virtual extern bool DisableROI();

		/// <summary>
		/// Takes no arguments, like DisableROI, and acts on ROI state stored in the object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1044)]
		public virtual extern bool EnableROI();

		/// <summary>
		/// The two bools cross as VARIANT_BOOL, the COM interop default, so true becomes -1 and
		/// false becomes 0 on the native side. With is a second IDispatch object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1045)]
		public virtual extern bool FloodFromImage([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] bool background, [In] bool foreground, [In] [MarshalAs(UnmanagedType.IDispatch)] object With);

		/// <summary>
		/// Takes two doubles for the first and last values. DrawHorizontalGradient at DispId 1246
		/// has the same parameter list.
		/// </summary>
		[DispId(1046)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool DrawVerticalGradient([In] double fFirstValue, [In] double fLastValue);

		/// <summary>
		/// blobs is an IDispatch object, so the component reads or fills it through that object's
		/// own interface.
		/// </summary>
		[DispId(1047)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool LabelBlobs([In] [MarshalAs(UnmanagedType.IDispatch)] object blobs);

		/// <summary>
		/// startValue and incrementValue are optional VARIANTs, so each can be omitted or boxed as
		/// any numeric type.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1048)]
		public virtual extern bool DrawBlobs([In] [MarshalAs(UnmanagedType.IDispatch)] object blobs, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object startValue, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object incrementValue);

		/// <summary>
		/// Draws a single blob object, with an optional VARIANT value.
		/// </summary>
		[DispId(1049)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool DrawBlob([In] [MarshalAs(UnmanagedType.IDispatch)] object blob, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object value);

		/// <summary>
		/// The AxisConstants argument crosses as its underlying integer. Reflect, get_Size,
		/// RepeatsAxisAsSource and the AlongAxis methods all select an axis this way.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1050)]
		public virtual extern bool Reflect([In] [MarshalAs(UnmanagedType.IDispatch)] object source, [In] AxisConstants axis);

		/// <summary>
		/// SpecialName marks this as a property get accessor indexed by axis. DispId 1051 is what
		/// late-bound callers use to read it.
		/// </summary>
		[DispId(1051)]
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int get_Size([In] AxisConstants axis);

		/// <summary>
		/// Shares DispId 1052 with set_Pixel, so the two form one indexed property: reads go out as
		/// a property get and writes as a property put on the same id.
		/// </summary>
		[SpecialName]
		[DispId(1052)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern double get_Pixel([In] [MarshalAs(UnmanagedType.IDispatch)] object position);

		/// <summary>
		/// The put half of DispId 1052. The last parameter, named result, is the value being stored
		/// at position.
		/// </summary>
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1052)]
		public virtual extern void set_Pixel([In] [MarshalAs(UnmanagedType.IDispatch)] object position, [In] double result);

		/// <summary>
		/// A put-only accessor, since no get for DispId 1053 is declared here. p1 is a VARIANT, so
		/// it can carry an array or a single number.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1053)]
		[SpecialName]
		public virtual extern void set_Pixels([In] [MarshalAs(UnmanagedType.IDispatch)] object position, [In] [MarshalAs(UnmanagedType.Struct)] object p1);

		/// <summary>
		/// Shares DispId 1054 with the setter below, so RepeatsAxisAsSource is one bool property
		/// indexed by axis, read here as a VARIANT_BOOL retval.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1054)]
		[SpecialName]
		public virtual extern bool get_RepeatsAxisAsSource([In] AxisConstants axis);

		/// <summary>
		/// The put half of DispId 1054. The axis comes first and the new value last, as the
		/// property-put convention requires.
		/// </summary>
		[DispId(1054)]
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void set_RepeatsAxisAsSource([In] AxisConstants axis, [In] bool value);

		/// <summary>
		/// se is an IDispatch object, the same kind of argument that Erode, Dilate, Open, Close and
		/// HitOrMiss take.
		/// </summary>
		[DispId(1058)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool DrawStructuringElementHits([In] [MarshalAs(UnmanagedType.IDispatch)] object se);

		/// <summary>
		/// Has the same signature as DrawStructuringElementHits at the next DispId.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1059)]
		public virtual extern bool DrawStructuringElementMisses([In] [MarshalAs(UnmanagedType.IDispatch)] object se);

		/// <summary>
		/// Takes two IDispatch images and an optional connect VARIANT. Without it, the component
		/// receives a Missing value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1060)]
		public virtual extern bool Touch([In] [MarshalAs(UnmanagedType.IDispatch)] object ImSourceImage, [In] [MarshalAs(UnmanagedType.IDispatch)] object ImTouch, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object connect);

		/// <summary>
		/// FHidden keeps this member out of type-library browsers. The handle crosses as a 32-bit
		/// int under the stdole OLE_HANDLE alias, so a managed IntPtr handle must be converted to
		/// int first.
		/// </summary>
		[DispId(1063)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public virtual extern bool CreateFromDIBHandle([In] [ComAliasName("stdole.OLE_HANDLE")] int hDIB);

		/// <summary>
		/// DispIds 1101 to 1112 share four optional VARIANTs: two operands and a range. A boxed
		/// double crosses as VT_R8 and an image object as VT_DISPATCH, so the same slot can hold a
		/// constant or an image, and which one the component accepts is up to it. Because every
		/// parameter is optional, a call with no arguments still compiles.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1101)]
		public virtual extern bool SelectSmaller([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object operand1, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object operand2, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Minimum, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Maximum);

		/// <summary>
		/// Has the same four-VARIANT signature as SelectSmaller.
		/// </summary>
		[DispId(1102)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool SelectLarger([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object operand1, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object operand2, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Minimum, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Maximum);

		/// <summary>
		/// The unary form of the arithmetic group, taking only operand1, which is optional.
		/// </summary>
		[DispId(1103)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool Negate([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object operand1);

		/// <summary>
		/// Takes the same single optional operand as Negate.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1104)]
		public virtual extern bool PositiveMagnitude([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object operand1);

		/// <summary>
		/// Also unary, like Negate and PositiveMagnitude.
		/// </summary>
		[DispId(1105)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool NegativeMagnitude([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object operand1);

		/// <summary>
		/// The first binary member with range bounds. Minimum and Maximum are VARIANTs like the
		/// operands, so they too can be omitted.
		/// </summary>
		[DispId(1106)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool Add([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object operand1, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object operand2, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Minimum, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Maximum);

		/// <summary>
		/// Has the same signature as Add, at the next DispId.
		/// </summary>
		[DispId(1107)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool AddThenHalve([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object operand1, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object operand2, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Minimum, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Maximum);

		/// <summary>
		/// The operand order matters here, as it does in Divide and the shifts, because the
		/// marshaler passes operand1 and operand2 by position.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1108)]
		public virtual extern bool Subtract([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object operand1, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object operand2, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Minimum, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Maximum);

		/// <summary>
		/// Takes the same four optional VARIANTs.
		/// </summary>
		[DispId(1109)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool Multiply([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object operand1, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object operand2, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Minimum, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Maximum);

		/// <summary>
		/// Takes the same four optional VARIANTs, with operands passed in order.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1110)]
		public virtual extern bool Divide([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object operand1, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object operand2, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Minimum, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Maximum);

		/// <summary>
		/// The second operand is a VARIANT like the rest, so it can be an integer or an image.
		/// </summary>
		[DispId(1111)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool ShiftLeft([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object operand1, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object operand2, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Minimum, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Maximum);

		/// <summary>
		/// Has the same signature as ShiftLeft.
		/// </summary>
		[DispId(1112)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool ShiftRight([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object operand1, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object operand2, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Minimum, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Maximum);

		/// <summary>
		/// The bitwise group, DispIds 1113 to 1118, has no range bounds. NOT takes one operand and
		/// the rest take two.
		/// </summary>
		[DispId(1113)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool BitwiseNOT([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object operand1);

		/// <summary>
		/// A binary bitwise operation with no Minimum or Maximum.
		/// </summary>
		[DispId(1114)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool BitwiseAND([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object operand1, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object operand2);

		/// <summary>
		/// Takes two optional operands, like BitwiseAND.
		/// </summary>
		[DispId(1115)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool BitwiseNAND([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object operand1, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object operand2);

		/// <summary>
		/// Takes two optional operands.
		/// </summary>
		[DispId(1116)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool BitwiseOR([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object operand1, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object operand2);

		/// <summary>
		/// Takes two optional operands.
		/// </summary>
		[DispId(1117)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool BitwiseNOR([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object operand1, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object operand2);

		/// <summary>
		/// The last member of the bitwise group.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1118)]
		public virtual extern bool BitwiseXOR([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object operand1, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object operand2);

		/// <summary>
		/// The logical group, DispIds 1119 to 1124, has the same shapes as the bitwise group: NOT
		/// is unary and the others take two operands.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1119)]
		public virtual extern bool LogicalNOT([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object operand1);

		/// <summary>
		/// Takes two optional VARIANT operands.
		/// </summary>
		[DispId(1120)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool LogicalAND([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object operand1, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object operand2);

		/// <summary>
		/// Takes two optional VARIANT operands.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1121)]
		public virtual extern bool LogicalNAND([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object operand1, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object operand2);

		/// <summary>
		/// Takes two optional VARIANT operands.
		/// </summary>
		[DispId(1122)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool LogicalOR([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object operand1, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object operand2);

		/// <summary>
		/// Takes two optional VARIANT operands.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1123)]
		public virtual extern bool LogicalNOR([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object operand1, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object operand2);

		/// <summary>
		/// Closes the logical group at DispId 1124.
		/// </summary>
		[DispId(1124)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool LogicalXOR([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object operand1, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object operand2);

		/// <summary>
		/// The comparison group, DispIds 1125 to 1130, takes two optional operands and no range.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1125)]
		public virtual extern bool SetWhereGreater([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object operand1, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object operand2);

		/// <summary>
		/// Takes the same two optional operands as SetWhereGreater.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1126)]
		public virtual extern bool SetWhereGreaterOrEqual([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object operand1, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object operand2);

		/// <summary>
		/// Takes two optional operands.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1127)]
		public virtual extern bool SetWhereLess([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object operand1, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object operand2);

		/// <summary>
		/// Takes two optional operands.
		/// </summary>
		[DispId(1128)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool SetWhereLessOrEqual([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object operand1, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object operand2);

		/// <summary>
		/// Takes two optional operands.
		/// </summary>
		[DispId(1129)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool SetWhereEqual([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object operand1, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object operand2);

		/// <summary>
		/// Closes the two-operand comparisons.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1130)]
		public virtual extern bool SetWhereNotEqual([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object operand1, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object operand2);

		/// <summary>
		/// Takes one operand plus Minimum and Maximum, all optional VARIANTs. SetWhereNotWithin
		/// shares this shape.
		/// </summary>
		[DispId(1131)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool SetWhereWithin([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object operand1, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Minimum, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Maximum);

		/// <summary>
		/// Has the same three-VARIANT shape as SetWhereWithin.
		/// </summary>
		[DispId(1132)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool SetWhereNotWithin([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object operand1, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Minimum, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Maximum);

		/// <summary>
		/// width is float, and NoiseType crosses as the underlying integer of its enum.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1200)]
		public virtual extern bool AddNoise([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] float width, [In] NoiseTypeConstants NoiseType);

		/// <summary>
		/// dose is single precision, so double inputs are narrowed when cast.
		/// </summary>
		[DispId(1201)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool AddNoisePoisson([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] float dose);

		/// <summary>
		/// Twenty-two positional parameters, many of them adjacent floats, so swapping two still
		/// compiles, and named arguments guard against that. The first eighteen match
		/// GenerateContrastTransferFunction in order. The bools cross as VARIANT_BOOL, and cs and
		/// kv are optional VARIANTs at the end.
		/// </summary>
		[DispId(1202)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool ApplyContrastTransferFunction([In] bool amplitude, [In] float defocus, [In] bool phase, [In] bool wave, [In] float aphi, [In] float astigmatism, [In] float dphi, [In] float drift, [In] float ewidth, [In] float oadispl, [In] float oaphi, [In] float oaradius, [In] int step, [In] float swidth, [In] float tilt, [In] float tphi, [In] float vibration, [In] ComplexConstants Complex, [In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] AddMultiplyConstants AddMultiply, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object cs, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object kv);

		/// <summary>
		/// Takes two IDispatch objects and a float range. rangeMin comes before rangeMax
		/// positionally.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1203)]
		public virtual extern bool ApplyMap([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] [MarshalAs(UnmanagedType.IDispatch)] object With, [In] float rangeMin, [In] float rangeMax);

		/// <summary>
		/// Matches ApplyMap apart from the gaussian bool, which sits between From and With.
		/// </summary>
		[DispId(1204)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool ApplyMapToEqualize([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] bool gaussian, [In] [MarshalAs(UnmanagedType.IDispatch)] object With, [In] float rangeMin, [In] float rangeMax);

		/// <summary>
		/// position, U and V are IDispatch objects, and radius is an optional VARIANT at the end.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1205)]
		public virtual extern bool ApplyWindow([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] [MarshalAs(UnmanagedType.IDispatch)] object position, [In] float width, [In] [MarshalAs(UnmanagedType.IDispatch)] object U, [In] [MarshalAs(UnmanagedType.IDispatch)] object V, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object radius);

		/// <summary>
		/// Both pixel sizes are doubles passed by value. The result comes back through the out
		/// double, which holds whatever the component wrote even when the bool is false.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1206)]
		public virtual extern bool ASTMGrainSizeFromGrainBoundaries([In] double dPixelSizeInMicronsJ, [In] double dPixelSizeInMicronsK, out double dGrainSizeNumber);

		/// <summary>
		/// Takes a single IDispatch source.
		/// </summary>
		[DispId(1207)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool AutoCorrelate([In] [MarshalAs(UnmanagedType.IDispatch)] object From);

		/// <summary>
		/// project selects the axis as an AxisConstants value. MaximumAlongAxis, MinimumAlongAxis
		/// and SumAlongAxis have the same signature.
		/// </summary>
		[DispId(1208)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool AverageAlongAxis([In] [MarshalAs(UnmanagedType.IDispatch)] object ImSource, [In] AxisConstants project);

		/// <summary>
		/// With is an IDispatch object, and MotifPositionSubset is an enum value passed as an
		/// integer.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1209)]
		public virtual extern bool AverageMotif([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] int sizeX, [In] int sizeY, [In] [MarshalAs(UnmanagedType.IDispatch)] object With, [In] MotifPositionSubsetConstants MotifPositionSubset);

		/// <summary>
		/// angle is float, and AddMultiply is an enum, the same type that WeightRadial and
		/// ApplyContrastTransferFunction take.
		/// </summary>
		[DispId(1210)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool BackProject([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] float angle, [In] [MarshalAs(UnmanagedType.IDispatch)] object With, [In] AddMultiplyConstants AddMultiply);

		/// <summary>
		/// Uses the pattern (ImSourceImage, optional connect, optional edge) that recurs across
		/// many of the methods below. Omitted VARIANTs arrive as Missing.
		/// </summary>
		[DispId(1211)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool Boundary([In] [MarshalAs(UnmanagedType.IDispatch)] object ImSourceImage, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object connect, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object edge);

		/// <summary>
		/// Uses the (ImSourceImage, connect, edge) pattern.
		/// </summary>
		[DispId(1212)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool BranchedSkeleton([In] [MarshalAs(UnmanagedType.IDispatch)] object ImSourceImage, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object connect, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object edge);

		/// <summary>
		/// The out int comes first and the optional connect follows, so positional callers supply
		/// out euler before anything else.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1213)]
		public virtual extern bool CalculateEulerNumber(out int euler, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object connect);

		/// <summary>
		/// The single result returns through the out double, with no inputs besides the object
		/// itself.
		/// </summary>
		[DispId(1214)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool CalculateFractalDimension(out double dimension);

		/// <summary>
		/// Uses the (image, se, optional edge) pattern shared with Open, Erode, Dilate, Detect,
		/// HitOrMiss, Thicken and Thin.
		/// </summary>
		[DispId(1215)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool Close([In] [MarshalAs(UnmanagedType.IDispatch)] object ImSourceImage, [In] [MarshalAs(UnmanagedType.IDispatch)] object se, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object edge);

		/// <summary>
		/// Takes a shape enum and a float radius. ErodeByDistance, DilateByDistance and
		/// OpenByDistance share this signature.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1216)]
		public virtual extern bool CloseByDistance([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] StructuringShapeConstants StructuringShape, [In] float radius);

		/// <summary>
		/// connect is the only optional argument, and there is no edge.
		/// </summary>
		[DispId(1217)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool ClosedBoundary([In] [MarshalAs(UnmanagedType.IDispatch)] object ImSourceImage, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object connect);

		/// <summary>
		/// The Conditional methods, DispIds 1218 to 1227, put an IDispatch ImMask right after the
		/// source. This one also needs se, with edge optional.
		/// </summary>
		[DispId(1218)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool ConditionalDilate([In] [MarshalAs(UnmanagedType.IDispatch)] object ImSourceImage, [In] [MarshalAs(UnmanagedType.IDispatch)] object ImMask, [In] [MarshalAs(UnmanagedType.IDispatch)] object se, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object edge);

		/// <summary>
		/// Has the same signature as ConditionalDilate.
		/// </summary>
		[DispId(1219)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool ConditionalErode([In] [MarshalAs(UnmanagedType.IDispatch)] object ImSourceImage, [In] [MarshalAs(UnmanagedType.IDispatch)] object ImMask, [In] [MarshalAs(UnmanagedType.IDispatch)] object se, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object edge);

		/// <summary>
		/// Takes source and mask, then optional connect and edge, without se.
		/// </summary>
		[DispId(1220)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool ConditionalExoSkeleton([In] [MarshalAs(UnmanagedType.IDispatch)] object ImSourceImage, [In] [MarshalAs(UnmanagedType.IDispatch)] object ImMask, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object connect, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object edge);

		/// <summary>
		/// Has the connect and edge form of the conditional group.
		/// </summary>
		[DispId(1221)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool ConditionalInflate([In] [MarshalAs(UnmanagedType.IDispatch)] object ImSourceImage, [In] [MarshalAs(UnmanagedType.IDispatch)] object ImMask, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object connect, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object edge);

		/// <summary>
		/// Has the connect and edge form of the conditional group.
		/// </summary>
		[DispId(1222)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool ConditionalPruneEnds([In] [MarshalAs(UnmanagedType.IDispatch)] object ImSourceImage, [In] [MarshalAs(UnmanagedType.IDispatch)] object ImMask, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object connect, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object edge);

		/// <summary>
		/// Has the connect and edge form of the conditional group.
		/// </summary>
		[DispId(1223)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool ConditionalSkeleton([In] [MarshalAs(UnmanagedType.IDispatch)] object ImSourceImage, [In] [MarshalAs(UnmanagedType.IDispatch)] object ImMask, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object connect, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object edge);

		/// <summary>
		/// Has the connect and edge form of the conditional group.
		/// </summary>
		[DispId(1224)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool ConditionalSkiz([In] [MarshalAs(UnmanagedType.IDispatch)] object ImSourceImage, [In] [MarshalAs(UnmanagedType.IDispatch)] object ImMask, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object connect, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object edge);

		/// <summary>
		/// Has the se form, like ConditionalDilate.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1225)]
		public virtual extern bool ConditionalThicken([In] [MarshalAs(UnmanagedType.IDispatch)] object ImSourceImage, [In] [MarshalAs(UnmanagedType.IDispatch)] object ImMask, [In] [MarshalAs(UnmanagedType.IDispatch)] object se, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object edge);

		/// <summary>
		/// Has the se form, like ConditionalThicken.
		/// </summary>
		[DispId(1226)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool ConditionalThin([In] [MarshalAs(UnmanagedType.IDispatch)] object ImSourceImage, [In] [MarshalAs(UnmanagedType.IDispatch)] object ImMask, [In] [MarshalAs(UnmanagedType.IDispatch)] object se, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object edge);

		/// <summary>
		/// Closes the conditional group, with connect and edge optional.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1227)]
		public virtual extern bool ConditionalZonesOfInfluence([In] [MarshalAs(UnmanagedType.IDispatch)] object ImSourceImage, [In] [MarshalAs(UnmanagedType.IDispatch)] object ImMask, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object connect, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object edge);

		/// <summary>
		/// Takes a single IDispatch source.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1228)]
		public virtual extern bool ConvexHull([In] [MarshalAs(UnmanagedType.IDispatch)] object From);

		/// <summary>
		/// Takes two IDispatch objects.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1229)]
		public virtual extern bool CorrectModulus([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] [MarshalAs(UnmanagedType.IDispatch)] object With);

		/// <summary>
		/// LnResult is a required VARIANT, unlike connect and edge. The component fills or reads it
		/// through the VARIANT, which is passed by value.
		/// </summary>
		[DispId(1230)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool CountNodePoints([In] [MarshalAs(UnmanagedType.Struct)] object LnResult, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object connect, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object edge);

		/// <summary>
		/// Takes two IDispatch images and no options.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1231)]
		public virtual extern bool CrossCorrelate([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] [MarshalAs(UnmanagedType.IDispatch)] object With);

		/// <summary>
		/// The out float t sits between the lowest bool and the IDispatch location, so positional
		/// callers must keep that order.
		/// </summary>
		[DispId(1232)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool CrossCorrelateSearch([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] [MarshalAs(UnmanagedType.IDispatch)] object With, [In] bool lowest, out float t, [In] [MarshalAs(UnmanagedType.IDispatch)] object location);

		/// <summary>
		/// Extends CrossCorrelateSearch with iterated, negative, radius and squared. Those four
		/// also appear, in the same order, in FindPeaksCentreOfMass, while FindCentreOfMass takes
		/// the same flags with radius as an optional VARIANT at the end.
		/// </summary>
		[DispId(1233)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool CrossCorrelateSearchCM([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] [MarshalAs(UnmanagedType.IDispatch)] object With, [In] bool lowest, out float t, [In] [MarshalAs(UnmanagedType.IDispatch)] object location, [In] bool iterated, [In] bool negative, [In] float radius, [In] bool squared);

		/// <summary>
		/// Uses the (ImSourceImage, connect, edge) pattern.
		/// </summary>
		[DispId(1234)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool DeleteNodes([In] [MarshalAs(UnmanagedType.IDispatch)] object ImSourceImage, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object connect, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object edge);

		/// <summary>
		/// lines is int and mode is a bool sent as VARIANT_BOOL. rmean and rsd are optional
		/// VARIANTs.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1235)]
		public virtual extern bool Destripe([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] int lines, [In] bool mode, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object rmean, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object rsd);

		/// <summary>
		/// Uses the (image, se, edge) pattern.
		/// </summary>
		[DispId(1236)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool Detect([In] [MarshalAs(UnmanagedType.IDispatch)] object ImSourceImage, [In] [MarshalAs(UnmanagedType.IDispatch)] object se, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object edge);

		/// <summary>
		/// Has no source image parameter: se comes first. LnCounts is a required VARIANT.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1237)]
		public virtual extern bool DetectAndCount([In] [MarshalAs(UnmanagedType.IDispatch)] object se, [In] [MarshalAs(UnmanagedType.Struct)] object LnCounts, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object edge);

		/// <summary>
		/// Takes two structuring elements, Se1 and Se2, both as IDispatch.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1238)]
		public virtual extern bool DetectAndDilate([In] [MarshalAs(UnmanagedType.IDispatch)] object ImSourceImage, [In] [MarshalAs(UnmanagedType.IDispatch)] object Se1, [In] [MarshalAs(UnmanagedType.IDispatch)] object Se2, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object edge);

		/// <summary>
		/// angle is single precision.
		/// </summary>
		[DispId(1239)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool Differentiate([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] float angle);

		/// <summary>
		/// Uses the (image, se, edge) pattern, like Erode.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1240)]
		public virtual extern bool Dilate([In] [MarshalAs(UnmanagedType.IDispatch)] object ImSourceImage, [In] [MarshalAs(UnmanagedType.IDispatch)] object se, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object edge);

		/// <summary>
		/// Has the shape-plus-float-radius signature of the ByDistance group.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1241)]
		public virtual extern bool DilateByDistance([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] StructuringShapeConstants StructuringShape, [In] float radius);

		/// <summary>
		/// neighbours and times are plain ints. ErodeNeighbours has the same signature.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1242)]
		public virtual extern bool DilateNeighbours([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] int neighbours, [In] int times);

		/// <summary>
		/// All three options are enums passed as integers.
		/// </summary>
		[DispId(1243)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool DistanceTransform([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] StructuringShapeConstants StructuringShape, [In] EdgeTreatmentConstants EdgeTreatment, [In] ForegroundBackgroundConstants ForegroundBackground);

		/// <summary>
		/// Takes one double, fMaxValue. DispIds 1244, 1245, 1247 and 1248 all share this signature.
		/// </summary>
		[DispId(1244)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool DrawDaleks([In] double fMaxValue);

		/// <summary>
		/// Has the same single-double signature as DrawDaleks.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1245)]
		public virtual extern bool DrawElephants([In] double fMaxValue);

		/// <summary>
		/// Has the same two-double signature as DrawVerticalGradient.
		/// </summary>
		[DispId(1246)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool DrawHorizontalGradient([In] double fFirstValue, [In] double fLastValue);

		/// <summary>
		/// Takes a single double.
		/// </summary>
		[DispId(1247)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool DrawJumpingDaleks([In] double fMaxValue);

		/// <summary>
		/// Takes a single double.
		/// </summary>
		[DispId(1248)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool DrawJumpingElephants([In] double fMaxValue);

		/// <summary>
		/// Both end points are IDispatch objects, fValue is double, and bBreakConnectivity crosses
		/// as VARIANT_BOOL.
		/// </summary>
		[DispId(1249)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool DrawLine([In] [MarshalAs(UnmanagedType.IDispatch)] object PtFrom, [In] [MarshalAs(UnmanagedType.IDispatch)] object PtTo, [In] double fValue, [In] bool bBreakConnectivity);

		/// <summary>
		/// Takes one double and no position.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1250)]
		public virtual extern bool DrawValue([In] double fValue);

		/// <summary>
		/// Takes no arguments.
		/// </summary>
		[DispId(1251)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool DrawZero();

		/// <summary>
		/// The operation is chosen by an EdgeOperationConstants value.
		/// </summary>
		[DispId(1252)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool EdgeDetect([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] EdgeOperationConstants EdgeOperation);

		/// <summary>
		/// Uses the connect and edge pattern.
		/// </summary>
		[DispId(1253)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool EndBranches([In] [MarshalAs(UnmanagedType.IDispatch)] object ImSourceImage, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object connect, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object edge);

		/// <summary>
		/// Uses the connect and edge pattern.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1254)]
		public virtual extern bool EndPoints([In] [MarshalAs(UnmanagedType.IDispatch)] object ImSourceImage, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object connect, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object edge);

		/// <summary>
		/// Uses the (image, se, edge) pattern.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1255)]
		public virtual extern bool Erode([In] [MarshalAs(UnmanagedType.IDispatch)] object ImSourceImage, [In] [MarshalAs(UnmanagedType.IDispatch)] object se, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object edge);

		/// <summary>
		/// Takes a shape and a float radius.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1256)]
		public virtual extern bool ErodeByDistance([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] StructuringShapeConstants StructuringShape, [In] float radius);

		/// <summary>
		/// Has the same int pair as DilateNeighbours.
		/// </summary>
		[DispId(1257)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool ErodeNeighbours([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] int neighbours, [In] int times);

		/// <summary>
		/// Uses the connect and edge pattern.
		/// </summary>
		[DispId(1258)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool ExoSkeleton([In] [MarshalAs(UnmanagedType.IDispatch)] object ImSourceImage, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object connect, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object edge);

		/// <summary>
		/// Both intervals are ints. SimpleResamplingConstants is a different enum from the
		/// ResamplingConstants that ExtractMap takes.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1259)]
		public virtual extern bool ExpandRatioX([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] int outputSamplingInterval, [In] int sourceSamplingInterval, [In] SimpleResamplingConstants SimpleResampling);

		/// <summary>
		/// Takes ResamplingConstants and an IDispatch With object.
		/// </summary>
		[DispId(1260)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool ExtractMap([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] ResamplingConstants Resampling, [In] [MarshalAs(UnmanagedType.IDispatch)] object With);

		/// <summary>
		/// U and V are IDispatch objects, and the sizes are int.
		/// </summary>
		[DispId(1261)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool ExtractParallelogram([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] ResamplingConstants Resampling, [In] [MarshalAs(UnmanagedType.IDispatch)] object position, [In] int sizeX, [In] int sizeY, [In] [MarshalAs(UnmanagedType.IDispatch)] object U, [In] [MarshalAs(UnmanagedType.IDispatch)] object V);

		/// <summary>
		/// Resampling is typed as the enum here, unlike the short in ExtractRectangleRotated.
		/// sampling is float and average is a VARIANT_BOOL.
		/// </summary>
		[DispId(1262)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool ExtractRectangle([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] ResamplingConstants Resampling, [In] [MarshalAs(UnmanagedType.IDispatch)] object position, [In] int sizeX, [In] int sizeY, [In] float sampling, [In] bool average);

		/// <summary>
		/// Takes a ForegroundBackgroundConstants value.
		/// </summary>
		[DispId(1263)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool FillHoles([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] ForegroundBackgroundConstants ForegroundBackground);

		/// <summary>
		/// Uses the connect and edge pattern, unlike FillHoles.
		/// </summary>
		[DispId(1264)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool FillIsolatedHoles([In] [MarshalAs(UnmanagedType.IDispatch)] object ImSourceImage, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object connect, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object edge);

		/// <summary>
		/// Takes one float radius. GaussianFilter at DispId 1369 instead takes optional radii for
		/// each axis.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1265)]
		public virtual extern bool FilterWithGaussian([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] bool modulus, [In] FirOperationConstants FirOperation, [In] float radius);

		/// <summary>
		/// separable and modulus both cross as VARIANT_BOOL, and FirOperation is an enum.
		/// </summary>
		[DispId(1266)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool FilterWithKernel([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] [MarshalAs(UnmanagedType.IDispatch)] object With, [In] bool separable, [In] bool modulus, [In] FirOperationConstants FirOperation);

		/// <summary>
		/// Same as FilterWithGaussian but without the radius.
		/// </summary>
		[DispId(1267)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool FilterWithLaplacian([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] bool modulus, [In] FirOperationConstants FirOperation);

		/// <summary>
		/// The out float t comes first, and location is an IDispatch. position and radius are
		/// optional VARIANTs here, whereas many other methods take position as IDispatch.
		/// </summary>
		[DispId(1268)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool FindCentreOfMass(out float t, [In] [MarshalAs(UnmanagedType.IDispatch)] object location, [In] FindConstants Find, [In] bool iterated, [In] bool negative, [In] bool squared, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object position, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object radius);

		/// <summary>
		/// Has the leading arguments of FindCentreOfMass without the three bools.
		/// </summary>
		[DispId(1269)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool FindExtremum(out float t, [In] [MarshalAs(UnmanagedType.IDispatch)] object location, [In] FindConstants Find, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object position, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object radius);

		/// <summary>
		/// To is an IDispatch object, and sradius is optional.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1270)]
		public virtual extern bool FindPeaks([In] [MarshalAs(UnmanagedType.IDispatch)] object To, [In] float threshold, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object sradius);

		/// <summary>
		/// Adds iterated, negative, radius and squared, in the same order as
		/// CrossCorrelateSearchCM.
		/// </summary>
		[DispId(1271)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool FindPeaksCentreOfMass([In] [MarshalAs(UnmanagedType.IDispatch)] object To, [In] float threshold, [In] bool iterated, [In] bool negative, [In] float radius, [In] bool squared, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object sradius);

		/// <summary>
		/// The parameters named Divide and Subtract are bools here, not calls to the methods of
		/// those names. Three out floats return at the end.
		/// </summary>
		[DispId(1272)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool FitBilinearRamp([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] bool constant, [In] bool Divide, [In] bool Subtract, out float a, out float b, out float c);

		/// <summary>
		/// The two out doubles sit between snr and the IDispatch arguments.
		/// </summary>
		[DispId(1273)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool FitFourierLatticeComponent([In] float snr, out double tReal, out double tImaginary, [In] [MarshalAs(UnmanagedType.IDispatch)] object Line, [In] [MarshalAs(UnmanagedType.IDispatch)] object U, [In] [MarshalAs(UnmanagedType.IDispatch)] object V);

		/// <summary>
		/// radius is an optional VARIANT at the end. wiener is a VARIANT_BOOL.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1274)]
		public virtual extern bool FitFourierLatticeComponents([In] float snr, [In] int sizeX, [In] int sizeY, [In] [MarshalAs(UnmanagedType.IDispatch)] object To, [In] bool wiener, [In] [MarshalAs(UnmanagedType.IDispatch)] object U, [In] [MarshalAs(UnmanagedType.IDispatch)] object V, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object radius);

		/// <summary>
		/// Takes the same snr and two out doubles as FitFourierLatticeComponent, with one IDispatch
		/// position.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1275)]
		public virtual extern bool FitFourierPeak([In] float snr, out double tReal, out double tImaginary, [In] [MarshalAs(UnmanagedType.IDispatch)] object position);

		/// <summary>
		/// Takes a single position object and two VARIANT_BOOL flags.
		/// </summary>
		[DispId(1276)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool FloodFromPoint([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] bool background, [In] bool foreground, [In] [MarshalAs(UnmanagedType.IDispatch)] object position);

		/// <summary>
		/// Has the FloodFromPoint signature but takes With where that method takes position.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1277)]
		public virtual extern bool FloodFromPoints([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] bool background, [In] bool foreground, [In] [MarshalAs(UnmanagedType.IDispatch)] object With);

		/// <summary>
		/// Takes one IDispatch source. The inverse is at the next DispId.
		/// </summary>
		[DispId(1278)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool FourierTransform([In] [MarshalAs(UnmanagedType.IDispatch)] object From);

		/// <summary>
		/// Has the same signature as FourierTransform.
		/// </summary>
		[DispId(1279)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool FourierTransformInverse([In] [MarshalAs(UnmanagedType.IDispatch)] object From);

		/// <summary>
		/// Takes one source. halfplane at DispId 1288 has the same shape.
		/// </summary>
		[DispId(1280)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool FullPlane([In] [MarshalAs(UnmanagedType.IDispatch)] object From);

		/// <summary>
		/// Shares its first eighteen parameters with ApplyContrastTransferFunction, then takes
		/// sizeX, sizeY and a halfplane bool in place of From and AddMultiply.
		/// </summary>
		[DispId(1281)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool GenerateContrastTransferFunction([In] bool amplitude, [In] float defocus, [In] bool phase, [In] bool wave, [In] float aphi, [In] float astigmatism, [In] float dphi, [In] float drift, [In] float ewidth, [In] float oadispl, [In] float oaphi, [In] float oaradius, [In] int step, [In] float swidth, [In] float tilt, [In] float tphi, [In] float vibration, [In] ComplexConstants Complex, [In] int sizeX, [In] int sizeY, [In] bool halfplane, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object cs, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object kv);

		/// <summary>
		/// radius is float and Centre is an IDispatch object.
		/// </summary>
		[DispId(1282)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool GenerateGaussian([In] float radius, [In] [MarshalAs(UnmanagedType.IDispatch)] object Centre);

		/// <summary>
		/// Has the same signature as GenerateGaussian.
		/// </summary>
		[DispId(1283)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool GenerateLorentzian([In] float radius, [In] [MarshalAs(UnmanagedType.IDispatch)] object Centre);

		/// <summary>
		/// The three shaded generators share their first fifteen parameters, from sizeX through
		/// value, mixing doubles and floats. This one ends with an IDispatch With.
		/// </summary>
		[DispId(1284)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool GenerateShadedSolid([In] int sizeX, [In] int sizeY, [In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] double ambient, [In] double dcontrast, [In] double forward, [In] float lphi, [In] float ltheta, [In] double main, [In] [MarshalAs(UnmanagedType.IDispatch)] object position, [In] float psi, [In] float sdr, [In] float theta, [In] float times, [In] double value, [In] [MarshalAs(UnmanagedType.IDispatch)] object With);

		/// <summary>
		/// Ends with a double threshold where GenerateShadedSolid takes With.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1285)]
		public virtual extern bool GenerateShadedSolidConstant([In] int sizeX, [In] int sizeY, [In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] double ambient, [In] double dcontrast, [In] double forward, [In] float lphi, [In] float ltheta, [In] double main, [In] [MarshalAs(UnmanagedType.IDispatch)] object position, [In] float psi, [In] float sdr, [In] float theta, [In] float times, [In] double value, [In] double threshold);

		/// <summary>
		/// Ends with border, rangeMin, rangeMax and zorigin after the shared fifteen.
		/// </summary>
		[DispId(1286)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool GenerateShadedSurface([In] int sizeX, [In] int sizeY, [In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] double ambient, [In] double dcontrast, [In] double forward, [In] float lphi, [In] float ltheta, [In] double main, [In] [MarshalAs(UnmanagedType.IDispatch)] object position, [In] float psi, [In] float sdr, [In] float theta, [In] float times, [In] double value, [In] double border, [In] float rangeMin, [In] float rangeMax, [In] float zorigin);

		/// <summary>
		/// Uses the connect and edge pattern plus an optional Count VARIANT.
		/// </summary>
		[DispId(1287)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool GrowEnds([In] [MarshalAs(UnmanagedType.IDispatch)] object ImSourceImage, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object connect, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object edge, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Count);

		/// <summary>
		/// Takes a single IDispatch source, like FullPlane.
		/// </summary>
		[DispId(1288)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool halfplane([In] [MarshalAs(UnmanagedType.IDispatch)] object From);

		/// <summary>
		/// over is int and KernelShape is an enum. LocalMeanFilter and Sharpen have the same
		/// signature.
		/// </summary>
		[DispId(1289)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool HighPassFilter([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] int over, [In] KernelShapeConstants KernelShape);

		/// <summary>
		/// lp and zero cross as VARIANT_BOOL.
		/// </summary>
		[DispId(1290)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool HilbertTransform([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] bool lp, [In] bool zero, [In] HilbertHalfPlaneConstants HilbertHalfPlane);

		/// <summary>
		/// Uses the (image, se, edge) pattern.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1291)]
		public virtual extern bool HitOrMiss([In] [MarshalAs(UnmanagedType.IDispatch)] object ImSourceImage, [In] [MarshalAs(UnmanagedType.IDispatch)] object se, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object edge);

		/// <summary>
		/// Takes connect only, with no edge.
		/// </summary>
		[DispId(1292)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool HoleFill([In] [MarshalAs(UnmanagedType.IDispatch)] object ImSourceImage, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object connect);

		/// <summary>
		/// Uses the connect and edge pattern.
		/// </summary>
		[DispId(1293)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool HomotopicThicken([In] [MarshalAs(UnmanagedType.IDispatch)] object ImSourceImage, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object connect, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object edge);

		/// <summary>
		/// Uses the connect and edge pattern.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1294)]
		public virtual extern bool HomotopicThin([In] [MarshalAs(UnmanagedType.IDispatch)] object ImSourceImage, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object connect, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object edge);

		/// <summary>
		/// Covariance and Eigen are optional VARIANTs. PrincipalComponentTransform at DispId 1324
		/// has an identical signature.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1295)]
		public virtual extern bool HotellingTransformForward([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Covariance, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Eigen);

		/// <summary>
		/// Covariance is a required IDispatch here, not an optional VARIANT as in the forward call.
		/// </summary>
		[DispId(1296)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool HotellingTransformInverse([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] [MarshalAs(UnmanagedType.IDispatch)] object Covariance, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Eigen);

		/// <summary>
		/// estimate is a VARIANT_BOOL, followed by the same optional pair.
		/// </summary>
		[DispId(1297)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool HotellingTransformStretch([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] bool estimate, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Covariance, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Eigen);

		/// <summary>
		/// Uses the connect and edge pattern.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1298)]
		public virtual extern bool Inflate([In] [MarshalAs(UnmanagedType.IDispatch)] object ImSourceImage, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object connect, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object edge);

		/// <summary>
		/// Uses the connect and edge pattern.
		/// </summary>
		[DispId(1299)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool Interior([In] [MarshalAs(UnmanagedType.IDispatch)] object ImSourceImage, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object connect, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object edge);

		/// <summary>
		/// Uses the connect and edge pattern.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1300)]
		public virtual extern bool IsolatedHoles([In] [MarshalAs(UnmanagedType.IDispatch)] object ImSourceImage, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object connect, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object edge);

		/// <summary>
		/// Uses the connect and edge pattern.
		/// </summary>
		[DispId(1301)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool IsolatedPoints([In] [MarshalAs(UnmanagedType.IDispatch)] object ImSourceImage, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object connect, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object edge);

		/// <summary>
		/// Takes two VARIANT_BOOL flags after the source.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1302)]
		public virtual extern bool LabelConnectedRegions([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] bool background, [In] bool foreground);

		/// <summary>
		/// Pt and Plist are IDispatch objects, and four optional VARIANTs trail the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1303)]
		public virtual extern bool LinearPeakDetect([In] [MarshalAs(UnmanagedType.IDispatch)] object Pt, [In] AxisConstants linear, [In] float area, [In] float baseline, [In] [MarshalAs(UnmanagedType.IDispatch)] object Plist, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Spectrum, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object height, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object saturate, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object number);

		/// <summary>
		/// Has the (From, int over, KernelShape) signature.
		/// </summary>
		[DispId(1304)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool LocalMeanFilter([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] int over, [In] KernelShapeConstants KernelShape);

		/// <summary>
		/// Takes over without a kernel shape.
		/// </summary>
		[DispId(1305)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool LocalSDFilter([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] int over);

		/// <summary>
		/// Has the same signature as LocalSDFilter.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1306)]
		public virtual extern bool LocalVarianceFilter([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] int over);

		/// <summary>
		/// times is int, and the enum parameter is named Interpolation.
		/// </summary>
		[DispId(1307)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool Magnify([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] int times, [In] SimpleResamplingConstants Interpolation);

		/// <summary>
		/// Takes two images and an optional connect.
		/// </summary>
		[DispId(1308)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool Mark([In] [MarshalAs(UnmanagedType.IDispatch)] object ImSourceImage, [In] [MarshalAs(UnmanagedType.IDispatch)] object ImMark, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object connect);

		/// <summary>
		/// InsideOutside is an enum, and radius and width are float while value is double.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1309)]
		public virtual extern bool MaskWithCircle([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] double value, [In] InsideOutsideConstants InsideOutside, [In] [MarshalAs(UnmanagedType.IDispatch)] object position, [In] float radius, [In] float width);

		/// <summary>
		/// Matches MaskWithCircle but takes an IDispatch With in place of position and radii.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1310)]
		public virtual extern bool MaskWithPolygon([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] double value, [In] InsideOutsideConstants InsideOutside, [In] [MarshalAs(UnmanagedType.IDispatch)] object With);

		/// <summary>
		/// Has the AlongAxis signature.
		/// </summary>
		[DispId(1311)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool MaximumAlongAxis([In] [MarshalAs(UnmanagedType.IDispatch)] object ImSource, [In] AxisConstants project);

		/// <summary>
		/// Has the AlongAxis signature.
		/// </summary>
		[DispId(1312)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool MinimumAlongAxis([In] [MarshalAs(UnmanagedType.IDispatch)] object ImSource, [In] AxisConstants project);

		/// <summary>
		/// Uses the connect and edge pattern.
		/// </summary>
		[DispId(1313)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool MultiplyConnected([In] [MarshalAs(UnmanagedType.IDispatch)] object ImSourceImage, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object connect, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object edge);

		/// <summary>
		/// Takes one source.
		/// </summary>
		[DispId(1314)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool NegateFullRange([In] [MarshalAs(UnmanagedType.IDispatch)] object From);

		/// <summary>
		/// max comes before min, the reverse of ScaleToRangeGivenSourceRange. NegateOverRange(src,
		/// 255, 0) sends max=255 and min=0.
		/// </summary>
		[DispId(1315)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool NegateOverRange([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] double max, [In] double min);

		/// <summary>
		/// order is an optional VARIANT placed before connect and edge.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1316)]
		public virtual extern bool NodePoints([In] [MarshalAs(UnmanagedType.IDispatch)] object ImSourceImage, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object order, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object connect, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object edge);

		/// <summary>
		/// Uses the connect and edge pattern.
		/// </summary>
		[DispId(1317)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool NonBranchedSkeleton([In] [MarshalAs(UnmanagedType.IDispatch)] object ImSourceImage, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object connect, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object edge);

		/// <summary>
		/// Uses the (image, se, edge) pattern.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1318)]
		public virtual extern bool Open([In] [MarshalAs(UnmanagedType.IDispatch)] object ImSourceImage, [In] [MarshalAs(UnmanagedType.IDispatch)] object se, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object edge);

		/// <summary>
		/// Takes connect only, like ClosedBoundary.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1319)]
		public virtual extern bool OpenBoundary([In] [MarshalAs(UnmanagedType.IDispatch)] object ImSourceImage, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object connect);

		/// <summary>
		/// Has the ByDistance signature.
		/// </summary>
		[DispId(1320)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool OpenByDistance([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] StructuringShapeConstants StructuringShape, [In] float radius);

		/// <summary>
		/// theta returns through the out float in the last position.
		/// </summary>
		[DispId(1321)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool OrientCrossCorrelation([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] bool full, [In] float radiusMin, [In] float radiusMax, [In] int rings, [In] [MarshalAs(UnmanagedType.IDispatch)] object With, out float theta);

		/// <summary>
		/// Takes one source.
		/// </summary>
		[DispId(1322)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool PhaseRandomise([In] [MarshalAs(UnmanagedType.IDispatch)] object From);

		/// <summary>
		/// ln is a VARIANT_BOOL.
		/// </summary>
		[DispId(1323)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool PowerSpectrum([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] bool ln);

		/// <summary>
		/// Has the same signature as HotellingTransformForward.
		/// </summary>
		[DispId(1324)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool PrincipalComponentTransform([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Covariance, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Eigen);

		/// <summary>
		/// Covariance is a required IDispatch, as in HotellingTransformInverse.
		/// </summary>
		[DispId(1325)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool PrincipalComponentTransformInverse([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] [MarshalAs(UnmanagedType.IDispatch)] object Covariance, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Eigen);

		/// <summary>
		/// Has the same signature as HotellingTransformStretch.
		/// </summary>
		[DispId(1326)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool PrincipalComponentTransformStretch([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] bool estimate, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Covariance, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Eigen);

		/// <summary>
		/// average is a VARIANT_BOOL and angle is float.
		/// </summary>
		[DispId(1327)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool ProjectAtAngle([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] bool average, [In] float angle);

		/// <summary>
		/// Uses the connect and edge pattern.
		/// </summary>
		[DispId(1328)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool PruneEndBranches([In] [MarshalAs(UnmanagedType.IDispatch)] object ImSourceImage, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object connect, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object edge);

		/// <summary>
		/// Uses the connect and edge pattern.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1329)]
		public virtual extern bool PruneEnds([In] [MarshalAs(UnmanagedType.IDispatch)] object ImSourceImage, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object connect, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object edge);

		/// <summary>
		/// hull is an optional VARIANT in the slot that connect takes elsewhere.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1330)]
		public virtual extern bool PseudoConvexDeficiency([In] [MarshalAs(UnmanagedType.IDispatch)] object ImSourceImage, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object hull, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object edge);

		/// <summary>
		/// Has the same signature as PseudoConvexDeficiency.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1331)]
		public virtual extern bool PseudoConvexHull([In] [MarshalAs(UnmanagedType.IDispatch)] object ImSourceImage, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object hull, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object edge);

		/// <summary>
		/// Uses the connect and edge pattern. TriplePoints at DispId 1359 has the same signature.
		/// </summary>
		[DispId(1332)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool QuadruplePoints([In] [MarshalAs(UnmanagedType.IDispatch)] object ImSourceImage, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object connect, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object edge);

		/// <summary>
		/// Both arguments are IDispatch objects.
		/// </summary>
		[DispId(1334)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool RadialAverage([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] [MarshalAs(UnmanagedType.IDispatch)] object position);

		/// <summary>
		/// Adds a float angle and width to RadialAverage.
		/// </summary>
		[DispId(1335)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool RadialAverageSector([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] [MarshalAs(UnmanagedType.IDispatch)] object position, [In] float angle, [In] float width);

		/// <summary>
		/// OutputForm is an enum, and over is int.
		/// </summary>
		[DispId(1336)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool RadialCorrelate([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] int over, [In] [MarshalAs(UnmanagedType.IDispatch)] object With, [In] OutputFormConstants OutputForm);

		/// <summary>
		/// The sizes are int here, unlike the short sizes of MedianFilter.
		/// </summary>
		[DispId(1337)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool RankFilter([In] [MarshalAs(UnmanagedType.IDispatch)] object source, [In] int iRank, [In] int sizeX, [In] int sizeY);

		/// <summary>
		/// The single float a is passed through unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1338)]
		public virtual extern bool RecursiveSpatialFilter([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] float a);

		/// <summary>
		/// Uses the connect and edge pattern.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1339)]
		public virtual extern bool RemoveIsolatedPoints([In] [MarshalAs(UnmanagedType.IDispatch)] object ImSourceImage, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object connect, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object edge);

		/// <summary>
		/// Uses the connect and edge pattern.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1340)]
		public virtual extern bool RemoveSaltAndPepperNoise([In] [MarshalAs(UnmanagedType.IDispatch)] object ImSourceImage, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object connect, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object edge);

		/// <summary>
		/// angle is float while value is double.
		/// </summary>
		[DispId(1341)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool Rotate([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] float angle, [In] double value);

		/// <summary>
		/// Mean and sd are doubles.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1342)]
		public virtual extern bool ScaleToMeanSD([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] double Mean, [In] double sd);

		/// <summary>
		/// The range is single precision.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1343)]
		public virtual extern bool ScaleToRange([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] float rangeMin, [In] float rangeMax);

		/// <summary>
		/// The target range is float while the source min and max are double, in min-then-max
		/// order.
		/// </summary>
		[DispId(1344)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool ScaleToRangeGivenSourceRange([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] float rangeMin, [In] float rangeMax, [In] double min, [In] double max);

		/// <summary>
		/// Takes only an optional edge.
		/// </summary>
		[DispId(1345)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool SeparateConvexRegions([In] [MarshalAs(UnmanagedType.IDispatch)] object ImSourceImage, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object edge);

		/// <summary>
		/// Has the (From, over, KernelShape) signature.
		/// </summary>
		[DispId(1347)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool Sharpen([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] int over, [In] KernelShapeConstants KernelShape);

		/// <summary>
		/// Uses the connect and edge pattern.
		/// </summary>
		[DispId(1348)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool SimplyConnected([In] [MarshalAs(UnmanagedType.IDispatch)] object ImSourceImage, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object connect, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object edge);

		/// <summary>
		/// Uses the connect and edge pattern.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1349)]
		public virtual extern bool Skeleton([In] [MarshalAs(UnmanagedType.IDispatch)] object ImSourceImage, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object connect, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object edge);

		/// <summary>
		/// Uses the connect and edge pattern.
		/// </summary>
		[DispId(1350)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool Skiz([In] [MarshalAs(UnmanagedType.IDispatch)] object ImSourceImage, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object connect, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object edge);

		/// <summary>
		/// Takes a shape enum and two VARIANT_BOOL flags. ZonesOfInfluenceByDistance has the same
		/// signature.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1351)]
		public virtual extern bool SkizByDistance([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] StructuringShapeConstants StructuringShape, [In] bool background, [In] bool foreground);

		/// <summary>
		/// Takes the shape only. ZonesOfInfluenceByDistanceFromLabels has the same signature.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1352)]
		public virtual extern bool SkizByDistanceFromLabels([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] StructuringShapeConstants StructuringShape);

		/// <summary>
		/// Has the AlongAxis signature.
		/// </summary>
		[DispId(1353)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool SumAlongAxis([In] [MarshalAs(UnmanagedType.IDispatch)] object ImSource, [In] AxisConstants project);

		/// <summary>
		/// levels is int, ln is a VARIANT_BOOL, and value and With are optional VARIANTs.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1354)]
		public virtual extern bool SuperposeContours([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] int levels, [In] bool ln, [In] float rangeMin, [In] float rangeMax, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object value, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object With);

		/// <summary>
		/// L is a required VARIANT, in place of the levels and range of SuperposeContours.
		/// </summary>
		[DispId(1355)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool SuperposeContoursListed([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] [MarshalAs(UnmanagedType.Struct)] object L, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object value, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object With);

		/// <summary>
		/// Uses the (image, se, edge) pattern.
		/// </summary>
		[DispId(1356)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool Thicken([In] [MarshalAs(UnmanagedType.IDispatch)] object ImSourceImage, [In] [MarshalAs(UnmanagedType.IDispatch)] object se, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object edge);

		/// <summary>
		/// Uses the (image, se, edge) pattern.
		/// </summary>
		[DispId(1357)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool Thin([In] [MarshalAs(UnmanagedType.IDispatch)] object ImSourceImage, [In] [MarshalAs(UnmanagedType.IDispatch)] object se, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object edge);

		/// <summary>
		/// axisA and axisB are optional VARIANTs, not AxisConstants, so each can be omitted.
		/// </summary>
		[DispId(1358)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool Transpose([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object axisA, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object axisB);

		/// <summary>
		/// Uses the connect and edge pattern.
		/// </summary>
		[DispId(1359)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool TriplePoints([In] [MarshalAs(UnmanagedType.IDispatch)] object ImSourceImage, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object connect, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object edge);

		/// <summary>
		/// Takes only an optional edge.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1360)]
		public virtual extern bool UltimateErode([In] [MarshalAs(UnmanagedType.IDispatch)] object ImSourceImage, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object edge);

		/// <summary>
		/// The forward member of the pair with WalshTransformInverse.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1361)]
		public virtual extern bool WalshTransform([In] [MarshalAs(UnmanagedType.IDispatch)] object From);

		/// <summary>
		/// stride is float here, unlike the int stride of the classifiers. sizeX, sizeY and errmax
		/// are optional VARIANTs.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1362)]
		public virtual extern bool Warp([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] [MarshalAs(UnmanagedType.IDispatch)] object Image, [In] [MarshalAs(UnmanagedType.IDispatch)] object Map, [In] int order, [In] [MarshalAs(UnmanagedType.IDispatch)] object position, [In] float stride, [In] ResamplingConstants Resampling, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object sizeX, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object sizeY, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object errmax);

		/// <summary>
		/// Takes an AddMultiplyConstants value, like BackProject.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1363)]
		public virtual extern bool WeightRadial([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] [MarshalAs(UnmanagedType.IDispatch)] object position, [In] [MarshalAs(UnmanagedType.IDispatch)] object With, [In] AddMultiplyConstants AddMultiply);

		/// <summary>
		/// Uses the connect and edge pattern.
		/// </summary>
		[DispId(1364)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool ZonesOfInfluence([In] [MarshalAs(UnmanagedType.IDispatch)] object ImSourceImage, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object connect, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object edge);

		/// <summary>
		/// Has the same signature as SkizByDistance.
		/// </summary>
		[DispId(1365)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool ZonesOfInfluenceByDistance([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] StructuringShapeConstants StructuringShape, [In] bool background, [In] bool foreground);

		/// <summary>
		/// Takes the shape only.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1366)]
		public virtual extern bool ZonesOfInfluenceByDistanceFromLabels([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] StructuringShapeConstants StructuringShape);

		/// <summary>
		/// Acquire is an IDispatch object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1367)]
		public virtual extern bool Snap([In] [MarshalAs(UnmanagedType.IDispatch)] object Acquire);

		/// <summary>
		/// radius is int here, and intensityRadius is an optional VARIANT.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1368)]
		public virtual extern bool RollingBallFilter([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] KernelShapeConstants KernelShape, [In] int radius, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object intensityRadius);

		/// <summary>
		/// Rx through Rb are optional VARIANTs in the axis order X, Y, Z, T, B, so a call can give
		/// a radius for some axes and omit the rest.
		/// </summary>
		[DispId(1369)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool GaussianFilter([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] bool modulus, [In] FirOperationConstants FirOperation, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Rx, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Ry, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Rz, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Rt, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Rb);

		/// <summary>
		/// Same outs as PixelRange, with the ROI stored in the object limiting which pixels are
		/// measured.
		/// </summary>
		[DispId(1370)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool PixelRangeWithinROI(out double Minimum, out double Maximum);

		/// <summary>
		/// Same four outs, in the same order, as PixelStatistics.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1371)]
		public virtual extern bool PixelStatisticsWithinROI(out double Minimum, out double Maximum, out double Mean, out double StandardDeviation);

		/// <summary>
		/// A put accessor at DispId 1005, with no get declared in this class. The value crosses as
		/// IDispatch.
		/// </summary>
		[SpecialName]
		[DispId(1005)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void let_MatchPoint([In] [MarshalAs(UnmanagedType.IDispatch)] object MatchPoint);

		/// <summary>
		/// Both arguments are required VARIANTs.
		/// </summary>
		[DispId(1372)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool Blend([In] [MarshalAs(UnmanagedType.Struct)] object opacity, [In] [MarshalAs(UnmanagedType.Struct)] object value);

		/// <summary>
		/// Hidden and void, so failure shows only as an exception, since there is no bool to
		/// inspect.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(1373)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void ImageContentsHaveChanged();

		/// <summary>
		/// A unary member with one optional operand, like Negate.
		/// </summary>
		[DispId(1374)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool SquareRoot([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object operand1);

		/// <summary>
		/// Takes one optional operand.
		/// </summary>
		[DispId(1375)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool Log([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object operand1);

		/// <summary>
		/// Takes one optional operand.
		/// </summary>
		[DispId(1376)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool Log10([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object operand1);

		/// <summary>
		/// Takes one optional operand.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1377)]
		public virtual extern bool Exp([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object operand1);

		/// <summary>
		/// newEnable crosses as VARIANT_BOOL.
		/// </summary>
		[DispId(1378)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool EnableChangedEvents([In] bool newEnable);

		/// <summary>
		/// radius is float and comes before KernelShape.
		/// </summary>
		[DispId(1379)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool SmoothingFilter([In] [MarshalAs(UnmanagedType.IDispatch)] object From, [In] float radius, [In] KernelShapeConstants KernelShape);

		/// <summary>
		/// values is passed in and out by reference, so the marshaler copies whatever VARIANT the
		/// component leaves back into the caller's variable, which may then hold a different
		/// object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1380)]
		public virtual extern bool GetPixelsByRef([In] [MarshalAs(UnmanagedType.IDispatch)] object position, [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object values);

		/// <summary>
		/// values is out-only, so the caller's variable receives a fresh VARIANT converted to
		/// object. The five sizes and variantType are plain ints.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1381)]
		public virtual extern bool GetPixelsOut([In] [MarshalAs(UnmanagedType.IDispatch)] object position, [In] int sizeX, [In] int sizeY, [In] int sizeZ, [In] int sizeT, [In] int sizeB, [In] int variantType, [Out] [MarshalAs(UnmanagedType.Struct)] out object values);
	}
}
