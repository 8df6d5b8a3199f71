/*
 * Declares a read-only COM collection of Vector objects. Items can be reached through the
 * IEnumVector returned by Vectors or by position through the indexer, and Count reports how many
 * there are.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{

	[ComImport]
	[Guid("7B0162AD-169A-4C6C-AB37-16A148E916D6")]
	[InterfaceType(1)]
	[TypeLibType(256)]
	public interface IVectorCollection
	{
		[DispId(1610678272)]
		IEnumVector Vectors
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1610678273)]
		int Count
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// The indexer has only a getter, so items cannot be replaced through this interface.
		/// </summary>
		[DispId(1610678274)]
		Vector this[[In] int vectorIndex]
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
}
