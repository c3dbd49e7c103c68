/*
 * Declares integer constant sets and COM-imported classes for points, point collections, vectors,
 * vector collections, structuring elements and structuring-element sequences. No class has a
 * managed body. Each member is extern with InternalCall, so the runtime forwards the call to the
 * COM object created from the class's Guid, and each DispId gives the number that late-bound
 * callers dispatch on. Objects pass between these classes only as IDispatch arguments, such as a
 * point given to a point collection's Add or a structuring element given to a vector collection's
 * hit and miss queries. The three collections expose an indexed default Item and a COM enumerator
 * adapted to IEnumerable, so foreach can walk them.
 */
namespace Altevan.IOLib {
    using System;
    
    
    /// <summary>
    /// Every member has an explicit number. An enum travels across COM as its underlying int, so
    /// renumbering or reordering members changes what the COM side receives.
    /// </summary>
    public enum MotifPositionSubsetConstants {
        
        ioOdd = 0,
        
        ioEven = 1,
        
        /// <summary>
        /// This is a value of its own and not a bitwise union of the two above. Since 0 | 1 is 1,
        /// OR-ing ioOdd with ioEven gives ioEven, not ioOddAndEven.
        /// </summary>
        ioOddAndEven = 2,
    }
    
    public enum InsideOutsideConstants {
        
        ioOutside = 0,
        
        ioInside = 1,
    }
    
    /// <summary>
    /// Only two values, 0 and 1. Any other int cast to this enum is still passed through unchanged
    /// to whatever receives it.
    /// </summary>
    public enum OutputFormConstants {
        
        ioPhaseresidual = 0,
        
        ioCrossCorrelation = 1,
    }
    
    /// <summary>
    /// The values run 0 through 9 with no gaps and are not bit flags, so one value names exactly
    /// one shape.
    /// </summary>
    public enum ShapeConstants {
        
        ioAnnotationRectangle = 0,
        
        ioAnnotationSquare = 1,
        
        ioAnnotationOval = 2,
        
        ioAnnotationCircle = 3,
        
        ioAnnotationRoundedRectangle = 4,
        
        ioAnnotationRoundedSquare = 5,
        
        ioAnnotationLine = 6,
        
        ioAnnotationPolygon = 7,
        
        ioAnnotationString = 8,
        
        ioAnnotationArrow = 9,
    }
    
    /// <summary>
    /// Values 0 through 15 are consecutive, then the numbering jumps to 99. A range check such as
    /// value &lt;= 15 would reject ioPointerCustom.
    /// </summary>
    public enum MousePointerConstants {
        
        ioPointerDefault = 0,
        
        ioPointerArrow = 1,
        
        ioPointerCross = 2,
        
        ioPointerIbeam = 3,
        
        ioPointerIcon = 4,
        
        ioPointerSize = 5,
        
        ioPointerSizeNESW = 6,
        
        ioPointerSizeNS = 7,
        
        ioPointerSizeNWSE = 8,
        
        ioPointerSizeWE = 9,
        
        ioPointerUpArrow = 10,
        
        ioPointerHourglass = 11,
        
        ioPointerNoDrop = 12,
        
        ioPointerArrowHourglass = 13,
        
        ioPointerArrowQuestion = 14,
        
        ioPointerSizeAll = 15,
        
        /// <summary>
        /// Kept far from the consecutive block above. Members added after ioPointerSizeAll can take
        /// 16 onward without colliding with it.
        /// </summary>
        ioPointerCustom = 99,
    }
    
    public enum NoiseTypeConstants {
        
        ioExponential = 0,
        
        ioUniform = 1,
        
        ioGaussian = 2,
    }
    
    /// <summary>
    /// The numbering differs from SimpleResamplingConstants and InterpolationModeConstants,
    /// although the three share mode names. Convert between them by name, never by casting the int.
    /// </summary>
    public enum ResamplingConstants {
        
        ioResamplingNneighbour = 0,
        
        ioResamplingBicubic = 1,
        
        ioResamplingBilinear = 2,
    }
    
    public enum SnapModeConstants {
        
        ioSnapSynchronously = 0,
        
        ioSnapAsynchronously = 1,
    }
    
    public enum KernelShapeConstants {
        
        ioHorizontal = 0,
        
        ioVertical = 1,
        
        ioTwoDimensional = 2,
    }
    
    /// <summary>
    /// Runs 0 through 7 with no gaps. Bilinear is 3 here, while it is 2 in ResamplingConstants and
    /// 1 in SimpleResamplingConstants.
    /// </summary>
    public enum InterpolationModeConstants {
        
        ioInterpolationModeDefault = 0,
        
        ioInterpolationModeLowQuality = 1,
        
        ioInterpolationModeHighQuality = 2,
        
        ioInterpolationModeBilinear = 3,
        
        ioInterpolationModeBicubic = 4,
        
        ioInterpolationModeNearestNeighbor = 5,
        
        ioInterpolationModeHighQualityBilinear = 6,
        
        ioInterpolationModeHighQualityBicubic = 7,
    }
    
    public enum ImageEventsConstants {
        
        ioImageEventSizeChanged = 0,
        
        ioImageEventContentsChanged = 1,
    }
    
    /// <summary>
    /// The values 0 to 2 are consecutive and exclusive, so exactly one render mode is chosen at a
    /// time.
    /// </summary>
    public enum RenderModeConstants {
        
        ioImagePalette = 0,
        
        ioSharedColorPaletteSpeed = 1,
        
        ioSharedColorPaletteQuality = 2,
    }
    
    /// <summary>
    /// Numbering starts at 1. default(PixelTypeConstants), or any field left unset, is 0, which
    /// names no member, and Enum.IsDefined returns false for it.
    /// </summary>
    public enum PixelTypeConstants {
        
        ioPixelTypeBoolean = 1,
        
        ioPixelType1Byte = 2,
        
        ioPixelType1ByteSigned = 3,
        
        ioPixelType2Byte = 4,
        
        ioPixelType2ByteSigned = 5,
        
        ioPixelType4Byte = 6,
        
        ioPixelType4ByteSigned = 7,
        
        ioPixelTypeFloat = 8,
        
        ioPixelTypeDouble = 9,
        
        /// <summary>
        /// The two complex types follow the real scalar types as 10 and 11, so 1 through 11 has no
        /// gaps.
        /// </summary>
        ioPixelTypeComplexFloat = 10,
        
        ioPixelTypeComplexDouble = 11,
    }
    
    /// <summary>
    /// The numbers have gaps: 5, 6, 11 to 17 and 27 to 39 are unused. Stepping an int from the
    /// first member to the last would produce undefined values, so use Enum.GetValues to list them.
    /// The largest value, 42, fits in a short.
    /// </summary>
    public enum StructuringElementNameConstants {
        
        ioGolayC4 = 0,
        
        ioGolayC48 = 1,
        
        ioGolayC8 = 2,
        
        ioGolayD4 = 3,
        
        ioGolayD8 = 4,
        
        ioGolayE4 = 7,
        
        ioGolayE8 = 8,
        
        ioGolayF4 = 9,
        
        ioGolayF8 = 10,
        
        ioGolayH4 = 18,
        
        ioGolayH48 = 19,
        
        ioGolayH8 = 20,
        
        ioGolayI4 = 21,
        
        ioGolayI8 = 22,
        
        ioGolayL4 = 23,
        
        ioGolayL8 = 24,
        
        ioGolayM4 = 25,
        
        ioGolayM8 = 26,
        
        /// <summary>
        /// The convex-hull group starts at 40, apart from the Golay group that ends at 26.
        /// </summary>
        ioConvexHullDiamond = 40,
        
        ioConvexHullOctagon = 41,
        
        ioConvexHullSquare = 42,
    }
    
    public enum StructuringShapeConstants {
        
        ioOctagon = 0,
        
        ioSquare = 1,
        
        ioDiamond = 2,
        
        ioCircle = 3,
    }
    
    public enum RangeModeConstants {
        
        ioManual = 0,
        
        ioAutomatic = 1,
    }
    
    /// <summary>
    /// Same names, different numbers from ResamplingConstants. Casting ioBilinear (1) to
    /// ResamplingConstants gives ioResamplingBicubic (1), not ioResamplingBilinear (2).
    /// </summary>
    public enum SimpleResamplingConstants {
        
        ioNneighbour = 0,
        
        ioBilinear = 1,
    }
    
    /// <summary>
    /// Zero means the tool is off. An unset field of this type therefore defaults to off.
    /// </summary>
    public enum ToolModeConstants {
        
        ioAnnotationToolOff = 0,
        
        ioAnnotationToolMouseSelect = 1,
        
        ioAnnotationToolMouseCreate = 2,
    }
    
    /// <summary>
    /// Values 1, 2, 4, 8 and 16 are distinct powers of two, so they combine with bitwise OR. For
    /// example, ioAnnotationToolCannotMove | ioAnnotationToolCannotDelete is 1 | 4 = 5, and a bit
    /// is tested with (value &amp; flag) != 0.
    /// </summary>
    public enum ToolEditingConstants {
        
        ioAnnotationToolCannotMove = 1,
        
        ioAnnotationToolCannotResize = 2,
        
        ioAnnotationToolCannotDelete = 4,
        
        ioAnnotationToolCannotClone = 8,
        
        ioAnnotationToolCannotSelect = 16,
        
        /// <summary>
        /// 255 sets all eight low bits, so it contains each of the five flags above. A test such as
        /// (255 &amp; 16) != 0 is true for every one of them.
        /// </summary>
        ioAnnotationToolCannotModify = 255,
    }
    
    /// <summary>
    /// Because of ComImport, new IOPointClass() makes the runtime create the COM object registered
    /// under this Guid. FCanCreate marks it as creatable, and ClassInterfaceType.None means the
    /// object is reached only through the interfaces the class lists, never through a generated
    /// class interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("4CEC008D-D9A5-11CF-AB39-0020AF71E433")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class IOPointClass : IIOPoint, IOPoint {
        
        /// <summary>
        /// Marked restricted in the type library, so late-bound script callers normally do not see
        /// it. Its single result comes back as an int through the out parameter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetCPPObject(out int ppObject);
        
        /// <summary>
        /// The other object is marshaled as IDispatch. A managed object passed here reaches the COM
        /// side through a COM-callable wrapper. The call returns the bool that the COM side
        /// reports.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1006)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Copy([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object other);
        
        /// <summary>
        /// Takes its operand the same way as Copy, as an IDispatch, and returns a bool.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1007)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Add([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object other);
        
        [System.Runtime.InteropServices.DispIdAttribute(1008)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Subtract([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object other);
        
        /// <summary>
        /// Both coordinates come back together as doubles through the two out parameters. Like
        /// GetCPPObject it is restricted and hidden from script callers.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1010)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetXY(out double x, out double y);
    }
    
    /// <summary>
    /// Created through its Guid like IOPointClass. IEnumerable is met by the extern GetEnumerator
    /// below, so foreach over an instance enumerates the COM collection.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("4CEC0089-D9A5-11CF-AB39-0020AF71E433")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class IOPointsClass : IIOPoints, IOPoints, System.Collections.IEnumerable {
        
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetCPPObject(out int ppObject);
        
        /// <summary>
        /// Takes the point as IDispatch and returns an int from the COM side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1003)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int Add([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object point);
        
        [System.Runtime.InteropServices.DispIdAttribute(1004)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RemoveAll();
        
        /// <summary>
        /// The index goes to the COM side as it is. This wrapper performs no bounds check.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1005)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Remove([System.Runtime.InteropServices.InAttribute()] int index);
        
        /// <summary>
        /// DispId 0 is the COM default member, so a late-bound points(i) resolves here. SpecialName
        /// together with the get_ prefix marks it as the getter of the Item property. The item
        /// comes back as object and must be cast to the interface the caller needs.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        public virtual extern object get__Item([System.Runtime.InteropServices.InAttribute()] int index);
        
        /// <summary>
        /// DispId -4 is the standard new-enumerator member. EnumeratorToEnumVariantMarshaler wraps
        /// the COM IEnumVARIANT in a managed IEnumerator, and each item it yields is typed as
        /// object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cus" +
            "tomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
            "")]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Shares DispId 0 with get__Item, which pairs them as one Item property. The new value
        /// comes last, following the COM property-put convention.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        public virtual extern void set__Item([System.Runtime.InteropServices.InAttribute()] int index, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object result);
        
        /// <summary>
        /// The tolerance is a single-precision float, so a double argument has to be narrowed
        /// before the call. The From object is passed as IDispatch.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1800)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool FilterCurve([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.InAttribute()] float tolerance);
        
        /// <summary>
        /// The parameters marked Optional with UnmanagedType.Struct are marshaled as VARIANTs, so
        /// callers may leave them out. rmsDeviation comes back as an object holding a VARIANT and
        /// must be converted by the caller. U, V and W are required IDispatch objects.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1801)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool FitLatticeToPoints([System.Runtime.InteropServices.InAttribute()] float tolerance, [System.Runtime.InteropServices.InAttribute()] bool uvOnly, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object U, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object V, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object W, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Chosen, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object radius, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object position, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object rmsDeviation);
        
        /// <summary>
        /// Only radius is optional. From and the U, V and W objects must all be supplied as
        /// IDispatch.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1802)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool GenerateLatticeSites([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object U, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object V, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object W, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object radius);
        
        /// <summary>
        /// Spacing is a float rather than an object, so the square form needs no U, V or W objects.
        /// Radius is again an optional VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1803)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool GenerateLatticeSitesSquare([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.InAttribute()] float spacing, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object radius);
        
        /// <summary>
        /// Returns its deviation the same way as FitLatticeToPoints, as an optional out VARIANT,
        /// but takes no Chosen, radius or position arguments.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1804)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool MeasureLatticeStrain([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.InAttribute()] float tolerance, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object U, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object V, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object W, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object rmsDeviation);
        
        /// <summary>
        /// The device-context handle is typed as a 32-bit int (an OLE_HANDLE). An IntPtr handle
        /// must be narrowed first, and IntPtr.ToInt32 throws OverflowException when the value does
        /// not fit.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1805)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void DrawPolygon([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_HANDLE")] int hdc);
        
        /// <summary>
        /// Takes the same 32-bit handle as DrawPolygon, so the same narrowing rule applies. Both
        /// drawing calls are restricted and hidden from script callers.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1806)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void DrawPolyline([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_HANDLE")] int hdc);
    }
    
    /// <summary>
    /// Has the same Copy, Add and Subtract shape as IOPointClass, but no GetXY. DispIds belong to
    /// each COM interface, so the matching numbers here do not make a point and a vector
    /// interchangeable in late-bound calls.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("B7275761-F05C-11CF-9EC8-444553540000")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class IOVectorClass : IIOVector, IOVector {
        
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetCPPObject(out int ppObject);
        
        /// <summary>
        /// The source is marshaled as IDispatch, and the outcome is reported only by the returned
        /// bool.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1006)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Copy([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object other);
        
        [System.Runtime.InteropServices.DispIdAttribute(1007)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Add([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object other);
        
        [System.Runtime.InteropServices.DispIdAttribute(1008)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Subtract([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object other);
    }
    
    /// <summary>
    /// Created through its Guid like the other classes. It is reached only through
    /// IIOStructuringElement and IOStructuringElement.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("7FEE82C3-DA75-11CF-9EC8-444553540000")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class IOStructuringElementClass : IIOStructuringElement, IOStructuringElement {
        
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetCPPObject(out int ppObject);
        
        [System.Runtime.InteropServices.DispIdAttribute(1003)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Copy([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object sourceSE);
        
        /// <summary>
        /// Takes no argument and returns only a bool, so any change it makes must be held by this
        /// object itself. The same holds for Clear, Rotate and Reflect below.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1004)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Dual();
        
        /// <summary>
        /// get_Miss and set_Miss share DispId 1009 and form one parameterized Miss property on the
        /// COM side, keyed by a vector object. The value is a 16-bit short.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1009)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        public virtual extern short get_Miss([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object vector);
        
        /// <summary>
        /// The key vector comes first and the new short value last, which matches the COM
        /// property-put order. Swapping the arguments would not compile, because the types differ.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1009)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        public virtual extern void set_Miss([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object vector, [System.Runtime.InteropServices.InAttribute()] short result);
        
        [System.Runtime.InteropServices.DispIdAttribute(1005)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Clear();
        
        /// <summary>
        /// Takes a source object as IDispatch. SetMisses below has the same shape.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1006)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool SetHits([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object source);
        
        [System.Runtime.InteropServices.DispIdAttribute(1007)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool SetMisses([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object source);
        
        [System.Runtime.InteropServices.DispIdAttribute(1012)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Rotate();
        
        [System.Runtime.InteropServices.DispIdAttribute(1013)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Reflect();
    }
    
    /// <summary>
    /// Created through its Guid. It is enumerable through the extern GetEnumerator, like the other
    /// collections.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("858B0161-ED5F-11D0-8808-0040950397EE")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class IOStructuringElementSequenceClass : IIOStructuringElementSequence, IOStructuringElementSequence, System.Collections.IEnumerable {
        
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetCPPObject(out int ppObject);
        
        /// <summary>
        /// Uses the same DispId -4 and custom marshaler as IOPointsClass, so foreach yields each
        /// element as object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cus" +
            "tomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
            "")]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        public virtual extern object get__Item([System.Runtime.InteropServices.InAttribute()] int index);
        
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        public virtual extern void set__Item([System.Runtime.InteropServices.InAttribute()] int index, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object result);
        
        /// <summary>
        /// DispId 1005 here against 1003 for Copy on IOStructuringElementClass. Each interface has
        /// its own numbering, so a late-bound caller must use the number of the object it actually
        /// holds.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1005)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Copy([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object sourceSES);
        
        [System.Runtime.InteropServices.DispIdAttribute(1006)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Dual();
        
        /// <summary>
        /// The identifier is a short, so an int or enum value must be cast down before the call.
        /// Every StructuringElementNameConstants value fits, since the largest is 42.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1007)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Predefine([System.Runtime.InteropServices.InAttribute()] short identifier);
        
        /// <summary>
        /// The new element is passed as IDispatch, and an int comes back from the COM side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1008)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int Add([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object newSE);
        
        [System.Runtime.InteropServices.DispIdAttribute(1009)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Remove([System.Runtime.InteropServices.InAttribute()] int index);
        
        [System.Runtime.InteropServices.DispIdAttribute(1010)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RemoveAll();
        
        /// <summary>
        /// Takes no argument and returns only a bool. Unlike IOStructuringElementClass, this
        /// sequence declares no Rotate.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1014)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Reflect();
    }
    
    /// <summary>
    /// The collection of vectors, created through its Guid. It also exposes two queries that take a
    /// structuring element.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("858B0163-ED5F-11D0-8808-0040950397EE")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class IOVectorsClass : IIOVectors, IOVectors, System.Collections.IEnumerable {
        
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetCPPObject(out int ppObject);
        
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cus" +
            "tomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
            "")]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Remove, RemoveAll and Add use DispIds 1002 to 1004 here, a different order from
        /// IOPointsClass. That order does not matter, because calls resolve by DispId, not by
        /// position in the list.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1002)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Remove([System.Runtime.InteropServices.InAttribute()] int index);
        
        [System.Runtime.InteropServices.DispIdAttribute(1003)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RemoveAll();
        
        [System.Runtime.InteropServices.DispIdAttribute(1004)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int Add([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object newVector);
        
        /// <summary>
        /// Default member at DispId 0, paired with set__Item below, like the point collection's
        /// Item.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        public virtual extern object get__Item([System.Runtime.InteropServices.InAttribute()] int index);
        
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        public virtual extern void set__Item([System.Runtime.InteropServices.InAttribute()] int index, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object result);
        
        /// <summary>
        /// The structuring element is passed as IDispatch, and a bool comes back. The matching
        /// misses query follows with the next DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1005)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool GetStructuringElementHits([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object se);
        
        /// <summary>
        /// Has the same signature as GetStructuringElementHits and differs only by DispId 1006.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1006)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool GetStructuringElementMisses([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object se);
    }
}
