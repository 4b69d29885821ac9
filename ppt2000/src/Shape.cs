/*
 * Declares a COM interop view of a slide shape, so managed code can read and change the shape's
 * geometry, formatting and content by calling into the host application's object. No member has a
 * managed body. The runtime forwards each call to the COM object and converts the data on the way:
 * strings cross as BSTRs, enumerations as integers, and sub-objects as interface pointers wrapped
 * in the other declared interfaces, such as ShapeRange or TextFrame. No interface type is given,
 * so the runtime treats the interface as dual and calls its members through vtable slots in
 * declaration order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace ppt2000 {

    /// <summary>
    /// The Guid is the interface identifier the runtime uses when it asks the COM object for this
    /// interface, so it has to match the type library entry. ComImport marks the interface as
    /// defined outside managed code.
    /// </summary>
    [ComImport, TypeLibType((short)0x10C0), Guid("91493479-5A91-11CF-8700-00AA0060263B")]
    public interface Shape
    {
        /// <summary>
        /// Application and Parent come back as bare IDispatch pointers wrapped in object, so
        /// callers reach their members only through late binding or a cast to a known interface.
        /// </summary>
        [DispId(2001)]
        object Application { [return: MarshalAs(UnmanagedType.IDispatch)] [MethodImpl(MethodImplOptions.InternalCall), DispId(2001)] get; }
        [DispId(2002)]
        int Creator { [MethodImpl(MethodImplOptions.InternalCall), DispId(2002)] get; }
        [DispId(1)]
        object Parent { [return: MarshalAs(UnmanagedType.IDispatch)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; }
        /// <summary>
        /// Declaration order matters here. Under the default dual interface type, each member is
        /// called through the vtable slot that matches its position. Inserting, removing or
        /// reordering members would send calls to the wrong native method, even though the DispIds
        /// stay the same.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        void Apply();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        void Delete();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        void Flip([In] office2000.MsoFlipCmd FlipCmd);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
        void IncrementLeft([In] float Increment);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
        void IncrementRotation([In] float Increment);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(16)]
        void IncrementTop([In] float Increment);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(17)]
        void PickUp();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(18)]
        void RerouteConnections();

        /// <summary>
        /// fScale is optional. C# writes default parameter values into each call site, so callers
        /// that omit it pass the top-left value, and a changed default here only reaches code that
        /// is recompiled against it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(19)]
        void ScaleHeight([In] float Factor, [In] office2000.MsoTriState RelativeToOriginalSize, [In] office2000.MsoScaleFrom fScale = office2000.MsoScaleFrom.msoScaleFromTopLeft);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(20)]
        void ScaleWidth([In] float Factor, [In] office2000.MsoTriState RelativeToOriginalSize, [In] office2000.MsoScaleFrom fScale = office2000.MsoScaleFrom.msoScaleFromTopLeft);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(22)]
        void SetShapesDefaultProperties();

        /// <summary>
        /// The returned COM pointer is wrapped in a runtime callable wrapper typed as ShapeRange.
        /// The wrapper is obtained by querying the object for that interface's identifier.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(23)]
        ShapeRange Ungroup();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(24)]
        void ZOrder([In] office2000.MsoZOrderCmd ZOrderCmd);

        [DispId(100)]
        Adjustments Adjustments { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(100)] get; }

        /// <summary>
        /// For read-write properties the getter is declared before the setter. Each accessor takes
        /// its own vtable slot in that order, while both share the same DispId.
        /// </summary>
        [DispId(101)]
        office2000.MsoAutoShapeType AutoShapeType { [MethodImpl(MethodImplOptions.InternalCall), DispId(101)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(101)] [param: In] set; }

        [DispId(102)]
        office2000.MsoBlackWhiteMode BlackWhiteMode { [MethodImpl(MethodImplOptions.InternalCall), DispId(102)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(102)] [param: In] set; }

        [DispId(103)]
        CalloutFormat Callout { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(103)] get; }

        [DispId(104)]
        int ConnectionSiteCount { [MethodImpl(MethodImplOptions.InternalCall), DispId(104)] get; }

        /// <summary>
        /// Connector reports an MsoTriState rather than a bool, so compare it against specific
        /// enumeration members instead of treating it as a true/false flag.
        /// </summary>
        [DispId(105)]
        office2000.MsoTriState Connector { [MethodImpl(MethodImplOptions.InternalCall), DispId(105)] get; }

        [DispId(106)]
        ConnectorFormat ConnectorFormat { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(106)] get; }

        [DispId(107)]
        FillFormat Fill { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(107)] get; }

        [DispId(108)]
        GroupShapes GroupItems { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(108)] get; }

        [DispId(109)]
        float Height { [MethodImpl(MethodImplOptions.InternalCall), DispId(109)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(109)] [param: In] set; }

        [DispId(110)]
        office2000.MsoTriState HorizontalFlip { [MethodImpl(MethodImplOptions.InternalCall), DispId(110)] get; }

        [DispId(111)]
        float Left { [MethodImpl(MethodImplOptions.InternalCall), DispId(111)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(111)] [param: In] set; }

        [DispId(112)]
        LineFormat Line { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(112)] get; }

        [DispId(113)]
        office2000.MsoTriState LockAspectRatio { [MethodImpl(MethodImplOptions.InternalCall), DispId(113)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(113)] [param: In] set; }

        /// <summary>
        /// The name crosses as a BSTR in both directions. The runtime builds the BSTR for the
        /// setter, and for the getter it copies the returned BSTR into a managed string and frees
        /// the native one.
        /// </summary>
        [DispId(115)]
        string Name { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(115)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(115)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(116)]
        ShapeNodes Nodes { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(116)] get; }

        [DispId(117)]
        float Rotation { [MethodImpl(MethodImplOptions.InternalCall), DispId(117)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(117)] [param: In] set; }

        [DispId(118)]
        PictureFormat PictureFormat { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(118)] get; }

        [DispId(119)]
        ShadowFormat Shadow { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(119)] get; }

        [DispId(120)]
        TextEffectFormat TextEffect { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(120)] get; }

        [DispId(121)]
        TextFrame TextFrame { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(121)] get; }

        [DispId(122)]
        ThreeDFormat ThreeD { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(122)] get; }

        [DispId(123)]
        float Top { [MethodImpl(MethodImplOptions.InternalCall), DispId(123)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(123)] [param: In] set; }

        [DispId(124)]
        office2000.MsoShapeType Type { [MethodImpl(MethodImplOptions.InternalCall), DispId(124)] get; }

        [DispId(125)]
        office2000.MsoTriState VerticalFlip { [MethodImpl(MethodImplOptions.InternalCall), DispId(125)] get; }

        /// <summary>
        /// Vertices is marshalled as a VARIANT and unboxed into whatever managed object its content
        /// maps to. Callers must check or cast the result themselves rather than rely on a fixed
        /// type.
        /// </summary>
        [DispId(126)]
        object Vertices { [return: MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.InternalCall), DispId(126)] get; }

        [DispId(127)]
        office2000.MsoTriState Visible { [MethodImpl(MethodImplOptions.InternalCall), DispId(127)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(127)] [param: In] set; }

        [DispId(128)]
        float Width { [MethodImpl(MethodImplOptions.InternalCall), DispId(128)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(128)] [param: In] set; }

        [DispId(129)]
        int ZOrderPosition { [MethodImpl(MethodImplOptions.InternalCall), DispId(129)] get; }

        [DispId(2003)]
        OLEFormat OLEFormat { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(2003)] get; }

        [DispId(2004)]
        LinkFormat LinkFormat { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(2004)] get; }

        [DispId(2005)]
        PlaceholderFormat PlaceholderFormat { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(2005)] get; }

        [DispId(2006)]
        AnimationSettings AnimationSettings { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(2006)] get; }

        [DispId(2007)]
        ActionSettings ActionSettings { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(2007)] get; }

        [DispId(2008)]
        Tags Tags { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(2008)] get; }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(2009)]
        void Cut();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(2010)]
        void Copy();

        /// <summary>
        /// Replace defaults to msoTrue at the call site, so Select() with no argument passes that
        /// value to the host.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2011)]
        void Select([In] office2000.MsoTriState Replace = office2000.MsoTriState.msoTrue);

        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2012)]
        ShapeRange Duplicate();

        [DispId(2013)]
        PpMediaType MediaType { [MethodImpl(MethodImplOptions.InternalCall), DispId(2013)] get; }

        [DispId(2014)]
        office2000.MsoTriState HasTextFrame { [MethodImpl(MethodImplOptions.InternalCall), DispId(2014)] get; }

        [DispId(2015)]
        SoundFormat SoundFormat { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short)0x0040), DispId(2015)] get; }

        [DispId(130)]
        office2000.Script Script { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(130)] get; }

        [DispId(131)]
        string AlternativeText { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(131)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(131)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(2016)]
        office2000.MsoTriState HasTable { [MethodImpl(MethodImplOptions.InternalCall), DispId(2016)] get; }

        [DispId(2017)]
        Table Table { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(2017)] get; }

        /// <summary>
        /// PathName is passed as a BSTR. When omitted, ScaleWidth and ScaleHeight default to zero
        /// and ExportMode to ppRelativeToSlide, and these values are filled in at each compiled
        /// call site.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short)0x0040), DispId(2018)]
        void Export([In, MarshalAs(UnmanagedType.BStr)] string PathName, [In] PpShapeFormat Filter, [In] int ScaleWidth = 0, [In] int ScaleHeight = 0, [In] PpExportMode ExportMode = PpExportMode.ppRelativeToSlide);

    }
}
