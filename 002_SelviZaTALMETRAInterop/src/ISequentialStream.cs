/*
 * Exposes byte-level reads and writes on a COM stream object, and each call takes a byte count cb
 * and reports the bytes actually moved through pcbRead or pcbWritten.
 */
namespace SelviZa.TALMETRA.Interop
{
    using System;
    using System.Reflection.Emit;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("0C733A30-2A1C-11CE-ADE5-00AA0044773D"), InterfaceType((short) 1)]
    public interface ISequentialStream
    {
        /// <summary>
        /// pv marshals as the address of one byte, so pass the first byte of a buffer at least cb
        /// long.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RemoteRead(out byte pv, [In] uint cb, out uint pcbRead);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RemoteWrite([In] ref byte pv, [In] uint cb, out uint pcbWritten);
    }
}
