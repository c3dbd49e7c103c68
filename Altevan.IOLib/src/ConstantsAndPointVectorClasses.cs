namespace Altevan.IOLib {
    using System;
    
    
    public enum MotifPositionSubsetConstants {
        
        #line hidden
        /// <summary>
        /// These values are exchanged as plain integers with the component. Keep each number
        /// unchanged.
        /// </summary>
        ioOdd = 0,
        
        #line hidden
        ioEven = 1,
        
        #line hidden
        ioOddAndEven = 2,
    }
    
    public enum InsideOutsideConstants {
        
        #line hidden
        /// <summary>
        /// Outside is 0, so an enum field left at its default value means outside.
        /// </summary>
        ioOutside = 0,
        
        #line hidden
        ioInside = 1,
    }
    
    public enum OutputFormConstants {
        
        #line hidden
        ioPhaseresidual = 0,
        
        #line hidden
        ioCrossCorrelation = 1,
    }
    
    public enum ShapeConstants {
        
        #line hidden
        ioAnnotationRectangle = 0,
        
        #line hidden
        ioAnnotationSquare = 1,
        
        #line hidden
        ioAnnotationOval = 2,
        
        #line hidden
        ioAnnotationCircle = 3,
        
        #line hidden
        ioAnnotationRoundedRectangle = 4,
        
        #line hidden
        ioAnnotationRoundedSquare = 5,
        
        #line hidden
        ioAnnotationLine = 6,
        
        #line hidden
        ioAnnotationPolygon = 7,
        
        #line hidden
        ioAnnotationString = 8,
        
        #line hidden
        ioAnnotationArrow = 9,
    }
    
    public enum MousePointerConstants {
        
        #line hidden
        ioPointerDefault = 0,
        
        #line hidden
        ioPointerArrow = 1,
        
        #line hidden
        ioPointerCross = 2,
        
        #line hidden
        ioPointerIbeam = 3,
        
        #line hidden
        ioPointerIcon = 4,
        
        #line hidden
        ioPointerSize = 5,
        
        #line hidden
        ioPointerSizeNESW = 6,
        
        #line hidden
        ioPointerSizeNS = 7,
        
        #line hidden
        ioPointerSizeNWSE = 8,
        
        #line hidden
        ioPointerSizeWE = 9,
        
        #line hidden
        ioPointerUpArrow = 10,
        
        #line hidden
        ioPointerHourglass = 11,
        
        #line hidden
        ioPointerNoDrop = 12,
        
        #line hidden
        ioPointerArrowHourglass = 13,
        
        #line hidden
        ioPointerArrowQuestion = 14,
        
        #line hidden
        ioPointerSizeAll = 15,
        
        #line hidden
        /// <summary>
        /// Custom sits at 99, apart from the 0–15 run, so the valid values are not contiguous.
        /// </summary>
        ioPointerCustom = 99,
    }
    
    public enum NoiseTypeConstants {
        
        #line hidden
        ioExponential = 0,
        
        #line hidden
        ioUniform = 1,
        
        #line hidden
        ioGaussian = 2,
    }
    
    public enum ResamplingConstants {
        
        #line hidden
        /// <summary>
        /// The values are fixed integers exchanged with the component. Reordering the members or
        /// inserting one would change what each existing call asks for.
        /// </summary>
        ioResamplingNneighbour = 0,
        
        #line hidden
        ioResamplingBicubic = 1,
        
        #line hidden
        ioResamplingBilinear = 2,
    }
    
    public enum SnapModeConstants {
        
        #line hidden
        /// <summary>
        /// The default value 0 is the synchronous mode.
        /// </summary>
        ioSnapSynchronously = 0,
        
        #line hidden
        ioSnapAsynchronously = 1,
    }
    
    public enum KernelShapeConstants {
        
        #line hidden
        ioHorizontal = 0,
        
        #line hidden
        ioVertical = 1,
        
        #line hidden
        ioTwoDimensional = 2,
    }
    
    public enum InterpolationModeConstants {
        
        #line hidden
        /// <summary>
        /// The names and numbers match the members of System.Drawing.Drawing2D.InterpolationMode
        /// from 0 to 7. Even so, convert between the two by name rather than relying on that match.
        /// </summary>
        ioInterpolationModeDefault = 0,
        
        #line hidden
        ioInterpolationModeLowQuality = 1,
        
        #line hidden
        ioInterpolationModeHighQuality = 2,
        
        #line hidden
        ioInterpolationModeBilinear = 3,
        
        #line hidden
        ioInterpolationModeBicubic = 4,
        
        #line hidden
        ioInterpolationModeNearestNeighbor = 5,
        
        #line hidden
        ioInterpolationModeHighQualityBilinear = 6,
        
        #line hidden
        ioInterpolationModeHighQualityBicubic = 7,
    }
    
    public enum ImageEventsConstants {
        
        #line hidden
        /// <summary>
        /// Size-changed is 0, so an event code left at its default value reads as a size change.
        /// </summary>
        ioImageEventSizeChanged = 0,
        
        #line hidden
        ioImageEventContentsChanged = 1,
    }
    
    public enum RenderModeConstants {
        
        #line hidden
        /// <summary>
        /// The default value 0 selects the image's own palette.
        /// </summary>
        ioImagePalette = 0,
        
        #line hidden
        ioSharedColorPaletteSpeed = 1,
        
        #line hidden
        ioSharedColorPaletteQuality = 2,
    }
    
    public enum PixelTypeConstants {
        
        #line hidden
        /// <summary>
        /// The numbering starts at 1, so default(PixelTypeConstants), which is 0, is not a named
        /// member. Code that holds an uninitialised field of this type carries an unnamed value.
        /// </summary>
        ioPixelTypeBoolean = 1,
        
        #line hidden
        ioPixelType1Byte = 2,
        
        #line hidden
        ioPixelType1ByteSigned = 3,
        
        #line hidden
        ioPixelType2Byte = 4,
        
        #line hidden
        ioPixelType2ByteSigned = 5,
        
        #line hidden
        ioPixelType4Byte = 6,
        
        #line hidden
        ioPixelType4ByteSigned = 7,
        
        #line hidden
        ioPixelTypeFloat = 8,
        
        #line hidden
        ioPixelTypeDouble = 9,
        
        #line hidden
        ioPixelTypeComplexFloat = 10,
        
        #line hidden
        ioPixelTypeComplexDouble = 11,
    }
    
    public enum StructuringElementNameConstants {
        
        #line hidden
        /// <summary>
        /// The numbering has gaps (5–6, 11–17, 27–39). Code that loops from the first to the last
        /// value, or that checks the range with a simple min/max test, will produce identifiers
        /// that are not members.
        /// </summary>
        ioGolayC4 = 0,
        
        #line hidden
        ioGolayC48 = 1,
        
        #line hidden
        ioGolayC8 = 2,
        
        #line hidden
        ioGolayD4 = 3,
        
        #line hidden
        ioGolayD8 = 4,
        
        #line hidden
        ioGolayE4 = 7,
        
        #line hidden
        ioGolayE8 = 8,
        
        #line hidden
        ioGolayF4 = 9,
        
        #line hidden
        ioGolayF8 = 10,
        
        #line hidden
        ioGolayH4 = 18,
        
        #line hidden
        ioGolayH48 = 19,
        
        #line hidden
        ioGolayH8 = 20,
        
        #line hidden
        ioGolayI4 = 21,
        
        #line hidden
        ioGolayI8 = 22,
        
        #line hidden
        ioGolayL4 = 23,
        
        #line hidden
        ioGolayL8 = 24,
        
        #line hidden
        ioGolayM4 = 25,
        
        #line hidden
        ioGolayM8 = 26,
        
        #line hidden
        /// <summary>
        /// The convex-hull identifiers begin at 40, separate from the Golay block. Keep both
        /// blocks' values fixed, since the number itself is what gets passed across the interop
        /// boundary.
        /// </summary>
        ioConvexHullDiamond = 40,
        
        #line hidden
        ioConvexHullOctagon = 41,
        
        #line hidden
        ioConvexHullSquare = 42,
    }
    
    public enum StructuringShapeConstants {
        
        #line hidden
        ioOctagon = 0,
        
        #line hidden
        ioSquare = 1,
        
        #line hidden
        ioDiamond = 2,
        
        #line hidden
        ioCircle = 3,
    }
    
    public enum RangeModeConstants {
        
        #line hidden
        /// <summary>
        /// The default value 0 is manual.
        /// </summary>
        ioManual = 0,
        
        #line hidden
        ioAutomatic = 1,
    }
    
    public enum SimpleResamplingConstants {
        
        #line hidden
        /// <summary>
        /// This enum uses different numbers from ResamplingConstants: bilinear is 1 here and 2
        /// there. Casting one enum to the other through int therefore changes the method, so map
        /// them by name.
        /// </summary>
        ioNneighbour = 0,
        
        #line hidden
        ioBilinear = 1,
    }
    
    public enum ToolModeConstants {
        
        #line hidden
        /// <summary>
        /// The default value 0 turns the tool off.
        /// </summary>
        ioAnnotationToolOff = 0,
        
        #line hidden
        ioAnnotationToolMouseSelect = 1,
        
        #line hidden
        ioAnnotationToolMouseCreate = 2,
    }
    
    public enum ToolEditingConstants {
        
        #line hidden
        /// <summary>
        /// The members of this enum are single-bit flags meant to be combined. For example,
        /// CannotMove | CannotDelete = 1 | 4 = 5. The enum has no [Flags] attribute, so ToString on
        /// a combination prints the number rather than the member names.
        /// </summary>
        ioAnnotationToolCannotMove = 1,
        
        #line hidden
        ioAnnotationToolCannotResize = 2,
        
        #line hidden
        ioAnnotationToolCannotDelete = 4,
        
        #line hidden
        ioAnnotationToolCannotClone = 8,
        
        #line hidden
        ioAnnotationToolCannotSelect = 16,
        
        #line hidden
        /// <summary>
        /// All bits of the low byte are set, so this value contains every flag above (1|2|4|8|16 =
        /// 31) plus three bits no member names. Testing for "cannot modify" with equality fails on
        /// a value such as 31, so test individual bits instead.
        /// </summary>
        ioAnnotationToolCannotModify = 255,
    }
    
    /// <summary>
    /// The GUID is the COM class identifier used to create the object. Changing it, or the
    /// ComImport attribute, stops "new IOPointClass()" from reaching the registered component.
    /// ClassInterfaceType.None means calls go only through the implemented interfaces.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("4CEC008D-D9A5-11CF-AB39-0020AF71E433")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class IOPointClass : IIOPoint, IOPoint {
        
        /// <summary>
        /// FRestricted hides this member from late-bound and scripting clients. The pointer comes
        /// back as a 32-bit int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetCPPObject(out int ppObject);
        
        /// <summary>
        /// The DispId values are how late-bound callers find each member. They must stay equal to
        /// the component's own numbering, or dispatch calls will reach the wrong method. The bool
        /// result reports success.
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
        
        /// <summary>
        /// Both coordinates come back through out parameters in a single call. Like GetCPPObject,
        /// this member is restricted from late-bound clients.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1010)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetXY(out double x, out double y);
    }
    
    /// <summary>
    /// The class implements IEnumerable so that foreach works. The enumerator comes from the
    /// component's DispId -4 member.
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
        /// The int return is the position reported by the component. Whether indices start at 0 or
        /// 1 is set by the component, so use the values Add returns and do not assume a base.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1003)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int Add([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object point);
        
        [System.Runtime.InteropServices.DispIdAttribute(1004)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RemoveAll();
        
        /// <summary>
        /// Removing an entry can shift later positions, so when removing several entries, work from
        /// the highest index down.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1005)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Remove([System.Runtime.InteropServices.InAttribute()] int index);
        
        /// <summary>
        /// DispId 0 makes this the default member, so late-bound clients and VB-style syntax index
        /// the collection through it. The get/set pair shares the id because it is one property
        /// with put and get accessors.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        public virtual extern object get__Item([System.Runtime.InteropServices.InAttribute()] int index);
        
        /// <summary>
        /// DispId -4 is the standard COM new-enum id. The custom marshaler wraps the component's
        /// IEnumVARIANT as a .NET IEnumerator. It names the 2.0 CustomMarshalers assembly by strong
        /// name, and that assembly has to be loadable at run time.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cus" +
            "tomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
            "")]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        public virtual extern void set__Item([System.Runtime.InteropServices.InAttribute()] int index, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object result);
        
        /// <summary>
        /// The tolerance is a float (single precision), not a double, so values are rounded to
        /// about seven significant digits when they are passed.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1800)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool FilterCurve([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.InAttribute()] float tolerance);
        
        /// <summary>
        /// The parameters marked Optional are passed as VARIANTs (UnmanagedType.Struct). A C#
        /// caller that leaves them out gets Type.Missing sent across, which a COM server reads as
        /// "not supplied". The same applies to the optional out rmsDeviation.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1801)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool FitLatticeToPoints([System.Runtime.InteropServices.InAttribute()] float tolerance, [System.Runtime.InteropServices.InAttribute()] bool uvOnly, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object U, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object V, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object W, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Chosen, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object radius, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object position, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object rmsDeviation);
        
        [System.Runtime.InteropServices.DispIdAttribute(1802)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool GenerateLatticeSites([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object U, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object V, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object W, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object radius);
        
        /// <summary>
        /// The spacing is a float, like the tolerances. The radius is optional and is passed as a
        /// VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1803)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool GenerateLatticeSitesSquare([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.InAttribute()] float spacing, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object radius);
        
        [System.Runtime.InteropServices.DispIdAttribute(1804)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool MeasureLatticeStrain([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object From, [System.Runtime.InteropServices.InAttribute()] float tolerance, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object U, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object V, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object W, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object rmsDeviation);
        
        /// <summary>
        /// hdc is a Windows device-context handle typed as stdole.OLE_HANDLE, which is 32 bits wide
        /// here. The call draws into whatever context the caller supplies, and that context must
        /// stay valid for the whole call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1805)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void DrawPolygon([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_HANDLE")] int hdc);
        
        /// <summary>
        /// This is the open-path counterpart of DrawPolygon. It takes the same handle rules and is
        /// likewise restricted from late-bound clients.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1806)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void DrawPolyline([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_HANDLE")] int hdc);
    }
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("B7275761-F05C-11CF-9EC8-444553540000")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class IOVectorClass : IIOVector, IOVector {
        
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetCPPObject(out int ppObject);
        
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
        
        [System.Runtime.InteropServices.DispIdAttribute(1004)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Dual();
        
        /// <summary>
        /// get_Miss and set_Miss share DispId 1009 because they are the get and put halves of one
        /// indexed property. The index is a vector object, not an int. Keep the two ids equal.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1009)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        public virtual extern short get_Miss([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object vector);
        
        /// <summary>
        /// The value is a short (16-bit), which is the VB Integer width, not the C# int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1009)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        public virtual extern void set_Miss([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object vector, [System.Runtime.InteropServices.InAttribute()] short result);
        
        [System.Runtime.InteropServices.DispIdAttribute(1005)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Clear();
        
        /// <summary>
        /// Hits and misses are set from separate source objects. The ids here jump from 1007 to
        /// 1012, and the gap is unused in this class.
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
    /// This is an enumerable sequence of structuring elements. Its members follow the same
    /// default-member (0) and new-enum (-4) dispatch rules as IOPointsClass, but the ids for Copy,
    /// Add and Remove are its own.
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
        /// The same enumerator marshaling applies as for the points collection, including the
        /// dependency on the CustomMarshalers assembly.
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
        
        [System.Runtime.InteropServices.DispIdAttribute(1005)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Copy([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object sourceSES);
        
        [System.Runtime.InteropServices.DispIdAttribute(1006)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Dual();
        
        /// <summary>
        /// The identifier is a short, not StructuringElementNameConstants. Callers cast the enum
        /// value, and every member shown fits in 16 bits.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1007)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Predefine([System.Runtime.InteropServices.InAttribute()] short identifier);
        
        [System.Runtime.InteropServices.DispIdAttribute(1008)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int Add([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object newSE);
        
        [System.Runtime.InteropServices.DispIdAttribute(1009)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Remove([System.Runtime.InteropServices.InAttribute()] int index);
        
        [System.Runtime.InteropServices.DispIdAttribute(1010)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RemoveAll();
        
        [System.Runtime.InteropServices.DispIdAttribute(1014)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Reflect();
    }
    
    /// <summary>
    /// The vector collection numbers Remove, RemoveAll and Add differently from the points
    /// collection (1002–1004 against 1003–1005). Do not share DispId constants between the two.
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
        
        [System.Runtime.InteropServices.DispIdAttribute(1002)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Remove([System.Runtime.InteropServices.InAttribute()] int index);
        
        [System.Runtime.InteropServices.DispIdAttribute(1003)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RemoveAll();
        
        [System.Runtime.InteropServices.DispIdAttribute(1004)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int Add([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object newVector);
        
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
        /// The structuring element is passed as a plain IDispatch object, so passing the wrong type
        /// is only detected by the component at call time. A false result reports failure.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1005)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool GetStructuringElementHits([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object se);
        
        [System.Runtime.InteropServices.DispIdAttribute(1006)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool GetStructuringElementMisses([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object se);
    }
}
