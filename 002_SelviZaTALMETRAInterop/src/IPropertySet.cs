/*
 * Wraps a native COM property set of named values. The values can be read, written and removed one
 * at a time or in groups, counted, and compared with another set. Values cross as VARIANTs, so the
 * data stays in the COM object and managed code sees boxed objects.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace SelviZa.TALMETRA.Interop
{
	[Guid("F0BA6ABC-8E9F-11D0-B4AB-0000F8037368")]
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IPropertySet
	{
		[DispId(1610678272)]
		int Count
		{
			[MethodImpl(MethodImplOptions.InternalCall)] get;
		}
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetProperty([In] [MarshalAs(UnmanagedType.BStr)] string Name);
		/// <summary>
		/// Names and Values are marshaled as VARIANTs, so a managed array placed in one travels as
		/// a SAFEARRAY inside that VARIANT.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetProperties([In] [MarshalAs(UnmanagedType.Struct)] object Names, [MarshalAs(UnmanagedType.Struct)] out object Values);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetAllProperties([MarshalAs(UnmanagedType.Struct)] out object Names, [MarshalAs(UnmanagedType.Struct)] out object Values);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetProperty([In] [MarshalAs(UnmanagedType.BStr)] string Name, [In] [MarshalAs(UnmanagedType.Struct)] object Value);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetProperties([In] [MarshalAs(UnmanagedType.Struct)] object Names, [In] [MarshalAs(UnmanagedType.Struct)] object Values);
		/// <summary>
		/// The other set is passed as an interface pointer, and the comparison itself runs inside
		/// the native object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool IsEqual([In] [MarshalAs(UnmanagedType.Interface)] IPropertySet PropertySet);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void RemoveProperty([In] [MarshalAs(UnmanagedType.BStr)] string Name);
	}
}
