/*
 * Declares the managed view of a COM stereo container whose members are all implemented by the
 * unmanaged object; the runtime forwards each call through a wrapper, so none has a managed body.
 * Layers are handed in through SetupStereo, SetupStereoEx, LoadLeftLayer and LoadRightLayer, and
 * are read back through the layer and container getters. Image and ground points cross as plain
 * doubles: the Put methods take them in, while the Get methods and GroundFromScreen return them
 * through out parameters.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{

    /// <summary>
    /// FDual lets callers bind either by vtable slot or by dispatch id. Member declaration order
    /// must therefore match the unmanaged layout, and every DispId must stay as declared; changing
    /// either sends calls to the wrong member.
    /// </summary>
    [ComImport, Guid("B1A840A6-4E0E-4FD6-AB10-F45742A4F6FF"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IDvoStereoContainer2
    {
        [DispId(1)]
        IDvoLayer LeftLayer
        {
            [DispId(1), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(2)]
        IDvoLayer RightLayer
        {
            [DispId(2), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void SetupStereo([In, MarshalAs(UnmanagedType.Interface)] IDvoLayer LeftLayer, [In, MarshalAs(UnmanagedType.Interface)] IDvoLayer pRightLayer);
        [DispId(4)]
        IDvoContainer LeftContainer
        {
            [DispId(4), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(5)]
        IDvoContainer RightContainer
        {
            [DispId(5), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Takes a drawing object and a screen position as two doubles, and writes three doubles
        /// back. A failing HRESULT surfaces as an exception, so the out values are only meaningful
        /// after a normal return.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        void GroundFromScreen([In, MarshalAs(UnmanagedType.Interface)] IDvoGLX2D pGlx, [In] double dblSX, [In] double dblSY, out double dblGX, out double dblGY, out double dblGZ);
        [DispId(7)]
        IImagePair CurrentImagePair
        {
            [DispId(7), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        void LoadLeftLayer([In, MarshalAs(UnmanagedType.Interface)] IDvoLayer pVal, [In, MarshalAs(UnmanagedType.Interface)] IImagePair ip, bool usePoint, double X, double Y, double Z);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        void LoadRightLayer([In, MarshalAs(UnmanagedType.Interface)] IDvoLayer pVal, [In, MarshalAs(UnmanagedType.Interface)] IImagePair ip, bool usePoint, double X, double Y, double Z);
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        void GetLeftImagePoint(out double dblX, out double dblY);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        void PutLeftImagePoint([In] double dblX, [In] double dblY);
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        void GetRightImagePoint(out double dblX, out double dblY);
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        void PutRightImagePoint([In] double dblX, [In] double dblY);
        /// <summary>
        /// Does the same left/right pairing as SetupStereo, but takes the image pair first, then
        /// both layers, then the same flag and X/Y/Z triple that the Load methods take after their
        /// layer and image pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
        void SetupStereoEx([In, MarshalAs(UnmanagedType.Interface)] IImagePair ip, [In, MarshalAs(UnmanagedType.Interface)] IDvoLayer LeftLayer, [In, MarshalAs(UnmanagedType.Interface)] IDvoLayer pRightLayer, [In] bool usePoint, [In] double atx, [In] double aty, [In] double atz);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
        void GetLeftGroundPoint(out double dblX, out double dblY, out double dblZ);
        [DispId(16), MethodImpl(MethodImplOptions.InternalCall)]
        void PutLeftGroundPoint([In] double dblX, [In] double dblY, [In] double dblZ);
        [DispId(17), MethodImpl(MethodImplOptions.InternalCall)]
        void GetRightGroundPoint(out double dblX, out double dblY, out double dblZ);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(18)]
        void PutRightGroundPoint([In] double dblX, [In] double dblY, [In] double dblZ);

    }
}
