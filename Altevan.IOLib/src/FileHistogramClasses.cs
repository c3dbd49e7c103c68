/*
 * Declares COM coclasses for image file access, file-type lists and histograms. Each [ComImport]
 * class with a Guid lets the runtime create the COM object by that class ID when code uses new.
 * Every member is extern, so each call goes to the COM object's interface and none has a managed
 * body. DispId identifies each member to IDispatch clients, and SpecialName marks property
 * accessor halves, so a getter and setter that share a DispId form one property. No state is kept
 * on the managed side.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Altevan.IOLib
{
	/// <summary>
	/// Coclass for interface IIOFile
	/// </summary>
	[TypeLibType(2)]
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("55BB4041-A8D1-11CF-9EC7-444553540000")]
    public class IOFileClass : IIOFile, IOFile
	{
		// Methods
		[DispId(1), TypeLibFunc(1)]
        public extern virtual void GetCPPObject(out int ppObject);


		// Properties
		[SpecialName]
		[DispId(1006)]
        public extern virtual short get_PixelType([In] int band);
        /// <summary>
        /// This getter and set_value share DispId 1007, so together they form one indexed property
        /// keyed by the query string. Values cross as VARIANTs and arrive as boxed objects.
        /// </summary>
        [SpecialName]
        [DispId(1007)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public extern virtual object get_value([MarshalAs(UnmanagedType.BStr), In] string query);
        [SpecialName]
        [DispId(1007)]
        public extern virtual void set_value([MarshalAs(UnmanagedType.BStr), In] string query, [MarshalAs(UnmanagedType.Struct), In] object result);
	}

	/// <summary>
	/// Coclass for interface IIOFileType
	/// </summary>
	[TypeLibType(2)]
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("59B23FE3-A814-11CF-9EC7-444553540000")]
    public class IOFileTypeClass : IIOFileType, IOFileType
	{
		// Methods
		[DispId(1), TypeLibFunc(1)]
        public extern virtual void GetCPPObject(out int ppObject);
        /// <summary>
        /// These getters are parameterized properties: the string or compression code is passed to
        /// the getter as an argument instead of being set first.
        /// </summary>
        [SpecialName]
        [DispId(1006)]
        public extern virtual bool get_CanWrite([In, MarshalAs(UnmanagedType.BStr)] string type);
        [SpecialName]
        [DispId(1007)]
        public extern virtual bool get_MatchesExtension([In, MarshalAs(UnmanagedType.BStr)] string Extension);
        [SpecialName]
        [DispId(1009)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public extern virtual string get_CompressionTypeDescription([In] short CompressionType);
        /// <summary>
        /// The maximum and minimum are looked up per compression code, so the same short value is
        /// passed to both to get the range of one compression type.
        /// </summary>
        [SpecialName]
        [DispId(1010)]
        public extern virtual int get_CompressionMaximum([In] short CompressionType);
        [SpecialName]
        [DispId(1011)]
        public extern virtual int get_CompressionMinimum([In] short CompressionType);
	}

	/// <summary>
	/// Coclass for interface IIOFileTypes
	/// </summary>
	[TypeLibType(2)]
    [ComImport()]
    [Guid("59B23FE1-A814-11CF-9EC7-444553540000")]
    [ClassInterface(ClassInterfaceType.None)]
    public class IOFileTypesClass : IIOFileTypes, IOFileTypes, System.Collections.IEnumerable
	{
		// Methods
		[DispId(1), TypeLibFunc(1)]
        public extern virtual void GetCPPObject(out int ppObject);
        /// <summary>
        /// DispId -4 is the standard COM new-enumerator member. The custom marshaler wraps the
        /// returned IEnumVARIANT as an IEnumerator, which lets foreach walk the collection through
        /// the IEnumerable implementation.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalCookie="", MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public extern virtual System.Collections.IEnumerator GetEnumerator();
        [DispId(1003)]
        public extern virtual void NeedToRead([In, MarshalAs(UnmanagedType.BStr)] string type);
        [DispId(1004)]
        public extern virtual void NeedToWrite([In, MarshalAs(UnmanagedType.BStr)] string type);
		

		// Properties
		[SpecialName]
		[DispId(1006)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public extern virtual object get_Item([In] int index);
        
		/// <summary>
		/// The type argument is marshaled as an IDispatch pointer, so a managed object passed here
		/// reaches the COM side through a COM-callable wrapper.
		/// </summary>
		[DispId(1007)]
        public extern virtual int Add([In, MarshalAs(UnmanagedType.IDispatch)] object type);
        
		[DispId(1008)]
        public extern virtual void RemoveAll();
        
		[DispId(1009)]
        public extern virtual void Remove([In] int index);
		
		/// <summary>
		/// DispId 0 makes this getter the collection's default member. Late-bound clients reach it
		/// when they index the object without naming a property. Like get_Item, it reads by index.
		/// </summary>
		[SpecialName]
		[DispId(0)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public extern virtual object get__Item([In] int index);
	}

	/// <summary>
	/// Coclass for interface IIOHistogram
	/// </summary>
	[TypeLibType(2)]
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("C9D1B281-D58A-11CF-9EC8-444553540000")]
    public class IOHistogramClass : IIOHistogram, IOHistogram
	{
		// Methods
		[DispId(1), TypeLibFunc(1)]
        public extern virtual void GetCPPObject(out int ppObject);
        /// <summary>
        /// The image is passed as IDispatch. The bool result comes straight from the COM object,
        /// which does all the counting.
        /// </summary>
        [DispId(1008)]
        public extern virtual bool SetCounts([In, MarshalAs(UnmanagedType.IDispatch)] object Image);
        [DispId(1009)]
        public extern virtual bool AddCounts([In, MarshalAs(UnmanagedType.IDispatch)] object Image);
        [DispId(1010)]
        public extern virtual void ZeroCounts();
        [DispId(1012)]
        public extern virtual bool SetCountsWithinROI([In, MarshalAs(UnmanagedType.IDispatch)] object Image);
        [DispId(1013)]
        public extern virtual bool AddCountsWithinROI([In, MarshalAs(UnmanagedType.IDispatch)] object Image);
        /// <summary>
        /// The counts argument is marshaled as a VARIANT, so an array passed here crosses as a
        /// SAFEARRAY inside it.
        /// </summary>
        [DispId(1014)]
        public extern virtual bool GetCounts([In, MarshalAs(UnmanagedType.Struct)] object counts);
		
		// Properties
		[SpecialName]
		[DispId(0)]
		public extern virtual int get__Count([In] int index);
		/// <summary>
		/// This setter and get__Count share DispId 0, which makes _Count the histogram's default
		/// indexed property, read and written per index.
		/// </summary>
		[SpecialName]
		[DispId(0)]
		public extern virtual void set__Count([In] int index, [In] int result);
	}

}
