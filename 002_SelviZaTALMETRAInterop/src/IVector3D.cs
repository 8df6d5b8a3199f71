/*
 * Declares an IUnknown-based COM interface for a three-dimensional vector that extends IVector
 * with Cartesian components, polar form, rotation and cross products. The members redeclared with
 * new come first, so they keep the leading vtable slots in their declared order, and the
 * 3D-specific members follow. The runtime binds each call by slot position, so reordering or
 * removing any member changes which native method runs. Vector arguments and results pass as
 * interface pointers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{

	[ComImport]
	[Guid("B3FA5971-ADA3-11D2-9FAE-00C04F8ECE3D")]
	[InterfaceType(1)]
	[TypeLibType(256)]
	public interface IVector3D : IVector
	{
		[DispId(1610678272)]
		new int Dimension
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1610678273)]
		new bool IsEmpty
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		new void SetEmpty();

		/// <summary>
		/// IndexerName gives the indexer the CLR name ComponentByIndex, so reflection and other
		/// .NET languages see get_ComponentByIndex and set_ComponentByIndex. componentIndex selects
		/// the component that is read or written.
		/// </summary>
		[IndexerName("ComponentByIndex")]
		[DispId(1610678275)]
		new double this[int componentIndex]
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}

		/// <summary>
		/// Magnitude has a setter as well as a getter, so the vector's length can be assigned
		/// directly.
		/// </summary>
		[DispId(1610678277)]
		double Magnitude
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		new void Normalize();

		[MethodImpl(MethodImplOptions.InternalCall)]
		new void Scale(double ScaleFactor);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new Vector AddVector([MarshalAs(UnmanagedType.Interface)] Vector otherVector);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new Vector SubtractVector([MarshalAs(UnmanagedType.Interface)] Vector otherVector);

		[MethodImpl(MethodImplOptions.InternalCall)]
		new void ConstructAddVector([MarshalAs(UnmanagedType.Interface)] Vector vector1, [MarshalAs(UnmanagedType.Interface)] Vector vector2);

		[MethodImpl(MethodImplOptions.InternalCall)]
		new void ConstructSubtractVector([MarshalAs(UnmanagedType.Interface)] Vector vector1, [MarshalAs(UnmanagedType.Interface)] Vector vector2);

		[MethodImpl(MethodImplOptions.InternalCall)]
		new double DotProduct([MarshalAs(UnmanagedType.Interface)] Vector otherVector);

		/// <summary>
		/// XComponent, YComponent and ZComponent expose the Cartesian form one axis at a time.
		/// QueryComponents and SetComponents below read or write all three in a single call.
		/// </summary>
		[DispId(1610743808)]
		double XComponent
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}

		[DispId(1610743810)]
		double YComponent
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}

		[DispId(1610743812)]
		double ZComponent
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}

		/// <summary>
		/// Inclination and Azimuth expose the polar angles separately. PolarSet and PolarQuery
		/// handle both angles together with radiusLength.
		/// </summary>
		[DispId(1610743814)]
		double Inclination
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}

		[DispId(1610743816)]
		double Azimuth
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}

		/// <summary>
		/// Move takes offsets per axis, while PolarMove below takes offsets in azimuth, inclination
		/// and radius.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Move(double dx, double dy, double dz);

		/// <summary>
		/// The native call fills all three out parameters, so a caller must supply a variable for
		/// each one.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void QueryComponents(out double dx, out double dy, out double dz);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetComponents(double dx, double dy, double dz);

		/// <summary>
		/// ConstructDifference builds the vector from two IPoint objects rather than from other
		/// vectors.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ConstructDifference([MarshalAs(UnmanagedType.Interface)] IPoint point1, [MarshalAs(UnmanagedType.Interface)] IPoint point2);

		/// <summary>
		/// Rotate takes the angle and an axis given as another IVector3D.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Rotate(double Angle, [MarshalAs(UnmanagedType.Interface)] IVector3D axis);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void PolarSet(double Azimuth, double Inclination, double radiusLength);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void PolarQuery(out double Azimuth, out double Inclination, out double radiusLength);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void PolarMove(double dAzimuth, double dInclination, double dRadius);

		/// <summary>
		/// CrossProduct returns its result as a Vector. ConstructCrossProduct below instead sets
		/// this vector from two given vectors, the same split as between AddVector and
		/// ConstructAddVector.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Vector CrossProduct([MarshalAs(UnmanagedType.Interface)] Vector otherVector);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void ConstructCrossProduct([MarshalAs(UnmanagedType.Interface)] Vector vector1, [MarshalAs(UnmanagedType.Interface)] Vector vector2);
	}
}
