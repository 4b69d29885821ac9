/*
 * Declares a single COM print range entry. Its Start and End have getters only here and come from
 * the values passed to PrintRanges.Add.
 */
namespace ppt2000
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("9149345F-5A91-11CF-8700-00AA0060263B")]
    public interface PrintRange
    {
        [DispId(0x7d1)]
        Application Application { [DispId(0x7d1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x7d2)]
        object Parent { [DispId(0x7d2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// Start and End cannot be set, so changing a range means deleting it and adding a new one
        /// through PrintRanges.Add.
        /// </summary>
        [DispId(0x7d3)]
        int Start { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x7d3)] get; }
        [DispId(0x7d4)]
        int End { [DispId(0x7d4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// Delete returns nothing. A failure HRESULT from the server surfaces as a COM exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x7d5)]
        void Delete();
    }
}
