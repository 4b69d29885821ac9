namespace ppt2000 {
using System;
using System.Runtime.InteropServices;
using office2000;


/// <summary>
/// COM interface for the picture settings of a shape. Unlike the other interfaces, Application here
/// is typed object and marshaled as IDispatch, so callers must cast it.
/// </summary>
[ComImport, TypeLibType(((short)4288)), Guid("9149347D-5A91-11CF-8700-00AA0060263B")]
public interface PictureFormat
{
    // Name: Application
    // DispId: 2001
    // Return type: System.Object
    [DispId(2001)]
    object Application
    {
        [DispId(2001)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        get;
    }

    // Name: Creator
    // DispId: 2002
    // Return type: System.Int32
    [DispId(2002)]
    int Creator
    {
        // Creator is a read only int passed straight through from COM with no enum mapping.
        [DispId(2002)]
        get;
    }

    // Name: Parent
    // DispId: 1
    // Return type: System.Object
    [DispId(1)]
    object Parent
    {
        // Parent is at DispId 1 in this interface, not 2002 as elsewhere, so the values must not
        // be made uniform across interfaces.
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        get;
    }

    // Name: IncrementBrightness
    // DispId: 10
    // Return type: System.Void
    // Params: : (Single )
    [DispId(10)]
    void IncrementBrightness([In] float Increment);

    // Name: IncrementContrast
    // DispId: 11
    // Return type: System.Void
    // Params: : (Single )
    [DispId(11)]
    void IncrementContrast([In] float Increment);

    // Name: Brightness
    // DispId: 100
    // Return type: System.Single
    [DispId(100)]
    float Brightness
    {
        [DispId(100)]
        get;
        [DispId(100)]
        [param: In]
        set;
    }

    // Name: ColorType
    // DispId: 101
    // Return type: office2000.MsoPictureColorType
    [DispId(101)]
    MsoPictureColorType ColorType
    {
        [DispId(101)]
        get;
        [DispId(101)]
        [param: In]
        set;
    }

    // Name: Contrast
    // DispId: 102
    // Return type: System.Single
    [DispId(102)]
    float Contrast
    {
        [DispId(102)]
        get;
        [DispId(102)]
        [param: In]
        set;
    }

    // Name: CropBottom
    // DispId: 103
    // Return type: System.Single
    [DispId(103)]
    float CropBottom
    {
        // The four crop values are independent floats, and each one is sent to COM without any
        // range check.
        [DispId(103)]
        get;
        [DispId(103)]
        [param: In]
        set;
    }

    // Name: CropLeft
    // DispId: 104
    // Return type: System.Single
    [DispId(104)]
    float CropLeft
    {
        [DispId(104)]
        get;
        [DispId(104)]
        [param: In]
        set;
    }

    // Name: CropRight
    // DispId: 105
    // Return type: System.Single
    [DispId(105)]
    float CropRight
    {
        [DispId(105)]
        get;
        [DispId(105)]
        [param: In]
        set;
    }

    // Name: CropTop
    // DispId: 106
    // Return type: System.Single
    [DispId(106)]
    float CropTop
    {
        [DispId(106)]
        get;
        [DispId(106)]
        [param: In]
        set;
    }

    // Name: TransparencyColor
    // DispId: 107
    // Return type: office2000.MsoRGBType
    [DispId(107)]
    [ComAliasName("office2000.MsoRGBType")]
    int TransparencyColor
    {
        // TransparencyColor is declared as int with the MsoRGBType alias, so the color travels as
        // a packed RGB integer, not as a structured type.
        [DispId(107)]
        [return: ComAliasName("office2000.MsoRGBType")]
        get;
        [DispId(107)]
        [param: In]
        [param: ComAliasName("office2000.MsoRGBType")]
        set;
    }

    // Name: TransparentBackground
    // DispId: 108
    // Return type: office2000.MsoTriState
    [DispId(108)]
    MsoTriState TransparentBackground
    {
        [DispId(108)]
        get;
        [DispId(108)]
        [param: In]
        set;
    }

}
}
