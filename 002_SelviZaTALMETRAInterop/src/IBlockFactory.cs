/*
 * Declares an IUnknown-based COM factory with one method, which builds a project from five strings
 * and a coordinate system and returns it as an IProject.
 */
namespace SelviZa.TALMETRA.Interop {
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("D9CF0960-A617-48C2-8CDC-A8A263EE312F")]
    [System.Runtime.InteropServices.InterfaceType((short)1)]
    [System.Runtime.InteropServices.TypeLibType((short)256)]
    public interface IBlockFactory {
        /// <summary>
        /// The five strings travel as BSTRs and the coordinate system as an interface pointer, all
        /// as input only. The returned IProject comes back as a runtime-callable wrapper held by
        /// the caller. A failing result is raised as an exception, and no project is returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        SelviZa.TALMETRA.Interop.IProject CreatNewBlockfileProject([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string file_name, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string model_name, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string h_units, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string v_units, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string a_units, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SelviZa.TALMETRA.Interop.ICoordinateSystem cs);
    }
}
