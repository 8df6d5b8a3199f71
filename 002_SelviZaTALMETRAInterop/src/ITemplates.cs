/*
 * Read-only COM collection of strings: Count gives its size and the int indexer returns one entry,
 * marshaled from a BSTR.
 */
namespace SelviZa.TALMETRA.Interop
{
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType((short) 0x100), Guid("CE7C5749-3921-11D2-94CF-080009EEBECB"), InterfaceType((short) 1)]
    public interface ITemplates
    {
        [DispId(0x60020000)]
        int Count { get; }
        [DispId(0x60020001)]
        string this[[In] int Index] { [return: MarshalAs(UnmanagedType.BStr)] get; }
    }
}
