/*
 * Imports a COM cursor over vertices addressed by part index and vertex index. The Next and
 * Previous pairs report a point with its indices, and their Query variants take a caller-supplied
 * IPoint instead of returning one. Skip, Reset, ResetToEnd and SetAt act on the same enumerator's
 * position. The put_ methods each take a single value. Declaration order fixes every vtable slot,
 * so inserting or moving a method misroutes all later calls.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop {
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[Guid("4CF93638-EB81-11D2-9F2D-00C04F6BC8E8")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IEnumVertex {
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Next([MarshalAs(UnmanagedType.Interface)] out IPoint outVertex, out int outPartIndex, out int vertexIndex);

		/// <summary>
		/// Vertex goes in as an existing object rather than as an out parameter, so the caller has
		/// to supply the IPoint; only the two indices come back as outs.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void QueryNext([MarshalAs(UnmanagedType.Interface)] IPoint Vertex, out int outPartIndex, out int vertexIndex);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Previous([MarshalAs(UnmanagedType.Interface)] out IPoint outVertex, out int outPartIndex, out int vertexIndex);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void QueryPrevious([MarshalAs(UnmanagedType.Interface)] IPoint Vertex, out int outPartIndex, out int vertexIndex);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void NextInPart([MarshalAs(UnmanagedType.Interface)] out IPoint outVertex, out int OutVertexIndex);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void QueryNextInPart([MarshalAs(UnmanagedType.Interface)] IPoint Vertex, out int OutVertexIndex);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Skip(int numVertices);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Reset();

		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		IEnumVertex Clone();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void ResetToEnd();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetAt(int iPart, int iVertex);

		/// <summary>
		/// Under COM interop's default marshaling this bool is a VARIANT_BOOL taken from the retval
		/// slot, with any failing HRESULT thrown before it is read.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool IsLastInPart();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void put_X(double X);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void put_Y(double Y);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void put_Z(double Z);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void put_M(double M);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void put_ID(int pointID);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		void put_Attribute([ComAliasName("SelviZa.TALMETRA.Interop.esriGeometryAttributes")] esriGeometryAttributes attributeType, double Value);
	}
}
