/*
 * Declares a COM collection of elements, each of which can carry a linked feature ID. Items are
 * added, counted, read back by index through QueryItem, removed one at a time or cleared.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
	[ComImport]
	[Guid("CE8F3971-E9BE-11D1-A232-080009B6F22B")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IElementCollection
	{
		/// <summary>
		/// LinkedFeatureID carries OptionalAttribute, so a C# caller may omit it, and 0, the
		/// default for int, is then passed.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Add([In][MarshalAs(UnmanagedType.Interface)] IElement Element, [In][Optional] int LinkedFeatureID);

		[DispId(1610678273)]
		int Count
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// The method returns void, so the element and its linked ID both come back through out
		/// parameters.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void QueryItem([In] int Index, [MarshalAs(UnmanagedType.Interface)] out IElement Element, [Optional] out int LinkedFeatureID);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Clear();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Remove([In][MarshalAs(UnmanagedType.Interface)] IElement Element);
	}
}
