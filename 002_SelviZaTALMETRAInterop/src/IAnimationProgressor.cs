/*
 * Declares a COM progressor that plays an animation. It keeps the base show, step and hide calls
 * and message, and adds selecting an animation kind or path, playing a frame range, seeking and
 * stopping.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
    [ComImport, InterfaceType(1), Guid("80CB7E35-85E4-11D1-872C-0000F8751720"), TypeLibType(0x100)]
    public interface IAnimationProgressor : IProgressor
    {
        /// <summary>
        /// Message, Show, Step and Hide hide the IProgressor members with new, so that the base
        /// slots come first in the vtable, ahead of Animation and the methods added here.
        /// </summary>
        [DispId(0x60030000)]
        new string Message { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        new void Show();

        [MethodImpl(MethodImplOptions.InternalCall)]
        new void Step();

        [MethodImpl(MethodImplOptions.InternalCall)]
        new void Hide();

        [DispId(0x60030002), ComAliasName("SelviZa.TALMETRA.Interop.esriAnimations")]
        esriAnimations Animation { [MethodImpl(MethodImplOptions.InternalCall)] [return: ComAliasName("SelviZa.TALMETRA.Interop.esriAnimations")] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, ComAliasName("SelviZa.TALMETRA.Interop.esriAnimations")] set; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        void OpenPath([In, MarshalAs(UnmanagedType.BStr)] string animationPath);

        /// <summary>
        /// Each parameter is Optional with no default value given, so a C# caller that omits one
        /// passes 0 for it. For example, Play() sends frameFrom = 0, frameTo = 0 and repeat = 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Play([In, Optional] int frameFrom, [In, Optional] int frameTo, [In, Optional] int repeat);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Seek([In] int frameTo);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Stop();
    }
}
