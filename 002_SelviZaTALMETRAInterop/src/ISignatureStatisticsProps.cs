/*
 * Declares the COM settings for signature statistics: an NBest count and a distance flag that can
 * be read and written, a technique name that can only be written, and the technique labels that
 * can only be read.
 */
namespace SelviZa.TALMETRA.Interop
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection.Emit;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("39ADBF2E-CD7C-496F-A40B-D0317B3C29F3"), InterfaceType((short) 1)]
    public interface ISignatureStatisticsProps
    {
        [DispId(0x60020000)]
        int NBestCount { [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// Technique has only a setter, so the value currently in force cannot be read back through
        /// this interface.
        /// </summary>
        [DispId(0x60020002)]
        string Technique { [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// TechniqueLabels comes back as a VARIANT unpacked into object, and the caller must cast
        /// it to the type the native side stored.
        /// </summary>
        [DispId(0x60020003)]
        object TechniqueLabels { [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Struct)] get; }
        [DispId(0x60020004)]
        bool DistanceFlag { [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
    }
}
