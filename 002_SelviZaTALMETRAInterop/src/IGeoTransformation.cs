/*
 * Extends ITransformation with bulk transforms of measures and points, a read-write name, and
 * get/put methods for the source and target spatial references. The methods are called through
 * IUnknown vtable slots, so the declaration order must match the native interface.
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
	[Guid("9273BB60-C611-11D2-BD08-0000F875BCCE")]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IGeoTransformation : ITransformation
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		void TransformMeasuresFF([ComAliasName("SelviZa.TALMETRA.Interop.esriTransformDirection")] esriTransformDirection Direction, int cMeasures, ref double inMeasures, ref double outMeasures);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void TransformMeasuresFI([ComAliasName("SelviZa.TALMETRA.Interop.esriTransformDirection")] esriTransformDirection Direction, int cMeasures, ref double inMeasures, ref int outMeasures);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void TransformMeasuresIF([ComAliasName("SelviZa.TALMETRA.Interop.esriTransformDirection")] esriTransformDirection Direction, int cMeasures, ref int inMeasures, ref double outMeasures);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void TransformMeasuresII([ComAliasName("SelviZa.TALMETRA.Interop.esriTransformDirection")] esriTransformDirection Direction, int cMeasures, ref int inMeasures, ref int outMeasures);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void TransformPointsFF([ComAliasName("SelviZa.TALMETRA.Interop.esriTransformDirection")] esriTransformDirection Direction, int cPoints, ref double inPoints, ref double outPoints);

		/// <summary>
		/// This is the only transform that marks its input buffer as [In], so the marshaler treats
		/// the source values as read-only for this overload.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void TransformPointsFI([ComAliasName("SelviZa.TALMETRA.Interop.esriTransformDirection")] esriTransformDirection Direction, int cPoints, [In] ref double inPoints, ref int outPoints);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void TransformPointsIF([ComAliasName("SelviZa.TALMETRA.Interop.esriTransformDirection")] esriTransformDirection Direction, int cPoints, ref int inPoints, ref double outPoints);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void TransformPointsII([ComAliasName("SelviZa.TALMETRA.Interop.esriTransformDirection")] esriTransformDirection Direction, int cPoints, ref int inPoints, ref int outPoints);

		/// <summary>
		/// The Name getter and setter marshal the string as a BSTR, which the COM side allocates
		/// and frees.
		/// </summary>
		[DispId(1610743808)]
		string Name
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// Returns both spatial references in one call through out interface pointers;
		/// PutSpatialReferences sets the same pair together.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetSpatialReferences([MarshalAs(UnmanagedType.Interface)] out ISpatialReference from, [MarshalAs(UnmanagedType.Interface)] out ISpatialReference to);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void PutSpatialReferences([MarshalAs(UnmanagedType.Interface)] ISpatialReference from, [MarshalAs(UnmanagedType.Interface)] ISpatialReference to);
	}
}
