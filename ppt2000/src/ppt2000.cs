/*
 * Declares managed views of COM interfaces so that .NET code can read and set header and footer
 * items, hyperlinks, line formatting, link sources and markers on objects owned by a COM server.
 * Each interface is marked ComImport with a fixed GUID, and every member is an InternalCall stub,
 * so the runtime forwards each call to the underlying COM object instead of running managed code.
 * Strings cross the boundary as BSTRs, and parents come back through IDispatch as plain objects.
 * Application and HeaderFooter values come back as typed interfaces that can be navigated further.
 * HeadersFooters hands out HeaderFooter instances, and Hyperlinks hands out Hyperlink instances by
 * index or through enumeration.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ppt2000
{
	/// <summary>
	/// With no InterfaceType attribute the interface is treated as dual, so the runtime calls
	/// members through vtable slots in declaration order. The member order here has to match the
	/// COM type, and reordering or removing members sends calls to the wrong method.
	/// </summary>
	[TypeLibType(((short)4288))]
	[Guid("9149349C-5A91-11CF-8700-00AA0060263B")]
	[ComImport]
	public interface HeaderFooter
	{
		/// <summary>
		/// Returned as a typed interface pointer, so the result can be used as Application without
		/// a cast.
		/// </summary>
		[DispId(2001)]
		Application Application
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(2001)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(2002)]
		object Parent
		{
			// The parent's type is not fixed here, so it is marshaled through IDispatch and
			// surfaces as object; callers cast it or use late binding.
			[return: MarshalAs(UnmanagedType.IDispatch)]			[DispId(2002)]			[MethodImpl(MethodImplOptions.InternalCall)]			get;
		}

		/// <summary>
		/// Read and written as the tri-state enum from the office2000 namespace rather than as
		/// bool.
		/// </summary>
		[DispId(2003)]
		office2000.MsoTriState Visible
		{
			[DispId(2003)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(2003)]
			[param: In]
			set;
		}

		/// <summary>
		/// Text is converted between managed strings and BSTRs in both directions; the In attribute
		/// on the setter means the value is only passed to the COM object, not copied back.
		/// </summary>
		[DispId(2004)]
		string Text
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(2004)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(2004)]
			[param: MarshalAs(UnmanagedType.BStr)]
			[param: In]
			set;
		}

		[DispId(2005)]
		office2000.MsoTriState UseFormat
		{
			[DispId(2005)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(2005)]
			[param: In]
			set;
		}

		/// <summary>
		/// Format is typed with the local PpDateTimeFormat enum, unlike Visible and UseFormat,
		/// which use the office2000 tri-state.
		/// </summary>
		[DispId(2006)]
		PpDateTimeFormat Format
		{
			[DispId(2006)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(2006)]
			[param: In]
			set;
		}
	}

	/// <summary>
	/// Groups the header and footer slots: each getter below returns its own HeaderFooter, through
	/// which that slot is read and changed.
	/// </summary>
	[ComImport]
	[TypeLibType(((short)4288))]
	[Guid("91493474-5A91-11CF-8700-00AA0060263B")]
	public interface HeadersFooters
	{
		[DispId(2001)]
		Application Application
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(2001)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(2002)]
		object Parent
		{
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[DispId(2002)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(2003)]
		HeaderFooter DateAndTime
		{
			[return: MarshalAs(UnmanagedType.Interface)]			[DispId(2003)]			[MethodImpl(MethodImplOptions.InternalCall)]			get;
		}

		[DispId(2004)]
		HeaderFooter SlideNumber
		{
			[return: MarshalAs(UnmanagedType.Interface)]			[DispId(2004)]			[MethodImpl(MethodImplOptions.InternalCall)]			get;
		}

		[DispId(2005)]
		HeaderFooter Header
		{
			[return: MarshalAs(UnmanagedType.Interface)]			[DispId(2005)]			[MethodImpl(MethodImplOptions.InternalCall)]			get;
		}

		[DispId(2006)]
		HeaderFooter Footer
		{
			[return: MarshalAs(UnmanagedType.Interface)]			[DispId(2006)]			[MethodImpl(MethodImplOptions.InternalCall)]			get;
		}

		/// <summary>
		/// A single tri-state setting on the group itself rather than on any one HeaderFooter.
		/// </summary>
		[DispId(2007)]
		office2000.MsoTriState DisplayOnTitleSlide
		{
			[DispId(2007)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(2007)]
			[param: In]
			set;
		}

		/// <summary>
		/// Clear takes no arguments and returns nothing, so a failure reported by the COM object
		/// surfaces as an exception rather than as a result code.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2008)]
		void Clear();
	}

	/// <summary>
	/// Wraps one hyperlink; instances are reached through Hyperlinks.Item or its enumerator.
	/// </summary>
	[Guid("91493465-5A91-11CF-8700-00AA0060263B")]
	[TypeLibType(((short)4288))]
	[ComImport]
	public interface Hyperlink
	{
		[DispId(2001)]
		Application Application
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(2001)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(2002)]
		object Parent
		{
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[DispId(2002)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(2003)]
		office2000.MsoHyperlinkType Type
		{
			[DispId(2003)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// Address and SubAddress are separate BSTR properties, each read and written on its own.
		/// </summary>
		[DispId(2004)]
		string Address
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(2004)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(2004)]
			[param: MarshalAs(UnmanagedType.BStr)]
			[param: In]
			set;
		}

		[DispId(2005)]
		string SubAddress
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(2005)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(2005)]
			[param: MarshalAs(UnmanagedType.BStr)]
			[param: In]
			set;
		}

		[DispId(2006)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void AddToFavorites();
		
		[DispId(2007)]
		string EmailSubject
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(2007)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(2007)]
			[param: MarshalAs(UnmanagedType.BStr)]
			[param: In]
			set;
		}

		[DispId(2008)]
		string ScreenTip
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(2008)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(2008)]
			[param: MarshalAs(UnmanagedType.BStr)]
			[param: In]
			set;
		}

		[DispId(2009)]
		string TextToDisplay
		{
			[return: MarshalAs(UnmanagedType.BStr)]			[DispId(2009)]			[MethodImpl(MethodImplOptions.InternalCall)]			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(2009)]
			[param: MarshalAs(UnmanagedType.BStr)]
			[param: In]
			set;
		}

		[DispId(2010)]
		office2000.MsoTriState ShowandReturn
		{
			[DispId(2010)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(2010)]
			[param: In]
			set;
		}

		/// <summary>
		/// Follow, AddToFavorites and Delete take no arguments and return nothing, so their effects
		/// happen entirely inside the COM object.
		/// </summary>
		[DispId(2011)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Follow();
		
		/// <summary>
		/// All three arguments are inputs only: FileName goes across as a BSTR, and EditNow and
		/// Overwrite go across as office2000 tri-state values.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2012)]
		void CreateNewDocument([In] [MarshalAs(UnmanagedType.BStr)] string FileName, [In] office2000.MsoTriState EditNow, [In] office2000.MsoTriState Overwrite);
		
		[DispId(2013)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Delete();
	}

	/// <summary>
	/// A ComImport interface does not carry its base interface's members into its own vtable, so
	/// the members of Collection are declared again here with new to fill the leading slots.
	/// DefaultMember names Item so that languages which honor it resolve default access to Item.
	/// </summary>
	[TypeLibType(((short)4288))]
	[Guid("91493464-5A91-11CF-8700-00AA0060263B")]
	[DefaultMember("Item")]
	[ComImport]
	public interface Hyperlinks : Collection
	{
		/// <summary>
		/// DispId -4 is the standard COM enumerator id. The custom marshaler turns the returned COM
		/// enumerator of VARIANTs into a System.Collections.IEnumerator, which lets foreach walk
		/// the Hyperlink items.
		/// </summary>
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc((short)1)]
		new System.Collections.IEnumerator GetEnumerator();
		
		/// <summary>
		/// Returns its result as a VARIANT, which the Struct setting marshals to object, unlike
		/// Item, which returns a typed Hyperlink.
		/// </summary>
		[TypeLibFunc((short)1)]
		[DispId(10)]
		[return: MarshalAs(UnmanagedType.Struct)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		new object _Index([In] int index);
		
		/// <summary>
		/// Count is read-only; together with Item it lets callers loop by index.
		/// </summary>
		[DispId(11)]
		new int Count
		{
			[DispId(11)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(2001)]
		new Application Application
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(2001)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(2002)]
		new object Parent
		{
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[DispId(2002)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// DispId 0 marks Item as the default member for late-bound callers, matching the
		/// DefaultMember attribute on the interface; the result arrives as a typed Hyperlink.
		/// </summary>
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		new Hyperlink Item([In] int index);
	}

	/// <summary>
	/// Line formatting for a shape as separate get and set pairs: colors, an arrowhead at each end,
	/// dash, pattern, style, transparency, visibility and weight.
	/// </summary>
	[Guid("9149347F-5A91-11CF-8700-00AA0060263B")]
	[TypeLibType(((short)4288))]
	[ComImport]
	public interface LineFormat
	{
		/// <summary>
		/// Unlike most of the other interfaces here, Application is typed as object through
		/// IDispatch, so callers must cast it before using it as Application.
		/// </summary>
		[DispId(2001)]
		object Application
		{
			[return: MarshalAs(UnmanagedType.IDispatch)]			[DispId(2001)]			[MethodImpl(MethodImplOptions.InternalCall)]			get;
		}

		[DispId(2002)]
		int Creator
		{
			[DispId(2002)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1)]
		object Parent
		{
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[DispId(1)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// BackColor and ForeColor return ColorFormat interfaces and also accept one in the setter,
		/// marshaled as an interface pointer in each direction.
		/// </summary>
		[DispId(100)]
		ColorFormat BackColor
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(100)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(100)]
			[param: MarshalAs(UnmanagedType.Interface)]
			[param: In]
			set;
		}

		/// <summary>
		/// The Begin and End arrowhead settings come as matching length, style and width triples,
		/// one set for each end of the line.
		/// </summary>
		[DispId(101)]
		office2000.MsoArrowheadLength BeginArrowheadLength
		{
			[DispId(101)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(101)]
			[param: In]
			set;
		}

		[DispId(102)]
		office2000.MsoArrowheadStyle BeginArrowheadStyle
		{
			[DispId(102)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(102)]
			[param: In]
			set;
		}

		[DispId(103)]
		office2000.MsoArrowheadWidth BeginArrowheadWidth
		{
			[DispId(103)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(103)]
			[param: In]
			set;
		}

		[DispId(104)]
		office2000.MsoLineDashStyle DashStyle
		{
			[DispId(104)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(104)]
			[param: In]
			set;
		}

		[DispId(105)]
		office2000.MsoArrowheadLength EndArrowheadLength
		{
			[DispId(105)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(105)]
			[param: In]
			set;
		}

		[DispId(106)]
		office2000.MsoArrowheadStyle EndArrowheadStyle
		{
			[DispId(106)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(106)]
			[param: In]
			set;
		}

		[DispId(107)]
		office2000.MsoArrowheadWidth EndArrowheadWidth
		{
			[DispId(107)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(107)]
			[param: In]
			set;
		}

		[DispId(108)]
		ColorFormat ForeColor
		{
			[return: MarshalAs(UnmanagedType.Interface)]			[DispId(108)]			[MethodImpl(MethodImplOptions.InternalCall)]			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(108)]
			[param: MarshalAs(UnmanagedType.Interface)]
			[param: In]
			set;
		}

		[DispId(109)]
		office2000.MsoPatternType Pattern
		{
			[DispId(109)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(109)]
			[param: In]
			set;
		}

		[DispId(110)]
		office2000.MsoLineStyle Style
		{
			[DispId(110)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(110)]
			[param: In]
			set;
		}

		/// <summary>
		/// Transparency and Weight are floats passed by value; this declaration sets no range on
		/// either value.
		/// </summary>
		[DispId(111)]
		float Transparency
		{
			[DispId(111)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(111)]
			[param: In]
			set;
		}

		[DispId(112)]
		office2000.MsoTriState Visible
		{
			[DispId(112)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(112)]
			[param: In]
			set;
		}

		[DispId(113)]
		float Weight
		{
			[DispId(113)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(113)]
			[param: In]
			set;
		}
	}

	/// <summary>
	/// SourceFullName is a read-write BSTR, AutoUpdate uses the local PpUpdateOption enum, and
	/// Update is a call with no arguments.
	/// </summary>
	[Guid("91493489-5A91-11CF-8700-00AA0060263B")]
	[TypeLibType(((short)4288))]
	[ComImport]
	public interface LinkFormat
	{
		[DispId(2001)]
		Application Application
		{
			[return: MarshalAs(UnmanagedType.Interface)]			[DispId(2001)]			[MethodImpl(MethodImplOptions.InternalCall)]			get;
		}

		[DispId(2002)]
		object Parent
		{
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[DispId(2002)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(2003)]
		string SourceFullName
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(2003)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(2003)]
			[param: MarshalAs(UnmanagedType.BStr)]
			[param: In]
			set;
		}

		[DispId(2004)]
		PpUpdateOption AutoUpdate
		{
			[DispId(2004)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(2004)]
			[param: In]
			set;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2005)]
		void Update();
	}

	/// <summary>
	/// Its TypeLibType value differs from the other interfaces in this namespace, but its members
	/// still bind by vtable order like the rest.
	/// </summary>
	[ComImport]
	[Guid("914934D1-5A91-11CF-8700-00AA0060263B")]
	[TypeLibType(((short)4304))]
	public interface Marker
	{
		[DispId(2001)]
		PpMarkerType MarkerType
		{
			[DispId(2001)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(2001)]
			[param: In]
			set;
		}

		/// <summary>
		/// Time comes back as an int and has no setter, while MarkerType can be both read and set.
		/// </summary>
		[DispId(2002)]
		int Time
		{
			[DispId(2002)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
	}
}
