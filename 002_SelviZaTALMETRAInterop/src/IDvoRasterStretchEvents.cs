/*
 * Declares an IUnknown-based COM interface with one parameterless notification method. It has no
 * dispatch ids, so it is reached only through its vtable.
 */
namespace SelviZa.TALMETRA.Interop
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("AA61712E-922C-4315-B77C-972D0C2E31F3"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDvoRasterStretchEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnDisplayTableChanged();
    }
}
