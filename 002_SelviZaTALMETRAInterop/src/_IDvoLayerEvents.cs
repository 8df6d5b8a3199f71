/*
 * Same single TransformChanged at DispId 1 as _IDvoExfrXFormEvents, yet a separate interface; only
 * the GUID tells the two apart.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{

    [ComImport, Guid("D3B8200B-56E8-4D91-BF85-BF11EEE9A91D"), TypeLibType((short)0x1000), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IDvoLayerEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(1)]
        void TransformChanged();
    }
}
