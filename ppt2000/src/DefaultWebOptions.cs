/*
 * Declares the COM interface that holds the default settings for saving presentations as web
 * pages. These cover navigation, frame colors, graphic resizing, slide animation, folder layout,
 * file naming, VML and PNG use, screen size, encoding, link updates and fonts. Most members are
 * read-write properties with DispIds numbered consecutively from 2001 to 2015, while Fonts and
 * FolderSuffix are read-only. Each accessor forwards to the COM object through interop, so the
 * declaration order must match the vtable.
 */
namespace ppt2000;

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ppt2000;

[
    ComImport,
    Guid("914934CD-5A91-11CF-8700-00AA0060263B"),
    TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)
]
public interface DefaultWebOptions
{
    /// <summary>
    /// The on/off options are typed as MsoTriState rather than bool, so callers set and test them
    /// with that enum's members, not with true or false.
    /// </summary>
    [DispId(2001)]
    office2000.MsoTriState IncludeNavigation { [MethodImpl(MethodImplOptions.InternalCall), DispId(2001)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(2001)] [param: In] set; }

    /// <summary>
    /// FrameColors takes the PowerPoint-level PpFrameColors enum, while the other enum-typed
    /// options use office2000 enums.
    /// </summary>
    [DispId(2002)]
    PpFrameColors FrameColors { [MethodImpl(MethodImplOptions.InternalCall), DispId(2002)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(2002)] [param: In] set; }

    [DispId(2003)]
    office2000.MsoTriState ResizeGraphics { [DispId(2003), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(2003), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

    [DispId(2004)]
    office2000.MsoTriState ShowSlideAnimation { [MethodImpl(MethodImplOptions.InternalCall), DispId(2004)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(2004)] [param: In] set; }

    [DispId(2005)]
    office2000.MsoTriState OrganizeInFolder { [MethodImpl(MethodImplOptions.InternalCall), DispId(2005)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(2005)] [param: In] set; }

    [DispId(2006)]
    office2000.MsoTriState UseLongFileNames { [MethodImpl(MethodImplOptions.InternalCall), DispId(2006)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(2006)] [param: In] set; }

    [DispId(2007)]
    office2000.MsoTriState RelyOnVML { [MethodImpl(MethodImplOptions.InternalCall), DispId(2007)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(2007)] [param: In] set; }

    [DispId(2008)]
    office2000.MsoTriState AllowPNG { [DispId(2008), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(2008), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

    /// <summary>
    /// ScreenSize and Encoding take office2000 enums. C# lets any int be cast to an enum, and
    /// nothing on the managed side checks the value before it reaches COM.
    /// </summary>
    [DispId(2009)]
    office2000.MsoScreenSize ScreenSize { [MethodImpl(MethodImplOptions.InternalCall), DispId(2009)] get; [DispId(2009), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

    [DispId(2010)]
    office2000.MsoEncoding Encoding { [MethodImpl(MethodImplOptions.InternalCall), DispId(2010)] get; [DispId(2010), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

    [DispId(2011)]
    office2000.MsoTriState UpdateLinksOnSave { [MethodImpl(MethodImplOptions.InternalCall), DispId(2011)] get; [DispId(2011), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

    [DispId(2012)]
    office2000.MsoTriState CheckIfOfficeIsHTMLEditor { [MethodImpl(MethodImplOptions.InternalCall), DispId(2012)] get; [DispId(2012), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

    [DispId(2013)]
    office2000.MsoTriState AlwaysSaveInDefaultEncoding { [MethodImpl(MethodImplOptions.InternalCall), DispId(2013)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(2013)] [param: In] set; }

    /// <summary>
    /// Fonts returns an interface pointer to a WebPageFonts object and has no setter, so the object
    /// itself cannot be replaced through this property.
    /// </summary>
    [DispId(2014)]
    office2000.WebPageFonts Fonts { [MethodImpl(MethodImplOptions.InternalCall), DispId(2014)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    /// <summary>
    /// FolderSuffix is returned as a BSTR and converted to a managed string. It has no setter.
    /// </summary>
    [DispId(2015)]
    string FolderSuffix { [DispId(2015), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
}
