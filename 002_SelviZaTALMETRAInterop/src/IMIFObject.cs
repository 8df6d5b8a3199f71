/*
 * Exposes a native object that holds MIF data. It has strings naming a design and a dictionary,
 * the data itself as a variant, a size and a text description. Every member is a read-only call
 * into the COM object.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace SelviZa.TALMETRA.Interop
{
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("84889479-CB06-4191-B8A9-51E6A2582293")]
	public interface IMIFObject
	{
		[DispId(1610678272)]
		string DesignName
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1610678273)]
		string Dictionary
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// UnmanagedType.Struct marshals the native VARIANT into a boxed managed value whose
		/// runtime type depends on what the object stores.
		/// </summary>
		[DispId(1610678274)]
		object MIFData
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
		}

		[DispId(1610678275)]
		int Size
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		string Describe();
	}
}
