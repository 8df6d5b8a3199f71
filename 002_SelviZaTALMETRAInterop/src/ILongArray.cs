/*
 * Wraps a native growable list of 32-bit integers that callers read by count and position and edit
 * by adding, inserting and removing entries. Every call is forwarded to the COM object by vtable
 * slot, in declaration order.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace SelviZa.TALMETRA.Interop
{
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[Guid("54F9FFB6-E91F-11D2-9F81-00C04F8ECE27")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ILongArray
	{
		[DispId(1610678272)]
		int Count
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Remove([In] int Index);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void RemoveAll();

		/// <summary>
		/// IndexerName makes the accessors get_Element and set_Element to match the native property
		/// name, while C# callers still write list[i].
		/// </summary>
		[DispId(1610678275)]
		[IndexerName("Element")]
		int this[[In] int Index]
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Add([In] int Element);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Insert([In] int Index, [In] int Element);
	}
}
