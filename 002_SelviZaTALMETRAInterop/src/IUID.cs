/*
 * Declares a COM interface for an identifier object whose value is carried as a VARIANT and can be
 * generated and compared with another identifier.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{

	/// <summary>
	/// With no InterfaceType attribute the interface is treated as dual, so late-bound callers
	/// reach members through their DispId values as well as through vtable order.
	/// </summary>
	[ComImport]
	[Guid("1714D59B-FB22-11D1-94A2-080009EEBECB")]
	[DefaultMember("Value")]
	[TypeLibType(4176)]
	public interface IUID
	{
		/// <summary>
		/// DispId 0 together with DefaultMember makes Value the default property, and MarshalAs
		/// Struct passes it as a VARIANT in both directions.
		/// </summary>
		[DispId(0)]
		object Value
		{
			[DispId(0)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
			[DispId(0)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}

		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Generate();

		[DispId(2)]
		int SubType
		{
			[DispId(2)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(2)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		/// <summary>
		/// Compare receives the other identifier as an interface pointer and returns the native
		/// answer as bool.
		/// </summary>
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool Compare([In][MarshalAs(UnmanagedType.Interface)] IUID otherID);
	}
}
