// The interfaces, coclass interfaces and the enum that the FenteTec interop's declarations name, with the
// members its classes implement and the update agent's members that the program calls (IAgentEx2).
namespace FenteTec {
    
    /// <summary>
    /// The update property keys read by QueryValue and written by SetValue.
    /// </summary>
    public enum UpdateProperty {
    }
    
    /// <summary>
    /// Declares no members, so it serves only as a COM interface identity: casting a COM object to
    /// IUpdate queries the object for this GUID and throws InvalidCastException when the object
    /// does not support it.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.GuidAttribute("DD95D107-EA20-4EF8-9D05-B46F8B0EEE78")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface IUpdate {
    }
    
    /// <summary>
    /// Like IUpdate, it has no members, so a cast to ILauncher succeeds only if the COM object
    /// supports this GUID, and no method can be called through it.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.GuidAttribute("7617DE7A-2906-4ABA-8142-E796711815D4")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface ILauncher {
    }
    
    /// <summary>
    /// Inheriting IEnumerable lets a foreach over an InstanceList go through the COM enumerator
    /// below; no count or indexer is declared, so iteration is the only way to reach the elements.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.GuidAttribute("2C0C026C-74CF-4E03-90E0-A15FC40AB963")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface IInstanceList : System.Collections.IEnumerable {
        /// <summary>
        /// DispId -4 is the standard COM new-enum identifier, and the custom marshaler wraps the
        /// returned IEnumVARIANT as a managed IEnumerator. The new modifier hides
        /// IEnumerable.GetEnumerator, so this COM slot is the one bound. InternalCall with the
        /// Runtime code type means the method has no managed body, and the runtime forwards the
        /// call to the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// Shares IInstanceList's GUID, so it is the same COM interface. The CoClass attribute lets C#
    /// code write new InstanceList(), which creates an InstanceListClass and returns it typed as
    /// this interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.GuidAttribute("2C0C026C-74CF-4E03-90E0-A15FC40AB963")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(FenteTec.InstanceListClass))]
    public interface InstanceList : FenteTec.IInstanceList {
    }
    
    /// <summary>
    /// Has the same shape as IInstanceList, with only the enumerator, so elements are reached by
    /// iterating from the start.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.GuidAttribute("94A51018-6E28-4FFA-82D1-BF842FF24586")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface IMessages : System.Collections.IEnumerable {
        /// <summary>
        /// Uses the same new-enum slot and marshaler as IInstanceList.GetEnumerator, so a foreach
        /// over Messages walks the COM collection one element at a time.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// Points new Messages() at MessagesClass. The matching GUID means a Messages reference and an
    /// IMessages reference query the same COM interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.GuidAttribute("94A51018-6E28-4FFA-82D1-BF842FF24586")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(FenteTec.MessagesClass))]
    public interface Messages : FenteTec.IMessages {
    }
    
    /// <summary>
    /// A collection interface of the same form. A foreach over it yields plain objects, so callers
    /// cast each element to the type they expect.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.GuidAttribute("8E2B5DB9-7EF3-43D6-9195-0B1DA82A41C6")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface IMsgExceptionList : System.Collections.IEnumerable {
        /// <summary>
        /// Matches the other lists' enumerator. The marshaler is named by a type string with a full
        /// assembly name, so it is resolved from that string and not from a compile-time reference.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// new MsgExceptionList() creates an MsgExceptionListClass, and the object can also be cast to
    /// IMsgExceptionList because both names carry one GUID.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.GuidAttribute("8E2B5DB9-7EF3-43D6-9195-0B1DA82A41C6")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(FenteTec.MsgExceptionListClass))]
    public interface MsgExceptionList : FenteTec.IMsgExceptionList {
    }
    
    /// <summary>
    /// Like the other lists, it exposes only enumeration to managed callers.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.GuidAttribute("9C0CB4EC-C4CD-4F2C-B2F6-88BF7ABB4023")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface IProductList : System.Collections.IEnumerable {
        /// <summary>
        /// Enumerates through the COM new-enum slot with the same marshaling as
        /// IInstanceList.GetEnumerator.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// Lets new ProductList() create a ProductListClass. It adds no members to IProductList.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.GuidAttribute("9C0CB4EC-C4CD-4F2C-B2F6-88BF7ABB4023")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(FenteTec.ProductListClass))]
    public interface ProductList : FenteTec.IProductList {
    }
    
    /// <summary>
    /// IProfileManager2.ProfileEnum hands back this collection type, so iterating a profile
    /// enumeration goes through this interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.GuidAttribute("F06F930E-C71C-45AF-AD55-B43A736E1B94")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface IProfileList : System.Collections.IEnumerable {
        /// <summary>
        /// Uses the same new-enum binding as the other lists. Each element of a ProfileEnum result
        /// arrives through this enumerator.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// ProfileEnum is declared to return this coclass interface. It carries IProfileList's GUID,
    /// and the CoClass attribute also lets new ProfileList() create a ProfileListClass directly.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.GuidAttribute("F06F930E-C71C-45AF-AD55-B43A736E1B94")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(FenteTec.ProfileListClass))]
    public interface ProfileList : FenteTec.IProfileList {
    }
    
    /// <summary>
    /// QueryValue reads one string per UpdateProperty key and SetValue writes one. With no
    /// InterfaceType attribute the interface is dual, so managed calls go through vtable slots in
    /// declaration order, and the two methods must stay in this order.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.GuidAttribute("7EB37695-31BD-4CBD-B732-AD90832FD447")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface IMessageProperties {
        /// <summary>
        /// The enum is passed as its underlying integer. The returned BSTR is copied into a managed
        /// string and freed by the marshaler. The signature does not preserve the HRESULT, so a
        /// failing HRESULT is thrown as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string QueryValue([System.Runtime.InteropServices.InAttribute()] FenteTec.UpdateProperty prop);
        
        /// <summary>
        /// The string is converted to a BSTR that lives only for the call, and a null propvalue is
        /// passed as a null BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void SetValue([System.Runtime.InteropServices.InAttribute()] FenteTec.UpdateProperty prop, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string propvalue);
    }
    
    /// <summary>
    /// new MessageProperties() returns a MessagePropertiesClass on which QueryValue and SetValue
    /// can be called directly.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.GuidAttribute("7EB37695-31BD-4CBD-B732-AD90832FD447")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(FenteTec.MessagePropertiesClass))]
    public interface MessageProperties : FenteTec.IMessageProperties {
    }
    
    /// <summary>
    /// Every method takes a ProductCode string, and most also take a profile name. The six methods
    /// are vtable slots in declaration order, so inserting or reordering members would call the
    /// wrong COM method.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.GuidAttribute("EAD52310-CE0B-496E-8944-17B7B8E6B1F0")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface IProfileManager2 {
        /// <summary>
        /// Returns one product's profile list as an interface pointer wrapped in a ProfileList,
        /// which a caller walks with foreach.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FenteTec.ProfileList ProfileEnum([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ProductCode);
        
        /// <summary>
        /// Passes the product code, profile name, property name and value in that order, each as a
        /// BSTR that lives only for the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void ProfileSetValue([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ProductCode, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string profilename, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string propname, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string propvalue);
        
        /// <summary>
        /// Takes the same first three strings as ProfileSetValue, without a value. All three are
        /// strings, so a swapped argument is not caught at compile time.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void ProfileClearValue([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ProductCode, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string profilename, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string propname);
        
        /// <summary>
        /// Flag is passed by value as a 32-bit integer after the two BSTR strings.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void ProfileAdd([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ProductCode, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string profilename, int Flag);
        
        /// <summary>
        /// Takes only the product code and the profile name, in that order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void ProfileDelete([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ProductCode, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string profilename);
        
        /// <summary>
        /// Takes only the product code. Like every method here it returns nothing, so a failure
        /// reaches the caller only as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void SynchProfiles([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ProductCode);
    }
    
    /// <summary>
    /// new ProfileManager() creates a ProfileManagerClass and returns it as this interface, which
    /// gives access to all six IProfileManager2 methods.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.GuidAttribute("EAD52310-CE0B-496E-8944-17B7B8E6B1F0")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(FenteTec.ProfileManagerClass))]
    public interface ProfileManager : FenteTec.IProfileManager2 {
    }
    
    /// <summary>
    /// ComVisible(false) keeps this interface out of what COM sees. It declares no events, so
    /// nothing can be subscribed through it.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(16)))]
    public interface _IMsgExceptionListEvents_Event {
    }
    
    /// <summary>
    /// Has the same form as _IMsgExceptionListEvents_Event: hidden from COM and with no members to
    /// subscribe to.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(16)))]
    public interface _IProductListEvents_Event {
    }
    
    /// <summary>
    /// Declares no CoClass, so it cannot be created with new. IAgentEx2.EnumUpdates is where
    /// instances come from, and all members come from IUpdates.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.GuidAttribute("B41D9DC0-86F7-4EFF-80A6-277DB7E4D3CF")]
    public interface Updates : FenteTec.IUpdates {
    }
    
    /// <summary>
    /// Dual like the others, so IsConnected, EnumUpdates and AppUpdate occupy vtable slots in
    /// exactly this order and must not be reordered.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.GuidAttribute("A90E5245-1AE9-4346-BA18-D57EF56E04D7")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface IAgentEx2 {
        /// <summary>
        /// Takes no arguments. A failing HRESULT is raised as an exception instead of being
        /// returned as false.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        bool IsConnected();
        
        /// <summary>
        /// Returns the updates for one product code as an interface pointer wrapped in Updates.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FenteTec.Updates EnumUpdates([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ProductCode);
        
        /// <summary>
        /// Passes the product code as a BSTR followed by a RunType value. Nothing is returned, so a
        /// failure is seen only as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void AppUpdate([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ProductCode, FenteTec.RunType runType);
    }
}
