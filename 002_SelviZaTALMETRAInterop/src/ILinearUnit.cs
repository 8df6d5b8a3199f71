/*
 * Gives managed code read-only access to a native linear unit object: four strings, an integer
 * code and two doubles. Each getter is a call through the COM vtable. A failing HRESULT surfaces
 * as an exception, and each BSTR result arrives as a managed string.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace SelviZa.TALMETRA.Interop
{
	/// <summary>
	/// Although it extends IUnit, the runtime takes this interface's slot layout only from the
	/// members declared here, so reordering them would call the wrong native method.
	/// </summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[Guid("74AD43F1-D31C-11D1-BC9B-0000F875BCCE")]
	public interface ILinearUnit : IUnit
	{
		[DispId(1610678272)]
		string Name
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1610678273)]
		string Alias
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1610678274)]
		string Abbreviation
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1610678275)]
		string Remarks
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1610678276)]
		int FactoryCode
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1610743808)]
		double ConversionFactor
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1610809344)]
		double MetersPerUnit
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
	}
}
