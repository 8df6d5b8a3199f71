/*
 * Gives managed code access to a native COM projection object. It exposes identity, usage and
 * classification strings, fills in a default parameter set, and returns a restricted
 * implementation handle, while the runtime routes every call through the COM vtable in declared
 * order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace SelviZa.TALMETRA.Interop
{
	[Guid("0AE32400-1DD2-11B2-BF4D-08002022F573")]
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IProjection : ISpatialReferenceInfo
	{
		[DispId(1610678272)]
		string Name
		{
			[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get;
		}
		[DispId(1610678273)]
		string Alias
		{
			[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get;
		}
		[DispId(1610678274)]
		string Abbreviation
		{
			[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get;
		}
		[DispId(1610678275)]
		string Remarks
		{
			[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get;
		}
		[DispId(1610678276)]
		int FactoryCode
		{
			[MethodImpl(MethodImplOptions.InternalCall)] get;
		}
		[DispId(1610743808)]
		string Usage
		{
			[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get;
		}
		[DispId(1610743809)]
		string Classification
		{
			[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get;
		}
		/// <summary>
		/// Because parameters is passed by ref, the caller hands in a value, which C# allows to be
		/// null, and the native side can replace it before the call returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetDefaultParameters([MarshalAs(UnmanagedType.Interface)] ref IParameter parameters);
		/// <summary>
		/// This member is hidden from automation clients, and its handle comes back through a ref
		/// int, so C# requires the caller to initialize the variable before the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		void ProjectionImpl([ComAliasName("SelviZa.TALMETRA.Interop.esriProjectionImplHandle")] ref int ProjectionImpl);
	}
}
