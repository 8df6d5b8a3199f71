/*
 * Declares an IUnknown-based COM interface, extending IXForm, for a geodetic projection. It holds
 * read-write input and output unit types, a parameters value, a spheroid and a datum. Map takes a
 * point object and returns a point, and Invert does the same for the reverse mapping. IsIdentity
 * and a read-only name are also exposed. Calls bind by vtable slot, so the member order must stay
 * as declared.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using SelviZa.TALMETRA.Interop;
using stdole;
namespace SelviZa.TALMETRA.Interop
{
	[ComImport]
	[Guid("559B8940-BAB1-11D2-8E30-00A0249480F0")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IGeodeticProjection : IXForm
	{
		/// <summary>
		/// ComAliasName records that the enum stands for the type library's esriSRUnitType alias;
		/// the setter passes the value in only.
		/// </summary>
		[DispId(1610678272)]
		[ComAliasName("SelviZa.TALMETRA.Interop.esriSRUnitType")]
		esriSRUnitType InUnit
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: ComAliasName("SelviZa.TALMETRA.Interop.esriSRUnitType")]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: ComAliasName("SelviZa.TALMETRA.Interop.esriSRUnitType")]
			[param: In]
			set;
		}

		[DispId(1610678274)]
		[ComAliasName("SelviZa.TALMETRA.Interop.esriSRUnitType")]
		esriSRUnitType OutUnit
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: ComAliasName("SelviZa.TALMETRA.Interop.esriSRUnitType")]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: ComAliasName("SelviZa.TALMETRA.Interop.esriSRUnitType")]
			[param: In]
			set;
		}

		/// <summary>
		/// Map and Invert each take one point by interface pointer and return a separate point
		/// interface pointer from the native object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IPnt Map([In][MarshalAs(UnmanagedType.Interface)] IPnt pPtX);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IPnt Invert([In][MarshalAs(UnmanagedType.Interface)] IPnt pPty);

		[MethodImpl(MethodImplOptions.InternalCall)]
		bool IsIdentity();

		[DispId(1610743808)]
		string Name
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// UnmanagedType.Struct marshals this object as a COM VARIANT, so any value the native side
		/// accepts as a VARIANT can be passed or returned here.
		/// </summary>
		[DispId(1610743809)]
		object parameters
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: MarshalAs(UnmanagedType.Struct)]
			[param: In]
			set;
		}

		[DispId(1610743811)]
		ISpheroid Spheroid
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: MarshalAs(UnmanagedType.Interface)]
			[param: In]
			set;
		}

		[DispId(1610743813)]
		IDatum Datum
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: MarshalAs(UnmanagedType.Interface)]
			[param: In]
			set;
		}
	}
}
