/*
 * Declares the managed view of a COM fill-format object so C# code can call it through interop.
 * Every member is InternalCall: the runtime supplies the body and forwards each call to the COM
 * object. The void methods pick a kind of fill and its settings, and the properties read or change
 * the fill, its colours, transparency and visibility. No InterfaceType attribute is given, so the
 * interface defaults to dual: member order must match the COM vtable, and each DispId must match
 * the type library for late-bound calls.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using office2000;
namespace ppt2000 {
/// <summary>
/// ComImport marks the interface as defined by COM, and the Guid must equal that interface's
/// identifier, or casting a COM object to this type fails at run time.
/// </summary>
[ComImport][Guid("9149347E-5A91-11CF-8700-00AA0060263B")][TypeLibType((short)4288)]
public interface FillFormat {
    [DispId(2001)]
    object Application { [MethodImpl(MethodImplOptions.InternalCall)][DispId(2001)][return: MarshalAs(UnmanagedType.IDispatch)]get; }
    [DispId(2002)]
    int Creator { [MethodImpl(MethodImplOptions.InternalCall)][DispId(2002)]get; }
    [DispId(1)]
    object Parent { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1)][return: MarshalAs(UnmanagedType.IDispatch)]get; }
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(10)]
    void Background();
    /// <summary>
    /// Style, Variant and Degree are passed by value as [In] arguments. Any range checks happen in
    /// the COM object, and a failing HRESULT surfaces as an exception.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(11)]
    void OneColorGradient([In]MsoGradientStyle Style, [In]int Variant, [In]float Degree);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(12)]
    void Patterned([In]MsoPatternType Pattern);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(13)]
    void PresetGradient([In]MsoGradientStyle Style, [In]int Variant, [In]MsoPresetGradientType PresetGradientType);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(14)]
    void PresetTextured([In]MsoPresetTexture PresetTexture);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(15)]
    void Solid();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(16)]
    void TwoColorGradient([In]MsoGradientStyle Style, [In]int Variant);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(17)]
    void UserPicture([In][MarshalAs(UnmanagedType.BStr)]string PictureFile);
    /// <summary>
    /// The path is marshalled as a BSTR, and .NET does no file checks before the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(18)]
    void UserTextured([In][MarshalAs(UnmanagedType.BStr)]string TextureFile);
    /// <summary>
    /// Colour objects are exchanged as COM interface pointers: the getter wraps the server's
    /// ColorFormat, and the setter passes one back.
    /// </summary>
    [DispId(100)]
    ColorFormat BackColor {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(100)]
        [return: MarshalAs(UnmanagedType.Interface)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(100)]
        [param: In]
        [param: MarshalAs(UnmanagedType.Interface)]
        set;
    }
    [DispId(101)]
    ColorFormat ForeColor {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(101)]
        [return: MarshalAs(UnmanagedType.Interface)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(101)]
        [param: In]
        [param: MarshalAs(UnmanagedType.Interface)]
        set;
    }
    /// <summary>
    /// This property and the others up to Type, apart from Transparency, declare only a getter, so
    /// this interface can read them but not assign them.
    /// </summary>
    [DispId(102)]
    MsoGradientColorType GradientColorType {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(102)]
        get;
    }
    [DispId(103)]
    float GradientDegree {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(103)]
        get;
    }
    [DispId(104)]
    MsoGradientStyle GradientStyle {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(104)]
        get;
    }
    [DispId(105)]
    int GradientVariant {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(105)]
        get;
    }
    [DispId(106)]
    MsoPatternType Pattern {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(106)]
        get;
    }
    [DispId(107)]
    MsoPresetGradientType PresetGradientType {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(107)]
        get;
    }
    [DispId(108)]
    MsoPresetTexture PresetTexture {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(108)]
        get;
    }
    [DispId(109)]
    string TextureName {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(109)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
    }
    [DispId(110)]
    MsoTextureType TextureType {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(110)]
        get;
    }
    [DispId(111)]
    float Transparency {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(111)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(111)]
        [param: In]
        set;
    }
    [DispId(112)]
    MsoFillType Type {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(112)]
        get;
    }
    [DispId(113)]
    MsoTriState Visible {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(113)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(113)]
        [param: In]
        set;
    }
}
}
