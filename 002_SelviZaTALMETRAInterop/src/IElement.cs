/*
 * Declares the COM interface for a drawable element. It covers the element's geometry, queries for
 * bounds and outline against a display, hit testing, drawing, activation and a lock flag. Calls go
 * through vtable slots in declaration order, and failing HRESULTs are raised as exceptions.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
	[ComImport]
	[Guid("9B001319-9ED7-11D0-859E-0800091A2A72")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IElement
	{
		[DispId(1610678272)]
		IGeometry Geometry
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}

		/// <summary>
		/// Both QueryBounds and QueryOutline return void and take objects the caller supplies, so
		/// the caller must create Bounds and Outline first, and any result can only come back
		/// through them.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void QueryBounds([In][MarshalAs(UnmanagedType.Interface)] IDisplay Display, [In][MarshalAs(UnmanagedType.Interface)] IEnvelope Bounds);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void QueryOutline([In][MarshalAs(UnmanagedType.Interface)] IDisplay Display, [In][MarshalAs(UnmanagedType.Interface)] IPolygon Outline);

		[DispId(1610678276)]
		ISelectionTracker SelectionTracker
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// X, Y and Tolerance are plain doubles, and the result crosses as a VARIANT_BOOL.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool HitTest([In] double X, [In] double Y, [In] double Tolerance);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Draw([In][MarshalAs(UnmanagedType.Interface)] IDisplay Display, [In][MarshalAs(UnmanagedType.Interface)] ITrackCancel trackCancel);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Activate([In][MarshalAs(UnmanagedType.Interface)] IDisplay Display);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Deactivate();

		/// <summary>
		/// The getter comes before the setter, each in its own slot.
		/// </summary>
		[DispId(1610678281)]
		bool Locked
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}
	}
}
