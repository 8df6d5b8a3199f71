/*
 * Read-only, IUnknown-based COM interface describing an attribute: Type returns a tdoAttributeType
 * and Name returns a BSTR-marshaled string, and their declaration order fixes their vtable slots.
 */
namespace SelviZa.TALMETRA.Interop
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("ED7DC890-B0EE-48AB-9F6A-B930E7FBBB55"), InterfaceType((short) 1)]
    public interface ITerrainFeatureAttributeDef
    {
        [DispId(0x60020000)]
        tdoAttributeType Type { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x60020001)]
        string Name { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
