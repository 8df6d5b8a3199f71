/*
 * Declares a COM labeling engine with a read-only name and the ID of its feature-layer properties.
 * Label runs over an IMap using map-level properties, and Draw renders to an IDisplay with the
 * same inputs.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
    [TypeLibType(0x100), ComImport, InterfaceType(1), Guid("8C439003-14EC-11D2-A27E-080009B6F22B")]
    public interface IAnnotateMap
    {
        [DispId(0x60030000)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(0x60030001)]
        IUID FeatureLayerPropertiesID { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// trackCancel is Optional on both Label and Draw. Because it is an interface type, a C#
        /// caller that leaves it out passes null.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Label([In, MarshalAs(UnmanagedType.Interface)] IAnnotateMapProperties annoMapCmdProps, [In, MarshalAs(UnmanagedType.Interface)] IMap Map, [In, Optional, MarshalAs(UnmanagedType.Interface)] ITrackCancel trackCancel);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Draw([In, MarshalAs(UnmanagedType.Interface)] IDisplay Display, [In, MarshalAs(UnmanagedType.Interface)] IAnnotateMapProperties annoMapCmdProps, [In, MarshalAs(UnmanagedType.Interface)] IMap Map, [In, Optional, MarshalAs(UnmanagedType.Interface)] ITrackCancel trackCancel);
    }
}
