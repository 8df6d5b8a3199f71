/*
 * Declares a callback interface with one method that receives a point's coordinates and ids and
 * another that receives a breakline's 3D point collection, usage and hardness.
 */
namespace SelviZa.TALMETRA.Interop
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("7E643B37-0740-4F81-99FB-FFEC42C407F2")]
    [ComImport()]
    public interface ISIOTinTraverse
    {
        /// <summary>
        /// An implementation must assign bAbort on every call, because it is an out parameter that
        /// the caller reads after the callback returns.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void pointCallback([In()] double dblX, [In()] double dblY, [In()] double dblZ, [In()] int iFOM, [In()] int iFtrId, [Out()] out bool bAbort);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void breaklineCallback([In(), MarshalAs(UnmanagedType.Interface)] IPoint3DCollection pPoints, [In()] int iFeatureCode, [In()] int iFOM, [In()] SIOss_breakline_use_type eUsage, [In()] int iHardness, [In()] int iFtrId, [Out()] out bool bAbort);
    }
}
