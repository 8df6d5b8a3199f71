/*
 * Declares a dual COM renderer that takes integer feature ids in AddFeature and RemoveFeature.
 * Render receives a drawing object and an OrientedRasterSpace, both passed as interface pointers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
    [ComImport, Guid("F92F3D20-C7CA-496E-AB1B-9CC8530EC86C"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IDvoVectorRenderer
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void AddFeature([In] int lFeatureId);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveFeature([In] int lFeatureId);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void Render([MarshalAs(UnmanagedType.Interface)] IDvoGLXRender2D pGlxObject, [MarshalAs(UnmanagedType.Interface)] OrientedRasterSpace pRasterSpace);
    }
}
