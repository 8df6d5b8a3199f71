/*
 * Declares a COM factory for spatial-reference objects. Each Create method builds one object from
 * an integer type code. Others parse a projection string or file, or write a spatial reference
 * back to a file. The CreatePredefined methods return ISet collections that the caller walks with
 * Reset and Next. Each string crosses as a BSTR, and calls follow the vtable order of these
 * declarations.
 */
namespace SelviZa.TALMETRA.Interop
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("6CD10B60-C4F6-11D1-BC92-0000F875BCCE"), TypeLibType((short) 0x100), InterfaceType((short) 1)]
    public interface ISpatialReferenceFactory
    {
        /// <summary>
        /// Two results come back through out parameters: the spatial reference and cBytesRead, a
        /// count the native side reports about the input string spatRefInfo.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CreateESRISpatialReference([MarshalAs(UnmanagedType.BStr)] string spatRefInfo, [MarshalAs(UnmanagedType.Interface)] out ISpatialReference SpatialReference, out int cBytesRead);
        /// <summary>
        /// This method and the next return the spatial reference directly. One takes the projection
        /// text itself and the other takes a path to a file that holds it.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ISpatialReference CreateESRISpatialReferenceFromPRJ([MarshalAs(UnmanagedType.BStr)] string prj);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISpatialReference CreateESRISpatialReferenceFromPRJFile([MarshalAs(UnmanagedType.BStr)] string prjFile);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ExportESRISpatialReferenceToPRJFile([MarshalAs(UnmanagedType.BStr)] string prjFile, [MarshalAs(UnmanagedType.Interface)] ISpatialReference SpatialReference);
        /// <summary>
        /// This Create method and the ones after it take a bare int code with no enum, so an
        /// unrecognised value can only be detected by the native side, which reports it as a
        /// failing HRESULT that surfaces as an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IUnit CreateUnit(int unitType);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ISpheroid CreateSpheroid(int spheroidType);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        IDatum CreateDatum(int datumType);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        IPrimeMeridian CreatePrimeMeridian(int primeMeridianType);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IProjection CreateProjection(int projectionType);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IParameter CreateParameter(int parameterType);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IProjectedCoordinateSystem CreateProjectedCoordinateSystem(int pcsType);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IGeographicCoordinateSystem CreateGeographicCoordinateSystem(int gcsType);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ITransformation CreateGeoTransformation(int gTransformationType);
        /// <summary>
        /// The items in the returned ISet are IUnknown objects, so each value from Next must be
        /// cast to the interface it is used as.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ISet CreatePredefinedProjections();
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ISet CreatePredefinedLinearUnits();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISet CreatePredefinedDatums();
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ISet CreatePredefinedAngularUnits();
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ISet CreatePredefinedPrimeMeridians();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISet CreatePredefinedSpheroids();
    }
}
