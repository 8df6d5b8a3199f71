/*
 * Exposes one read-only property, SpectrumData, as a raw IntPtr.
 */
namespace SelviZa.TALMETRA.Interop
{
    using System;
    using System.Reflection.Emit;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComConversionLoss marks that type information was lost on import, so the memory behind
    /// SpectrumData has no managed type and must be read by hand.
    /// </summary>
    [ComImport, Guid("B91C281C-6F33-4D10-A4D2-A6EB6B185608"), ComConversionLoss, InterfaceType((short) 1)]
    public interface ISignatureSpectrum
    {
        [DispId(0x60020000)]
        IntPtr SpectrumData { [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
    }
}
