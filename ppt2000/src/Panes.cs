namespace ppt2000 {
using System;
using System.Runtime.InteropServices;
using System.Reflection;
using office2000;


/// <summary>
/// Collection of panes. DefaultMember("Item") lets late bound callers index it directly, so Item
/// must stay at DispId 0 for that to keep working.
/// </summary>
[ComImport, TypeLibType(((short)4288)), DefaultMember("Item"), Guid("914934CB-5A91-11CF-8700-00AA0060263B")]
public interface Panes : Collection
{
    // Name: GetEnumerator
    // DispId: -4
    // Return type: System.Collections.IEnumerator
    // Params: (none)
    [DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler,
        MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [TypeLibFunc(((short)1))]
    System.Collections.IEnumerator GetEnumerator();

    // Name: Index
    // DispId: 10
    // Return type: System.Object
    // Params: : (System.Int32 [index])
    [DispId(10)]
    [return: MarshalAs(UnmanagedType.Struct)]
    [TypeLibFunc(((short)1))]
    object _Index([In] int index);

    // Name: Count
    // DispId: 11
    // Return type: System.Int32
    [DispId(11)]
    int Count
    {
        [DispId(11)]
        get;
    }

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

    // Name: Item
    // DispId: 0
    // Return type: ppt2000.Pane
    // Params: : (System.Int32 [index])
    [DispId(0)]
    [return: MarshalAs(UnmanagedType.Interface)]
    Pane Item([In] int index);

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
}
}
