/*
 * Declares the managed COM interop binding for a native image object. IIOImage lists every
 * operation the object exposes, with its dispatch identifier and the marshaling of each argument,
 * and IOImage ties that interface to the IOImageClass coclass so managed code can create the
 * object with new. Managed calls pass through the runtime's COM interop layer. Image-like
 * arguments cross as IDispatch pointers, loosely typed values as VARIANTs, and VARIANT parameters
 * marked Optional may be left out at the call site. Change notifications reach an IIOImageEvents
 * sink registered with Advise and removed with Unadvise.
 */
namespace Altevan.IOLib {
  /// <summary>
  /// Imported COM interface; the Guid is its IID. TypeLibType 4160 is 4096 (FDispatchable) plus 64
  /// (FDual), so the native object can be called through its vtable or late-bound through IDispatch
  /// by DispId. The runtime binds each managed member to a vtable slot by its position in this
  /// declaration, so inserting, removing or reordering a member shifts every later slot. Because no
  /// member sets PreserveSig, a failing native HRESULT becomes a managed exception, and a bool
  /// result is the separate retval value.
  /// </summary>
  [System.Runtime.InteropServices.ComImport]
  [System.Runtime.InteropServices.Guid("C0BFB758-5FDB-11CF-882D-444553540000")]
  [System.Runtime.InteropServices.TypeLibType(4160)]
  public interface IIOImage {
    /// <summary>
    /// TypeLibFunc(1) is FRestricted, which keeps this member out of the view of late-bound
    /// scripting clients while vtable callers can still reach it. The result comes back only as a
    /// 32-bit int out value, and nothing in this interface turns it into a managed object, so any
    /// later use of it rests with the caller.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFunc(1)]
    [System.Runtime.InteropServices.DispId(1)]
    void GetCPPObject(out int ppObject);


    /// <summary>
    /// The sink is marshaled as a plain COM interface pointer. A managed implementation of
    /// IIOImageEvents is therefore handed to the native side through a COM callable wrapper, and
    /// the native object can call back into it for as long as it holds that pointer.
    /// </summary>
    [System.Runtime.InteropServices.DispId(100)]
    void Advise([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IIOImageEvents pImageEvents);


    /// <summary>
    /// The runtime keeps one COM callable wrapper per managed object, so passing the same sink
    /// instance that went to Advise gives the native side the identical pointer it received then; a
    /// different instance that implements the same interface arrives as a different pointer.
    /// </summary>
    [System.Runtime.InteropServices.DispId(101)]
    void Unadvise([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IIOImageEvents pImageEvents);


    /// <summary>
    /// All six arguments are optional VARIANTs: extents along the X, Y, Z, T and B axes, then a
    /// pixel type. C# fills an omitted argument with Type.Missing, which reaches native code as
    /// VT_ERROR carrying DISP_E_PARAMNOTFOUND, while an explicit null arrives as VT_EMPTY, so the
    /// two are not interchangeable. Example: Create(512, 256) sends two VT_I4 values and four
    /// not-found markers for Z, T, B and the pixel type.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1006)]
    bool Create([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vSizeX, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vSizeY, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vSizeZ, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vSizeT, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vSizeB, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vPixelType);


    /// <summary>
    /// Takes no arguments and reports through its bool result; a failing HRESULT still throws
    /// rather than yielding false, so callers that only test the result will not see native errors.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1007)]
    bool Destroy();


    /// <summary>
    /// From is marshaled as IDispatch, so an IOImage wrapper passed here hands the native side the
    /// IDispatch of the wrapped object. vNewPixelType is optional: leaving it out sends the
    /// not-found marker, which is not the same as passing null (VT_EMPTY) or a number.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1008)]
    bool Copy([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vNewPixelType);


    /// <summary>
    /// Both results come back through out doubles, so the caller must supply two variables.
    /// PixelRangeWithinROI at DispId 1370 has exactly the same signature, so switching between the
    /// two changes only the method name at the call site.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1009)]
    bool PixelRange(out double Minimum, out double Maximum);


    /// <summary>
    /// The four outputs are positional and all double: minimum, maximum, mean, standard deviation.
    /// Swapping two variables at the call site compiles without complaint and silently mixes the
    /// statistics. PixelStatisticsWithinROI at 1371 keeps the same order.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1010)]
    bool PixelStatistics(out double Minimum, out double Maximum, out double Mean, out double StandardDeviation);


    /// <summary>
    /// Both arguments are in-only: position as IDispatch and values as a VARIANT. GetPixelsByRef,
    /// with a ref VARIANT, and GetPixelsOut, with an out VARIANT, are the signatures that declare a
    /// VARIANT flowing back to the caller; this one declares none.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1011)]
    bool GetPixels([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object position, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object values);


    /// <summary>
    /// The file argument is an object reference marshaled as IDispatch, not a path string.
    /// ReadFromFile takes an argument of the same declared kind, so one file object can be offered
    /// to both methods.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1012)]
    bool SaveToFile([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object file);


    /// <summary>
    /// Mirrors SaveToFile at DispId 1012: one IDispatch file argument and a bool result, with
    /// native failures surfacing as exceptions rather than as false.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1013)]
    bool ReadFromFile([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object file);


    /// <summary>
    /// Takes no arguments and returns a bool. A false result and a thrown exception are different
    /// outcomes here: only a failing HRESULT produces the exception.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1014)]
    bool CopyToClipboard();


    /// <summary>
    /// Parameterless member of the ROI group (1015 to 1018, plus DisableROI and EnableROI at 1043
    /// and 1044); it returns only a bool status.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1015)]
    bool SetROINone();


    /// <summary>
    /// The five int sizes follow the X, Y, Z, T, B axis order used by Create and GetPixelsOut. None
    /// is optional, so a call must always supply all five, even for axes an image may not use.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1016)]
    bool SetROICuboid([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object position, [System.Runtime.InteropServices.In] int sizeX, [System.Runtime.InteropServices.In] int sizeY, [System.Runtime.InteropServices.In] int sizeZ, [System.Runtime.InteropServices.In] int sizeT, [System.Runtime.InteropServices.In] int sizeB);


    /// <summary>
    /// Same shape as SetROICuboid: a position object, then five int values in X, Y, Z, T, B order,
    /// here named diameters. Because every argument is a plain int, a transposed pair compiles
    /// without warning.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1017)]
    bool SetROIEllipsoid([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object position, [System.Runtime.InteropServices.In] int diameterX, [System.Runtime.InteropServices.In] int diameterY, [System.Runtime.InteropServices.In] int diameterZ, [System.Runtime.InteropServices.In] int diameterT, [System.Runtime.InteropServices.In] int diameterB);


    /// <summary>
    /// Both arguments cross as IDispatch pointers: a position object and a second image object. A
    /// null for either arrives as a null interface pointer, since neither parameter is optional.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1018)]
    bool SetROIFromImage([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object position, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Image);


    /// <summary>
    /// sizeX and sizeY are 16-bit shorts, unlike the int sizes of RankFilter, so an int must be
    /// cast. In an unchecked context (short)40000 wraps to 40000 - 65536 = -25536, and in a checked
    /// context the cast throws OverflowException.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1019)]
    bool MedianFilter([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object source, [System.Runtime.InteropServices.In] short sizeX, [System.Runtime.InteropServices.In] short sizeY);


    /// <summary>
    /// Shares MedianFilter's signature exactly, a source object and two short sizes, so the same
    /// short-range limit of -32768 to 32767 applies to both sizes.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1020)]
    bool ErodeWithRectangleGrayscale([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object source, [System.Runtime.InteropServices.In] short sizeX, [System.Runtime.InteropServices.In] short sizeY);


    /// <summary>
    /// Same argument list as ErodeWithRectangleGrayscale at 1020, so the two can be swapped at a
    /// call site without changing the arguments.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1021)]
    bool DilateWithRectangleGrayscale([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object source, [System.Runtime.InteropServices.In] short sizeX, [System.Runtime.InteropServices.In] short sizeY);


    /// <summary>
    /// Starts a block of sixteen members (DispIds 1022 to 1037) that each take a source object and
    /// a float radius, grouped four per shape as erode, dilate, open, close. The radius is single
    /// precision, so a double such as 0.1 must be cast and becomes about 0.100000001.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1022)]
    bool ErodeWithCircle([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object source, [System.Runtime.InteropServices.In] float radius);


    /// <summary>
    /// Second of the circle group, with the same (source, float radius) signature as
    /// ErodeWithCircle; only the DispId and vtable slot differ.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1023)]
    bool DilateWithCircle([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object source, [System.Runtime.InteropServices.In] float radius);


    /// <summary>
    /// Third of the circle group; the signature matches its neighbours, so a wrong method name is
    /// the only mistake the compiler cannot catch between them.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1024)]
    bool OpenWithCircle([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object source, [System.Runtime.InteropServices.In] float radius);


    /// <summary>
    /// Last of the circle group at DispId 1025; the octagon group begins at 1026 in the same erode,
    /// dilate, open, close order.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1025)]
    bool CloseWithCircle([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object source, [System.Runtime.InteropServices.In] float radius);


    /// <summary>
    /// First of the octagon group; same source plus float radius arguments as the circle members.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1026)]
    bool ErodeWithOctagon([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object source, [System.Runtime.InteropServices.In] float radius);


    /// <summary>
    /// Octagon counterpart of DilateWithCircle, one DispId after ErodeWithOctagon.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1027)]
    bool DilateWithOctagon([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object source, [System.Runtime.InteropServices.In] float radius);


    /// <summary>
    /// Octagon counterpart of OpenWithCircle; all arguments are in-only, so the radius passed is
    /// never written back.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1028)]
    bool OpenWithOctagon([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object source, [System.Runtime.InteropServices.In] float radius);


    /// <summary>
    /// Closes the octagon group at DispId 1029; the diamond group follows at 1030 in the same
    /// order.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1029)]
    bool CloseWithOctagon([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object source, [System.Runtime.InteropServices.In] float radius);


    /// <summary>
    /// First of the diamond group; the float radius carries single precision only, as for the other
    /// shape members.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1030)]
    bool ErodeWithDiamond([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object source, [System.Runtime.InteropServices.In] float radius);


    /// <summary>
    /// Diamond counterpart of the dilate members; argument list identical to DilateWithCircle and
    /// DilateWithOctagon.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1031)]
    bool DilateWithDiamond([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object source, [System.Runtime.InteropServices.In] float radius);


    /// <summary>
    /// Diamond counterpart of the open members, at DispId 1032.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1032)]
    bool OpenWithDiamond([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object source, [System.Runtime.InteropServices.In] float radius);


    /// <summary>
    /// Closes the diamond group; the square group follows at 1034.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1033)]
    bool CloseWithDiamond([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object source, [System.Runtime.InteropServices.In] float radius);


    /// <summary>
    /// First of the square group; same two arguments as every other member of this block.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1034)]
    bool ErodeWithSquare([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object source, [System.Runtime.InteropServices.In] float radius);


    /// <summary>
    /// Square counterpart of the dilate members, at DispId 1035.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1035)]
    bool DilateWithSquare([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object source, [System.Runtime.InteropServices.In] float radius);


    /// <summary>
    /// Square counterpart of the open members, at DispId 1036.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1036)]
    bool OpenWithSquare([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object source, [System.Runtime.InteropServices.In] float radius);


    /// <summary>
    /// Last member of the sixteen-member shape block, at DispId 1037.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1037)]
    bool CloseWithSquare([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object source, [System.Runtime.InteropServices.In] float radius);


    /// <summary>
    /// Starts three classifiers that share the prefix From (IDispatch), stride (int) and train
    /// (VARIANT). train is required, so null cannot stand in for leaving it out; null is sent as
    /// VT_EMPTY.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1038)]
    bool ClassifyByBox([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In] int stride, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object train);


    /// <summary>
    /// Extends the shared classifier prefix with two optional VARIANTs, threshold and probability.
    /// Omitting only probability still requires threshold to be positioned or named, since both
    /// trail the required train.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1039)]
    bool ClassifyByMaximumLikelihood([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In] int stride, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object train, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object threshold, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object probability);


    /// <summary>
    /// Takes the shared classifier prefix plus a single optional threshold; unlike
    /// ClassifyByMaximumLikelihood there is no probability argument.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1040)]
    bool ClassifyByMinimumDistance([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In] int stride, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object train, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object threshold);


    /// <summary>
    /// Resampling is a raw short here, whereas ExtractRectangle and ExtractParallelogram take a
    /// ResamplingConstants value, so reusing such a value needs an explicit cast and no range check
    /// happens on the managed side. The float angle sits where ExtractRectangle takes its bool
    /// average.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1041)]
    bool ExtractRectangleRotated([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In] short Resampling, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object position, [System.Runtime.InteropServices.In] int sizeX, [System.Runtime.InteropServices.In] int sizeY, [System.Runtime.InteropServices.In] float sampling, [System.Runtime.InteropServices.In] float angle);


    /// <summary>
    /// Inverse counterpart of WalshTransform, which is declared much later at DispId 1361; both
    /// take a single From object.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1042)]
    bool WalshTransformInverse([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From);


    /// <summary>
    /// Takes no arguments; EnableROI at DispId 1044 is its parameterless counterpart.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1043)]
    bool DisableROI();


    /// <summary>
    /// Counterpart of DisableROI; each returns only a bool status.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1044)]
    bool EnableROI();


    /// <summary>
    /// background and foreground are bools, which COM interop sends as VARIANT_BOOL, so true
    /// crosses as -1. FloodFromPoint and FloodFromPoints share the first three arguments and differ
    /// only in the last IDispatch argument.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1045)]
    bool FloodFromImage([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In] bool background, [System.Runtime.InteropServices.In] bool foreground, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object With);


    /// <summary>
    /// Two doubles, first and last value. DrawHorizontalGradient at 1246 has the same signature, so
    /// swapping the method name is the only difference between the two calls.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1046)]
    bool DrawVerticalGradient([System.Runtime.InteropServices.In] double fFirstValue, [System.Runtime.InteropServices.In] double fLastValue);


    /// <summary>
    /// Takes one blobs object as IDispatch; DrawBlobs takes the same object first, followed by two
    /// optional values.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1047)]
    bool LabelBlobs([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object blobs);


    /// <summary>
    /// startValue and incrementValue are optional VARIANTs; each can be left out independently, and
    /// leaving one out sends the not-found marker rather than zero.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1048)]
    bool DrawBlobs([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object blobs, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object startValue, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object incrementValue);


    /// <summary>
    /// Takes a single blob object and an optional VARIANT value; unlike DrawBlobs there is no
    /// increment.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1049)]
    bool DrawBlob([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object blob, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object value);


    /// <summary>
    /// The AxisConstants argument crosses by value as its underlying integer, so a value cast from
    /// an out-of-range int reaches native code unchanged.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1050)]
    bool Reflect([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object source, [System.Runtime.InteropServices.In] AxisConstants axis);


    /// <summary>
    /// One of the few members whose result is a value rather than a status: the int return is the
    /// size itself, one call per axis.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1051)]
    int get_Size([System.Runtime.InteropServices.In] AxisConstants axis);


    /// <summary>
    /// Shares DispId 1052 with set_Pixel, so late-bound callers see a single Pixel property with a
    /// position parameter. C# cannot declare a parameterised property other than an indexer, so the
    /// get and put accessors appear as two methods here.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1052)]
    double get_Pixel([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object position);

    /// <summary>
    /// Property put for DispId 1052. The new value comes last and is named result; it is a double
    /// whatever the image's pixel type.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1052)]
    void set_Pixel([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object position, [System.Runtime.InteropServices.In] double result);


    /// <summary>
    /// Put-only property at DispId 1053 with no getter at that id; reading region values goes
    /// through GetPixels, GetPixelsByRef or GetPixelsOut instead. p1 is an in-only VARIANT.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1053)]
    void set_Pixels([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object position, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object p1);


    /// <summary>
    /// Property get for DispId 1054, indexed by an axis; the bool is the property value, not a
    /// status.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1054)]
    bool get_RepeatsAxisAsSource([System.Runtime.InteropServices.In] AxisConstants axis);

    /// <summary>
    /// Property put paired with get_RepeatsAxisAsSource under the same DispId; the axis comes first
    /// and the new value last.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1054)]
    void set_RepeatsAxisAsSource([System.Runtime.InteropServices.In] AxisConstants axis, [System.Runtime.InteropServices.In] bool value);


    /// <summary>
    /// Takes one structuring-element object as IDispatch; DrawStructuringElementMisses at 1059 has
    /// the same signature.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1058)]
    bool DrawStructuringElementHits([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object se);


    /// <summary>
    /// Same single se argument as DrawStructuringElementHits, one DispId later.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1059)]
    bool DrawStructuringElementMisses([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object se);


    /// <summary>
    /// Two image objects are required and only connect is optional. The same trailing optional
    /// connect VARIANT recurs on many topology members further down.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1060)]
    bool Touch([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImSourceImage, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImTouch, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object connect);


    /// <summary>
    /// TypeLibFunc(64) is FHidden, which hides the member in type-library browsers without
    /// restricting calls. The handle, aliased to stdole.OLE_HANDLE, travels as a 32-bit int;
    /// converting an IntPtr with ToInt32 throws OverflowException in a 64-bit process when the
    /// value does not fit.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFunc(64)]
    [System.Runtime.InteropServices.DispId(1063)]
    bool CreateFromDIBHandle([System.Runtime.InteropServices.In, System.Runtime.InteropServices.ComAliasName("stdole.OLE_HANDLE")] int hDIB);


    /// <summary>
    /// Starts the arithmetic group with four optional VARIANTs: two operands, then Minimum and
    /// Maximum. Each VARIANT takes its type from the boxed value, so a double becomes VT_R8, an int
    /// VT_I4 and a COM object VT_DISPATCH. Example: SelectSmaller(img, 10) sends VT_DISPATCH, VT_I4
    /// 10 and two not-found markers.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1101)]
    bool SelectSmaller([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object operand1, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object operand2, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Minimum, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Maximum);


    /// <summary>
    /// Same four optional VARIANTs as SelectSmaller; leaving out Minimum while supplying Maximum
    /// needs a named argument, because both are positional and trailing.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1102)]
    bool SelectLarger([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object operand1, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object operand2, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Minimum, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Maximum);


    /// <summary>
    /// Unary member of the arithmetic group: a single optional operand. Omitting it sends the
    /// not-found marker, which the native side sees differently from an explicit null (VT_EMPTY).
    /// </summary>
    [System.Runtime.InteropServices.DispId(1103)]
    bool Negate([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object operand1);


    /// <summary>
    /// Single optional operand, like Negate at DispId 1103.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1104)]
    bool PositiveMagnitude([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object operand1);


    /// <summary>
    /// Single optional operand; the unary members 1103 to 1105 share this shape.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1105)]
    bool NegativeMagnitude([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object operand1);


    /// <summary>
    /// Binary member with optional Minimum and Maximum. Example: Add(a, b) with two images sends
    /// two VT_DISPATCH values and two not-found markers for the bounds.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1106)]
    bool Add([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object operand1, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object operand2, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Minimum, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Maximum);


    /// <summary>
    /// Same four optional VARIANTs as Add, one DispId later.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1107)]
    bool AddThenHalve([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object operand1, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object operand2, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Minimum, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Maximum);


    /// <summary>
    /// Operand order is positional: Subtract(a, b) and Subtract(b, a) send the two VARIANTs in
    /// different slots, and the compiler cannot tell them apart.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1108)]
    bool Subtract([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object operand1, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object operand2, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Minimum, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Maximum);


    /// <summary>
    /// Same four optional VARIANTs as the other binary arithmetic members.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1109)]
    bool Multiply([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object operand1, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object operand2, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Minimum, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Maximum);


    /// <summary>
    /// As with Subtract, operand1 and operand2 are sent in the order written; a boxed integer 0
    /// passed as a divisor still crosses as VT_I4 0.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1110)]
    bool Divide([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object operand1, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object operand2, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Minimum, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Maximum);


    /// <summary>
    /// Keeps the four-VARIANT arithmetic shape, including optional Minimum and Maximum.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1111)]
    bool ShiftLeft([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object operand1, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object operand2, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Minimum, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Maximum);


    /// <summary>
    /// Last binary member with Minimum and Maximum at DispId 1112; the bitwise members that follow
    /// take no bounds.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1112)]
    bool ShiftRight([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object operand1, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object operand2, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Minimum, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Maximum);


    /// <summary>
    /// Unary bitwise member with one optional operand, matching the shape of Negate.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1113)]
    bool BitwiseNOT([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object operand1);


    /// <summary>
    /// Binary bitwise members take two optional operands and, unlike the arithmetic members, no
    /// Minimum or Maximum.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1114)]
    bool BitwiseAND([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object operand1, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object operand2);


    /// <summary>
    /// Two optional operands, same shape as BitwiseAND.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1115)]
    bool BitwiseNAND([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object operand1, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object operand2);


    /// <summary>
    /// Two optional operands, same shape as BitwiseAND.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1116)]
    bool BitwiseOR([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object operand1, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object operand2);


    /// <summary>
    /// Two optional operands, same shape as BitwiseAND.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1117)]
    bool BitwiseNOR([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object operand1, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object operand2);


    /// <summary>
    /// Last of the bitwise group at DispId 1118; the logical group at 1119 to 1124 repeats the same
    /// NOT, AND, NAND, OR, NOR, XOR sequence.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1118)]
    bool BitwiseXOR([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object operand1, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object operand2);


    /// <summary>
    /// Unary logical member with one optional operand; it mirrors BitwiseNOT, only the DispId
    /// differs.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1119)]
    bool LogicalNOT([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object operand1);


    /// <summary>
    /// Two optional operands, mirroring BitwiseAND.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1120)]
    bool LogicalAND([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object operand1, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object operand2);


    /// <summary>
    /// Two optional operands, mirroring BitwiseNAND.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1121)]
    bool LogicalNAND([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object operand1, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object operand2);


    /// <summary>
    /// Two optional operands, mirroring BitwiseOR.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1122)]
    bool LogicalOR([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object operand1, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object operand2);


    /// <summary>
    /// Two optional operands, mirroring BitwiseNOR.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1123)]
    bool LogicalNOR([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object operand1, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object operand2);


    /// <summary>
    /// Two optional operands, mirroring BitwiseXOR.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1124)]
    bool LogicalXOR([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object operand1, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object operand2);


    /// <summary>
    /// Starts six comparison members (1125 to 1130), each with two optional operands. Operand order
    /// matters for the ordered comparisons: (a, b) and (b, a) arrive in swapped slots.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1125)]
    bool SetWhereGreater([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object operand1, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object operand2);


    /// <summary>
    /// Two optional operands, same shape as SetWhereGreater.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1126)]
    bool SetWhereGreaterOrEqual([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object operand1, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object operand2);


    /// <summary>
    /// Two optional operands, same shape as SetWhereGreater.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1127)]
    bool SetWhereLess([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object operand1, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object operand2);


    /// <summary>
    /// Two optional operands, same shape as SetWhereGreater.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1128)]
    bool SetWhereLessOrEqual([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object operand1, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object operand2);


    /// <summary>
    /// Two optional operands, same shape as SetWhereGreater.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1129)]
    bool SetWhereEqual([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object operand1, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object operand2);


    /// <summary>
    /// Two optional operands, the last of the comparison group.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1130)]
    bool SetWhereNotEqual([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object operand1, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object operand2);


    /// <summary>
    /// Takes one operand plus Minimum and Maximum instead of a second operand, all optional
    /// VARIANTs. Passing the bounds reversed is not caught on the managed side.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1131)]
    bool SetWhereWithin([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object operand1, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Minimum, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Maximum);


    /// <summary>
    /// Same three optional VARIANTs as SetWhereWithin.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1132)]
    bool SetWhereNotWithin([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object operand1, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Minimum, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Maximum);


    /// <summary>
    /// The width is a float and the noise kind a NoiseTypeConstants value. AddNoisePoisson takes a
    /// float dose in place of both.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1200)]
    bool AddNoise([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In] float width, [System.Runtime.InteropServices.In] NoiseTypeConstants NoiseType);


    /// <summary>
    /// Takes a source object and a single float dose; there is no noise-kind argument.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1201)]
    bool AddNoisePoisson([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In] float dose);


    /// <summary>
    /// Takes twenty-two positional arguments, of which only cs and kv are optional. Many adjacent
    /// floats (aphi, astigmatism, dphi, drift, ...) can be swapped without a compiler error, so
    /// named arguments are the safer way to call it. The first eighteen match
    /// GenerateContrastTransferFunction in name and order.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1202)]
    bool ApplyContrastTransferFunction([System.Runtime.InteropServices.In] bool amplitude, [System.Runtime.InteropServices.In] float defocus, [System.Runtime.InteropServices.In] bool phase, [System.Runtime.InteropServices.In] bool wave, [System.Runtime.InteropServices.In] float aphi, [System.Runtime.InteropServices.In] float astigmatism, [System.Runtime.InteropServices.In] float dphi, [System.Runtime.InteropServices.In] float drift, [System.Runtime.InteropServices.In] float ewidth, [System.Runtime.InteropServices.In] float oadispl, [System.Runtime.InteropServices.In] float oaphi, [System.Runtime.InteropServices.In] float oaradius, [System.Runtime.InteropServices.In] int step, [System.Runtime.InteropServices.In] float swidth, [System.Runtime.InteropServices.In] float tilt, [System.Runtime.InteropServices.In] float tphi, [System.Runtime.InteropServices.In] float vibration, [System.Runtime.InteropServices.In] ComplexConstants Complex, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In] AddMultiplyConstants AddMultiply, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object cs, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object kv);


    /// <summary>
    /// Two image objects then a float range. ApplyMapToEqualize inserts a bool gaussian between
    /// From and With, so an argument list cannot be copied across unchanged.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1203)]
    bool ApplyMap([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object With, [System.Runtime.InteropServices.In] float rangeMin, [System.Runtime.InteropServices.In] float rangeMax);


    /// <summary>
    /// Same arguments as ApplyMap, with bool gaussian as the second argument; rangeMin comes before
    /// rangeMax in both.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1204)]
    bool ApplyMapToEqualize([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In] bool gaussian, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object With, [System.Runtime.InteropServices.In] float rangeMin, [System.Runtime.InteropServices.In] float rangeMax);


    /// <summary>
    /// Five required arguments, of which position, U and V are IDispatch objects and width a float,
    /// then an optional radius VARIANT.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1205)]
    bool ApplyWindow([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object position, [System.Runtime.InteropServices.In] float width, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object U, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object V, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object radius);


    /// <summary>
    /// The two pixel sizes are doubles passed in; the result comes back through the out double,
    /// while the bool return carries only the status.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1206)]
    bool ASTMGrainSizeFromGrainBoundaries([System.Runtime.InteropServices.In] double dPixelSizeInMicronsJ, [System.Runtime.InteropServices.In] double dPixelSizeInMicronsK, out double dGrainSizeNumber);


    /// <summary>
    /// Takes a single From object; CrossCorrelate at 1231 adds a second With object.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1207)]
    bool AutoCorrelate([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From);


    /// <summary>
    /// The axis argument is named project here. MaximumAlongAxis, MinimumAlongAxis and SumAlongAxis
    /// share the exact signature.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1208)]
    bool AverageAlongAxis([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImSource, [System.Runtime.InteropServices.In] AxisConstants project);


    /// <summary>
    /// sizeX and sizeY are ints. The final MotifPositionSubsetConstants argument crosses as its
    /// underlying integer.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1209)]
    bool AverageMotif([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In] int sizeX, [System.Runtime.InteropServices.In] int sizeY, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object With, [System.Runtime.InteropServices.In] MotifPositionSubsetConstants MotifPositionSubset);


    /// <summary>
    /// The float angle comes between the two image objects, and AddMultiplyConstants is last.
    /// WeightRadial ends with the same AddMultiply argument.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1210)]
    bool BackProject([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In] float angle, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object With, [System.Runtime.InteropServices.In] AddMultiplyConstants AddMultiply);


    /// <summary>
    /// Starts the common topology shape: a required ImSourceImage, then optional connect and edge
    /// VARIANTs. Omitting connect but giving edge needs a named argument.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1211)]
    bool Boundary([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImSourceImage, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object connect, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object edge);


    /// <summary>
    /// Same ImSourceImage, connect, edge shape as Boundary.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1212)]
    bool BranchedSkeleton([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImSourceImage, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object connect, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object edge);


    /// <summary>
    /// The out int comes first and the optional connect last, so a call must pass an out variable
    /// before it can omit connect.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1213)]
    bool CalculateEulerNumber(out int euler, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object connect);


    /// <summary>
    /// Returns the dimension through an out double; there are no inputs besides the object itself.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1214)]
    bool CalculateFractalDimension(out double dimension);


    /// <summary>
    /// Takes an image, a structuring-element object and an optional edge. Open, Erode, Dilate,
    /// Detect, HitOrMiss, Thicken and Thin share this signature.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1215)]
    bool Close([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImSourceImage, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object se, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object edge);


    /// <summary>
    /// The shape is a StructuringShapeConstants value and the radius a float. DilateByDistance,
    /// ErodeByDistance and OpenByDistance share this signature.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1216)]
    bool CloseByDistance([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In] StructuringShapeConstants StructuringShape, [System.Runtime.InteropServices.In] float radius);


    /// <summary>
    /// Takes only an optional connect after the image, with no edge; OpenBoundary and HoleFill have
    /// the same shape.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1217)]
    bool ClosedBoundary([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImSourceImage, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object connect);


    /// <summary>
    /// Conditional members take ImSourceImage and ImMask as IDispatch. This one and
    /// ConditionalErode, ConditionalThicken and ConditionalThin add a structuring-element object,
    /// while the rest take an optional connect instead.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1218)]
    bool ConditionalDilate([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImSourceImage, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImMask, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object se, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object edge);


    /// <summary>
    /// Same four arguments as ConditionalDilate: image, mask, structuring element, optional edge.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1219)]
    bool ConditionalErode([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImSourceImage, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImMask, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object se, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object edge);


    /// <summary>
    /// Image and mask, then optional connect and edge; no structuring element.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1220)]
    bool ConditionalExoSkeleton([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImSourceImage, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImMask, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object connect, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object edge);


    /// <summary>
    /// Same shape as ConditionalExoSkeleton: image, mask, optional connect and edge.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1221)]
    bool ConditionalInflate([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImSourceImage, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImMask, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object connect, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object edge);


    /// <summary>
    /// Same shape as ConditionalExoSkeleton.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1222)]
    bool ConditionalPruneEnds([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImSourceImage, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImMask, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object connect, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object edge);


    /// <summary>
    /// Same shape as ConditionalExoSkeleton.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1223)]
    bool ConditionalSkeleton([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImSourceImage, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImMask, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object connect, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object edge);


    /// <summary>
    /// Same shape as ConditionalExoSkeleton.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1224)]
    bool ConditionalSkiz([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImSourceImage, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImMask, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object connect, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object edge);


    /// <summary>
    /// Takes a structuring-element object like ConditionalDilate, followed by an optional edge.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1225)]
    bool ConditionalThicken([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImSourceImage, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImMask, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object se, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object edge);


    /// <summary>
    /// Same shape as ConditionalThicken at DispId 1225.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1226)]
    bool ConditionalThin([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImSourceImage, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImMask, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object se, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object edge);


    /// <summary>
    /// Image, mask and optional connect and edge; the last conditional member at DispId 1227.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1227)]
    bool ConditionalZonesOfInfluence([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImSourceImage, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImMask, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object connect, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object edge);


    /// <summary>
    /// Takes a single From object and returns only a status.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1228)]
    bool ConvexHull([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From);


    /// <summary>
    /// Two image objects, From and With, both required IDispatch.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1229)]
    bool CorrectModulus([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object With);


    /// <summary>
    /// LnResult is a required VARIANT, not an out parameter, so it is sent in-only. connect and
    /// edge follow as optional.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1230)]
    bool CountNodePoints([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object LnResult, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object connect, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object edge);


    /// <summary>
    /// Takes two required objects; AutoCorrelate is the single-argument counterpart.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1231)]
    bool CrossCorrelate([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object With);


    /// <summary>
    /// The out float t sits between the bool lowest and the location object, so positional calls
    /// must place the out variable fourth.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1232)]
    bool CrossCorrelateSearch([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object With, [System.Runtime.InteropServices.In] bool lowest, out float t, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object location);


    /// <summary>
    /// Extends CrossCorrelateSearch with iterated, negative, radius and squared, in the same order
    /// as FindPeaksCentreOfMass. FindCentreOfMass leaves radius out of that run and puts it last as
    /// an optional VARIANT.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1233)]
    bool CrossCorrelateSearchCM([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object With, [System.Runtime.InteropServices.In] bool lowest, out float t, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object location, [System.Runtime.InteropServices.In] bool iterated, [System.Runtime.InteropServices.In] bool negative, [System.Runtime.InteropServices.In] float radius, [System.Runtime.InteropServices.In] bool squared);


    /// <summary>
    /// Standard ImSourceImage, connect, edge shape.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1234)]
    bool DeleteNodes([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImSourceImage, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object connect, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object edge);


    /// <summary>
    /// lines is an int and mode a bool; rmean and rsd are optional VARIANTs that can be omitted
    /// independently.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1235)]
    bool Destripe([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In] int lines, [System.Runtime.InteropServices.In] bool mode, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object rmean, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object rsd);


    /// <summary>
    /// Same image, structuring element and optional edge shape as Close.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1236)]
    bool Detect([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImSourceImage, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object se, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object edge);


    /// <summary>
    /// Takes no source image: the structuring element comes first, and LnCounts is a required
    /// in-only VARIANT, followed by an optional edge.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1237)]
    bool DetectAndCount([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object se, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object LnCounts, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object edge);


    /// <summary>
    /// Takes two structuring-element objects, Se1 and Se2, in that order; swapping them compiles
    /// without complaint.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1238)]
    bool DetectAndDilate([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImSourceImage, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Se1, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Se2, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object edge);


    /// <summary>
    /// A source object and a float angle.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1239)]
    bool Differentiate([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In] float angle);


    /// <summary>
    /// Same image, structuring element and optional edge shape as Close.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1240)]
    bool Dilate([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImSourceImage, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object se, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object edge);


    /// <summary>
    /// Same StructuringShapeConstants and float radius shape as CloseByDistance.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1241)]
    bool DilateByDistance([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In] StructuringShapeConstants StructuringShape, [System.Runtime.InteropServices.In] float radius);


    /// <summary>
    /// neighbours and times are plain ints; ErodeNeighbours has the same signature.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1242)]
    bool DilateNeighbours([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In] int neighbours, [System.Runtime.InteropServices.In] int times);


    /// <summary>
    /// All three trailing arguments are typed constants (StructuringShape, EdgeTreatment,
    /// ForegroundBackground), each crossing as its underlying integer.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1243)]
    bool DistanceTransform([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In] StructuringShapeConstants StructuringShape, [System.Runtime.InteropServices.In] EdgeTreatmentConstants EdgeTreatment, [System.Runtime.InteropServices.In] ForegroundBackgroundConstants ForegroundBackground);


    /// <summary>
    /// Takes a single double fMaxValue. DrawElephants, DrawJumpingDaleks and DrawJumpingElephants
    /// have the same signature.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1244)]
    bool DrawDaleks([System.Runtime.InteropServices.In] double fMaxValue);


    /// <summary>
    /// Same single-double signature as DrawDaleks.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1245)]
    bool DrawElephants([System.Runtime.InteropServices.In] double fMaxValue);


    /// <summary>
    /// Same two-double signature as DrawVerticalGradient.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1246)]
    bool DrawHorizontalGradient([System.Runtime.InteropServices.In] double fFirstValue, [System.Runtime.InteropServices.In] double fLastValue);


    /// <summary>
    /// Same single-double signature as DrawDaleks.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1247)]
    bool DrawJumpingDaleks([System.Runtime.InteropServices.In] double fMaxValue);


    /// <summary>
    /// Same single-double signature as DrawDaleks.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1248)]
    bool DrawJumpingElephants([System.Runtime.InteropServices.In] double fMaxValue);


    /// <summary>
    /// Both endpoints are IDispatch objects. The fill value is a double, and bBreakConnectivity is
    /// a bool sent as VARIANT_BOOL.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1249)]
    bool DrawLine([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object PtFrom, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object PtTo, [System.Runtime.InteropServices.In] double fValue, [System.Runtime.InteropServices.In] bool bBreakConnectivity);


    /// <summary>
    /// Takes one double; DrawZero at 1251 takes none.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1250)]
    bool DrawValue([System.Runtime.InteropServices.In] double fValue);


    /// <summary>
    /// Parameterless, like DrawValue without its double.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1251)]
    bool DrawZero();


    /// <summary>
    /// Takes a source object and an EdgeOperationConstants value.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1252)]
    bool EdgeDetect([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In] EdgeOperationConstants EdgeOperation);


    /// <summary>
    /// Standard ImSourceImage, connect, edge shape.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1253)]
    bool EndBranches([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImSourceImage, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object connect, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object edge);


    /// <summary>
    /// Standard ImSourceImage, connect, edge shape.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1254)]
    bool EndPoints([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImSourceImage, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object connect, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object edge);


    /// <summary>
    /// Same image, structuring element and optional edge shape as Close.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1255)]
    bool Erode([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImSourceImage, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object se, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object edge);


    /// <summary>
    /// Same StructuringShapeConstants and float radius shape as CloseByDistance.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1256)]
    bool ErodeByDistance([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In] StructuringShapeConstants StructuringShape, [System.Runtime.InteropServices.In] float radius);


    /// <summary>
    /// Same two int arguments as DilateNeighbours.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1257)]
    bool ErodeNeighbours([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In] int neighbours, [System.Runtime.InteropServices.In] int times);


    /// <summary>
    /// Standard ImSourceImage, connect, edge shape.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1258)]
    bool ExoSkeleton([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImSourceImage, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object connect, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object edge);


    /// <summary>
    /// Two int sampling intervals, output first and then source, plus SimpleResamplingConstants.
    /// Magnify uses the same constants type under the name Interpolation.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1259)]
    bool ExpandRatioX([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In] int outputSamplingInterval, [System.Runtime.InteropServices.In] int sourceSamplingInterval, [System.Runtime.InteropServices.In] SimpleResamplingConstants SimpleResampling);


    /// <summary>
    /// Resampling is typed ResamplingConstants here; it comes between the From and With objects.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1260)]
    bool ExtractMap([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In] ResamplingConstants Resampling, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object With);


    /// <summary>
    /// position, U and V are IDispatch objects and sizeX and sizeY ints; every argument is
    /// required.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1261)]
    bool ExtractParallelogram([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In] ResamplingConstants Resampling, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object position, [System.Runtime.InteropServices.In] int sizeX, [System.Runtime.InteropServices.In] int sizeY, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object U, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object V);


    /// <summary>
    /// Resampling is typed ResamplingConstants, while ExtractRectangleRotated takes a short. The
    /// float sampling is followed by a bool average where the rotated form has a float angle.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1262)]
    bool ExtractRectangle([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In] ResamplingConstants Resampling, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object position, [System.Runtime.InteropServices.In] int sizeX, [System.Runtime.InteropServices.In] int sizeY, [System.Runtime.InteropServices.In] float sampling, [System.Runtime.InteropServices.In] bool average);


    /// <summary>
    /// Takes a From object and one ForegroundBackgroundConstants value.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1263)]
    bool FillHoles([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In] ForegroundBackgroundConstants ForegroundBackground);


    /// <summary>
    /// Standard ImSourceImage, connect, edge shape.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1264)]
    bool FillIsolatedHoles([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImSourceImage, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object connect, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object edge);


    /// <summary>
    /// A single float radius. GaussianFilter at 1369 shares the first three arguments but replaces
    /// the radius with five optional per-axis VARIANTs.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1265)]
    bool FilterWithGaussian([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In] bool modulus, [System.Runtime.InteropServices.In] FirOperationConstants FirOperation, [System.Runtime.InteropServices.In] float radius);


    /// <summary>
    /// Two bools, separable then modulus, sit side by side and can be swapped without a compiler
    /// error.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1266)]
    bool FilterWithKernel([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object With, [System.Runtime.InteropServices.In] bool separable, [System.Runtime.InteropServices.In] bool modulus, [System.Runtime.InteropServices.In] FirOperationConstants FirOperation);


    /// <summary>
    /// Same From, bool modulus, FirOperationConstants prefix as FilterWithGaussian, with no radius.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1267)]
    bool FilterWithLaplacian([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In] bool modulus, [System.Runtime.InteropServices.In] FirOperationConstants FirOperation);


    /// <summary>
    /// The out float t comes first. position and radius are optional trailing VARIANTs. The bools
    /// run iterated, negative, squared, which differs from the order in CrossCorrelateSearchCM.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1268)]
    bool FindCentreOfMass(out float t, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object location, [System.Runtime.InteropServices.In] FindConstants Find, [System.Runtime.InteropServices.In] bool iterated, [System.Runtime.InteropServices.In] bool negative, [System.Runtime.InteropServices.In] bool squared, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object position, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object radius);


    /// <summary>
    /// Same leading out t, location and FindConstants as FindCentreOfMass, without the three bools.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1269)]
    bool FindExtremum(out float t, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object location, [System.Runtime.InteropServices.In] FindConstants Find, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object position, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object radius);


    /// <summary>
    /// To is an IDispatch object, threshold a float, and sradius an optional VARIANT.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1270)]
    bool FindPeaks([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object To, [System.Runtime.InteropServices.In] float threshold, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object sradius);


    /// <summary>
    /// Takes iterated, negative, radius and squared in the same order as CrossCorrelateSearchCM,
    /// then an optional sradius.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1271)]
    bool FindPeaksCentreOfMass([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object To, [System.Runtime.InteropServices.In] float threshold, [System.Runtime.InteropServices.In] bool iterated, [System.Runtime.InteropServices.In] bool negative, [System.Runtime.InteropServices.In] float radius, [System.Runtime.InteropServices.In] bool squared, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object sradius);


    /// <summary>
    /// The bool parameters named Divide and Subtract are flags, not calls to the methods of those
    /// names. The three outputs a, b, c are floats returned through out variables.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1272)]
    bool FitBilinearRamp([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In] bool constant, [System.Runtime.InteropServices.In] bool Divide, [System.Runtime.InteropServices.In] bool Subtract, out float a, out float b, out float c);


    /// <summary>
    /// snr is a float, and the real and imaginary results come back as out doubles before the Line,
    /// U and V objects.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1273)]
    bool FitFourierLatticeComponent([System.Runtime.InteropServices.In] float snr, out double tReal, out double tImaginary, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Line, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object U, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object V);


    /// <summary>
    /// Unlike the singular form, this returns nothing through out parameters; snr, sizes, To and
    /// the bool wiener are inputs, and radius is optional.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1274)]
    bool FitFourierLatticeComponents([System.Runtime.InteropServices.In] float snr, [System.Runtime.InteropServices.In] int sizeX, [System.Runtime.InteropServices.In] int sizeY, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object To, [System.Runtime.InteropServices.In] bool wiener, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object U, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object V, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object radius);


    /// <summary>
    /// snr in, then the real and imaginary parts as out doubles, and a required position object.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1275)]
    bool FitFourierPeak([System.Runtime.InteropServices.In] float snr, out double tReal, out double tImaginary, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object position);


    /// <summary>
    /// Same first three arguments as FloodFromImage, ending with a position object.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1276)]
    bool FloodFromPoint([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In] bool background, [System.Runtime.InteropServices.In] bool foreground, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object position);


    /// <summary>
    /// Same first three arguments as FloodFromImage, ending with a With object.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1277)]
    bool FloodFromPoints([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In] bool background, [System.Runtime.InteropServices.In] bool foreground, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object With);


    /// <summary>
    /// Takes a single From object; FourierTransformInverse has the same signature.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1278)]
    bool FourierTransform([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From);


    /// <summary>
    /// Same single From argument as FourierTransform.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1279)]
    bool FourierTransformInverse([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From);


    /// <summary>
    /// Takes a single From object; halfplane at 1288 has the same signature.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1280)]
    bool FullPlane([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From);


    /// <summary>
    /// Shares its first eighteen arguments, in order, with ApplyContrastTransferFunction, then
    /// takes int sizeX, int sizeY and bool halfplane instead of From and AddMultiply. cs and kv
    /// stay optional at the end.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1281)]
    bool GenerateContrastTransferFunction([System.Runtime.InteropServices.In] bool amplitude, [System.Runtime.InteropServices.In] float defocus, [System.Runtime.InteropServices.In] bool phase, [System.Runtime.InteropServices.In] bool wave, [System.Runtime.InteropServices.In] float aphi, [System.Runtime.InteropServices.In] float astigmatism, [System.Runtime.InteropServices.In] float dphi, [System.Runtime.InteropServices.In] float drift, [System.Runtime.InteropServices.In] float ewidth, [System.Runtime.InteropServices.In] float oadispl, [System.Runtime.InteropServices.In] float oaphi, [System.Runtime.InteropServices.In] float oaradius, [System.Runtime.InteropServices.In] int step, [System.Runtime.InteropServices.In] float swidth, [System.Runtime.InteropServices.In] float tilt, [System.Runtime.InteropServices.In] float tphi, [System.Runtime.InteropServices.In] float vibration, [System.Runtime.InteropServices.In] ComplexConstants Complex, [System.Runtime.InteropServices.In] int sizeX, [System.Runtime.InteropServices.In] int sizeY, [System.Runtime.InteropServices.In] bool halfplane, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object cs, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object kv);


    /// <summary>
    /// A float radius first, then the Centre object; GenerateLorentzian has the same signature.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1282)]
    bool GenerateGaussian([System.Runtime.InteropServices.In] float radius, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Centre);


    /// <summary>
    /// Same float radius and Centre arguments as GenerateGaussian.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1283)]
    bool GenerateLorentzian([System.Runtime.InteropServices.In] float radius, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Centre);


    /// <summary>
    /// Sixteen required arguments that mix doubles (ambient, dcontrast, forward, main, value) and
    /// floats (lphi, ltheta, psi, sdr, theta, times). The next two members share the first fifteen
    /// in the same order, so named arguments help keep them aligned.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1284)]
    bool GenerateShadedSolid([System.Runtime.InteropServices.In] int sizeX, [System.Runtime.InteropServices.In] int sizeY, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In] double ambient, [System.Runtime.InteropServices.In] double dcontrast, [System.Runtime.InteropServices.In] double forward, [System.Runtime.InteropServices.In] float lphi, [System.Runtime.InteropServices.In] float ltheta, [System.Runtime.InteropServices.In] double main, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object position, [System.Runtime.InteropServices.In] float psi, [System.Runtime.InteropServices.In] float sdr, [System.Runtime.InteropServices.In] float theta, [System.Runtime.InteropServices.In] float times, [System.Runtime.InteropServices.In] double value, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object With);


    /// <summary>
    /// Same first fifteen arguments as GenerateShadedSolid; the final argument is a double
    /// threshold instead of the With object.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1285)]
    bool GenerateShadedSolidConstant([System.Runtime.InteropServices.In] int sizeX, [System.Runtime.InteropServices.In] int sizeY, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In] double ambient, [System.Runtime.InteropServices.In] double dcontrast, [System.Runtime.InteropServices.In] double forward, [System.Runtime.InteropServices.In] float lphi, [System.Runtime.InteropServices.In] float ltheta, [System.Runtime.InteropServices.In] double main, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object position, [System.Runtime.InteropServices.In] float psi, [System.Runtime.InteropServices.In] float sdr, [System.Runtime.InteropServices.In] float theta, [System.Runtime.InteropServices.In] float times, [System.Runtime.InteropServices.In] double value, [System.Runtime.InteropServices.In] double threshold);


    /// <summary>
    /// Same first fifteen arguments as GenerateShadedSolid, followed by double border, float
    /// rangeMin, float rangeMax and float zorigin.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1286)]
    bool GenerateShadedSurface([System.Runtime.InteropServices.In] int sizeX, [System.Runtime.InteropServices.In] int sizeY, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In] double ambient, [System.Runtime.InteropServices.In] double dcontrast, [System.Runtime.InteropServices.In] double forward, [System.Runtime.InteropServices.In] float lphi, [System.Runtime.InteropServices.In] float ltheta, [System.Runtime.InteropServices.In] double main, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object position, [System.Runtime.InteropServices.In] float psi, [System.Runtime.InteropServices.In] float sdr, [System.Runtime.InteropServices.In] float theta, [System.Runtime.InteropServices.In] float times, [System.Runtime.InteropServices.In] double value, [System.Runtime.InteropServices.In] double border, [System.Runtime.InteropServices.In] float rangeMin, [System.Runtime.InteropServices.In] float rangeMax, [System.Runtime.InteropServices.In] float zorigin);


    /// <summary>
    /// Adds an optional Count after the usual optional connect and edge, so supplying Count alone
    /// requires a named argument.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1287)]
    bool GrowEnds([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImSourceImage, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object connect, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object edge, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Count);


    /// <summary>
    /// The member name is lowercase, so C# callers must write halfplane exactly; it takes the same
    /// single From argument as FullPlane.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1288)]
    bool halfplane([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From);


    /// <summary>
    /// over is an int and the shape a KernelShapeConstants value. LocalMeanFilter and Sharpen share
    /// the signature.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1289)]
    bool HighPassFilter([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In] int over, [System.Runtime.InteropServices.In] KernelShapeConstants KernelShape);


    /// <summary>
    /// lp and zero are adjacent bools, followed by a HilbertHalfPlaneConstants value.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1290)]
    bool HilbertTransform([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In] bool lp, [System.Runtime.InteropServices.In] bool zero, [System.Runtime.InteropServices.In] HilbertHalfPlaneConstants HilbertHalfPlane);


    /// <summary>
    /// Same image, structuring element and optional edge shape as Close.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1291)]
    bool HitOrMiss([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImSourceImage, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object se, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object edge);


    /// <summary>
    /// Takes an image and an optional connect, with no edge.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1292)]
    bool HoleFill([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImSourceImage, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object connect);


    /// <summary>
    /// Standard ImSourceImage, connect, edge shape.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1293)]
    bool HomotopicThicken([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImSourceImage, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object connect, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object edge);


    /// <summary>
    /// Standard ImSourceImage, connect, edge shape.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1294)]
    bool HomotopicThin([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImSourceImage, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object connect, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object edge);


    /// <summary>
    /// Covariance and Eigen are optional VARIANTs here. In HotellingTransformInverse, Covariance
    /// becomes a required IDispatch, so the same value cannot always be passed to both.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1295)]
    bool HotellingTransformForward([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Covariance, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Eigen);


    /// <summary>
    /// Covariance is a required IDispatch object, unlike the optional VARIANT of the forward and
    /// stretch forms; Eigen stays optional.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1296)]
    bool HotellingTransformInverse([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Covariance, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Eigen);


    /// <summary>
    /// A bool estimate, then optional Covariance and Eigen VARIANTs. The
    /// PrincipalComponentTransform trio at 1324 to 1326 repeats these three shapes.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1297)]
    bool HotellingTransformStretch([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In] bool estimate, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Covariance, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Eigen);


    /// <summary>
    /// Standard ImSourceImage, connect, edge shape.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1298)]
    bool Inflate([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImSourceImage, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object connect, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object edge);


    /// <summary>
    /// Standard ImSourceImage, connect, edge shape.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1299)]
    bool Interior([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImSourceImage, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object connect, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object edge);


    /// <summary>
    /// Standard ImSourceImage, connect, edge shape.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1300)]
    bool IsolatedHoles([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImSourceImage, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object connect, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object edge);


    /// <summary>
    /// Standard ImSourceImage, connect, edge shape.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1301)]
    bool IsolatedPoints([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImSourceImage, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object connect, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object edge);


    /// <summary>
    /// Same From, background, foreground prefix as the flood members, with nothing after it.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1302)]
    bool LabelConnectedRegions([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In] bool background, [System.Runtime.InteropServices.In] bool foreground);


    /// <summary>
    /// Pt and Plist are IDispatch objects and the axis is named linear. area and baseline are
    /// floats, followed by four optional VARIANTs: Spectrum, height, saturate, number.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1303)]
    bool LinearPeakDetect([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Pt, [System.Runtime.InteropServices.In] AxisConstants linear, [System.Runtime.InteropServices.In] float area, [System.Runtime.InteropServices.In] float baseline, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Plist, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Spectrum, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object height, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object saturate, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object number);


    /// <summary>
    /// Same int over and KernelShapeConstants signature as HighPassFilter.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1304)]
    bool LocalMeanFilter([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In] int over, [System.Runtime.InteropServices.In] KernelShapeConstants KernelShape);


    /// <summary>
    /// Takes only an int over, with no kernel shape; LocalVarianceFilter is identical.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1305)]
    bool LocalSDFilter([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In] int over);


    /// <summary>
    /// Same From and int over signature as LocalSDFilter.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1306)]
    bool LocalVarianceFilter([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In] int over);


    /// <summary>
    /// times is an int, and the SimpleResamplingConstants argument here is named Interpolation.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1307)]
    bool Magnify([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In] int times, [System.Runtime.InteropServices.In] SimpleResamplingConstants Interpolation);


    /// <summary>
    /// Takes the source image and a mark image, both IDispatch, and an optional connect.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1308)]
    bool Mark([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImSourceImage, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImMark, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object connect);


    /// <summary>
    /// A double value, an InsideOutsideConstants choice, a position object, and two floats: radius,
    /// then width.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1309)]
    bool MaskWithCircle([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In] double value, [System.Runtime.InteropServices.In] InsideOutsideConstants InsideOutside, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object position, [System.Runtime.InteropServices.In] float radius, [System.Runtime.InteropServices.In] float width);


    /// <summary>
    /// Same first three arguments as MaskWithCircle, with a single With object in place of the
    /// position, radius and width.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1310)]
    bool MaskWithPolygon([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In] double value, [System.Runtime.InteropServices.In] InsideOutsideConstants InsideOutside, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object With);


    /// <summary>
    /// Same ImSource and AxisConstants project signature as AverageAlongAxis.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1311)]
    bool MaximumAlongAxis([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImSource, [System.Runtime.InteropServices.In] AxisConstants project);


    /// <summary>
    /// Same ImSource and AxisConstants project signature as AverageAlongAxis.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1312)]
    bool MinimumAlongAxis([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImSource, [System.Runtime.InteropServices.In] AxisConstants project);


    /// <summary>
    /// Standard ImSourceImage, connect, edge shape.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1313)]
    bool MultiplyConnected([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImSourceImage, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object connect, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object edge);


    /// <summary>
    /// A single From argument; NegateOverRange adds two double bounds.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1314)]
    bool NegateFullRange([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From);


    /// <summary>
    /// The bounds come max first, then min, the reverse of ScaleToRangeGivenSourceRange. Example:
    /// NegateOverRange(img, 0, 255) sends max 0 and min 255.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1315)]
    bool NegateOverRange([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In] double max, [System.Runtime.InteropServices.In] double min);


    /// <summary>
    /// Adds an optional order before connect and edge, so NodePoints(img, 8) fills order, not
    /// connect.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1316)]
    bool NodePoints([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImSourceImage, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object order, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object connect, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object edge);


    /// <summary>
    /// Standard ImSourceImage, connect, edge shape.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1317)]
    bool NonBranchedSkeleton([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImSourceImage, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object connect, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object edge);


    /// <summary>
    /// Same image, structuring element and optional edge shape as Close.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1318)]
    bool Open([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImSourceImage, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object se, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object edge);


    /// <summary>
    /// Takes an image and an optional connect, like ClosedBoundary.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1319)]
    bool OpenBoundary([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImSourceImage, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object connect);


    /// <summary>
    /// Same StructuringShapeConstants and float radius shape as CloseByDistance.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1320)]
    bool OpenByDistance([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In] StructuringShapeConstants StructuringShape, [System.Runtime.InteropServices.In] float radius);


    /// <summary>
    /// full is a bool, radiusMin and radiusMax floats, rings an int, and the result theta comes
    /// back through the last, out float argument.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1321)]
    bool OrientCrossCorrelation([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In] bool full, [System.Runtime.InteropServices.In] float radiusMin, [System.Runtime.InteropServices.In] float radiusMax, [System.Runtime.InteropServices.In] int rings, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object With, out float theta);


    /// <summary>
    /// Takes a single From object.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1322)]
    bool PhaseRandomise([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From);


    /// <summary>
    /// Takes a From object and a bool ln.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1323)]
    bool PowerSpectrum([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In] bool ln);


    /// <summary>
    /// Same argument shape as HotellingTransformForward: optional Covariance and Eigen VARIANTs.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1324)]
    bool PrincipalComponentTransform([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Covariance, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Eigen);


    /// <summary>
    /// Covariance is a required IDispatch, matching HotellingTransformInverse.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1325)]
    bool PrincipalComponentTransformInverse([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Covariance, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Eigen);


    /// <summary>
    /// Same argument shape as HotellingTransformStretch.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1326)]
    bool PrincipalComponentTransformStretch([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In] bool estimate, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Covariance, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Eigen);


    /// <summary>
    /// A bool average, then a float angle.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1327)]
    bool ProjectAtAngle([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In] bool average, [System.Runtime.InteropServices.In] float angle);


    /// <summary>
    /// Standard ImSourceImage, connect, edge shape.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1328)]
    bool PruneEndBranches([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImSourceImage, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object connect, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object edge);


    /// <summary>
    /// Standard ImSourceImage, connect, edge shape.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1329)]
    bool PruneEnds([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImSourceImage, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object connect, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object edge);


    /// <summary>
    /// The first optional VARIANT is named hull, not connect, so positional arguments copied from
    /// the topology members land in a different parameter.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1330)]
    bool PseudoConvexDeficiency([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImSourceImage, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object hull, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object edge);


    /// <summary>
    /// Same image, hull and edge arguments as PseudoConvexDeficiency.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1331)]
    bool PseudoConvexHull([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImSourceImage, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object hull, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object edge);


    /// <summary>
    /// Standard ImSourceImage, connect, edge shape.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1332)]
    bool QuadruplePoints([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImSourceImage, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object connect, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object edge);


    /// <summary>
    /// Takes a From object and a position object; RadialAverageSector adds an angle and a width.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1334)]
    bool RadialAverage([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object position);


    /// <summary>
    /// Adds float angle and float width after the two objects of RadialAverage.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1335)]
    bool RadialAverageSector([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object position, [System.Runtime.InteropServices.In] float angle, [System.Runtime.InteropServices.In] float width);


    /// <summary>
    /// over is an int; the With object and an OutputFormConstants value follow.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1336)]
    bool RadialCorrelate([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In] int over, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object With, [System.Runtime.InteropServices.In] OutputFormConstants OutputForm);


    /// <summary>
    /// iRank, sizeX and sizeY are ints, unlike the short sizes of MedianFilter, so no narrowing
    /// cast is needed.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1337)]
    bool RankFilter([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object source, [System.Runtime.InteropServices.In] int iRank, [System.Runtime.InteropServices.In] int sizeX, [System.Runtime.InteropServices.In] int sizeY);


    /// <summary>
    /// Takes a From object and a single float a.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1338)]
    bool RecursiveSpatialFilter([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In] float a);


    /// <summary>
    /// Standard ImSourceImage, connect, edge shape.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1339)]
    bool RemoveIsolatedPoints([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImSourceImage, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object connect, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object edge);


    /// <summary>
    /// Standard ImSourceImage, connect, edge shape.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1340)]
    bool RemoveSaltAndPepperNoise([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImSourceImage, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object connect, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object edge);


    /// <summary>
    /// The angle is a float and value a double, sent in that order.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1341)]
    bool Rotate([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In] float angle, [System.Runtime.InteropServices.In] double value);


    /// <summary>
    /// Mean and sd are doubles, unlike the float range of ScaleToRange.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1342)]
    bool ScaleToMeanSD([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In] double Mean, [System.Runtime.InteropServices.In] double sd);


    /// <summary>
    /// The target range is two floats, rangeMin before rangeMax.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1343)]
    bool ScaleToRange([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In] float rangeMin, [System.Runtime.InteropServices.In] float rangeMax);


    /// <summary>
    /// The target range is floats and the source range doubles, both min before max. Example: (img,
    /// 0f, 1f, 0.0, 255.0) sends target 0 to 1 and source 0 to 255.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1344)]
    bool ScaleToRangeGivenSourceRange([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In] float rangeMin, [System.Runtime.InteropServices.In] float rangeMax, [System.Runtime.InteropServices.In] double min, [System.Runtime.InteropServices.In] double max);


    /// <summary>
    /// Takes the image and only an optional edge, with no connect argument.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1345)]
    bool SeparateConvexRegions([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImSourceImage, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object edge);


    /// <summary>
    /// Same int over and KernelShapeConstants signature as HighPassFilter.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1347)]
    bool Sharpen([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In] int over, [System.Runtime.InteropServices.In] KernelShapeConstants KernelShape);


    /// <summary>
    /// Standard ImSourceImage, connect, edge shape.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1348)]
    bool SimplyConnected([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImSourceImage, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object connect, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object edge);


    /// <summary>
    /// Standard ImSourceImage, connect, edge shape.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1349)]
    bool Skeleton([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImSourceImage, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object connect, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object edge);


    /// <summary>
    /// Standard ImSourceImage, connect, edge shape.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1350)]
    bool Skiz([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImSourceImage, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object connect, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object edge);


    /// <summary>
    /// A StructuringShapeConstants value, then the background and foreground bools;
    /// ZonesOfInfluenceByDistance has the same signature.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1351)]
    bool SkizByDistance([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In] StructuringShapeConstants StructuringShape, [System.Runtime.InteropServices.In] bool background, [System.Runtime.InteropServices.In] bool foreground);


    /// <summary>
    /// Takes only From and a StructuringShapeConstants value; ZonesOfInfluenceByDistanceFromLabels
    /// matches it.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1352)]
    bool SkizByDistanceFromLabels([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In] StructuringShapeConstants StructuringShape);


    /// <summary>
    /// Same ImSource and AxisConstants project signature as AverageAlongAxis.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1353)]
    bool SumAlongAxis([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImSource, [System.Runtime.InteropServices.In] AxisConstants project);


    /// <summary>
    /// levels is an int, ln a bool and the range floats. value and With are optional VARIANTs, so
    /// With here is not the required IDispatch it is in most other members.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1354)]
    bool SuperposeContours([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In] int levels, [System.Runtime.InteropServices.In] bool ln, [System.Runtime.InteropServices.In] float rangeMin, [System.Runtime.InteropServices.In] float rangeMax, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object value, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object With);


    /// <summary>
    /// L is a required in-only VARIANT; value and With follow as optional VARIANTs, as in
    /// SuperposeContours.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1355)]
    bool SuperposeContoursListed([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object L, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object value, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object With);


    /// <summary>
    /// Same image, structuring element and optional edge shape as Close.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1356)]
    bool Thicken([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImSourceImage, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object se, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object edge);


    /// <summary>
    /// Same image, structuring element and optional edge shape as Close.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1357)]
    bool Thin([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImSourceImage, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object se, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object edge);


    /// <summary>
    /// axisA and axisB are optional VARIANTs rather than AxisConstants parameters. A boxed
    /// AxisConstants value crosses as its underlying integer, and nothing on the managed side
    /// checks its type.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1358)]
    bool Transpose([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object axisA, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object axisB);


    /// <summary>
    /// Standard ImSourceImage, connect, edge shape.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1359)]
    bool TriplePoints([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImSourceImage, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object connect, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object edge);


    /// <summary>
    /// Takes the image and only an optional edge, like SeparateConvexRegions.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1360)]
    bool UltimateErode([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImSourceImage, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object edge);


    /// <summary>
    /// Takes a single From object; WalshTransformInverse at 1042 is its counterpart.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1361)]
    bool WalshTransform([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From);


    /// <summary>
    /// Takes three required objects, an int order, a position object, a float stride and
    /// ResamplingConstants, then optional sizeX, sizeY and errmax. The stride here is a float,
    /// while the classifiers take an int stride.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1362)]
    bool Warp([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Image, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Map, [System.Runtime.InteropServices.In] int order, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object position, [System.Runtime.InteropServices.In] float stride, [System.Runtime.InteropServices.In] ResamplingConstants Resampling, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object sizeX, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object sizeY, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object errmax);


    /// <summary>
    /// Two objects are followed by With and an AddMultiplyConstants value, ending the same way as
    /// BackProject.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1363)]
    bool WeightRadial([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object position, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object With, [System.Runtime.InteropServices.In] AddMultiplyConstants AddMultiply);


    /// <summary>
    /// Standard ImSourceImage, connect, edge shape.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1364)]
    bool ZonesOfInfluence([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImSourceImage, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object connect, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object edge);


    /// <summary>
    /// Same signature as SkizByDistance.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1365)]
    bool ZonesOfInfluenceByDistance([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In] StructuringShapeConstants StructuringShape, [System.Runtime.InteropServices.In] bool background, [System.Runtime.InteropServices.In] bool foreground);


    /// <summary>
    /// Same signature as SkizByDistanceFromLabels.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1366)]
    bool ZonesOfInfluenceByDistanceFromLabels([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In] StructuringShapeConstants StructuringShape);


    /// <summary>
    /// Takes one Acquire object as IDispatch and returns only a status.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1367)]
    bool Snap([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Acquire);


    /// <summary>
    /// radius is an int here, while most members take a float radius. intensityRadius is an
    /// optional VARIANT.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1368)]
    bool RollingBallFilter([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In] KernelShapeConstants KernelShape, [System.Runtime.InteropServices.In] int radius, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object intensityRadius);


    /// <summary>
    /// Rx to Rb are five optional VARIANTs in X, Y, Z, T, B order. Example: GaussianFilter(img,
    /// false, op, 2.0, 3.0) sends VT_R8 values for X and Y and not-found markers for the rest.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1369)]
    bool GaussianFilter([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In] bool modulus, [System.Runtime.InteropServices.In] FirOperationConstants FirOperation, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Rx, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Ry, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Rz, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Rt, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Rb);


    /// <summary>
    /// Same two out doubles as PixelRange at 1009; only the name and DispId differ.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1370)]
    bool PixelRangeWithinROI(out double Minimum, out double Maximum);


    /// <summary>
    /// Same four out doubles, in the same order, as PixelStatistics at 1010.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1371)]
    bool PixelStatisticsWithinROI(out double Minimum, out double Maximum, out double Mean, out double StandardDeviation);


    /// <summary>
    /// A property put-by-reference-value (let) at DispId 1005, with no getter declared. Its slot
    /// follows declaration order, so it sits near the end of the vtable even though its DispId is
    /// among the lowest.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1005)]
    void let_MatchPoint([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object MatchPoint);


    /// <summary>
    /// opacity and value are both required VARIANTs, so each must be supplied; null sends VT_EMPTY.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1372)]
    bool Blend([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object opacity, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object value);


    /// <summary>
    /// TypeLibFunc(64) is FHidden. The member returns void and takes nothing, so only an exception
    /// can signal failure.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFunc(64)]
    [System.Runtime.InteropServices.DispId(1373)]
    void ImageContentsHaveChanged();


    /// <summary>
    /// Single optional operand, the same shape as Negate.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1374)]
    bool SquareRoot([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object operand1);


    /// <summary>
    /// Single optional operand, the same shape as Negate.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1375)]
    bool Log([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object operand1);


    /// <summary>
    /// Single optional operand, the same shape as Negate.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1376)]
    bool Log10([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object operand1);


    /// <summary>
    /// Single optional operand, the same shape as Negate.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1377)]
    bool Exp([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object operand1);


    /// <summary>
    /// newEnable is sent as VARIANT_BOOL, so true crosses as -1; the bool return is a separate
    /// status value.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1378)]
    bool EnableChangedEvents([System.Runtime.InteropServices.In] bool newEnable);


    /// <summary>
    /// A float radius comes before the KernelShapeConstants value, the reverse of HighPassFilter's
    /// int over then shape order.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1379)]
    bool SmoothingFilter([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.In] float radius, [System.Runtime.InteropServices.In] KernelShapeConstants KernelShape);


    /// <summary>
    /// values is [In, Out] ref, so the caller's VARIANT is sent in and whatever the native side
    /// leaves in it comes back into the same variable. C# requires the variable to be assigned
    /// before the call.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1380)]
    bool GetPixelsByRef([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object position, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object values);


    /// <summary>
    /// The region is described by five int sizes in X, Y, Z, T, B order and an int variantType, and
    /// the data arrives through a fresh out VARIANT. Example: sizes 4, 3, 1, 1, 1 ask for a 4 by 3
    /// region.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1381)]
    bool GetPixelsOut([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object position, [System.Runtime.InteropServices.In] int sizeX, [System.Runtime.InteropServices.In] int sizeY, [System.Runtime.InteropServices.In] int sizeZ, [System.Runtime.InteropServices.In] int sizeT, [System.Runtime.InteropServices.In] int sizeB, [System.Runtime.InteropServices.In] int variantType, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object values);
  }

  /// <summary>
  /// Shares IIOImage's IID and adds no members. The CoClass attribute lets C# code write new
  /// IOImage(), which creates an IOImageClass instance and returns it typed as this interface.
  /// </summary>
  [System.Runtime.InteropServices.ComImport]
  [System.Runtime.InteropServices.Guid("C0BFB758-5FDB-11CF-882D-444553540000")]
  [System.Runtime.InteropServices.CoClass(typeof(IOImageClass))]
  public interface IOImage : IIOImage
  {
  }
}
