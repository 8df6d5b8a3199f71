/*
 * Parameterless shape of _IDvoExfrXFormEvents.TransformChanged; ComVisible(false) hides it from
 * COM.
 */
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
    [ComVisible(false)]
    public delegate void _IDvoExfrXFormEvents_TransformChangedEventHandler();
}
