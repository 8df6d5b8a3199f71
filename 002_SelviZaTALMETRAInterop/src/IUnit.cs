/*
 * Declares a read-only COM view of a unit of measure that extends ISpatialReferenceInfo. It
 * exposes text descriptors, an integer FactoryCode and a double ConversionFactor. Every property
 * has only a getter, so values can be read from the native object but never set through this
 * interface.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{

	[ComImport]
	[Guid("0AE02580-1DD2-11B2-BF4A-08002022F573")]
	[InterfaceType(1)]
	[TypeLibType(256)]
	public interface IUnit : ISpatialReferenceInfo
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

		/// <summary>
		/// ConversionFactor takes the last vtable slot of this IUnknown-based interface, because
		/// slot order follows declaration order.
		/// </summary>
		[DispId(1610743808)]
		double ConversionFactor
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
	}
}
