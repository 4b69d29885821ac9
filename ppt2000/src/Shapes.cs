/*
 * Declares the managed view of a COM dual interface for a collection of shapes, so .NET code can
 * count, index, enumerate and create shapes through the runtime's COM interop layer. Every member
 * is a bodiless declaration bound to a dispatch ID, and each call is passed by the interop
 * marshaler to the COM object, which does the work. The creation methods return the new Shape,
 * Range and Paste return a ShapeRange, and BuildFreeform returns a FreeformBuilder. Enum parameter
 * types come from office2000.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Reflection;
using System.Collections;
using office2000;

namespace ppt2000
{
    /// <summary>
    /// ComImport with this Guid means the runtime never builds this type itself; it gets it by
    /// querying a COM object for this interface ID, so the Guid must not change. For an imported
    /// interface, member declaration order maps to vtable slots, so reordering members here would
    /// make vtable calls reach the wrong methods.
    /// </summary>
    [ComImport]
    [Guid("91493475-5A91-11CF-8700-00AA0060263B")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [DefaultMember("Item")]
    public interface Shapes : IEnumerable
    {
        /// <summary>
        /// Marshaled as IDispatch, so callers get a late-bound object they must cast before typed
        /// use; Parent below works the same way.
        /// </summary>
        [DispId(2001)]
        object Application
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2001)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(2002)]
        int Creator
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2002)]
            get;
        }

        [DispId(1)]
        object Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Read from the COM object on every access rather than cached, so it reflects shapes added
        /// or removed through the methods below.
        /// </summary>
        [DispId(2)]
        int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            get;
        }

        /// <summary>
        /// Dispatch ID 0 matches the DefaultMember attribute above. The index is marshaled as a
        /// VARIANT, so any object convertible to a VARIANT can be passed, and the COM side decides
        /// which values it accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Shape Item([In, MarshalAs(UnmanagedType.Struct)] object index);

        /// <summary>
        /// Dispatch ID -4 is the standard enumerator ID; the custom marshaler wraps the COM
        /// enumerator as an IEnumerator, which is what lets foreach walk the collection through
        /// IEnumerable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();

        /// <summary>
        /// Takes a bounding box of Left, Top, Width and Height as floats; this and each other Add
        /// method return the created Shape as an interface pointer.
        /// </summary>
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Shape AddCallout([In] MsoCalloutType Type, [In] float Left, [In] float Top, [In] float Width, [In] float Height);

        /// <summary>
        /// Takes begin and end coordinates instead of a bounding box, as AddLine does.
        /// </summary>
        [DispId(11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Shape AddConnector([In] MsoConnectorType Type, [In] float BeginX, [In] float BeginY, [In] float EndX, [In] float EndY);

        /// <summary>
        /// The points object is sent as a VARIANT with no check on the managed side, so a malformed
        /// array is only seen by the COM call; AddPolyline takes its points the same way.
        /// </summary>
        [DispId(12)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Shape AddCurve([In, MarshalAs(UnmanagedType.Struct)] object SafeArrayOfPoints);

        [DispId(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Shape AddLabel([In] MsoTextOrientation Orientation, [In] float Left, [In] float Top, [In] float Width, [In] float Height);

        [DispId(14)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Shape AddLine([In] float BeginX, [In] float BeginY, [In] float EndX, [In] float EndY);

        /// <summary>
        /// FileName, both tristate flags, Left and Top are required; Width and Height send -1 each
        /// when omitted.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        Shape AddPicture([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] MsoTriState LinkToFile, [In] MsoTriState SaveWithDocument, [In] float Left, [In] float Top, [In, Optional, DefaultParameterValue(-1f)] float Width, [In, Optional, DefaultParameterValue(-1f)] float Height);

        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        Shape AddPolyline([In, MarshalAs(UnmanagedType.Struct)] object SafeArrayOfPoints);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(17)]
        Shape AddShape([In] MsoAutoShapeType Type, [In] float Left, [In] float Top, [In] float Width, [In] float Height);

        /// <summary>
        /// Text and FontName go as BSTRs, and only Left and Top are given, with no width or height.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(18)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Shape AddTextEffect([In] MsoPresetTextEffect PresetTextEffect, [In, MarshalAs(UnmanagedType.BStr)] string Text, [In, MarshalAs(UnmanagedType.BStr)] string FontName, [In] float FontSize, [In] MsoTriState FontBold, [In] MsoTriState FontItalic, [In] float Left, [In] float Top);

        [DispId(19)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Shape AddTextbox([In] MsoTextOrientation Orientation, [In] float Left, [In] float Top, [In] float Width, [In] float Height);

        /// <summary>
        /// Returns a FreeformBuilder started at (X1, Y1) rather than a Shape.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(20)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        FreeformBuilder BuildFreeform([In] MsoEditingType EditingType, [In] float X1, [In] float Y1);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(22)]
        void SelectAll();

        /// <summary>
        /// The optional index is sent as a VARIANT, and the result is a ShapeRange rather than a
        /// single Shape.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2003)]
        ShapeRange Range([In, Optional, MarshalAs(UnmanagedType.Struct)] object index);

        /// <summary>
        /// A tristate value rather than a bool, so callers compare against MsoTriState members.
        /// </summary>
        [DispId(2004)]
        MsoTriState HasTitle
        {
            [DispId(2004)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2005)]
        Shape AddTitle();

        [DispId(2006)]
        Shape Title
        {
            [DispId(2006)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(2007)]
        Placeholders Placeholders
        {
            [DispId(2007)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// All eleven parameters are optional: omitted ones send 0 for Left, Top and IconIndex, -1
        /// for Width and Height, empty strings for ClassName, FileName, IconFileName and IconLabel,
        /// and msoFalse for DisplayAsIcon and Link.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(2008)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Shape AddOLEObject([In, Optional, DefaultParameterValue(0f)] float Left, [In, Optional, DefaultParameterValue(0f)] float Top, [In, Optional, DefaultParameterValue(-1f)] float Width, [In, Optional, DefaultParameterValue(-1f)] float Height, [In, Optional, DefaultParameterValue("")][MarshalAs(UnmanagedType.BStr)] string ClassName, [In, Optional, DefaultParameterValue("")][MarshalAs(UnmanagedType.BStr)] string FileName, [In, Optional, DefaultParameterValue(MsoTriState.msoFalse)] MsoTriState DisplayAsIcon, [In, Optional, DefaultParameterValue("")][MarshalAs(UnmanagedType.BStr)] string IconFileName, [In, Optional, DefaultParameterValue(0)] int IconIndex, [In, Optional, DefaultParameterValue("")][MarshalAs(UnmanagedType.BStr)] string IconLabel, [In, Optional, DefaultParameterValue(MsoTriState.msoFalse)] MsoTriState Link);

        /// <summary>
        /// Each box parameter is optional; omitted ones send 1.25 for Left and Top and 145.25 for
        /// Width and Height.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(2009)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Shape AddComment([In, Optional, DefaultParameterValue(1.25f)] float Left, [In, Optional, DefaultParameterValue(1.25f)] float Top, [In, Optional, DefaultParameterValue(145.25f)] float Width, [In, Optional, DefaultParameterValue(145.25f)] float Height);

        /// <summary>
        /// Type is required; each box parameter sends -1 when omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2010)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Shape AddPlaceholder([In] PpPlaceholderType Type, [In, Optional, DefaultParameterValue(-1f)] float Left, [In, Optional, DefaultParameterValue(-1f)] float Top, [In, Optional, DefaultParameterValue(-1f)] float Width, [In, Optional, DefaultParameterValue(-1f)] float Height);

        /// <summary>
        /// FileName is required; omitted Left and Top send 0, omitted Width and Height send -1.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2011)]
        Shape AddMediaObject([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In, Optional, DefaultParameterValue(0f)] float Left, [In, Optional, DefaultParameterValue(0f)] float Top, [In, Optional, DefaultParameterValue(-1f)] float Width, [In, Optional, DefaultParameterValue(-1f)] float Height);

        /// <summary>
        /// Takes no arguments and returns a ShapeRange rather than a single Shape.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2012)]
        ShapeRange Paste();

        /// <summary>
        /// NumRows and NumColumns are required ints; each box parameter sends -1 when omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(2013)]
        Shape AddTable([In] int NumRows, [In] int NumColumns, [In, Optional, DefaultParameterValue(-1f)] float Left, [In, Optional, DefaultParameterValue(-1f)] float Top, [In, Optional, DefaultParameterValue(-1f)] float Width, [In, Optional, DefaultParameterValue(-1f)] float Height);
    }
}
