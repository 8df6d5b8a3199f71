/*
 * Declares a dual COM interface with one method. Given an IDvoGLX2D, it returns nine doubles that
 * form a three-by-three set of axis components.
 */
namespace SelviZa.TALMETRA.Interop
{
    using System;
    using System.Runtime.InteropServices;

    [ComImport, Guid("6E91E15B-C195-4A94-B448-5EB24F86A873"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IDvoOrientedContainer2
    {
        [DispId(1)]
        void GetImageMotionAxes([In, MarshalAs(UnmanagedType.Interface)] IDvoGLX2D pGlx, out double xx, out double XY, out double xz, out double yx, out double yy, out double yz, out double zx, out double zy, out double zz);
    }
}
