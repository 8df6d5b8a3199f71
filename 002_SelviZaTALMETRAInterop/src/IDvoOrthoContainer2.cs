/*
 * Declares a dual COM interface with one method. Given an IDvoGLX2D, it returns nine doubles that
 * form a three-by-three set of motion-axis components.
 */
namespace SelviZa.TALMETRA.Interop
{
    using System;
    using System.Runtime.InteropServices;

    [ComImport, Guid("A2CEF622-9837-4BE3-BED9-138A6718472E"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IDvoOrthoContainer2
    {
        [DispId(1)]
        void GetMotionAxes([In, MarshalAs(UnmanagedType.Interface)] IDvoGLX2D pGlx, out double xx, out double XY, out double xz, out double yx, out double yy, out double yz, out double zx, out double zy, out double zz);
    }
}
