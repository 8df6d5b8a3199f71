/*
 * Declares a read-write COM property set that configures annotation for a feature layer. It covers
 * the output switch, extent, labeled class, feature selection, scale limits, where clause, and the
 * handling of unplaced elements through a graphics container. Every property has both a getter and
 * a setter, each bound to its own vtable slot in declaration order, and each string crosses the
 * boundary as a BSTR.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
    /// <summary>
    /// TypeLibType(0x100) marks the interface as OLE-automation compatible, which is why its
    /// members use only automation types such as BSTR, double, bool, enums and interface pointers.
    /// </summary>
    [Guid("01004142-0D1C-11D2-A26F-080009B6F22B"), TypeLibType(0x100), ComImport, InterfaceType(1)]
    public interface IAnnotateLayerProperties
    {
        [DispId(0x60030000)]
        bool UseOutput { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(0x60030002)]
        IEnvelope Extent { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }

        /// <summary>
        /// TypeLibFunc(0x40) sets the hidden flag on both accessors, so type-library browsers hide
        /// FeatureLayer. The vtable slots still exist and stay callable from C#.
        /// </summary>
        [DispId(0x60030004)]
        IFeatureLayer FeatureLayer { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }

        [DispId(0x60030006)]
        string Class { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0x60030008), ComAliasName("SelviZa.TALMETRA.Interop.esriLabelWhichFeatures")]
        esriLabelWhichFeatures LabelWhichFeatures { [MethodImpl(MethodImplOptions.InternalCall)] [return: ComAliasName("SelviZa.TALMETRA.Interop.esriLabelWhichFeatures")] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, ComAliasName("SelviZa.TALMETRA.Interop.esriLabelWhichFeatures")] set; }

        [DispId(0x6003000A)]
        bool CreateUnplacedElements { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        /// <summary>
        /// The minimum and maximum scale are independent doubles, and nothing in this interface
        /// ties one to the other.
        /// </summary>
        [DispId(0x6003000C)]
        double AnnotationMinimumScale { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(0x6003000E)]
        double AnnotationMaximumScale { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(0x60030010)]
        bool FeatureLinked { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        /// <summary>
        /// Priority is also flagged hidden on both accessors, yet it keeps its place in the slot
        /// order like any other member.
        /// </summary>
        [DispId(0x60030012)]
        int Priority { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)] get; [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)] [param: In] set; }

        [DispId(0x60030014)]
        bool DisplayAnnotation { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(0x60030016)]
        string WhereClause { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0x60030018)]
        IGraphicsContainer GraphicsContainer { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }

        [DispId(0x6003001A)]
        bool AddUnplacedToGraphicsContainer { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
    }
}
