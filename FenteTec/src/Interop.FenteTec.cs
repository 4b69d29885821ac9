/*
 * Declares managed views of COM types so .NET code can call a native component through
 * runtime-callable wrappers: two update interfaces, a collection interface, several creatable
 * coclass wrappers and enums whose numbers cross the COM boundary unchanged. No member has a
 * managed body; the runtime routes each call to the COM object, marshals strings as BSTR and turns
 * IEnumVARIANT enumerators into IEnumerator through the standard custom marshaler. GUIDs, DispIds
 * and declaration order must match the native type library, because the runtime uses them to find
 * interface identities, dispatch ids and vtable slots.
 */
namespace FenteTec {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The runtime casts a COM object to this interface by calling QueryInterface with the GUID
    /// above. Members fill vtable slots in declaration order after the standard IUnknown and
    /// IDispatch slots, so inserting, removing or reordering a member silently sends every later
    /// call to the wrong native method.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.GuidAttribute("C735D64D-C56E-4D35-9A3B-C89557FB41D7")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface IUpdateEx : FenteTec.IUpdate {
        
        /// <summary>
        /// The native side allocates the BSTR result; the runtime copies it into a managed string
        /// and frees the BSTR, so the caller owns only the managed copy.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string QueryValue([System.Runtime.InteropServices.InAttribute()] FenteTec.UpdateProperty prop);
        
        /// <summary>
        /// No PreserveSig is applied anywhere in this interface, so a failing HRESULT from any
        /// member is thrown as an exception rather than returned.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void CancelUpdate();
        
        /// <summary>
        /// The bool is the COM method's retval out-parameter, while the runtime consumes the
        /// HRESULT, so a false result and a thrown exception are separate outcomes a caller has to
        /// handle separately.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        bool Download(bool bSilent);
        
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void Execute();
        
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void DownloadAndExecute();
        
        /// <summary>
        /// A null location reaches the COM object as a null BSTR pointer, while "" arrives as a
        /// zero-length BSTR, so the two are not interchangeable at this boundary.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void ExecuteEx([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string location);
        
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void DisconnectandContinueDownloading();
        
        /// <summary>
        /// The parameter is a plain int, so passing a LanguageCode member needs an explicit cast:
        /// (int)LanguageCode.German sends 1031.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetErrorDescription(int LanguageID);
        
        /// <summary>
        /// Arguments are matched by position: bSilent, then bBackground, then Destination as a
        /// BSTR. Because both flags are bool, swapping them still compiles, so call sites need
        /// care.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        bool DownloadEx(bool bSilent, [System.Runtime.InteropServices.InAttribute()] bool bBackground, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Destination);
        
        /// <summary>
        /// This member and the two after it take no input and each return a bool from the COM
        /// object; their declarations set no relation among the three answers.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        bool IsNextUse();
        
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        bool IsSoftwareUpdate();
        
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        bool IsInfoUpdate();
        
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void Complete([System.Runtime.InteropServices.InAttribute()] bool bDeleteLocalFile);
        
        /// <summary>
        /// The argument crosses as a COM interface pointer; if a managed object implementing
        /// ILauncher is passed, the runtime hands COM a COM-callable wrapper for it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void SetLauncherInterface([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] FenteTec.ILauncher pVal);
        
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void AddToExceptionList([System.Runtime.InteropServices.InAttribute()] int attribute);
    }
    
    /// <summary>
    /// The runtime builds a ComImport interface's vtable only from members declared directly in it,
    /// so the IUpdateEx members are repeated here in the same order and with the same DispIds ahead
    /// of the one new member, SetValue. Dropping or reordering any repeated member would move
    /// SetValue to a wrong slot.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.GuidAttribute("56A55E07-9A28-47CB-8084-81F3E87AF6AE")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface IUpdateEx2 : FenteTec.IUpdateEx {
        
        /// <summary>
        /// Kept first among the repeated members so its slot lines up with the IUpdateEx layout.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string QueryValue([System.Runtime.InteropServices.InAttribute()] FenteTec.UpdateProperty prop);
        
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void CancelUpdate();
        
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        bool Download(bool bSilent);
        
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void Execute();
        
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void DownloadAndExecute();
        
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void ExecuteEx([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string location);
        
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void DisconnectandContinueDownloading();
        
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetErrorDescription(int LanguageID);
        
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        bool DownloadEx(bool bSilent, [System.Runtime.InteropServices.InAttribute()] bool bBackground, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Destination);
        
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        bool IsNextUse();
        
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        bool IsSoftwareUpdate();
        
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        bool IsInfoUpdate();
        
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void Complete([System.Runtime.InteropServices.InAttribute()] bool bDeleteLocalFile);
        
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void SetLauncherInterface([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] FenteTec.ILauncher pVal);
        
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void AddToExceptionList([System.Runtime.InteropServices.InAttribute()] int attribute);
        
        /// <summary>
        /// This is the only member beyond IUpdateEx, so it takes the last slot. It is reachable
        /// only through an IUpdateEx2 reference, and casting a COM object that does not support
        /// this GUID throws InvalidCastException.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void SetValue([System.Runtime.InteropServices.InAttribute()] FenteTec.UpdateProperty prop, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string propvalue);
    }
    
    /// <summary>
    /// A COM collection exposed as IEnumerable, so foreach works on it once the enumerator below is
    /// marshaled.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.GuidAttribute("B41D9DC0-86F7-4EFF-80A6-277DB7E4D3CF")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface IUpdates : System.Collections.IEnumerable {
        
        /// <summary>
        /// Each read of Count is a separate call across the COM boundary; a loop bound taken from
        /// it reflects the collection at the moment of that read.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        int Count { get; }
        
        /// <summary>
        /// DispId -4 is the COM automation id for the new-enumerator member. The custom marshaler
        /// wraps the returned IEnumVARIANT in a managed IEnumerator. The new modifier hides
        /// IEnumerable.GetEnumerator, so a foreach over an IUpdates reference binds to this
        /// declaration with its marshaling attribute.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
            "")]
        new System.Collections.IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// Constructing this class with new creates the COM object from the CLSID in the GUID
    /// attribute. ClassInterfaceType.None means no automatic class interface is generated, so its
    /// members are reached only through the listed interfaces.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("E42CE23D-69F9-480A-A15F-BFF5E4D170C3")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class InstanceListClass : FenteTec.IInstanceList, FenteTec.InstanceList, System.Collections.IEnumerable {
        
        /// <summary>
        /// Declared virtual extern with no body; the runtime forwards the call to the COM object
        /// and applies the same enumerator marshaling as IUpdates, which is what makes foreach over
        /// an instance work.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
            "")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// Carries only the get and set pair keyed by UpdateProperty; creating it with new makes a
    /// standalone COM object from the CLSID above.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.GuidAttribute("000ED2CB-0858-48DC-9FF0-1B22A3D1E78F")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class MessagePropertiesClass : FenteTec.IMessageProperties, FenteTec.MessageProperties {
        
        /// <summary>
        /// Same signature as IUpdateEx.QueryValue, but the DispId here is 1 rather than 4. Dispatch
        /// ids belong to each interface, so late-bound callers must use the id of the interface
        /// they are calling through.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string QueryValue([System.Runtime.InteropServices.InAttribute()] FenteTec.UpdateProperty prop);
        
        /// <summary>
        /// Same shape as IUpdateEx2.SetValue, with DispId 2 instead of 23. Both arguments cross as
        /// inputs, the value as a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void SetValue([System.Runtime.InteropServices.InAttribute()] FenteTec.UpdateProperty prop, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string propvalue);
    }
    
    /// <summary>
    /// Same collection pattern as InstanceListClass: a creatable wrapper whose foreach support
    /// comes from the -4 enumerator below.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.GuidAttribute("EAF58340-102E-4D4D-BAE2-298C654678AF")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class MessagesClass : FenteTec.IMessages, FenteTec.Messages, System.Collections.IEnumerable {
        
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
            "")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// The ComSourceInterfaces string is a null-separated list of event source interface names,
    /// ended by a double null, naming one interface here. Implementing the matching _Event
    /// interface lets .NET event handlers be attached, with the runtime connecting them to the COM
    /// object's connection point.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("F15B12FF-0F47-495E-92F6-C7C7DB146447")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("FenteTec._IMsgExceptionListEvents\0\0")]
    public class MsgExceptionListClass : FenteTec.IMsgExceptionList, FenteTec.MsgExceptionList, FenteTec._IMsgExceptionListEvents_Event, System.Collections.IEnumerable {
        
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
            "")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// Follows the MsgExceptionListClass pattern: an enumerable wrapper that also exposes events,
    /// through its own event source interface named in the ComSourceInterfaces string.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("2A3522F6-4694-4E3E-9729-3268E6A8F3D3")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("FenteTec._IProductListEvents\0\0")]
    public class ProductListClass : FenteTec.IProductList, FenteTec.ProductList, FenteTec._IProductListEvents_Event, System.Collections.IEnumerable {
        
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
            "")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// Enumerable wrapper with no event source; its own CLSID is given above.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("5A3622F6-3694-2E33-5729-7268E6A8F3D3")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class ProfileListClass : FenteTec.IProfileList, FenteTec.ProfileList, System.Collections.IEnumerable {
        
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
            "")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// Its members are declared in the order of their DispIds, 1 to 6. Every string argument
    /// crosses as a BSTR, and a product code is always the first argument.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("037FB476-15E0-4ED1-B11A-E420B750B1A8")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class ProfileManagerClass : FenteTec.IProfileManager2, FenteTec.ProfileManager {
        
        /// <summary>
        /// The result arrives as a COM interface pointer and is wrapped in a runtime-callable
        /// wrapper typed as ProfileList.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern FenteTec.ProfileList ProfileEnum([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ProductCode);
        
        /// <summary>
        /// Four string arguments matched only by position: product code, profile name, property
        /// name, then value. A transposition compiles without error, so argument order at call
        /// sites is the only check.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void ProfileSetValue([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ProductCode, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string profilename, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string propname, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string propvalue);
        
        /// <summary>
        /// Takes the same first three keys as ProfileSetValue but no value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void ProfileClearValue([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ProductCode, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string profilename, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string propname);
        
        /// <summary>
        /// Flag is passed as a raw int; nothing here limits which values it accepts.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void ProfileAdd([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ProductCode, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string profilename, int Flag);
        
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void ProfileDelete([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ProductCode, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string profilename);
        
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void SynchProfiles([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ProductCode);
    }
    
    /// <summary>
    /// Members carry Windows locale identifiers. The low 10 bits hold the primary language and the
    /// next 6 bits hold the sublanguage. Each member has an explicit value, so reordering them
    /// changes nothing, but editing a number changes what crosses the boundary.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("2E267012-DABC-4CC2-9D85-1FFC8D916D89")]
    public enum LanguageCode {
        
        Basque = 1069,
        
        Bulgarian = 1026,
        
        Catalan = 1027,
        
        Croatian = 1050,
        
        Czech = 1029,
        
        Danish = 1030,
        
        Dutch = 1043,
        
        /// <summary>
        /// 1033 is 0x0409: primary language 0x09 and sublanguage 1.
        /// </summary>
        English = 1033,
        
        Finnish = 1035,
        
        FrenchFrance = 1036,
        
        /// <summary>
        /// 3084 is 0x0C0C, with primary language 0x0C and sublanguage 3 (3084 &gt;&gt; 10).
        /// FrenchFrance, 1036 = 0x040C, has the same primary language and sublanguage 1.
        /// </summary>
        FrenchCanada = 3084,
        
        German = 1031,
        
        Greek = 1032,
        
        Hungarian = 1038,
        
        Italian = 1040,
        
        Norwegian = 1044,
        
        Polish = 1045,
        
        PortugueseBrazil = 1046,
        
        /// <summary>
        /// 2070 is 0x0816, which is primary 0x16 and sublanguage 2, against PortugueseBrazil at
        /// 1046 = 0x0416 with sublanguage 1.
        /// </summary>
        PortuguesePortugal = 2070,
        
        Romanian = 1048,
        
        Slovak = 1051,
        
        Slovenian = 1060,
        
        /// <summary>
        /// 2074 is 0x081A, so primary 0x1A with sublanguage 2.
        /// </summary>
        SerbianCyrillic = 2074,
        
        Spanish = 1034,
        
        Swedish = 1053,
        
        /// <summary>
        /// ChineseTraditional 1028 = 0x0404 and ChineseSimplified 2052 = 0x0804 share primary
        /// language 0x04 and differ only in sublanguage, 1 against 2.
        /// </summary>
        ChineseTraditional = 1028,
        
        ChineseSimplified = 2052,
        
        Indonesian = 1057,
        
        Japanese = 1041,
        
        Korean = 1042,
        
        Russian = 1049,
        
        Thai = 1054,
        
        Turkish = 1055,
    }
    
    /// <summary>
    /// The values are distinct powers of two, so they can be combined bitwise, but the enum has no
    /// Flags attribute: a combination such as 2 | 4 = 6 formats as "6" and is not a defined member.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("49B4ED8D-181E-49F3-B172-355BEB674250")]
    public enum RunStyle {
        
        DonotAskAtAll = 1,
        
        AskBeforeDownload = 2,
        
        AskBeforeInstall = 4,
        
        /// <summary>
        /// This member is its own bit, 8, and is not equal to AskBeforeDownload | AskBeforeInstall,
        /// which is 6.
        /// </summary>
        AskBeforDownloadAndInstall = 8,
    }
    
    /// <summary>
    /// Each value is a single bit, with 2 not used. A combination such as AppStart | AppMenu = 9 is
    /// not a named member, so Enum.IsDefined returns false for it.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("AC1C8166-C137-4270-A12F-EDF6012C8B6E")]
    public enum RunType {
        
        AppStart = 1,
        
        EndOfInstall = 4,
        
        AppMenu = 8,
        
        BeginInstall = 16,
        
        Run = 32,
    }
    
    /// <summary>
    /// unknown is 0 and every other member is a single bit, so each can be tested with (value &amp;
    /// member) != 0. That test never works for unknown, because anything ANDed with 0 is 0; compare
    /// with == for it instead.
    /// </summary>
    public enum MessageType {
        
        unknown = 0,
        
        infoSoftwareUpdate = 1,
        
        infoProduct = 2,
        
        infoCompany = 4,
        
        infoPartner = 8,
        
        /// <summary>
        /// The three members from here on take bits 16, 32 and 64, above the four info bits 1 to 8,
        /// so a value combining one of each kind keeps both bits distinct.
        /// </summary>
        autoSoftwareUpdate = 16,
        
        endInstallSoftwareUpdate = 32,
        
        installSoftwareUpdate = 64,
    }
}
