// The presentation's own interface, its coclass interface and event interface, and the members of
// PresentationClass that they declare beyond the class's methods (the document's name and saved state).
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using office2000;

namespace ppt2000
{
	/// <summary>
	/// Without an InterfaceType attribute this ComImport interface is dual, so early-bound calls
	/// use vtable slots in declaration order and moving a member changes which slot a call reaches.
	/// The DispIds on Save and Close matter only for late-bound calls.
	/// </summary>
	[ComImport, Guid("8E2757BB-7023-4888-8F91-33E6C25FB37D"), TypeLibType((short) 0x10c0)]
	public interface _Presentation
	{
		/// <summary>
		/// The getter returns the BSTR marshaled to a string, and the property has no setter.
		/// </summary>
		string Name { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)] get; }
		MsoTriState Saved { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In] set; }
		[DispId(2035), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void Save();
		[DispId(2039), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void Close();
	}

	/// <summary>
	/// The CoClass attribute lets new Presentation() create a PresentationClass, and this one
	/// interface exposes both the members and the events.
	/// </summary>
	[ComImport, Guid("8E2757BB-7023-4888-8F91-33E6C25FB37D"), CoClass(typeof(PresentationClass))]
	public interface Presentation : _Presentation, PresEvents_Event
	{
	}

	[ComVisible(false), TypeLibType((short) 16)]
	public interface PresEvents_Event
	{
	}

	public partial class PresentationClass
	{
		/// <summary>
		/// These extern members have no managed body; InternalCall with the Runtime code type makes
		/// the runtime forward each call to the underlying COM object.
		/// </summary>
		public virtual extern string Name { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)] get; }
		public virtual extern MsoTriState Saved { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In] set; }
	}
}
