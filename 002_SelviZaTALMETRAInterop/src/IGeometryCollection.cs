/*
 * Declares an IUnknown-based COM interface for an ordered collection of geometries. Members count,
 * index, add, insert, replace and remove geometries, singly or in bulk. The bulk methods take a
 * count and a reference to the first element of an IGeometry array, so the array must hold at
 * least that many entries. Calls bind by vtable slot, so the declaration order must match the
 * native interface.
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
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("C801565E-99CA-11D0-82F7-0000F8034032")]
	public interface IGeometryCollection
	{
		[DispId(1610678272)]
		int GeometryCount
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// IndexerName exposes the C# indexer to other languages and to COM metadata under the name
		/// Geometry, taking an int index.
		/// </summary>
		[IndexerName("Geometry")]
		[DispId(1610678273)]
		IGeometry this[int Index]
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// before and after are optional VARIANTs passed by reference; a caller may omit them and
		/// pass only the geometry.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void AddGeometry([MarshalAs(UnmanagedType.Interface)] IGeometry inGeometry, [Optional][MarshalAs(UnmanagedType.Struct)] ref object before, [Optional][MarshalAs(UnmanagedType.Struct)] ref object after);

		/// <summary>
		/// FRestricted hides this method from scripting clients; it fills an out interface pointer
		/// for Count geometries starting at Index.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void QueryGeometries(int Index, int Count, [MarshalAs(UnmanagedType.Interface)] out IGeometry geometries);

		/// <summary>
		/// As with SetGeometries and InsertGeometries, the ref parameter is the first element of
		/// the array; the native side reads Count pointers from that address.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void AddGeometries(int Count, [In][MarshalAs(UnmanagedType.Interface)] ref IGeometry newGeometries);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void AddGeometryCollection([MarshalAs(UnmanagedType.Interface)] IGeometryCollection newGeometries);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void InsertGeometries(int Index, int Count, [In][MarshalAs(UnmanagedType.Interface)] ref IGeometry newGeometries);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void InsertGeometryCollection(int Index, [MarshalAs(UnmanagedType.Interface)] IGeometryCollection newGeometries);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetGeometries(int Count, [In][MarshalAs(UnmanagedType.Interface)] ref IGeometry newGeometries);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetGeometryCollection([MarshalAs(UnmanagedType.Interface)] IGeometryCollection newParts);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void RemoveGeometries(int Index, int Count);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void GeometriesChanged();
	}
}
