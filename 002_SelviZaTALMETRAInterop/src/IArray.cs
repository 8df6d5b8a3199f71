/*
 * Declares an IUnknown-based COM list of objects. Count and an index-based getter read it, and
 * Add, Insert, Remove and RemoveAll change it. Every element is passed as a raw IUnknown pointer.
 */
namespace SelviZa.TALMETRA.Interop {
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("AAFB54D9-AAF8-11D2-87F3-0000F8751720")]
    [System.Runtime.InteropServices.TypeLibType((short)256)]
    [System.Runtime.InteropServices.InterfaceType((short)1)]
    public interface IArray {
        [System.Runtime.InteropServices.DispId(1610678272)]
        int Count {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get ;
        }
        /// <summary>
        /// IndexerName makes this indexer appear to other languages and to reflection as a property
        /// named Element, while C# callers still write array[i]. The getter returns an IUnknown, so
        /// the result must be cast to the wanted interface, which performs a QueryInterface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610678273)]
        [System.Runtime.CompilerServices.IndexerName("Element")]
        object this[[System.Runtime.InteropServices.In()] int Index] {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            get ;
        }
        /// <summary>
        /// Any object passed to Add or Insert is marshalled as IUnknown. A managed object that is
        /// not already a COM wrapper gets a COM callable wrapper created for it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Add([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object unk) ;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Insert([System.Runtime.InteropServices.In()] int Index, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object unk) ;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Remove([System.Runtime.InteropServices.In()] int Index) ;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RemoveAll() ;
    }
}
