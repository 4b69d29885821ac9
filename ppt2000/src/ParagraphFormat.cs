namespace ppt2000 {
using System;
using System.Runtime.InteropServices;
using office2000;


/// <summary>
/// COM interface for paragraph level text formatting. Members bind by DispId, so those values must
/// match the type library even if the names here change.
/// </summary>
[ComImport, TypeLibType(((short)4288)), Guid("91493496-5A91-11CF-8700-00AA0060263B")]
public interface ParagraphFormat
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

    // Name: Alignment
    // DispId: 2003
    // Return type: ppt2000.PpParagraphAlignment
    [DispId(2003)]
    PpParagraphAlignment Alignment
    {
        [DispId(2003)]
        get;
        // Alignment is set by writing the whole PpParagraphAlignment value through the COM call,
        // with no validation on the managed side.
        [DispId(2003)]
        [param: In]
        set;
    }

    // Name: Bullet
    // DispId: 2004
    // Return type: ppt2000.BulletFormat
    [DispId(2004)]
    BulletFormat Bullet
    {
        // Bullet has only a getter. Bullet settings change through the returned BulletFormat
        // object, not by assigning this property.
        [DispId(2004)]
        [return: MarshalAs(UnmanagedType.Interface)]
        get;
    }

    // Name: LineRuleBefore
    // DispId: 2005
    // Return type: office2000.MsoTriState
    [DispId(2005)]
    MsoTriState LineRuleBefore
    {
        [DispId(2005)]
        get;
        // The three LineRule flags use MsoTriState, so reading them can return a mixed state when
        // the text range covers paragraphs that differ.
        [DispId(2005)]
        [param: In]
        set;
    }

    // Name: LineRuleAfter
    // DispId: 2006
    // Return type: office2000.MsoTriState
    [DispId(2006)]
    MsoTriState LineRuleAfter
    {
        [DispId(2006)]
        get;
        [DispId(2006)]
        [param: In]
        set;
    }

    // Name: LineRuleWithin
    // DispId: 2007
    // Return type: office2000.MsoTriState
    [DispId(2007)]
    MsoTriState LineRuleWithin
    {
        [DispId(2007)]
        get;
        [DispId(2007)]
        [param: In]
        set;
    }

    // Name: SpaceBefore
    // DispId: 2008
    // Return type: System.Single
    [DispId(2008)]
    float SpaceBefore
    {
        [DispId(2008)]
        get;
        // SpaceBefore, SpaceAfter and SpaceWithin are floats passed unchanged to COM; how they are
        // read depends on the matching LineRule flag.
        [DispId(2008)]
        [param: In]
        set;
    }

    // Name: SpaceAfter
    // DispId: 2009
    // Return type: System.Single
    [DispId(2009)]
    float SpaceAfter
    {
        [DispId(2009)]
        get;
        [DispId(2009)]
        [param: In]
        set;
    }

    // Name: SpaceWithin
    // DispId: 2010
    // Return type: System.Single
    [DispId(2010)]
    float SpaceWithin
    {
        [DispId(2010)]
        get;
        [DispId(2010)]
        [param: In]
        set;
    }

    // Name: BaseLineAlignment
    // DispId: 2011
    // Return type: ppt2000.PpBaselineAlignment
    [DispId(2011)]
    PpBaselineAlignment BaseLineAlignment
    {
        [DispId(2011)]
        get;
        [DispId(2011)]
        [param: In]
        set;
    }

    // Name: FarEastLineBreakControl
    // DispId: 2012
    // Return type: office2000.MsoTriState
    [DispId(2012)]
    MsoTriState FarEastLineBreakControl
    {
        [DispId(2012)]
        get;
        // FarEastLineBreakControl, WordWrap and HangingPunctuation are tri state flags that are
        // read and written as MsoTriState values.
        [DispId(2012)]
        [param: In]
        set;
    }

    // Name: WordWrap
    // DispId: 2013
    // Return type: office2000.MsoTriState
    [DispId(2013)]
    MsoTriState WordWrap
    {
        [DispId(2013)]
        get;
        [DispId(2013)]
        [param: In]
        set;
    }

    // Name: HangingPunctuation
    // DispId: 2014
    // Return type: office2000.MsoTriState
    [DispId(2014)]
    MsoTriState HangingPunctuation
    {
        [DispId(2014)]
        get;
        [DispId(2014)]
        [param: In]
        set;
    }

    // Name: TextDirection
    // DispId: 2015
    // Return type: ppt2000.PpDirection
    [DispId(2015)]
    PpDirection TextDirection
    {
        [DispId(2015)]
        get;
        [DispId(2015)]
        [param: In]
        set;
    }
}
}
