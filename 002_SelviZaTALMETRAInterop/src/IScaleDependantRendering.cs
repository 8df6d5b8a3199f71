/*
 * Declares a dual COM interface for scale-dependent rendering, with a flag for rendering at all
 * scales and two double settings.
 */
namespace SelviZa.TALMETRA.Interop
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// A ComImport interface without an InterfaceType attribute defaults to dual, which matches
    /// FDual here, so members can be reached both through the vtable and through IDispatch by these
    /// DispIds.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("05D13C71-2868-414E-A1D4-D219F4F0F50A")]
    [ComImport()]
    public interface IScaleDependantRendering
    {
        /// <summary>
        /// Each accessor repeats its property's DispId so that the getter and setter resolve to one
        /// dispatch member.
        /// </summary>
        [DispId(0x00000001)]
        bool RenderAtAllScales { [MethodImplAttribute(MethodImplOptions.InternalCall)] [DispId(0x00000001)] get; [MethodImplAttribute(MethodImplOptions.InternalCall)] [DispId(0x00000001)] [param: In()] set; }

        [DispId(0x00000002)]
        double DisableOutBeyond { [MethodImplAttribute(MethodImplOptions.InternalCall)] [DispId(0x00000002)] get; [MethodImplAttribute(MethodImplOptions.InternalCall)] [DispId(0x00000002)] [param: In()] set; }

        [DispId(0x00000003)]
        double DisableInBeyond { [MethodImplAttribute(MethodImplOptions.InternalCall)] [DispId(0x00000003)] get; [MethodImplAttribute(MethodImplOptions.InternalCall)] [DispId(0x00000003)] [param: In()] set; }
    }
}
