/*
 * Wraps a COM collection of strings so .NET code can read, add, insert, delete, count and
 * enumerate its entries through interop. Item, at dispatch ID 0, is the default member that
 * DefaultMember names.
 */
namespace ppt2000
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
    using office2000;

	/// <summary>
	///		Interface PPStrings.
	/// </summary>
	[ComImport]
	[Guid("914934A9-5A91-11CF-8700-00AA0060263B")]
	[TypeLibType(4304)]
    [DefaultMember("Item")]
    public interface PPStrings : Collection
	{
		#region Methods

		#region Item

		/// <summary>
		/// Restricted index accessor that returns the entry as a VARIANT boxed into object,
		/// alongside the BSTR-typed Item.
		/// </summary>
		[TypeLibFunc(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(10)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object _Index([In] int index);
		#endregion Item

		#region Add

		/// <summary>
		/// Add both takes and returns a BSTR string.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(2001)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string Add([In, MarshalAs(UnmanagedType.BStr)] string String);
		#endregion Add

		#region Insert

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(2002)]
		void Insert([In,MarshalAs(UnmanagedType.BStr)] string String, [In] int Position);
		#endregion Insert

		#region Delete

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(2003)]
		void Delete([In] int index);

		#endregion Delete
		
		#endregion Methods
		#region Properties
		
		#region Item

		[DispId(0)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string Item([In] int index);
		#endregion Item

		#region GetEnumerator

		/// <summary>
		/// Dispatch ID -4 is the standard enumerator ID. The custom marshaler turns the returned
		/// IEnumVARIANT into an IEnumerator, so foreach works.
		/// </summary>
		[TypeLibFunc(1)]
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();
		#endregion GetEnumerator

		#region Count

		/// <summary>
		/// Count is redeclared with new so it takes Collection's place in this interface's vtable.
		/// Each read goes to the COM object.
		/// </summary>
		[DispId(11)]
		new int Count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(11)] get; }
		#endregion Count
		#endregion Properties
	}
}
