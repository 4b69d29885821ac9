/*
 * Exposes a COM font object to C# through interop, with each accessor carried out by the runtime
 * as a COM call rather than by managed code. Most style switches are MsoTriState values rather
 * than bool. Several string properties carry font names marshalled as BSTRs. The interface
 * defaults to dual, so accessor order must keep matching the COM vtable and every DispId must
 * match the type library.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using office2000;
namespace ppt2000 {
/// <summary>
/// The Guid identifies the COM interface. If it differs from the one the object exposes, casting
/// that object to Font throws InvalidCastException.
/// </summary>
[Guid("91493495-5A91-11CF-8700-00AA0060263B")][ComImport][TypeLibType((short)4288)]
public interface Font {
    /// <summary>
    /// Unlike FillFormat, Application here is typed as the Application interface and marshalled as
    /// an interface pointer, so early-bound calls need no cast.
    /// </summary>
    [DispId(2001)]
    Application Application {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2001)]
        [return: MarshalAs(UnmanagedType.Interface)]
        get;
    }
    [DispId(2002)]
    object Parent {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2002)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        get;
    }
    /// <summary>
    /// Color declares only a getter, so the font's colour object can be fetched but not replaced
    /// through this interface.
    /// </summary>
    [DispId(2003)]
    ColorFormat Color {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2003)]
        [return: MarshalAs(UnmanagedType.Interface)]
        get;
    }
    /// <summary>
    /// Each tri-state property takes an MsoTriState, so a C# bool cannot be assigned directly, and
    /// the COM object decides which enum values it accepts on set.
    /// </summary>
    [DispId(2004)]
    MsoTriState Bold {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2004)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2004)]
        [param: In]
        set;
    }
    [DispId(2005)]
    MsoTriState Italic {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2005)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2005)]
        [param: In]
        set;
    }
    [DispId(2006)]
    MsoTriState Shadow {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2006)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2006)]
        [param: In]
        set;
    }
    [DispId(2007)]
    MsoTriState Emboss {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2007)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2007)]
        [param: In]
        set;
    }
    [DispId(2008)]
    MsoTriState Underline {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2008)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2008)]
        [param: In]
        set;
    }
    [DispId(2009)]
    MsoTriState Subscript {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2009)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2009)]
        [param: In]
        set;
    }
    [DispId(2010)]
    MsoTriState Superscript {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2010)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2010)]
        [param: In]
        set;
    }
    /// <summary>
    /// BaselineOffset is a float passed by value. Any range check happens in the COM object, and a
    /// failing HRESULT surfaces as an exception.
    /// </summary>
    [DispId(2011)]
    float BaselineOffset {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2011)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2011)]
        [param: In]
        set;
    }
    /// <summary>
    /// Embedded and Embeddable declare only getters, so they are read-only through this interface.
    /// </summary>
    [DispId(2012)]
    MsoTriState Embedded {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2012)]
        get;
    }
    [DispId(2013)]
    MsoTriState Embeddable {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2013)]
        get;
    }
    /// <summary>
    /// Size passes whatever float is given and leaves validation to the COM object.
    /// </summary>
    [DispId(2014)]
    float Size {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2014)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2014)]
        [param: In]
        set;
    }
    /// <summary>
    /// Name and the other name properties marshal strings as BSTRs in both directions. The runtime
    /// allocates the unmanaged string for a set and converts and frees the returned one on a get.
    /// </summary>
    [DispId(2015)]
    string Name {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2015)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2015)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
    }
    [DispId(2016)]
    string NameFarEast {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2016)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2016)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
    }
    [DispId(2017)]
    string NameAscii {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2017)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2017)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
    }
    [DispId(2018)]
    MsoTriState AutoRotateNumbers {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2018)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2018)]
        [param: In]
        set;
    }
    [DispId(2019)]
    string NameOther {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2019)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2019)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
    }
    [DispId(2020)]
    string NameComplexScript {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2020)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2020)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
    }
}
}
