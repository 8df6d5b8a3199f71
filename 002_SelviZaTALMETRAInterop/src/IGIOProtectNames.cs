/*
 * Declares a restricted COM interface that exposes only read-only values, read from a native
 * object through IUnknown. All getters return double, except Present, which returns bool. The
 * interface is not dual, so the runtime calls each getter by its vtable slot and not by DispId.
 * The order of the declarations must therefore match the native interface layout; reordering or
 * inserting a member would make calls reach the wrong getter. No setters exist, so managed code
 * can only read these values.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using SelviZa.TALMETRA.Interop;
using stdole;
namespace SelviZa.TALMETRA.Interop
{
	/// <summary>
	/// FRestricted marks the interface as hidden from macro and scripting languages in the type
	/// library; callers reach it only through vtable binding.
	/// </summary>
	[ComImport]
	[Guid("CA2BA656-71E3-4F37-9A42-46421F8E197F")]
	[TypeLibType(TypeLibTypeFlags.FRestricted)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IGIOProtectNames
	{
		/// <summary>
		/// The DispIds rise by one per member in declaration order. They are recorded for the type
		/// library but are not used when calling through this IUnknown-based interface.
		/// </summary>
		[DispId(1610678272)]
		double X
		{
			// InternalCall means the getter has no managed body; the runtime's COM interop
			// forwards the call to the native object.
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1610678273)]
		double Y
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1610678274)]
		double XMin
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1610678275)]
		double XMax
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1610678276)]
		double YMin
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1610678277)]
		double YMax
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1610678278)]
		double Size
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1610678279)]
		double Names
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1610678280)]
		double ClassNames
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1610678281)]
		double NumFields
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// Present is the only bool member; in COM interop a bool return is marshaled as a two-byte
		/// VARIANT_BOOL by default, not as a C++ bool.
		/// </summary>
		[DispId(1610678282)]
		bool Present
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1610678283)]
		double Width
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1610678284)]
		double Count
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1610678285)]
		double Item
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1610678286)]
		double Name
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1610678287)]
		double Type
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1610678288)]
		double Workspace
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1610678289)]
		double PropertySet
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1610678290)]
		double Start
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1610678291)]
		double Row
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1610678292)]
		double Values
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1610678293)]
		double Value
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1610678294)]
		double Description
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1610678295)]
		double Min
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1610678296)]
		double Max
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1610678297)]
		double Step
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1610678298)]
		double Model
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
	}
}
