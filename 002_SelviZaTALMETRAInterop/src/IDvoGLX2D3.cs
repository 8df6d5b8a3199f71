/*
 * Declares a dual COM interface, callable through its vtable or through IDispatch. It creates,
 * selects, shares and destroys contexts that are identified by integer ids. It also exposes user
 * mode, rendering completion and background colour settings.
 */
namespace SelviZa.TALMETRA.Interop
{
    using System;
    using System.Runtime.InteropServices;

    [ComImport, Guid("BE81C159-BC45-45E2-AD63-DA34018A86B5"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IDvoGLX2D3
    {
        /// <summary>
        /// The id written here is the handle that the other context methods take as their argument.
        /// </summary>
        [DispId(1)]
        void CreateContext(out int lId);
        [DispId(2)]
        void SetAsCurrentExt([In] int lId);
        [DispId(3)]
        void DestroyContext([In] int lId);
        [DispId(4)]
        void ShareResources([In] int lId1, [In] int lId2);
        [DispId(5)]
        dvoUserMode UserMode { [DispId(5)] get; [param: In] [DispId(5)] set; }
        [DispId(6)]
        bool RenderingComplete { [DispId(6)] get; [param: In] [DispId(6)] set; }
        [DispId(7)]
        void SetBackgroundRGB([In] byte red, [In] byte green, [In] byte blue);
        [DispId(8)]
        void GetBackgroundRGB(out byte red, out byte green, out byte blue);
    }
}
