/*
 * Declares a dual COM interface with one dispatch-numbered method that takes a double X/Y pair and
 * returns an integer pair through out parameters.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
    [ComImport, Guid("EDAE8038-3695-416A-875C-9B31DD8EB384"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IDvoStereoCtl2
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void ConvertImageToScreen([In] double dblX, [In] double dblY, out int lsx, out int lsy);
    }
}
