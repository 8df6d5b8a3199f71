/*
 * Declares an IUnknown-based edit task. Name returns a BSTR string, Activate receives an editor
 * and the task being replaced, and the remaining three methods take no arguments.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("6D3A6F62-9115-11D1-8461-0000F875B9C6"), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IEditTask
    {
        /// <summary>
        /// The DispId plays no part in calls here, because the interface is bound by vtable slot;
        /// member order is what must stay fixed.
        /// </summary>
        [DispId(0x60020000)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Activate([In, MarshalAs(UnmanagedType.Interface)] IEditor Editor, [In, MarshalAs(UnmanagedType.Interface)] IEditTask oldTask);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Deactivate();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnFinishSketch();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnDeleteSketch();
    }
}
