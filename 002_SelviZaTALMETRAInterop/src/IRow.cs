/*
 * Declares a COM row interface that is called through its vtable. It extends the row buffer with
 * an identifier flag, the identifier itself, the owning table, and calls to store or delete the
 * row.
 */
namespace SelviZa.TALMETRA.Interop
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [Guid("FCB01CB4-9F0B-11D0-BEC7-00805F7C4268")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport()]
    public interface IRow : IRowBuffer
    {
        /// <summary>
        /// The new indexer and Fields repeat the IRowBuffer members because COM interop does not
        /// lay out base-interface slots in a derived vtable. Without them, HasOID and every later
        /// member would bind to the wrong slots.
        /// </summary>
        [IndexerName("Value")]
        [DispId(0x60010000)]
        new object this[[In()] int Index] { [MethodImplAttribute(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImplAttribute(MethodImplOptions.InternalCall)] [param: In(), MarshalAs(UnmanagedType.Struct)] set; }

        [DispId(0x60010002)]
        new IFields Fields { [MethodImplAttribute(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x60020000)]
        bool HasOID { [MethodImplAttribute(MethodImplOptions.InternalCall)] get; }

        [DispId(0x60020001)]
        int OID { [MethodImplAttribute(MethodImplOptions.InternalCall)] get; }

        [DispId(0x60020002)]
        ITable Table { [MethodImplAttribute(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Store and Delete come last, and reordering any member here shifts the slots that native
        /// calls use.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Store();

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Delete();
    }
}
