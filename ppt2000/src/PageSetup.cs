namespace ppt2000 {
using System;
using System.Runtime.InteropServices;
using office2000;
	

/// <summary>
/// COM interface for the slide page setup of a presentation. TypeLibType 4288 marks it dual,
/// dispatchable and nonextensible, so calls bind through the DispId on each member and a wrong
/// DispId reaches a different property at run time.
/// </summary>
[ComImport, TypeLibType(((short)4288)), Guid("91493466-5A91-11CF-8700-00AA0060263B")]
public interface PageSetup
{
    // Name: Application
    // DispId: 2001
    // Return type: ppt2000.Application
    [DispId(2001)]
    Application Application
    {
        [DispId(2001)]
        [return: MarshalAs(UnmanagedType.Interface)]
        get;
    }

    // Name: Parent
    // DispId: 2002
    // Return type: System.Object
    [DispId(2002)]
    object Parent
    {
        [DispId(2002)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        get;
    }

    // Name: FirstSlideNumber
    // DispId: 2003
    // Return type: System.Int32
    [DispId(2003)]
    int FirstSlideNumber
    {
        [DispId(2003)]
        get;
        // Width, height, size and orientation are separate properties on the COM side; this
        // declaration sets each one on its own and keeps no link between them.
        [DispId(2003)]
        [param: In]
        set;
    }

    // Name: SlideHeight
    // DispId: 2004
    // Return type: System.Single
    [DispId(2004)]
    float SlideHeight
    {
        [DispId(2004)]
        get;
        [DispId(2004)]
        [param: In]
        set;
    }

    // Name: SlideWidth
    // DispId: 2005
    // Return type: System.Single
    [DispId(2005)]
    float SlideWidth
    {
        [DispId(2005)]
        get;
        [DispId(2005)]
        [param: In]
        set;
    }

    // Name: SlideSize
    // DispId: 2006
    // Return type: ppt2000.PpSlideSizeType
    [DispId(2006)]
    PpSlideSizeType SlideSize
    {
        // SlideSize takes a PpSlideSizeType value; SlideWidth and SlideHeight carry the measured
        // size as single precision floats.
        [DispId(2006)]
        get;
        [DispId(2006)]
        [param: In]
        set;
    }

    // Name: NotesOrientation
    // DispId: 2007
    // Return type: office2000.MsoOrientation
    [DispId(2007)]
    MsoOrientation NotesOrientation
    {
        [DispId(2007)]
        get;
        [DispId(2007)]
        [param: In]
        set;
    }

    // Name: SlideOrientation
    // DispId: 2008
    // Return type: office2000.MsoOrientation
    [DispId(2008)]
    MsoOrientation SlideOrientation
    {
        [DispId(2008)]
        get;
        [DispId(2008)]
        [param: In]
        set;
    }
}
}
