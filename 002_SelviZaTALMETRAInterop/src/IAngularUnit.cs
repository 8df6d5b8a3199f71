/*
 * Declares the COM view of an angular unit. It repeats the descriptive properties of IUnit and
 * adds two read-only doubles, a conversion factor and radians per unit, all read from the
 * unmanaged object.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
    [Guid("74AD43F0-D31C-11D1-BC9B-0000F875BCCE"), ComImport, InterfaceType(1), TypeLibType(0x100)]
    public interface IAngularUnit : IUnit
    {
        /// <summary>
        /// COM interop does not carry inherited members into a derived vtable. These five
        /// properties are therefore redeclared with new ahead of the members this interface adds,
        /// and their order fixes the leading slots.
        /// </summary>
        [DispId(0x60030000)]
        new string Name { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(0x60030001)]
        new string Alias { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(0x60030002)]
        new string Abbreviation { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(0x60030003)]
        new string Remarks { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(0x60030004)]
        new int FactoryCode { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x60040000)]
        double ConversionFactor { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x60050000)]
        double RadiansPerUnit { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
