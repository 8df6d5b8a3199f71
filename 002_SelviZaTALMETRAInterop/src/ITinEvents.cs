/*
 * IUnknown-based COM callback interface with three notifications: Cleared, DataAdded with a
 * full-resolution flag, and DTMBackupEvent with an edit count. Their declaration order sets their
 * vtable slots.
 */
namespace SelviZa.TALMETRA.Interop
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("2ABD7AF4-9257-4073-8FFE-18AAD84436EE"), InterfaceType((short) 1)]
    public interface ITinEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Cleared();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DataAdded([In] bool fullResolutionDataAdded);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DTMBackupEvent([In] int NumEdits);
    }
}
