/*
 * Delegate with one int argument, hidden from COM by ComVisible(false).
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
    [ComVisible(false)]
    public delegate void IERasterError_TerseErrorEventHandler([In] int code_num);
}
