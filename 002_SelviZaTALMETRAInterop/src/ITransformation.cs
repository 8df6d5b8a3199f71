/*
 * Declares a COM interface that converts buffers of measures and buffers of points in the
 * direction given by esriTransformDirection. There is one method for each pairing of double and
 * int element types in the input and output buffers. InterfaceType(1) makes it IUnknown-based, so
 * each call goes through the vtable slot that matches its declaration order. Reordering, inserting
 * or removing members therefore changes which native method runs.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{

	[ComImport]
	[Guid("6F2CF924-7E00-11D0-82F4-0000F8034032")]
	[InterfaceType(1)]
	[TypeLibType(256)]
	public interface ITransformation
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
		/// Unlike its siblings, inPoints carries [In], so the interop layer marshals it only into
		/// the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void TransformPointsFI([ComAliasName("SelviZa.TALMETRA.Interop.esriTransformDirection")] esriTransformDirection Direction, int cPoints, [In] ref double inPoints, ref int outPoints);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void TransformPointsIF([ComAliasName("SelviZa.TALMETRA.Interop.esriTransformDirection")] esriTransformDirection Direction, int cPoints, ref int inPoints, ref double outPoints);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void TransformPointsII([ComAliasName("SelviZa.TALMETRA.Interop.esriTransformDirection")] esriTransformDirection Direction, int cPoints, ref int inPoints, ref int outPoints);
	}
}
