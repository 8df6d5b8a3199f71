/*
 * Parameterless shape of _IDvoLayerEvents.TransformChanged, a separate type from the XForm one.
 */
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
    [ComVisible(false)]
    public delegate void _IDvoLayerEvents_TransformChangedEventHandler();
}
