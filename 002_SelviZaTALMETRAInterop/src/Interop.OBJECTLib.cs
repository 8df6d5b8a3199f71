/*
 * Declares a managed view of an unmanaged COM interface holding selection settings, so .NET code
 * can read and write them through a runtime callable wrapper. For each geometry kind (point,
 * linear, area) it exposes a spatial relation and a double search distance, plus a result
 * combination method, an integer tolerance and a default color object. There is no managed logic:
 * every accessor is forwarded to the COM object.
 */
namespace SelviZa.TALMETRA.Interop
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using stdole;

    /// <summary>
    /// Because the interface derives from IUnknown rather than IDispatch, calls bind by vtable slot
    /// in declaration order, each property giving a getter slot then a setter slot. Reordering,
    /// adding or removing members here would make calls land on the wrong unmanaged methods.
    /// </summary>
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("E3875B6F-D9F5-11D1-ADD4-080009EC732A")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface ISelectionEnvironment
    {
        /// <summary>
        /// The enum crosses the boundary as its underlying integer; ComAliasName only records the
        /// type-library alias name and does not change marshaling.
        /// </summary>
        [DispId(1610678272)]
        [ComAliasName("SelviZa.TALMETRA.Interop.esriSpatialRelEnum")]
        esriSpatialRelEnum PointSelectionMethod {
            [return: ComAliasName("SelviZa.TALMETRA.Interop.esriSpatialRelEnum")]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            // [In] marks the value as flowing only into the COM object; nothing is copied back to
            // the caller.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: ComAliasName("SelviZa.TALMETRA.Interop.esriSpatialRelEnum")]
            set;
        }
        
        /// <summary>
        /// This is a plain double passed by value, and the interface applies no managed range check
        /// before forwarding it.
        /// </summary>
        [DispId(1610678274)]
        double PointSearchDistance {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        [DispId(1610678276)]
        [ComAliasName("SelviZa.TALMETRA.Interop.esriSpatialRelEnum")]
        esriSpatialRelEnum LinearSelectionMethod {
            [return: ComAliasName("SelviZa.TALMETRA.Interop.esriSpatialRelEnum")]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: ComAliasName("SelviZa.TALMETRA.Interop.esriSpatialRelEnum")]
            set;
        }
        
        [DispId(1610678278)]
        double LinearSearchDistance {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        [DispId(1610678280)]
        [ComAliasName("SelviZa.TALMETRA.Interop.esriSpatialRelEnum")]
        esriSpatialRelEnum AreaSelectionMethod {
            [return: ComAliasName("SelviZa.TALMETRA.Interop.esriSpatialRelEnum")]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: ComAliasName("SelviZa.TALMETRA.Interop.esriSpatialRelEnum")]
            set;
        }
        
        [DispId(1610678282)]
        double AreaSearchDistance {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        [DispId(1610678284)]
        [ComAliasName("SelviZa.TALMETRA.Interop.esriSelectionResultEnum")]
        esriSelectionResultEnum CombinationMethod {
            [return: ComAliasName("SelviZa.TALMETRA.Interop.esriSelectionResultEnum")]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: ComAliasName("SelviZa.TALMETRA.Interop.esriSelectionResultEnum")]
            set;
        }
        
        [DispId(1610678286)]
        int SearchTolerance {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// The color is marshaled as a COM interface pointer rather than a value, so a null
        /// reference crosses as a null pointer.
        /// </summary>
        [DispId(1610678288)]
        IColor DefaultColor {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
    }
}
