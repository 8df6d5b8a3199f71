/*
 * Declares a COM collection of annotate-layer property sets. Callers add, remove, clear and sort
 * entries, read Count, and fetch an entry by index together with its placed and unplaced element
 * collections.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
    [InterfaceType(1), ComImport, Guid("1D5849F2-0D33-11D2-A26F-080009B6F22B"), TypeLibType(0x100)]
    public interface IAnnotateLayerPropertiesCollection
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Add([In, MarshalAs(UnmanagedType.Interface)] IAnnotateLayerProperties Item);

        [DispId(0x60030001)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// QueryItem returns its results only through out parameters. These are the properties at
        /// Index plus two element collections, one placed and one unplaced, marked Optional.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void QueryItem([In] int Index, [MarshalAs(UnmanagedType.Interface)] out IAnnotateLayerProperties Item, [Optional, MarshalAs(UnmanagedType.Interface)] out IElementCollection placedElements, [Optional, MarshalAs(UnmanagedType.Interface)] out IElementCollection unplacedElements);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Clear();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Remove([In, MarshalAs(UnmanagedType.Interface)] IAnnotateLayerProperties Layerprops);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Sort();
    }
}
