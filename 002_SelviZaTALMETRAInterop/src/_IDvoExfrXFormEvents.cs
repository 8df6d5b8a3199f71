/*
 * One-event IDispatch sink; TransformChanged binds by DispId 1, and PreserveSig keeps its void
 * signature instead of an HRESULT-returning one.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{

    [ComImport, Guid("EAC3ED21-54D5-4650-99B1-96CA7A712C0C"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType((short)0x1000)]
    public interface _IDvoExfrXFormEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(1)]
        void TransformChanged();
    }
}
