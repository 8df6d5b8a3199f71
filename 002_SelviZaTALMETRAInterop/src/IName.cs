/*
 * Declares a vtable COM interface that pairs a name string, passed as a BSTR in both directions,
 * with an Open call.
 */
namespace SelviZa.TALMETRA.Interop
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Interface IName
	/// </summary>
	[Guid("4BA33331-D55F-11D1-8882-0000F877762D")]
	[InterfaceType(1)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[ComImport()]
	public interface IName
	{
		/// <summary>
		/// Gets and sets the NameString property
		/// </summary>
		[DispId(1610678272)]
		string NameString { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
		/// <summary>
		/// Open returns a bare IUnknown as object, so callers cast it to the interface they need.
		/// The cast runs a QueryInterface and throws if that interface is unsupported.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		object Open();
	}
}
