/*
 * Declares COM interop contracts for a native library: three dual interfaces for a file, its file
 * types and a histogram, plus one type-list interface that .NET can enumerate. Each interface is
 * paired with a same-GUID interface carrying a CoClass attribute, so C# code can write `new
 * IOFile()` and get the matching class object. The runtime binds each member to the native vtable
 * in declaration order, so members must not be reordered, inserted or removed.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Altevan.IOLib
{
    /// <summary>
    /// TypeLibType 4160 is FDual plus FDispatchable, so callers can bind through the vtable or
    /// through IDispatch with the DispIds below.
    /// </summary>
    [ComImport, TypeLibType(4160), Guid("55BB4040-A8D1-11CF-9EC7-444553540000")]
    public interface IIOFile
    {
        /// <summary>
        /// TypeLibFunc(1) marks the member restricted, which hides it from scripting clients, and
        /// it stays in the first slot after the IDispatch methods.
        /// </summary>
        [DispId(1), TypeLibFunc(1), MethodImpl(MethodImplOptions.InternalCall)]
        void GetCPPObject(out int ppObject);
        [DispId(0x3ee), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        short get_PixelType([In] int band);
        /// <summary>
        /// Shares DispId 0x3ef with set_value, so COM treats the pair as one property keyed by a
        /// query string, and the value travels as a VARIANT.
        /// </summary>
        [DispId(0x3ef), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_value([In, MarshalAs(UnmanagedType.BStr)] string query);
        /// <summary>
        /// The get and set accessors both have to keep DispId 0x3ef for late-bound callers to see
        /// them as one property.
        /// </summary>
        [DispId(0x3ef), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        void set_value([In, MarshalAs(UnmanagedType.BStr)] string query, [In, MarshalAs(UnmanagedType.Struct)] object result);
    }

    /// <summary>
    /// Uses the same GUID as IIOFile, so a cast to either name asks for the same native interface.
    /// </summary>
    [ComImport, Guid("55BB4040-A8D1-11CF-9EC7-444553540000"), CoClass(typeof(IOFileClass))]
    public interface IOFile : IIOFile
    {
    }

    [ComImport, Guid("59B23FE2-A814-11CF-9EC7-444553540000"), TypeLibType(4160)]
    public interface IIOFileType
    {
        [DispId(1), TypeLibFunc(1), MethodImpl(MethodImplOptions.InternalCall)]
        void GetCPPObject(out int ppObject);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x3ee)]
        bool get_CanWrite([In, MarshalAs(UnmanagedType.BStr)] string type);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x3ef)]
        bool get_MatchesExtension([In, MarshalAs(UnmanagedType.BStr)] string Extension);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x3f1)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_CompressionTypeDescription([In] short CompressionType);
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f2)]
        int get_CompressionMaximum([In] short CompressionType);
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f3)]
        int get_CompressionMinimum([In] short CompressionType);
    }

    [ComImport, Guid("59B23FE2-A814-11CF-9EC7-444553540000"), CoClass(typeof(IOFileTypeClass))]
    public interface IOFileType : IIOFileType
    {
    }

    /// <summary>
    /// Extends IEnumerable so a foreach over the type list reaches the native enumerator through
    /// GetEnumerator.
    /// </summary>
    [ComImport, TypeLibType(4160), Guid("59B23FE0-A814-11CF-9EC7-444553540000")]
    public interface IIOFileTypes : IEnumerable
    {
        [DispId(1), TypeLibFunc(1), MethodImpl(MethodImplOptions.InternalCall)]
        void GetCPPObject(out int ppObject);
        [DispId(0x3eb), MethodImpl(MethodImplOptions.InternalCall)]
        void NeedToRead([In, MarshalAs(UnmanagedType.BStr)] string type);
        [DispId(0x3ec), MethodImpl(MethodImplOptions.InternalCall)]
        void NeedToWrite([In, MarshalAs(UnmanagedType.BStr)] string type);
        [DispId(0x3ee), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object get_Item([In] int index);
        [DispId(0x3ef), MethodImpl(MethodImplOptions.InternalCall)]
        int Add([In, MarshalAs(UnmanagedType.IDispatch)] object type);
        [DispId(0x3f0), MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveAll();
        [DispId(0x3f1), MethodImpl(MethodImplOptions.InternalCall)]
        void Remove([In] int index);
        /// <summary>
        /// DispId 0 makes this the default member, so late-bound callers can index the collection
        /// without naming Item.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object get__Item([In] int index);
        /// <summary>
        /// DispId -4 is DISPID_NEWENUM. The custom marshaler wraps the returned IEnumVARIANT as a
        /// .NET IEnumerator, and `new` hides the inherited IEnumerable.GetEnumerator.
        /// </summary>
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
    }

    [ComImport, Guid("59B23FE0-A814-11CF-9EC7-444553540000"), CoClass(typeof(IOFileTypesClass))]
    public interface IOFileTypes : IIOFileTypes
    {
    }

    /// <summary>
    /// Uses the same dual layout as the other interfaces, and the methods that take an image accept
    /// it only as an IDispatch object.
    /// </summary>
    [ComImport, Guid("C9D1B280-D58A-11CF-9EC8-444553540000"), TypeLibType(4160)]
    public interface IIOHistogram
    {
        [DispId(1), TypeLibFunc(1), MethodImpl(MethodImplOptions.InternalCall)]
        void GetCPPObject(out int ppObject);
        /// <summary>
        /// The indexed _Count property is the default member with DispId 0, and the getter and
        /// setter each take the same int index.
        /// </summary>
        [SpecialName, DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
        int get__Count([In] int index);
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void set__Count([In] int index, [In] int result);
        [DispId(0x3f0), MethodImpl(MethodImplOptions.InternalCall)]
        bool SetCounts([In, MarshalAs(UnmanagedType.IDispatch)] object Image);
        [DispId(0x3f1), MethodImpl(MethodImplOptions.InternalCall)]
        bool AddCounts([In, MarshalAs(UnmanagedType.IDispatch)] object Image);
        [DispId(0x3f2), MethodImpl(MethodImplOptions.InternalCall)]
        void ZeroCounts();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f4)]
        bool SetCountsWithinROI([In, MarshalAs(UnmanagedType.IDispatch)] object Image);
        [DispId(0x3f5), MethodImpl(MethodImplOptions.InternalCall)]
        bool AddCountsWithinROI([In, MarshalAs(UnmanagedType.IDispatch)] object Image);
        /// <summary>
        /// Counts is passed in as a VARIANT, so the caller can hand over any type that VARIANT
        /// marshalling accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f6)]
        bool GetCounts([In, MarshalAs(UnmanagedType.Struct)] object counts);
    }

    /// <summary>
    /// The CoClass attribute lets `new IOHistogram()` create the histogram class object.
    /// </summary>
    [ComImport, Guid("C9D1B280-D58A-11CF-9EC8-444553540000"), CoClass(typeof(IOHistogramClass))]
    public interface IOHistogram : IIOHistogram
    {
    }
}
